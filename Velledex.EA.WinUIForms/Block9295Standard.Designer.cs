namespace Velledex.EA.WinUIForms {
    partial class Block9295Standard {

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.group0 = new System.Windows.Forms.GroupBox();
            this.group1 = new System.Windows.Forms.GroupBox();
            this.group3 = new System.Windows.Forms.GroupBox();
            this.group2 = new System.Windows.Forms.GroupBox();
            this.group4 = new System.Windows.Forms.GroupBox();
            this.layout0 = new System.Windows.Forms.TableLayoutPanel();
            this.layout1 = new System.Windows.Forms.TableLayoutPanel();
            this.layout2 = new System.Windows.Forms.TableLayoutPanel();
            this.layout3 = new System.Windows.Forms.TableLayoutPanel();
            this.layout4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNPS = new System.Windows.Forms.Label();
            this.cbNPS = new System.Windows.Forms.ComboBox();
            this.lblNPSUnit = new System.Windows.Forms.Label();
            this.lblPS = new System.Windows.Forms.Label();
            this.cbPS = new System.Windows.Forms.ComboBox();
            this.lblMTDiameter = new System.Windows.Forms.Label();
            this.tbMTDiameter = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblMTDiameterUnit = new System.Windows.Forms.Label();
            this.lblMTAt = new System.Windows.Forms.Label();
            this.tbMTTemp = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblMTTemp = new System.Windows.Forms.Label();
            this.lblMTMatl = new System.Windows.Forms.Label();
            this.cbMTMatl = new System.Windows.Forms.ComboBox();
            this.lblBest = new System.Windows.Forms.Label();
            this.lblCalibrationFactor = new System.Windows.Forms.Label();
            this.tbCalibrationFactor = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblStandardBeta = new System.Windows.Forms.Label();
            this.cbStandardBeta = new System.Windows.Forms.ComboBox();
            this.lblEquivalentOrificeBore = new System.Windows.Forms.Label();
            this.tbEquivalentOrificeBore = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblEquivalentOrificeBoreUnit = new System.Windows.Forms.Label();
            this.lblOrificeMatl = new System.Windows.Forms.Label();
            this.cbOrificeMatl = new System.Windows.Forms.ComboBox();
            // 
            // group0
            // 
            this.group0.Controls.Add(this.layout0);
            this.group0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new System.Drawing.Size(804, 252);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";
            // 
            // layout0
            // 
            this.layout0.ColumnCount = 2;
            this.layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.layout0.Controls.Add(this.group1, 0, 0);
            this.layout0.Controls.Add(this.group3, 0, 1);
            this.layout0.Controls.Add(this.group2, 1, 0);
            this.layout0.Controls.Add(this.group4, 1, 1);
            this.layout0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout0.Location = new System.Drawing.Point(3, 17);
            this.layout0.Name = "layout0";
            this.layout0.RowCount = 2;
            this.layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout0.Size = new System.Drawing.Size(798, 232);
            // 
            // group1
            // 
            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(512, 110);
            this.group1.TabStop = false;
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(274, 110);
            this.group2.TabStop = false;
            // 
            // group3
            // 
            this.group3.Controls.Add(this.layout3);
            this.group3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(512, 110);
            this.group3.TabStop = false;
            // 
            // group4
            // 
            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group4.Location = new System.Drawing.Point(521, 119);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(274, 110);
            this.group4.TabStop = false;
            // 
            // layout1
            // 
            this.layout1.ColumnCount = 10;
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.layout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout1.Location = new System.Drawing.Point(3, 17);
            this.layout1.Name = "layout1";
            this.layout1.RowCount = 3;
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.Size = new System.Drawing.Size(506, 90);
            // 
            // layout2
            // 
            this.layout2.ColumnCount = 5;
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout2.Location = new System.Drawing.Point(3, 17);
            this.layout2.Name = "layout2";
            this.layout2.RowCount = 3;
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.Size = new System.Drawing.Size(506, 90);
            // 
            // layout3
            // 
            this.layout3.ColumnCount = 10;
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.layout3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout3.Location = new System.Drawing.Point(3, 17);
            this.layout3.Name = "layout3";
            this.layout3.RowCount = 3;
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.Size = new System.Drawing.Size(506, 90);
            // 
            // layout4
            // 
            this.layout4.ColumnCount = 5;
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout4.Location = new System.Drawing.Point(3, 17);
            this.layout4.Name = "layout4";
            this.layout4.RowCount = 3;
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.Size = new System.Drawing.Size(506, 90);
            // 
            // lblNPS
            // 
            this.lblNPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNPS.AutoSize = true;
            this.lblNPS.ForeColor = System.Drawing.Color.Black;
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Text = "Nominal pipe size:";
            this.layout1.Controls.Add(this.lblNPS, 0, 0);
            this.layout1.SetColumnSpan(this.lblNPS, 2);
            // 
            // cbNPS
            // 
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_9295";
            this.cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbNPS, 2, 0);
            this.layout1.SetColumnSpan(this.cbNPS, 2);
            // 
            // lblNPSUnit
            // 
            this.lblNPSUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNPSUnit.AutoSize = true;
            this.lblNPSUnit.ForeColor = System.Drawing.Color.Black;
            this.lblNPSUnit.Name = "lblNPSUnit";
            this.lblNPSUnit.Text = "in";
            this.layout1.Controls.Add(this.lblNPSUnit, 4, 0);
            this.layout1.SetColumnSpan(this.lblNPSUnit, 1);
            // 
            // lblPS
            // 
            this.lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";
            this.layout1.Controls.Add(this.lblPS, 5, 0);
            this.layout1.SetColumnSpan(this.lblPS, 2);
            // 
            // cbPS
            // 
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_9295";
            this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbPS, 7, 0);
            this.layout1.SetColumnSpan(this.cbPS, 2);
            std_GroupType20 = new GroupType20(lblNPS, cbNPS, lblNPSUnit, lblPS, cbPS);
            // 
            // lblMTDiameter
            // 
            this.lblMTDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);
            // 
            // tbMTDiameter
            // 
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_9295";
            this.tbMTDiameter.Name = "tbMTDiameter";
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatString = "";
            this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.EnterMoveNextControl = true;
            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);
            // 
            // lblMTDiameterUnit
            // 
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_9295";
            this.lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);
            // 
            // lblMTAt
            // 
            this.lblMTAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = System.Drawing.Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);
            // 
            // tbMTTemp
            // 
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_9295";
            this.tbMTTemp.Name = "tbMTTemp";
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatString = "";
            this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.EnterMoveNextControl = true;
            this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);
            // 
            // lblMTTemp
            // 
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_9295";
            this.lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);

            std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit,
                                                lblMTAt, tbMTTemp, lblMTTemp);
            // 
            // lblMTMatl
            // 
            this.lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);
            // 
            // cbMTMatl
            // 
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_9295";
            this.cbMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);
            // 
            // lblBest
            // 
            this.lblBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);

            std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl,lblBest);

            // 
            // lblCalibrationFactor
            // 
            this.lblCalibrationFactor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCalibrationFactor.AutoSize = true;
            this.lblCalibrationFactor.Name = "lblCalibrationFactor";
            this.lblCalibrationFactor.Text = "Calibration Factor:";
            this.lblCalibrationFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout2.Controls.Add(this.lblCalibrationFactor, 0, 0);
            this.layout2.SetColumnSpan(this.lblCalibrationFactor, 2);
            // 
            // tbCalibrationFactor
            // 
            this.tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_9295";
            this.tbCalibrationFactor.Name = "tbCalibrationFactor";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbCalibrationFactor.Properties.EditFormat.FormatString = "";
            this.tbCalibrationFactor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbCalibrationFactor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbCalibrationFactor.EnterMoveNextControl = true;
            this.layout2.Controls.Add(this.tbCalibrationFactor, 2, 0);
            this.layout2.SetColumnSpan(this.tbCalibrationFactor, 2);

            std_GroupType9 = new GroupType9(lblCalibrationFactor, tbCalibrationFactor);

            // 
            // lblStandardBeta
            // 
            this.lblStandardBeta.AutoSize = true;
            this.lblStandardBeta.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStandardBeta.Name = "lblStandardBeta";
            this.lblStandardBeta.Text = "Standard beta:";
            this.lblStandardBeta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblStandardBeta, 0, 0);
            this.layout3.SetColumnSpan(this.lblStandardBeta, 2);
            // 
            // cbStandardBeta
            // 
            this.cbStandardBeta.AccessibleName = "pe_pzStandardBeta_9295";
            this.cbStandardBeta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandardBeta.FormattingEnabled = true;
            this.cbStandardBeta.Name = "cbStandardBeta";
            this.cbStandardBeta.SelectedIndex = -1;
            this.layout3.Controls.Add(this.cbStandardBeta, 2, 0);
            this.layout3.SetColumnSpan(this.cbStandardBeta, 2);
            // 
            // lblEquivalentOrificeBore
            // 
            this.lblEquivalentOrificeBore.AutoSize = true;
            this.lblEquivalentOrificeBore.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEquivalentOrificeBore.Name = "lblEquivalentOrificeBore";
            this.lblEquivalentOrificeBore.Text = "Equivalent orifice bore:";
            this.lblEquivalentOrificeBore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblEquivalentOrificeBore, 4, 0);
            this.layout3.SetColumnSpan(this.lblEquivalentOrificeBore, 3);
            // 
            // tbEquivalentOrificeBore
            // 
            this.tbEquivalentOrificeBore.AccessibleName = "pe_pzEquivalentOrificeBore_9295";
            this.tbEquivalentOrificeBore.Name = "tbEquivalentOrificeBore";
            this.tbEquivalentOrificeBore.Properties.DisplayFormat.FormatString = "F4";
            this.tbEquivalentOrificeBore.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbEquivalentOrificeBore.Properties.EditFormat.FormatString = "";
            this.tbEquivalentOrificeBore.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbEquivalentOrificeBore.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbEquivalentOrificeBore.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbEquivalentOrificeBore.EnterMoveNextControl = true;
            this.layout3.Controls.Add(this.tbEquivalentOrificeBore, 7, 0);
            this.layout3.SetColumnSpan(this.tbEquivalentOrificeBore, 2);
            // 
            // lblEquivalentOrificeBoreUnit
            // 
            this.lblEquivalentOrificeBoreUnit.AccessibleName = "pe_pzEquivalentOrificeBoreUnit_9295";
            this.lblEquivalentOrificeBoreUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEquivalentOrificeBoreUnit.AutoSize = true;
            this.lblEquivalentOrificeBoreUnit.ForeColor = System.Drawing.Color.Black;
            this.lblEquivalentOrificeBoreUnit.Name = "lblEquivalentOrificeBoreUnit";
            this.lblEquivalentOrificeBoreUnit.Text = "in";
            this.lblEquivalentOrificeBoreUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout3.Controls.Add(this.lblEquivalentOrificeBoreUnit, 9, 0);
            this.layout3.SetColumnSpan(this.lblEquivalentOrificeBoreUnit, 1);

            std_GroupType19 = new GroupType19(lblStandardBeta, cbStandardBeta,
                                                lblEquivalentOrificeBore, tbEquivalentOrificeBore,
                                                lblEquivalentOrificeBoreUnit);

            // 
            // lblOrificeMatl
            // 
            this.lblOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);
            // 
            // cbOrificeMatl
            // 
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_9295";
            this.cbOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);

            std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);

            // 
            // Block9295Standard
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);

        }

        #endregion

        public void SetGroupBox4Visibility(bool visible) {
            this.group4.Visible = visible;
        }

        private System.Windows.Forms.GroupBox group0;
        private System.Windows.Forms.GroupBox group1;
        private System.Windows.Forms.GroupBox group3;
        private System.Windows.Forms.GroupBox group2;
        private System.Windows.Forms.GroupBox group4;
        private System.Windows.Forms.TableLayoutPanel layout0;
        private System.Windows.Forms.TableLayoutPanel layout1;
        private System.Windows.Forms.TableLayoutPanel layout2;
        private System.Windows.Forms.TableLayoutPanel layout3;
        private System.Windows.Forms.TableLayoutPanel layout4;
        private System.Windows.Forms.Label lblNPS;
        private System.Windows.Forms.ComboBox cbNPS;
        private System.Windows.Forms.Label lblNPSUnit;
        private System.Windows.Forms.Label lblPS;
        private System.Windows.Forms.ComboBox cbPS;
        private System.Windows.Forms.Label lblMTDiameter;
        private WinUIControls.EATextEdit tbMTDiameter;
        private System.Windows.Forms.Label lblMTDiameterUnit;
        private System.Windows.Forms.Label lblMTAt;
        private WinUIControls.EATextEdit tbMTTemp;
        private System.Windows.Forms.Label lblMTTemp;
        private System.Windows.Forms.Label lblMTMatl;
        private System.Windows.Forms.ComboBox cbMTMatl;
        private System.Windows.Forms.Label lblBest;
        private System.Windows.Forms.Label lblCalibrationFactor;
        private WinUIControls.EATextEdit tbCalibrationFactor;
        private System.Windows.Forms.Label lblStandardBeta;
        private System.Windows.Forms.ComboBox cbStandardBeta;
        private System.Windows.Forms.Label lblEquivalentOrificeBore;
        private WinUIControls.EATextEdit tbEquivalentOrificeBore;
        private System.Windows.Forms.Label lblEquivalentOrificeBoreUnit;
        private System.Windows.Forms.Label lblOrificeMatl;
        private System.Windows.Forms.ComboBox cbOrificeMatl;
    }
}
