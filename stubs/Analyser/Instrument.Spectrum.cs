// Stand-in for the analyser instrument: the spectrum analyser modes (ACP, SEM).
namespace Analyser
{
    public partial class Instrument
    {
        /// <summary>Carries out a command of the spectrum analyser modes (ACP, SEM); false leaves it to the others.</summary>
        bool Spectrum(string verb, string arg, ref byte[] reply)
        {
            return false;
        }
    }
}
