// Stand-in for the analyser instrument: the instrument's file store and firmware upgrade.
namespace Analyser
{
    public partial class Instrument
    {
        /// <summary>Carries out a command of the instrument's file store and firmware upgrade; false leaves it to the others.</summary>
        bool Storage(string verb, string arg, ref byte[] reply)
        {
            return false;
        }
    }
}
