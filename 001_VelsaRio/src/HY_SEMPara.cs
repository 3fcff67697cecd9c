/*
 * Holds the settings of the spectrum emission mask mode on top of the shared HY_Para fields. These
 * cover averaging, fail handling, the reference channel, and five parallel per-offset arrays.
 */
namespace VelsaRio
{
    /// <summary>
    /// Parameters of the HY spectrum emission mask mode: the analyser state and the SEM block
    /// with its 5 offsets.
    /// </summary>
    public class HY_SEMPara : HY_Para
    {
        /// <summary>
        /// Tracen has no counterpart in the SEM block; it is a plain int kept next to the averaging
        /// fields.
        /// </summary>
        public int Tracen;
        public byte SemAverageNumEn;
        /// <summary>
        /// SemAverageNum is paired with the SemAverageNumEn flag before it.
        /// </summary>
        public short SemAverageNum;
        public int SemMeasType;
        // 失败设置与参考信道
        public byte Sem_FailSetting_LogEn, Sem_FailSetting_HoldEn, Sem_FailSetting_BeepEn;
        public byte Sem_RefChan_SweepTimeMode, Sem_RefChan_RBWMode, Sem_RefChan_TotalPwrRefMode;
        public double Sem_Refchan_IBW, Sem_RefChan_Span, Sem_RefChan_RBW;
        public float Sem_RefChan_SweepTime, Sem_RefChan_TotalPwrRef, Sem_RefChan_PSDRef;
        // 偏移 (5)
        public byte[] Sem_Offset_StartFreqState = new byte[5], Sem_Offset_SweepTimeMode = new byte[5], Sem_Offset_RBWMode = new byte[5],
            Sem_Offset_AbsStopAmptMode = new byte[5], Sem_Offset_RelStopAmptMode = new byte[5], Sem_Offset_LowerFailFlag = new byte[5], Sem_Offset_UpperFailFlag = new byte[5];
        /// <summary>
        /// Element i of every per-offset array refers to the same offset, with i running from 0 to
        /// 4.
        /// </summary>
        public int[] Sem_Offset_FailMask = new int[5];
        public short[] Sem_Offset_MesBW = new short[5];
        /// <summary>
        /// Each offset has its own frequency range, RBW and peak frequencies below and above.
        /// </summary>
        public double[] Sem_Offset_RBW = new double[5], Sem_Offset_StartFreq = new double[5], Sem_Offset_StopFreq = new double[5],
            Sem_Offset_PeakLowerFreq = new double[5], Sem_Offset_PeakUpperFreq = new double[5];
        /// <summary>
        /// Each offset has absolute and relative start and stop amplitudes, plus peak and PSD
        /// levels on each side.
        /// </summary>
        public float[] Sem_Offset_SweepTime = new float[5], Sem_Offset_AbsStartAmpt = new float[5], Sem_Offset_AbsStopAmpt = new float[5],
            Sem_Offset_RelStartAmpt = new float[5], Sem_Offset_RelStopAmpt = new float[5], Sem_Offset_PeakLowerdbm = new float[5],
            Sem_Offset_PSDLowerdbm = new float[5], Sem_Offset_PeakUpperdbm = new float[5], Sem_Offset_PSDUpperdbm = new float[5];
    }
}
