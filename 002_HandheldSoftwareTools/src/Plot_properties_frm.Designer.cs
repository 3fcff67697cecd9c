namespace Handheld_Software_Tools
{
    partial class Plot_properties_frm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpHeader = new System.Windows.Forms.TabPage();
            this.tpDisplayMode = new System.Windows.Forms.TabPage();
            this.tpLimit = new System.Windows.Forms.TabPage();
            this.tpMarkers = new System.Windows.Forms.TabPage();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblSubtitle = new System.Windows.Forms.Label();
            this.txtSubtitle = new System.Windows.Forms.TextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.txtOperator = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblTelephone = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblSite = new System.Windows.Forms.Label();
            this.txtSite = new System.Windows.Forms.TextBox();
            this.lblCable = new System.Windows.Forms.Label();
            this.txtCable = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.rbReturnLoss = new System.Windows.Forms.RadioButton();
            this.rbVSWR = new System.Windows.Forms.RadioButton();
            this.rbRho = new System.Windows.Forms.RadioButton();
            this.rbCableLoss = new System.Windows.Forms.RadioButton();
            this.grpLimit = new System.Windows.Forms.GroupBox();
            this.rbLimitOff = new System.Windows.Forms.RadioButton();
            this.rbSingleLimit = new System.Windows.Forms.RadioButton();
            this.rbMultiLimit = new System.Windows.Forms.RadioButton();
            this.chkLimit1 = new System.Windows.Forms.CheckBox();
            this.txtLimit1 = new System.Windows.Forms.TextBox();
            this.chkLimit2 = new System.Windows.Forms.CheckBox();
            this.txtLimit2 = new System.Windows.Forms.TextBox();
            this.dgvMultiLimit = new System.Windows.Forms.DataGridView();
            this.colLimitOn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colStartX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStopX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStopY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpScale = new System.Windows.Forms.GroupBox();
            this.chkAutoScale = new System.Windows.Forms.CheckBox();
            this.lblTop = new System.Windows.Forms.Label();
            this.txtTop = new System.Windows.Forms.TextBox();
            this.lblBottom = new System.Windows.Forms.Label();
            this.txtBottom = new System.Windows.Forms.TextBox();
            this.grpUnit = new System.Windows.Forms.GroupBox();
            this.rbMetre = new System.Windows.Forms.RadioButton();
            this.rbFeet = new System.Windows.Forms.RadioButton();
            this.dgvMarkers = new System.Windows.Forms.DataGridView();
            this.colMarker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarkerOn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelta = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDeltaMarker = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMoveTo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tpHeader.SuspendLayout();
            this.tpDisplayMode.SuspendLayout();
            this.tpLimit.SuspendLayout();
            this.grpLimit.SuspendLayout();
            this.grpScale.SuspendLayout();
            this.grpUnit.SuspendLayout();
            this.tpMarkers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMultiLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarkers)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpHeader);
            this.tabControl1.Controls.Add(this.tpDisplayMode);
            this.tabControl1.Controls.Add(this.tpLimit);
            this.tabControl1.Controls.Add(this.tpMarkers);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(504, 330);
            this.tabControl1.TabIndex = 0;
            // 
            // tpHeader
            // 
            this.tpHeader.Controls.Add(this.lblTitle);
            this.tpHeader.Controls.Add(this.txtTitle);
            this.tpHeader.Controls.Add(this.lblSubtitle);
            this.tpHeader.Controls.Add(this.txtSubtitle);
            this.tpHeader.Controls.Add(this.lblOperator);
            this.tpHeader.Controls.Add(this.txtOperator);
            this.tpHeader.Controls.Add(this.lblCompany);
            this.tpHeader.Controls.Add(this.txtCompany);
            this.tpHeader.Controls.Add(this.lblTelephone);
            this.tpHeader.Controls.Add(this.txtTelephone);
            this.tpHeader.Controls.Add(this.lblEmail);
            this.tpHeader.Controls.Add(this.txtEmail);
            this.tpHeader.Controls.Add(this.lblSite);
            this.tpHeader.Controls.Add(this.txtSite);
            this.tpHeader.Controls.Add(this.lblCable);
            this.tpHeader.Controls.Add(this.txtCable);
            this.tpHeader.Controls.Add(this.lblDate);
            this.tpHeader.Controls.Add(this.txtDate);
            this.tpHeader.Controls.Add(this.lblTime);
            this.tpHeader.Controls.Add(this.txtTime);
            this.tpHeader.Location = new System.Drawing.Point(4, 22);
            this.tpHeader.Name = "tpHeader";
            this.tpHeader.Size = new System.Drawing.Size(496, 304);
            this.tpHeader.TabIndex = 0;
            this.tpHeader.Text = "Header";
            // 
            // tpDisplayMode
            // 
            this.tpDisplayMode.Controls.Add(this.rbReturnLoss);
            this.tpDisplayMode.Controls.Add(this.rbVSWR);
            this.tpDisplayMode.Controls.Add(this.rbRho);
            this.tpDisplayMode.Controls.Add(this.rbCableLoss);
            this.tpDisplayMode.Location = new System.Drawing.Point(4, 22);
            this.tpDisplayMode.Name = "tpDisplayMode";
            this.tpDisplayMode.Size = new System.Drawing.Size(496, 304);
            this.tpDisplayMode.TabIndex = 1;
            this.tpDisplayMode.Text = "Display Mode";
            // 
            // tpLimit
            // 
            this.tpLimit.Controls.Add(this.grpLimit);
            this.tpLimit.Controls.Add(this.grpScale);
            this.tpLimit.Controls.Add(this.grpUnit);
            this.tpLimit.Location = new System.Drawing.Point(4, 22);
            this.tpLimit.Name = "tpLimit";
            this.tpLimit.Size = new System.Drawing.Size(496, 304);
            this.tpLimit.TabIndex = 2;
            this.tpLimit.Text = "Limit/Scale/Unit";
            // 
            // tpMarkers
            // 
            this.tpMarkers.Controls.Add(this.dgvMarkers);
            this.tpMarkers.Location = new System.Drawing.Point(4, 22);
            this.tpMarkers.Name = "tpMarkers";
            this.tpMarkers.Size = new System.Drawing.Size(496, 304);
            this.tpMarkers.TabIndex = 3;
            this.tpMarkers.Text = "Markers";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(356, 346);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(437, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(16, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(90, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Main title";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(120, 16);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(360, 21);
            this.txtTitle.TabIndex = 1;
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.AutoSize = true;
            this.lblSubtitle.Location = new System.Drawing.Point(16, 47);
            this.lblSubtitle.Name = "lblSubtitle";
            this.lblSubtitle.Size = new System.Drawing.Size(90, 12);
            this.lblSubtitle.TabIndex = 2;
            this.lblSubtitle.Text = "Subtitle";
            // 
            // txtSubtitle
            // 
            this.txtSubtitle.Location = new System.Drawing.Point(120, 44);
            this.txtSubtitle.Name = "txtSubtitle";
            this.txtSubtitle.Size = new System.Drawing.Size(360, 21);
            this.txtSubtitle.TabIndex = 3;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(16, 75);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(90, 12);
            this.lblOperator.TabIndex = 4;
            this.lblOperator.Text = "Operator";
            // 
            // txtOperator
            // 
            this.txtOperator.Location = new System.Drawing.Point(120, 72);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(360, 21);
            this.txtOperator.TabIndex = 5;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(16, 103);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(90, 12);
            this.lblCompany.TabIndex = 6;
            this.lblCompany.Text = "Company";
            // 
            // txtCompany
            // 
            this.txtCompany.Location = new System.Drawing.Point(120, 100);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(360, 21);
            this.txtCompany.TabIndex = 7;
            // 
            // lblTelephone
            // 
            this.lblTelephone.AutoSize = true;
            this.lblTelephone.Location = new System.Drawing.Point(16, 131);
            this.lblTelephone.Name = "lblTelephone";
            this.lblTelephone.Size = new System.Drawing.Size(90, 12);
            this.lblTelephone.TabIndex = 8;
            this.lblTelephone.Text = "Telephone";
            // 
            // txtTelephone
            // 
            this.txtTelephone.Location = new System.Drawing.Point(120, 128);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(360, 21);
            this.txtTelephone.TabIndex = 9;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(16, 159);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(90, 12);
            this.lblEmail.TabIndex = 10;
            this.lblEmail.Text = "E-mail";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(120, 156);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(360, 21);
            this.txtEmail.TabIndex = 11;
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(16, 187);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(90, 12);
            this.lblSite.TabIndex = 12;
            this.lblSite.Text = "Site name";
            // 
            // txtSite
            // 
            this.txtSite.Location = new System.Drawing.Point(120, 184);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(360, 21);
            this.txtSite.TabIndex = 13;
            // 
            // lblCable
            // 
            this.lblCable.AutoSize = true;
            this.lblCable.Location = new System.Drawing.Point(16, 215);
            this.lblCable.Name = "lblCable";
            this.lblCable.Size = new System.Drawing.Size(90, 12);
            this.lblCable.TabIndex = 14;
            this.lblCable.Text = "Cable name";
            // 
            // txtCable
            // 
            this.txtCable.Location = new System.Drawing.Point(120, 212);
            this.txtCable.Name = "txtCable";
            this.txtCable.Size = new System.Drawing.Size(360, 21);
            this.txtCable.TabIndex = 15;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(16, 243);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(90, 12);
            this.lblDate.TabIndex = 16;
            this.lblDate.Text = "Date";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(120, 240);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(360, 21);
            this.txtDate.TabIndex = 17;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(16, 271);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(90, 12);
            this.lblTime.TabIndex = 18;
            this.lblTime.Text = "Time";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(120, 268);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(360, 21);
            this.txtTime.TabIndex = 19;
            // 
            // rbReturnLoss
            // 
            this.rbReturnLoss.AutoSize = true;
            this.rbReturnLoss.Location = new System.Drawing.Point(24, 24);
            this.rbReturnLoss.Name = "rbReturnLoss";
            this.rbReturnLoss.Size = new System.Drawing.Size(120, 16);
            this.rbReturnLoss.TabIndex = 0;
            this.rbReturnLoss.Text = "Return Loss";
            // 
            // rbVSWR
            // 
            this.rbVSWR.AutoSize = true;
            this.rbVSWR.Location = new System.Drawing.Point(24, 52);
            this.rbVSWR.Name = "rbVSWR";
            this.rbVSWR.Size = new System.Drawing.Size(120, 16);
            this.rbVSWR.TabIndex = 1;
            this.rbVSWR.Text = "VSWR";
            // 
            // rbRho
            // 
            this.rbRho.AutoSize = true;
            this.rbRho.Location = new System.Drawing.Point(24, 80);
            this.rbRho.Name = "rbRho";
            this.rbRho.Size = new System.Drawing.Size(120, 16);
            this.rbRho.TabIndex = 2;
            this.rbRho.Text = "Rho";
            // 
            // rbCableLoss
            // 
            this.rbCableLoss.AutoSize = true;
            this.rbCableLoss.Location = new System.Drawing.Point(24, 108);
            this.rbCableLoss.Name = "rbCableLoss";
            this.rbCableLoss.Size = new System.Drawing.Size(120, 16);
            this.rbCableLoss.TabIndex = 3;
            this.rbCableLoss.Text = "Cable Loss";
            // 
            // grpLimit
            // 
            this.grpLimit.Controls.Add(this.rbLimitOff);
            this.grpLimit.Controls.Add(this.rbSingleLimit);
            this.grpLimit.Controls.Add(this.rbMultiLimit);
            this.grpLimit.Controls.Add(this.chkLimit1);
            this.grpLimit.Controls.Add(this.txtLimit1);
            this.grpLimit.Controls.Add(this.chkLimit2);
            this.grpLimit.Controls.Add(this.txtLimit2);
            this.grpLimit.Controls.Add(this.dgvMultiLimit);
            this.grpLimit.Location = new System.Drawing.Point(8, 4);
            this.grpLimit.Name = "grpLimit";
            this.grpLimit.Size = new System.Drawing.Size(480, 196);
            this.grpLimit.TabIndex = 0;
            this.grpLimit.Text = "Limit";
            // 
            // rbLimitOff
            // 
            this.rbLimitOff.AutoSize = true;
            this.rbLimitOff.Location = new System.Drawing.Point(12, 18);
            this.rbLimitOff.Name = "rbLimitOff";
            this.rbLimitOff.Size = new System.Drawing.Size(40, 16);
            this.rbLimitOff.TabIndex = 0;
            this.rbLimitOff.Text = "Off";
            this.rbLimitOff.CheckedChanged += new System.EventHandler(this.Limit_Changed);
            // 
            // rbSingleLimit
            // 
            this.rbSingleLimit.AutoSize = true;
            this.rbSingleLimit.Location = new System.Drawing.Point(100, 18);
            this.rbSingleLimit.Name = "rbSingleLimit";
            this.rbSingleLimit.Size = new System.Drawing.Size(90, 16);
            this.rbSingleLimit.TabIndex = 1;
            this.rbSingleLimit.Text = "Single limits";
            this.rbSingleLimit.CheckedChanged += new System.EventHandler(this.Limit_Changed);
            // 
            // rbMultiLimit
            // 
            this.rbMultiLimit.AutoSize = true;
            this.rbMultiLimit.Location = new System.Drawing.Point(230, 18);
            this.rbMultiLimit.Name = "rbMultiLimit";
            this.rbMultiLimit.Size = new System.Drawing.Size(80, 16);
            this.rbMultiLimit.TabIndex = 2;
            this.rbMultiLimit.Text = "Multi-limit";
            this.rbMultiLimit.CheckedChanged += new System.EventHandler(this.Limit_Changed);
            // 
            // chkLimit1
            // 
            this.chkLimit1.AutoSize = true;
            this.chkLimit1.Location = new System.Drawing.Point(12, 44);
            this.chkLimit1.Name = "chkLimit1";
            this.chkLimit1.Size = new System.Drawing.Size(60, 16);
            this.chkLimit1.TabIndex = 3;
            this.chkLimit1.Text = "Limit 1";
            this.chkLimit1.CheckedChanged += new System.EventHandler(this.Limit_Changed);
            // 
            // txtLimit1
            // 
            this.txtLimit1.Location = new System.Drawing.Point(80, 42);
            this.txtLimit1.Name = "txtLimit1";
            this.txtLimit1.Size = new System.Drawing.Size(80, 21);
            this.txtLimit1.TabIndex = 4;
            this.txtLimit1.TextChanged += new System.EventHandler(this.Limit_Changed);
            // 
            // chkLimit2
            // 
            this.chkLimit2.AutoSize = true;
            this.chkLimit2.Location = new System.Drawing.Point(200, 44);
            this.chkLimit2.Name = "chkLimit2";
            this.chkLimit2.Size = new System.Drawing.Size(60, 16);
            this.chkLimit2.TabIndex = 5;
            this.chkLimit2.Text = "Limit 2";
            this.chkLimit2.CheckedChanged += new System.EventHandler(this.Limit_Changed);
            // 
            // txtLimit2
            // 
            this.txtLimit2.Location = new System.Drawing.Point(268, 42);
            this.txtLimit2.Name = "txtLimit2";
            this.txtLimit2.Size = new System.Drawing.Size(80, 21);
            this.txtLimit2.TabIndex = 6;
            this.txtLimit2.TextChanged += new System.EventHandler(this.Limit_Changed);
            // 
            // dgvMultiLimit
            // 
            this.dgvMultiLimit.AllowUserToAddRows = false;
            this.dgvMultiLimit.AllowUserToDeleteRows = false;
            this.dgvMultiLimit.RowHeadersVisible = false;
            this.dgvMultiLimit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLimitOn,
            this.colStartX,
            this.colStartY,
            this.colStopX,
            this.colStopY});
            this.dgvMultiLimit.Location = new System.Drawing.Point(12, 70);
            this.dgvMultiLimit.Name = "dgvMultiLimit";
            this.dgvMultiLimit.Size = new System.Drawing.Size(456, 118);
            this.dgvMultiLimit.TabIndex = 7;
            this.dgvMultiLimit.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Limit_Changed);
            // 
            // colLimitOn
            // 
            this.colLimitOn.HeaderText = "On";
            this.colLimitOn.Name = "colLimitOn";
            this.colLimitOn.Width = 40;
            // 
            // colStartX
            // 
            this.colStartX.HeaderText = "Start X";
            this.colStartX.Name = "colStartX";
            this.colStartX.Width = 100;
            // 
            // colStartY
            // 
            this.colStartY.HeaderText = "Start Y";
            this.colStartY.Name = "colStartY";
            this.colStartY.Width = 100;
            // 
            // colStopX
            // 
            this.colStopX.HeaderText = "Stop X";
            this.colStopX.Name = "colStopX";
            this.colStopX.Width = 100;
            // 
            // colStopY
            // 
            this.colStopY.HeaderText = "Stop Y";
            this.colStopY.Name = "colStopY";
            this.colStopY.Width = 100;
            // 
            // grpScale
            // 
            this.grpScale.Controls.Add(this.chkAutoScale);
            this.grpScale.Controls.Add(this.lblTop);
            this.grpScale.Controls.Add(this.txtTop);
            this.grpScale.Controls.Add(this.lblBottom);
            this.grpScale.Controls.Add(this.txtBottom);
            this.grpScale.Location = new System.Drawing.Point(8, 204);
            this.grpScale.Name = "grpScale";
            this.grpScale.Size = new System.Drawing.Size(480, 46);
            this.grpScale.TabIndex = 1;
            this.grpScale.Text = "Scale";
            // 
            // chkAutoScale
            // 
            this.chkAutoScale.AutoSize = true;
            this.chkAutoScale.Location = new System.Drawing.Point(12, 20);
            this.chkAutoScale.Name = "chkAutoScale";
            this.chkAutoScale.Size = new System.Drawing.Size(80, 16);
            this.chkAutoScale.TabIndex = 0;
            this.chkAutoScale.Text = "Auto scale";
            this.chkAutoScale.CheckedChanged += new System.EventHandler(this.Scale_Changed);
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(120, 22);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(24, 12);
            this.lblTop.TabIndex = 1;
            this.lblTop.Text = "Top";
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(160, 18);
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(80, 21);
            this.txtTop.TabIndex = 2;
            this.txtTop.TextChanged += new System.EventHandler(this.Scale_Changed);
            // 
            // lblBottom
            // 
            this.lblBottom.AutoSize = true;
            this.lblBottom.Location = new System.Drawing.Point(260, 22);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Size = new System.Drawing.Size(42, 12);
            this.lblBottom.TabIndex = 3;
            this.lblBottom.Text = "Bottom";
            // 
            // txtBottom
            // 
            this.txtBottom.Location = new System.Drawing.Point(310, 18);
            this.txtBottom.Name = "txtBottom";
            this.txtBottom.Size = new System.Drawing.Size(80, 21);
            this.txtBottom.TabIndex = 4;
            this.txtBottom.TextChanged += new System.EventHandler(this.Scale_Changed);
            // 
            // grpUnit
            // 
            this.grpUnit.Controls.Add(this.rbMetre);
            this.grpUnit.Controls.Add(this.rbFeet);
            this.grpUnit.Location = new System.Drawing.Point(8, 254);
            this.grpUnit.Name = "grpUnit";
            this.grpUnit.Size = new System.Drawing.Size(480, 46);
            this.grpUnit.TabIndex = 2;
            this.grpUnit.Text = "Distance unit";
            // 
            // rbMetre
            // 
            this.rbMetre.AutoSize = true;
            this.rbMetre.Location = new System.Drawing.Point(12, 20);
            this.rbMetre.Name = "rbMetre";
            this.rbMetre.Size = new System.Drawing.Size(60, 16);
            this.rbMetre.TabIndex = 0;
            this.rbMetre.Text = "Metres";
            // 
            // rbFeet
            // 
            this.rbFeet.AutoSize = true;
            this.rbFeet.Location = new System.Drawing.Point(100, 20);
            this.rbFeet.Name = "rbFeet";
            this.rbFeet.Size = new System.Drawing.Size(50, 16);
            this.rbFeet.TabIndex = 1;
            this.rbFeet.Text = "Feet";
            // 
            // dgvMarkers
            // 
            this.dgvMarkers.AllowUserToAddRows = false;
            this.dgvMarkers.AllowUserToDeleteRows = false;
            this.dgvMarkers.RowHeadersVisible = false;
            this.dgvMarkers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMarker,
            this.colMarkerOn,
            this.colPosition,
            this.colDelta,
            this.colDeltaMarker,
            this.colMoveTo});
            this.dgvMarkers.Location = new System.Drawing.Point(8, 8);
            this.dgvMarkers.Name = "dgvMarkers";
            this.dgvMarkers.Size = new System.Drawing.Size(480, 288);
            this.dgvMarkers.TabIndex = 0;
            this.dgvMarkers.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Markers_Changed);
            // 
            // colMarker
            // 
            this.colMarker.ReadOnly = true;
            this.colMarker.HeaderText = "Marker";
            this.colMarker.Name = "colMarker";
            this.colMarker.Width = 50;
            // 
            // colMarkerOn
            // 
            this.colMarkerOn.HeaderText = "On";
            this.colMarkerOn.Name = "colMarkerOn";
            this.colMarkerOn.Width = 40;
            // 
            // colPosition
            // 
            this.colPosition.HeaderText = "Position";
            this.colPosition.Name = "colPosition";
            this.colPosition.Width = 100;
            // 
            // colDelta
            // 
            this.colDelta.HeaderText = "Delta";
            this.colDelta.Name = "colDelta";
            this.colDelta.Width = 45;
            // 
            // colDeltaMarker
            // 
            this.colDeltaMarker.Items.AddRange(new object[] {
            "M1",
            "M2",
            "M3",
            "M4",
            "M5",
            "M6"});
            this.colDeltaMarker.HeaderText = "Delta marker";
            this.colDeltaMarker.Name = "colDeltaMarker";
            this.colDeltaMarker.Width = 90;
            // 
            // colMoveTo
            // 
            this.colMoveTo.Items.AddRange(new object[] {
            "",
            "Peak",
            "Valley"});
            this.colMoveTo.HeaderText = "Move to";
            this.colMoveTo.Name = "colMoveTo";
            this.colMoveTo.Width = 90;
            // 
            // Plot_properties_frm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 378);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Plot_properties_frm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Plot Properties";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMultiLimit)).EndInit();
            this.tpMarkers.ResumeLayout(false);
            this.grpUnit.ResumeLayout(false);
            this.grpUnit.PerformLayout();
            this.grpScale.ResumeLayout(false);
            this.grpScale.PerformLayout();
            this.grpLimit.ResumeLayout(false);
            this.grpLimit.PerformLayout();
            this.tpLimit.ResumeLayout(false);
            this.tpDisplayMode.ResumeLayout(false);
            this.tpDisplayMode.PerformLayout();
            this.tpHeader.ResumeLayout(false);
            this.tpHeader.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpHeader;
        private System.Windows.Forms.TabPage tpDisplayMode;
        private System.Windows.Forms.TabPage tpLimit;
        private System.Windows.Forms.TabPage tpMarkers;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblSubtitle;
        private System.Windows.Forms.TextBox txtSubtitle;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.TextBox txtOperator;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label lblTelephone;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblSite;
        private System.Windows.Forms.TextBox txtSite;
        private System.Windows.Forms.Label lblCable;
        private System.Windows.Forms.TextBox txtCable;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.RadioButton rbReturnLoss;
        private System.Windows.Forms.RadioButton rbVSWR;
        private System.Windows.Forms.RadioButton rbRho;
        private System.Windows.Forms.RadioButton rbCableLoss;
        private System.Windows.Forms.GroupBox grpLimit;
        private System.Windows.Forms.RadioButton rbLimitOff;
        private System.Windows.Forms.RadioButton rbSingleLimit;
        private System.Windows.Forms.RadioButton rbMultiLimit;
        private System.Windows.Forms.CheckBox chkLimit1;
        private System.Windows.Forms.TextBox txtLimit1;
        private System.Windows.Forms.CheckBox chkLimit2;
        private System.Windows.Forms.TextBox txtLimit2;
        private System.Windows.Forms.DataGridView dgvMultiLimit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colLimitOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartY;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStopX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStopY;
        private System.Windows.Forms.GroupBox grpScale;
        private System.Windows.Forms.CheckBox chkAutoScale;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.TextBox txtTop;
        private System.Windows.Forms.Label lblBottom;
        private System.Windows.Forms.TextBox txtBottom;
        private System.Windows.Forms.GroupBox grpUnit;
        private System.Windows.Forms.RadioButton rbMetre;
        private System.Windows.Forms.RadioButton rbFeet;
        private System.Windows.Forms.DataGridView dgvMarkers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarker;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colMarkerOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPosition;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDelta;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDeltaMarker;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMoveTo;
    }
}
