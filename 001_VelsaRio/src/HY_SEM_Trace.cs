/*
 * Implements a single-instance trace settings panel. Its radio buttons pick the trace mode and its
 * list picks the detector, and each choice is sent as a text command through
 * MessageEvent.SettingEvent. ParaUpdate and the constructor load the controls from an HY_SEMPara
 * while initflag is 0, so those code-driven changes send nothing. Detector changes made with the
 * mouse wheel are not sent at once: the wheel handler raises detectorWheelFlag, and a 600 ms timer
 * sends the detector command for the selection at its next tick. When the parameter Handle is 0,
 * every control except View is disabled.
 */
using System;
using System.Windows.Forms;


namespace VelsaRio
{
    /// <summary>
    ///此模块負責频谱扫描曲線的訊號檢波顯示
    ///子模块名称：HY_SEM_Traces
    ///</summary>
    public class HY_SEM_Trace : ControlPanel
    {
        #region 变量定义
        /// <summary>
        /// Backing field for Instance; OnClosed sets it back to null so the next Instance call
        /// builds a new form.
        /// </summary>
        private static HY_SEM_Trace hysemtracefrm = null;
        private HY_SEMPara mypara;
        private System.Windows.Forms.RadioButton rbtnWrite;
        private System.Windows.Forms.RadioButton rbtnMax;
        private System.Windows.Forms.RadioButton rbtnMin;
        private System.Windows.Forms.RadioButton rbtnView;
        private System.Windows.Forms.ComboBox cboDetector;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnOk;  
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDetector;
        /// <summary>
        /// 0 while the code itself is setting the controls, 1 otherwise; every handler that sends a
        /// command checks for 1 first.
        /// </summary>
        private short initflag = 0;
        /// <summary>
        /// Set to 1 by a wheel turn over the detector list and cleared at each timer tick.
        /// </summary>
        private short detectorWheelFlag = 0;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数。产生一控制窗体，界面请参考用户手册的Control
        /// </summary>
        protected HY_SEM_Trace(HY_SEMPara para, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
            mypara = para;
            // InitItem runs here and again inside Init; initflag is 0 for both passes, so neither
            // sends anything.
            initflag = 0;
            InitItem(mypara);
            Init(mypara);
            initflag = 1;
            // Places the panel from Mainfrm's size, e.g. a width of 1024 gives Left = 1024 - 344 =
            // 680.
            Top = Mainfrm.height + 173;
            Left = Mainfrm.width - 332 - 12;
            cboDetector.MouseWheel +=new MouseEventHandler(cboDetector_MouseWheel);
            if (mypara.Handle == 0)
            {
                // This runs after the controls were loaded, so a flag of 0 has already checked
                // Write before it is changed to TRQUICKSAVE.
                if (mypara.TraceModeFlag[mypara.Tracen] == 0)
                    mypara.TraceModeFlag[mypara.Tracen] = (int)HY_Para.E_TRACEMODE.TRQUICKSAVE;
            }
        }
        #endregion

        /// <summary>
        /// 关闭窗体
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            hysemtracefrm = null;
            base.OnClosed(e);
        }

        /// <summary>
        /// 每次滚动一下滚轮，打开同步开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDetector_MouseWheel(object sender, MouseEventArgs e)
        {
            // Sets detectorWheelFlag only; timer1_Tick sends the detector command.
            detectorWheelFlag = 1;
        }

        /// <summary>
        /// 产生一个本类的静态对象，采用C#的foam编程技术
        /// </summary>
        public new static HY_SEM_Trace Instance(HY_SEMPara para, short language, string sn)
        {
            // When the form already exists, the para, language and sn passed here are ignored and
            // the existing form is only activated.
            if (hysemtracefrm == null)
                hysemtracefrm = new HY_SEM_Trace(para, language, sn);
            else
                hysemtracefrm.Activate();

            return hysemtracefrm;
        }

