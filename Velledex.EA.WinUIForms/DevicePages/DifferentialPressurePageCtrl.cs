/*
 * Builds and runs a WinForms page for the differential pressure settings of a device. It shows tag
 * and long tag, the measured value and its unit, damping, the sensor limits, minimum span and
 * status. The constructor has a fixed order. InitializeComponent creates the controls,
 * InitializeBinding ties them to properties on the Device3051SMV and DeviceGuiHelpers singletons,
 * and ManualCtor adjusts the layout and hooks unit changes. The editable properties are collected
 * in the inherited propertyListRW. The read-only measured values are only displayed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Velledex.EA.WinUIForms;
using Velledex.EA.WinUIControls;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.FlowAppLogic;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Page control hosted by a MainFrame through BasePageCtrl; the header text, icon, help button
    /// and tooltip controller it uses come from that base.
    /// </summary>
    class DifferentialPressurePageCtrl : BasePageCtrl
    {
        /// <summary>
        /// Designer container; Dispose releases it along with the base control's resources.
        /// </summary>
        IContainer components;

        protected override void Dispose(bool disposing)
        {
            // The null check covers disposal before InitializeComponent has created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places four group boxes in a 3-column table at cells (0,0), (0,1), (1,1) and (0,2).
        /// Fields that accept input get a base Validating handler and EditTextChanged: the tag
        /// allows 8 characters forced to upper case with packed-ASCII checks, the long tag 32
        /// characters with ISO Latin checks, and damping uses float checks. Read-only fields use G6
        /// or F6 formats. Must run before InitializeBinding, which reads every control field.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Differential Pressure";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DifferentialPressurePageCtrl";
            this.HeaderIcon = WinUIForms.Properties.Resources.lcd48;
            this.helpBtn.Click += new System.EventHandler(this.OnHelpBtn);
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
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            layout.Location = new Point(10, 40);
            layout.Size = new Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            this.Controls.Add(layout);

            this.deviceTagGroup = new GroupBox();
            this.deviceTagGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new Size(256, 90);

            this.deviceTagLabel = new LabelControl();
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.deviceTagLabel.Size = new Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.deviceTagLabel.Location = new Point(10, 32);
            this.deviceTagGroup.Controls.Add(this.deviceTagLabel);

            this.deviceTagEdit = new EATextEdit();
            this.deviceTagEdit.AccessibleName = "deviceTagEdit";
            this.deviceTagEdit.Name = "deviceTagEdit";
            this.deviceTagEdit.Size = new Size(95, 20);
            this.deviceTagEdit.Location = new Point(120, 30);
            this.deviceTagEdit.EnterMoveNextControl = true;
            this.deviceTagEdit.Properties.NullText = "";
            this.deviceTagEdit.ToolTipController = this.toolTipController;
            this.deviceTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceTagEdit);
            this.deviceTagEdit.Properties.MaxLength = 8;
            this.deviceTagEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.deviceTagEdit.Validating += new CancelEventHandler(PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new System.EventHandler(EditTextChanged);

            this.deviceLongTagLabel = new LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.deviceLongTagLabel.Size = new Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.deviceLongTagLabel.Location = new Point(10, 62);
            this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);

            this.deviceLongTagEdit = new EATextEdit();
            this.deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            this.deviceLongTagEdit.Name = "deviceLongTagEdit";
            this.deviceLongTagEdit.Size = new Size(95, 20);
            this.deviceLongTagEdit.Location = new Point(120, 60);
            this.deviceLongTagEdit.EnterMoveNextControl = true;
            this.deviceLongTagEdit.Properties.NullText = "";
            this.deviceLongTagEdit.ToolTipController = this.toolTipController;
            this.deviceLongTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceLongTagEdit);
            this.deviceLongTagEdit.Properties.MaxLength = 32;
            this.deviceLongTagEdit.Validating += new CancelEventHandler(IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(EditTextChanged);
            layout.Controls.Add(this.deviceTagGroup, 0, 0);

            // 
            // Differential Pressure Setup groupBox
            // 
            this.differentialPressureSetupGroup = new GroupBox();
            this.differentialPressureSetupGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.differentialPressureSetupGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.differentialPressureSetupGroup.Text = "Differential Pressure Setup";
            this.differentialPressureSetupGroup.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.differentialPressureSetupGroup.TabStop = false;
            this.differentialPressureSetupGroup.Name = "differentialPressureSetupGroup";
            this.differentialPressureSetupGroup.Size = new Size(256, 120);

            this.differentialPressureLabel = new LabelControl();
            this.differentialPressureLabel.AccessibleName = "differentialPressureLabel";
            this.differentialPressureLabel.Name = "differentialPressureLabel";
            this.differentialPressureLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.differentialPressureLabel.Size = new Size(100, 20);
            this.differentialPressureLabel.Text = "Differential Pressure:";
            this.differentialPressureLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.differentialPressureLabel.Location = new Point(10, 32);
            this.differentialPressureSetupGroup.Controls.Add(this.differentialPressureLabel);

            this.differentialPressureULabel = new LabelControl();
            this.differentialPressureULabel.AccessibleName = "differentialPressureULabel";
            this.differentialPressureULabel.Name = "differentialPressureULabel";
            this.differentialPressureULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.differentialPressureULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.differentialPressureULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.differentialPressureULabel.Size = new Size(42, 28);
            this.differentialPressureULabel.Text = "UOM";
            this.differentialPressureULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.differentialPressureULabel.Location = new Point(225, 26);
            this.differentialPressureSetupGroup.Controls.Add(this.differentialPressureULabel);

            this.differentialPressureEdit = new EATextEdit();
            this.differentialPressureEdit.AccessibleName = "differentialPressureEdit";
            this.differentialPressureEdit.Name = "differentialPressureEdit";
            this.differentialPressureEdit.Size = new Size(95, 20);
            this.differentialPressureEdit.Location = new Point(120, 30);
            this.differentialPressureEdit.EnterMoveNextControl = true;
            this.differentialPressureEdit.Properties.NullText = "";
            this.differentialPressureEdit.ToolTipController = this.toolTipController;
            this.differentialPressureEdit.ToolTip = "tt";
            this.differentialPressureSetupGroup.Controls.Add(this.differentialPressureEdit);
            this.differentialPressureEdit.Properties.ReadOnly = true;
            this.differentialPressureEdit.ForeColor = SystemColors.WindowText;
            this.differentialPressureEdit.Properties.DisplayFormat.FormatString = "G6";
            this.differentialPressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.differentialPressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.differentialPressureEdit.Properties.EditFormat.FormatString = "G6";

            this.differentialPressureUnitLabel = new LabelControl();
            this.differentialPressureUnitLabel.AccessibleName = "differentialPressureUnitLabel";
            this.differentialPressureUnitLabel.Name = "differentialPressureUnitLabel";
            this.differentialPressureUnitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.differentialPressureUnitLabel.Size = new Size(100, 20);
            this.differentialPressureUnitLabel.Text = "Unit:";
            this.differentialPressureUnitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.differentialPressureUnitLabel.Location = new Point(10, 62);
            this.differentialPressureSetupGroup.Controls.Add(this.differentialPressureUnitLabel);

            this.differentialPressureUnitCombo = new BackComboBox();
            this.differentialPressureUnitCombo.AccessibleName = "differentialPressureUnitCombo";
            this.differentialPressureUnitCombo.Name = "differentialPressureUnitCombo";
            this.differentialPressureUnitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.differentialPressureUnitCombo.Size = new Size(95, 20);
            this.differentialPressureUnitCombo.Location = new Point(120, 60);
            this.toolTipController.SetToolTip(this.differentialPressureUnitCombo, "tt");
            this.differentialPressureSetupGroup.Controls.Add(this.differentialPressureUnitCombo);

            this.dampingLabel = new LabelControl();
            this.dampingLabel.AccessibleName = "dampingLabel";
            this.dampingLabel.Name = "dampingLabel";
            this.dampingLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.dampingLabel.Size = new Size(100, 20);
            this.dampingLabel.Text = "Damping:";
            this.dampingLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.dampingLabel.Location = new Point(10, 92);
            this.differentialPressureSetupGroup.Controls.Add(this.dampingLabel);

            this.dampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingULabel.AccessibleName = "dampingULabel";
            this.dampingULabel.Name = "dampingULabel";
            this.dampingULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.dampingULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.dampingULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.dampingULabel.Size = new Size(42, 28);
            this.dampingULabel.Text = "Sec.";
            this.dampingULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.dampingULabel.Location = new Point(225, 86);
            this.differentialPressureSetupGroup.Controls.Add(this.dampingULabel);

            this.dampingEdit = new EATextEdit();
            this.dampingEdit.AccessibleName = "dampingEdit";
            this.dampingEdit.Name = "dampingEdit";
            this.dampingEdit.Size = new Size(95, 20);
            this.dampingEdit.Location = new Point(120, 90);
            this.dampingEdit.EnterMoveNextControl = true;
            this.dampingEdit.Properties.NullText = "";
            this.dampingEdit.ToolTipController = this.toolTipController;
            this.dampingEdit.ToolTip = "tt";
            this.differentialPressureSetupGroup.Controls.Add(this.dampingEdit);
            this.dampingEdit.Validating += new CancelEventHandler(FloatValidating);
            this.dampingEdit.TextChanged += new System.EventHandler(EditTextChanged);
            this.dampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.dampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatString = "G8";
            layout.Controls.Add(this.differentialPressureSetupGroup, 0, 1);

            // 
            // Differential Pressure Sensor Limits groupBox
            // 
            this.differentialPressureSensorLimitsGroup = new GroupBox();
            this.differentialPressureSensorLimitsGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.differentialPressureSensorLimitsGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.differentialPressureSensorLimitsGroup.Text = "Differential Pressure Sensor Limits";
            this.differentialPressureSensorLimitsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.differentialPressureSensorLimitsGroup.TabStop = false;
            this.differentialPressureSensorLimitsGroup.Name = "differentialPressureSensorLimitsGroup";
            this.differentialPressureSensorLimitsGroup.Size = new Size(256, 120);

            this.upperSensorLimitLabel = new LabelControl();
            this.upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.Name = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.upperSensorLimitLabel.Size = new Size(100, 20);
            this.upperSensorLimitLabel.Text = "Upper Sensor Limit:";
            this.upperSensorLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.upperSensorLimitLabel.Location = new Point(10, 32);
            this.differentialPressureSensorLimitsGroup.Controls.Add(this.upperSensorLimitLabel);

            this.upperSensorLimitULabel = new LabelControl();
            this.upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.Name = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.upperSensorLimitULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.upperSensorLimitULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.upperSensorLimitULabel.Size = new Size(42, 28);
            this.upperSensorLimitULabel.Text = "UOM";
            this.upperSensorLimitULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.upperSensorLimitULabel.Location = new Point(225, 26);
            this.differentialPressureSensorLimitsGroup.Controls.Add(this.upperSensorLimitULabel);

            this.upperSensorLimitEdit = new EATextEdit();
            this.upperSensorLimitEdit.AccessibleName = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Name = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Size = new Size(95, 20);
            this.upperSensorLimitEdit.Location = new Point(120, 30);
            this.upperSensorLimitEdit.EnterMoveNextControl = true;
            this.upperSensorLimitEdit.Properties.NullText = "";
            this.upperSensorLimitEdit.ToolTipController = this.toolTipController;
            this.upperSensorLimitEdit.ToolTip = "tt";
            this.differentialPressureSensorLimitsGroup.Controls.Add(this.upperSensorLimitEdit);
            this.upperSensorLimitEdit.Properties.ReadOnly = true;
            this.upperSensorLimitEdit.ForeColor = SystemColors.WindowText;
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatString = "G6";

            this.lowerSensorLimitLabel = new LabelControl();
            this.lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lowerSensorLimitLabel.Size = new Size(100, 20);
            this.lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            this.lowerSensorLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.lowerSensorLimitLabel.Location = new Point(10, 62);
            this.differentialPressureSensorLimitsGroup.Controls.Add(this.lowerSensorLimitLabel);

            this.lowerSensorLimitULabel = new LabelControl();
            this.lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lowerSensorLimitULabel.Size = new Size(42, 28);
            this.lowerSensorLimitULabel.Text = "UOM";
            this.lowerSensorLimitULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.lowerSensorLimitULabel.Location = new Point(225, 56);
            this.differentialPressureSensorLimitsGroup.Controls.Add(this.lowerSensorLimitULabel);

            this.lowerSensorLimitEdit = new EATextEdit();
            this.lowerSensorLimitEdit.AccessibleName = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Name = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Size = new Size(95, 20);
            this.lowerSensorLimitEdit.Location = new Point(120, 60);
            this.lowerSensorLimitEdit.EnterMoveNextControl = true;
            this.lowerSensorLimitEdit.Properties.NullText = "";
            this.lowerSensorLimitEdit.ToolTipController = this.toolTipController;
            this.lowerSensorLimitEdit.ToolTip = "tt";
            this.differentialPressureSensorLimitsGroup.Controls.Add(this.lowerSensorLimitEdit);
            this.lowerSensorLimitEdit.Properties.ReadOnly = true;
            this.lowerSensorLimitEdit.ForeColor = SystemColors.WindowText;
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatString = "G6";

            this.minimumSpanLabel = new LabelControl();
            this.minimumSpanLabel.AccessibleName = "minimumSpanLabel";
            this.minimumSpanLabel.Name = "minimumSpanLabel";
            this.minimumSpanLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.minimumSpanLabel.Size = new Size(100, 20);
            this.minimumSpanLabel.Text = "Minimum Span:";
            this.minimumSpanLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.minimumSpanLabel.Location = new Point(10, 92);
            this.differentialPressureSensorLimitsGroup.Controls.Add(this.minimumSpanLabel);

            this.minimumSpanULabel = new LabelControl();
            this.minimumSpanULabel.AccessibleName = "minimumSpanULabel";
            this.minimumSpanULabel.Name = "minimumSpanULabel";
            this.minimumSpanULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.minimumSpanULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.minimumSpanULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.minimumSpanULabel.Size = new Size(42, 28);
            this.minimumSpanULabel.Text = "UOM";
            this.minimumSpanULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.minimumSpanULabel.Location = new Point(225, 86);
            this.differentialPressureSensorLimitsGroup.Controls.Add(this.minimumSpanULabel);

            this.minimumSpanEdit = new EATextEdit();
            this.minimumSpanEdit.AccessibleName = "minimumSpanEdit";
            this.minimumSpanEdit.Name = "minimumSpanEdit";
            this.minimumSpanEdit.Size = new Size(95, 20);
            this.minimumSpanEdit.Location = new Point(120, 90);
            this.minimumSpanEdit.EnterMoveNextControl = true;
            this.minimumSpanEdit.Properties.NullText = "";
            this.minimumSpanEdit.ToolTipController = this.toolTipController;
            this.minimumSpanEdit.ToolTip = "tt";
            this.differentialPressureSensorLimitsGroup.Controls.Add(this.minimumSpanEdit);
            this.minimumSpanEdit.Properties.ReadOnly = true;
            this.minimumSpanEdit.ForeColor = SystemColors.WindowText;
            this.minimumSpanEdit.Properties.DisplayFormat.FormatString = "F6";
            this.minimumSpanEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.minimumSpanEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.minimumSpanEdit.Properties.EditFormat.FormatString = "F6";
            layout.Controls.Add(this.differentialPressureSensorLimitsGroup, 1, 1);

            //
            // Status groupBox
            //
            this.statusGroup = new GroupBox();
            this.statusGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.statusGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.statusGroup.Text = "Status";
            this.statusGroup.Anchor = ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.statusGroup.TabStop = false;
            this.statusGroup.Name = "statusGroup";
            this.statusGroup.Size = new Size(256, 60);

            this.differentialPressureStatusLabel = new LabelControl();
            this.differentialPressureStatusLabel.AccessibleName = "differentialPressureStatusLabel";
            this.differentialPressureStatusLabel.Name = "differentialPressureStatusLabel";
            this.differentialPressureStatusLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.differentialPressureStatusLabel.Size = new Size(100, 20);
            this.differentialPressureStatusLabel.Text = "Differential Pressure Status:";
            this.differentialPressureStatusLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.differentialPressureStatusLabel.Location = new Point(10, 32);
            this.statusGroup.Controls.Add(this.differentialPressureStatusLabel);

            this.differentialPressureStatusEdit = new EATextEdit();
            this.differentialPressureStatusEdit.AccessibleName = "differentialPressureStatusEdit";
            this.differentialPressureStatusEdit.Name = "differentialPressureStatusEdit";
            this.differentialPressureStatusEdit.Size = new Size(95, 20);
            this.differentialPressureStatusEdit.Location = new Point(120, 30);
            this.differentialPressureStatusEdit.EnterMoveNextControl = true;
            this.differentialPressureStatusEdit.Properties.NullText = "";
            this.differentialPressureStatusEdit.ToolTipController = this.toolTipController;
            this.differentialPressureStatusEdit.ToolTip = "tt";
            this.statusGroup.Controls.Add(this.differentialPressureStatusEdit);
            this.differentialPressureStatusEdit.Properties.ReadOnly = true;
            this.differentialPressureStatusEdit.ForeColor = SystemColors.WindowText;
            layout.Controls.Add(this.statusGroup, 0, 2);
        }

        /// <summary>
        /// Opens the help topic for this page through the owner's UIP manager.
        /// </summary>
        void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("Differential Pressure");
        }

        /// <summary>
        /// Control fields, assigned only in InitializeComponent and then bound in
        /// InitializeBinding.
        /// </summary>
        GroupBox deviceTagGroup;
        LabelControl deviceTagLabel;
        EATextEdit deviceTagEdit;
        LabelControl deviceLongTagLabel;
        EATextEdit deviceLongTagEdit;
        GroupBox differentialPressureSetupGroup;
        LabelControl differentialPressureLabel;
        LabelControl differentialPressureULabel;
        EATextEdit differentialPressureEdit;
        LabelControl differentialPressureUnitLabel;
        BackComboBox differentialPressureUnitCombo;
        LabelControl dampingLabel;
        LabelControl dampingULabel;
        EATextEdit dampingEdit;
        GroupBox differentialPressureSensorLimitsGroup;
        LabelControl upperSensorLimitLabel;
        LabelControl upperSensorLimitULabel;
        EATextEdit upperSensorLimitEdit;
        LabelControl lowerSensorLimitLabel;
        LabelControl lowerSensorLimitULabel;
        EATextEdit lowerSensorLimitEdit;
        LabelControl minimumSpanLabel;
        LabelControl minimumSpanULabel;
        EATextEdit minimumSpanEdit;
        GroupBox statusGroup;
        LabelControl differentialPressureStatusLabel;
        EATextEdit differentialPressureStatusEdit;

        /// <summary>
        /// Each value control gets two bindings to the same device property: EditValue to its value
        /// and BackColor to its highlight colour. Both are pushed back on every property change.
        /// Only Tag, LongTag, DiffPressUnitCode and DiffPressDamping are added to propertyListRW;
        /// the limit, span and measured-value fields are display only.
        /// </summary>
        void InitializeBinding()
        {
            this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.Tag);
            this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.LongTag);
            // The unit labels beside the value, both limits and the minimum span are bound to the
            // same helper property, so all four show one unit text.
            this.differentialPressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            this.differentialPressureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressValue, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.differentialPressureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressValue, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // The items are pairs: First is the shown text and Second is the value matched against
            // the unit code.
            this.differentialPressureUnitCombo.DataSource = DeviceGuiHelpers.Instance.DiffPressUnits;
            this.differentialPressureUnitCombo.DisplayMember = "First";
            this.differentialPressureUnitCombo.ValueMember = "Second";
            this.differentialPressureUnitCombo.Font = new Font("Tahoma", 8.25F);
            // Indexes 0 and 1 refer to the BackColor and SelectedValue bindings added just below,
            // so the order of those two Add calls must stay. Re-reading them after the unit list
            // changes reselects the device's unit code among the new items.
            DeviceGuiHelpers.Instance.DiffPressUnits.ListChanged += delegate (Object a, ListChangedEventArgs e)
            {
                this.differentialPressureUnitCombo.DataBindings[0].ReadValue();
                this.differentialPressureUnitCombo.DataBindings[1].ReadValue();
            };
            this.differentialPressureUnitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressUnitCode, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.differentialPressureUnitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.DiffPressUnitCode, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.DiffPressUnitCode);
            this.dampingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressDamping, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.dampingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressDamping, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.DiffPressDamping);
            this.upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            this.upperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressUSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.upperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressUSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            this.lowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressLSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.lowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressLSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.minimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            this.minimumSpanEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressMinimumSpan, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.minimumSpanEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressMinimumSpan, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // The status text is bound directly to the helper; it is not in propertyListRW, and
            // Finetune gives it the control background.
            this.differentialPressureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressStatus);
        }


        #region Constructor -- InitializeComponent(), ManualCtor()

        /// <summary>
        /// The three steps run in this order because binding needs the controls and ManualCtor
        /// moves bound labels and subscribes to the bound unit property.
        /// </summary>
        public DifferentialPressurePageCtrl(MainFrame owner) :
            base(owner)
        {
            InitializeComponent();
            InitializeBinding();
            ManualCtor();
        }

        void ManualCtor()
        {
            Finetune();
            WireConditionals();
        }

        // recalculate some control's positions after automatic resizing
        void Finetune()
        {
            // Moves the labels whose captions can wrap inside the 100-pixel label width down by
            // the helper's two-line offset.
            this.differentialPressureLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            this.differentialPressureStatusLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            this.differentialPressureStatusEdit.BackColor = SystemColors.Control;
        }

        // Wire conditional properties
        void WireConditionals()
        {
            // Configure / Setup
            Device3051SMV.Instance.DiffPressUnitCode.PropertyChanged += delegate (Object a, PropertyChangedEventArgs e)
            {
                // On every unit code change, the four fields shown in pressure units are
                // reformatted for the DifferentialPressure variable. Damping is left as it is
                // because it is in seconds.
                ChangeEditboxFormat(this.differentialPressureEdit, DeviceVariableCode.DifferentialPressure);
                ChangeEditboxFormat(this.upperSensorLimitEdit, DeviceVariableCode.DifferentialPressure);
                ChangeEditboxFormat(this.lowerSensorLimitEdit, DeviceVariableCode.DifferentialPressure);
                ChangeEditboxFormat(this.minimumSpanEdit, DeviceVariableCode.DifferentialPressure);
            };
        }

        #endregion

    }
}
