using System;

namespace VelsaRio
{
    /// <summary>
    /// Spectrum emission mask module of the HY instruments.
    /// </summary>
    public partial class HY_SEMmodule
    {
        private HY_sysinformation sysinfor;
        private HY_SEMPara hy_Sempara = new HY_SEMPara();

        public HY_SEMmodule()
        {
        }

        public HY_SEMmodule(int handle) : base(handle)
        {
        }

        /// <summary>
        /// Reads limit record n at site (the layout HY_ACPmodule.SaveLimit writes).
        /// </summary>
        private void LoadLimit(byte[] data, ref int site, int n)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads the points of a trace at site.
        /// </summary>
        private void LoadPoints(byte[] data, ref int site, int trace)
        {
            throw new NotImplementedException();
        }
    }
}
