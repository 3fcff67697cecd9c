using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Monitor window of the HY instruments: polls the instrument through its Module, hands the
    /// parameters to the control panels (UpdateParameterEvent) and draws them; forwards the
    /// panels' commands to the instrument while it is the active window.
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
        }

        /// <summary>
        /// The module factory of a mode code (device.xml //hymodule/item "code,type"), or null.
        /// </summary>
        private static ModuleFactory Factory(int code)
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
            if (pm != null)
                MessageEvent.UpdateParameterEvent.Instance().SendMessage(pm);
            Image old = pictureBox1.Image;
            pictureBox1.Image = module.CreateMonitorPic(Math.Max(1, pictureBox1.Width), Math.Max(1, pictureBox1.Height));
            module.PicDispose((Bitmap)old);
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
            MessageEvent.SettingEvent.Instance().OnSetting += OnSetting;
            MessageEvent.PresetEvent.Instance().OnPreset += OnPreset;
            MessageEvent.ChangeModuleEvent.Instance().OnChangeModule += OnChangeModule;
            MessageEvent.KeyPadEvent.Instance().OnKeypad += OnKeypad;
            MessageEvent.ControlPanelEvent.Instance().OnControlPanel += OnControlPanel;
            MessageEvent.InformationEvent.Instance().OnInformation += OnInformation;
            MessageEvent.ShowTaskPlanEvent.Instance().OnShowTaskPlan += OnShowTaskPlan;
            MessageEvent.DisconnectAllEvent.Instance().OnDisconnectall += OnCloseAll;
            MessageEvent.CloseAllEvent.Instance().OnCloseall += OnCloseAll;
            MessageEvent.ImportFileEvent.Instance().OnImportFile += OnImportFile;
            MessageEvent.DatatransferEvent.Instance().OnDatatransfer += OnDatatransfer;
            MessageEvent.UpgradeEvent.Instance().OnUpgrade += OnUpgrade;
            base.OnLoad(e);
            Poll();
            timer1.Start();
            MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(1);
        }

        protected override void OnActivated(EventArgs e)
        {
            MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(1);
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
            MessageEvent.DatatransferEvent.Instance().OnDatatransfer -= OnDatatransfer;
            MessageEvent.UpgradeEvent.Instance().OnUpgrade -= OnUpgrade;
            MessageEvent.CloseControlPanelEvent.Instance().SendMessage(serialnumber, 0);
            module.Dispose();
            InstruLink.Close(InstruHandle);
            if (MdiParent.MdiChildren.All(c => c == this))
                MessageEvent.UpdateMainfrmEvent.Instance().SendMessage(-1);
            base.OnClosed(e);
        }
    }
}
