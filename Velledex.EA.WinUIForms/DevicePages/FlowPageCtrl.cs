/*
 * Builds and runs a settings page for a device's flow-rate configuration, with the controls laid
 * out in code. The constructor first creates the controls. It then binds each editor's value and
 * highlight colour to a property of FlowPageModel, and registers the writable ones in
 * propertyListRW for the base page. Last, it hooks model change events that decide which editors
 * and combos are enabled. ApplyProperties sends the custom-unit settings to the device as one call
 * when more than one of them changed, reads the result back, then writes the rest of the modified
 * list. OnAppStateChanged switches whether the upper sensor limit is read-only and, on some state
 * transitions, recalculates the limit and minimum span in the device's units.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.DevicePages.Wizards;
using Velledex.EA.WinUIControls;
using SysInfo = System.Windows.Forms.SystemInformation;
using Velledex.Common.Calc;
using static Velledex.Common.Calc.Units;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Page control hosted by a MainFrame. All device data reaches it through the model field and
    /// the shared device instance.
    /// </summary>
    class FlowPageCtrl: BasePageCtrl
    {
        #region Controls
        /// <summary>
        /// Created in InitializeComponent and disposed by Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox deviceTagGroup;
        private LabelControl deviceTagLabel;
        private EATextEdit deviceTagEdit;
        private LabelControl deviceLongTagLabel;
        private EATextEdit deviceLongTagEdit;
        private GroupBox flowRateSetupGroup;
        private LabelControl flowRateLabel;
        private LabelControl flowRateULabel;
        private EATextEdit flowRateEdit;
        private LabelControl dampingLabel;
        private LabelControl dampingULabel;
        private EATextEdit dampingEdit;
        private PictureEdit massFlowCalcImg;
        private LabelControl massFlowCalcLabel;
        private PictureEdit volumetricFlowCalcImg;
        private LabelControl volumetricFlowCalcLabel;
        private LabelControl flowRateUnitLabel;
        private BackComboBox flowRateUnitCombo;
        private SimpleButton configureFlowCalcTypeBtn;
        private GroupBox customUnitsSetupGroup;
        private LabelControl labelLabel;
        private EATextEdit labelEdit;
        private LabelControl baseUnitLabel;
        private BackComboBox baseUnitCombo;
        private LabelControl conversionFactorLabel;
        private EATextEdit conversionFactorEdit;
        private GroupBox lowFlowCutoffGroup;
        private LabelControl minimumDPLabel;
        private LabelControl minimumDPULabel;
        private EATextEdit minimumDPEdit;
        private GroupBox flowRateSensorLimitsGroup;
        private LabelControl upperSensorLimitLabel;
        private LabelControl upperSensorLimitULabel;
        private EATextEdit upperSensorLimitEdit;
        private LabelControl lowerSensorLimitLabel;
        private LabelControl lowerSensorLimitULabel;
        private EATextEdit lowerSensorLimitEdit;
        private LabelControl minimumSpanLabel;
        private LabelControl minimumSpanULabel;
        private EATextEdit minimumSpanEdit;
        private GroupBox statusGroup;
        private LabelControl flowRateStatusLabel;
        private EATextEdit flowRateStatusEdit;
        #endregion

        /// <summary>
        /// Initialised as a field, so it exists before the constructor body runs and
        /// InitializeBinding can bind to it.
        /// </summary>
        FlowPageModel model = new FlowPageModel();

        #region CTOR
        /// <summary>
        /// The order matters. InitializeBinding needs the controls that InitializeComponent
        /// creates. ManualCtor must run last because it adjusts those controls and subscribes to
        /// model events that touch them.
        /// </summary>
        public FlowPageCtrl(MainFrame owner): base(owner)
        {
            InitializeComponent();
            InitializeBinding();
            ManualCtor();
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Layout
        /// <summary>
        /// Builds a 7-row, 3-column TableLayoutPanel with equal percentage columns. Device Tag goes
        /// in row 0, column 0. Flow Rate Setup spans all three columns of row 1. Custom units,
        /// low-flow cutoff and sensor limits share row 2, and Status sits in row 3. Editors the
        /// user may type into get one of the base Validating handlers and EditTextChanged.
        /// Read-only editors keep the WindowText foreground so they do not look greyed out. The
        /// help button is wired here as well.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Appearance.BackColor = System.Drawing.Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            HeaderTextLeft = "Configure / Setup";
            HeaderTextRight = "Flow";
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "FlowPageCtrl";
            HeaderIcon = Properties.Resources.lcd48;
            helpBtn.Click += OnHelpBtn;

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.RowCount = 7;
            layout.ColumnCount = 3;
            for (int i = 0; i < layout.RowCount; i++)
                layout.RowStyles.Add(new RowStyle());
            for (int i = 0; i < layout.ColumnCount; i++)
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            Controls.Add(layout);

            // Device Tag
            deviceTagGroup = CreateGroup("deviceTagGroup", "Device Tag", 256, 90);

            deviceTagLabel = CreateLabel("deviceTagLabel", "Tag:", 10, 32);
            deviceTagGroup.Controls.Add(deviceTagLabel);

            deviceTagEdit = CreateEdit("deviceTagEdit", 120, 30);
            deviceTagGroup.Controls.Add(deviceTagEdit);
            deviceTagEdit.Properties.MaxLength = 8;
            deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            deviceTagEdit.Validating += PackedAsciiValidating;
            deviceTagEdit.TextChanged += EditTextChanged;

            deviceLongTagLabel = CreateLabel("deviceLongTagLabel", "Long Tag:", 10, 62);
            deviceTagGroup.Controls.Add(deviceLongTagLabel);

            deviceLongTagEdit = CreateEdit("deviceLongTagEdit", 120, 60);
            deviceTagGroup.Controls.Add(deviceLongTagEdit);
            deviceLongTagEdit.Properties.MaxLength = 32;
            deviceLongTagEdit.Validating += IsoLatinValidating;
            deviceLongTagEdit.TextChanged += EditTextChanged;

            layout.Controls.Add(deviceTagGroup, 0, 0);

            // Flow Rate Setup
            flowRateSetupGroup = CreateGroup("flowRateSetupGroup", "Flow Rate Setup", 810, 90);

            flowRateLabel = CreateLabel("flowRateLabel", "Flow Rate:", 10, 32);
            flowRateSetupGroup.Controls.Add(flowRateLabel);

            flowRateULabel = CreateUnitLabel("flowRateULabel", "UOM", 225, 26);
            flowRateSetupGroup.Controls.Add(flowRateULabel);

            flowRateEdit = CreateEdit("flowRateEdit", 120, 30);
            flowRateSetupGroup.Controls.Add(flowRateEdit);
            flowRateEdit.Properties.ReadOnly = true;
            flowRateEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            SetNumericFormat(flowRateEdit, "G6", "G6");

            dampingLabel = CreateLabel("dampingLabel", "Damping:", 10, 62);
            flowRateSetupGroup.Controls.Add(dampingLabel);

            dampingULabel = CreateUnitLabel("dampingULabel", "Sec.", 225, 56);
            flowRateSetupGroup.Controls.Add(dampingULabel);

            dampingEdit = CreateEdit("dampingEdit", 120, 60);
            flowRateSetupGroup.Controls.Add(dampingEdit);
            dampingEdit.Validating += FloatValidating;
            dampingEdit.TextChanged += EditTextChanged;
            SetNumericFormat(dampingEdit, "F2", "G8");

            massFlowCalcImg = CreateLed("massFlowCalcImg", 286, 30);
            flowRateSetupGroup.Controls.Add(massFlowCalcImg);

            massFlowCalcLabel = new LabelControl();
            massFlowCalcLabel.AccessibleName = "massFlowCalcLabel";
            massFlowCalcLabel.Name = "massFlowCalcLabel";
            massFlowCalcLabel.Size = new System.Drawing.Size(205, 20);
            massFlowCalcLabel.Text = "Mass Flow Calculation";
            massFlowCalcLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            massFlowCalcLabel.Location = new System.Drawing.Point(311, 30);
            massFlowCalcLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            flowRateSetupGroup.Controls.Add(massFlowCalcLabel);

            volumetricFlowCalcImg = CreateLed("volumetricFlowCalcImg", 286, 60);
            flowRateSetupGroup.Controls.Add(volumetricFlowCalcImg);

            volumetricFlowCalcLabel = new LabelControl();
            volumetricFlowCalcLabel.AccessibleName = "volumetricFlowCalcLabel";
            volumetricFlowCalcLabel.Name = "volumetricFlowCalcLabel";
            volumetricFlowCalcLabel.Size = new System.Drawing.Size(205, 20);
            volumetricFlowCalcLabel.Text = "Volumetric Flow Calculation";
            volumetricFlowCalcLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            volumetricFlowCalcLabel.Location = new System.Drawing.Point(311, 60);
            volumetricFlowCalcLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            flowRateSetupGroup.Controls.Add(volumetricFlowCalcLabel);

            flowRateUnitLabel = CreateLabel("flowRateUnitLabel", "Flow Rate Unit:", 562, 32);
            flowRateSetupGroup.Controls.Add(flowRateUnitLabel);

            flowRateUnitCombo = CreateCombo("flowRateUnitCombo", 672, 30);
            flowRateSetupGroup.Controls.Add(flowRateUnitCombo);

            configureFlowCalcTypeBtn = new SimpleButton();
            configureFlowCalcTypeBtn.AccessibleName = "configureFlowCalcTypeBtn";
            configureFlowCalcTypeBtn.Name = "configureFlowCalcTypeBtn";
            configureFlowCalcTypeBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            configureFlowCalcTypeBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            configureFlowCalcTypeBtn.Appearance.Options.UseBackColor = true;
            configureFlowCalcTypeBtn.Appearance.Options.UseForeColor = true;
            configureFlowCalcTypeBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            configureFlowCalcTypeBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            configureFlowCalcTypeBtn.Size = new System.Drawing.Size(245, 25);
            configureFlowCalcTypeBtn.Text = "Configure Flow Calculation Type";
            configureFlowCalcTypeBtn.Location = new System.Drawing.Point(562, 60);
            flowRateSetupGroup.Controls.Add(configureFlowCalcTypeBtn);

            layout.SetColumnSpan(flowRateSetupGroup, 3);
            layout.Controls.Add(flowRateSetupGroup, 0, 1);

            // Custom Units Setup
            customUnitsSetupGroup = CreateGroup("customUnitsSetupGroup", "Custom Units Setup", 256, 120);

            labelLabel = CreateLabel("labelLabel", "Custom Unit:", 10, 32);
            customUnitsSetupGroup.Controls.Add(labelLabel);

            labelEdit = CreateEdit("labelEdit", 120, 30);
            customUnitsSetupGroup.Controls.Add(labelEdit);
            labelEdit.Properties.MaxLength = 5;
            labelEdit.Validating += IsoUnitValidating;
            labelEdit.EditValueChanged += EditTextChanged;

            baseUnitLabel = CreateLabel("baseUnitLabel", "Base Unit:", 10, 62);
            customUnitsSetupGroup.Controls.Add(baseUnitLabel);

            baseUnitCombo = CreateCombo("baseUnitCombo", 120, 60);
            customUnitsSetupGroup.Controls.Add(baseUnitCombo);

            conversionFactorLabel = CreateLabel("conversionFactorLabel", "Base per Custom:", 10, 92);
            customUnitsSetupGroup.Controls.Add(conversionFactorLabel);

            conversionFactorEdit = CreateEdit("conversionFactorEdit", 120, 90);
            customUnitsSetupGroup.Controls.Add(conversionFactorEdit);
            conversionFactorEdit.Validating += FloatUnitValidating;
            conversionFactorEdit.EditValueChanged += EditTextChanged;
            SetNumericFormat(conversionFactorEdit, "G6", "G8");

            layout.Controls.Add(customUnitsSetupGroup, 0, 2);

            // Low Flow Cutoff
            lowFlowCutoffGroup = CreateGroup("lowFlowCutoffGroup", "Low Flow Cutoff", 256, 60);

            minimumDPLabel = CreateLabel("minimumDPLabel", "Minimum DP:", 10, 32);
            lowFlowCutoffGroup.Controls.Add(minimumDPLabel);

            minimumDPULabel = CreateUnitLabel("minimumDPULabel", "UOM", 225, 26);
            lowFlowCutoffGroup.Controls.Add(minimumDPULabel);

            minimumDPEdit = CreateEdit("minimumDPEdit", 120, 30);
            lowFlowCutoffGroup.Controls.Add(minimumDPEdit);
            minimumDPEdit.Validating += FloatValidating;
            minimumDPEdit.TextChanged += EditTextChanged;
            SetNumericFormat(minimumDPEdit, "G6", "G8");

            layout.Controls.Add(lowFlowCutoffGroup, 1, 2);

            // Flow Rate Sensor Limits
            flowRateSensorLimitsGroup = CreateGroup("flowRateSensorLimitsGroup", "Flow Rate Sensor Limits", 256, 120);

            upperSensorLimitLabel = CreateLabel("upperSensorLimitLabel", "Upper Sensor Limit:", 10, 32);
            flowRateSensorLimitsGroup.Controls.Add(upperSensorLimitLabel);

            upperSensorLimitULabel = CreateUnitLabel("upperSensorLimitULabel", "UOM", 225, 26);
            flowRateSensorLimitsGroup.Controls.Add(upperSensorLimitULabel);

            upperSensorLimitEdit = CreateEdit("upperSensorLimitEdit", 120, 30);
            flowRateSensorLimitsGroup.Controls.Add(upperSensorLimitEdit);
            upperSensorLimitEdit.Validating += FloatValidating;
            upperSensorLimitEdit.TextChanged += EditTextChanged;
            SetNumericFormat(upperSensorLimitEdit, "G6", "G8");

            lowerSensorLimitLabel = CreateLabel("lowerSensorLimitLabel", "Lower Sensor Limit:", 10, 62);
            flowRateSensorLimitsGroup.Controls.Add(lowerSensorLimitLabel);

            lowerSensorLimitULabel = CreateUnitLabel("lowerSensorLimitULabel", "UOM", 225, 56);
            flowRateSensorLimitsGroup.Controls.Add(lowerSensorLimitULabel);

            lowerSensorLimitEdit = CreateEdit("lowerSensorLimitEdit", 120, 60);
            flowRateSensorLimitsGroup.Controls.Add(lowerSensorLimitEdit);
            lowerSensorLimitEdit.Properties.ReadOnly = true;
            lowerSensorLimitEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            SetNumericFormat(lowerSensorLimitEdit, "G6", "G6");

            minimumSpanLabel = CreateLabel("minimumSpanLabel", "Minimum Span:", 10, 92);
            flowRateSensorLimitsGroup.Controls.Add(minimumSpanLabel);

            minimumSpanULabel = CreateUnitLabel("minimumSpanULabel", "UOM", 225, 86);
            flowRateSensorLimitsGroup.Controls.Add(minimumSpanULabel);

            minimumSpanEdit = CreateEdit("minimumSpanEdit", 120, 90);
            flowRateSensorLimitsGroup.Controls.Add(minimumSpanEdit);
            minimumSpanEdit.Properties.ReadOnly = true;
            minimumSpanEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            SetNumericFormat(minimumSpanEdit, "G6", "G6");

            layout.Controls.Add(flowRateSensorLimitsGroup, 2, 2);

            // Status
            statusGroup = CreateGroup("statusGroup", "Status", 256, 60);

            flowRateStatusLabel = CreateLabel("flowRateStatusLabel", "Flow Rate Status:", 10, 32);
            statusGroup.Controls.Add(flowRateStatusLabel);

            flowRateStatusEdit = CreateEdit("flowRateStatusEdit", 120, 30);
            statusGroup.Controls.Add(flowRateStatusEdit);
            flowRateStatusEdit.Properties.ReadOnly = true;
            flowRateStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            layout.Controls.Add(statusGroup, 0, 3);
        }

        /// <summary>
        /// Anchors the group on all four sides, so it stretches with its table cell. The width and
        /// height given here are only the starting size.
        /// </summary>
        private GroupBox CreateGroup(string name, string text, int width, int height)
        {
            GroupBox group = new GroupBox();
            group.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            group.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            group.Text = text;
            group.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            group.TabStop = false;
            group.Name = name;
            group.Size = new System.Drawing.Size(width, height);
            return group;
        }

        /// <summary>
        /// Vertical auto-size keeps the width at 100 px and lets the height grow when localized
        /// text wraps.
        /// </summary>
        private LabelControl CreateLabel(string name, string text, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.AccessibleName = name;
            label.Name = name;
            label.AutoSizeMode = LabelAutoSizeMode.Vertical;
            label.Size = new System.Drawing.Size(100, 20);
            label.Text = text;
            label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            label.Location = new System.Drawing.Point(x, y);
            return label;
        }

        /// <summary>
        /// The fixed 42×28 size, with wrapping and vertical centring, lets a unit name run to two
        /// lines beside its editor. The text given here is replaced once InitializeBinding binds
        /// the label.
        /// </summary>
        private LabelControl CreateUnitLabel(string name, string text, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.AccessibleName = name;
            label.Name = name;
            label.AutoSizeMode = LabelAutoSizeMode.None;
            label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            label.Size = new System.Drawing.Size(42, 28);
            label.Text = text;
            label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            label.Location = new System.Drawing.Point(x, y);
            return label;
        }

        /// <summary>
        /// EnterMoveNextControl moves focus to the next field when Enter is pressed. NullText is
        /// empty, so a null bound value shows as a blank box. Tooltips go through the page's
        /// toolTipController.
        /// </summary>
        private EATextEdit CreateEdit(string name, int x, int y)
        {
            EATextEdit edit = new EATextEdit();
            edit.AccessibleName = name;
            edit.Name = name;
            edit.Size = new System.Drawing.Size(95, 20);
            edit.Location = new System.Drawing.Point(x, y);
            edit.EnterMoveNextControl = true;
            edit.Properties.NullText = "";
            edit.ToolTipController = toolTipController;
            edit.ToolTip = "tt";
            return edit;
        }

        /// <summary>
        /// DropDownList style limits the user to listed entries. The selection itself comes from
        /// the SelectedValue binding added in InitializeBinding.
        /// </summary>
        private BackComboBox CreateCombo(string name, int x, int y)
        {
            BackComboBox combo = new BackComboBox();
            combo.AccessibleName = name;
            combo.Name = name;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Size = new System.Drawing.Size(95, 20);
            combo.Location = new System.Drawing.Point(x, y);
            toolTipController.SetToolTip(combo, "tt");
            return combo;
        }

        /// <summary>
        /// Shows the green LED image until the Image binding in InitializeBinding replaces it. The
        /// LED cannot take focus and has no context menu.
        /// </summary>
        private PictureEdit CreateLed(string name, int x, int y)
        {
            PictureEdit led = new PictureEdit();
            led.AccessibleName = name;
            led.Name = name;
            led.BackColor = System.Drawing.Color.Transparent;
            led.Size = new System.Drawing.Size(15, 15);
            led.Image = Properties.Resources.ledgreen;
            led.Properties.AllowFocused = false;
            led.Properties.ShowMenu = false;
            led.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            led.Location = new System.Drawing.Point(x, y);
            return led;
        }

        /// <summary>
        /// The display format applies while the editor is not focused and the edit format applies
        /// while typing. For example, damping set up with "F2"/"G8" shows 1.5 as "1.50" and edits
        /// it as "1.5". Finetune later overrides the display formatting of some read-only editors
        /// with G6Formatter.
        /// </summary>
        private static void SetNumericFormat(EATextEdit edit, string displayFormat, string editFormat)
        {
            edit.Properties.DisplayFormat.FormatString = displayFormat;
            edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            edit.Properties.EditFormat.FormatString = editFormat;
        }

        /// <summary>
        /// Asks the owner's UIPManager to open the help topic "Flow".
        /// </summary>
        private void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("Flow");
        }
        #endregion

        #region Binding
        /// <summary>
        /// Most editors get two bindings: EditValue to the property's IdValue and BackColor to its
        /// IdHighlightColor. Both use OnPropertyChanged, so a typed value reaches the model at once
        /// and the highlight follows it. Only properties added to propertyListRW are handed to the
        /// base page as writable. Flow rate, LSL and minimum span are bound for display only.
        /// </summary>
        private void InitializeBinding()
        {
            deviceTagEdit.DataBindings.Add("EditValue", model.Tag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            deviceTagEdit.DataBindings.Add("BackColor", model.Tag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.Tag);

            deviceLongTagEdit.DataBindings.Add("EditValue", model.LongTag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            deviceLongTagEdit.DataBindings.Add("BackColor", model.LongTag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(model.LongTag);

            // One helper text property, the flow-rate unit, feeds four unit labels on this page.
            // OnReset re-reads each of them after restoring values.
            flowRateULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFlowRateUnit);
            flowRateEdit.DataBindings.Add("EditValue", model.FlowRateValue, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            flowRateEdit.DataBindings.Add("BackColor", model.FlowRateValue, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            dampingEdit.DataBindings.Add("EditValue", model.FlowRateDamping, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            dampingEdit.DataBindings.Add("BackColor", model.FlowRateDamping, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(model.FlowRateDamping);

            // The helper's properties feed the Image property directly, so each LED shows whatever
            // image the helper returns for mass or volumetric mode.
            massFlowCalcImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFlowRateIsMass);
            volumetricFlowCalcImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFlowRateIsVolumetric);

            // Each item is a pair. First is the shown text and Second is the unit code that the
            // SelectedValue binding compares with FlowRateUnitCode.
            flowRateUnitCombo.DataSource = model.FlowRateExUnits;
            flowRateUnitCombo.DisplayMember = "First";
            flowRateUnitCombo.ValueMember = "Second";
            flowRateUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            // When the unit list changes, both bindings are re-read so the colour and selection
            // apply to the new items. Indexes 0 and 1 assume the BackColor binding is added before
            // the SelectedValue binding, as in the next lines.
            model.FlowRateExUnits.ListChanged += (s, e) =>
            {
                flowRateUnitCombo.DataBindings[0].ReadValue();
                flowRateUnitCombo.DataBindings[1].ReadValue();
            };
            // Must stay first so that it is DataBindings[0], which the ListChanged handler above
            // relies on.
            flowRateUnitCombo.DataBindings.Add("BackColor", model.FlowRateUnitCode, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            flowRateUnitCombo.DataBindings.Add("SelectedValue", model.FlowRateUnitCode, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(model.FlowRateUnitCode);

            labelEdit.DataBindings.Add("EditValue", model.FlowRateCustomUnitLabel, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            labelEdit.DataBindings.Add("BackColor", model.FlowRateCustomUnitLabel, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(model.FlowRateCustomUnitLabel);

            baseUnitCombo.DataSource = model.FlowRateCustomUnits;
            baseUnitCombo.DisplayMember = "First";
            baseUnitCombo.ValueMember = "Second";
            baseUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            // Same re-read as for the flow unit combo. It depends on the
            // BackColor-then-SelectedValue order below.
            model.FlowRateCustomUnits.ListChanged += (s, e) =>
            {
                baseUnitCombo.DataBindings[0].ReadValue();
                baseUnitCombo.DataBindings[1].ReadValue();
            };
            baseUnitCombo.DataBindings.Add("BackColor", model.FlowRateCustomUnitCode, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            baseUnitCombo.DataBindings.Add("SelectedValue", model.FlowRateCustomUnitCode, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(model.FlowRateCustomUnitCode);

            conversionFactorEdit.DataBindings.Add("EditValue", model.FlowRateCustomFactor, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            conversionFactorEdit.DataBindings.Add("BackColor", model.FlowRateCustomFactor, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.FlowRateCustomFactor);

            // This unit label follows the differential-pressure cutoff unit, not the flow unit.
            minimumDPULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressLowCutoffUnit);
            minimumDPEdit.DataBindings.Add("EditValue", model.DiffPressLowCutoff, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            minimumDPEdit.DataBindings.Add("BackColor", model.DiffPressLowCutoff, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(model.DiffPressLowCutoff);

            upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFlowRateUnit);
            upperSensorLimitEdit.DataBindings.Add("EditValue", model.FlowRateUSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            upperSensorLimitEdit.DataBindings.Add("BackColor", model.FlowRateUSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(model.FlowRateUSL);

            lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFlowRateUnit);
            lowerSensorLimitEdit.DataBindings.Add("EditValue", model.FlowRateLSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            lowerSensorLimitEdit.DataBindings.Add("BackColor", model.FlowRateLSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            minimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFlowRateUnit);
            minimumSpanEdit.DataBindings.Add("EditValue", model.FlowRateMinimumSpan, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            minimumSpanEdit.DataBindings.Add("BackColor", model.FlowRateMinimumSpan, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            // One-way display of the helper's status text, with no highlight binding.
            flowRateStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFlowRateStatus);
        }
        #endregion

        /// <summary>
        /// Runs after binding, so the layout tweaks and event hooks act on bound controls.
        /// </summary>
        private void ManualCtor()
        {
            Finetune();
            WireButtons();
            WireConditionals();
        }

        /// <summary>
        /// Lets minimumDPLabel grow sideways to fit localized text. The edit and its unit label
        /// then move 20 px left, and the unit label widens to 60 px. For example, the unit label
        /// goes from x=225, width 42 to x=205, width 60.
        /// </summary>
        private void Finetune()
        {
	        // do not reserve static width for this labels, because thay are localized
            minimumDPLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;

            minimumDPEdit.Left -= 20;
            minimumDPULabel.Bounds = new System.Drawing.Rectangle(minimumDPULabel.Left - 20, minimumDPULabel.Top, 60, minimumDPULabel.Height);

            // The Control background makes the status field look read-only.
            flowRateStatusEdit.BackColor = System.Drawing.SystemColors.Control;

            // The upper limit starts disabled. OnFlowRateUnitsChanged, ApplyProperties and
            // OnAppStateChanged decide when to enable it again.
            upperSensorLimitEdit.Enabled = false;
            upperSensorLimitEdit.BackColor = System.Drawing.SystemColors.Control;

            // Replaces the plain G6 format string with a formatter object on the four display-only
            // numeric fields.
            flowRateEdit.Properties.DisplayFormat.Format = new G6Formatter();
            upperSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
            lowerSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
            minimumSpanEdit.Properties.DisplayFormat.Format = new G6Formatter();
        }

        /// <summary>
        /// The only button wiring. The help button is wired in InitializeComponent.
        /// </summary>
        private void WireButtons()
        {
            configureFlowCalcTypeBtn.Click += OnConfigureFlowCalcTypeBtnClick;
        }

        #endregion
        #region  Buttons handlers
        /// <summary>
        /// Opens the flow calculation dialog modally. Code after ShowDialog runs only once the
        /// dialog has closed.
        /// </summary>
        private void OnConfigureFlowCalcTypeBtnClick(object sender, EventArgs e)
        {
            ConfigureFlowCalc f = new ConfigureFlowCalc(owner);
            f.ShowDialog();
            // A failed dialog leaves the button highlighted. Success clears the highlight and
            // re-runs the unit logic.
            if( f.Error ) {
                ControlHighliter.HighlightButton(configureFlowCalcTypeBtn);
            }
            else {
                ControlHighliter.UnHighlightButton(configureFlowCalcTypeBtn);
                OnFlowRateUnitsChanged();   // необходимо для пересчета флаги FlowRateUSL из FlowRateLSL, т.к. ConfigureFlowCalc может изменить кофиг дисплея
                // When the page has no modifications of its own and the app is in
                // EAOnlineUnsentDeviceChanges, the app state is re-evaluated to reflect what the
                // dialog did.
                if( !Modified && SystemState.Instance.AppState.GetCurrentState() == EAStateConst.EAOnlineUnsentDeviceChanges )
                    UpdateAppState();
            }
        }
        #endregion
        #region Conditionals
        /// <summary>
        /// Runs when FlowRateUnitCode's Changed flag flips and after the flow calculation dialog
        /// succeeds. For a code above 255 it fills the custom-unit properties from the combo
        /// selection. It then recomputes which custom-unit editors and the upper-limit editor are
        /// enabled.
        /// </summary>
        void OnFlowRateUnitsChanged()
        {
            if (model.FlowRateUnitCode.Value > 255)
            {
                // Only reached when the unit code is above 255, which here stands for a custom
                // unit entry in the flow unit list. If nothing is selected, SelectedIndex is -1
                // and the selected unit is taken as null.
                var selectedUnit = flowRateUnitCombo.SelectedIndex >= 0 ? flowRateUnitCombo.Items[flowRateUnitCombo.SelectedIndex] as Pair<string, int> : null;
                // With no selection nothing is copied, but the enablement below is still
                // recomputed.
                if (selectedUnit != null)
                {
                    model.FlowRateCustomUnitLabel.Value = selectedUnit.First;
                    // Keeps the low byte. For example, code 379 (256+123) stores custom unit code
                    // 123, and the switch below sets the factor to 694.444.
                    model.FlowRateCustomUnitCode.Value = model.FlowRateUnitCode.Value & 255;

                    // Codes missing from the table leave the factor as NaN, and NaN is written to
                    // FlowRateCustomFactor.
                    double factor = double.NaN;
                    switch (model.FlowRateUnitCode.Value)
                    {
                        case 379:
                            factor = 694.444;
                            break;
                        case 275:
                        case 377:
                        case 496:
                            factor = 0.0416667;
                            break;
                        case 390:
                        case 633:
                        case 2171:
                            factor = 60;
                            break;
                        case 338:
                        case 339:
                            factor = 2000;
                            break;
                        case 394:
                        case 531:
                            factor = 41666.7;
                            break;
                        case 491:
                            factor = 1e+06;
                            break;
                        case 635:
                            factor = 0.000694444;
                            break;
                        case 1147:
                            factor = 0.0166667;
                            break;
                        case 594:
                        case 747:
                            factor = 1000;
                            break;
                        case 4219:
                            factor = 0.694444;
                            break;
                        case 8315:
                            factor = 16.6667;
                            break;
                    }
                    model.FlowRateCustomFactor.Value = factor;
                    // Selects the combo entry matching the code again once the custom-unit
                    // properties have been set.
                    flowRateUnitCombo.SelectedValue = model.FlowRateUnitCode.Value;
                }
            }

            // The custom-unit editors stay editable offline, while the unit code is unchanged, or
            // when the code is a custom one. For example, with DeviceStatus true, the code changed
            // and set to 240, all three are disabled.
            bool customUnitsEditable = !model.DeviceStatus || !model.FlowRateUnitCode.Changed || model.DeviceStatus && model.FlowRateUnitCode.Value > 255;
            baseUnitCombo.Enabled = customUnitsEditable;
            labelEdit.Enabled = customUnitsEditable;
            conversionFactorEdit.Enabled = customUnitsEditable;
            // A unit code of 0 always disables the upper limit. Otherwise it is editable unless
            // the device is present and the unit code has an unsent change.
            upperSensorLimitEdit.Enabled = model.FlowRateUnitCode.Value != 0 && (!model.DeviceStatus || !model.FlowRateUnitCode.Changed);
        }

        /// <summary>
        /// Every handler here recomputes enablement or highlighting from the current model state,
        /// so the order of subscription does not matter.
        /// </summary>
        void WireConditionals()
        {
            model.DiffPressUnitCode.PropertyChanged += DiffPressUnitChanged;
            model.FlowRateUnitCode.PropertyChanged += delegate(object sender, System.ComponentModel.PropertyChangedEventArgs args)
            {
                // Reacts only to changes of the Changed flag, not to every value change of the
                // unit code.
                if (args.PropertyName == DeviceProperty<int>.IdChanged)
                    OnFlowRateUnitsChanged();
            };
            // Locks the unit combo while a custom factor change is pending on a present device,
            // unless the current unit code is above 255.
            model.FlowRateCustomFactor.PropertyChanged += delegate
            {
                flowRateUnitCombo.Enabled = !model.DeviceStatus || !model.FlowRateCustomFactor.Changed || model.DeviceStatus && model.FlowRateUnitCode.Value > 255;
            };
            // Same rule as for the factor, applied to a pending custom unit code change.
            model.FlowRateCustomUnitCode.PropertyChanged += delegate
            {
                flowRateUnitCombo.Enabled = !model.DeviceStatus || !model.FlowRateCustomUnitCode.Changed || model.DeviceStatus && model.FlowRateUnitCode.Value > 255;
            };
            model.FlowRateCustomUnitLabel.PropertyChanged += OnFlowRateCustomUnitLabelChanged;
            model.FlowRateOutput.PropertyChanged += OnFlowRateOutputChanged;
            model.FlowRateUSL.PropertyChanged += UpdateFlowRateUnitCombo;
        }

        /// <summary>
        /// Disables the cutoff edit while a differential-pressure unit change is pending on a
        /// present device. It then reapplies the edit's number format for the PV variable.
        /// </summary>
        void DiffPressUnitChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            minimumDPEdit.Enabled = !model.DeviceStatus || !model.DiffPressUnitCode.Changed;

            ChangeEditboxFormat(minimumDPEdit, DeviceVariableCode.PV);
        }

        /// <summary>
        /// The applying flag is true while ApplyProperties submits and reads back custom units, so
        /// combo updates caused by that write-back are skipped.
        /// </summary>
        void OnFlowRateCustomUnitLabelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (!applying)
                UpdateFlowRateUnitCombo(sender, e);
        }

        /// <summary>
        /// Both method labels take the output property's highlight colour when it has an unsent
        /// change or is highlighted yellow. Otherwise they return to ButtonFace.
        /// </summary>
        void OnFlowRateOutputChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if( model.FlowRateOutput.Changed || model.FlowRateOutput.HighlightColor == System.Drawing.Color.Yellow ) {
                massFlowCalcLabel.BackColor = model.FlowRateOutput.HighlightColor;
                volumetricFlowCalcLabel.BackColor = model.FlowRateOutput.HighlightColor;
            } else {
                massFlowCalcLabel.BackColor = System.Drawing.SystemColors.ButtonFace;
                volumetricFlowCalcLabel.BackColor = System.Drawing.SystemColors.ButtonFace;
            }

            // A pending output change clears the unit code's Changed flag. That flag change raises
            // the unit-code handler, which then recomputes enablement.
            if( model.FlowRateOutput.Changed )
                model.FlowRateUnitCode.Changed = false;

            // Also refreshes the configure button's border through the override below.
            UpdateModified();
        }

        /// <summary>
        /// Puts a yellow border on the configure button only when the app state is 6 or 7 and the
        /// output method has an unsent change. Every other case resets it to ButtonHighlight.
        /// </summary>
        void UpdateMethodHidhLighting()
        { 
    	    int state = SystemState.Instance.AppState.GetCurrentState();
    	    if( state == 6 || state == 7 ) {
    		    if( model.FlowRateOutput.Changed  ) {
			        configureFlowCalcTypeBtn.Appearance.BorderColor = System.Drawing.Color.Yellow;
			        return;
    		    }
    	    }
    	
	        configureFlowCalcTypeBtn.Appearance.BorderColor =  System.Drawing.SystemColors.ButtonHighlight;
        }

        /// <summary>
        /// The combo stays enabled unless the device is present and either the custom label or the
        /// upper limit has changed. In that case it is enabled only for unit codes above 255. For
        /// example, DeviceStatus true, USL changed and code 240 gives a disabled combo.
        /// </summary>
        void UpdateFlowRateUnitCombo(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            flowRateUnitCombo.Enabled = model.DeviceStatus && ( model.FlowRateCustomUnitLabel.Changed || model.FlowRateUSL.Changed ) ? (model.DeviceStatus ? model.FlowRateUnitCode.Value > 255 : false) : true;
        }
        #endregion

        /// <summary>
        /// True only between the custom-unit Submit calls and the end of their read-back.
        /// OnFlowRateCustomUnitLabelChanged checks it.
        /// </summary>
        bool applying = false;
        /// <summary>
        /// Returns false when any write fails or the user cancels the retry dialog, which also
        /// switches the controller offline. Custom units are written as a group first, then
        /// everything left in the modified list goes through ApplyPropertyList.
        /// </summary>
        protected override bool ApplyProperties()
        {
            // Cleared first, so the errors list afterwards holds only exceptions from this apply.
            SystemState.Instance.DeviceSvc.Errors.Clear();

            // This list is edited below: custom-unit properties and sometimes the flow unit code
            // are removed before the general write.
            var modifiedProperties = ModifiedProperties;
            // получим все модифицированные свойства, завязанные на кастомные единицы
            var customUnitsProperties = GetDependentModifiedProperties("FlowRateCustomUnitCode", "FlowRateCustomUnitLabel", "FlowRateCustomFactor");

            bool ok = true;
            bool flowRateUnitWasChanged = false;
            // Only when two or more custom-unit properties changed are they sent in one call. A
            // single changed one stays in the general list.
            if (customUnitsProperties.Count > 1)
            {
                // кастомные единицы будем писать отдельно, поэтому убираем их из общего списка
                foreach (var property in customUnitsProperties)
                {
                    modifiedProperties.Remove(property);
                }

                // The group write needs a device service that is not offline. Otherwise the
                // properties go back into the general list.
                if (SystemState.Instance.DeviceSvc != null && SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.eOffline)
                {
                    // Retry loop. A successful write or a non-retried error reaches the break.
                    // Retry from the dialog goes round again, and Cancel leaves the method.
                    while (true)
                    {
                        try
                        {
                            var customUnits = new UnitsCode();
                            // With no custom unit code, nothing is sent and ok stays true.
                            if (model.FlowRateCustomUnitCode.Value != null)
                            {
                                customUnits.Unit = (byte)model.FlowRateCustomUnitCode.Value.Value;
                                // A missing factor is sent as NaN cast to float.
                                SystemState.Instance.DeviceSvc.SetFlowRateCustomUnits(
                                    new CustomUnitDto(
                                        customUnits,
                                        // если коэффициент не задан, передадим scaling factor = double.NaN
                                        (float)(model.FlowRateCustomFactor.Value ?? Double.NaN),
                                        model.FlowRateCustomUnitLabel.Value));
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Only communication errors ask the user. Any other
                            // CommunicationException, or a dialog result other than Retry or
                            // Cancel, is recorded as a failure.
                            if (ex.IsCommunicationError)
                            {
                                var t = ErrorDialog.DeviceNotRespond(this, ex);
                                if (t == DialogResult.Cancel)
                                {
                                    owner.controller.SetOffline();
                                    return false;
                                }
                                else if (t == DialogResult.Retry)
                                    continue;
                            }

                            // Recorded for the caller, and ok turns false, so the read-back below
                            // is skipped.
                            SystemState.Instance.DeviceSvc.Errors.Add(ex);
                            ok = false;
                        }

                        break;
                    }
                    // Submit marks the custom-unit properties as applied. applying stays true so
                    // that read-back notifications do not change the combo.
                    if (ok)
                    {
                        applying = true;
                        foreach (var param in customUnitsProperties)
                            param.Submit();

                        // let's read updated custom units from device, it should change flow unit too
                        try
                        {
                            // A null answer clears all three custom-unit properties. Otherwise the
                            // device's own values replace what was sent.
                            var deviceCustomUnits = SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.SV);
                            if (deviceCustomUnits == null)
                            {
                                model.FlowRateCustomUnitCode.Set(null);
                                model.FlowRateCustomFactor.Set(null);
                                model.FlowRateCustomUnitLabel.Set(null);
                            }
                            else
                            {
                                // device, denying us to change Unit of SV, could also change it back
                                // we need to filter that change
                                if (model.FlowRateUnitCode.Value > 249)
                                    model.FlowRateUnitCode.Set(248);

                                // Uses Set with the values the device reports, which may differ
                                // from what was sent.
                                model.FlowRateCustomUnitCode.Set(deviceCustomUnits.BaseUnit.Unit);
                                model.FlowRateCustomFactor.Set(deviceCustomUnits.ScalingFactor);
                                model.FlowRateCustomUnitLabel.Set(deviceCustomUnits.UnitString);
                            }

                            // прочитаем USL и LSL для новых единиц, т.к. они, вероятно, поменяются
                            applying = false;// custom units are applied
                            // Re-reads the flow variable's sensor limits only for unit codes of
                            // 248 and above.
                            if (model.FlowRateUnitCode.Value >= 248)
                            {
                                var flowVarInfo = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.SV);

                                Device3051SMV.Instance.FlowRateLSL.Set(flowVarInfo.LowerSensorLimit);
                                Device3051SMV.Instance.FlowRateUSL.Set(flowVarInfo.UpperSensorLimit);
                                // When the primary variable is mapped to SV, its limits and the
                                // analog output ranges are refreshed from the same read.
                                if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.SV)
                                {
                                    Device3051SMV.Instance.VarMapPrimaryLSL.Set(flowVarInfo.LowerSensorLimit);
                                    Device3051SMV.Instance.VarMapPrimaryUSL.Set(flowVarInfo.UpperSensorLimit);

                                    var primVarRanges = SystemState.Instance.DeviceSvc.PrimaryVariableRanges;
                                    Device3051SMV.Instance.AnalogOutputLowerRange.Set(primVarRanges.MinimumValue);
                                    Device3051SMV.Instance.AnalogOutputUpperRange.Set(primVarRanges.MaximumValue);
                                }

                                // detect that flow units was was changed - they would need to be filtered out
                                if (model.FlowRateUnitCode.Value > 249)
                                {
                                    // Removing the unit code keeps ApplyPropertyList from writing
                                    // it after the custom-unit write.
                                    modifiedProperties.Remove(model.FlowRateUnitCode);

                                    // we must switch state to OnlineWithChanges
                                    if (SystemState.Instance.AppState.GetCurrentState() == EAStateConst.EAOnlineUnsentDeviceChanges &&
                                        !Device3051SMV.Instance.Changed && !SystemState.Instance.Fluid.Changed &&
                                        !SystemState.Instance.PrimaryElement.Changed)
                                    {
                                        // Switches to synchronized only if the device, fluid and
                                        // primary element have no other pending changes.
                                        SystemState.Instance.AppState.SetState(EAStateConst.EAOnlineSynchronized);
                                    }
                                }
                            }

                            // Reached only when the read-back succeeded. A CommunicationException
                            // here skips it and just clears applying.
                            upperSensorLimitEdit.Enabled = true;// restore field to editable
                        }
                        catch (CommunicationException)
                        {
                            // USL и LSL проигнорировать
                            applying = false;
                        }
                    }
                }
                else
                {
                    // Without a connection they go back to the general list and are applied one
                    // by one.
                    modifiedProperties.AddRange(customUnitsProperties);
                }
            }
            else
            {
                // flow unit is visible even Ex and CE devices because of option "custom units", which also possible for Ex/CE devices, but should be
                // disabled
                if (model.FlowRateUnitCode.Changed && model.FlowRateUnitCode.Value > 249)
                {
                    // Without a grouped custom-unit write, a changed unit code above 249 is set to
                    // 248 before the general write, and the case is remembered for the check after
                    // it.
                    Device3051SMV.Instance.FlowRateUnitCode.Value = 248;
                    flowRateUnitWasChanged = true;

                }
            }

            // The general write runs even after a custom-unit failure, but ok stays false.
            if (!ApplyPropertyList(modifiedProperties))
                ok = false;

            // can not switch flow units to pound - this would lead to error for Ex, CE devices because of option "custom units" is hidden
            if (flowRateUnitWasChanged && flowRateUnitCombo.SelectedValue == null)
                Device3051SMV.Instance.FlowRateUnitCode.Set(248);

            // Also false if only the custom-unit write failed.
            return ok;
        }

        #region Overrided
        /// <summary>
        /// The base handler runs first. After that the page refreshes the configure button
        /// highlight, the read-only state of the upper limit and, on some transitions, recalculated
        /// limits.
        /// </summary>
        protected override void OnAppStateChanged(int newState)
        {
            base.OnAppStateChanged(newState);

            // States 1, 2, 4, 6 and 7 refresh the configure button border.
            if (newState == 6 || newState == 7 || newState == 4 || newState == 1 || newState == 2)
            {
                UpdateMethodHidhLighting();
            }

            if (model.DeviceStatus)
            {
                // With a device present, the upper limit is read-only only in state 6.
                var upperSensorLimitEditReadOnly = (newState == 6);
                upperSensorLimitEdit.Properties.ReadOnly = upperSensorLimitEditReadOnly;

                // recalculate USL and MS in device custom units with new config, it can changed by Config wizard
                if ((newState == 4 && prevAppState == 6) || 
                       ( newState == 6 && SystemState.Instance.Fluid.MassFlowUSL != 0 && ( prevAppState == 5 || prevAppState == 7 )))
                {
                    // Runs on 6→4, or when entering 6 from 5 or 7 with a nonzero mass flow USL.
                    // The reference USL and minimum span are converted into the device's current
                    // flow unit.
                    UnitsCode deviceUnits = new UnitsCode();
                    deviceUnits.Unit = (byte)model.FlowRateUnitCode.Value;
                    Unit deviceUnit;
                    double refUsl;
                    double refMinSpan;
                    // Volumetric output uses the fluid's volume-flow references. Any other output
                    // uses the mass-flow references.
                    if (model.FlowRateOutput.Value == FlowOutput.Volumetric)
                    {
                        refUsl = SystemState.Instance.Fluid.VolumeFlowUSL;
                        refMinSpan = SystemState.Instance.Fluid.VolumetricMinSpan;
                    }
                    else
                    {
                        refUsl = SystemState.Instance.Fluid.MassFlowUSL;
                        refMinSpan = SystemState.Instance.Fluid.MassFlowMinSpan;
                    }
                    UnitsCode customUnits = new UnitsCode();
                    // Nothing is recalculated without a custom unit code.
                    if (model.FlowRateCustomUnitCode.Value != null)
                    {
                        customUnits.Unit = (byte)model.FlowRateCustomUnitCode.Value.Value;

                        // consider the units code - this info also have the device
                        if ((int)deviceUnits.MassFlowUnits == 248 || (int)deviceUnits.MassFlowUnits == 249)
                        {
                            // we need custom unit LCF in CPF and scaling factor (model.FlowRateCustomFactor) too
                            // find LCF for the needed reference unit
                            deviceUnit = Device3051SMV.ConvertUnits(customUnits, SystemState.Instance.Fluid.GetSystemReferenceDensity());
                            // A null conversion leaves deviceUnit null, and the values below are
                            // not updated.
                            if (deviceUnit != null)
                            {
                                if (Device3051SMV.Instance.FlowRateCustomFactor.Value != null)
                                {
                                    // Scaling factor is divided to the LCF
                                    // (see Application Note 20.58 for details)
                                    string unitName = String.Format("en-US={0};ru={0}", model.FlowRateCustomUnitLabel.Value);
                                    // Builds a unit whose scale is the base unit's scale divided
                                    // by the custom factor. For example, a base scale of 2.0 and a
                                    // factor of 4 give 0.5. The custom label becomes both of the
                                    // unit's names.
                                    deviceUnit = new Velledex.Common.Calc.Units.Unit(
                                        unitName,
                                        unitName, "",
                                        model.FlowRateOutput.Value == FlowOutput.Volumetric ? "Volume Flow" : "Mass Flow",
                                        deviceUnit.ScaleFactor / model.FlowRateCustomFactor.Value.Value, 0, null, null, false);
                                }
                            }
                        }
                        else
                            deviceUnit = Device3051SMV.ConvertUnits(deviceUnits, SystemState.Instance.Fluid.GetSystemReferenceDensity());
                        // Converts from Units.VolumeFlowCuftS or Units.MassFlowLbSec into
                        // deviceUnit. SetWithoutChanged keeps the recalculated values from
                        // counting as user edits.
                        if (deviceUnit != null)
                        {
                            Unit refUnit = model.FlowRateOutput.Value == FlowOutput.Volumetric ? Units.VolumeFlowCuftS : Units.MassFlowLbSec;
                            double newUsl = Units.Convert(refUnit, deviceUnit, refUsl);
                            double newMinSpan = Units.Convert(refUnit, deviceUnit, refMinSpan);

                            Device3051SMV.Instance.FlowRateUSL.SetWithoutChanged(newUsl);
                            Device3051SMV.Instance.FlowRateMinimumSpan.SetWithoutChanged(newMinSpan);
                            // The primary-variable copies are updated only while the primary
                            // variable maps to SV.
                            if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.SV)
                            {
                                Device3051SMV.Instance.VarMapPrimaryUSL.SetWithoutChanged(newUsl);
                                Device3051SMV.Instance.VarMapPrimaryMinimumSpan.SetWithoutChanged(newMinSpan);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a device the upper limit is always read-only.
                upperSensorLimitEdit.Properties.ReadOnly = true;
            }

            // Copies the editor's read-only state to the property, then re-reads the BackColor
            // binding so its colour reflects the new state.
            Device3051SMV.Instance.FlowRateUSL.ReadOnly = upperSensorLimitEdit.Properties.ReadOnly;
            upperSensorLimitEdit.DataBindings[1].ReadValue();

            // Saved for the next call's transition checks. It starts at -1, so the first call
            // never matches the recalculation conditions.
            prevAppState = newState;
        }

        /// <summary>
        /// Last state seen by OnAppStateChanged.
        /// </summary>
        int prevAppState = -1;

        /// <summary>
        /// A pending output-method change counts as a modification even though FlowRateOutput is
        /// not in propertyListRW.
        /// </summary>
        protected override bool GetModified()
        {
            if (model.FlowRateOutput.Changed)
                return true;

            return base.GetModified();
        }

        /// <summary>
        /// Refreshes the configure button border whenever the modified state is recomputed.
        /// </summary>
        protected override void UpdateModified()
        {
            base.UpdateModified();

            UpdateMethodHidhLighting();
        }

        /// <summary>
        /// A pending output change is undone before the base reset. The unit code, and the
        /// totalizer unit when the totalizer follows flow, return to their device values.
        /// </summary>
        public override void OnReset()
        {
            if (model.FlowRateOutput.Changed)
            {
                // Method (mass/volume) depends on Flow Unit selection - we have to update method ddl manually
                Device3051SMV.Instance.FlowRateOutput.Cancel();
                Device3051SMV.Instance.FlowRateUnitCode.RestoreDeviceValue();
                if (Device3051SMV.Instance.TotalizerSelection.Value == FlowSelect.Flow)
                    Device3051SMV.Instance.TotalizerUnitCode.RestoreDeviceValue();
            }

            base.OnReset();

            // принудительно сбрасываем единицы измерения перепада, т.к. прибор иногда не пишет в LO-CUT единицы измерения перепада
            Device3051SMV.Instance.DiffPressLowCutoffUnitCode.Cancel();

            // Runs after the base reset and the cutoff unit cancel, so the border and the unit
            // labels below show the restored values.
            UpdateMethodHidhLighting();

            // после восстановления значений ddl-ок, необходимо восстановить и метки ед. измерения flowrate в этой вкладке
            flowRateULabel.DataBindings[0].ReadValue();
            upperSensorLimitULabel.DataBindings[0].ReadValue();
            lowerSensorLimitULabel.DataBindings[0].ReadValue();
            minimumSpanULabel.DataBindings[0].ReadValue();
        }
        #endregion
    }
}
