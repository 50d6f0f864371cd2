namespace Velledex.EA.WinUIForms
{
    partial class OpCondDefaultBlock
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.GroupBox operatingConditionsGroup;
        public DevExpress.XtraEditors.LabelControl assistLbl;
        public DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.LabelControl pressureRangeUnitLbl;
        public Velledex.EA.WinUIControls.EATextEdit pressHighEdit;
        public Velledex.EA.WinUIControls.EATextEdit pressLowEdit;
        public DevExpress.XtraEditors.LabelControl nominalOperatingPressureUnitLbl;
        public Velledex.EA.WinUIControls.EATextEdit pressNomEdit;
        public DevExpress.XtraEditors.LabelControl temperatureRangeUnitLbl;
        public Velledex.EA.WinUIControls.EATextEdit tempHighEdit;
        public DevExpress.XtraEditors.LabelControl labelControl6;
        public Velledex.EA.WinUIControls.EATextEdit tempLowEdit;
        public DevExpress.XtraEditors.LabelControl nominalOperatingTemperatureUnitLbl;
        public Velledex.EA.WinUIControls.EATextEdit tempNomEdit;
        public DevExpress.XtraEditors.LabelControl labelControl8;
        public DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraEditors.LabelControl labelControl7;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.operatingConditionsGroup = new System.Windows.Forms.GroupBox();
            this.assistLbl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pressureRangeUnitLbl = new DevExpress.XtraEditors.LabelControl();
            this.pressHighEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.pressLowEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.nominalOperatingPressureUnitLbl = new DevExpress.XtraEditors.LabelControl();
            this.pressNomEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.temperatureRangeUnitLbl = new DevExpress.XtraEditors.LabelControl();
            this.tempHighEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tempLowEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.nominalOperatingTemperatureUnitLbl = new DevExpress.XtraEditors.LabelControl();
            this.tempNomEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.operatingConditionsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressHighEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressLowEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressNomEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempHighEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempLowEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempNomEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // operatingConditionsGroup
            // 
            this.operatingConditionsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.operatingConditionsGroup.Controls.Add(this.assistLbl);
            this.operatingConditionsGroup.Controls.Add(this.labelControl11);
            this.operatingConditionsGroup.Controls.Add(this.labelControl2);
            this.operatingConditionsGroup.Controls.Add(this.labelControl3);
            this.operatingConditionsGroup.Controls.Add(this.pressureRangeUnitLbl);
            this.operatingConditionsGroup.Controls.Add(this.pressHighEdit);
            this.operatingConditionsGroup.Controls.Add(this.labelControl7);
            this.operatingConditionsGroup.Controls.Add(this.pressLowEdit);
            this.operatingConditionsGroup.Controls.Add(this.nominalOperatingPressureUnitLbl);
            this.operatingConditionsGroup.Controls.Add(this.pressNomEdit);
            this.operatingConditionsGroup.Controls.Add(this.labelControl8);
            this.operatingConditionsGroup.Controls.Add(this.temperatureRangeUnitLbl);
            this.operatingConditionsGroup.Controls.Add(this.tempHighEdit);
            this.operatingConditionsGroup.Controls.Add(this.labelControl6);
            this.operatingConditionsGroup.Controls.Add(this.tempLowEdit);
            this.operatingConditionsGroup.Controls.Add(this.nominalOperatingTemperatureUnitLbl);
            this.operatingConditionsGroup.Controls.Add(this.tempNomEdit);
            this.operatingConditionsGroup.Controls.Add(this.labelControl4);
            this.operatingConditionsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.operatingConditionsGroup.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (108)))), ((int) (((byte) (121)))), ((int) (((byte) (173)))));
            this.operatingConditionsGroup.Location = new System.Drawing.Point(0, 0);
            this.operatingConditionsGroup.Name = "operatingConditionsGroup";
            this.operatingConditionsGroup.Size = new System.Drawing.Size(804, 129);
            this.operatingConditionsGroup.TabIndex = 5;
            this.operatingConditionsGroup.TabStop = false;
            this.operatingConditionsGroup.Text = "Operating Conditions";
            // 
            // assistLbl
            // 
            this.assistLbl.Location = new System.Drawing.Point(292, 102);
            this.assistLbl.Name = "assistLbl";
            this.assistLbl.Size = new System.Drawing.Size(297, 13);
            this.assistLbl.TabIndex = 30;
            this.assistLbl.Text = "[When finished entering or editing a value press Enter or Tab]";
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.labelControl11.Location = new System.Drawing.Point(436, 20);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(231, 13);
            this.labelControl11.TabIndex = 29;
            this.labelControl11.Text = "Operating ranges for fluid property calculations:";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.labelControl2.Location = new System.Drawing.Point(448, 70);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(0, 13);
            this.labelControl2.TabIndex = 28;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.labelControl3.Location = new System.Drawing.Point(448, 42);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(0, 13);
            this.labelControl3.TabIndex = 27;
            // 
            // pressureRangeUnitLbl
            // 
            this.pressureRangeUnitLbl.AccessibleName = "fs_ocRangePressUnit";
            this.pressureRangeUnitLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pressureRangeUnitLbl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pressureRangeUnitLbl.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.pressureRangeUnitLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.pressureRangeUnitLbl.Location = new System.Drawing.Point(639, 43);
            this.pressureRangeUnitLbl.Name = "pressureRangeUnitLbl";
            this.pressureRangeUnitLbl.Size = new System.Drawing.Size(19, 13);
            this.pressureRangeUnitLbl.TabIndex = 26;
            this.pressureRangeUnitLbl.Text = "psia";
            // 
            // pressHighEdit
            // 
            this.pressHighEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pressHighEdit.EditValue = "";
            this.pressHighEdit.Enabled = false;
            this.pressHighEdit.EnterMoveNextControl = true;
            this.pressHighEdit.Location = new System.Drawing.Point(560, 39);
            this.pressHighEdit.Name = "pressHighEdit";
            this.pressHighEdit.Properties.AccessibleName = "fs_ocPressMaxValue";
            this.pressHighEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.pressHighEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.pressHighEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.pressHighEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pressHighEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.pressHighEdit.Properties.DisplayFormat.FormatString = "F3";
            this.pressHighEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pressHighEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pressHighEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pressHighEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pressHighEdit.Properties.MaxLength = 32;
            this.pressHighEdit.Size = new System.Drawing.Size(73, 22);
            this.pressHighEdit.TabIndex = 7;
            // 
            // labelControl7
            // 
            this.labelControl7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.labelControl7.Location = new System.Drawing.Point(544, 43);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(10, 13);
            this.labelControl7.TabIndex = 24;
            this.labelControl7.Text = "to";
            // 
            // pressLowEdit
            // 
            this.pressLowEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pressLowEdit.EditValue = "";
            this.pressLowEdit.Enabled = false;
            this.pressLowEdit.EnterMoveNextControl = true;
            this.pressLowEdit.Location = new System.Drawing.Point(465, 39);
            this.pressLowEdit.Name = "pressLowEdit";
            this.pressLowEdit.Properties.AccessibleName = "fs_ocPressMinValue";
            this.pressLowEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.pressLowEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.pressLowEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.pressLowEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pressLowEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.pressLowEdit.Properties.DisplayFormat.FormatString = "F3";
            this.pressLowEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pressLowEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pressLowEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pressLowEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pressLowEdit.Properties.MaxLength = 32;
            this.pressLowEdit.Size = new System.Drawing.Size(73, 22);
            this.pressLowEdit.TabIndex = 6;
            // 
            // nominalOperatingPressureUnitLbl
            // 
            this.nominalOperatingPressureUnitLbl.AccessibleName = "fs_ocNomPressUnit";
            this.nominalOperatingPressureUnitLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nominalOperatingPressureUnitLbl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.nominalOperatingPressureUnitLbl.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.nominalOperatingPressureUnitLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.nominalOperatingPressureUnitLbl.Location = new System.Drawing.Point(371, 43);
            this.nominalOperatingPressureUnitLbl.Name = "nominalOperatingPressureUnitLbl";
            this.nominalOperatingPressureUnitLbl.Size = new System.Drawing.Size(19, 13);
            this.nominalOperatingPressureUnitLbl.TabIndex = 22;
            this.nominalOperatingPressureUnitLbl.Text = "psia";
            // 
            // pressNomEdit
            // 
            this.pressNomEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pressNomEdit.EditValue = "";
            this.pressNomEdit.EnterMoveNextControl = true;
            this.pressNomEdit.Location = new System.Drawing.Point(292, 39);
            this.pressNomEdit.Name = "pressNomEdit";
            this.pressNomEdit.Properties.AccessibleName = "fs_ocNomPressValue";
            this.pressNomEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.pressNomEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.pressNomEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.pressNomEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pressNomEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.pressNomEdit.Properties.DisplayFormat.FormatString = "F3";
            this.pressNomEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pressNomEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pressNomEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pressNomEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pressNomEdit.Properties.MaxLength = 32;
            this.pressNomEdit.Size = new System.Drawing.Size(73, 22);
            this.pressNomEdit.TabIndex = 4;
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl8.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.labelControl8.Location = new System.Drawing.Point(106, 43);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(135, 13);
            this.labelControl8.TabIndex = 20;
            this.labelControl8.Text = "Nominal operating pressure:";
            // 
            // temperatureRangeUnitLbl
            // 
            this.temperatureRangeUnitLbl.AccessibleName = "fs_ocRangeTempUnit";
            this.temperatureRangeUnitLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.temperatureRangeUnitLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.temperatureRangeUnitLbl.Location = new System.Drawing.Point(639, 71);
            this.temperatureRangeUnitLbl.Name = "temperatureRangeUnitLbl";
            this.temperatureRangeUnitLbl.Size = new System.Drawing.Size(11, 13);
            this.temperatureRangeUnitLbl.TabIndex = 19;
            this.temperatureRangeUnitLbl.Text = "°F";
            // 
            // tempHighEdit
            // 
            this.tempHighEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tempHighEdit.EditValue = "";
            this.tempHighEdit.Enabled = false;
            this.tempHighEdit.EnterMoveNextControl = true;
            this.tempHighEdit.Location = new System.Drawing.Point(560, 67);
            this.tempHighEdit.Name = "tempHighEdit";
            this.tempHighEdit.Properties.AccessibleName = "fs_ocTempMaxValue";
            this.tempHighEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.tempHighEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.tempHighEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tempHighEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tempHighEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.tempHighEdit.Properties.DisplayFormat.FormatString = "F2";
            this.tempHighEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tempHighEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tempHighEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tempHighEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tempHighEdit.Properties.MaxLength = 32;
            this.tempHighEdit.Size = new System.Drawing.Size(73, 22);
            this.tempHighEdit.TabIndex = 9;
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.labelControl6.Location = new System.Drawing.Point(544, 71);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(10, 13);
            this.labelControl6.TabIndex = 15;
            this.labelControl6.Text = "to";
            // 
            // tempLowEdit
            // 
            this.tempLowEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tempLowEdit.EditValue = "";
            this.tempLowEdit.Enabled = false;
            this.tempLowEdit.EnterMoveNextControl = true;
            this.tempLowEdit.Location = new System.Drawing.Point(465, 67);
            this.tempLowEdit.Name = "tempLowEdit";
            this.tempLowEdit.Properties.AccessibleName = "fs_ocTempMinValue";
            this.tempLowEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.tempLowEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.tempLowEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tempLowEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tempLowEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.tempLowEdit.Properties.DisplayFormat.FormatString = "F2";
            this.tempLowEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tempLowEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tempLowEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tempLowEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tempLowEdit.Properties.MaxLength = 32;
            this.tempLowEdit.Size = new System.Drawing.Size(73, 22);
            this.tempLowEdit.TabIndex = 8;
            // 
            // nominalOperatingTemperatureUnitLbl
            // 
            this.nominalOperatingTemperatureUnitLbl.AccessibleName = "fs_ocNomTempUnit";
            this.nominalOperatingTemperatureUnitLbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nominalOperatingTemperatureUnitLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.nominalOperatingTemperatureUnitLbl.Location = new System.Drawing.Point(371, 71);
            this.nominalOperatingTemperatureUnitLbl.Name = "nominalOperatingTemperatureUnitLbl";
            this.nominalOperatingTemperatureUnitLbl.Size = new System.Drawing.Size(11, 13);
            this.nominalOperatingTemperatureUnitLbl.TabIndex = 11;
            this.nominalOperatingTemperatureUnitLbl.Text = "°F";
            // 
            // tempNomEdit
            // 
            this.tempNomEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tempNomEdit.EditValue = "";
            this.tempNomEdit.Enabled = false;
            this.tempNomEdit.EnterMoveNextControl = true;
            this.tempNomEdit.Location = new System.Drawing.Point(292, 67);
            this.tempNomEdit.Name = "tempNomEdit";
            this.tempNomEdit.Properties.AccessibleName = "fs_ocNomTempValue";
            this.tempNomEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.tempNomEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.tempNomEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.tempNomEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tempNomEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.tempNomEdit.Properties.DisplayFormat.FormatString = "F2";
            this.tempNomEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tempNomEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tempNomEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tempNomEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tempNomEdit.Properties.MaxLength = 32;
            this.tempNomEdit.Size = new System.Drawing.Size(73, 22);
            this.tempNomEdit.TabIndex = 5;
            this.tempNomEdit.ToolTip = "Once you leave this box, the operating range boxes will be enabled with default v" +
                "alues.";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (43)))), ((int) (((byte) (48)))), ((int) (((byte) (69)))));
            this.labelControl4.Location = new System.Drawing.Point(106, 71);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(153, 13);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "Nominal operating temperature:";
            // 
            // OpCondDefaultBlock
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.operatingConditionsGroup);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "OpCondDefaultBlock";
            this.Size = new System.Drawing.Size(804, 129);
            this.operatingConditionsGroup.ResumeLayout(false);
            this.operatingConditionsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressHighEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressLowEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressNomEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempHighEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempLowEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempNomEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
