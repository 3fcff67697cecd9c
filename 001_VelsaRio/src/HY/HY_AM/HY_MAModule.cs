/*
 * Serves the AM/FM modulation-analysis mode of an HY instrument, either connected or as a file
 * view. GetParameters (instrument reply) and ImportFile (state file) both end in Load. Load parses
 * a binary all-parameters block into the shared hy_mapara and keeps the raw bytes in block.
 * CopyImage then draws hy_mapara's readings and trace, and SaveFiles writes block back out
 * unchanged, so both depend on a Load having run first. Initial, UpdateKeyPad and ShowControlPanel
 * hide or disable the monitor and keypad controls this mode does not use and route the remaining
 * buttons to this mode's panels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace VelsaRio.HY.HY_AM
{
    /// <summary>
    /// hy_mapara.Handle tells the two uses apart: 0 for a file view, 1 for a connected instrument.
    /// </summary>
    class HY_MAModule : HyModule
    {
        /// <summary>
        /// Shared state: Load writes it, and CopyImage, UpdateKeyPad and ShowControlPanel read it.
        /// </summary>
        HY_AMpara hy_mapara;
        /// <summary>
        /// Header part of the last parsed block; together with hy_mapara it builds the
        /// sysinformation text.
        /// </summary>
        HY_sysinformation sysinfor;
        /// <summary>
        /// The all-parameters block last received or read from a file; a state file holds it as it is.
        /// </summary>
        byte[] block;

        /// <summary>
        /// File-view instance: no instrument handle, so it makes no instrument call and ImportFile
        /// reads files locally.
        /// </summary>
        public HY_MAModule()
        {
            hy_mapara = new HY_AMpara();
            hy_mapara.Handle = 0;
            formats = new string[] { "STA" };
        }

        /// <summary>
        /// Connected instance: Handle 1 enables the keypad setup in UpdateKeyPad, and the
        /// instrument handle is passed to CommFunctions.getinformation together with hy_mapara.
        /// </summary>
        public HY_MAModule(int handle) : base(handle)
        {
            hy_mapara = new HY_AMpara();
            hy_mapara.Handle = 1;
            hy_mapara.Modulenum = 9;
            CommFunctions.getinformation(hy_mapara, handle);
            formats = new string[] { "STA" };
        }

        /// <summary>
        /// Both type branches hide the same toolbar buttons and menu items, so every item listed
        /// ends up hidden whatever type is.
        /// </summary>
        public override void Initial(InstrumentMonitor imfrm, short type)
        {
            HYMonitor k = (HYMonitor)imfrm;
            if (1 == type)
            {
                k.toolStripButton10.Visible=false;
                k.toolStripButton11.Visible=false;
                k.toolStripButton12.Visible=false;
                k.toolStripButton13.Visible = false;
                k.toolStripButton14.Visible = false;
                k.toolStripButton16.Visible = false;
                k.tsbModePreset.Visible = false;
                k.toolStripButton17.Visible=false;
                k.toolStripButton18.Visible=false;
                k.toolStripButton19.Visible=false;
                k.toolStripButton1.Visible=false;
                k.toolStripButton2.Visible=false;
                k.toolStripButton3.Visible=false;
                k.toolStripButton4.Visible=false;
                k.toolStripButton5.Visible=false;
                k.toolStripButton9.Visible=false;

                k.keyPadToolStripMenuItem.Visible=false;
                k.freqSpanToolStripMenuItem.Visible=false;
                k.amplitudeToolStripMenuItem.Visible=false;
                k.viewTraceToolStripMenuItem.Visible=false;
                k.modeToolStripMenuItem.Visible=false;
                k.bWAvgToolStripMenuItem.Visible=false;
                k.detDisplayToolStripMenuItem.Visible=false;
                k.measureToolStripMenuItem.Visible=false;
                k.sweepTrigToolStripMenuItem.Visible=false;
                k.markerToolStripMenuItem.Visible=false;
                k.limitToolStripMenuItem.Visible=false;
                k.systemToolStripMenuItem.Visible=false;
                k.filePrintToolStripMenuItem.Visible=false;
                k.peakSearchToolStripMenuItem.Visible=false;
                k.qSaveToolStripMenuItem.Visible=false;
                k.toolStripSeparator1.Visible=false;
                k.toolStripSeparator2.Visible=false;
            }
            else
            {
                k.toolStripButton10.Visible=false;
                k.toolStripButton11.Visible=false;
                k.toolStripButton12.Visible=false;
                k.toolStripButton13.Visible = false;
                k.toolStripButton14.Visible = false;
                k.toolStripButton16.Visible = false;
                k.tsbModePreset.Visible = false;
                k.toolStripButton17.Visible=false;
                k.toolStripButton18.Visible=false;
                k.toolStripButton19.Visible=false;
                k.toolStripButton1.Visible=false;
                k.toolStripButton2.Visible=false;
                k.toolStripButton3.Visible=false;
                k.toolStripButton4.Visible=false;
                k.toolStripButton5.Visible=false;
                k.toolStripButton9.Visible=false;

                k.keyPadToolStripMenuItem.Visible=false;
                k.freqSpanToolStripMenuItem.Visible=false;
                k.amplitudeToolStripMenuItem.Visible=false;
                k.viewTraceToolStripMenuItem.Visible=false;
                k.modeToolStripMenuItem.Visible=false;
                k.bWAvgToolStripMenuItem.Visible=false;
                k.detDisplayToolStripMenuItem.Visible=false;
                k.measureToolStripMenuItem.Visible=false;
                k.sweepTrigToolStripMenuItem.Visible=false;
                k.markerToolStripMenuItem.Visible=false;
                k.limitToolStripMenuItem.Visible=false;
                k.systemToolStripMenuItem.Visible=false;
                k.filePrintToolStripMenuItem.Visible=false;
                k.peakSearchToolStripMenuItem.Visible=false;
                k.qSaveToolStripMenuItem.Visible=false;
                k.toolStripSeparator1.Visible=false;
                k.toolStripSeparator2.Visible=false;
            }

            ///////////////////界面控制///////////////////
            k.tsbSpectrogram.Visible = false;      // Waterfall
            // These are hidden unconditionally, after the type-dependent part.
            k.tsbPlay.Visible = false;
            k.tsbtomonitor.Visible = false;
            k.tsbAddNote.Visible = false;   // Add note
            k.tsbStartLog.Visible = false;  // Start logging
            k.tsbStopLog.Visible = false;   // Stop log
            k.toolStripReport.Visible = false;  // Report
            k.copyTracesToolStripMenuItem.Visible = false;
            k.pasteTracesToolStripMenuItem.Visible = false;
            k.captureTraceForAnalysisToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Reads the reply to debug:pc:allpara?: the system information header as in the HY files
        /// (Int16 version at 32, the fixed-width strings from 34, GPS, system and GPS date/time),
        /// then at 400 the AM/FM block: Int32 Meas, f64 carrier, f64 IF BW, Int32 detector,
        /// Int16 average count, beeper, time base, power-on mode, f32 carrier power,
        /// depth/deviation, rate, SINAD, carrier offset, THD, Int16 point count and the f32 points.
        /// </summary>
        public override Parameters GetParameters(string str)
        {
            // The reply string is turned into bytes and parsed exactly like a state file, so both
            // sources share one layout.
            return Load(InstruLink.Bytes(str));
        }

        /// <summary>
        /// The second argument of each Counter call is the byte size of the field read just before
        /// it: 4 after an Int32 or float, 8 after a double, 2 after an Int16.
        /// </summary>
        private Parameters Load(byte[] data)
        {
            // The raw bytes are kept before parsing so that SaveFiles writes exactly what was
            // received, not a re-encoding of hy_mapara.
            block = data;
            sysinfor = ReadSysInfor(data);
            // The AM/FM block starts at byte 400, after the system information header.
            int site = 400;
            hy_mapara.Meas = BitConverter.ToInt32(data, site);
            hy_mapara.Modcarrierfreq = BitConverter.ToDouble(data, Counter(ref site, 4));
            hy_mapara.Ifbw = BitConverter.ToDouble(data, Counter(ref site, 8));
            hy_mapara.Detector = BitConverter.ToInt32(data, Counter(ref site, 8));
            hy_mapara.AverageCnt = BitConverter.ToInt16(data, Counter(ref site, 4));
            hy_mapara.BeeperEn = BitConverter.ToInt16(data, Counter(ref site, 2));
            hy_mapara.TimeBaseMode = BitConverter.ToInt16(data, Counter(ref site, 2));
            hy_mapara.PowerOnMode = BitConverter.ToInt16(data, Counter(ref site, 2));
            hy_mapara.Fl32carrpow = BitConverter.ToSingle(data, Counter(ref site, 2));
            hy_mapara.Fl32depthdevi = BitConverter.ToSingle(data, Counter(ref site, 4));
            hy_mapara.Fl32modrate = BitConverter.ToSingle(data, Counter(ref site, 4));
            hy_mapara.Fl32sinad = BitConverter.ToSingle(data, Counter(ref site, 4));
            hy_mapara.Fl32carrfreqoff = BitConverter.ToSingle(data, Counter(ref site, 4));
            hy_mapara.Fl32thdcurrent = BitConverter.ToSingle(data, Counter(ref site, 4));
            hy_mapara.Measpoints = BitConverter.ToInt16(data, Counter(ref site, 4));
            // The array length comes from the block, so a count of zero gives an empty array and
            // CopyImage then draws no trace.
            hy_mapara.Points = new float[hy_mapara.Measpoints];
            // Steps past the Int16 point count, so the loop reads point i at site + 4 * i.
            Counter(ref site, 2);
            for (int i = 0; i < hy_mapara.Measpoints; i++)
                hy_mapara.Points[i] = BitConverter.ToSingle(data, site + 4 * i);
            // Built last, because it needs both the header and the freshly filled hy_mapara.
            sysinformation = SysInformationText(sysinfor, hy_mapara);
            return hy_mapara;
        }

        /// <summary>
        /// Connected: sends the file to the instrument (HyModule). File view (handle 0): reads a
        /// state file of the AM or FM mode.
        /// </summary>
        public override bool ImportFile(string path, short index)
        {
            // handle is the instrument handle from the base class; 0 means no instrument, as with
            // the parameterless constructor.
            if (handle == 0)
            {
                // A file view: a state file of the AM or FM mode (mode code 6 or 8, "CIDHY34\0\0STA").
                byte[] data = System.IO.File.ReadAllBytes(path);
                // The length test runs first and short-circuits, so the 12-character signature at
                // offset 4 is only read when the file has at least 400 bytes.
                if (data.Length < 400 || System.Text.Encoding.ASCII.GetString(data, 4, 12) != "CIDHY34\0\0STA")
                    return false;
                // The first Int32 of the file is the mode code.
                int code = BitConverter.ToInt32(data, 0);
                if (code != 6 && code != 8)
                    return false;
                // Load replaces block and hy_mapara, so a later SaveFiles writes this file's
                // bytes.
                Load(data);
                return true;
            }
            // A connected instance hands the file to the base class.
            return base.ImportFile(path, index);
        }

        /// <summary>
        /// Writes the block as a state file (the only kind of this mode).
        /// </summary>
        public override void SaveFiles(string path)
        {
            // block is set only by Load, so GetParameters or ImportFile must have run before this
            // is called.
            System.IO.File.WriteAllBytes(path, block);
        }

        /// <summary>
        /// Both picture methods ignore their extra arguments and draw in the normal style (0).
        /// </summary>
        public override Bitmap CreateFilePic(int width, int height, int mode)
        {
            return CopyImage(width, height, 0);
        }

        public override Bitmap CreateMonitorPic(int width, int height)
        {
            return CopyImage(width, height, 0);
        }

        /// <summary>
        /// Draws the last readings and the demodulated trace (AM: full scale 100 %, FM: 10 kHz) in
        /// the style type (0 normal, 1 black-and-white, 2 economic).
        /// </summary>
        public override Bitmap CopyImage(int width, int height, short type)
        {
            Bitmap bit = new Bitmap(width, height);
            // Meas 1 selects the FM labels and the 10 kHz full scale; any other value is drawn as
            // AM with a 100 % full scale.
            bool fm = hy_mapara.Meas == 1;
            // Palette indices as used below: 0 background, 1 grid, 2 text, 3 trace; type 2 also
            // thins the trace pen to 1 px.
            Color[] c = HySpectrumPlot.Style(type);
            using (Graphics g = Graphics.FromImage(bit))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            using (Pen grid = new Pen(c[1]))
            using (Pen trace = new Pen(c[3], type == 2 ? 1 : 2))
            using (Brush text = new SolidBrush(c[2]))
            {
                g.Clear(c[0]);
                // The top 50 px hold the two text lines at y 6 and 26. Example: 420 x 300 gives a
                // 400 x 240 plot area at (10, 50).
                Rectangle r = new Rectangle(10, 50, width - 20, height - 60);
                // The grid has 10 columns and 8 rows, with integer positions; for a 400 px width,
                // a vertical line falls every 40 px.
                for (int i = 0; i <= 10; i++)
                    g.DrawLine(grid, r.Left + r.Width * i / 10, r.Top, r.Left + r.Width * i / 10, r.Bottom);
                for (int i = 0; i <= 8; i++)
                    g.DrawLine(grid, r.Left, r.Top + r.Height * i / 8, r.Right, r.Top + r.Height * i / 8);
                // The carrier and IF BW are divided by 1e6 and 1e3 to print MHz and kHz.
                g.DrawString((fm ? "FM" : "AM") + "   Carrier " + (hy_mapara.Modcarrierfreq / 1e6).ToString("0.000000") + " MHz   IF BW "
                    + (hy_mapara.Ifbw / 1e3).ToString("0.###") + " kHz", font, text, 10, 6);
                g.DrawString("Power " + hy_mapara.Fl32carrpow.ToString("0.00") + " dBm   " + (fm ? "Deviation " : "Depth ")
                    + hy_mapara.Fl32depthdevi.ToString("0.00") + (fm ? " kHz" : " %") + "   Rate " + hy_mapara.Fl32modrate.ToString("0") + " Hz   SINAD "
                    + hy_mapara.Fl32sinad.ToString("0.0") + " dB   THD " + hy_mapara.Fl32thdcurrent.ToString("0.00") + " %", font, text, 10, 26);
                float[] p = hy_mapara.Points;
                // At least two points are needed, because DrawLines requires two and the x step
                // divides by Length - 1.
                if (p != null && p.Length > 1)
                {
                    PointF[] line = new PointF[p.Length];
                    // x spreads the points evenly from left to right edge. y puts 0 at the
                    // vertical middle, +full scale at the top and -full scale at the bottom.
                    // Example, FM with height 240: p = 5 kHz gives top + 120 * (1 - 0.5) = top +
                    // 60.
                    for (int i = 0; i < p.Length; i++)
                        line[i] = new PointF(r.Left + (float)r.Width * i / (p.Length - 1), r.Top + r.Height / 2f * (1 - p[i] / (fm ? 10f : 100f)));
                    g.DrawLines(trace, line);
                }
            }
            return bit;
        }

        /// <summary>
        /// Apart from MODE, MEAS, SYS and Preset, every keypad button listed here is disabled. keypad is cast
        /// to HY_keypad each time it is used, so any other ControlPanel type gives a null reference
        /// here.
        /// </summary>
        public override void UpdateKeyPad(ControlPanel keypad)
        {
            // Only a connected instance changes the keypad; a file view leaves it as it is.
            if (hy_mapara.Handle == 1)
            {
                (keypad as HY_keypad).btnhy3amp.Enabled = false;
                (keypad as HY_keypad).btnhy3bw.Enabled = false;
                (keypad as HY_keypad).btnhy3display.Enabled = false;
                (keypad as HY_keypad).btnhy3file.Enabled = false;
                (keypad as HY_keypad).btnhy3freq.Enabled = false;
                (keypad as HY_keypad).btnhy3limit.Enabled = false;
                (keypad as HY_keypad).btnhy3marker.Enabled = false;
                (keypad as HY_keypad).btnhy3meas.Enabled = true;
                (keypad as HY_keypad).btnhy3MODE.Enabled = true;
                (keypad as HY_keypad).btnhy3peak.Enabled = false;
                (keypad as HY_keypad).btnhy3QSave.Enabled = false;
                (keypad as HY_keypad).btnhy3span.Enabled = false;
                (keypad as HY_keypad).btnhy3swp.Enabled = false;
                (keypad as HY_keypad).btnhy3sys.Enabled = true;
                (keypad as HY_keypad).btnhy3trace.Enabled = false;


                (keypad as HY_keypad).btnPreset.Enabled = true;
            }
        }

        /// <summary>
        /// n is the keypad button code. 8 opens the measure panel, 9 the mode panel (given the
        /// option register and firmware version), 12 the system panel (given the whole hy_mapara),
        /// and 15 sends a preset. Every other code does nothing.
        /// </summary>
        public override void ShowControlPanel(int n, short language, string sn, Form owner)
        {
            switch (n)
            {
                case 8:
                    HY_MA_meas.Instance(0, language, sn).Show(owner);
                    break;
                case 9:
                    HY_Mode.Instance(3,language,sn,hy_mapara.Optionregister,hy_mapara.FWversion).Show(owner);
                    break;
                case 12:
                    HY_SYS.Instance(hy_mapara, language,sn).Show(owner);
                    break;

                // Preset goes out as the command text "system:preset" through the PresetEvent
                // singleton rather than through a panel.
                case 15:
                    MessageEvent.PresetEvent.Instance().SendMessage("system:preset");
                    break;
                case 10:
                    break;
                case 11:
                    break;
            }
        }
    }

    /// <summary>
    /// Creates the matching instance: a connected module when given an instrument handle, a
    /// file-view module otherwise.
    /// </summary>
    public class HY_MAModuleFactory : ModuleFactory
    {
        public override Module GetModule(int handle)
        {
            return new HY_MAModule(handle);
        }

        public override Module GetModule()
        {
            return new HY_MAModule();
        }
    }
}
