/*
 * Serves one instrument mode both live and from a saved file. GetParameters and ImportFile pass a
 * binary all-parameters block to Read, which fills the shared Para object, the trace array and
 * sysinformation, and keeps the raw block. Draw renders every picture from that state alone. The
 * same Para object goes to the trace, marker and reference level panels, so their edits and the
 * next read meet in one place. A handle of 0 marks a file view, in which the keypad keys and the
 * mouse panel are off.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VelsaRio.OpenMousePanel;

namespace VelsaRio
{
    /// <summary>
    /// Tracking generator module of the first instrument family (mode code 3). Its all-parameters
    /// block is the HY header (@0 Int32 mode, @4 "CIDHY34\0\0STA", @34 system information) and at
    /// 400: f64 centre, span, CF step, reference level, offset; Int32 amplitude unit; Int16 input
    /// impedance; Int32 active marker, phase noise on, phase noise marker; 12 markers
    /// {Int16 mode (0 off), Int16 trace, f64 frequency}; Int16 active trace; Int32 ×4 trace modes;
    /// Int32 math A, B, C, by, sum, minus; u8 corrections on, interpolation; 4 correction tables
    /// {u8 on, f64 step, Int16 n, n × (f64 frequency, f64 dB)}; Int16 points, 4 × points f32 traces (dBm).
    /// </summary>
    public partial class TGModule
    {
        private Para sapara = new Para();
        /// <summary>Option register and firmware of the instrument (for the mode panel).</summary>
        private HY_Parameters info = new HY_Parameters();
        /// <summary>
        /// Holds one row per trace; Read replaces it with the point count of each block.
        /// </summary>
        private float[,] tracedata = new float[4, 461];
        /// <summary>The last block read (from the instrument or the file); SaveFiles writes it.</summary>
        private byte[] block;
        /// <summary>Grid of the last picture drawn; the amplitude scale left of it opens the reference level panel.</summary>
        private Rectangle grid;

        public TGModule()
        {
        }

        public TGModule(int handle) : base(handle)
        {
            sapara.Handle = 1;
            sapara.Modulenum = 3;
            // Fills info once, at connection; the parameterless constructor does not fill it.
            CommFunctions.getinformation(info, handle);
        }

        /// <summary>
        /// The toolbar and window menu items have no work in this mode; the keypad does it.
        /// </summary>
        public override void Initial(InstrumentMonitor imfrm, Int16 type)
        {
            HYMonitor k = (HYMonitor)imfrm;
            foreach (ToolStripItem item in new ToolStripItem[] { k.toolStripButton1, k.toolStripButton2, k.toolStripButton3, k.toolStripButton4,
                k.toolStripButton5, k.toolStripButton9, k.toolStripButton10, k.toolStripButton11, k.toolStripButton12, k.toolStripButton13,
                k.toolStripButton14, k.toolStripButton16, k.toolStripButton17, k.toolStripButton18, k.toolStripButton19, k.tsbModePreset,
                k.freqSpanToolStripMenuItem, k.amplitudeToolStripMenuItem, k.viewTraceToolStripMenuItem, k.modeToolStripMenuItem,
                k.bWAvgToolStripMenuItem, k.detDisplayToolStripMenuItem, k.measureToolStripMenuItem, k.sweepTrigToolStripMenuItem,
                k.markerToolStripMenuItem, k.limitToolStripMenuItem, k.systemToolStripMenuItem, k.filePrintToolStripMenuItem, k.peakSearchToolStripMenuItem,
                k.qSaveToolStripMenuItem, k.toolStripSeparator1, k.toolStripSeparator2, k.tsbSpectrogram, k.tsbPlay, k.tsbtomonitor, k.tsbAddNote,
                k.tsbStartLog, k.tsbStopLog, k.toolStripReport, k.copyTracesToolStripMenuItem, k.pasteTracesToolStripMenuItem,
                k.captureTraceForAnalysisToolStripMenuItem })
                item.Visible = false;
        }

        public override string GetSysCmd(int n)
        {
            return "debug:pc:allpara?";
        }

        public override Parameters GetParameters(string str)
        {
            // Returns the same sapara instance each time, updated in place.
            Read(InstruLink.Bytes(str));
            return sapara;
        }

        private void Read(byte[] data)
        {
            // The block is kept before parsing, so SaveFiles writes exactly these bytes.
            block = data;
            BinaryReader r = new BinaryReader(new MemoryStream(data));
            // The serial number is 16 bytes at 139, inside the system information area, padded
            // with NUL.
            r.BaseStream.Position = 139;
            string serial = Encoding.ASCII.GetString(r.ReadBytes(16)).TrimEnd('\0');
            // Fields are read in strict order from 400, so one wrong size shifts every later
            // field. The fixed part ends at 646: 40 bytes of doubles, 18 for unit, impedance and
            // three flags, 144 for 12 markers of 12 bytes, 42 for trace and math settings and 2
            // for the correction bytes.
            r.BaseStream.Position = 400;
            sapara.CentFreq = r.ReadDouble();
            sapara.SpanValue = r.ReadDouble();
            sapara.CfStep = r.ReadDouble();
            sapara.RefLevelValue = r.ReadDouble();
            sapara.RefLevelOffset = r.ReadDouble();
            sapara.AmpUnit = r.ReadInt32();
            sapara.InputZ = r.ReadInt16();
            sapara.Markn = r.ReadInt32();
            sapara.PHNoiseEn = r.ReadInt32();
            sapara.PHNoiseToMark = r.ReadInt32();
            // Mark needs one entry per marker in the block, which is 12 by the layout.
            for (int i = 0; i < sapara.Mark.Length; i++)
            {
                sapara.Mark[i].modeFlag = r.ReadInt16();
                sapara.Mark[i].markertotrace = r.ReadInt16();
                sapara.Mark[i].DotX = r.ReadDouble();
            }
            sapara.Tracen = r.ReadInt16();
            for (int i = 0; i < 4; i++) sapara.TraceModeFlag[i] = r.ReadInt32();
            sapara.TracemathVariA = r.ReadInt32();
            sapara.TracemathVariB = r.ReadInt32();
            sapara.TracemathVariC = r.ReadInt32();
            sapara.Tracemathby = r.ReadInt32();
            sapara.Tracemathtypesum = r.ReadInt32();
            sapara.Tracemathtypeminus = r.ReadInt32();
            sapara.CorrEn = r.ReadByte();
            sapara.CorrFreqInterp = r.ReadByte();
            for (int i = 0; i < 4; i++)
            {
                sapara.Corr[i].on = r.ReadByte() > 0;
                sapara.Corr[i].step = r.ReadDouble();
                sapara.Corr[i].points.Clear();
                // A count of 0 or less reads no points. Each point takes 16 bytes, so a table of 3
                // points spans 1 + 8 + 2 + 48 = 59 bytes.
                for (int n = r.ReadInt16(); n > 0; n--)
                {
                    sapara.Corr[i].points.Add(new PointD(r.ReadDouble(), r.ReadDouble()));
                }
            }
            // The trace length comes from the block; 461 points give 4 × 461 × 4 = 7376 bytes of
            // traces after the count.
            int points = r.ReadInt16();
            tracedata = new float[4, points];
            for (int t = 0; t < 4; t++)
                for (int i = 0; i < points; i++)
                    tracedata[t, i] = r.ReadSingle();
            // Set only when the whole block has parsed; a short block throws EndOfStreamException
            // before this line.
            sysinformation = "Serial number: " + serial + "\nFirmware: " + info.FWversion + "\nOptions: " + info.Showoptions;
        }

        /// <summary>
        /// Connected: sends the file to the instrument as HY_MAModule does. File view (handle 0):
        /// reads a block file of this mode, false for any other file.
        /// </summary>
        public override bool ImportFile(string path, Int16 index)
        {
            byte[] data = File.ReadAllBytes(path);
            // While connected, the whole file goes to the instrument in one command, as Base64
            // text after the slot index and the file name.
            if (handle != 0)
            {
                InstruLink.Write(handle, "mmemory:load " + index + "," + Path.GetFileName(path) + "," + Convert.ToBase64String(data));
                return true;
            }
            // A file view accepts only blocks of at least 420 bytes that have Int32 3 at offset 0
            // and "CIDHY34" at offset 4.
            if (data.Length < 420 || BitConverter.ToInt32(data, 0) != 3 || Encoding.ASCII.GetString(data, 4, 7) != "CIDHY34")
                return false;
            Read(data);
            return true;
        }

        /// <summary>
        /// .COR writes the corrections list, any other kind the block (state and traces).
        /// </summary>
        public override void SaveFiles(string path)
        {
            // The extension test ignores case, so .cor also saves corrections; the other branch
            // needs block to have been set by an earlier Read.
            if (Path.GetExtension(path).ToUpperInvariant() == ".COR")
                SaveCorrections(path);
            else
                File.WriteAllBytes(path, block);
        }

        public override Bitmap CreateMonitorPic(int width, int height)
        {
            return Draw(width, height, 0);
        }

        public override Bitmap CreateFilePic(int width, int height, int mode)
        {
            return Draw(width, height, 0);
        }

        /// <summary>
        /// Only copies use the style; the monitor, file and basic pictures always use style 0, and
        /// mode is not used.
        /// </summary>
        public override Bitmap CopyImage(int width, int height, Int16 type)
        {
            return Draw(width, height, type);
        }

        public override Bitmap DrawBasicPic(int width, int height)
        {
            return Draw(width, height, 0);
        }

        private static string Freq(double hz)
        {
            // The unit index picks a name from Hz to GHz, so it must be 0 to 3. With 2, 1500000 Hz
            // becomes 1.5 and prints as "1.500 MHz", with three to six decimals.
            int u = CommFunctions.GetUnit(hz, 0);
            return (hz / Math.Pow(1000, u)).ToString("0.000###") + " " + new[] { "Hz", "kHz", "MHz", "GHz" }[u];
        }

        /// <summary>
        /// The traces on a 10 dB/div grid below the reference level, the markers, and the settings
        /// as text. style 0 normal, 1 black and white, 2 economic (white, thin dark lines).
        /// </summary>
        private Bitmap Draw(int width, int height, int style)
        {
            Bitmap bit = new Bitmap(width, height);
            // Leaves 70 px on the left for the amplitude labels, 46 px at the top for text rows at
            // 4, 18 and 32, and 50 px below for two frequency rows. Math.Max keeps the grid at
            // least 1 px wide and high. ShowMousePanel reads this rectangle after drawing.
            grid = new Rectangle(70, 46, Math.Max(1, width - 80), Math.Max(1, height - 96));
            Color back = style == 0 ? Color.Black : Color.White, fore = style == 0 ? Color.White : Color.Black;
            Color[] colors = style == 0 ? new[] { Color.Yellow, Color.Cyan, Color.Magenta, Color.Lime }
                : style == 1 ? new[] { Color.Black, Color.Black, Color.Black, Color.Black }
                : new[] { Color.DarkGoldenrod, Color.DarkCyan, Color.DarkMagenta, Color.DarkGreen };
            string[] modes = { "Blank", "Clear Write", "Max Hold", "Min Hold", "View" };
            string[] units = { "dBm", "dBmV", "dBuV", "dBuA", "W", "V", "A" };
            double reference = sapara.RefLevelValue + sapara.RefLevelOffset, start = sapara.CentFreq - sapara.SpanValue / 2;
            int points = tracedata.GetLength(1);
            using (Graphics g = Graphics.FromImage(bit))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            using (Brush text = new SolidBrush(fore))
            using (Pen lines = new Pen(style == 0 ? Color.DarkGreen : style == 1 ? Color.Gray : Color.LightGray))
            {
                g.Clear(back);
                for (int i = 0; i <= 10; i++)
                    g.DrawLine(lines, grid.Left + grid.Width * i / 10, grid.Top, grid.Left + grid.Width * i / 10, grid.Bottom);
                // Eight rows of 10 dB span 80 dB down from the reference, which matches the
                // divisor in Y; with a reference of -10 the labels run from -10 to -90. The labels
                // stay in dB, while the Ref line is converted to the chosen unit.
                for (int i = 0; i <= 8; i++)
                {
                    g.DrawLine(lines, grid.Left, grid.Top + grid.Height * i / 8, grid.Right, grid.Top + grid.Height * i / 8);
                    g.DrawString((reference - 10 * i).ToString("0.0"), font, text, 4, grid.Top + grid.Height * i / 8 - 6);
                }
                g.DrawString("Ref " + CommFunctions.DbmToOtherUnit(reference, sapara.AmpUnit, sapara.InputZ).ToString("0.00##") + " "
                    + units[Math.Min(sapara.AmpUnit, 6)] + "   10 dB/div", font, text, 4, 4);
                string traces = "";
                // Mode and unit indexes are clamped at the top of their name tables, and the
                // active trace gets a star.
                for (int t = 0; t < 4; t++)
                    traces += "Trace" + (t + 1) + " " + modes[Math.Min(sapara.TraceModeFlag[t], 4)] + (t == sapara.Tracen ? "*" : "") + "   ";
                g.DrawString(traces, font, text, 4, 18);
                // The math line appears only when sum or minus is set, and sum wins when both are.
                if (sapara.Tracemathtypesum == 1 || sapara.Tracemathtypeminus == 1)
                    g.DrawString("Math " + (sapara.Tracemathtypesum == 1 ? "A+B->C" : "A-B->C") + " (A " + Operand(sapara.TracemathVariA)
                        + ", B " + Operand(sapara.TracemathVariB) + ", C " + Operand(sapara.TracemathVariC) + ") by "
                        + (sapara.Tracemathby == 0 ? "Pwr" : "Log Pwr"), font, text, 4, 32);
                g.DrawString("Center " + Freq(sapara.CentFreq) + "   Span " + Freq(sapara.SpanValue) + "   CF Step " + Freq(sapara.CfStep),
                    font, text, grid.Left, grid.Bottom + 6);
                g.DrawString("Start " + Freq(start) + "   Stop " + Freq(start + sapara.SpanValue), font, text, grid.Left, grid.Bottom + 22);
                // Clipping keeps traces and markers that fall beyond the scale from drawing over
                // the labels.
                g.SetClip(grid);
                for (int t = 0; t < 4; t++)
                {
                    // Blank traces are skipped. At least 2 points are needed, because DrawLines
                    // requires two and x divides by points - 1, which puts the first point on the
                    // left edge and the last on the right.
                    if (sapara.TraceModeFlag[t] == 0 || points < 2) continue;
                    PointF[] line = new PointF[points];
                    for (int i = 0; i < points; i++)
                        line[i] = new PointF(grid.Left + (float)grid.Width * i / (points - 1), Y(tracedata[t, i], reference));
                    using (Pen pen = new Pen(colors[t]))
                        g.DrawLines(pen, line);
                }
                for (int m = 0; m < sapara.Mark.Length; m++)
                {
                    if (sapara.Mark[m].modeFlag == 0 || sapara.SpanValue < 10 || points < 2) continue;
                    // The marker frequency maps to the nearest trace point. Centre 1 GHz, span 100
                    // MHz and 461 points give a start of 950 MHz, so a marker at 1.025 GHz lands
                    // at (75 / 100) × 460 = 345. Markers outside the span are not drawn, and no
                    // marker is drawn when the span is under 10 Hz.
                    int i = (int)Math.Round((sapara.Mark[m].DotX - start) / sapara.SpanValue * (points - 1));
                    if (i < 0 || i >= points) continue;
                    // markertotrace picks the trace row, so it must be 0 to 3.
                    float x = grid.Left + (float)grid.Width * i / (points - 1), y = Y(tracedata[sapara.Mark[m].markertotrace, i], reference);
                    g.FillPolygon(text, new[] { new PointF(x, y - 6), new PointF(x + 4, y - 2), new PointF(x, y + 2), new PointF(x - 4, y - 2) });
                    g.DrawString((m + 1).ToString(), font, text, x + 4, y - 16);
                    // The active marker's readout sits above the grid, so the clip is lifted for
                    // it and set again for the next marker. The level shown is the raw trace value
                    // in dBm.
                    if (m == sapara.Markn)
                    {
                        g.ResetClip();
                        g.DrawString("Mkr" + (m + 1) + " " + Freq(sapara.Mark[m].DotX) + "  " + tracedata[sapara.Mark[m].markertotrace, i].ToString("0.00") + " dBm",
                            font, text, grid.Right - 220, 4);
                        g.SetClip(grid);
                    }
                }
            }
            return bit;
        }

        /// <summary>
        /// Maps dBm to a pixel row, with the reference at the top and 80 dB over the grid height.
        /// Top 46, height 400, reference 0 and -20 dBm give 46 + 20 / 80 × 400 = 146. Levels above
        /// the reference land above the grid and are clipped.
        /// </summary>
        private float Y(double dbm, double reference)
        {
            return grid.Top + (float)((reference - dbm) / 80 * grid.Height);
        }

        /// <summary>
        /// Operand 4 names the display line, and 0 to 3 name traces 1 to 4.
        /// </summary>
        private static string Operand(int n)
        {
            return n == 4 ? "Display Line" : "Trace" + (n + 1);
        }

        /// <summary>
        /// TRACE opens the trace panel, MARKER the marker-to panel, MODE the mode panel; PRESET
        /// presets the instrument.
        /// </summary>
        public override void ShowControlPanel(int n, Int16 language, string sn, Form owner)
        {
            // Codes other than 5, 7, 9 and 15 do nothing. The trace and marker panels get sapara
            // itself, so their edits land in the shared parameters.
            switch (n)
            {
                case 5:
                    ViewTrace.Instance(sapara, language, sn).Show(owner);
                    break;
                case 7:
                    Markerto.Instance(sapara, language, sn).Show(owner);
                    break;
                case 9:
                    HY_Mode.Instance(1, language, sn, info.Optionregister, info.FWversion).Show(owner);
                    break;
                case 15:
                    MessageEvent.PresetEvent.Instance().SendMessage("system:preset");
                    break;
            }
        }

        /// <summary>
        /// Only TRACE, MARKER, MODE and Preset have work in this mode, and none in a file view.
        /// </summary>
        public override void UpdateKeyPad(ControlPanel keypad)
        {
            HY_keypad k = (HY_keypad)keypad;
            foreach (Button b in new[] { k.btnhy3amp, k.btnhy3bw, k.btnhy3display, k.btnhy3file, k.btnhy3freq, k.btnhy3limit, k.btnhy3meas,
                k.btnhy3peak, k.btnhy3QSave, k.btnhy3span, k.btnhy3swp, k.btnhy3sys })
                b.Enabled = false;
            // The four remaining keys are enabled only with a live handle, so in a file view every
            // key is off.
            k.btnhy3trace.Enabled = k.btnhy3marker.Enabled = k.btnhy3MODE.Enabled = k.btnPreset.Enabled = handle != 0;
        }

        /// <summary>
        /// A right click on the amplitude scale (left of the grid) of a live view opens the reference level panel.
        /// </summary>
        public override bool ShowMousePanel(int x, int y)
        {
            // Uses grid from the last Draw, so it follows the size of the last picture drawn.
            // Before any Draw, grid.Left is 0 and no point in the picture qualifies.
            return handle != 0 && x < grid.Left;
        }

        public override void OpenMousePanel(int x, int y, Int16 language, string sn, Form owner)
        {
            RefLevelForm f = RefLevelForm.Instance(sapara, language, sn);
            // The panel opens at the mouse pointer and edits the same sapara.
            f.Location = Cursor.Position;
            f.Show(owner);
        }

        public override void PicDispose(Bitmap bmp)
        {
            if (bmp != null) bmp.Dispose();
        }

        /// <summary>
        /// These members have no work in this mode: markers, zoom and keys are ignored, and
        /// DrawMarkerPic returns the bitmap it was given.
        /// </summary>
        public override Bitmap DrawMarkerPic(Bitmap bmp, int x) { return bmp; }
        public override bool ShowMarkers(int x) { return false; }
        public override bool ZoomStart(int x, int y) { return false; }
        public override bool IsChanged() { return false; }
        public override DeviceFileOperation[] FileOptFactory(FileOperation fop) { return new DeviceFileOperation[] { new DeviceFileOpen(fop), new DeviceFileCopyToPC(fop), new DeviceFileCopyToInstrument(fop), new DeviceFileDelete(fop) }; }
        public override void DrawMonitorGrapics(Graphics gdi, int left, int top, int width, int height, Int16 type) { }
        public override void ToolAction(int n) { }
        public override void DrawZoomRegion(Graphics g, int x, int y) { }
        public override void ZoomOver(int x, int y) { }
        public override void SetMarker(int x) { }
        public override void StepChange(int n) { }
        public override void ImportTraceData(Module m) { }
        public override void AddInterval() { }
        public override void SpecialAction(int act) { }
        public override void MonitorSizeChange(int width, int height) { }
        public override void Dispose() { }
        public override void KeysProcess(Keys keycode) { }
    }
}
