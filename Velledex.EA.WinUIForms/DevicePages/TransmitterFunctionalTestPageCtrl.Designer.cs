namespace Velledex.EA.WinUIForms.DevicePages
{
    using Velledex.EA.Entities;
    using Velledex.EA.WinUIControls;
    using System;
    using System.ComponentModel;
    using System.Dynamic;
    using System.Windows.Forms;

    using System.Drawing;
    using DevExpress.LookAndFeel;
    using Velledex.EA.WinUIForms.DevicePages.Wizards;
    using DevExpress.XtraEditors;
    
    internal partial class TransmitterFunctionalTestPageCtrl : BasePageCtrl
    {
        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private Velledex.EA.WinUIControls.EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private Velledex.EA.WinUIControls.EATextEdit deviceLongTagEdit;
        private System.Windows.Forms.GroupBox flowEnergyCalculationVerificationGroup;
        private DevExpress.XtraEditors.SimpleButton enableTestCalculationBtn;
        private System.Windows.Forms.GroupBox fixedProcessVariablesGroup;
        private DevExpress.XtraEditors.SimpleButton configureFixedDifferentialPressureBtn;
        private DevExpress.XtraEditors.SimpleButton configureFixedStaticPressureBtn;
        private DevExpress.XtraEditors.SimpleButton configureFixedProcessTemperatureBtn;
        private System.Windows.Forms.GroupBox analogOutputVerifyGroup;
        private DevExpress.XtraEditors.SimpleButton loopTestBtn;
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            HeaderTextLeft = "Device Diagnostics";
            HeaderTextRight = "Transmitter Functional Test";
            LookAndFeel.Style = LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "TransmitterFunctionalTestPageCtrl";
            HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;
            helpBtn.Click += OnHelpBtn;

            var tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel1.Location = new System.Drawing.Point(10, 40);
            tableLayoutPanel1.Size = new System.Drawing.Size(820, 590);
            tableLayoutPanel1.Name = "layout";
            tableLayoutPanel1.AccessibleName = "layout";
            Controls.Add(tableLayoutPanel1);

            #region Device Tag
            deviceTagGroup = new System.Windows.Forms.GroupBox();
            deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            deviceTagGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            deviceTagGroup.Text = "Device Tag";
            deviceTagGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            deviceTagGroup.TabStop = false;
            deviceTagGroup.Name = "deviceTagGroup";
            deviceTagGroup.Size = new Size(256, 90);

            deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            deviceTagLabel.AccessibleName = "deviceTagLabel";
            deviceTagLabel.Name = "deviceTagLabel";
            deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            deviceTagLabel.Size = new Size(100, 20);
            deviceTagLabel.Text = "Tag:";
            deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            deviceTagLabel.Location = new Point(10, 32);
            deviceTagGroup.Controls.Add(deviceTagLabel);

            deviceTagEdit = new EATextEdit();
            deviceTagEdit.AccessibleName = "deviceTagEdit";
            deviceTagEdit.Name = "deviceTagEdit";
            deviceTagEdit.Size = new Size(95, 20);
            deviceTagEdit.Location = new Point(120, 30);
            deviceTagEdit.EnterMoveNextControl = true;
            deviceTagEdit.Properties.NullText = "";
            deviceTagEdit.ToolTipController = toolTipController;
            deviceTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceTagEdit);
            deviceTagEdit.Properties.MaxLength = 8;
            deviceTagEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            deviceTagEdit.Validating += PackedAsciiValidating;
            deviceTagEdit.TextChanged += EditTextChanged;

            deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            deviceLongTagLabel.Name = "deviceLongTagLabel";
            deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            deviceLongTagLabel.Size = new Size(100, 20);
            deviceLongTagLabel.Text = "Long Tag:";
            deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            deviceLongTagLabel.Location = new Point(10, 62);
            deviceTagGroup.Controls.Add(deviceLongTagLabel);

            deviceLongTagEdit = new EATextEdit();
            deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            deviceLongTagEdit.Name = "deviceLongTagEdit";
            deviceLongTagEdit.Size = new Size(95, 20);
            deviceLongTagEdit.Location = new Point(120, 60);
            deviceLongTagEdit.EnterMoveNextControl = true;
            deviceLongTagEdit.Properties.NullText = "";
            deviceLongTagEdit.ToolTipController = toolTipController;
            deviceLongTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceLongTagEdit);
            deviceLongTagEdit.Properties.MaxLength = 32;
            deviceLongTagEdit.Validating += IsoLatinValidating;
            deviceLongTagEdit.TextChanged += EditTextChanged;
            tableLayoutPanel1.Controls.Add(deviceTagGroup, 0, 0);
            #endregion Device Tag

            #region Flow / Energy Calculation Verification
            flowEnergyCalculationVerificationGroup = new System.Windows.Forms.GroupBox();
            flowEnergyCalculationVerificationGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            flowEnergyCalculationVerificationGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            flowEnergyCalculationVerificationGroup.Text = "Flow / Energy Calculation Verification";
            flowEnergyCalculationVerificationGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            flowEnergyCalculationVerificationGroup.TabStop = false;
            flowEnergyCalculationVerificationGroup.Name = "flowEnergyCalculationVerificationGroup";
            flowEnergyCalculationVerificationGroup.Size = new Size(256, 60);

            enableTestCalculationBtn = new SimpleButton();
            enableTestCalculationBtn.AccessibleName = "enableTestCalculationBtn";
            enableTestCalculationBtn.Name = "enableTestCalculationBtn";
            enableTestCalculationBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            enableTestCalculationBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            enableTestCalculationBtn.Appearance.Options.UseBackColor = true;
            enableTestCalculationBtn.Appearance.Options.UseForeColor = true;
            enableTestCalculationBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            enableTestCalculationBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            enableTestCalculationBtn.Size = new Size(245, 25);
            enableTestCalculationBtn.Text = "Enable Test Calculation";
            enableTestCalculationBtn.Location = new Point(10, 30);
            flowEnergyCalculationVerificationGroup.Controls.Add(enableTestCalculationBtn);
            tableLayoutPanel1.Controls.Add(flowEnergyCalculationVerificationGroup, 0, 1);
            #endregion Flow / Energy Calculation Verification

            #region Fixed Process Variables
            fixedProcessVariablesGroup = new System.Windows.Forms.GroupBox();
            fixedProcessVariablesGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            fixedProcessVariablesGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            fixedProcessVariablesGroup.Text = "Fixed Process Variables";
            fixedProcessVariablesGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            fixedProcessVariablesGroup.TabStop = false;
            fixedProcessVariablesGroup.Name = "fixedProcessVariablesGroup";
            fixedProcessVariablesGroup.Size = new Size(256, 120);

            configureFixedDifferentialPressureBtn = new SimpleButton();
            configureFixedDifferentialPressureBtn.AccessibleName = "configureFixedDifferentialPressureBtn";
            configureFixedDifferentialPressureBtn.Name = "configureFixedDifferentialPressureBtn";
            configureFixedDifferentialPressureBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            configureFixedDifferentialPressureBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            configureFixedDifferentialPressureBtn.Appearance.Options.UseBackColor = true;
            configureFixedDifferentialPressureBtn.Appearance.Options.UseForeColor = true;
            configureFixedDifferentialPressureBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            configureFixedDifferentialPressureBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            configureFixedDifferentialPressureBtn.Size = new Size(245, 25);
            configureFixedDifferentialPressureBtn.Text = "Configure Fixed Diff Pressure";
            configureFixedDifferentialPressureBtn.Location = new Point(10, 30);
            fixedProcessVariablesGroup.Controls.Add(configureFixedDifferentialPressureBtn);

            configureFixedStaticPressureBtn = new SimpleButton();
            configureFixedStaticPressureBtn.AccessibleName = "configureFixedStaticPressureBtn";
            configureFixedStaticPressureBtn.Name = "configureFixedStaticPressureBtn";
            configureFixedStaticPressureBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            configureFixedStaticPressureBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            configureFixedStaticPressureBtn.Appearance.Options.UseBackColor = true;
            configureFixedStaticPressureBtn.Appearance.Options.UseForeColor = true;
            configureFixedStaticPressureBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            configureFixedStaticPressureBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            configureFixedStaticPressureBtn.Size = new Size(245, 25);
            configureFixedStaticPressureBtn.Text = "Configure Fixed Absolute Pressure";
            configureFixedStaticPressureBtn.Location = new Point(10, 60);
            fixedProcessVariablesGroup.Controls.Add(configureFixedStaticPressureBtn);

            configureFixedProcessTemperatureBtn = new SimpleButton();
            configureFixedProcessTemperatureBtn.AccessibleName = "configureFixedProcessTemperatureBtn";
            configureFixedProcessTemperatureBtn.Name = "configureFixedProcessTemperatureBtn";
            configureFixedProcessTemperatureBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            configureFixedProcessTemperatureBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            configureFixedProcessTemperatureBtn.Appearance.Options.UseBackColor = true;
            configureFixedProcessTemperatureBtn.Appearance.Options.UseForeColor = true;
            configureFixedProcessTemperatureBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            configureFixedProcessTemperatureBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            configureFixedProcessTemperatureBtn.Size = new Size(245, 25);
            configureFixedProcessTemperatureBtn.Text = "Configure Fixed Process Temp";
            configureFixedProcessTemperatureBtn.Location = new Point(10, 90);
            fixedProcessVariablesGroup.Controls.Add(configureFixedProcessTemperatureBtn);
            tableLayoutPanel1.Controls.Add(fixedProcessVariablesGroup, 1, 1);
            #endregion Fixed Process Variables

            #region Analog Output Verify
            analogOutputVerifyGroup = new System.Windows.Forms.GroupBox();
            analogOutputVerifyGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            analogOutputVerifyGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            analogOutputVerifyGroup.Text = "Analog Output Verify";
            analogOutputVerifyGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            analogOutputVerifyGroup.TabStop = false;
            analogOutputVerifyGroup.Name = "analogOutputVerifyGroup";
            analogOutputVerifyGroup.Size = new Size(256, 60);

            loopTestBtn = new SimpleButton();
            loopTestBtn.AccessibleName = "loopTestBtn";
            loopTestBtn.Name = "loopTestBtn";
            loopTestBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            loopTestBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            loopTestBtn.Appearance.Options.UseBackColor = true;
            loopTestBtn.Appearance.Options.UseForeColor = true;
            loopTestBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            loopTestBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            loopTestBtn.Size = new Size(245, 25);
            loopTestBtn.Text = "Loop Test";
            loopTestBtn.Location = new Point(10, 30);
            analogOutputVerifyGroup.Controls.Add(loopTestBtn);
            tableLayoutPanel1.Controls.Add(analogOutputVerifyGroup, 2, 1);
            #endregion Analog Output Verify
        }
        void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("Transmitter Functional Test");
        }

        void InitializeBinding()
        {
            deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.Tag);

            deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.LongTag);
        }
    }
}
