/*
 * A single-instance WinForms dialog that lets the user pick an instrument mode from a combo box.
 * The mode list is read once from device.xml, from hymode/item entries of the form "name,index",
 * into a static array shared by every instance. The combo box is filled in the same order, so a
 * combo position equals an array position. On OK, option flags and the firmware string are checked
 * against fixed positions, then an encoded mode number is sent through ChangeModuleEvent. Instance
 * reuses the open form until OnClosed clears it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static VelsaRio.MessageEvent;
namespace VelsaRio
{
    public class HY_Mode : ControlPanel
    {
        /// <summary>
        /// One device.xml item: the display name and the numeric mode index that button1_Click
        /// encodes.
        /// </summary>
        public struct Mode
        {
            public string name;
            public int index;
        }
        private System.ComponentModel.IContainer components = null;
         
        /// <summary>
        /// Loaded on first use and kept for the life of the process, so later dialogs do not reread
        /// device.xml.
        /// </summary>
        private static Mode[] Modes = null;
        private Button button2;
        private ComboBox comboBox1;
        private Label label1;
        private Button button1;
        
        /// <summary>
        /// The option flags are static, so the three-argument constructor sees whatever the last
        /// five-argument construction stored, or false if there was none.
        /// </summary>
        private static bool CATOptionflag = false;
        private static bool AMAOptionflag = false;
        private static bool DMAOptionflag = false;
        private static bool TGOptionflag = false;

        private string Fwversion;
        private static bool instrumenttype = false;
        /// <summary>
        /// The open dialog, if any; Instance returns it and OnClosed sets it back to null.
        /// </summary>
        private static HY_Mode modefrm = null;

        protected HY_Mode(int mode, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
            Initial(mode);
        }

        protected HY_Mode(int mode, short language, string sn, bool[] flag, string fwversion)
            : base(language, sn)
        {
            InitializeComponent();
            // The flag array must have at least 120 entries, because positions 101 to 104 and 119
            // are read directly. The instrument type names the CAT entry Initial lists.
            instrumenttype = flag[119];
            Initial(mode, flag);
            // These are assigned after Initial, which reads none of them; they are only consulted
            // when OK is pressed.
            CATOptionflag = flag[101];
            AMAOptionflag = flag[102];
            DMAOptionflag = flag[103];
            TGOptionflag = flag[104];
            Fwversion = fwversion;
        }

        /// <summary>
        /// When a dialog already exists it is only activated, and mode, flag and fwversion are
        /// ignored.
        /// </summary>
        public static HY_Mode Instance(int mode, short language, string sn, bool[] flag, string fwversion)
        {
            if (modefrm == null)
            {
                modefrm = new HY_Mode(mode, language, sn, flag, fwversion);
            }
            else
            {
                modefrm.Activate();
            }
            return modefrm;
        }

        /// <summary>
        /// Leaves Fwversion null, and string.Compare ranks null below any string, so positions
        /// above 2 are refused as too old.
        /// </summary>
        public static HY_Mode Instance(int mode, short language, string sn)
        {
            if (modefrm == null)
            {
                modefrm = new HY_Mode(mode, language, sn);
            }
            else
            {
               modefrm.Activate();
            }
            return modefrm;
        }

        private void Initial(int mode)
        {
            int i = 0;

            if (Modes == null)
            {
                ArrayList lstInstru = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\device.xml", "//hymode/item");
                Modes = new Mode[lstInstru.Count];

                for (i = 0; i < lstInstru.Count; i++)
                {
                    // For example, "Spectrum,0" gives name "Spectrum" and index 0; an item without
                    // a comma or with a non-numeric second field throws here.
                    string[] tmp = lstInstru[i].ToString().Split(',');
                    Modes[i].name = tmp[0];
                    Modes[i].index = Convert.ToInt32(tmp[1]);
                }
            }      

            int cntMode = Modes.Length;

            for (i = 0; i < cntMode; i++)
            {
                // Any name containing "CAT" gets a display text chosen by instrumenttype, but it
                // keeps its position, so combo positions still match Modes.
                if (Modes[i].name.Contains("CAT"))
                {
                    if (instrumenttype)
                        comboBox1.Items.Add("Reflection Measurement");
                    else
                        comboBox1.Items.Add("Cable & Antenna Test");
                }
                else
                {
                    comboBox1.Items.Add(Modes[i].name);
                }
            }
            // mode must lie between 0 and the number of modes minus one, or the setter throws.
            comboBox1.SelectedIndex = mode;
            GetDPI GD = new GetDPI();
            this.Width = GD.Width;
            // Places the dialog relative to the main window; a width of 500 gives a Top of
            // Mainfrm.height + 274 and a right edge 12 pixels left of Mainfrm.width.
            this.Top = Mainfrm.height + (int)(this.Width * 0.548);
            this.Left = Mainfrm.width - this.Width - 12;
            GD.Dispose();
        }

        /// <summary>
        /// The body matches the one-argument overload line for line.
        /// </summary>
        private void Initial(int mode, bool[] flag)
        {
            int i = 0;

            if (Modes == null)
            {
                ArrayList lstInstru = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\device.xml", "//hymode/item");
                Modes = new Mode[lstInstru.Count];

                for (i = 0; i < lstInstru.Count; i++)
                {
                    string[] tmp = lstInstru[i].ToString().Split(',');
                    Modes[i].name = tmp[0];
                    Modes[i].index = Convert.ToInt32(tmp[1]);
                }
            }

            int cntMode = Modes.Length;

            for (i = 0; i < cntMode; i++)
            {
                if (Modes[i].name.Contains("CAT"))
                {
                    if (instrumenttype)
                        comboBox1.Items.Add("Reflection Measurement");
                    else
                        comboBox1.Items.Add("Cable & Antenna Test");
                }
                else
                {
                    comboBox1.Items.Add(Modes[i].name);
                }
            }
            comboBox1.SelectedIndex = mode;
            GetDPI GD = new GetDPI();
            this.Width = GD.Width;
            this.Top = Mainfrm.height + (int)(this.Width * 0.548);
            this.Left = Mainfrm.width - this.Width - 12;
            GD.Dispose();
        }

        protected override void OnClosed(EventArgs e)
        {
            modefrm = null;
            base.OnClosed(e);
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // Position 2 needs the CAT option, position 1 the tracking generator, 3–4 AMA and 5–6
            // DMA; these rely on the item order in device.xml.
            if ((comboBox1.SelectedIndex == 2) & (!CATOptionflag))
            {
                MessageBox.Show("The option Cable&Antenna Test is invalid.", "Warning!", MessageBoxButtons.OK);
            }
            else if ((comboBox1.SelectedIndex == 1) & (!TGOptionflag))
            {
                MessageBox.Show("The option tracking generator Test is invalid.", "Warning!", MessageBoxButtons.OK);
            }
            else if (((comboBox1.SelectedIndex == 3) || (comboBox1.SelectedIndex == 4)) & (!AMAOptionflag))
            {
                MessageBox.Show("The option AMA is invalid.", "Warning!", MessageBoxButtons.OK);
            }
            else if (((comboBox1.SelectedIndex == 5) || (comboBox1.SelectedIndex == 6)) & (!DMAOptionflag))
            {
                MessageBox.Show("The option DMA is invalid.", "Warning!", MessageBoxButtons.OK);
            }
            //解调模式要求固件版本高于A.03.15
            else if ((comboBox1.SelectedIndex > 2) & (string.Compare(Fwversion, "A.03.15") <= 0))
            {
                // The comparison is on whole strings, so "A.03.15" itself is refused while
                // "A.03.16" passes.
                MessageBox.Show("Firmware version is too old to support demodulation mode,please upgrade firmware", "Warning!", MessageBoxButtons.OK);
            }
            else
            {
                int index;
                if (comboBox1.SelectedIndex >= 3 && comboBox1.SelectedIndex <= 6)
                {
                    // Positions 3 to 6 send the mode index shifted left with the low bit 0; for
                    // example, index 3 gives 6.
                    index = Modes[comboBox1.SelectedIndex].index << 1;
                    ChangeModuleEvent.Instance().SendMessage(index);
                }
                else
                {
                    // Every other position sets the low bit to 1; for example, index 0 gives 1 and
                    // index 2 gives 5.
                    index = (Modes[comboBox1.SelectedIndex].index << 1) | 1;
                    ChangeModuleEvent.Instance().SendMessage(index);
                }
            }
            // Runs on every path, including after a warning, so the dialog always closes and
            // OnClosed frees the single instance.
            Close();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so in practice only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four controls; their texts, sizes and positions come from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HY_Mode));
            this.button2 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Name = "comboBox1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // HY_Mode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HY_Mode";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