        /// <summary>
        /// 初始化所有项目
        /// </summary>
        /// <param name="para"></param>
        private void InitItem(HY_SEMPara mysempara)
        {
            // Trace mode flag 0 selects Write, 1 Max, 2 Min, and any other value View.
            if (mysempara.TraceModeFlag[mysempara.Tracen] == 0)
                rbtnWrite.Checked = true;
            else if (mysempara.TraceModeFlag[mysempara.Tracen] == 1)
                rbtnMax.Checked = true;
            else if (mysempara.TraceModeFlag[mysempara.Tracen] == 2)
                rbtnMin.Checked = true;
            else
                rbtnView.Checked = true;

            // Replaces the second detector entry with the label for the averaging type. This needs
            // at least two items, and InitializeComponent adds five.
            cboDetector.Items.RemoveAt(1);
            if (mysempara.AvgType == 0)
                cboDetector.Items.Insert(1, "Average(Video)");
            else if (mysempara.AvgType == 1)
                cboDetector.Items.Insert(1, "Average(RMS)");
            else
                cboDetector.Items.Insert(1, "Average(Voltage)");

            // The stored index must lie in 0..4, or setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            cboDetector.SelectedIndex = mysempara.DetModeSelect[0];
        }

        /// <summary>
        /// 辅助函数，将“参数”显示于窗体
        /// </summary>
        /// <param name="para"></param>
        private void Init(HY_SEMPara mysempara)
        {
            // Clearing initflag keeps the radio and list handlers from echoing the refreshed
            // values back to the instrument. Resetting detectorWheelFlag drops any pending wheel send.
            initflag = 0;
            // Also stores the new parameter object in mypara, which rbtnView_CheckedChanged later
            // reads.
            InitItem(mypara = mysempara);
            initflag = 1;
            detectorWheelFlag = 0;

            // Nothing shown here enables these controls again once they are disabled; View stays
            // enabled.
            if (mysempara.Handle == 0)
            {
                rbtnMax.Enabled = false;
                rbtnMin.Enabled = false;
                rbtnWrite.Enabled = false;
                cboDetector.Enabled = false;
            }
        }

        /// <summary>
        /// 参数更新 
        /// </summary>
        /// <param name="para"></param>
        protected override void ParaUpdate(Parameters pm)
        {
            // The cast assumes the framework passes an HY_SEMPara; any other Parameters type
            // throws InvalidCastException.
            Init((HY_SEMPara)pm);
        }

        /// <summary>
        /// 执行指令函数
        /// </summary>
        private void Execute()
        {
        }

