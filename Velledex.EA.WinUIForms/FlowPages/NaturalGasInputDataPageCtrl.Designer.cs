namespace Velledex.EA.WinUIForms.FlowPages
{
    partial class NaturalGasInputDataPageCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblIcon = new System.Windows.Forms.Label();
            this.headerRight = new Velledex.EA.WinUIControls.EATextEdit();
            this.headerLeft = new Velledex.EA.WinUIControls.EATextEdit();
            this.panelOpCond = new DevExpress.XtraEditors.PanelControl();
            this.groupInputData = new System.Windows.Forms.GroupBox();
            this.layoutInputData = new System.Windows.Forms.TableLayoutPanel();
            this.lblRequired = new System.Windows.Forms.Label();
            this.lblOptional = new System.Windows.Forms.Label();
            this.tbRelativeDensity = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblRelativeDensity = new System.Windows.Forms.Label();
            this.lblCarbonDioxide = new System.Windows.Forms.Label();
            this.tbCarbonDioxide = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblHeatingValue = new System.Windows.Forms.Label();
            this.tbHeatingValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblNitrogen = new System.Windows.Forms.Label();
            this.tbNitrogen = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblCarbonMonoxide = new System.Windows.Forms.Label();
            this.tbCarbonMonoxide = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblHydrogen = new System.Windows.Forms.Label();
            this.tbHydrogen = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblRefRelativeDensity = new System.Windows.Forms.Label();
            this.lblRefHeatingValue = new System.Windows.Forms.Label();
            this.backBtn = new DevExpress.XtraEditors.SimpleButton();
            this.resetBtn = new DevExpress.XtraEditors.SimpleButton();
            this.helpBtn = new DevExpress.XtraEditors.SimpleButton();
            this.nextBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.headerRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOpCond)).BeginInit();
            this.groupInputData.SuspendLayout();
            this.layoutInputData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRelativeDensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCarbonDioxide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHeatingValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNitrogen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCarbonMonoxide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHydrogen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIcon
            // 
            this.lblIcon.AccessibleName = "lblIcon";
            this.lblIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIcon.Image = global::Velledex.EA.WinUIForms.Properties.Resources.aga_dcm_right_transparent;
            this.lblIcon.Location = new System.Drawing.Point(782, 1);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(48, 47);
            this.lblIcon.TabIndex = 27;
            // 
            // headerRight
            // 
            this.headerRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.headerRight.EditValue = "headerRight";
            this.headerRight.Enabled = false;
            this.headerRight.EnterMoveNextControl = true;
            this.headerRight.Location = new System.Drawing.Point(486, 3);
            this.headerRight.Name = "headerRight";
            this.headerRight.Properties.AccessibleName = "headerRight";
            this.headerRight.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.headerRight.Properties.AllowFocused = false;
            this.headerRight.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.headerRight.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.headerRight.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.headerRight.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.headerRight.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.headerRight.Properties.Appearance.Options.UseBackColor = true;
            this.headerRight.Properties.Appearance.Options.UseBorderColor = true;
            this.headerRight.Properties.Appearance.Options.UseFont = true;
            this.headerRight.Properties.Appearance.Options.UseForeColor = true;
            this.headerRight.Properties.Appearance.Options.UseTextOptions = true;
            this.headerRight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.headerRight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.headerRight.Properties.ReadOnly = true;
            this.headerRight.Size = new System.Drawing.Size(293, 18);
            this.headerRight.TabIndex = 26;
            this.headerRight.TabStop = false;
            // 
            // headerLeft
            // 
            this.headerLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headerLeft.EditValue = "Flow Configuration";
            this.headerLeft.Enabled = false;
            this.headerLeft.EnterMoveNextControl = true;
            this.headerLeft.Location = new System.Drawing.Point(1, 0);
            this.headerLeft.Name = "headerLeft";
            this.headerLeft.Properties.AccessibleName = "headerLeft";
            this.headerLeft.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.headerLeft.Properties.AllowFocused = false;
            this.headerLeft.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.headerLeft.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.headerLeft.Properties.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.headerLeft.Properties.Appearance.BorderColor = System.Drawing.Color.White;
            this.headerLeft.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.headerLeft.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.headerLeft.Properties.Appearance.Options.UseBackColor = true;
            this.headerLeft.Properties.Appearance.Options.UseBorderColor = true;
            this.headerLeft.Properties.Appearance.Options.UseFont = true;
            this.headerLeft.Properties.Appearance.Options.UseForeColor = true;
            this.headerLeft.Properties.AutoHeight = false;
            this.headerLeft.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.headerLeft.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.headerLeft.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.headerLeft.Properties.ReadOnly = true;
            this.headerLeft.Size = new System.Drawing.Size(830, 25);
            this.headerLeft.TabIndex = 25;
            this.headerLeft.TabStop = false;
            // 
            // panelOpCond
            // 
            this.panelOpCond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOpCond.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelOpCond.Location = new System.Drawing.Point(13, 455);
            this.panelOpCond.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelOpCond.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelOpCond.Name = "panelOpCond";
            this.panelOpCond.Size = new System.Drawing.Size(805, 129);
            this.panelOpCond.TabIndex = 21;
            // 
            // groupInputData
            // 
            this.groupInputData.AccessibleName = "groupInputData";
            this.groupInputData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupInputData.Controls.Add(this.layoutInputData);
            this.groupInputData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupInputData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.groupInputData.Location = new System.Drawing.Point(13, 56);
            this.groupInputData.Name = "groupInputData";
            this.groupInputData.Size = new System.Drawing.Size(805, 377);
            this.groupInputData.TabIndex = 29;
            this.groupInputData.TabStop = false;
            this.groupInputData.Text = "groupInputData";
            // 
            // layoutInputData
            // 
            this.layoutInputData.ColumnCount = 4;
            this.layoutInputData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.52632F));
            this.layoutInputData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.86842F));
            this.layoutInputData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.13158F));
            this.layoutInputData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.21053F));
            this.layoutInputData.Controls.Add(this.lblRequired, 0, 0);
            this.layoutInputData.Controls.Add(this.lblOptional, 0, 5);
            this.layoutInputData.Controls.Add(this.tbRelativeDensity, 1, 1);
            this.layoutInputData.Controls.Add(this.lblRelativeDensity, 0, 1);
            this.layoutInputData.Controls.Add(this.lblCarbonDioxide, 0, 2);
            this.layoutInputData.Controls.Add(this.tbCarbonDioxide, 1, 2);
            this.layoutInputData.Controls.Add(this.lblHeatingValue, 0, 3);
            this.layoutInputData.Controls.Add(this.tbHeatingValue, 1, 3);
            this.layoutInputData.Controls.Add(this.lblNitrogen, 2, 1);
            this.layoutInputData.Controls.Add(this.tbNitrogen, 3, 1);
            this.layoutInputData.Controls.Add(this.lblCarbonMonoxide, 0, 6);
            this.layoutInputData.Controls.Add(this.tbCarbonMonoxide, 1, 6);
            this.layoutInputData.Controls.Add(this.lblHydrogen, 0, 7);
            this.layoutInputData.Controls.Add(this.tbHydrogen, 1, 7);
            this.layoutInputData.Controls.Add(this.lblRefRelativeDensity, 2, 2);
            this.layoutInputData.Controls.Add(this.lblRefHeatingValue, 2, 3);
            this.layoutInputData.Location = new System.Drawing.Point(21, 20);
            this.layoutInputData.Name = "layoutInputData";
            this.layoutInputData.RowCount = 12;
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.39601F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.128205F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.333333F));
            this.layoutInputData.Size = new System.Drawing.Size(760, 351);
            this.layoutInputData.TabIndex = 0;
            this.layoutInputData.Validating += new System.ComponentModel.CancelEventHandler(this.layoutInputData_Validating);
            // 
            // lblRequired
            // 
            this.lblRequired.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRequired.AutoSize = true;
            this.lblRequired.Location = new System.Drawing.Point(3, 8);
            this.lblRequired.Name = "lblRequired";
            this.lblRequired.Size = new System.Drawing.Size(88, 13);
            this.lblRequired.TabIndex = 1;
            this.lblRequired.Text = "Required Data";
            // 
            // lblOptional
            // 
            this.lblOptional.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOptional.AutoSize = true;
            this.lblOptional.Location = new System.Drawing.Point(3, 153);
            this.lblOptional.Name = "lblOptional";
            this.lblOptional.Size = new System.Drawing.Size(84, 13);
            this.lblOptional.TabIndex = 8;
            this.lblOptional.Text = "Optional Data";
            // 
            // tbRelativeDensity
            // 
            this.tbRelativeDensity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbRelativeDensity.EnterMoveNextControl = true;
            this.tbRelativeDensity.Location = new System.Drawing.Point(235, 32);
            this.tbRelativeDensity.Name = "tbRelativeDensity";
            this.tbRelativeDensity.Properties.AccessibleName = "is_relativeDensity";
            this.tbRelativeDensity.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.tbRelativeDensity.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.tbRelativeDensity.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbRelativeDensity.Properties.Appearance.Options.UseBackColor = true;
            this.tbRelativeDensity.Properties.Appearance.Options.UseForeColor = true;
            this.tbRelativeDensity.Properties.Appearance.Options.UseTextOptions = true;
            this.tbRelativeDensity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbRelativeDensity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.tbRelativeDensity.Properties.DisplayFormat.FormatString = "F6";
            this.tbRelativeDensity.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbRelativeDensity.Properties.EditFormat.FormatString = "F6";
            this.tbRelativeDensity.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbRelativeDensity.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbRelativeDensity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbRelativeDensity.Properties.MaxLength = 32;
            this.tbRelativeDensity.Size = new System.Drawing.Size(102, 22);
            this.tbRelativeDensity.TabIndex = 10;
            this.tbRelativeDensity.EditValueChanged += new System.EventHandler(this.tbRelativeDensity_EditValueChanged);
            this.tbRelativeDensity.Leave += new System.EventHandler(this.tbRelativeDensity_Validated);
            // 
            // lblRelativeDensity
            // 
            this.lblRelativeDensity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRelativeDensity.AutoSize = true;
            this.lblRelativeDensity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRelativeDensity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblRelativeDensity.Location = new System.Drawing.Point(3, 37);
            this.lblRelativeDensity.Name = "lblRelativeDensity";
            this.lblRelativeDensity.Size = new System.Drawing.Size(107, 13);
            this.lblRelativeDensity.TabIndex = 9;
            this.lblRelativeDensity.Text = "Relative Density (Gr)";
            // 
            // lblCarbonDioxide
            // 
            this.lblCarbonDioxide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCarbonDioxide.AutoSize = true;
            this.lblCarbonDioxide.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCarbonDioxide.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblCarbonDioxide.Location = new System.Drawing.Point(3, 66);
            this.lblCarbonDioxide.Name = "lblCarbonDioxide";
            this.lblCarbonDioxide.Size = new System.Drawing.Size(177, 13);
            this.lblCarbonDioxide.TabIndex = 11;
            this.lblCarbonDioxide.Text = "Mole Percent Carbon Dioxide (CO2)";
            // 
            // tbCarbonDioxide
            // 
            this.tbCarbonDioxide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbCarbonDioxide.EnterMoveNextControl = true;
            this.tbCarbonDioxide.Location = new System.Drawing.Point(235, 61);
            this.tbCarbonDioxide.Name = "tbCarbonDioxide";
            this.tbCarbonDioxide.Properties.AccessibleName = "is_relativeDensity";
            this.tbCarbonDioxide.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.tbCarbonDioxide.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.tbCarbonDioxide.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbCarbonDioxide.Properties.Appearance.Options.UseBackColor = true;
            this.tbCarbonDioxide.Properties.Appearance.Options.UseForeColor = true;
            this.tbCarbonDioxide.Properties.Appearance.Options.UseTextOptions = true;
            this.tbCarbonDioxide.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbCarbonDioxide.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.tbCarbonDioxide.Properties.DisplayFormat.FormatString = "F6";
            this.tbCarbonDioxide.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbCarbonDioxide.Properties.EditFormat.FormatString = "F6";
            this.tbCarbonDioxide.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbCarbonDioxide.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbCarbonDioxide.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbCarbonDioxide.Properties.MaxLength = 32;
            this.tbCarbonDioxide.Size = new System.Drawing.Size(102, 22);
            this.tbCarbonDioxide.TabIndex = 12;
            this.tbCarbonDioxide.EditValueChanged += new System.EventHandler(this.tbCarbonDioxide_EditValueChanged);
            this.tbCarbonDioxide.Leave += new System.EventHandler(this.tbCarbonDioxide_Validated);
            // 
            // lblHeatingValue
            // 
            this.lblHeatingValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeatingValue.AutoSize = true;
            this.lblHeatingValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHeatingValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblHeatingValue.Location = new System.Drawing.Point(3, 100);
            this.lblHeatingValue.Name = "lblHeatingValue";
            this.lblHeatingValue.Size = new System.Drawing.Size(107, 13);
            this.lblHeatingValue.TabIndex = 13;
            this.lblHeatingValue.Text = "Heating Value (UOM)";
            // 
            // tbHeatingValue
            // 
            this.tbHeatingValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbHeatingValue.EnterMoveNextControl = true;
            this.tbHeatingValue.Location = new System.Drawing.Point(235, 96);
            this.tbHeatingValue.Name = "tbHeatingValue";
            this.tbHeatingValue.Properties.AccessibleName = "is_relativeDensity";
            this.tbHeatingValue.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.tbHeatingValue.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.tbHeatingValue.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbHeatingValue.Properties.Appearance.Options.UseBackColor = true;
            this.tbHeatingValue.Properties.Appearance.Options.UseForeColor = true;
            this.tbHeatingValue.Properties.Appearance.Options.UseTextOptions = true;
            this.tbHeatingValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbHeatingValue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.tbHeatingValue.Properties.DisplayFormat.FormatString = "F6";
            this.tbHeatingValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbHeatingValue.Properties.EditFormat.FormatString = "F6";
            this.tbHeatingValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbHeatingValue.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbHeatingValue.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbHeatingValue.Properties.MaxLength = 32;
            this.tbHeatingValue.Size = new System.Drawing.Size(102, 22);
            this.tbHeatingValue.TabIndex = 14;
            this.tbHeatingValue.EditValueChanged += new System.EventHandler(this.tbHeatingValue_EditValueChanged);
            this.tbHeatingValue.Leave += new System.EventHandler(this.tbHeatingValue_Validated);
            // 
            // lblNitrogen
            // 
            this.lblNitrogen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNitrogen.AutoSize = true;
            this.lblNitrogen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNitrogen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblNitrogen.Location = new System.Drawing.Point(348, 37);
            this.lblNitrogen.Name = "lblNitrogen";
            this.lblNitrogen.Size = new System.Drawing.Size(137, 13);
            this.lblNitrogen.TabIndex = 15;
            this.lblNitrogen.Text = "Mole Percent Nitrogen (N2)";
            // 
            // tbNitrogen
            // 
            this.tbNitrogen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbNitrogen.Enabled = false;
            this.tbNitrogen.EnterMoveNextControl = true;
            this.tbNitrogen.Location = new System.Drawing.Point(653, 32);
            this.tbNitrogen.Name = "tbNitrogen";
            this.tbNitrogen.Properties.AccessibleName = "is_relativeDensity";
            this.tbNitrogen.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.tbNitrogen.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbNitrogen.Properties.Appearance.Options.UseForeColor = true;
            this.tbNitrogen.Properties.Appearance.Options.UseTextOptions = true;
            this.tbNitrogen.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbNitrogen.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.tbNitrogen.Properties.DisplayFormat.FormatString = "F6";
            this.tbNitrogen.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbNitrogen.Properties.EditFormat.FormatString = "F6";
            this.tbNitrogen.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbNitrogen.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbNitrogen.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbNitrogen.Properties.MaxLength = 32;
            this.tbNitrogen.Size = new System.Drawing.Size(102, 22);
            this.tbNitrogen.TabIndex = 16;
            this.tbNitrogen.EditValueChanged += new System.EventHandler(this.tbNitrogen_EditValueChanged);
            this.tbNitrogen.Leave += new System.EventHandler(this.tbNitrogen_Validated);
            // 
            // lblCarbonMonoxide
            // 
            this.lblCarbonMonoxide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCarbonMonoxide.AutoSize = true;
            this.lblCarbonMonoxide.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCarbonMonoxide.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblCarbonMonoxide.Location = new System.Drawing.Point(3, 182);
            this.lblCarbonMonoxide.Name = "lblCarbonMonoxide";
            this.lblCarbonMonoxide.Size = new System.Drawing.Size(182, 13);
            this.lblCarbonMonoxide.TabIndex = 17;
            this.lblCarbonMonoxide.Text = "Mole Percent Carbon Monoxide (CO)";
            // 
            // tbCarbonMonoxide
            // 
            this.tbCarbonMonoxide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbCarbonMonoxide.Enabled = false;
            this.tbCarbonMonoxide.EnterMoveNextControl = true;
            this.tbCarbonMonoxide.Location = new System.Drawing.Point(235, 177);
            this.tbCarbonMonoxide.Name = "tbCarbonMonoxide";
            this.tbCarbonMonoxide.Properties.AccessibleName = "is_relativeDensity";
            this.tbCarbonMonoxide.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.tbCarbonMonoxide.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbCarbonMonoxide.Properties.Appearance.Options.UseForeColor = true;
            this.tbCarbonMonoxide.Properties.Appearance.Options.UseTextOptions = true;
            this.tbCarbonMonoxide.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbCarbonMonoxide.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.tbCarbonMonoxide.Properties.DisplayFormat.FormatString = "F6";
            this.tbCarbonMonoxide.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbCarbonMonoxide.Properties.EditFormat.FormatString = "F6";
            this.tbCarbonMonoxide.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbCarbonMonoxide.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbCarbonMonoxide.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbCarbonMonoxide.Properties.MaxLength = 32;
            this.tbCarbonMonoxide.Size = new System.Drawing.Size(102, 22);
            this.tbCarbonMonoxide.TabIndex = 18;
            this.tbCarbonMonoxide.EditValueChanged += new System.EventHandler(this.tbCarbonMonoxide_EditValueChanged);
            this.tbCarbonMonoxide.Leave += new System.EventHandler(this.tbCarbonMonoxide_Validated);
            // 
            // lblHydrogen
            // 
            this.lblHydrogen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHydrogen.AutoSize = true;
            this.lblHydrogen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHydrogen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblHydrogen.Location = new System.Drawing.Point(3, 211);
            this.lblHydrogen.Name = "lblHydrogen";
            this.lblHydrogen.Size = new System.Drawing.Size(143, 13);
            this.lblHydrogen.TabIndex = 19;
            this.lblHydrogen.Text = "Mole Percent Hydrogen (H2)";
            // 
            // tbHydrogen
            // 
            this.tbHydrogen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbHydrogen.Enabled = false;
            this.tbHydrogen.EnterMoveNextControl = true;
            this.tbHydrogen.Location = new System.Drawing.Point(235, 206);
            this.tbHydrogen.Name = "tbHydrogen";
            this.tbHydrogen.Properties.AccessibleName = "is_relativeDensity";
            this.tbHydrogen.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.tbHydrogen.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbHydrogen.Properties.Appearance.Options.UseForeColor = true;
            this.tbHydrogen.Properties.Appearance.Options.UseTextOptions = true;
            this.tbHydrogen.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tbHydrogen.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.tbHydrogen.Properties.DisplayFormat.FormatString = "F6";
            this.tbHydrogen.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbHydrogen.Properties.EditFormat.FormatString = "F6";
            this.tbHydrogen.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbHydrogen.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbHydrogen.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbHydrogen.Properties.MaxLength = 32;
            this.tbHydrogen.Size = new System.Drawing.Size(102, 22);
            this.tbHydrogen.TabIndex = 20;
            this.tbHydrogen.EditValueChanged += new System.EventHandler(this.tbHydrogen_EditValueChanged);
            this.tbHydrogen.Leave += new System.EventHandler(this.tbHydrogen_Validated);
            // 
            // lblRefRelativeDensity
            // 
            this.lblRefRelativeDensity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRefRelativeDensity.AutoSize = true;
            this.lblRefRelativeDensity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRefRelativeDensity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblRefRelativeDensity.Location = new System.Drawing.Point(348, 66);
            this.lblRefRelativeDensity.Name = "lblRefRelativeDensity";
            this.lblRefRelativeDensity.Size = new System.Drawing.Size(253, 13);
            this.lblRefRelativeDensity.TabIndex = 21;
            this.lblRefRelativeDensity.Text = "@ 60F / 15.56 C, 14.73 psi / 101.56 kPa (absolute)";
            // 
            // lblRefHeatingValue
            // 
            this.lblRefHeatingValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRefHeatingValue.AutoSize = true;
            this.lblRefHeatingValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblRefHeatingValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblRefHeatingValue.Location = new System.Drawing.Point(348, 94);
            this.lblRefHeatingValue.Name = "lblRefHeatingValue";
            this.lblRefHeatingValue.Size = new System.Drawing.Size(298, 26);
            this.lblRefHeatingValue.TabIndex = 22;
            this.lblRefHeatingValue.Text = "reference conditions for molar gross heating value and molar density are 60F / 15" +
                ".56 C, 14.73 psi / 101.56 kPa (absolute)";
            // 
            // backBtn
            // 
            this.backBtn.AccessibleName = "is_Back";
            this.backBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.backBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.backBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.backBtn.Appearance.Options.UseBackColor = true;
            this.backBtn.Appearance.Options.UseForeColor = true;
            this.backBtn.Location = new System.Drawing.Point(581, 600);
            this.backBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.backBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.backBtn.Name = "backBtn";
            this.backBtn.Size = new System.Drawing.Size(75, 26);
            this.backBtn.TabIndex = 23;
            this.backBtn.Text = "< Back";
            this.backBtn.ToolTip = "Takes you back to the previous screen.";
            this.backBtn.Click += new System.EventHandler(this.Back);
            // 
            // resetBtn
            // 
            this.resetBtn.AccessibleName = "is_Reset";
            this.resetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.resetBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.resetBtn.Appearance.Options.UseBackColor = true;
            this.resetBtn.Appearance.Options.UseForeColor = true;
            this.resetBtn.Location = new System.Drawing.Point(500, 600);
            this.resetBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.resetBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(75, 26);
            this.resetBtn.TabIndex = 22;
            this.resetBtn.Text = "Reset";
            this.resetBtn.ToolTip = "Resets values on this screen.";
            this.resetBtn.Click += new System.EventHandler(this.Reset);
            // 
            // helpBtn
            // 
            this.helpBtn.AccessibleName = "is_Help";
            this.helpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.helpBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.helpBtn.Appearance.Options.UseBackColor = true;
            this.helpBtn.Appearance.Options.UseForeColor = true;
            this.helpBtn.Location = new System.Drawing.Point(743, 600);
            this.helpBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.helpBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(75, 26);
            this.helpBtn.TabIndex = 25;
            this.helpBtn.Text = "Help";
            this.helpBtn.ToolTip = "Shows help file for this screen.";
            this.helpBtn.Click += new System.EventHandler(this.Help);
            // 
            // nextBtn
            // 
            this.nextBtn.AccessibleName = "is_Next";
            this.nextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.nextBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.nextBtn.Appearance.Options.UseBackColor = true;
            this.nextBtn.Appearance.Options.UseForeColor = true;
            this.nextBtn.Enabled = false;
            this.nextBtn.Location = new System.Drawing.Point(662, 600);
            this.nextBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.nextBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(75, 26);
            this.nextBtn.TabIndex = 24;
            this.nextBtn.Text = "Next >";
            this.nextBtn.ToolTip = "Takes you to the next screen.";
            this.nextBtn.Click += new System.EventHandler(this.Next);
            // 
            // NaturalGasInputDataPageCtrl
            // 
            this.AccessibleName = "NaturalGasInputDataPageCtrl";
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupInputData);
            this.Controls.Add(this.panelOpCond);
            this.Controls.Add(this.lblIcon);
            this.Controls.Add(this.headerRight);
            this.Controls.Add(this.headerLeft);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.nextBtn);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "NaturalGasInputDataPageCtrl";
            this.Size = new System.Drawing.Size(830, 658);
            ((System.ComponentModel.ISupportInitialize)(this.headerRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelOpCond)).EndInit();
            this.groupInputData.ResumeLayout(false);
            this.layoutInputData.ResumeLayout(false);
            this.layoutInputData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRelativeDensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCarbonDioxide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHeatingValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNitrogen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCarbonMonoxide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbHydrogen.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected Velledex.EA.WinUIControls.EATextEdit headerRight;
        private Velledex.EA.WinUIControls.EATextEdit headerLeft;
        private System.Windows.Forms.Label lblIcon;
        protected System.Windows.Forms.GroupBox groupInputData;
        private System.Windows.Forms.TableLayoutPanel layoutInputData;
        private System.Windows.Forms.Label lblRequired;
        private System.Windows.Forms.Label lblOptional;
        private System.Windows.Forms.Label lblRelativeDensity;
        protected internal Velledex.EA.WinUIControls.EATextEdit tbRelativeDensity;
        private System.Windows.Forms.Label lblCarbonDioxide;
        public Velledex.EA.WinUIControls.EATextEdit tbCarbonDioxide;
        private System.Windows.Forms.Label lblHeatingValue;
        protected internal Velledex.EA.WinUIControls.EATextEdit tbHeatingValue;
        private System.Windows.Forms.Label lblNitrogen;
        protected internal Velledex.EA.WinUIControls.EATextEdit tbNitrogen;
        private System.Windows.Forms.Label lblCarbonMonoxide;
        protected internal Velledex.EA.WinUIControls.EATextEdit tbCarbonMonoxide;
        private System.Windows.Forms.Label lblHydrogen;
        protected internal Velledex.EA.WinUIControls.EATextEdit tbHydrogen;
        protected DevExpress.XtraEditors.PanelControl panelOpCond;
        protected internal DevExpress.XtraEditors.SimpleButton backBtn;
        protected internal DevExpress.XtraEditors.SimpleButton resetBtn;
        protected internal DevExpress.XtraEditors.SimpleButton helpBtn;
        protected internal DevExpress.XtraEditors.SimpleButton nextBtn;
        private System.Windows.Forms.Label lblRefRelativeDensity;
        private System.Windows.Forms.Label lblRefHeatingValue;
    }
}
