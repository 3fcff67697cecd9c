using System.Collections.Generic;
using System.IO;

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
        public byte Speakervol, AmpAttMode, AmpAttValue, PreAmpEn, HiSenseEn, PSDModeflag, CalOut;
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
        /// <summary>
        /// Point indices of the peak table (CommFunctions.peaksearch mode 6), strongest first.
        /// </summary>
        public List<int> PeakList = new List<int>();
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

        /// <summary>
        /// Reads limit record n as HY_ACPmodule.SaveLimit writes it.
        /// </summary>
        public void ReadLimit(BinaryReader r, int n)
        {
            r.ReadInt32();
            LimitXAxisUnit = r.ReadInt32();
            LimitFixRef = r.ReadInt32();
            Limit[n].pointn = r.ReadByte();
            r.ReadInt32();
            Limit[n].marginLimitEn = r.ReadInt32();
            Limit[n].marginLimitValue = r.ReadDouble();
            Limit[n].limitlineEn = r.ReadInt32();
            Limit[n].limitlineval = r.ReadDouble();
            r.ReadUInt16();
            Limit[n].limitEn = r.ReadInt32();
            Limit[n].limitTypeMode = r.ReadInt32();
            Limit[n].pointNumber = r.ReadInt16();
            Limit[n].point = new pointstruct[Limit[n].pointNumber];
            for (int i = 0; i < Limit[n].pointNumber; i++)
            {
                Limit[n].point[i].freq = r.ReadDouble();
                Limit[n].point[i].amp = r.ReadDouble();
            }
            r.ReadInt16();
            Limit[n].limitThresholdEn = r.ReadByte();
            Limit[n].limitThresholdVal = r.ReadSingle();
            r.ReadBytes(2 + 1 + 32 + 4);
        }

        /// <summary>
        /// Reads what only the instrument's parameter block carries after the results (no file
        /// has it): tracking generator, limit beep and the active marker.
        /// </summary>
        public void ReadLive(BinaryReader r)
        {
            if (r.BaseStream.Length - r.BaseStream.Position < 60) return;
            HytgampEn = r.ReadInt32();
            HytgnormEn = r.ReadInt32();
            Hytgreftracenum = r.ReadInt32();
            LimitbeepEn = r.ReadInt32();
            Markn = r.ReadInt32();
            Hytgampval = r.ReadDouble();
            Hytgampoffs = r.ReadDouble();
            Hytgampstepval = r.ReadDouble();
            Hytgnormreflvl = r.ReadDouble();
            Hytgnormrefposn = r.ReadDouble();
        }

        public HY_Para()
        {
            for (int i = 0; i < Corr.Length; i++) Corr[i] = new List<PointD>();
            for (int i = 0; i < Limit.Length; i++) Limit[i].point = new pointstruct[0];
            Hytgreftracenum = 1;
        }
    }
}
