using System.Windows.Forms;
using System.Drawing;

namespace VelsaRio.HY.HY_AM
{
    class HY_MAModule : HyModule
    {
        HY_MApara hy_mapara;

        /// <summary>
        /// This constructor makes a module with no instrument behind it. Handle 0 keeps
        /// UpdateKeyPad from disabling keypad buttons.
        /// </summary>
        public HY_MAModule()
        {
            hy_mapara = new HY_MApara();
            hy_mapara.Handle = 0;
        }

        /// <summary>
        /// Handle 1 marks a module tied to a connected instrument, and Modulenum 9 identifies this
        /// mode to getinformation. getinformation reads from the instrument through handle, so it
        /// runs after those two fields are set.
        /// </summary>
        public HY_MAModule(int handle) : base(handle)
        {
            hy_mapara = new HY_MApara();
            hy_mapara.Handle = 1;
            hy_mapara.Modulenum = 9;
            CommFunctions.getinformation(hy_mapara, handle);
        }

        /// <summary>
        /// Both branches of the type test hide the same buttons, menu items and separators, so the
        /// value of type does not change the result. After either branch the waterfall, playback,
        /// note, logging, report and trace copy/paste/capture controls are hidden as well.
        /// </summary>
        public override void Initial(InstrumentMonitor imfrm, short type)
        {
            // This is a direct cast, so a monitor that is not an HYMonitor throws
            // InvalidCastException.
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
                k.toolStripMenuItem1.Visible=false;
                k.toolStripMenuItem2.Visible=false;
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
                k.toolStripMenuItem1.Visible=false;
                k.toolStripMenuItem2.Visible=false;
                k.filePrintToolStripMenuItem.Visible=false;
                k.peakSearchToolStripMenuItem.Visible=false;
                k.qSaveToolStripMenuItem.Visible=false;
                k.toolStripSeparator1.Visible=false;
                k.toolStripSeparator2.Visible=false;
            }

            ///////////////////界面控制///////////////////
            k.tsbSpectrogram.Visible = false;      // Waterfall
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
        /// The returned bitmap is always 100 by 100. The width and height arguments are not used.
        /// </summary>
        public override Bitmap CreateMonitorPic(int width, int height)
        {
            Bitmap bit = new Bitmap(100, 100);
            return bit;
        }

        /// <summary>
        /// Apart from MODE and Preset, every keypad button listed here is disabled. keypad is cast
        /// to HY_keypad each time it is used, so any other ControlPanel type gives a null reference
        /// here.
        /// </summary>
        public override void UpdateKeyPad(ControlPanel keypad)
        {
            // Keypad buttons are changed only when Handle is 1, which the handle-taking
            // constructor sets. A module made with the parameterless constructor has Handle 0 and
            // leaves the keypad as it is.
            if (hy_mapara.Handle == 1)
            {
                (keypad as HY_keypad).btnhy3amp.Enabled = false;
                (keypad as HY_keypad).btnhy3bw.Enabled = false;
                (keypad as HY_keypad).btnhy3display.Enabled = false;
                (keypad as HY_keypad).btnhy3file.Enabled = false;
                (keypad as HY_keypad).btnhy3freq.Enabled = false;
                (keypad as HY_keypad).btnhy3limit.Enabled = false;
                (keypad as HY_keypad).btnhy3marker.Enabled = false;
                (keypad as HY_keypad).btnhy3meas.Enabled = false;
                (keypad as HY_keypad).btnhy3MODE.Enabled = true;
                (keypad as HY_keypad).btnhy3peak.Enabled = false;
                (keypad as HY_keypad).btnhy3QSave.Enabled = false;
                (keypad as HY_keypad).btnhy3span.Enabled = false;
                (keypad as HY_keypad).btnhy3swp.Enabled = false;
                (keypad as HY_keypad).btnhy3sys.Enabled = false;
                (keypad as HY_keypad).btnhy3trace.Enabled = false;


                (keypad as HY_keypad).btnPreset.Enabled = true;
            }
        }

        /// <summary>
        /// n selects the panel. 8 opens the measure panel, 9 the mode panel, 12 the system panel,
        /// and 15 sends the preset command. 10, 11 and any other value do nothing.
        /// </summary>
        public override void ShowControlPanel(int n, short language, string sn, Form owner)
        {
            switch (n)
            {
                case 8:
                    HY_MA_meas.Instance(0, language, sn).Show(owner);
                    break;
                case 9:
                    // The mode panel is given the option register and firmware version from
                    // hy_mapara. These are read into hy_mapara by the handle-taking constructor
                    // only.
                    HY_Mode.Instance(3,language,sn,hy_mapara.Optionregister,hy_mapara.FWversion).Show(owner);
                    break;
                case 12:
                    // The system panel receives hy_mapara itself rather than a set of values taken
                    // from it.
                    HY_SYS.Instance(hy_mapara, language,sn).Show(owner);
                    break;

                case 15:
                    // The preset goes out as the text message "system:preset" through the shared
                    // preset event. No panel is opened.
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
    /// The factory builds the module with or without an instrument handle, matching the two
    /// constructors.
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