        /// <summary>
        /// MINHold单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnMin_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so the Checked test limits
            // sending to the newly chosen mode.
            if (initflag == 1 && rbtnMin.Checked)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[757] + " MINHold");
        }

       
        /// <summary>
        /// 应用按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            Execute();
        }

        /// <summary>
        /// Ok按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Execute();
            // Closing raises OnClosed, which releases the single instance.
            this.Close();
        }

        /// <summary>
        /// 退出按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Detector选项改变事件                               
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDetector_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tempdet = string.Empty;
            // Selection changes made by code during init (initflag 0) or by the mouse wheel (detectorWheelFlag
            // 1) send nothing here. Wheel changes are sent later by timer1_Tick.
            if (initflag == 1 && detectorWheelFlag == 0)
            {
                // Index 0 maps to NORMal, 1 to AVERage, 2 to POSitive, 3 to SAMPle, and any other
                // index, including -1 with no selection, to NEGative.
                if (cboDetector.SelectedIndex == 0)
                {
                    tempdet = "NORMal";
                }
                else if (cboDetector.SelectedIndex == 1)
                {
                    tempdet = "AVERage";
                }
                else if (cboDetector.SelectedIndex == 2)
                {
                    tempdet = "POSitive";
                }
                else if (cboDetector.SelectedIndex == 3)
                {
                    tempdet = "SAMPle";
                }
                else
                {
                    tempdet = "NEGative";
                }
                // Unlike the trace mode commands, the word is appended with no space between it
                // and the command string.
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[785] + tempdet);
            }
        }

        /// <summary>
        /// 轨迹数据写控制函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnWrite_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1 && rbtnWrite.Checked)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[757] + " WRITe");
        }

        /// <summary>
        ///  轨迹数据取大保持控制函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnMax_CheckedChanged(object sender, EventArgs e)
        {
            if (initflag == 1 && rbtnMax.Checked)
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[757] + " MAXHold");
        }

        /// <summary>
        ///  轨迹数据查看控制函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnView_CheckedChanged(object sender, EventArgs e)
        {
            // With a nonzero Handle, View sends a command like the other modes. With Handle 0, it
            // instead sets the mode flag to TRQUICKSAVE and raises FileEditEvent.
            if (mypara.Handle != 0)
            {
                if (initflag == 1 && rbtnView.Checked)
                    MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[757] + " VIEW");
            }
            else
            {
                if (initflag == 1 && rbtnView.Checked)
                {
                    mypara.traceModeFlag[0] = (int)HY_Para.E_TRACEMODE.TRQUICKSAVE;
                    MessageEvent.FileEditEvent.Instance().SendMessage();
                }
            }
        }
        /// <summary>
        /// 鼠标滚轮滚动后打开同步开关                               
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string tempdet = "";
            // The wheel handler sets detectorWheelFlag and the list handler stays silent, so wheel changes are
            // sent here instead.
            if (detectorWheelFlag == 1)
            {
                // Uses the same index-to-word mapping as cboDetector_SelectedIndexChanged, so the
                // two must be changed together.
                if (cboDetector.SelectedIndex == 0)
                {
                    tempdet = "NORMal";
                }
                else if (cboDetector.SelectedIndex == 1)
                {
                    tempdet = "AVERage";
                }
                else if (cboDetector.SelectedIndex == 2)
                {
                    tempdet = "POSitive";
                }
                else if (cboDetector.SelectedIndex == 3)
                {
                    tempdet = "SAMPle";
                }
                else
                {
                    tempdet = "NEGative";
                }
                MessageEvent.SettingEvent.Instance().SendMessage(Mainfrm.Commands[785] + tempdet);
            }
            // Cleared on every tick, so several wheel turns within one 600 ms interval result in a
            // single command. For example, three turns from NORMal send only SAMPle.
            detectorWheelFlag = 0;
        }

        #region Windows 窗体设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            // timer1 was created with components as its container, so disposing components also
            // stops and frees the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HY_SEM_Trace));
            this.rbtnWrite = new System.Windows.Forms.RadioButton();
            this.rbtnMax = new System.Windows.Forms.RadioButton();
            this.rbtnMin = new System.Windows.Forms.RadioButton();
            this.rbtnView = new System.Windows.Forms.RadioButton();
            this.cboDetector = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDetector = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // rbtnWrite
            // 
            resources.ApplyResources(this.rbtnWrite, "rbtnWrite");
            this.rbtnWrite.Name = "rbtnWrite";
            this.rbtnWrite.TabStop = true;
            this.rbtnWrite.UseVisualStyleBackColor = true;
            this.rbtnWrite.CheckedChanged += new System.EventHandler(this.rbtnWrite_CheckedChanged);
            // 
            // rbtnMax
            // 
            resources.ApplyResources(this.rbtnMax, "rbtnMax");
            this.rbtnMax.Name = "rbtnMax";
            this.rbtnMax.TabStop = true;
            this.rbtnMax.UseVisualStyleBackColor = true;
            this.rbtnMax.CheckedChanged += new System.EventHandler(this.rbtnMax_CheckedChanged);
            // 
            // rbtnMin
            // 
            resources.ApplyResources(this.rbtnMin, "rbtnMin");
            this.rbtnMin.Name = "rbtnMin";
            this.rbtnMin.TabStop = true;
            this.rbtnMin.UseVisualStyleBackColor = true;
            this.rbtnMin.CheckedChanged += new System.EventHandler(this.rbtnMin_CheckedChanged);
            // 
            // rbtnView
            // 
            resources.ApplyResources(this.rbtnView, "rbtnView");
            this.rbtnView.Name = "rbtnView";
            this.rbtnView.TabStop = true;
            this.rbtnView.UseVisualStyleBackColor = true;
            this.rbtnView.CheckedChanged += new System.EventHandler(this.rbtnView_CheckedChanged);
            // 
            // cboDetector
            // 
            this.cboDetector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDetector.FormattingEnabled = true;
            this.cboDetector.Items.AddRange(new object[] {
            resources.GetString("cboDetector.Items"),
            resources.GetString("cboDetector.Items1"),
            resources.GetString("cboDetector.Items2"),
            resources.GetString("cboDetector.Items3"),
            resources.GetString("cboDetector.Items4")});
            resources.ApplyResources(this.cboDetector, "cboDetector");
            this.cboDetector.Name = "cboDetector";
            this.cboDetector.SelectedIndexChanged += new System.EventHandler(this.cboDetector_SelectedIndexChanged);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDetector
            // 
            resources.ApplyResources(this.lblDetector, "lblDetector");
            this.lblDetector.Name = "lblDetector";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 600;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // HY_SEM_Trace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDetector);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.cboDetector);
            this.Controls.Add(this.rbtnView);
            this.Controls.Add(this.rbtnMin);
            this.Controls.Add(this.rbtnMax);
            this.Controls.Add(this.rbtnWrite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HY_SEM_Trace";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
