namespace VelsaRio
{
    /// <summary>
    /// Adjacent channel power module of the HY instruments.
    /// </summary>
    public partial class HY_ACPmodule
    {
        private HY_sysinformation sysinfor;
        private HY_ACPPara hy_sapara = new HY_ACPPara();
        /// <summary>
        /// 4 traces of 461 points.
        /// </summary>
        private double[,] tracedata = new double[4, 461];

        public HY_ACPmodule()
        {
        }

        public HY_ACPmodule(int handle) : base(handle)
        {
        }
    }
}
