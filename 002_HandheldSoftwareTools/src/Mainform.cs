using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// The MDI main window. Its menus and toolbar reach the plot windows through GuiController
    /// (dialogs and tools) and GraphicsController (file and display commands).
    /// </summary>
    public partial class Mainform : Form
    {
        /// <summary>
        /// Number for the next "New_Chart"/"DTF_Chart" and "Smith_Chart" window.
        /// </summary>
        public static int UnsaveGp = 0;
        public static int UnsaveSmp = 0;
        /// <summary>
        /// Number of open plot windows.
        /// </summary>
        public static int FormCount = 0;
        /// <summary>
        /// Counts the plot windows that cancelled their close while the program exits.
        /// </summary>
        public static int Cancel = 0;
        /// <summary>
        /// DisplayType of the trace being dragged for an overlay.
        /// </summary>
        public static int Type = 0;
        /// <summary>
        /// Install folder with a trailing separator; Logo.bmp and magnify.cur are read from it.
        /// </summary>
        public static string FullInstallPath = Application.StartupPath + Path.DirectorySeparatorChar;
        /// <summary>
        /// Titles of the open plots, filled for the print dialog.
        /// </summary>
        public static ArrayList FNcontainer = null;

        private GuiController gc = new GuiController();
        private GraphicsController gfc = new GraphicsController();
        private string dataPath;
        /// <summary>
        /// Folder the auto capture saves into, and the number of the next "Auto_Chart" window.
        /// </summary>
        private string autoCapturePath;
        private int autoCaptureCount = 0;

        public Mainform(string dataPath)
        {
            InitializeComponent();
            gc.mfrm = this;
            // Plot windows offer to save when they close; auto capture turns this off while it runs.
            PlotDisplayingForm.AutoCapMode = true;
            this.dataPath = dataPath;
        }

        /// <summary>
        /// Status text of the mouse function of the plot windows.
        /// </summary>
        public string MouseFunction
        {
            set { toolStripStatusLabel2.Text = value; }
        }

        /// <summary>
        /// True shows the marker/limit/zoom image on the mouse function button, false the overlay one.
        /// </summary>
        public bool MFimage
        {
            set
            {
                tsbMouseFunction.Image = (System.Drawing.Image)new System.ComponentModel.ComponentResourceManager(typeof(Mainform)).GetObject(value ? "tsbMouseFunction.Image" : "tsbMouseFunctionOverlay.Image");
                plotOverlayingToolStripMenuItem.Checked = !value;
            }
        }

        private void Mainform_Load(object sender, EventArgs e)
        {
            MessageEvent.ShowDotValueEvent.Instance().OnShowDotValue += new MessageEvent.ShowDotValueEvent.ShowDotValueHandler(OnShowDotValue);
            MessageEvent.UpdateEvent.Instance().OnUpdate += new MessageEvent.UpdateEvent.UpdateHandler(OnUpdate);
            MessageEvent.UIcontrollerEvent.Instance().OnUIcontroller += new MessageEvent.UIcontrollerEvent.UIcontrollerHandler(OnUIcontroller);
            MessageEvent.SingleLimitSwitchEvent.Instance().OnSingleLimitSwitch += new MessageEvent.SingleLimitSwitchEvent.SingleLimitSwitchHandler(OnSingleLimitSwitch);
            MessageEvent.GetTraceAutoEvent.Instance().OnGetTraceAuto += new MessageEvent.GetTraceAutoEvent.GetTraceAutoHandler(OnGetTraceAuto);
            MessageEvent.KillThreadEvent.Instance().OnKillThread += new MessageEvent.KillThreadEvent.KillThreadHandler(OnKillThread);
            MessageEvent.ShieldMenuEvent.Instance().OnShieldMenu += new MessageEvent.ShieldMenuEvent.ShieldMenuHandler(OnShieldMenu);
            if (dataPath != "")
                gfc.OpenHistoryFile(this, dataPath);
        }

        private void Mainform_FormClosed(object sender, FormClosedEventArgs e)
        {
            MessageEvent.ShowDotValueEvent.Instance().OnShowDotValue -= new MessageEvent.ShowDotValueEvent.ShowDotValueHandler(OnShowDotValue);
            MessageEvent.UpdateEvent.Instance().OnUpdate -= new MessageEvent.UpdateEvent.UpdateHandler(OnUpdate);
            MessageEvent.UIcontrollerEvent.Instance().OnUIcontroller -= new MessageEvent.UIcontrollerEvent.UIcontrollerHandler(OnUIcontroller);
            MessageEvent.SingleLimitSwitchEvent.Instance().OnSingleLimitSwitch -= new MessageEvent.SingleLimitSwitchEvent.SingleLimitSwitchHandler(OnSingleLimitSwitch);
            MessageEvent.GetTraceAutoEvent.Instance().OnGetTraceAuto -= new MessageEvent.GetTraceAutoEvent.GetTraceAutoHandler(OnGetTraceAuto);
            MessageEvent.KillThreadEvent.Instance().OnKillThread -= new MessageEvent.KillThreadEvent.KillThreadHandler(OnKillThread);
            MessageEvent.ShieldMenuEvent.Instance().OnShieldMenu -= new MessageEvent.ShieldMenuEvent.ShieldMenuHandler(OnShieldMenu);
        }

        private void OnShowDotValue(object o, MessageEventArgs.UpdateLimitValueArgs e)
        {
            toolStripStatusLabel1.Text = e.LimitValue;
        }

        /// <summary>
        /// A plot window has closed.
        /// </summary>
        private void OnUpdate(object o, EventArgs e)
        {
            FormCount--;
        }

        /// <summary>
        /// The active plot window tells its display type and which markers are on: the marker
        /// items show them, and Smith chart and DTF need a frequency plot.
        /// </summary>
        private void OnUIcontroller(object o, MessageEventArgs.UIcontrollerArgs e)
        {
            for (int i = 0; i < 6; i++)
                ((ToolStripMenuItem)markerToolStripMenuItem.DropDownItems[i]).Checked = e.MarkerOn[i];
            smithChartToolStripMenuItem.Enabled = e.Type < 4;
            distanceToFaultToolStripMenuItem.Enabled = e.Type < 4;
        }

        /// <summary>
        /// The active plot window tells which limits it shows: 1 the multi-limit, 2 limit 1,
        /// 3 limit 2, 4 both single limits.
        /// </summary>
        private void OnSingleLimitSwitch(object o, MessageEventArgs.SingleLimitSwitchArgs e)
        {
            multiLimitToolStripMenuItem.Checked = e.Index == 1;
            limit1ToolStripMenuItem.Checked = e.Index == 2 || e.Index == 4;
            limit2ToolStripMenuItem.Checked = e.Index == 3 || e.Index == 4;
        }

        /// <summary>
        /// Lists the recent files under File ▸ Recent Files.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            recentFilesToolStripMenuItem.DropDownItems.Clear();
            for (int i = 1; i <= FileIO.HistoryCount; i++)
            {
                string file = FileIO.ReadPath("//RecentFiles/HistoryItem[" + i + "]");
                if (file != "")
                    recentFilesToolStripMenuItem.DropDownItems.Add(file, null, recentFileToolStripMenuItem_Click);
            }
            recentFilesToolStripMenuItem.Enabled = recentFilesToolStripMenuItem.DropDownItems.Count > 0;
        }

        private void recentFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.OpenHistoryFile(this, ((ToolStripItem)sender).Text);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.OpenFile(this);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.Save(true);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.Save(false);
        }

        private void saveToDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.SavePlotToDB(false);
        }

        private void saveToDatabaseAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.SavePlotToDB(true);
        }

        private void openDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.ShowSelDBForm(this);
        }

        private void exportTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.ConvertTotextfile();
        }

        private void exportImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.ConvertToJPEGfile();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.Print();
        }

        private void printHeaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new PrintHeadfrm().ShowDialog(this);
        }

        /// <summary>
        /// Every plot window is asked to close; one that is cancelled keeps the program open.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cancel = 0;
            MessageEvent.SavePlotClosingEvent.Instance().SendMessage();
            if (Cancel > 0)
            {
                Cancel = 0;
                return;
            }
            Close();
        }

        private void copyPlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.CopyPlotData();
        }

        private void toolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.ToolBarOnOff(this, true);
            toolBarToolStripMenuItem.Checked = toolstrip1.Visible;
        }

        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.ToolBarOnOff(this, false);
            statusBarToolStripMenuItem.Checked = statusstrip1.Visible;
        }

        /// <summary>
        /// The items of View ▸ Properties open the pages in their order: header, display mode,
        /// limit/scale/unit, markers.
        /// </summary>
        private void propertiesPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.SetProperties(propertiesToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender));
        }

        private void traceInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.ShowTraceInformation();
        }

        private void markerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.DrawMarker(markerToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender), "", false);
            if (ActiveMdiChild is PlotDisplayingForm)
                ((ToolStripMenuItem)sender).Checked = !((ToolStripMenuItem)sender).Checked;
        }

        private void markerToPeakToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.MarkerToPeak(markerToPeakToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender));
        }

        private void markerToValleyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.MarkerToValley(markerToValleyToolStripMenuItem.DropDownItems.IndexOf((ToolStripItem)sender));
        }

        /// <summary>
        /// A limit that is shown is switched off; one that is off is set on the limit page of the
        /// plot's properties.
        /// </summary>
        private void limitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (!item.Checked)
                gc.SetProperties(2);
            else if (item == multiLimitToolStripMenuItem)
                gfc.DrawMultiLimit(null);
            else
                gfc.DrawMarker(item == limit1ToolStripMenuItem ? 6 : 7, "", false);
            if (item.Checked && ActiveMdiChild is PlotDisplayingForm)
                item.Checked = false;
        }

        private void undoZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.UndoZoom();
        }

        private void plotOverlayingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.ChangeMouseFunction(this);
        }

        private void undoOverlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.UndoTraceOverlay();
        }

        private void smithChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.ConvetToSmithChart(this);
        }

        private void distanceToFaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gfc.ConvertToDTF(this);
        }

        private void captureCurrentTraceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.CaptureCurrentPlot();
        }

        private void captureTraceAutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.CaptureTraceAuto();
        }

        private void uploadPlotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.UploadCurrentPlot();
        }

        /// <summary>
        /// Device ▸ Auto Capture: once a folder is chosen, the instrument's current trace is
        /// captured now and at every tick of the timer until Stop Auto Capture.
        /// </summary>
        private void OnGetTraceAuto(object o, EventArgs e)
        {
            FolderBrowserDialog f = new FolderBrowserDialog();
            f.SelectedPath = FileIO.ReadPath("//OpenFilePath/HistoryItem");
            if (f.ShowDialog() != DialogResult.OK)
                return;
            FileIO.WritePath(f.SelectedPath, "//OpenFilePath/HistoryItem");
            autoCapturePath = f.SelectedPath;
            PlotDisplayingForm.AutoCapMode = false;
            MessageEvent.ShieldMenuEvent.Instance().SendMessage(true);
            autoCaptureTimer.Start();
            autoCaptureTimer_Tick(this, EventArgs.Empty);
        }

        /// <summary>
        /// The "Auto_Chart" windows of the capture before are saved into the folder and closed
        /// (with every other plot window); then the current trace opens in a new one.
        /// </summary>
        private void autoCaptureTimer_Tick(object sender, EventArgs e)
        {
            MessageEvent.CloseOldTraceEvent.Instance().SendMessage(autoCapturePath);
            byte[] buffer = new byte[25000];
            int rcved = 0;
            int count = ComFunction.GetCurrentPlot("ReadCurTRace?", ref buffer, ref rcved);
            if (count < 0)
            {
                MessageEvent.KillThreadEvent.Instance().SendMessage();
                MessageBox.Show(count == -1 ? "Check USB connection!" : "Device rejected visiting!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ShowDeviceTrace(buffer, rcved, count, "Auto_Chart" + autoCaptureCount++);
        }

        /// <summary>
        /// Shows the first rcved bytes of a trace buffer read from the instrument in a new plot
        /// window titled name; count is its point count.
        /// </summary>
        public void ShowDeviceTrace(byte[] buffer, int rcved, int count, string name)
        {
            Array.Resize(ref buffer, rcved);
            _DataSource[] ds = new _DataSource[count];
            InfoStruct info = new InfoStruct();
            ComFunction.GetPlot(buffer, ref ds, ref info);
            info.FileName = name;
            PlotDisplayingForm frm = new PlotDisplayingForm(ds, info);
            frm.MdiParent = this;
            frm.GetDeviceFile = buffer;
            frm.Text = name;
            frm.Show();
            FormCount++;
        }

        private void stopAutoCaptureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageEvent.KillThreadEvent.Instance().SendMessage();
        }

        /// <summary>
        /// Stops the auto capture; the last capture is saved into the folder and closed too.
        /// </summary>
        private void OnKillThread(object o, EventArgs e)
        {
            autoCaptureTimer.Stop();
            MessageEvent.CloseOldTraceEvent.Instance().SendMessage(autoCapturePath);
            PlotDisplayingForm.AutoCapMode = true;
            MessageEvent.ShieldMenuEvent.Instance().SendMessage(false);
        }

        /// <summary>
        /// true while auto capture runs: only Device ▸ Stop Auto Capture and the Window menu can
        /// be used; false undoes it.
        /// </summary>
        private void OnShieldMenu(object o, MessageEventArgs.ShieldMenuArgs e)
        {
            foreach (ToolStripItem item in menuStrip1.Items)
                item.Enabled = !e.type || item == deviceToolStripMenuItem || item == windowToolStripMenuItem;
            foreach (ToolStripItem item in deviceToolStripMenuItem.DropDownItems)
                item.Enabled = e.type == (item == stopAutoCaptureToolStripMenuItem);
            toolstrip1.Enabled = !e.type;
        }

        /// <summary>
        /// Device ▸ Stored Traces: lists the traces stored on the instrument.
        /// </summary>
        private void storedTracesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArrayList heads = new ArrayList();
            if (ComFunction.GetAllFileHead(ref heads))
                new DeviceTraceList(this, heads).ShowDialog(this);
        }

        private void measurementCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.ShowMeasurementCalculator();
        }

        private void cableEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.ShowCableEditor();
        }

        private void antennaEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.ShowAntennaEditor();
        }

        private void waveGuideEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.ShowWaveGuidEditor();
        }

        private void dataConversionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.DataChange();
        }

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.Cascade(this);
        }

        private void tileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.TileHorizontal(this);
        }

        private void tileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.TileVertiacal(this);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gc.HelpAbout(this);
        }
    }
}
