using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms.DevicePages
{
    partial class ThirdVariablePageCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///  该属性组设备标签页。
        /// </summary>
        private GroupBox deviceTagGroup;

        /// <summary>
        /// 标签
        /// </summary>
        private LabelControl deviceTagLabel;

        /// <summary>
        /// 标签
        /// </summary>
        private EATextEdit deviceTagEdit;

        /// <summary>
        /// 长标签
        /// </summary>
        private LabelControl deviceLongTagLabel;

        private EATextEdit deviceLongTagEdit;

        private GroupBox secondVariableInformationGroup;

        /// <summary>
        /// 绝对压力
        /// </summary>
        private LabelControl absolutePressureLabel;

        private LabelControl absolutePressureULabel;

        private EATextEdit absolutePressureEdit;

        /// <summary>
        /// 绝对压力状态
        /// </summary>
        private LabelControl absolutePressureStatusLabel;

        private EATextEdit absolutePressureStatusEdit;

        private LabelControl unitLabel;

        private BackComboBox unitCombo;

        private LabelControl dampingLabel;

        private LabelControl dampingULabel;

        private EATextEdit dampingEdit;

        private GroupBox sensorLimitsGroup;

        private LabelControl upperSensorLimitLabel;

        private LabelControl upperSensorLimitULabel;

        private EATextEdit upperSensorLimitEdit;

        private LabelControl lowerSensorLimitLabel;

        private LabelControl lowerSensorLimitULabel;

        private EATextEdit lowerSensorLimitEdit;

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
            components = new Container();

            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = AutoScaleMode.Font;

            HeaderTextLeft = "Process Variables";
            HeaderTextRight = "3rd Variable";
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "ThirdVariablePageCtrl";
            HeaderIcon = Resources.lcd48;
            helpBtn.Click += OnHelpBtn;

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
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            Controls.Add(layout);

            deviceTagGroup = new GroupBox();
            deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            deviceTagGroup.Text = "Device Tag";
            deviceTagGroup.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            deviceTagGroup.TabStop = false;
            deviceTagGroup.Name = "deviceTagGroup";
            deviceTagGroup.Size = new System.Drawing.Size(256, 90);

            deviceTagLabel = new LabelControl();
            deviceTagLabel.AccessibleName = "deviceTagLabel";
            deviceTagLabel.Name = "deviceTagLabel";
            deviceTagLabel.AutoSizeMode = LabelAutoSizeMode.None;
            deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            deviceTagLabel.Text = "Tag:";
            deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            deviceTagLabel.Location = new System.Drawing.Point(10, 32);
            deviceTagGroup.Controls.Add(deviceTagLabel);

            deviceTagEdit = new EATextEdit();
            deviceTagEdit.AccessibleName = "deviceTagEdit";
            deviceTagEdit.Name = "deviceTagEdit";
            deviceTagEdit.Size = new System.Drawing.Size(95, 20);
            deviceTagEdit.Location = new System.Drawing.Point(120, 30);
            deviceTagEdit.EnterMoveNextControl = true;
            deviceTagEdit.Properties.NullText = "";
            deviceTagEdit.ToolTipController = toolTipController;
            deviceTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceTagEdit);
            deviceTagEdit.Properties.MaxLength = 8;
            deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            deviceTagEdit.Validating += PackedAsciiValidating;
            deviceTagEdit.TextChanged += EditTextChanged;

            deviceLongTagLabel = new LabelControl();
            deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            deviceLongTagLabel.Name = "deviceLongTagLabel";
            deviceLongTagLabel.AutoSizeMode = LabelAutoSizeMode.None;
            deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            deviceLongTagLabel.Text = "Long Tag:";
            deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            deviceLongTagLabel.Location = new System.Drawing.Point(10, 62);
            deviceTagGroup.Controls.Add(deviceLongTagLabel);

            deviceLongTagEdit = new EATextEdit();
            deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            deviceLongTagEdit.Name = "deviceLongTagEdit";
            deviceLongTagEdit.Size = new System.Drawing.Size(95, 20);
            deviceLongTagEdit.Location = new System.Drawing.Point(120, 60);
            deviceLongTagEdit.EnterMoveNextControl = true;
            deviceLongTagEdit.Properties.NullText = "";
            deviceLongTagEdit.ToolTipController = toolTipController;
            deviceLongTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceLongTagEdit);
            deviceLongTagEdit.Properties.MaxLength = 32;
            deviceLongTagEdit.Validating += IsoLatinValidating;
            deviceLongTagEdit.TextChanged += EditTextChanged;

            layout.Controls.Add(deviceTagGroup, 0, 0);

            secondVariableInformationGroup = new GroupBox();
            secondVariableInformationGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            secondVariableInformationGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            secondVariableInformationGroup.Text = "3rd Variable Information";
            secondVariableInformationGroup.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            secondVariableInformationGroup.TabStop = false;
            secondVariableInformationGroup.Name = "secondVariableInformationGroup";
            secondVariableInformationGroup.Size = new System.Drawing.Size(256, 150);

            absolutePressureLabel = new LabelControl();
            absolutePressureLabel.AccessibleName = "absolutePressureLabel";
            absolutePressureLabel.Name = "absolutePressureLabel";
            absolutePressureLabel.AutoSizeMode = LabelAutoSizeMode.None;
            absolutePressureLabel.Size = new System.Drawing.Size(100, 20);
            absolutePressureLabel.Text = "Absolute Pressure:";
            absolutePressureLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            absolutePressureLabel.Location = new System.Drawing.Point(10, 32);
            secondVariableInformationGroup.Controls.Add(absolutePressureLabel);

            absolutePressureULabel = new LabelControl();
            absolutePressureULabel.AccessibleName = "absolutePressureULabel";
            absolutePressureULabel.Name = "absolutePressureULabel";
            absolutePressureULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            absolutePressureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            absolutePressureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            absolutePressureULabel.Size = new System.Drawing.Size(42, 28);
            absolutePressureULabel.Text = "UOM";
            absolutePressureULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            absolutePressureULabel.Location = new System.Drawing.Point(225, 26);
            secondVariableInformationGroup.Controls.Add(absolutePressureULabel);

            absolutePressureEdit = new EATextEdit();
            absolutePressureEdit.AccessibleName = "absolutePressureEdit";
            absolutePressureEdit.Name = "absolutePressureEdit";
            absolutePressureEdit.Size = new System.Drawing.Size(95, 20);
            absolutePressureEdit.Location = new System.Drawing.Point(120, 30);
            absolutePressureEdit.EnterMoveNextControl = true;
            absolutePressureEdit.Properties.NullText = "";
            absolutePressureEdit.ToolTipController = toolTipController;
            absolutePressureEdit.ToolTip = "tt";
            secondVariableInformationGroup.Controls.Add(absolutePressureEdit);
            absolutePressureEdit.Properties.ReadOnly = true;
            absolutePressureEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            absolutePressureEdit.Properties.DisplayFormat.FormatString = "G6";
            absolutePressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            absolutePressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            absolutePressureEdit.Properties.EditFormat.FormatString = "G6";

            absolutePressureStatusLabel = new LabelControl();
            absolutePressureStatusLabel.AccessibleName = "absolutePressureStatusLabel";
            absolutePressureStatusLabel.Name = "absolutePressureStatusLabel";
            absolutePressureStatusLabel.AutoSizeMode = LabelAutoSizeMode.None;
            absolutePressureStatusLabel.Size = new System.Drawing.Size(100, 20);
            absolutePressureStatusLabel.Text = "Absolute Pressure Status:";
            absolutePressureStatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            absolutePressureStatusLabel.Location = new System.Drawing.Point(10, 62);
            secondVariableInformationGroup.Controls.Add(absolutePressureStatusLabel);

            absolutePressureStatusEdit = new EATextEdit();
            absolutePressureStatusEdit.AccessibleName = "absolutePressureStatusEdit";
            absolutePressureStatusEdit.Name = "absolutePressureStatusEdit";
            absolutePressureStatusEdit.Size = new System.Drawing.Size(95, 20);
            absolutePressureStatusEdit.Location = new System.Drawing.Point(120, 60);
            absolutePressureStatusEdit.EnterMoveNextControl = true;
            absolutePressureStatusEdit.Properties.NullText = "";
            absolutePressureStatusEdit.ToolTipController = toolTipController;
            absolutePressureStatusEdit.ToolTip = "tt";
            secondVariableInformationGroup.Controls.Add(absolutePressureStatusEdit);
            absolutePressureStatusEdit.Properties.ReadOnly = true;
            absolutePressureStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            unitLabel = new LabelControl();
            unitLabel.AccessibleName = "unitLabel";
            unitLabel.Name = "unitLabel";
            unitLabel.AutoSizeMode = LabelAutoSizeMode.None;
            unitLabel.Size = new System.Drawing.Size(100, 20);
            unitLabel.Text = "Unit:";
            unitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            unitLabel.Location = new System.Drawing.Point(10, 92);
            secondVariableInformationGroup.Controls.Add(unitLabel);

            unitCombo = new BackComboBox();
            unitCombo.AccessibleName = "unitCombo";
            unitCombo.Name = "unitCombo";
            unitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            unitCombo.Size = new System.Drawing.Size(95, 20);
            unitCombo.Location = new System.Drawing.Point(120, 90);
            toolTipController.SetToolTip(unitCombo, "tt");
            secondVariableInformationGroup.Controls.Add(unitCombo);

            dampingLabel = new LabelControl();
            dampingLabel.AccessibleName = "dampingLabel";
            dampingLabel.Name = "dampingLabel";
            dampingLabel.AutoSizeMode = LabelAutoSizeMode.None;
            dampingLabel.Size = new System.Drawing.Size(100, 20);
            dampingLabel.Text = "Damping:";
            dampingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            dampingLabel.Location = new System.Drawing.Point(10, 122);
            secondVariableInformationGroup.Controls.Add(dampingLabel);

            dampingULabel = new LabelControl();
            dampingULabel.AccessibleName = "dampingULabel";
            dampingULabel.Name = "dampingULabel";
            dampingULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            dampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            dampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            dampingULabel.Size = new System.Drawing.Size(42, 28);
            dampingULabel.Text = "Sec.";
            dampingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            dampingULabel.Location = new System.Drawing.Point(225, 116);
            secondVariableInformationGroup.Controls.Add(dampingULabel);

            dampingEdit = new EATextEdit();
            dampingEdit.AccessibleName = "dampingEdit";
            dampingEdit.Name = "dampingEdit";
            dampingEdit.Size = new System.Drawing.Size(95, 20);
            dampingEdit.Location = new System.Drawing.Point(120, 120);
            dampingEdit.EnterMoveNextControl = true;
            dampingEdit.Properties.NullText = "";
            dampingEdit.ToolTipController = toolTipController;
            dampingEdit.ToolTip = "tt";
            secondVariableInformationGroup.Controls.Add(dampingEdit);
            dampingEdit.Validating += FloatValidating;
            dampingEdit.TextChanged += EditTextChanged;
            dampingEdit.Properties.DisplayFormat.FormatString = "F2";
            dampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dampingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            dampingEdit.Properties.EditFormat.FormatString = "G8";

            layout.Controls.Add(secondVariableInformationGroup, 0, 1);

            sensorLimitsGroup = new GroupBox();
            sensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            sensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            sensorLimitsGroup.Text = "Sensor Limits";
            sensorLimitsGroup.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
            sensorLimitsGroup.TabStop = false;
            sensorLimitsGroup.Name = "sensorLimitsGroup";
            sensorLimitsGroup.Size = new System.Drawing.Size(256, 90);

            upperSensorLimitLabel = new LabelControl();
            upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
            upperSensorLimitLabel.Name = "upperSensorLimitLabel";
            upperSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.None;
            upperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            upperSensorLimitLabel.Text = "Upper Sensor Limit:";
            upperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            upperSensorLimitLabel.Location = new System.Drawing.Point(10, 32);
            sensorLimitsGroup.Controls.Add(upperSensorLimitLabel);

            upperSensorLimitULabel = new LabelControl();
            upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
            upperSensorLimitULabel.Name = "upperSensorLimitULabel";
            upperSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            upperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            upperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            upperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            upperSensorLimitULabel.Text = "UOM";
            upperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            upperSensorLimitULabel.Location = new System.Drawing.Point(225, 26);
            sensorLimitsGroup.Controls.Add(upperSensorLimitULabel);

            upperSensorLimitEdit = new EATextEdit();
            upperSensorLimitEdit.AccessibleName = "upperSensorLimitEdit";
            upperSensorLimitEdit.Name = "upperSensorLimitEdit";
            upperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            upperSensorLimitEdit.Location = new System.Drawing.Point(120, 30);
            upperSensorLimitEdit.EnterMoveNextControl = true;
            upperSensorLimitEdit.Properties.NullText = "";
            upperSensorLimitEdit.ToolTipController = toolTipController;
            upperSensorLimitEdit.ToolTip = "tt";
            sensorLimitsGroup.Controls.Add(upperSensorLimitEdit);
            upperSensorLimitEdit.Properties.ReadOnly = true;
            upperSensorLimitEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            upperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            upperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            upperSensorLimitEdit.Properties.EditFormat.FormatString = "G6";

            lowerSensorLimitLabel = new LabelControl();
            lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
            lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
            lowerSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.None;
            lowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            lowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            lowerSensorLimitLabel.Location = new System.Drawing.Point(10, 62);
            sensorLimitsGroup.Controls.Add(lowerSensorLimitLabel);

            lowerSensorLimitULabel = new LabelControl();
            lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
            lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
            lowerSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            lowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            lowerSensorLimitULabel.Text = "UOM";
            lowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            lowerSensorLimitULabel.Location = new System.Drawing.Point(225, 56);
            sensorLimitsGroup.Controls.Add(lowerSensorLimitULabel);

            lowerSensorLimitEdit = new EATextEdit();
            lowerSensorLimitEdit.AccessibleName = "lowerSensorLimitEdit";
            lowerSensorLimitEdit.Name = "lowerSensorLimitEdit";
            lowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            lowerSensorLimitEdit.Location = new System.Drawing.Point(120, 60);
            lowerSensorLimitEdit.EnterMoveNextControl = true;
            lowerSensorLimitEdit.Properties.NullText = "";
            lowerSensorLimitEdit.ToolTipController = toolTipController;
            lowerSensorLimitEdit.ToolTip = "tt";
            sensorLimitsGroup.Controls.Add(lowerSensorLimitEdit);
            lowerSensorLimitEdit.Properties.ReadOnly = true;
            lowerSensorLimitEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            lowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            lowerSensorLimitEdit.Properties.EditFormat.FormatString = "G6";

            layout.Controls.Add(sensorLimitsGroup, 1, 1);

        }

        private void OnHelpBtn(object sender, System.EventArgs args)
        {
            owner.UIPManager.Help("3rd Variable");
        }

        private void InitializeBinding()
        {
            deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<string>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<string>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.Tag);

            deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<string>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<string>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.LongTag);


            absolutePressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap3Unit);
            absolutePressureEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap3Value);

            absolutePressureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap3Status);

            dampingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressDamping, DeviceProperty<float>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            dampingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressDamping, DeviceProperty<float>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.StaticPressDamping);

            upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap3Unit);
            upperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteUSL, DeviceProperty<float>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            upperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteUSL, DeviceProperty<float>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap3Unit);
            lowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteLSL, DeviceProperty<float>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            lowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteLSL, DeviceProperty<float>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

        }


        #endregion
    }
}
