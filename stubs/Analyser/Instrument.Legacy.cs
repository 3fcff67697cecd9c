// Stand-in for the analyser instrument: the first instrument family's mode.
namespace Analyser
{
    public partial class Instrument
    {
        /// <summary>Carries out a command of the first instrument family's mode; false leaves it to the others.</summary>
        bool Legacy(string verb, string arg, ref byte[] reply)
        {
            return false;
        }
    }
}
