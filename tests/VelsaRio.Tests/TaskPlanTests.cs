/*
 * Tests for the task plan editor opened from the main menu: each step kind, state files from disk
 * and from the instrument, limit checks, saving and reopening plans, and sending a plan to the
 * connected Instrument. Edit arms an answer for the editor's caption before the menu click, so
 * each test's body runs inside the open editor. Its captured values are checked after it closes.
 * FileDialog answers the next Save or Open dialog with a path. Shown turns every step into one
 * text line, and tests compare these lines before and after a save and reopen.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Analyser;
using Xunit;
using static VelsaRio.Tests.Bench;

namespace VelsaRio.Tests
{
    public class TaskPlanTests
    {
        static TaskPlanTests()
        {
            Bench.Folder();
        }

        /// <summary>A state file: Int32 mode code, "CIDHY34\0\0STA", a body.</summary>
        static string State(string name, int mode)
        {
            // The layout is the mode as an Int32 at offset 0, the 12-byte ASCII tag at offsets 4
            // to 15, and the mode again as one byte at offset 40. The rest stays zero, and the
            // file is 64 bytes in all.
            byte[] b = new byte[64];
            BitConverter.GetBytes(mode).CopyTo(b, 0);
            Encoding.ASCII.GetBytes("CIDHY34\0\0STA").CopyTo(b, 4);
            b[40] = (byte)mode;
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllBytes(path, b);
            return path;
        }

        static void FileDialog(string caption, string path)
        {
            Answer(caption, d =>
            {
                // Types the path into the dialog's editable combo box and presses its Save or Open
                // button, whichever it has.
                Controls(d).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Controls(d).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        static void Press(TaskPlanEditor e, string button)
        {
            Field<Button>(e, button).PerformClick();
        }

        static void Add(TaskPlanEditor e, int kind, string title)
        {
            // The kind must be chosen before Add. The title is then set on the step that Add just
            // created.
            Field<ComboBox>(e, "cboKind").SelectedIndex = kind;
            Press(e, "btnAdd");
            Field<TextBox>(e, "txtTitle").Text = title;
        }

        /// <summary>Saves the plan as plan, clears the editor and opens the plan again.</summary>
        static void SaveAndReopen(TaskPlanEditor e, string plan)
        {
            // Each FileDialog answer is armed right before the button that opens its dialog.
            FileDialog("Save Task Plan", plan);
            Press(e, "btnSaveAs");
            // New clears the editor, so what Shown reads afterwards comes only from the reopened
            // file.
            Press(e, "btnNew");
            FileDialog("Open Task Plan", plan);
            Press(e, "btnOpen");
        }

        /// <summary>The main window connected to the stand-in (Instruments ▸ Connect).</summary>
        static Mainfrm Connected()
        {
            Mainfrm f = new Mainfrm();
            f.Show();
            FileViewTests.Connect(f);
            return f;
        }

        /// <summary>Opens the editor from the menu and runs act in it.</summary>
        static void Edit(Mainfrm f, Action<TaskPlanEditor> act)
        {
            // The answer is armed before the click, so act runs while the editor is open.
            Answer("Task Plan Editor", d => act((TaskPlanEditor)d));
            Item(f, "instrumentsToolStripMenuItem", "taskPlanEditorToolStripMenuItem").PerformClick();
        }

        /// <summary>What the editor shows of every step.</summary>
        static string Shown(TaskPlanEditor e)
        {
            ListBox list = Field<ListBox>(e, "lstSteps");
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < list.Items.Count; i++)
            {
                // Selecting each step fills pnlStep with that step's fields. Check boxes give True
                // or False and other controls give their text, all joined with "|".
                list.SelectedIndex = i;
                s.AppendLine(list.Items[i] + ": " + string.Join("|", Controls(Field<Panel>(e, "pnlStep")).Select(c => c is CheckBox ? ((CheckBox)c).Checked.ToString() : c.Text)));
            }
            return s.ToString();
        }

        [Fact]
        public void PlanWithEachKindSavesAndReopensUnchanged()
        {
            Folder();
            string plan = Path.Combine(Path.GetTempPath(), "v6plan.TPB"), again = Path.Combine(Path.GetTempPath(), "v6again.TPB");
            string before = null, after = null;
            File.Delete(plan);
            File.Delete(again);
            Mainfrm f = new Mainfrm();
            f.Show();
            Edit(f, e =>
            {
                for (int k = 0; k < 3; k++)
                {
                    Add(e, k, "Step " + k);
                    Field<TextBox>(e, "txtFileName").Text = "result" + k;
                    Field<ComboBox>(e, "cboEndType").SelectedIndex = 1;
                    Field<NumericUpDown>(e, "numEndValue").Value = 5 + k;
                    Field<TextBox>(e, "txtDescription").Text = "Description " + k;
                    Field<TextBox>(e, "txtStartMsg").Text = "Connect port " + k;
                    Field<TextBox>(e, "txtStopMsg").Text = "Done " + k;
                    // Kinds 0, 1 and 2 get state files with modes 1, 15 and 17, each matching its
                    // step's measurement.
                    FileDialog("Open State File", State("v6-" + k + ".STA", new[] { 1, 15, 17 }[k]));
                    Press(e, "btnStateDisk");
                    SaLimitsPanel p = (SaLimitsPanel)Field<Panel>(e, "pnlLimits").Controls[0];
                    p.Marker1Flag = p.Marker2Flag = true;
                    p.FreqUnit = 1; p.LowerValue1 = 100; p.UpperValue1 = 250.5;
                    p.AmpUnit = 4; p.LowerValue2 = 0.001; p.UpperValue2 = 0.5;
                    // Only some panel kinds have extra limits: channel power gets power and
                    // density bounds, and occupied bandwidth gets OBW and centroid bounds.
                    if (p is ChpLimitsPanel c) { c.Power = c.Density = true; c.FloorPower = -30; c.CeilingPower = 5; c.FloorDensity = -90; c.CeilingDensity = -60; }
                    if (p is ObwLimitsPanel o) { o.OBW = true; o.OUnit = 2; o.FloorObw = 12.5; o.CeilingObw = 30; o.Centroid = true; o.CUnit = 0; o.FloorCentroid = 1.5; o.CeilingCentroid = 2; }
                }
                // Moves the selected last step up, so Occupied Bandwidth, Step 2 becomes the
                // second line.
                Press(e, "btnUp");
                before = Shown(e);
                SaveAndReopen(e, plan);
                after = Shown(e);
                FileDialog("Save Task Plan", again);
                Press(e, "btnSaveAs");
                Press(e, "btnClose");
            });
            Assert.Contains("Occupied Bandwidth: Step 2", before.Split('\n')[1]);
            // The units appear as text: FreqUnit 1 shows MHz, AmpUnit 4 shows W and OUnit 2 shows
            // kHz. "64 bytes" is the size of the state file.
            Assert.Contains("|100|250.5|MHz|", before);
            Assert.Contains("|0.001|0.5|W|", before);
            Assert.Contains("|12.5|30|kHz|", before);
            Assert.Contains("64 bytes", before);
            Assert.Equal(before, after);
            // Saving the reopened plan again must give the same bytes as the first save.
            Assert.Equal(File.ReadAllBytes(plan), File.ReadAllBytes(again));
            f.Close();
        }

        [Fact]
        public void StateFileOfAnotherKindIsRefused()
        {
            Folder();
            // Mode 19 does not match a kind 0 step, so the file is refused and the label stays
            // "none".
            string acp = State("v6-acp.STA", 19), shown = null;
            Mainfrm f = new Mainfrm();
            f.Show();
            System.Collections.Generic.List<string> seen = null;
            Edit(f, e =>
            {
                Add(e, 0, "Spectrum");
                FileDialog("Open State File", acp);
                seen = Click("Error", "OK");
                Press(e, "btnStateDisk");
                shown = Field<Label>(e, "lblStateFile").Text;
                // Answers No to the prompt that closing the editor raises.
                Click("Task Plan", "No");
                Press(e, "btnClose");
            });
            Assert.Equal("Error: The state file is not of this step's measurement.", seen.Single());
            Assert.Equal("none", shown);
            f.Close();
        }

        [Fact]
        public void PlanGoesToTheConnectedInstrument()
        {
            Instrument ins = Start();
            Mainfrm f = Connected();
            Edit(f, e =>
            {
                Add(e, 1, "Channel");
                Add(e, 0, "Sweep");
                Press(e, "btnSend");
                Click("Task Plan", "No");
                Press(e, "btnClose");
            });
            Until(() => ins.Files.ContainsKey("TASKPLAN.TPB"));
            BinaryReader r = new BinaryReader(new MemoryStream(ins.Files["TASKPLAN.TPB"]));
            // The sent file starts with an Int32 step count. Each step follows as an Int32 mode
            // code and then a body read by the matching TpbInfor. The steps keep the order they
            // were added in, and the stream must end exactly after the last one.
            Assert.Equal(2, r.ReadInt32());
            Assert.Equal((int)MeasuringMode.ChannelPower, r.ReadInt32());
            ChpTpbInfor chp = new ChpTpbInfor();
            chp.Read(r.BaseStream);
            Assert.Equal((int)MeasuringMode.SpectrumAnalyzer, r.ReadInt32());
            SaTpbInfor sa = new SaTpbInfor();
            sa.Read(r.BaseStream);
            Assert.Equal("Channel Sweep", chp.Title + " " + sa.Title);
            Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);
            f.Close();
            ins.Stop();
        }

        [Fact]
        public void BadLimitValueIsRefusedUntilMended()
        {
            Folder();
            string plan = Path.Combine(Path.GetTempPath(), "v11plan.TPB"), kept = null;
            File.Delete(plan);
            System.Collections.Generic.List<string> onAdd = null, onClose = null;
            Mainfrm f = new Mainfrm();
            f.Show();
            Edit(f, e =>
            {
                Add(e, 0, "Spectrum");
                SaLimitsPanel p = (SaLimitsPanel)Field<Panel>(e, "pnlLimits").Controls[0];
                p.Marker1Flag = true;
                // With Marker1Flag set, the lower field is checked. "abc" is refused both on Add
                // and on Close.
                TextBox lower = Field<TextBox>(p, "txtLowerMarker1");
                lower.Text = "abc";
                onAdd = Click("Error!", "OK");
                Press(e, "btnAdd");
                onClose = Click("Error!", "OK");
                Press(e, "btnClose");
                // The refused Close leaves the editor open with only its one step.
                Assert.True(e.Visible);
                Assert.Single(Field<ListBox>(e, "lstSteps").Items);
                lower.Text = "12.5";
                SaveAndReopen(e, plan);
                // Reads the field again after the reopen, so the mended 12.5 must have been saved.
                kept = Field<TextBox>(Field<Panel>(e, "pnlLimits").Controls[0], "txtLowerMarker1").Text;
                Press(e, "btnClose");
            });
            Assert.Equal("Error!: Invalid value!", onAdd.Single());
            Assert.Equal("Error!: Invalid value!", onClose.Single());
            Assert.Equal("12.5", kept);
            f.Close();
        }

        [Fact]
        public void StateFromInstrumentIsKeptAndSent()
        {
            Instrument ins = Start();
            ins.Mode = 1;
            string plan = Path.Combine(Path.GetTempPath(), "v11state.TPB"), taken = null, kept = null;
            File.Delete(plan);
            Mainfrm f = Connected();
            Edit(f, e =>
            {
                Add(e, 0, "Sweep");
                // Takes the state from the connected Instrument. The label shows its size as "N
                // bytes".
                Press(e, "btnStateInstr");
                taken = Field<Label>(e, "lblStateFile").Text;
                SaveAndReopen(e, plan);
                kept = Field<Label>(e, "lblStateFile").Text;
                Press(e, "btnSend");
                Press(e, "btnClose");
            });
            // The file sent to the Instrument carries the plan's file name.
            Until(() => ins.Files.ContainsKey("v11state.TPB"));
            BinaryReader r = new BinaryReader(new MemoryStream(ins.Files["v11state.TPB"]));
            // Skips the step count and the first step's mode code, 4 bytes each.
            r.ReadBytes(8);
            SaTpbInfor sa = new SaTpbInfor();
            sa.Read(r.BaseStream);
            Assert.NotEqual("none", taken);
            Assert.Equal(taken, kept);
            Assert.Equal(taken, sa.Data.Length + " bytes");
            // The state data taken from the Instrument carries the same tag at offset 4 as the
            // files built by State.
            Assert.Equal("CIDHY34\0\0STA", Encoding.ASCII.GetString(sa.Data, 4, 12));
            f.Close();
            ins.Stop();
        }
    }
}
