namespace Velledex.EA.WinUIForms.DevicePages
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    using Velledex.EA.Entities;
    using Velledex.EA.WinUIControls;
    using Velledex.EA.WinUIForms.Properties;

    internal partial class ModuleTemperaturePageCtrl
    {
        private IContainer components;
        private GroupBox deviceTagGroup;
        private LabelControl deviceTagLabel;
        private EATextEdit deviceTagEdit;
        private LabelControl deviceLongTagLabel;
        private EATextEdit deviceLongTagEdit;
        private GroupBox moduleTemperatureSetupGroup;
        private LabelControl moduleTemperatureLabel;
        private LabelControl moduleTemperatureULabel;
        private EATextEdit moduleTemperatureEdit;
        private LabelControl unitLabel;
        private BackComboBox unitCombo;
        private GroupBox moduleTemperatureSensorLimitsGroup;
        private LabelControl upperSensorLimitLabel;
        private LabelControl upperSensorLimitULabel;
        private EATextEdit upperSensorLimitEdit;
        private LabelControl lowerSensorLimitLabel;
        private LabelControl lowerSensorLimitULabel;
        private EATextEdit lowerSensorLimitEdit;
        private GroupBox statusGroup;
        private LabelControl moduleTemperatureStatusLabel;
        private EATextEdit moduleTemperatureStatusEdit;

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
            this.components = new System.ComponentModel.Container();

            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Module Temperature";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ModuleTemperaturePageCtrl";
            this.HeaderIcon = Properties.Resources.lcd48;
            helpBtn.Click += this.OnHelpBtn;

            #region Layout Panel

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.RowCount = 7;
            layout.ColumnCount = 3;
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F / 3.0F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F / 3.0F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F / 3.0F));

            layout.Location = new Point(10, 40);
            layout.Size = new Size(820, 590);

            layout.Name = "layout";
            layout.AccessibleName = layout.Name;

            this.Controls.Add(layout);
            #endregion

            #region Device Tag

            deviceTagGroup = new GroupBox();
            deviceTagGroup.ForeColor = Color.FromArgb(108, 121, 173);
            deviceTagGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            deviceTagGroup.Text = "Device Tag";
            deviceTagGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            deviceTagGroup.TabStop = false;
            deviceTagGroup.Name = "deviceTagGroup";
            deviceTagGroup.Size = new Size(256, 90);

            deviceTagLabel = new LabelControl();
            deviceTagLabel.AccessibleName = "deviceTagLabel";
            deviceTagLabel.Name = "deviceTagLabel";
            deviceTagLabel.AutoSizeMode = LabelAutoSizeMode.None;
            deviceTagLabel.Size = new Size(100, 20);
            deviceTagLabel.Text = "Tag:";
            deviceTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
            deviceTagLabel.Location = new Point(10, 32);
            deviceTagGroup.Controls.Add(deviceTagLabel);

            deviceTagEdit = new EATextEdit();
            deviceTagEdit.AccessibleName = "deviceTagEdit";
            deviceTagEdit.Name = "deviceTagEdit";
            deviceTagEdit.Size = new Size(95, 20);
            deviceTagEdit.Location = new Point(120, 30);
            deviceTagEdit.EnterMoveNextControl = true;
            deviceTagEdit.Properties.NullText = "";
            deviceTagEdit.ToolTipController = this.toolTipController;
            deviceTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceTagEdit);

            deviceTagEdit.Properties.MaxLength = 8;
            deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            deviceTagEdit.Validating += new CancelEventHandler(this.PackedAsciiValidating);

            deviceTagEdit.TextChanged += new EventHandler(this.EditTextChanged);

            deviceLongTagLabel = new LabelControl();
            deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            deviceLongTagLabel.Name = "deviceLongTagLabel";
            deviceLongTagLabel.AutoSizeMode = LabelAutoSizeMode.None;
            deviceLongTagLabel.Size = new Size(100, 20);
            deviceLongTagLabel.Text = "Long Tag:";
            deviceLongTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
            deviceLongTagLabel.Location = new Point(10, 62);
            deviceTagGroup.Controls.Add(deviceLongTagLabel);

            deviceLongTagEdit = new EATextEdit();
            deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            deviceLongTagEdit.Name = "deviceLongTagEdit";
            deviceLongTagEdit.Size = new Size(95, 20);
            deviceLongTagEdit.Location = new Point(120, 60);
            deviceLongTagEdit.EnterMoveNextControl = true;
            deviceLongTagEdit.Properties.NullText = "";
            deviceLongTagEdit.ToolTipController = this.toolTipController;
            deviceLongTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceLongTagEdit);

            deviceLongTagEdit.Properties.MaxLength = 32;
            deviceLongTagEdit.Validating += new CancelEventHandler(this.IsoLatinValidating);

            deviceLongTagEdit.TextChanged += new EventHandler(this.EditTextChanged);

            layout.Controls.Add(deviceTagGroup, 0, 0);
            #endregion

            #region Module Temperature Setup

            moduleTemperatureSetupGroup = new GroupBox();
            moduleTemperatureSetupGroup.ForeColor = Color.FromArgb(108, 121, 173);
            moduleTemperatureSetupGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            moduleTemperatureSetupGroup.Text = "Module Temperature Setup";
            moduleTemperatureSetupGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            moduleTemperatureSetupGroup.TabStop = false;
            moduleTemperatureSetupGroup.Name = "moduleTemperatureSetupGroup";
            moduleTemperatureSetupGroup.Size = new Size(256, 90);

            moduleTemperatureLabel = new LabelControl();
            moduleTemperatureLabel.AccessibleName = "moduleTemperatureLabel";
            moduleTemperatureLabel.Name = "moduleTemperatureLabel";
            moduleTemperatureLabel.AutoSizeMode = LabelAutoSizeMode.None;
            moduleTemperatureLabel.Size = new Size(100, 20);
            moduleTemperatureLabel.Text = "Module Temperature:";
            moduleTemperatureLabel.ForeColor = Color.FromArgb(43, 48, 69);
            moduleTemperatureLabel.Location = new Point(10, 32);
            moduleTemperatureSetupGroup.Controls.Add(moduleTemperatureLabel);

            moduleTemperatureULabel = new LabelControl();
            moduleTemperatureULabel.AccessibleName = "moduleTemperatureULabel";
            moduleTemperatureULabel.Name = "moduleTemperatureULabel";
            moduleTemperatureULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            moduleTemperatureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            moduleTemperatureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            moduleTemperatureULabel.Size = new Size(42, 28);
            moduleTemperatureULabel.Text = "UOM";
            moduleTemperatureULabel.ForeColor = Color.FromArgb(43, 48, 69);
            moduleTemperatureULabel.Location = new Point(225, 26);
            moduleTemperatureSetupGroup.Controls.Add(moduleTemperatureULabel);

            moduleTemperatureEdit = new EATextEdit();
            moduleTemperatureEdit.AccessibleName = "moduleTemperatureEdit";
            moduleTemperatureEdit.Name = "moduleTemperatureEdit";
            moduleTemperatureEdit.Size = new Size(95, 20);
            moduleTemperatureEdit.Location = new Point(120, 30);
            moduleTemperatureEdit.EnterMoveNextControl = true;
            moduleTemperatureEdit.Properties.NullText = "";
            moduleTemperatureEdit.ToolTipController = this.toolTipController;
            moduleTemperatureEdit.ToolTip = "tt";
            moduleTemperatureSetupGroup.Controls.Add(moduleTemperatureEdit);
            moduleTemperatureEdit.Properties.ReadOnly = true;
            moduleTemperatureEdit.ForeColor = SystemColors.WindowText;
            moduleTemperatureEdit.Properties.DisplayFormat.FormatString = "F1";
            moduleTemperatureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            moduleTemperatureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            moduleTemperatureEdit.Properties.EditFormat.FormatString = "F1";

            unitLabel = new LabelControl();
            unitLabel.AccessibleName = "unitLabel";
            unitLabel.Name = "unitLabel";
            unitLabel.AutoSizeMode = LabelAutoSizeMode.None;
            unitLabel.Size = new Size(100, 20);
            unitLabel.Text = "Unit:";
            unitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            unitLabel.Location = new Point(10, 62);
            moduleTemperatureSetupGroup.Controls.Add(unitLabel);

            unitCombo = new BackComboBox();
            unitCombo.AccessibleName = "unitCombo";
            unitCombo.Name = "unitCombo";
            unitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            unitCombo.Size = new System.Drawing.Size(95, 20);
            unitCombo.Location = new Point(120, 60);
            toolTipController.SetToolTip(unitCombo, "tt");
            moduleTemperatureSetupGroup.Controls.Add(unitCombo);

            layout.Controls.Add(moduleTemperatureSetupGroup, 0, 1);
            #endregion

            #region Module Temperature Sensor Limits

            moduleTemperatureSensorLimitsGroup = new GroupBox();
            moduleTemperatureSensorLimitsGroup.ForeColor = Color.FromArgb(108, 121, 173);
            moduleTemperatureSensorLimitsGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            moduleTemperatureSensorLimitsGroup.Text = "Module Temperature Sensor Limits";
            moduleTemperatureSensorLimitsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            moduleTemperatureSensorLimitsGroup.TabStop = false;
            moduleTemperatureSensorLimitsGroup.Name = "moduleTemperatureSensorLimitsGroup";
            moduleTemperatureSensorLimitsGroup.Size = new Size(256, 90);

            upperSensorLimitLabel = new LabelControl();
            upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
            upperSensorLimitLabel.Name = "upperSensorLimitLabel";
            upperSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.None;
            upperSensorLimitLabel.Size = new Size(100, 20);
            upperSensorLimitLabel.Text = "Upper Sensor Limit:";
            upperSensorLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            upperSensorLimitLabel.Location = new Point(10, 32);
            moduleTemperatureSensorLimitsGroup.Controls.Add(upperSensorLimitLabel);

            upperSensorLimitULabel = new LabelControl();
            upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
            upperSensorLimitULabel.Name = "upperSensorLimitULabel";
            upperSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            upperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            upperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            upperSensorLimitULabel.Size = new Size(42, 28);
            upperSensorLimitULabel.Text = "UOM";
            upperSensorLimitULabel.ForeColor = Color.FromArgb(43, 48, 69);
            upperSensorLimitULabel.Location = new Point(225, 26);
            moduleTemperatureSensorLimitsGroup.Controls.Add(upperSensorLimitULabel);

            upperSensorLimitEdit = new EATextEdit();
            upperSensorLimitEdit.AccessibleName = "upperSensorLimitEdit";
            upperSensorLimitEdit.Name = "upperSensorLimitEdit";
            upperSensorLimitEdit.Size = new Size(95, 20);
            upperSensorLimitEdit.Location = new Point(120, 30);
            upperSensorLimitEdit.EnterMoveNextControl = true;
            upperSensorLimitEdit.Properties.NullText = "";
            upperSensorLimitEdit.ToolTipController = this.toolTipController;
            upperSensorLimitEdit.ToolTip = "tt";
            moduleTemperatureSensorLimitsGroup.Controls.Add(upperSensorLimitEdit);
            upperSensorLimitEdit.Properties.ReadOnly = true;
            upperSensorLimitEdit.ForeColor = SystemColors.WindowText;
            upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "F1";
            upperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            upperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            upperSensorLimitEdit.Properties.EditFormat.FormatString = "F1";

            lowerSensorLimitLabel = new LabelControl();
            lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
            lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
            lowerSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.None;
            lowerSensorLimitLabel.Size = new Size(100, 20);
            lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            lowerSensorLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            lowerSensorLimitLabel.Location = new Point(10, 62);
            moduleTemperatureSensorLimitsGroup.Controls.Add(lowerSensorLimitLabel);

            lowerSensorLimitULabel = new LabelControl();
            lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
            lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
            lowerSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lowerSensorLimitULabel.Size = new Size(42, 28);
            lowerSensorLimitULabel.Text = "UOM";
            lowerSensorLimitULabel.ForeColor = Color.FromArgb(43, 48, 69);
            lowerSensorLimitULabel.Location = new Point(225, 56);
            moduleTemperatureSensorLimitsGroup.Controls.Add(lowerSensorLimitULabel);

            lowerSensorLimitEdit = new EATextEdit();
            lowerSensorLimitEdit.AccessibleName = "lowerSensorLimitEdit";
            lowerSensorLimitEdit.Name = "lowerSensorLimitEdit";
            lowerSensorLimitEdit.Size = new Size(95, 20);
            lowerSensorLimitEdit.Location = new Point(120, 60);
            lowerSensorLimitEdit.EnterMoveNextControl = true;
            lowerSensorLimitEdit.Properties.NullText = "";
            lowerSensorLimitEdit.ToolTipController = this.toolTipController;
            lowerSensorLimitEdit.ToolTip = "tt";
            moduleTemperatureSensorLimitsGroup.Controls.Add(lowerSensorLimitEdit);
            lowerSensorLimitEdit.Properties.ReadOnly = true;
            lowerSensorLimitEdit.ForeColor = SystemColors.WindowText;
            lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "F1";
            lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            lowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            lowerSensorLimitEdit.Properties.EditFormat.FormatString = "F1";

            layout.Controls.Add(moduleTemperatureSensorLimitsGroup, 1, 1);
            #endregion

            #region Status

            statusGroup = new GroupBox();
            statusGroup.ForeColor = Color.FromArgb(108, 121, 173);
            statusGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            statusGroup.Text = "Status";
            statusGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            statusGroup.TabStop = false;
            statusGroup.Name = "statusGroup";
            statusGroup.Size = new Size(256, 60);

            moduleTemperatureStatusLabel = new LabelControl();
            moduleTemperatureStatusLabel.AccessibleName = "moduleTemperatureStatusLabel";
            moduleTemperatureStatusLabel.Name = "moduleTemperatureStatusLabel";
            moduleTemperatureStatusLabel.AutoSizeMode = LabelAutoSizeMode.None;
            moduleTemperatureStatusLabel.Size = new Size(100, 20);
            moduleTemperatureStatusLabel.Text = "Module Temperature Status:";
            moduleTemperatureStatusLabel.ForeColor = Color.FromArgb(43, 48, 69);
            moduleTemperatureStatusLabel.Location = new Point(10, 32);
            statusGroup.Controls.Add(moduleTemperatureStatusLabel);

            moduleTemperatureStatusEdit = new EATextEdit();
            moduleTemperatureStatusEdit.AccessibleName = "moduleTemperatureStatusEdit";
            moduleTemperatureStatusEdit.Name = "moduleTemperatureStatusEdit";
            moduleTemperatureStatusEdit.Size = new Size(95, 20);
            moduleTemperatureStatusEdit.Location = new Point(120, 30);
            moduleTemperatureStatusEdit.EnterMoveNextControl = true;
            moduleTemperatureStatusEdit.Properties.NullText = "";
            moduleTemperatureStatusEdit.ToolTipController = this.toolTipController;
            moduleTemperatureStatusEdit.ToolTip = "tt";
            statusGroup.Controls.Add(moduleTemperatureStatusEdit);
            moduleTemperatureStatusEdit.Properties.ReadOnly = true;
            moduleTemperatureStatusEdit.ForeColor = SystemColors.WindowText;

            layout.Controls.Add(statusGroup, 0, 2);
            #endregion
        }

        #region OnHelpBtn Membe
        void OnHelpBtn(object sender, System.EventArgs args)
        {
            this.owner.UIPManager.Help("Module Temperature");
        }
        #endregion

        #region InitializeBinding Member
        private void InitializeBinding()
        {
            this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.Tag);

            this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.LongTag);

            this.moduleTemperatureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdModuleTempUnit);

            this.moduleTemperatureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ModuleTempValue, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.moduleTemperatureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ModuleTempValue, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.unitCombo.DataSource = DeviceGuiHelpers.Instance.ModuleTempUnits;
            this.unitCombo.DisplayMember = "First";
            this.unitCombo.ValueMember = "Second";
            this.unitCombo.Font = new Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.ModuleTempUnits.ListChanged += new ListChangedEventHandler((object a, ListChangedEventArgs e) => {
                this.unitCombo.DataBindings[0].ReadValue();
                this.unitCombo.DataBindings[1].ReadValue();
            });
            this.unitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.ModuleTempUnitCode, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.unitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.ModuleTempUnitCode, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.ModuleTempUnitCode);

            this.upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdModuleTempUnit);
            this.upperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ModuleTempUSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.upperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ModuleTempUSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdModuleTempUnit);
            this.lowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ModuleTempLSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.lowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ModuleTempLSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.moduleTemperatureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdModuleTempStatus);
        }
        #endregion
        #endregion
    }
}
