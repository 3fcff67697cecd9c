/*
 * Edits the reference level, starting from either a Para or an HY_Para. Init or Init_HY fills the
 * unit list and converts RefLevelValue plus RefLevelOffset into the display unit. The value then
 * goes either into the numeric box with the unit combo, or, when it is very large or very small,
 * into a text box in scientific notation. Two flags record which input the user changed, and OK or
 * Enter sends Commands[614] followed by the value string before closing. Both Instance methods
 * share one static form.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace VelsaRio.OpenMousePanel
{
	public partial class RefLevelForm : ControlPanel
	{
		private static RefLevelForm reflevelfrm = null;

		/// <summary>
		/// 0 while Init or Init_HY runs, 1 afterwards.
		/// </summary>
		private short initflag = 1;//1 is yes,0 is no.
		/// <summary>
		/// Set to 1 by any change in the numeric box or the unit combo.
		/// </summary>
		private short reflvlvalueflag = 0;
		/// <summary>
		/// Set to 1 by any change in the text box.
		/// </summary>
		private short reflvlvaluetxtflag = 0;
		/// <summary>
		/// Passed to getampcmdstring; only the HY_Para constructor sets it, so it stays 0 for a
		/// form built from Para.
		/// </summary>
		private int AmpUnit = 0;

		public RefLevelForm(Para mysapara, short language, string sn)
			: base(language, sn)
		{
			InitializeComponent();
			Init(mysapara);
		}

		public RefLevelForm(HY_Para mysapara, short language, string sn)
			: base(language, sn)
		{
			InitializeComponent();
			Init_HY(mysapara);
			AmpUnit = mysapara.AmpUnit;
		}

		protected override void OnClosed(EventArgs e)
		{
			reflevelfrm = null;
			base.OnClosed(e);
		}

		/// <summary>
		/// Instance and Instance_HY share reflevelfrm, so while either kind of form is open, both
		/// calls only activate it and ignore their parameters.
		/// </summary>
		public static RefLevelForm Instance(Para mysapara, short language, string sn)
		{
			if (reflevelfrm == null)
			{
				reflevelfrm = new RefLevelForm(mysapara, language, sn);
			}
			else
			{
				reflevelfrm.Activate();
			}
			return reflevelfrm;
		}

		public static RefLevelForm Instance_HY(HY_Para mysapara, short language, string sn)
		{
			if (reflevelfrm == null)
			{
				reflevelfrm = new RefLevelForm(mysapara, language, sn);
			}
			else
			{
				reflevelfrm.Activate();
			}
			return reflevelfrm;
		}

		private void Init(Para mysapara)
		{
			initflag = 0;
			level = 2;

			cboRef.Items.Clear();
			// Item order matters for linear units: SelectedIndex is later set to minus the
			// exponent group. Units 0 to 2 list five items, unit 3 lists three, and any other unit
			// lists four scaled units followed by dBm.
			if (mysapara.AmpUnit == 0)
			{
				cboRef.Items.Add("dBm");
				cboRef.Items.Add("-dBm");
				cboRef.Items.Add("mV");
				cboRef.Items.Add("uV");
				cboRef.Items.Add("uA");
			}
			else if (mysapara.AmpUnit == 1)
			{
				cboRef.Items.Add("dBmV");
				cboRef.Items.Add("-dBmV");
				cboRef.Items.Add("mV");
				cboRef.Items.Add("uV");
				cboRef.Items.Add("uA");
			}
			else if (mysapara.AmpUnit == 2)
			{
				cboRef.Items.Add("dBuV");
				cboRef.Items.Add("-dBuV");
				cboRef.Items.Add("mV");
				cboRef.Items.Add("uV");
				cboRef.Items.Add("uA");
			}
            else if (mysapara.AmpUnit == 3)
            {
                cboRef.Items.Add("dBuA");
                cboRef.Items.Add("-dBuA");
                cboRef.Items.Add("uA");
            }
            else if (mysapara.AmpUnit == 4)
            {
                cboRef.Items.Add("W");
                cboRef.Items.Add("mW");
                cboRef.Items.Add("uW");
                cboRef.Items.Add("nW");
                cboRef.Items.Add("dBm");//can not be - 
            }
            else if (mysapara.AmpUnit == 5)
            {
                cboRef.Items.Add("V");
                cboRef.Items.Add("mV");
                cboRef.Items.Add("uV");
                cboRef.Items.Add("nV");
                cboRef.Items.Add("dBm");//can not be -
            }
            else
            {
                cboRef.Items.Add("A");
                cboRef.Items.Add("mA");
                cboRef.Items.Add("uA");
                cboRef.Items.Add("nA");
                cboRef.Items.Add("dBm");//can not be -
            }

			double temp = CommFunctions.DbmToOtherUnit(mysapara.RefLevelValue + mysapara.RefLevelOffset, mysapara.AmpUnit, mysapara.InputZ);
			// The text box is used only for AmpUnit above 3, and only when temp is above 1E+9 or
			// its magnitude is below 1E-12, which includes exactly 0.
			if ((temp > 1E+9 || Math.Abs(temp) < 1E-12) && mysapara.AmpUnit > 3)
			{
				numudRefLvl.Visible = false;
				cboRef.Visible = false;
				txtref.Visible = true;

                if (mysapara.AmpUnit == 4) txtref.Text = String.Format("{0:E}", temp) + " W";
                else if (mysapara.AmpUnit == 5) txtref.Text = String.Format("{0:E}", temp) + " V";
                else txtref.Text = String.Format("{0:E}", temp) + " A";
			}
			else
			{
				numudRefLvl.Visible = true;
				cboRef.Visible = true;
				txtref.Visible = false;

                if (mysapara.AmpUnit <= 3)
                {
                    numudRefLvl.Value = Convert.ToDecimal(temp);
                    cboRef.SelectedIndex = 0;
                }
                else
                {
                    int XponValue = CommFunctions.GetUnit(temp, 2);
                    // The value is divided by 10^(3*XponValue) and the combo index is -XponValue;
                    // if GetUnit returns -1 for 0.005 W, the box shows 5 and index 1 selects mW.
                    numudRefLvl.Value = Convert.ToDecimal(temp/Math.Pow(10,Convert.ToDouble(XponValue*3)));

                    cboRef.SelectedIndex = -1 * XponValue;
                }
                // Decimal places are set after Value has been assigned.
                numudRefLvl.DecimalPlaces = 3;
			}
			// Assigning Value, SelectedIndex and Text above raises the change events that set
			// these flags; they are cleared here so that only user edits cause a send.
			reflvlvalueflag = 0; reflvlvaluetxtflag = 0;
			initflag = 1;
		}

		private void Init_HY(HY_Para mysapara)
		{
			initflag = 0;
			level = 2;

			cboRef.Items.Clear();
            ArrayList reflvlstring = CommFunctions.GetAmpUnitString(mysapara.AmpUnit);
            for (int i = 0; i < reflvlstring.Count; i++)
            {
                cboRef.Items.Add(reflvlstring[i]);
            }
		double temp;
        // The level is first passed through GetAmpPSD with RBW and the PSD mode flag, then
        // converted to the HY unit.
        temp = CommFunctions.GetAmpPSD(mysapara.RefLevelValue + mysapara.RefLevelOffset, mysapara.RbwValue, mysapara.PSDModeflag);
         temp = CommFunctions.DbmToOtherUnitForHY(temp, mysapara.AmpUnit, mysapara.InputZ);
			// && binds tighter than ||, so the test is temp > 1E+9 or 0 < |temp| < 1E-12; unlike
			// Init, exactly 0 stays in the numeric box, and the test applies for any unit.
			if (temp > 1E+9 || Math.Abs(temp) < 1E-12 && Math.Abs(temp) > 0 )
			{
				numudRefLvl.Visible = false;
				cboRef.Visible = false;
				txtref.Visible = true;
                // The unit suffix is looked up by AmpUnit in AmpYAxisUnit.
                txtref.Text = String.Format("{0:E}", temp) + CommFunctions.AmpYAxisUnit[mysapara.AmpUnit];
			}
			else
			{
				numudRefLvl.Visible = true;
				cboRef.Visible = true;
				txtref.Visible = false;

                // When AmpUnitType is false, the value is shown unscaled with item 0 selected;
                // otherwise it is scaled by GetUnit as in Init.
                if (!CommFunctions.AmpUnitType(mysapara.AmpUnit))
                {
                    numudRefLvl.Value = Convert.ToDecimal(temp);
                    cboRef.SelectedIndex = 0;
                }
                else
                {
                    int Xi = CommFunctions.GetUnit(temp, 2);
                    numudRefLvl.Value = Convert.ToDecimal(temp / Math.Pow(10, Convert.ToDouble(Xi * 3)));
                  
                    cboRef.SelectedIndex = -1 * Xi;
                }
				numudRefLvl.DecimalPlaces = 3;
			}
			reflvlvalueflag = 0; reflvlvaluetxtflag = 0;
			initflag = 1;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Both flags can be set, and then two commands are sent: first the numeric value with
			// its unit, then the text box text.
			if (reflvlvalueflag == 1)
			{
                string str = CommFunctions.getampcmdstring(AmpUnit, (double)numudRefLvl.Value, cboRef.SelectedItem.ToString());
                MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[614] + str);
			}
			if (reflvlvaluetxtflag == 1)
			{
				// The text box content is sent unchanged after a space.
				MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[614] + " " + txtref.Text);
			}
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void numudRefLvl_ValueChanged(object sender, EventArgs e)
		{
			reflvlvalueflag = 1;
		}

		private void cboRef_SelectedIndexChanged(object sender, EventArgs e)
		{
			reflvlvalueflag = 1;
		}

		private void cboYAxis_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void numudRefLvl_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in the numeric box sends the value even when reflvlvalueflag is still 0.
			if (e.KeyChar == '\r')
			{
				string str = CommFunctions.getampcmdstring(AmpUnit, (double)numudRefLvl.Value, cboRef.SelectedItem.ToString());
				MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[614] + str);
				Close();
			}
		}

		private void txtref_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Enter in the text box sends only if its text changed since Init, but it always
				// closes the form.
				if (reflvlvaluetxtflag == 1)
				{
                    MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[614] + " " + txtref.Text);
				}
				Close();
			}
		}

		private void txtref_TextChanged(object sender, EventArgs e)
		{
			reflvlvaluetxtflag = 1;
		}

		private void cboRef_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Enter in the combo sends what was edited: the value with the chosen item, or the
				// text box value.
				if (reflvlvalueflag == 1)
				{
					MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[614] + CommFunctions.getampcmdstring(AmpUnit, (double)numudRefLvl.Value, cboRef.SelectedItem.ToString()));
				}
				if (reflvlvaluetxtflag == 1)
				{
					MessageEvent.SettingEvent.Instance().SendMessage(VelsaRio.Mainfrm.Commands[614] + " " + txtref.Text);
				}
                // Closes the form whether or not anything was sent.
                Close();
            }
        }
	}
}
