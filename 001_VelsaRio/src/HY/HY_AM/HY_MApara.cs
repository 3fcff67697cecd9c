/*
 * Declares HY_MApara, a parameter type that adds nothing to HY_Parameters.
 */
using System.Windows.Forms;
using System.Xml.Schema;

namespace VelsaRio.HY.HY_AM
{
    public class HY_MApara : HY_Parameters
    {
        public HY_MApara()
        {
        }
    }
}
