namespace VelsaRio
{
    /// <summary>
    /// Parameters of the HY adjacent channel power mode: the analyser state, the main channel
    /// and 6 adjacent channels with their results.
    /// </summary>
    public class HY_ACPPara : HY_Para
    {
        /// <summary>
        /// Index of the limit line a limit file is saved from.
        /// </summary>
        public int Limitn;
        public double Acpmainchapwrval, AcpRRCFilterBW;
        public int Acpcurrentchannel;
        public byte AcpRRCEn;
        public float AcpRRCAlpha;
        public int[] AcpadjchnEN = new int[6], Acpadjchnbwmode = new int[6], Acpadjchnspacemode = new int[6];
        public double[] Acpadjchnbwval = new double[6], Acpadjchnspaceval = new double[6];
        public double[] Acpchapwrlowerval = new double[6], Acpacprlowerval = new double[6], Acpchapwrupperval = new double[6], Acpacprupperval = new double[6];
    }
}
