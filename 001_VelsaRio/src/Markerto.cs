/*
 * Shows a small marker panel whose buttons each send one command string through the SettingEvent
 * message singleton. The string comes from Mainfrm.Commands, at a fixed base index per button plus
 * the current marker number Markn. Only one panel exists at a time: Instance creates it or brings
 * the open one forward, and OnClosed clears the static field so the next Instance call builds a
 * fresh one. Init enables or disables four of the buttons from SpanValue, and ParaUpdate reruns it
 * whenever new parameters arrive.
 */
using System;
using System.Windows.Forms;

namespace VelsaRio
{
	public partial class Markerto : ControlPanel
	{
		//内部变量
		private static Markerto markertofrm = null;
		/// <summary>
		/// The click handlers read Markn from this object; ParaUpdate passes new parameters only to
		/// Init and leaves this field as given to the constructor.
		/// </summary>
		private Para mysapara;//N9320B的系统参数

		//构造函数
		protected Markerto(Para sapara, short language, string sn)
			: base(language, sn)
		{
			InitializeComponent();

			mysapara = sapara;

			Init(mysapara);

			GetDPI dpi = new GetDPI();
			this.Width = dpi.Width;
			// Places the panel below the main form's height by 0.53 times its own width, and
			// right-aligned with a 12-pixel margin; with width 300, Top is Mainfrm.height + 159.
			this.Top = Mainfrm.height + (int)(this.Width * 0.53);
			this.Left = Mainfrm.width - this.Width - 12;
			dpi.Dispose();
		}

		//关闭时的操作
		protected override void OnClosed(EventArgs e)
		{
			markertofrm = null;
			base.OnClosed(e);//调用基类的OnClosed方法
		}
		//单件的实现
		public static Markerto Instance(Para sapara, short language, string sn)
		{
			// When a panel is already open, the arguments are ignored and the existing panel is
			// only activated.
			if (markertofrm == null)
			{
				markertofrm = new Markerto(sapara, language, sn);
			}
			else
			{
				markertofrm.Activate();
			}
			return markertofrm;
		}

		//私有的参数初始化
		private void Init(Para mysapara)
		{
			//跟据Span的状态来初始化
			if (mysapara.SpanValue < 10)
			{
				// SpanValue below 10 (for example 0) disables CF, CF Step, Start and Stop, while
				// 10 or more enables them; Ref Lvl is never changed here.
				btnMkrToCF.Enabled = false;
				btnMKrToCFStep.Enabled = false;
				btnMkrToStart.Enabled = false;
				btnMkrToStop.Enabled = false;
			}
			else
			{
				btnMkrToCF.Enabled = true;
				btnMKrToCFStep.Enabled = true;
				btnMkrToStart.Enabled = true;
				btnMkrToStop.Enabled = true;
			}
		}

		protected override void ParaUpdate(Parameters pm)
		{
			Init((Para)pm);
		}

		private void btnMkrToCF_Click_1(object sender, EventArgs e)
		{
			// The base index plus Markn picks the command, so with Markn 1 this sends
			// Commands[245]; the handlers below use bases 292, 280, 304 and 256 the same way.
			MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[244 + mysapara.Markn].ToString());
		}

		private void btnMKrToCFStep_Click_1(object sender, EventArgs e)
		{
			MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[292 + mysapara.Markn].ToString());
		}

		private void btnMkrToStart_Click_1(object sender, EventArgs e)
		{
			MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[280 + mysapara.Markn].ToString());


		}

		private void btnMkrToStop_Click_1(object sender, EventArgs e)
		{
			MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[304 + mysapara.Markn].ToString());
		}

		private void btnMkrToRefLvl_Click_1(object sender, EventArgs e)
		{
			MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[256 + mysapara.Markn].ToString());
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
