// Stand-in for the analyser instrument: the cable and antenna test mode.
namespace Analyser
{
    public partial class Instrument
    {
        /// <summary>Carries out a command of the cable and antenna test mode; false leaves it to the others.</summary>
        bool Cat(string verb, string arg, ref byte[] reply)
        {
            return false;
        }
    }
}
