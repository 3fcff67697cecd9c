/*
 * Serves the adjacent channel power mode for a connected instrument and for a file view (handle
 * 0). LoadState parses every binary block into the one HY_ACPPara instance that SpectrumPara and
 * GetParameters return. GetParameters passes it instrument bytes; ImportFile passes it a file in
 * file view and hands the path to the base class otherwise. LoadState accepts a bare limit file,
 * or a state or trace block of mode 1 or 19. It reads fields at fixed offsets and, for trace
 * blocks, the trace points and ACP results too. The keypad and control panel methods restrict what
 * a file view can open.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Adjacent channel power module of the HY instruments (also the spectrum analyser mode).
    /// </summary>
    public partial class HY_ACPmodule
    {
        /// <summary>
        /// The single parameter object for this module; each successful LoadState overwrites its
        /// fields in place.
        /// </summary>
        private HY_ACPPara hy_sapara = new HY_ACPPara();

        protected override HY_Para SpectrumPara
        {
            get { return hy_sapara; }
        }

        protected override string Title
        {
            get { return "Spectrum Analyzer"; }
        }

        public HY_ACPmodule()
        {
            // Handle 0 marks the file view, which is never filled from an instrument.
            hy_sapara.Handle = 0;
            // These three kinds match the extensions SaveFiles dispatches on.
            formats = new string[] { "STA", "TRC", "LIM" };
        }

        public HY_ACPmodule(int handle) : base(handle)
        {
            hy_sapara.Handle = 1;
            formats = new string[] { "STA", "TRC", "LIM" };
            // Mode 19 is one of the two mode values LoadState accepts.
            hy_sapara.Modulenum = 19;
            CommFunctions.getinformation(hy_sapara, handle);
        }

        public override Parameters GetParameters(string str)
        {
            // If the bytes are rejected, the object is returned holding its previous values.
            LoadState(InstruLink.Bytes(str));
            return hy_sapara;
        }

        /// <summary>
        /// Connected: sends the file to the instrument. File view (handle 0): reads a state, trace
        /// or limit file of the spectrum analyser or ACP mode; false for any other file.
        /// </summary>
        public override bool ImportFile(string path, short index)
        {
            if (handle != 0)
                return base.ImportFile(path, index);
            return LoadState(File.ReadAllBytes(path));
        }

        /// <summary>
        /// Writes the file kind the extension names: .STA state, .TRC trace, .LIM limit.
        /// </summary>
        public override void SaveFiles(string path)
        {
            // Uppercasing lets ".sta" match; any extension other than the three writes nothing.
            switch (Path.GetExtension(path).ToUpperInvariant())
            {
                case ".STA": SaveState(path); break;
                case ".TRC": SaveTrace(path); break;
                case ".LIM": SaveLimit(path); break;
            }
        }

        /// <summary>
        /// Reads what SaveState/SaveTrace/SaveLimit write (the parameter block of the instrument is
        /// a trace file followed by the live fields).
        /// </summary>
        private bool LoadState(byte[] data)
        {
            // Shorter blocks are rejected before any tag or offset is read.
            if (data.Length < 48) return false;
            string tag = Encoding.ASCII.GetString(data, 0, 16);
            BinaryReader r = new BinaryReader(new MemoryStream(data));
            // A limit file has its signature at offset 0, and its points start at 32. They go into
            // the currently selected limit slot, Limitn, and nothing else changes.
            if (tag.StartsWith("CIDHY34\0\0LIM"))
            {
                r.BaseStream.Position = 32;
                hy_sapara.ReadLimit(r, hy_sapara.Limitn);
                return true;
            }
            // State and trace blocks carry the mode as an int at offset 0 and the signature at
            // offset 4, so both checks use this same 16-byte tag.
            int mode = BitConverter.ToInt32(data, 0);
            if (data.Length < 1400 || tag.Substring(4, 9) != "CIDHY34\0\0" || (mode != 1 && mode != 19)) return false;
            sysinfor = ReadSysInfor(data);

            HY_ACPPara p = hy_sapara;
            p.Modulenum = mode;
            // The parameter fields start at byte 400; every skipped read below only advances past
            // bytes that are not used.
            r.BaseStream.Position = 400;
            p.InputZ = r.ReadInt32();
            p.AmpLogUnit = r.ReadInt32();
            p.AmpLinUnit = r.ReadInt32();
            p.ScaleType = r.ReadInt32();
            p.GPSInfoEn = r.ReadByte();
            r.ReadByte();
            p.Speakervol = r.ReadByte();
            p.AmpAttMode = r.ReadByte();
            p.AmpAttValue = r.ReadByte();
            p.PreAmpEn = r.ReadByte();
            p.AmpScaleDiv = r.ReadInt32();
            p.RbwMode = r.ReadByte();
            p.VbwMode = r.ReadByte();
            p.VrbwMode = r.ReadByte();
            p.VrbwValue = r.ReadSingle();
            p.CfStepMode = r.ReadByte();
            p.SweepTimeMode = r.ReadByte();
            p.SwpSingleMode = r.ReadInt32();
            p.SwpSpeedMode = r.ReadInt32();
            p.SweepTimeValue = r.ReadSingle();
            p.SwpSweepFlag = r.ReadInt32();
            p.AvgType = r.ReadInt32();
            // InputZ is read a second time, so this value is the one kept; TrigSlopeMode, GridEn
            // and ScaleEn below repeat the same way.
            p.InputZ = r.ReadInt32();
            p.RefLevelValue = r.ReadDouble();
            p.RefLevelOffset = r.ReadDouble();
            p.HiSenseEn = r.ReadByte();
            p.CorrEn = r.ReadInt32();
            p.CentFreqValue = r.ReadDouble();
            p.CfStepValue = r.ReadDouble();
            p.SpanValue = r.ReadDouble();
            p.StartFreqValue = r.ReadDouble();
            p.StopFreqValue = r.ReadDouble();
            p.FreqOffsetValue = r.ReadDouble();
            p.LastSpanValue = r.ReadDouble();
            p.CentFreqChnVal = r.ReadInt16();
            p.CfStepChnVal = r.ReadInt16();
            r.ReadBytes(6);
            p.SpanChnVal = r.ReadInt16();
            r.ReadInt16();
            p.RbwValue = r.ReadDouble();
            p.VbwValue = r.ReadDouble();
            p.Xaxisunit = r.ReadInt32();
            r.ReadInt16();
            p.LowfrechnEn = r.ReadByte();
            p.PSDModeflag = r.ReadByte();
            p.CalOut = r.ReadByte();
            p.TrigModeSelect = r.ReadInt32();
            p.TrigSlopeMode = r.ReadInt32();
            p.TrigOffsetEn = r.ReadByte();
            p.TrigOffsetValue = r.ReadDouble();
            p.TrigLevelValue = r.ReadDouble();
            p.GatesweepEn = r.ReadByte();
            p.Gatedelayval = r.ReadDouble();
            p.Gatelengthval = r.ReadDouble();
            p.GateviewEn = r.ReadByte();
            p.TrigSlopeMode = r.ReadInt32();
            p.Gatesourcemode = r.ReadInt32();
            p.Rfbursttrigslopemode = r.ReadInt32();
            p.Viewsweeptimeval = r.ReadSingle();
            p.Rfburstlevel = r.ReadDouble();
            p.Peritimerperival = r.ReadDouble();
            p.Peritimeroffsval = r.ReadDouble();
            p.GridEn = r.ReadByte();
            p.ScaleEn = r.ReadByte();
            p.GridEn = r.ReadByte();
            p.ScaleEn = r.ReadByte();
            p.DisplayLineEn = r.ReadByte();
            p.DispLineValue = r.ReadDouble();
            // Six marker records are read, each 64 bytes including one skipped int.
            for (int i = 0; i < 6; i++)
            {
                p.Mark[i].modeFlag = r.ReadInt32();
                p.Mark[i].markertotrace = r.ReadInt32();
                p.Mark[i].refOrDel = r.ReadInt32();
                p.Mark[i].CentOrSpan = r.ReadInt32();
                p.Mark[i].FuncModeFlag = r.ReadInt32();
                p.Mark[i].ReadOut = r.ReadInt32();
                p.Mark[i].contPkEn = r.ReadInt32();
                r.ReadInt32();
                p.Mark[i].MkPtX = r.ReadInt16();
                p.Mark[i].MkPtDelX = r.ReadInt16();
                p.Mark[i].MkValX = r.ReadDouble();
                p.Mark[i].MkValY = r.ReadDouble();
                p.Mark[i].MkValDelX = r.ReadDouble();
                p.Mark[i].MkValDelY = r.ReadDouble();
            }
            p.DemodType = r.ReadInt32();
            p.DemodDelayTimeVal = r.ReadDouble();
            p.MarkTableEn = r.ReadByte();
            p.PeakTableEn = r.ReadByte();
            p.PeakThValue = r.ReadSingle();
            p.PeakExValue = r.ReadSingle();
            p.PeakType = r.ReadInt32();
            // Four trace records are read, each with 6 trailing pad bytes skipped.
            for (int i = 0; i < 4; i++)
            {
                p.TraceModeFlag[i] = r.ReadInt32();
                p.DetModeSelect[i] = r.ReadInt32();
                p.AvgValue[i] = r.ReadInt16();
                p.AvgEn[i] = r.ReadInt32();
                p.AvgDuraValue[i] = r.ReadSingle();
                p.AvgDuraEn[i] = r.ReadInt32();
                p.AvgValueD[i] = r.ReadInt16();
                r.ReadBytes(6);
            }
            p.TraceMathA = r.ReadInt32();
            p.TraceMathB = r.ReadInt32();
            p.TraceMathC = r.ReadInt32();
            p.TraceMathType = r.ReadInt32();
            p.TraceMathBy = r.ReadInt32();
            // The limit block sits at a fixed offset 1280, whatever position the reads above ended
            // at.
            r.BaseStream.Position = 1280;
            p.ReadLimit(r, 0);
            p.ReadLimit(r, 1);
            // CorrEn is overwritten here as one byte, replacing the int read earlier.
            p.CorrEn = r.ReadByte();
            p.AntennaUnit = r.ReadByte();
            // A count byte gives the number of correction tables. A table with state 0 has no
            // further bytes. Any other state is followed by 11 skipped bytes, a 16-bit point count
            // and that many pairs of doubles.
            int tables = r.ReadByte();
            for (int j = 0; j < tables; j++)
            {
                p.CorrState[j] = r.ReadByte();
                if (p.CorrState[j] == 0) continue;
                r.ReadBytes(11);
                p.Corr[j].Clear();
                for (int i = r.ReadUInt16(); i > 0; i--)
                    p.Corr[j].Add(new PointD(r.ReadDouble(), r.ReadDouble()));
            }
            p.Acpmainchapwrval = r.ReadDouble();
            p.Acpcurrentchannel = r.ReadInt32();
            p.AcpRRCEn = r.ReadByte();
            p.AcpRRCAlpha = r.ReadSingle();
            p.AcpRRCFilterBW = r.ReadDouble();
            for (int i = 0; i < 6; i++)
            {
                p.AcpadjchnEN[i] = r.ReadInt32();
                p.Acpadjchnbwmode[i] = r.ReadInt32();
                p.Acpadjchnspacemode[i] = r.ReadInt32();
                p.Acpadjchnbwval[i] = r.ReadDouble();
                p.Acpadjchnspaceval[i] = r.ReadDouble();
            }
            // Unit index of CommFunctions.AmpYAxisUnit: the log units first, then the linear ones.
            p.AmpUnit = p.ScaleType == 0 ? p.AmpLogUnit : 4 + p.AmpLinUnit;
            // Only trace blocks carry the data below. State blocks stop after the ACP channel
            // settings and keep the tracedata already present.
            if (tag.Substring(13, 3) == "TRC")
            {
                for (int i = 0; i < 4; i++)
                {
                    // A trace with mode flag 4 has no stored points, so nothing is read for it and
                    // its old points stay.
                    if (p.TraceModeFlag[i] == 4) continue;
                    // Each stored trace has 461 float points.
                    for (int k = 0; k < 461; k++) tracedata[i, k] = r.ReadSingle();
                }
                // The main channel power is read again; the measured value in the trace block
                // replaces the one from the settings.
                p.Acpmainchapwrval = r.ReadDouble();
                for (int i = 0; i < 6; i++)
                {
                    p.Acpchapwrlowerval[i] = r.ReadDouble();
                    p.Acpacprlowerval[i] = r.ReadDouble();
                    p.Acpchapwrupperval[i] = r.ReadDouble();
                    p.Acpacprupperval[i] = r.ReadDouble();
                }
                p.ReadLive(r);
            }
            // The peak table is rebuilt from the loaded traces, so it reflects the file rather
            // than the instrument.
            if (p.PeakTableEn == 1) CommFunctions.peaksearch(p, tracedata, 6);
            sysinformation = SysInformationText(sysinfor, p);
            return true;
        }

        /// <summary>
        /// Disables the buttons for settings a file cannot change.
        /// </summary>
        public override void UpdateKeyPad(ControlPanel keypad)
        {
            HY_keypad k = (HY_keypad)keypad;
            foreach (Button b in new[] { k.btnhy3freq, k.btnhy3span, k.btnhy3bw, k.btnhy3swp, k.btnhy3trace, k.btnhy3display, k.btnhy3marker, k.btnhy3meas, k.btnhy3file, k.btnhy3QSave })
                b.Enabled = false;
            // A file view keeps only the peak search, which works on the file's traces.
            k.btnhy3peak.Enabled = true;
            // These five buttons stay usable only when an instrument is connected.
            k.btnhy3amp.Enabled = k.btnhy3limit.Enabled = k.btnhy3MODE.Enabled = k.btnhy3sys.Enabled = k.btnPreset.Enabled = handle != 0;
        }

        public override void ShowControlPanel(int n, short language, string sn, Form owner)
        {
            if (n == 2)
            {
                // Panel 2 opens only for a connected instrument; in file view the request does
                // nothing.
                if (handle != 0) HY_TG.Instance(hy_sapara, language, sn).Show(owner);
            }
            else
                base.ShowControlPanel(n, language, sn, owner);
        }
    }
}
