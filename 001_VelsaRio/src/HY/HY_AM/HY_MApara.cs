using System.Windows.Forms;
using System.Xml.Schema;
using VelsaRio.HY.HY_SA;

namespace VelsaRio.HY.HY_AM
{
    /// <summary>
    /// AM parameter set that adds nothing to HY_Parameters.
    /// </summary>
    public class HY_MApara : HY_Parameters
    {
        public HY_MApara()
        {
        }
    }
}
