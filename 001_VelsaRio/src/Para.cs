using System.Collections;

namespace VelsaRio
{
    /// <summary>
    /// System parameters of the first instrument family.
    /// </summary>
    public class Para : Parameters
    {
        /// <summary>
        /// 0 dBm, 1 dBmV, 2 dBuV, 3 dBuA, 4 W, 5 V, 6 A.
        /// </summary>
        public int AmpUnit;
        public short InputZ;
        public double RefLevelValue, RefLevelOffset, SpanValue, CentFreq, CfStep;
        // 标记 (DotX: frequency of the marker, modeFlag: 0 off)
        public markerstruct[] Mark = new markerstruct[12];
        public int Markn, PHNoiseEn, PHNoiseToMark;
        // 轨迹 (TraceModeFlag 0 blank, 1 clear write, 2 max hold, 3 min hold, else view)
        public int[] TraceModeFlag = new int[4];
        public short Tracen;
        public int TracemathVariA, TracemathVariB, TracemathVariC, Tracemathby, Tracemathtypesum, Tracemathtypeminus;
        // 幅度修正: antenna, cable, other, user
        public int CorrEn, CorrFreqInterp;
        public Correction[] Corr = new Correction[4];

        public Para()
        {
            for (int i = 0; i < Corr.Length; i++) Corr[i].points = new ArrayList();
        }
    }
}
