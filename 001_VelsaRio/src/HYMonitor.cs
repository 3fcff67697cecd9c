using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Monitor window of the HY instruments: polls the instrument through its Module, hands the
    /// parameters to the control panels (UpdateParameterEvent) and forwards the panels' commands
    /// to the instrument while it is the active window, and draws them. With handle 0 it shows a
    /// file: the module read it, and the window draws it without polling.
    /// </summary>
    public partial class HYMonitor : InstrumentMonitor
    {
        /// <summary>
        /// Handle of the connected instrument; 0 when the window shows a file.
        /// </summary>
        public int InstruHandle;
        private Module module;
        private Parameters pm;
        private string serialnumber;
        private HY_keypad keypad;
        /// <summary>
        /// The file the window shows or was last saved to; null for a live window not saved yet.
        /// </summary>
        private string filepath;
        private Bitmap zoomBase;
        private bool markerDrag;
        private short printType;

        /// <summary>
        /// identity is the instrument's answer to *IDN? (maker, model, serial number, firmware).
        /// </summary>
        public HYMonitor(int handle, string identity, short language) : base(language)
        {
            InitializeComponent();
            InstruHandle = handle;
            string[] idn = identity.Split(',');
            serialnumber = idn[2];
            Text = idn[1] + " " + idn[2];
            module = Factory(Convert.ToInt32(InstruLink.Query(handle, "system:mode?"))).GetModule(handle);
            module.Initial(this, 1);
            WireKeys();
        }

        /// <summary>
        /// File view: module has read the file at path (ImportFile with handle 0).
        /// </summary>
        public HYMonitor(Module module, string path, short language) : base(language)
        {
            InitializeComponent();
            this.module = module;
            filepath = serialnumber = path;
            Text = Path.GetFileName(path);
            module.Initial(this, 0);
            WireKeys();
        }

        /// <summary>
        /// The window's key buttons and its context menu's items are the keypad's keys (the numbers
        /// of HY_keypad); Report sends ReportEvent.
        /// </summary>
        private void WireKeys()
        {
            ToolStripItem[][] keys = {
                new ToolStripItem[] { toolStripButton1, toolStripButton2, toolStripButton3, toolStripButton4, toolStripButton5, toolStripButton9, toolStripButton14, toolStripButton10,
                    toolStripButton13, toolStripButton16, toolStripButton11, toolStripButton12, toolStripButton17, toolStripButton18, toolStripButton19, tsbModePreset },
                new ToolStripItem[] { freqSpanToolStripMenuItem, null, amplitudeToolStripMenuItem, bWAvgToolStripMenuItem, sweepTrigToolStripMenuItem, viewTraceToolStripMenuItem,
                    detDisplayToolStripMenuItem, markerToolStripMenuItem, measureToolStripMenuItem, modeToolStripMenuItem, peakSearchToolStripMenuItem, limitToolStripMenuItem,
                    systemToolStripMenuItem, filePrintToolStripMenuItem, qSaveToolStripMenuItem } };
            foreach (ToolStripItem[] row in keys)
                for (int i = 0; i < row.Length; i++)
                {
                    int n = i;
                    if (row[i] != null) row[i].Click += delegate { MessageEvent.ControlPanelEvent.Instance().SendMessage(n); };
                }
            toolStripReport.Click += delegate { MessageEvent.ReportEvent.Instance().SendMessage(); };
        }

        /// <summary>
        /// The module factory of a mode code (device.xml //hymodule/item "code,type"), or null.
        /// </summary>
        internal static ModuleFactory Factory(int code)
        {
            foreach (object item in InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\device.xml", "//hymodule/item"))
            {
                string[] tmp = item.ToString().Split(',');
                if (Convert.ToInt32(tmp[0]) == code)
                    return (ModuleFactory)Activator.CreateInstance(Type.GetType(tmp[1]));
            }
            return null;
        }

        private bool IsActive()
        {
            return this.Equals(this.MdiParent.ActiveMdiChild);
        }

        private void Poll()
        {
            pm = module.GetParameters(InstruLink.Query(InstruHandle, module.GetSysCmd(0)));
            if (pm != null && IsActive())
                MessageEvent.UpdateParameterEvent.Instance().SendMessage(pm);
            if (zoomBase == null && !markerDrag)
                Redraw();
        }

        /// <summary>
        /// Shows the module's picture: the live view, or the file view of a window with handle 0.
        /// </summary>
        private void Redraw()
        {
            int w = Math.Max(1, pictureBox1.Width), h = Math.Max(1, pictureBox1.Height);
            Image old = pictureBox1.Image;
            pictureBox1.Image = InstruHandle > 0 ? module.CreateMonitorPic(w, h) : module.CreateFilePic(w, h, 0);
            module.PicDispose((Bitmap)old);
        }

        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            if (module == null) return;
            module.MonitorSizeChange(Math.Max(1, pictureBox1.Width), Math.Max(1, pictureBox1.Height));
            if (InstruHandle == 0 && IsHandleCreated) Redraw();
        }

        /// <summary>
        /// Left button: grabs a marker near x, else starts a zoom drag; right button in a live
        /// window: the module's mouse panel.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (InstruHandle > 0 && module.ShowMousePanel(e.X, e.Y))
                    module.OpenMousePanel(e.X, e.Y, languagemode, serialnumber, MdiParent);
                return;
            }
            if (module.ShowMarkers(e.X))
                markerDrag = true;
            else if (module.ZoomStart(e.X, e.Y) && pictureBox1.Image != null)
                zoomBase = new Bitmap(pictureBox1.Image);
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            Image old = pictureBox1.Image;
            if (markerDrag)
                pictureBox1.Image = module.DrawMarkerPic(module.DrawBasicPic(Math.Max(1, pictureBox1.Width), Math.Max(1, pictureBox1.Height)), e.X);
            else if (zoomBase != null)
            {
                Bitmap b = new Bitmap(zoomBase);
                using (Graphics g = Graphics.FromImage(b))
                    module.DrawZoomRegion(g, e.X, e.Y);
                pictureBox1.Image = b;
            }
            else
                return;
            module.PicDispose((Bitmap)old);
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (markerDrag)
                module.SetMarker(e.X);
            else if (zoomBase != null)
            {
                module.ZoomOver(e.X, e.Y);
                zoomBase.Dispose();
            }
            else
                return;
            markerDrag = false;
            zoomBase = null;
            Redraw();
        }

        /// <summary>
        /// HY_Peak and HY_SEM_Trace changed the file's data (Handle 0): draw it again.
        /// </summary>
        private void OnFileEdit(object sender)
        {
            if (IsActive() && InstruHandle == 0)
                Redraw();
        }

        /// <summary>
        /// File ▸ Save: a file view writes its file again; a live window not saved yet asks where.
        /// </summary>
        private void OnSave(object sender)
        {
            if (!IsActive()) return;
            if (filepath == null)
                OnSaveAs(sender);
            else
                module.SaveFiles(filepath);
        }

        /// <summary>
        /// File ▸ Save As: the kinds are Mainfrm.OpenFormats, as far as the module names them in FORMATS.
        /// </summary>
        private void OnSaveAs(object sender)
        {
            if (!IsActive()) return;
            string[] kinds = Mainfrm.OpenFormats.Where(k => module.FORMATS == null || module.FORMATS.Contains(k)).ToArray();
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = string.Join("|", kinds.Select(k => k + "(*." + k + ")|*." + k));
            dlg.FilterIndex = Math.Max(0, Array.IndexOf(kinds, Path.GetExtension(filepath ?? "").TrimStart('.').ToUpper())) + 1;
            dlg.Title = "Save As";
            dlg.AddExtension = true;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            module.SaveFiles(dlg.FileName);
            filepath = dlg.FileName;
            if (InstruHandle == 0)
                Text = Path.GetFileName(filepath);
        }

        /// <summary>
        /// The instrument's present state as the module writes a .STA file (Save As); empty when
        /// the module writes none.
        /// </summary>
        internal byte[] State()
        {
            string tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".STA");
            Poll();
            module.SaveFiles(tmp);
            if (!File.Exists(tmp)) return new byte[0];
            byte[] b = File.ReadAllBytes(tmp);
            File.Delete(tmp);
            return b;
        }

        private Bitmap Picture(short type)
        {
            return module.CopyImage(Math.Max(1, pictureBox1.Width), Math.Max(1, pictureBox1.Height), type);
        }

        private void OnCopyImage(object sender, MessageArgs.PictureArgs e)
        {
            if (IsActive())
                Clipboard.SetImage(Picture(e.Type));
        }

        /// <summary>
        /// Print image: the picture in the chosen style on the printer chosen in the print dialog.
        /// </summary>
        private void OnPrint(object sender, MessageArgs.PictureArgs e)
        {
            if (!IsActive()) return;
            printType = e.Type;
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog(this) == DialogResult.OK)
                printDocument1.Print();
        }

        /// <summary>
        /// Scales the picture into the page margins, keeping its aspect.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Bitmap b = Picture(printType))
            {
                Rectangle r = e.MarginBounds;
                float k = Math.Min((float)r.Width / b.Width, (float)r.Height / b.Height);
                e.Graphics.DrawImage(b, r.Left, r.Top, b.Width * k, b.Height * k);
            }
        }

        /// <summary>
        /// File ▸ Report: an HTML page with the window's title, the instrument information and the
        /// picture (a PNG file beside it), where the user says.
        /// </summary>
        private void OnReport(object sender)
        {
            if (!IsActive()) return;
            SaveFileDialog dlg = new SaveFileDialog { Filter = "Report(*.htm)|*.htm", Title = "Report", AddExtension = true, RestoreDirectory = true };
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            string png = Path.ChangeExtension(dlg.FileName, ".png");
            using (Bitmap b = Picture(0))
                b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            string esc(string t) => System.Net.WebUtility.HtmlEncode(t ?? "");
            File.WriteAllText(dlg.FileName, "<html><head><title>" + esc(Text) + "</title></head><body>\n<h1>" + esc(Text) + "</h1>\n<p>"
                + DateTime.Now + "</p>\n<pre>" + esc(module.SYSINFORMATION) + "</pre>\n<img src=\"" + Path.GetFileName(png) + "\">\n</body></html>\n");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Poll();
        }

        private void OnSetting(object sender, MessageArgs.SettingArgs e)
        {
            if (!IsActive()) return;
            InstruLink.Write(InstruHandle, e.Cmd);
            Poll();
        }

        private void OnPreset(object sender, MessageArgs.PresetArgs e)
        {
            if (!IsActive()) return;
            InstruLink.Write(InstruHandle, e.Cmd);
            Poll();
        }

        /// <summary>
        /// Switches the instrument and the window to the mode code; codes without a module stay unsent.
        /// </summary>
        private void OnChangeModule(object sender, MessageArgs.ChangeModuleArgs e)
        {
            ModuleFactory factory = Factory(e.Module);
            if (!IsActive() || factory == null) return;
            InstruLink.Write(InstruHandle, "system:mode " + e.Module);
            module.Dispose();
            module = factory.GetModule(InstruHandle);
            module.Initial(this, 1);
            if (keypad != null) module.UpdateKeyPad(keypad);
            Poll();
        }

        private void OnKeypad(object sender)
        {
            if (!IsActive()) return;
            if (keypad == null)
            {
                keypad = new HY_keypad(languagemode, serialnumber);
                keypad.FormClosed += delegate { keypad = null; };
                module.UpdateKeyPad(keypad);
                keypad.Show(MdiParent);
            }
            keypad.Activate();
        }

        private void keyPadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageEvent.KeyPadEvent.Instance().SendMessage();
        }

        private void OnControlPanel(object sender, MessageArgs.ControlPanelArgs e)
        {
            if (IsActive())
                module.ShowControlPanel(e.N, languagemode, serialnumber, MdiParent);
        }

        private void OnInformation(object sender)
        {
            if (IsActive())
                MessageBox.Show(this, module.SYSINFORMATION, "Instrument Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// File ▸ Import: the module sends the file to the instrument.
        /// </summary>
        private void OnImportFile(object sender, MessageArgs.ImportArgs e)
        {
            if (!IsActive()) return;
            module.ImportFile(e.Path, e.Index);
            // A state of another mode switches the instrument; the window follows it.
            int mode = Convert.ToInt32(InstruLink.Query(InstruHandle, "system:mode?"));
            ModuleFactory factory = Factory(mode);
            if (factory != null && factory.GetModule().GetType() != module.GetType())
                OnChangeModule(this, new MessageArgs.ChangeModuleArgs(mode));
            Poll();
        }

        /// <summary>
        /// Mainfrm leaves the task plan editor to a connected active monitor: the plan is for it.
        /// </summary>
        private void OnShowTaskPlan(object sender)
        {
            if (IsActive() && InstruHandle > 0)
                new TaskPlanEditor(this, languagemode, "").ShowDialog(MdiParent);
        }

        private void OnCloseAll(object sender)
        {
            Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (InstruHandle > 0)
            {
                MessageEvent.SettingEvent.Instance().OnSetting += OnSetting;
                MessageEvent.PresetEvent.Instance().OnPreset += OnPreset;
                MessageEvent.ChangeModuleEvent.Instance().OnChangeModule += OnChangeModule;
                MessageEvent.DisconnectAllEvent.Instance().OnDisconnectall += OnCloseAll;
            }
            MessageEvent.KeyPadEvent.Instance().OnKeypad += OnKeypad;
            MessageEvent.ControlPanelEvent.Instance().OnControlPanel += OnControlPanel;
            MessageEvent.InformationEvent.Instance().OnInformation += OnInformation;
            MessageEvent.ShowTaskPlanEvent.Instance().OnShowTaskPlan += OnShowTaskPlan;
            MessageEvent.CloseAllEvent.Instance().OnCloseall += OnCloseAll;
            MessageEvent.ImportFileEvent.Instance().OnImportFile += OnImportFile;
            MessageEvent.FileEditEvent.Instance().OnFileEdit += OnFileEdit;
            MessageEvent.SaveEvent.Instance().OnSave += OnSave;
            MessageEvent.SaveAsEvent.Instance().OnSaveAs += OnSaveAs;
            MessageEvent.PrintEvent.Instance().OnPrint += OnPrint;
            MessageEvent.CopyImageEvent.Instance().OnCopyImage += OnCopyImage;
            MessageEvent.ReportEvent.Instance().OnReport += OnReport;
            MessageEvent.DatatransferEvent.Instance().OnDatatransfer += OnDatatransfer;
            MessageEvent.UpgradeEvent.Instance().OnUpgrade += OnUpgrade;
            base.OnLoad(e);
            if (InstruHandle > 0)
            {
                Poll();
                timer1.Start();
            }
            else
                Redraw();
            MessageEvent.UpdateMainfrmEvent.Instance().SendMessage((short)(InstruHandle > 0 ? 1 : 0));
        }

        protected override void OnActivated(EventArgs e)
        {
            MessageEvent.UpdateMainfrmEvent.Instance().SendMessage((short)(InstruHandle > 0 ? 1 : 0));
            base.OnActivated(e);
        }

        /// <summary>
        /// Closes the instrument's panels and the link; with no window left the menus go back to
        /// their "nothing open" state.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            timer1.Stop();
            MessageEvent.SettingEvent.Instance().OnSetting -= OnSetting;
            MessageEvent.PresetEvent.Instance().OnPreset -= OnPreset;
            MessageEvent.ChangeModuleEvent.Instance().OnChangeModule -= OnChangeModule;
            MessageEvent.KeyPadEvent.Instance().OnKeypad -= OnKeypad;
            MessageEvent.ControlPanelEvent.Instance().OnControlPanel -= OnControlPanel;
            MessageEvent.InformationEvent.Instance().OnInformation -= OnInformation;
            MessageEvent.ShowTaskPlanEvent.Instance().OnShowTaskPlan -= OnShowTaskPlan;
            MessageEvent.DisconnectAllEvent.Instance().OnDisconnectall -= OnCloseAll;
            MessageEvent.CloseAllEvent.Instance().OnCloseall -= OnCloseAll;
            MessageEvent.ImportFileEvent.Instance().OnImportFile -= OnImportFile;
            MessageEvent.FileEditEvent.Instance().OnFileEdit -= OnFileEdit;
            MessageEvent.SaveEvent.Instance().OnSave -= OnSave;
            MessageEvent.SaveAsEvent.Instance().OnSaveAs -= OnSaveAs;
            MessageEvent.PrintEvent.Instance().OnPrint -= OnPrint;
            MessageEvent.CopyImageEvent.Instance().OnCopyImage -= OnCopyImage;
            MessageEvent.ReportEvent.Instance().OnReport -= OnReport;
            MessageEvent.DatatransferEvent.Instance().OnDatatransfer -= OnDatatransfer;
            MessageEvent.UpgradeEvent.Instance().OnUpgrade -= OnUpgrade;
            MessageEvent.CloseControlPanelEvent.Instance().SendMessage(serialnumber, 0);
            module.Dispose();
            if (InstruHandle > 0)
                InstruLink.Close(InstruHandle);
            if (MdiParent.MdiChildren.All(c => c == this))
                MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(-1);
            base.OnClosed(e);
        }
    }
}
