namespace Velledex.EA.WinUIForms
{
    public partial class Block9195Wedge : EA.WinUIForms.BlockBase
    {
        private System.Windows.Forms.GroupBox group0;
        private System.Windows.Forms.GroupBox group1;
        private System.Windows.Forms.GroupBox group3;
        private System.Windows.Forms.GroupBox group2;
        private System.Windows.Forms.TableLayoutPanel layout0;
        private System.Windows.Forms.TableLayoutPanel layout1;
        private System.Windows.Forms.TableLayoutPanel layout2;
        private System.Windows.Forms.TableLayoutPanel layout3;
        private System.Windows.Forms.Label lblNPS;
        private System.Windows.Forms.ComboBox cbNPS;
        private System.Windows.Forms.Label lblPS;
        private System.Windows.Forms.ComboBox cbPS;
        private System.Windows.Forms.Label lblMTDiameter;
        private System.Windows.Forms.Label lblMTDiameterUnit;
        private System.Windows.Forms.Label lblMTAt;
        private System.Windows.Forms.Label lblMTTemp;
        private System.Windows.Forms.Label lblMTMatl;
        private System.Windows.Forms.ComboBox cbMTMatl;
        private System.Windows.Forms.Label lblBest;
        private System.Windows.Forms.Label lblOrificeDiameter;
        private System.Windows.Forms.Label lblOrificeDiameterUnit;
        private System.Windows.Forms.Label lblOrificeAt;
        private System.Windows.Forms.Label lblOrificeTemp;
        private System.Windows.Forms.Label lblOrificeMatl;
        private System.Windows.Forms.ComboBox cbOrificeMatl;
        private System.Windows.Forms.GroupBox group4;
        private System.Windows.Forms.TableLayoutPanel layout4;
        private Velledex.EA.WinUIControls.EATextEdit tbCalibrationFactor;
        private System.Windows.Forms.Label lblCalibrationFactor;
        private WinUIControls.EATextEdit tbMTDiameter;
        private WinUIControls.EATextEdit tbMTTemp;
        private WinUIControls.EATextEdit tbOrificeDiameter;
        private WinUIControls.EATextEdit tbOrificeTemp;


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            group0 = new System.Windows.Forms.GroupBox();
            layout0 = new System.Windows.Forms.TableLayoutPanel();
            group1 = new System.Windows.Forms.GroupBox();
            layout1 = new System.Windows.Forms.TableLayoutPanel();
            lblNPS = new System.Windows.Forms.Label();
            cbNPS = new System.Windows.Forms.ComboBox();
            lblPS = new System.Windows.Forms.Label();
            cbPS = new System.Windows.Forms.ComboBox();
            lblMTDiameter = new System.Windows.Forms.Label();
            tbMTDiameter = new WinUIControls.EATextEdit();
            lblMTDiameterUnit = new System.Windows.Forms.Label();
            lblMTAt = new System.Windows.Forms.Label();
            tbMTTemp = new WinUIControls.EATextEdit();
            lblMTTemp = new System.Windows.Forms.Label();
            lblMTMatl = new System.Windows.Forms.Label();
            cbMTMatl = new System.Windows.Forms.ComboBox();
            lblBest = new System.Windows.Forms.Label();
            group3 = new System.Windows.Forms.GroupBox();
            layout3 = new System.Windows.Forms.TableLayoutPanel();
            lblOrificeDiameter = new System.Windows.Forms.Label();
            tbOrificeDiameter = new WinUIControls.EATextEdit();
            lblOrificeDiameterUnit = new System.Windows.Forms.Label();
            lblOrificeAt = new System.Windows.Forms.Label();
            tbOrificeTemp = new WinUIControls.EATextEdit();
            lblOrificeTemp = new System.Windows.Forms.Label();
            lblOrificeMatl = new System.Windows.Forms.Label();
            cbOrificeMatl = new System.Windows.Forms.ComboBox();
            group2 = new System.Windows.Forms.GroupBox();
            layout2 = new System.Windows.Forms.TableLayoutPanel();
            tbCalibrationFactor = new WinUIControls.EATextEdit();
            lblCalibrationFactor = new System.Windows.Forms.Label();
            group4 = new System.Windows.Forms.GroupBox();
            layout4 = new System.Windows.Forms.TableLayoutPanel();
            group0.SuspendLayout();
            layout0.SuspendLayout();
            group1.SuspendLayout();
            layout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbMTDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbMTTemp.Properties)).BeginInit();
            group3.SuspendLayout();
            layout3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbOrificeDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbOrificeTemp.Properties)).BeginInit();
            group2.SuspendLayout();
            layout2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbCalibrationFactor.Properties)).BeginInit();
            group4.SuspendLayout();
            SuspendLayout();
            // 
            // group0
            // 
            group0.Controls.Add(layout0);
            group0.Dock = System.Windows.Forms.DockStyle.Fill;
            group0.Location = new System.Drawing.Point(0, 0);
            group0.Name = "group0";
            group0.Size = new System.Drawing.Size(804, 252);
            group0.TabIndex = 0;
            group0.TabStop = false;
            group0.Text = "Primary Element Sizing";
            // 
            // layout0
            // 
            layout0.ColumnCount = 2;
            layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            layout0.Controls.Add(group1, 0, 0);
            layout0.Controls.Add(group3, 0, 1);
            layout0.Controls.Add(group2, 1, 0);
            layout0.Controls.Add(group4, 1, 1);
            layout0.Dock = System.Windows.Forms.DockStyle.Fill;
            layout0.Location = new System.Drawing.Point(3, 17);
            layout0.Name = "layout0";
            layout0.RowCount = 2;
            layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            layout0.Size = new System.Drawing.Size(798, 232);
            layout0.TabIndex = 0;
            // 
            // group1
            // 
            group1.Controls.Add(layout1);
            group1.Dock = System.Windows.Forms.DockStyle.Fill;
            group1.Location = new System.Drawing.Point(3, 3);
            group1.Name = "group1";
            group1.Size = new System.Drawing.Size(472, 110);
            group1.TabIndex = 0;
            group1.TabStop = false;
            // 
            // layout1
            // 
            layout1.ColumnCount = 10;
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            layout1.Controls.Add(lblNPS, 0, 0);
            layout1.Controls.Add(cbNPS, 2, 0);
            layout1.Controls.Add(lblPS, 4, 0);
            layout1.Controls.Add(cbPS, 6, 0);
            layout1.Controls.Add(lblMTDiameter, 0, 1);
            layout1.Controls.Add(tbMTDiameter, 2, 1);
            layout1.Controls.Add(lblMTDiameterUnit, 4, 1);
            layout1.Controls.Add(lblMTAt, 5, 1);
            layout1.Controls.Add(tbMTTemp, 6, 1);
            layout1.Controls.Add(lblMTTemp, 8, 1);
            layout1.Controls.Add(lblMTMatl, 0, 2);
            layout1.Controls.Add(cbMTMatl, 2, 2);
            layout1.Controls.Add(lblBest, 6, 2);
            layout1.Dock = System.Windows.Forms.DockStyle.Fill;
            layout1.Location = new System.Drawing.Point(3, 17);
            layout1.Name = "layout1";
            layout1.RowCount = 3;
            layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout1.Size = new System.Drawing.Size(466, 90);
            layout1.TabIndex = 0;
            // 
            // lblNPS
            // 
            lblNPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblNPS.AutoSize = true;
            layout1.SetColumnSpan(lblNPS, 2);
            lblNPS.ForeColor = System.Drawing.Color.Black;
            lblNPS.Location = new System.Drawing.Point(20, 8);
            lblNPS.Name = "lblNPS";
            lblNPS.Size = new System.Drawing.Size(92, 13);
            lblNPS.TabIndex = 0;
            lblNPS.Text = "Nominal pipe size:";
            // 
            // cbNPS
            // 
            cbNPS.AccessibleName = "pe_pzNomPipeSize_wedge";
            layout1.SetColumnSpan(cbNPS, 2);
            cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbNPS.FormattingEnabled = true;
            cbNPS.Location = new System.Drawing.Point(118, 3);
            cbNPS.Name = "cbNPS";
            cbNPS.Size = new System.Drawing.Size(86, 21);
            cbNPS.TabIndex = 1;
            // 
            // lblPS
            // 
            lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblPS.AutoSize = true;
            layout1.SetColumnSpan(lblPS, 2);
            lblPS.ForeColor = System.Drawing.Color.Black;
            lblPS.Location = new System.Drawing.Point(220, 8);
            lblPS.Name = "lblPS";
            lblPS.Size = new System.Drawing.Size(76, 13);
            lblPS.TabIndex = 2;
            lblPS.Text = "Pipe schedule:";
            // 
            // cbPS
            // 
            cbPS.AccessibleName = "pe_pzPipeSchedule_wedge";
            layout1.SetColumnSpan(cbPS, 2);
            cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPS.FormattingEnabled = true;
            cbPS.Location = new System.Drawing.Point(302, 3);
            cbPS.Name = "cbPS";
            cbPS.Size = new System.Drawing.Size(86, 21);
            cbPS.TabIndex = 3;
            // 
            // lblMTDiameter
            // 
            lblMTDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMTDiameter.AutoSize = true;
            layout1.SetColumnSpan(lblMTDiameter, 2);
            lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            lblMTDiameter.Location = new System.Drawing.Point(7, 32);
            lblMTDiameter.Name = "lblMTDiameter";
            lblMTDiameter.Size = new System.Drawing.Size(105, 26);
            lblMTDiameter.TabIndex = 4;
            lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMTDiameter
            // 
            layout1.SetColumnSpan(tbMTDiameter, 2);
            tbMTDiameter.EnterMoveNextControl = true;
            tbMTDiameter.Location = new System.Drawing.Point(118, 33);
            tbMTDiameter.Name = "tbMTDiameter";
            tbMTDiameter.Properties.AccessibleName = "pe_pzMeterTubeDiam_wedge";
            tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            tbMTDiameter.Size = new System.Drawing.Size(86, 22);
            tbMTDiameter.TabIndex = 5;
            // 
            // lblMTDiameterUnit
            // 
            lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_wedge";
            lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMTDiameterUnit.AutoSize = true;
            lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            lblMTDiameterUnit.Location = new System.Drawing.Point(210, 38);
            lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            lblMTDiameterUnit.Size = new System.Drawing.Size(30, 13);
            lblMTDiameterUnit.TabIndex = 6;
            lblMTDiameterUnit.Text = "UOM";
            lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMTAt
            // 
            lblMTAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMTAt.AutoSize = true;
            lblMTAt.ForeColor = System.Drawing.Color.Black;
            lblMTAt.Location = new System.Drawing.Point(279, 38);
            lblMTAt.Name = "lblMTAt";
            lblMTAt.Size = new System.Drawing.Size(17, 13);
            lblMTAt.TabIndex = 7;
            lblMTAt.Text = "at";
            lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMTTemp
            // 
            layout1.SetColumnSpan(tbMTTemp, 2);
            tbMTTemp.EnterMoveNextControl = true;
            tbMTTemp.Location = new System.Drawing.Point(302, 33);
            tbMTTemp.Name = "tbMTTemp";
            tbMTTemp.Properties.AccessibleName = "pe_pzMeterTubeTemp_wedge";
            tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            tbMTTemp.Size = new System.Drawing.Size(86, 22);
            tbMTTemp.TabIndex = 8;
            // 
            // lblMTTemp
            // 
            lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_wedge";
            lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMTTemp.AutoSize = true;
            lblMTTemp.ForeColor = System.Drawing.Color.Black;
            lblMTTemp.Location = new System.Drawing.Point(394, 38);
            lblMTTemp.Name = "lblMTTemp";
            lblMTTemp.Size = new System.Drawing.Size(30, 13);
            lblMTTemp.TabIndex = 9;
            lblMTTemp.Text = "UOM";
            lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMTMatl
            // 
            lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMTMatl.AutoSize = true;
            layout1.SetColumnSpan(lblMTMatl, 2);
            lblMTMatl.Location = new System.Drawing.Point(12, 68);
            lblMTMatl.Name = "lblMTMatl";
            lblMTMatl.Size = new System.Drawing.Size(100, 13);
            lblMTMatl.TabIndex = 10;
            lblMTMatl.Text = "Pipe spool material:";
            lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMTMatl
            // 
            cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_wedge";
            cbMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            layout1.SetColumnSpan(cbMTMatl, 3);
            cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMTMatl.FormattingEnabled = true;
            cbMTMatl.Location = new System.Drawing.Point(118, 64);
            cbMTMatl.Name = "cbMTMatl";
            cbMTMatl.Size = new System.Drawing.Size(132, 21);
            cbMTMatl.TabIndex = 11;
            // 
            // lblBest
            // 
            layout1.SetColumnSpan(lblBest, 4);
            lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
            lblBest.Location = new System.Drawing.Point(302, 60);
            lblBest.Name = "lblBest";
            lblBest.Size = new System.Drawing.Size(161, 30);
            lblBest.TabIndex = 12;
            lblBest.Text = "For best results enter actual pipe/meter tube ID";
            // 
            // std_GroupType1
            // 
            this.std_GroupType1 = new Velledex.EA.WinUIForms.GroupType1(lblNPS, cbNPS, lblPS, cbPS);

            //
            // std_GroupType3
            //
            this.std_GroupType3 = new Velledex.EA.WinUIForms.GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);

            //
            // std_GroupType5
            //
            this.std_GroupType5 = new Velledex.EA.WinUIForms.GroupType5(lblMTMatl, cbMTMatl, lblBest);

            // 
            // group3
            // 
            group3.Controls.Add(layout3);
            group3.Dock = System.Windows.Forms.DockStyle.Fill;
            group3.Location = new System.Drawing.Point(3, 119);
            group3.Name = "group3";
            group3.Size = new System.Drawing.Size(472, 110);
            group3.TabIndex = 1;
            group3.TabStop = false;
            // 
            // layout3
            // 
            layout3.ColumnCount = 10;
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            layout3.Controls.Add(lblOrificeDiameter, 0, 0);
            layout3.Controls.Add(tbOrificeDiameter, 2, 0);
            layout3.Controls.Add(lblOrificeDiameterUnit, 4, 0);
            layout3.Controls.Add(lblOrificeAt, 5, 0);
            layout3.Controls.Add(tbOrificeTemp, 6, 0);
            layout3.Controls.Add(lblOrificeTemp, 8, 0);
            layout3.Controls.Add(lblOrificeMatl, 0, 1);
            layout3.Controls.Add(cbOrificeMatl, 2, 1);
            layout3.Dock = System.Windows.Forms.DockStyle.Fill;
            layout3.Location = new System.Drawing.Point(3, 17);
            layout3.Name = "layout3";
            layout3.RowCount = 3;
            layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout3.Size = new System.Drawing.Size(466, 90);
            layout3.TabIndex = 0;
            // 
            // lblOrificeDiameter
            // 
            lblOrificeDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblOrificeDiameter.AutoSize = true;
            layout3.SetColumnSpan(lblOrificeDiameter, 2);
            lblOrificeDiameter.Location = new System.Drawing.Point(25, 8);
            lblOrificeDiameter.Name = "lblOrificeDiameter";
            lblOrificeDiameter.Size = new System.Drawing.Size(87, 13);
            lblOrificeDiameter.TabIndex = 0;
            lblOrificeDiameter.Text = "Orifice diameter:";
            lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOrificeDiameter
            // 
            layout3.SetColumnSpan(tbOrificeDiameter, 2);
            tbOrificeDiameter.EnterMoveNextControl = true;
            tbOrificeDiameter.Location = new System.Drawing.Point(118, 3);
            tbOrificeDiameter.Name = "tbOrificeDiameter";
            tbOrificeDiameter.Properties.AccessibleName = "pe_pzOrfDiam_wedge";
            tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
            tbOrificeDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            tbOrificeDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            tbOrificeDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            tbOrificeDiameter.Size = new System.Drawing.Size(86, 22);
            tbOrificeDiameter.TabIndex = 1;
            // 
            // lblOrificeDiameterUnit
            // 
            lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_wedge";
            lblOrificeDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblOrificeDiameterUnit.AutoSize = true;
            lblOrificeDiameterUnit.Location = new System.Drawing.Point(210, 8);
            lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
            lblOrificeDiameterUnit.Size = new System.Drawing.Size(30, 13);
            lblOrificeDiameterUnit.TabIndex = 2;
            lblOrificeDiameterUnit.Text = "UOM";
            lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrificeAt
            // 
            lblOrificeAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblOrificeAt.AutoSize = true;
            lblOrificeAt.Location = new System.Drawing.Point(279, 8);
            lblOrificeAt.Name = "lblOrificeAt";
            lblOrificeAt.Size = new System.Drawing.Size(17, 13);
            lblOrificeAt.TabIndex = 3;
            lblOrificeAt.Text = "at";
            lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOrificeTemp
            // 
            layout3.SetColumnSpan(tbOrificeTemp, 2);
            tbOrificeTemp.EnterMoveNextControl = true;
            tbOrificeTemp.Location = new System.Drawing.Point(302, 3);
            tbOrificeTemp.Name = "tbOrificeTemp";
            tbOrificeTemp.Properties.AccessibleName = "pe_pzOrfTemp_wedge";
            tbOrificeTemp.Properties.DisplayFormat.FormatString = "F2";
            tbOrificeTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            tbOrificeTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            tbOrificeTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            tbOrificeTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            tbOrificeTemp.Size = new System.Drawing.Size(86, 22);
            tbOrificeTemp.TabIndex = 4;
            // 
            // lblOrificeTemp
            // 
            lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_wedge";
            lblOrificeTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblOrificeTemp.AutoSize = true;
            lblOrificeTemp.Location = new System.Drawing.Point(394, 8);
            lblOrificeTemp.Name = "lblOrificeTemp";
            lblOrificeTemp.Size = new System.Drawing.Size(30, 13);
            lblOrificeTemp.TabIndex = 5;
            lblOrificeTemp.Text = "UOM";
            lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrificeMatl
            // 
            lblOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblOrificeMatl.AutoSize = true;
            layout3.SetColumnSpan(lblOrificeMatl, 2);
            lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            lblOrificeMatl.Location = new System.Drawing.Point(30, 32);
            lblOrificeMatl.Name = "lblOrificeMatl";
            lblOrificeMatl.Size = new System.Drawing.Size(82, 26);
            lblOrificeMatl.TabIndex = 6;
            lblOrificeMatl.Text = "Wedge element material:";
            lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOrificeMatl
            // 
            cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_wedge";
            cbOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            layout3.SetColumnSpan(cbOrificeMatl, 3);
            cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbOrificeMatl.FormattingEnabled = true;
            cbOrificeMatl.Location = new System.Drawing.Point(118, 34);
            cbOrificeMatl.Name = "cbOrificeMatl";
            cbOrificeMatl.Size = new System.Drawing.Size(132, 21);
            cbOrificeMatl.TabIndex = 7;
            // 
            // group2
            // 
            group2.Controls.Add(layout2);
            group2.Dock = System.Windows.Forms.DockStyle.Fill;
            group2.Location = new System.Drawing.Point(481, 3);
            group2.Name = "group2";
            group2.Size = new System.Drawing.Size(314, 110);
            group2.TabIndex = 2;
            group2.TabStop = false;
            //
            // std_GroupType10
            //
            this.std_GroupType10 = new GroupType10(lblOrificeDiameter, tbOrificeDiameter, lblOrificeDiameterUnit, lblOrificeAt, tbOrificeTemp, lblOrificeTemp);
            //
            // std_GroupType7
            //
            this.std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);
            // 
            // layout2
            // 
            layout2.ColumnCount = 5;
            layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            layout2.Controls.Add(tbCalibrationFactor, 2, 0);
            layout2.Controls.Add(lblCalibrationFactor, 0, 0);
            layout2.Dock = System.Windows.Forms.DockStyle.Fill;
            layout2.Location = new System.Drawing.Point(3, 17);
            layout2.Name = "layout2";
            layout2.RowCount = 3;
            layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout2.Size = new System.Drawing.Size(308, 90);
            layout2.TabIndex = 0;
            // 
            // tbCalibrationFactor
            // 
            layout2.SetColumnSpan(tbCalibrationFactor, 2);
            tbCalibrationFactor.EnterMoveNextControl = true;
            tbCalibrationFactor.Location = new System.Drawing.Point(102, 3);
            tbCalibrationFactor.Name = "tbCalibrationFactor";
            tbCalibrationFactor.Properties.AccessibleName = "pe_pzOrfDiam_wedge";
            tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
            tbCalibrationFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            tbCalibrationFactor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            tbCalibrationFactor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            tbCalibrationFactor.Size = new System.Drawing.Size(86, 22);
            tbCalibrationFactor.TabIndex = 3;
            tbCalibrationFactor.EditValueChanged += tbCalibrationFactor_EditValueChanged;
            // 
            // lblCalibrationFactor
            // 
            lblCalibrationFactor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblCalibrationFactor.AutoSize = true;
            layout2.SetColumnSpan(lblCalibrationFactor, 2);
            lblCalibrationFactor.Location = new System.Drawing.Point(38, 2);
            lblCalibrationFactor.Name = "lblCalibrationFactor";
            lblCalibrationFactor.Size = new System.Drawing.Size(58, 26);
            lblCalibrationFactor.TabIndex = 2;
            lblCalibrationFactor.Text = "Calibration Factor:";
            lblCalibrationFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblCalibrationFactor.Click += lblCalibrationFactor_Click;
            // 
            // std_GroupType9
            // 
            this.std_GroupType9 = new Velledex.EA.WinUIForms.GroupType9(lblCalibrationFactor, tbCalibrationFactor);
            // 
            // group4
            // 
            group4.Controls.Add(layout4);
            group4.Dock = System.Windows.Forms.DockStyle.Fill;
            group4.Location = new System.Drawing.Point(481, 119);
            group4.Name = "group4";
            group4.Size = new System.Drawing.Size(314, 110);
            group4.TabIndex = 3;
            group4.TabStop = false;
            // 
            // layout4
            // 
            layout4.ColumnCount = 5;
            layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            layout4.Dock = System.Windows.Forms.DockStyle.Fill;
            layout4.Location = new System.Drawing.Point(3, 17);
            layout4.Name = "layout4";
            layout4.RowCount = 3;
            layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout4.Size = new System.Drawing.Size(308, 90);
            layout4.TabIndex = 0;
            // 
            // Block9195Wedge
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "Block9195Wedge";
            Size = new System.Drawing.Size(804, 252);
            group0.ResumeLayout(false);
            layout0.ResumeLayout(false);
            group1.ResumeLayout(false);
            layout1.ResumeLayout(false);
            layout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbMTDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbMTTemp.Properties)).EndInit();
            group3.ResumeLayout(false);
            layout3.ResumeLayout(false);
            layout3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbOrificeDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbOrificeTemp.Properties)).EndInit();
            group2.ResumeLayout(false);
            layout2.ResumeLayout(false);
            layout2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbCalibrationFactor.Properties)).EndInit();
            group4.ResumeLayout(false);
            ResumeLayout(false);
        }

		public void SetGroupBox4Visibility(bool visible)
		{
			group4.Visible = visible;
		}


        #endregion
    }
}
