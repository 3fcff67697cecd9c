using System.Collections.Generic;

namespace VelsaRio
{
    /// <summary>
    /// Parameters of the HY spectrum analyser mode, in the order of the state block of the HY
    /// files (see HY_ACPmodule.SaveState).
    /// </summary>
    public class HY_Para : HY_Parameters
    {
        /// <summary>
        /// Trace mode codes: 0 clear write, 1 max hold, 2 min hold, 3 view, 4 blank.
        /// </summary>
        public enum E_TRACEMODE
        {
            TRQUICKSAVE = 3
        }

        // 幅度
        public int InputZ, AmpLogUnit, AmpLinUnit, ScaleType, AmpScaleDiv;
        /// <summary>
        /// Amplitude unit: index into CommFunctions.AmpYAxisUnit.
        /// </summary>
        public int AmpUnit;
        public byte Speakervol, AmpAttMode, AmpAttValue, PreAmpEn, HiSenseEn, PSDModeflag;
        public double RefLevelValue, RefLevelOffset;
        // 带宽、扫描
        public byte RbwMode, VbwMode, VrbwMode, CfStepMode, SweepTimeMode;
        public float VrbwValue, SweepTimeValue, Viewsweeptimeval;
        public int SwpSingleMode, SwpSpeedMode, SwpSweepFlag, AvgType, CorrEn, Xaxisunit;
        // 频率
        public double CentFreqValue, CfStepValue, SpanValue, StartFreqValue, StopFreqValue, FreqOffsetValue, LastSpanValue, RbwValue, VbwValue;
        public short CentFreqChnVal, CfStepChnVal, SpanChnVal;
        // 触发、门控
        public int TrigModeSelect, TrigSlopeMode, Gatesourcemode, Rfbursttrigslopemode, Peritimersyncsourmode;
        public byte TrigOffsetEn, GatesweepEn, GateviewEn, DisplayLineEn, MarkTableEn, PeakTableEn;
        public double TrigOffsetValue, TrigLevelValue, Gatedelayval, Gatelengthval, Rfburstlevel, Peritimerperival, Peritimeroffsval, DispLineValue, DemodDelayTimeVal;
        public int DemodType, PeakType;
        public float PeakThValue, PeakExValue;
        // 标记
        public HY_markerstruct[] Mark = new HY_markerstruct[6];
        public int Markn;
        // 轨迹
        /// <summary>
        /// Public field backing TraceModeFlag.
        /// </summary>
        public int[] traceModeFlag = new int[4];
        public int[] TraceModeFlag
        {
            get { return this.traceModeFlag; }
            set { this.traceModeFlag = value; }
        }
        public int[] DetModeSelect = new int[4], AvgEn = new int[4], AvgDuraEn = new int[4];
        public short[] AvgValue = new short[4], AvgValueD = new short[4];
        public float[] AvgDuraValue = new float[4];
        public int TraceMathA, TraceMathB, TraceMathC, TraceMathType, TraceMathBy;
        // 限制线
        public HY_Limitstruct[] Limit = new HY_Limitstruct[2];
        public int LimitXAxisUnit, LimitFixRef, LimitbeepEn;
        // 幅度修正: antenna, cable, other, user
        public byte AntennaUnit;
        public byte[] CorrState = new byte[4];
        public List<PointD>[] Corr = new List<PointD>[4];
        // 跟踪源 (Hytgreftracenum is 1-based)
        public int HytgampEn, HytgnormEn, Hytgreftracenum;
        public double Hytgampval, Hytgampoffs, Hytgampstepval, Hytgnormreflvl, Hytgnormrefposn;

        public HY_Para()
        {
            for (int i = 0; i < Corr.Length; i++) Corr[i] = new List<PointD>();
        }
    }
}
