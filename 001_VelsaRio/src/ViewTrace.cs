/*
 * Lets the user pick one of four traces, set its display mode and set up trace math, and turns
 * each choice into a command string passed to MessageEvent.SettingEvent. The constructor fills the
 * controls from a Para through InitItem and Init, and ParaUpdate runs Init again whenever new
 * parameters arrive. initflag is held at 0 while code sets controls, so the change handlers send
 * nothing, and it must go back to 1 afterwards. Mouse-wheel changes are deferred: the wheel
 * handlers raise flags, and timer1_Tick sends the settled selection and clears every flag.
 * Instance hands out one shared form until it is closed.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace VelsaRio
{
    public partial class ViewTrace : ControlPanel
    {
        /// <summary>
        /// Parameter set given to the constructor; the trace-selection handler and the timer read
        /// each trace's stored mode from it.
        /// </summary>
        private Para mysapara;
        /// <summary>
        /// While 0, Execute and the combo handlers send no command, so setting controls from code
        /// does not echo commands back.
        /// </summary>
        private short initflag = 0;
        /// <summary>
        /// Set to 1 by a mouse-wheel turn on the combo each one is named after. While a
        /// flag is set, that combo's SelectedIndexChanged sends nothing, and timer1_Tick sends the
        /// final selection once.
        /// </summary>
        private short traceWheelFlag = 0;
        private short variAWheelFlag = 0;
        private short variBWheelFlag = 0;
        private short variCWheelFlag = 0;
        private short mathTypeWheelFlag = 0;
        private short mathByWheelFlag = 0;
        /// <summary>
        /// While 1, Init returns without touching the controls; tracemath raises it only around
        /// sending its math-off command.
        /// </summary>
        short tracemathflag = 0;
        protected ViewTrace(Para sapara, short language, string sn)
            : base(language, sn)
        {
            // InitItem and Init both run with initflag at 0, so the CheckedChanged and
            // SelectedIndexChanged events raised while loading values send nothing.
            InitializeComponent();
            mysapara = sapara;
            initflag = 0;
            this.InitItem(mysapara);
            this.Init(mysapara);
            initflag = 1;
            tracemathflag = 0;
            GetDPI dpi = new GetDPI();
            this.Width = dpi.Width;
            // The form sits below and to the right of the main window; with a width of 300 it is
            // placed at Mainfrm.height + 159.
            this.Top = Mainfrm.height + (int)(this.Width * 0.53);
            this.Left = Mainfrm.width - this.Width - 12;
            dpi.Dispose();
            // Wheel handlers are attached only after the controls are loaded, so loading never
            // leaves a deferred send pending.
            cobSelectTrace.MouseWheel+=new MouseEventHandler(cobSelectTrace_MouseWheel);
            cboVariA.MouseWheel += new MouseEventHandler(cboVariA_MouseWheel);
            cboVariB.MouseWheel += new MouseEventHandler(cboVariB_MouseWheel);
            cboVariC.MouseWheel += new MouseEventHandler(cboVariC_MouseWheel);
            cboMathType.MouseWheel += new MouseEventHandler(cboMathType_MouseWheel);
            cboMathBy.MouseWheel += new MouseEventHandler(cboMathBy_MouseWheel);
        }
        private void cboMathBy_MouseWheel(object sender, MouseEventArgs e)
        {
            mathByWheelFlag = 1;
        }

        private void cboMathType_MouseWheel(object sender, MouseEventArgs e)
        {
            mathTypeWheelFlag = 1;
        }

        private void cboVariC_MouseWheel(object sender, MouseEventArgs e)
        {
            variCWheelFlag = 1;
        }

        void cboVariB_MouseWheel(object sender, MouseEventArgs e)
        {
            variBWheelFlag = 1;
        }

        void cboVariA_MouseWheel(object sender, MouseEventArgs e)
        {
            variAWheelFlag = 1;
        }

        private void cobSelectTrace_MouseWheel(object sender, MouseEventArgs e)
        {
            traceWheelFlag = 1;
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clearing the static reference makes the next Instance call build a new form rather
            // than return a closed one.
            viewtracefrm = null;
            base.OnClosed(e);
        }

        private static ViewTrace viewtracefrm = null;

        /// <summary>
        /// When a form already exists it is only brought forward, and the arguments passed are
        /// ignored.
        /// </summary>
        public static ViewTrace Instance(Para sapara, short language, string sn)
        {
            if (viewtracefrm == null)
            {
                viewtracefrm = new ViewTrace(sapara, language, sn);
            }
            else
            {
                viewtracefrm.Activate();
            }
            return viewtracefrm;
        }
        private void InitItem(Para mysapara)
        {
            // TraceModeFlag maps 0 to Blank, 1 to Clear Write, 2 to Max Hold, 3 to Min Hold, and
            // any other value to View.
            if (mysapara.TraceModeFlag[mysapara.Tracen] == 0) rbtnBlank.Checked = true;
            else if (mysapara.TraceModeFlag[mysapara.Tracen] == 1) rbtnClear.Checked = true;
            else if (mysapara.TraceModeFlag[mysapara.Tracen] == 2) rbtnMaxHold.Checked = true;
            else if (mysapara.TraceModeFlag[mysapara.Tracen] == 3) rbtnMinHold.Checked = true;
            else rbtnView.Checked = true;
            // Tracen must lie in 0–3, the four items of the trace selector, or setting
            // SelectedIndex throws.
            cobSelectTrace.SelectedIndex = Convert.ToInt32(mysapara.Tracen);

            cboVariA.SelectedIndex = mysapara.TracemathVariA;
            cboVariB.SelectedIndex = mysapara.TracemathVariB;
            cboVariC.SelectedIndex = mysapara.TracemathVariC;
            // The sum flag wins over the minus flag; with neither set, math type shows OFF.
            if (mysapara.Tracemathtypesum == 1)
                cboMathType.SelectedIndex = 1;
            else  
                if(mysapara.Tracemathtypeminus == 1)
                    cboMathType.SelectedIndex = 2;
                else
                    cboMathType.SelectedIndex = 0;
            cboMathBy.SelectedIndex = mysapara.Tracemathby;
        }
        private void Init(Para mysapara)
        {
            if (tracemathflag == 1) return;
            // The trace selector is locked while SpanValue is below 10.
            if (mysapara.SpanValue < 10)   
            {
                cobSelectTrace.Enabled = false;
            }
            else
            {
                cobSelectTrace.Enabled = true;
            }
            // View and Blank are locked for the trace that the phase-noise marker is attached to,
            // while phase noise is on.
            if (mysapara.PHNoiseEn == 1 && mysapara.Tracen == mysapara.Mark[mysapara.PHNoiseToMark].markertotrace)
            {
                rbtnView.Enabled = false;
                rbtnBlank.Enabled = false;
            }
            else
            {
                rbtnView.Enabled = true;
                rbtnBlank.Enabled = true;
            }
            initflag = 0;
            this.InitItem(mysapara);
            initflag = 1;
            // Pending wheel flags are dropped so the next timer tick does not overwrite the
            // freshly loaded values with a send.
            traceWheelFlag = 0;
            variAWheelFlag = 0;
            variBWheelFlag = 0;
            variCWheelFlag = 0;
            mathTypeWheelFlag = 0;
            mathByWheelFlag = 0;
           
        }
        protected override void ParaUpdate(Parameters pm)
        {
            Init((Para)pm);
        }

        private void cobSelectTrace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A wheel turn leaves the send to timer1_Tick, so scrolling through several traces
            // sends only the final one.
            if (initflag == 0 || traceWheelFlag==1) return;
            // The buttons are set to the new trace's stored mode with sending blocked, and then a
            // single Execute sends that mode for the new trace.
            initflag = 0;
            int cur = cobSelectTrace.SelectedIndex;
            if (mysapara.TraceModeFlag[cur] == 0) rbtnBlank.Checked = true;
            else if (mysapara.TraceModeFlag[cur] == 1) rbtnClear.Checked = true;
            else if (mysapara.TraceModeFlag[cur] == 2) rbtnMaxHold.Checked = true;
            else if (mysapara.TraceModeFlag[cur] == 3) rbtnMinHold.Checked = true;
            else rbtnView.Checked = true;
            initflag = 1;
            Execute();
        }

        /// <summary>
        /// CheckedChanged fires for both the button losing and the one gaining the check; testing
        /// Checked sends only for the newly chosen mode.
        /// </summary>
        private void rbtnClear_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnClear.Checked) Execute();
        }

        private void rbtnView_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnView.Checked) Execute();
        }

        private void rbtnMaxHold_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMaxHold.Checked) Execute();
        }

        private void rbtnBlank_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnBlank.Checked) Execute();
        }

        private void rbtnMinHold_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnMinHold.Checked) Execute();
        }

        /// <summary>
        /// Builds the command from Mainfrm.Commands at 757 plus the trace index and a mode keyword;
        /// Trace3 with Max Hold uses Commands[759] followed by " MAXHold". Blank is the fallback
        /// when no other button is checked.
        /// </summary>
        private void Execute()
        {
            string str = string.Empty;
            if (initflag == 0) return;

            if (rbtnClear.Checked)
                str = Mainfrm.Commands[757 + cobSelectTrace.SelectedIndex].ToString() + " WRITe";
            else if (rbtnMaxHold.Checked)
                str = Mainfrm.Commands[757 + cobSelectTrace.SelectedIndex].ToString() + " MAXHold";
            else if (rbtnMinHold.Checked)
                str = Mainfrm.Commands[757 + cobSelectTrace.SelectedIndex].ToString() + " MINHold";
            else if (rbtnView.Checked)
                str = Mainfrm.Commands[757 + cobSelectTrace.SelectedIndex].ToString() + " VIEW";
            else
                str = Mainfrm.Commands[757 + cobSelectTrace.SelectedIndex].ToString() + " BLANk";
            MessageEvent.SettingEvent.Instance().SendMessage(str);
        }

        /// <summary>
        /// OK and Cancel both just close the form; every change was already sent when it was made,
        /// so Cancel undoes nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

       
        private void cobSelectTrace_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the trace selector sends the current mode for the selected trace again.
            if (e.KeyChar == '\r')
                Execute();
        }

        /// <summary>
        /// Runs every 600 ms and sends what the change handlers skipped during wheel turns, one
        /// command per control however many notches were turned.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (traceWheelFlag == 1)
            {
                initflag = 0;
                int cur = cobSelectTrace.SelectedIndex;
                if (mysapara.TraceModeFlag[cur] == 0) rbtnBlank.Checked = true;
                else if (mysapara.TraceModeFlag[cur] == 1) rbtnClear.Checked = true;
                else if (mysapara.TraceModeFlag[cur] == 2) rbtnMaxHold.Checked = true;
                else if (mysapara.TraceModeFlag[cur] == 3 ) rbtnMinHold.Checked = true;
                else rbtnView.Checked = true;
                initflag = 1;

                Execute();
                
            }
            // Any wheel change to the variables or math type sends one combined math command,
            // since tracemath reads all four combos.
            if (variAWheelFlag == 1 || variBWheelFlag == 1 || variCWheelFlag == 1 || mathTypeWheelFlag == 1)
            {  
                tracemath();
                
            }
            if (mathByWheelFlag == 1)
            {
                if (cboMathBy.SelectedIndex == 0)
                {
                   MessageEvent.SettingEvent.Instance().SendMessage(":TRACe:MATH:BY PWR");
                }
                else
                {
                   MessageEvent.SettingEvent.Instance().SendMessage(":TRACe:MATH:BY PLOG");
                }
            }
            // All flags are cleared after each tick, so the next wheel turn starts a new deferral.
            traceWheelFlag = 0;
            variAWheelFlag = 0;
            variBWheelFlag = 0;
            variCWheelFlag = 0;
            mathTypeWheelFlag = 0;
            mathByWheelFlag = 0;
        }

        private void cboVariA_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            // The variable and math-type handlers share tracemath, because every math command
            // carries all three variables together.
            if (initflag == 1 && variAWheelFlag == 0)
            {
                tracemath();
            }
        }

        private void cboVariB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1 && variBWheelFlag == 0)
            {
                tracemath();
            }
        }

        private void cboVariC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1 && variCWheelFlag == 0)
            {
                tracemath();
            }
        }

        private void cboMathType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1 && mathTypeWheelFlag == 0)
            {
                tracemath();
            }
        }

        private void cboMathBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initflag == 1 && mathByWheelFlag == 0)
            {
                // Index 0 sends PWR; any other index sends PLOG.
                if (cboMathBy.SelectedIndex == 0)
                {
                    MessageEvent.SettingEvent.Instance().SendMessage(":TRACe:MATH:BY PWR");
                }
                else
                {
                    MessageEvent.SettingEvent.Instance().SendMessage(":TRACe:MATH:BY PLOG");
                }
            }
        }

        /// <summary>
        /// Builds ":TRACe:MATH:ADD " or ":TRACe:MATH:SUBTract " followed by C,A,B. For A = Trace1,
        /// B = Display Line, C = Trace3 with A-B-&gt;C it sends ":TRACe:MATH:SUBTract
        /// Trace3,Trace1,DLINe".
        /// </summary>
        private void tracemath()
        {
            string str = string.Empty;
            string strvara = string.Empty;
            string strvarb = string.Empty;
            if (cboMathType.SelectedIndex == 0)  //off
            {
                // Even with math OFF, the operand assignment is sent, followed by :TRACe:MATH:OFF
                // in the same string.
                tracemathflag = 1;
                str = ":TRACe:MATH:ADD ";
                // Index 4 of Variable A or B sends DLINe instead of the item text.
                if (cboVariA.SelectedIndex == 4)  strvara = "DLINe";
                else strvara = cboVariA.SelectedItem.ToString();
                if (cboVariB.SelectedIndex == 4)  strvarb = "DLINe";
                else strvarb = cboVariB.SelectedItem.ToString();
 
                str = str + cboVariC.SelectedItem.ToString() + "," + strvara + "," + strvarb;
                MessageEvent.SettingEvent.Instance().SendMessage(str + ";:TRACe:MATH:OFF");
                tracemathflag = 0;
            }
            else
            {
                if (cboMathType.SelectedIndex == 1) str = ":TRACe:MATH:ADD ";
                else str = ":TRACe:MATH:SUBTract ";
                if (cboVariA.SelectedIndex == 4) strvara = "DLINe";
                else strvara = cboVariA.SelectedItem.ToString();
                if (cboVariB.SelectedIndex == 4) strvarb = "DLINe";
                else strvarb = cboVariB.SelectedItem.ToString();

                str = str + cboVariC.SelectedItem.ToString() + "," + strvara + "," + strvarb;
                MessageEvent.SettingEvent.Instance().SendMessage(str);
            }
              
        }
    }
}
