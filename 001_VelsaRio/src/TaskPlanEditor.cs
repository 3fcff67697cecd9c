/*
 * Keeps an ordered list of measurement steps in memory and shows one step at a time in the step
 * panel. StoreStep copies the edited controls back into the shown step, and ShowStep loads another
 * step into them. Every action that changes the selection, the list, the file or the instrument
 * calls StoreStep first and stops if it returns false. Fill rebuilds the step list while the
 * filling flag blocks its selection events. Plan serializes the list, which Open reads back. The
 * changed flag, together with each step's UpdateChange and CheckChange, decides whether Keep must
 * ask to save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Editor of measurement task plans: an ordered list of steps (TPB), each with its settings, its
    /// state file and its limits panel. A plan file is an Int32 step count, then for each step its
    /// Int32 mode followed by the step's TpbInfor.Write block. With a monitor (a connected
    /// instrument) the state can be taken from the instrument and the plan sent to it.
    /// </summary>
    public partial class TaskPlanEditor : Form
    {
        /// <summary>
        /// The order must match the items of cboKind, because one index picks both the kind name
        /// and the factory (see Kind and btnAdd_Click).
        /// </summary>
        private static readonly TpbInforFactory[] factories = { new SaTpbInforFactory(), new ChpTpbInforFactory(), new ObwTpbInforFactory() };
        private readonly HYMonitor monitor;
        private string path = "";
        private List<TPB> steps = new List<TPB>();
        private LimitsPanel panel;
        /// <summary>
        /// -1 means no step is shown; otherwise it is the index in steps of the step in the
        /// controls.
        /// </summary>
        private int current = -1;
        /// <summary>
        /// Set only by list edits (add, remove, move); edits inside a step are found through
        /// CheckChange instead.
        /// </summary>
        private bool changed;
        /// <summary>
        /// True while Fill sets lstSteps, so lstSteps_SelectedIndexChanged ignores the selection
        /// changes it causes.
        /// </summary>
        private bool filling;

        public TaskPlanEditor(HYMonitor monitor, int language, string path)
        {
            InitializeComponent();
            this.monitor = monitor;
            // A valid index here means btnAdd_Click always has a factory to use.
            cboKind.SelectedIndex = 0;
            // Without a monitor the two instrument buttons stay disabled, so their handlers never
            // reach a null monitor.
            btnStateInstr.Enabled = btnSend.Enabled = monitor != null;
            if (path != "")
                Open(path);
            else
                ShowStep(-1);
        }

        /// <summary>
        /// Takes the edited values of the shown step into its TpbInfor; false, with the step kept
        /// selected, while a limit value is invalid.
        /// </summary>
        private bool StoreStep()
        {
            if (current < 0) return true;
            // Fill resets lstSteps to the current step, undoing a selection the user made on the
            // list.
            if (!((SaLimitsPanel)panel).CheckValues()) { Fill(); return false; }
            TpbInfor t = steps[current].infor;
            t.Title = txtTitle.Text;
            t.FileName = txtFileName.Text;
            t.EndType = cboEndType.SelectedIndex;
            t.EndValue = (int)numEndValue.Value;
            t.Description = txtDescription.Text;
            t.StartMsg = txtStartMsg.Text;
            t.StopMsg = txtStopMsg.Text;
            // Store reads the limit values back from the panel that Update filled in ShowStep.
            t.Store(panel);
            return true;
        }

        private void ShowStep(int i)
        {
            current = i;
            // The old panel is taken out of pnlLimits before it is disposed, and it is not stored
            // first; callers run StoreStep before this.
            pnlLimits.Controls.Clear();
            if (panel != null) panel.Dispose();
            panel = null;
            pnlStep.Enabled = i >= 0;
            if (i >= 0)
            {
                TpbInfor t = steps[i].infor;
                txtTitle.Text = t.Title;
                txtFileName.Text = t.FileName;
                cboEndType.SelectedIndex = t.EndType;
                numEndValue.Value = t.EndValue;
                txtDescription.Text = t.Description;
                txtStartMsg.Text = t.StartMsg;
                txtStopMsg.Text = t.StopMsg;
                // The panel is created by the step itself, so it matches that step's kind; Update
                // then fills it with the step's values.
                panel = t.CreateParaPanel();
                t.Update(panel);
                pnlLimits.Controls.Add(panel);
            }
            ShowState();
            Fill();
        }

        private void ShowState()
        {
            // A Data buffer shorter than 16 bytes shows "none"; for example, a 2048-byte buffer
            // shows "2048 bytes".
            lblStateFile.Text = current < 0 || steps[current].infor.Data.Length < 16 ? "none" : steps[current].infor.Data.Length + " bytes";
        }

        private void Fill()
        {
            filling = true;
            lstSteps.Items.Clear();
            foreach (TPB s in steps)
                lstSteps.Items.Add(cboKind.Items[Kind(s.mode)] + ": " + s.infor.Title);
            lstSteps.SelectedIndex = current;
            filling = false;
        }

        /// <summary>
        /// Finds the factory whose TpbInfor has this mode; the index returned is also the cboKind
        /// item for that kind.
        /// </summary>
        private static int Kind(int mode)
        {
            for (int i = 0; i < factories.Length; i++)
                if (factories[i].GetTpbInfor().Mode == mode) return i;
            throw new InvalidDataException("Unknown step mode " + mode);
        }

        private void lstSteps_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clicking the step already shown does nothing. If StoreStep fails, it has already put
            // the selection back.
            if (filling || lstSteps.SelectedIndex == current) return;
            if (StoreStep()) ShowStep(lstSteps.SelectedIndex);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!StoreStep()) return;
            TPB s;
            s.infor = factories[cboKind.SelectedIndex].GetTpbInfor();
            // Both fields of the TPB value are set before it is added; mode is taken from the new
            // infor so the two always agree.
            s.mode = s.infor.Mode;
            steps.Add(s);
            changed = true;
            ShowStep(steps.Count - 1);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (current < 0) return;
            steps.RemoveAt(current);
            changed = true;
            // current still holds the removed index. Removing index 2 of 3 shows min(2, 1) = 1,
            // and removing the only step shows -1. The removed step's edits are not stored.
            ShowStep(Math.Min(current, steps.Count - 1));
        }

        private void MoveStep(int by)
        {
            int to = current + by;
            // A move past either end, or with no step shown, does nothing.
            if (current < 0 || to < 0 || to >= steps.Count || !StoreStep()) return;
            TPB s = steps[current];
            steps[current] = steps[to];
            steps[to] = s;
            // The shown step and its panel stay the same object, so only current and the list need
            // updating, not ShowStep.
            current = to;
            changed = true;
            Fill();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            MoveStep(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveStep(1);
        }

        /// <summary>
        /// Takes a state file as the step's state if it is one of the step's measurement.
        /// </summary>
        private void SetState(byte[] buffer)
        {
            // A rejected buffer leaves the step's Data and the label unchanged.
            if (!steps[current].infor.CheckFormat(buffer))
            {
                MessageBox.Show(this, "The state file is not of this step's measurement.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            steps[current].infor.Data = buffer;
            ShowState();
        }

        private void btnStateDisk_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Title = "Open State File", Filter = "State(*.STA)|*.STA|All files(*.*)|*.*" };
            if (dlg.ShowDialog(this) == DialogResult.OK)
                SetState(File.ReadAllBytes(dlg.FileName));
        }

        /// <summary>
        /// The instrument's present state, as Save As writes it to a .STA file.
        /// </summary>
        private void btnStateInstr_Click(object sender, EventArgs e)
        {
            SetState(monitor.State());
        }

        /// <summary>
        /// Layout: a 4-byte step count, then for each step its 4-byte mode and its Write block.
        /// Open reads this layout back.
        /// </summary>
        private byte[] Plan()
        {
            StoreStep();
            MemoryStream ms = new MemoryStream();
            ms.Write(BitConverter.GetBytes(steps.Count), 0, 4);
            foreach (TPB s in steps)
            {
                ms.Write(BitConverter.GetBytes(s.mode), 0, 4);
                s.infor.Write(ms);
            }
            return ms.ToArray();
        }

        private void Open(string file)
        {
            List<TPB> read = new List<TPB>();
            try
            {
                // Steps go into a separate list, so a read that fails part of the way keeps the
                // plan being edited.
                using (FileStream fs = File.OpenRead(file))
                {
                    BinaryReader br = new BinaryReader(fs);
                    for (int n = br.ReadInt32(); n > 0; n--)
                    {
                        TPB s;
                        // The mode is read through the reader, then the step's Read continues from
                        // the same stream position.
                        s.mode = br.ReadInt32();
                        s.infor = factories[Kind(s.mode)].GetTpbInfor();
                        s.infor.Read(fs);
                        // Marks the loaded values as unchanged, so Keep does not ask about a plan
                        // that was only opened.
                        s.infor.UpdateChange();
                        read.Add(s);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            steps = read;
            path = file;
            changed = false;
            current = -1;
            ShowStep(steps.Count > 0 ? 0 : -1);
        }

        private bool Save(bool ask)
        {
            if (!StoreStep()) return false;
            // Save As, or a plan never saved, asks for a file name; cancelling that dialog returns
            // false and writes nothing.
            if (ask || path == "")
            {
                SaveFileDialog dlg = new SaveFileDialog { Title = "Save Task Plan", Filter = "Task plan(*.TPB)|*.TPB" };
                if (dlg.ShowDialog(this) != DialogResult.OK) return false;
                path = dlg.FileName;
            }
            File.WriteAllBytes(path, Plan());
            // Resets each step's change baseline after writing, as Open does after reading.
            foreach (TPB s in steps) s.infor.UpdateChange();
            changed = false;
            return true;
        }

        /// <summary>
        /// Asks whether to save an edited plan; false when the user cancels or a limit value is
        /// invalid.
        /// </summary>
        private bool Keep()
        {
            if (!StoreStep()) return false;
            // Asks only when the list itself changed or some step's CheckChange returns false.
            if (!changed && steps.TrueForAll(s => s.infor.CheckChange())) return true;
            DialogResult r = MessageBox.Show(this, "Save the changes to the task plan?", "Task Plan", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Yes counts only if the save succeeds, so cancelling the file dialog keeps the editor
            // as it is.
            return r == DialogResult.No || (r == DialogResult.Yes && Save(false));
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            if (!Keep()) return;
            steps = new List<TPB>();
            path = "";
            changed = false;
            ShowStep(-1);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (!Keep()) return;
            OpenFileDialog dlg = new OpenFileDialog { Title = "Open Task Plan", Filter = "Task plan(*.TPB)|*.TPB|All files(*.*)|*.*" };
            if (dlg.ShowDialog(this) == DialogResult.OK)
                Open(dlg.FileName);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save(false);
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            Save(true);
        }

        /// <summary>
        /// Sends the plan to the instrument as a file, the way an import does (index 0, the file
        /// name, the bytes in base64).
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // A plan never saved is sent as TASKPLAN.TPB; otherwise the saved file's name without
            // its folder is used.
            string name = path == "" ? "TASKPLAN.TPB" : Path.GetFileName(path);
            if (StoreStep()) InstruLink.Write(monitor.InstruHandle, "mmemory:load 0," + name + "," + Convert.ToBase64String(Plan()));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Keep returning false (cancel, failed save or invalid limit) stops the form from
            // closing.
            e.Cancel = !Keep();
            base.OnFormClosing(e);
        }
    }
}
