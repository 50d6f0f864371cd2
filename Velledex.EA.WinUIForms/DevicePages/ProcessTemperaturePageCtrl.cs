/*
 * Builds and runs the process temperature page of a device configuration UI. InitializeComponent
 * lays out six groups of labels, edits, combos and buttons in a table. InitializeBinding ties each
 * edit and combo to a property of the Device3051SMV singleton, and ManualCtor shifts some controls
 * and hooks the buttons and the rules that enable or disable fields. Editable properties are
 * registered in propertyListRW so the base page can track and write them. ApplyProperties splits
 * pending changes: the fixed temperature group and the pair of sensor limits each go out as one
 * combined command when enough of them are pending, and the rest go through ApplyPropertyList.
 * Coefficient A's pending state drives both the page's modified flag and the highlight on the
 * Callendar-Van Dusen button.
 */
namespace Velledex.EA.WinUIForms.DevicePages
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Velledex.EA.Communication;
    using Velledex.EA.Entities;
    using Velledex.EA.WinUIControls;

    using DevExpress.Utils;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    using FlowAppLogic;

    /// <summary>
    /// Page control built on BasePageCtrl. The MainFrame passed to the constructor is used to open
    /// help and, through its controller, to go offline when the user cancels a failed write.
    /// </summary>
    internal class ProcessTemperaturePageCtrl : BasePageCtrl
    {
        #region Controls
        /// <summary>
        /// Component container created first in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;
        private GroupBox deviceTagGroup;
        private LabelControl deviceTagLabel;
        private EATextEdit deviceTagEdit;
        private LabelControl deviceLongTagLabel;
        private EATextEdit deviceLongTagEdit;
        private GroupBox processTemperatureSetupGroup;
        private LabelControl processTemperatureLabel;
        private LabelControl processTemperatureULabel;
        private EATextEdit processTemperatureEdit;
        private LabelControl unitLabel;
        private BackComboBox unitCombo;
        private LabelControl dampingLabel;
        private LabelControl dampingULabel;
        private EATextEdit dampingEdit;
        private GroupBox processTemperatureSensorLimitsGroup;
        private LabelControl upperSensorLimitLabel;
        private LabelControl upperSensorLimitULabel;
        private EATextEdit upperSensorLimitEdit;
        private LabelControl lowerSensorLimitLabel;
        private LabelControl lowerSensorLimitULabel;
        private EATextEdit lowerSensorLimitEdit;
        private LabelControl minimumSpanLabel;
        private LabelControl minimumSpanULabel;
        private EATextEdit minimumSpanEdit;
        private GroupBox sensorMatchingGroup;
        private LabelControl paramRoLabel;
        /// <summary>
        /// The Ro, A, B and C edits are read-only on this page and are never added to
        /// propertyListRW, so GetModified and OnReset handle their pending state themselves.
        /// </summary>
        private EATextEdit paramRoEdit;
        private LabelControl paramALabel;
        private EATextEdit paramAEdit;
        private LabelControl paramBLabel;
        private EATextEdit paramBEdit;
        private LabelControl paramCLabel;
        private EATextEdit paramCEdit;
        private SimpleButton callendarVanDusenSetupBtn;
        private SimpleButton resetDefaultsBtn;
        private SimpleButton viewCoefficientsBtn;
        private GroupBox processTemperatureModeSetupGroup;
        private LabelControl temperatureModeLabel;
        private BackComboBox temperatureModeCombo;
        private LabelControl backupTemperatureLabel;
        private LabelControl backupTemperatureULabel;
        private EATextEdit backupTemperatureEdit;
        private LabelControl backupUnitLabel;
        private BackComboBox backupUnitCombo;
        private GroupBox statusGroup;
        private LabelControl processTemperatureStatusLabel;
        private EATextEdit processTemperatureStatusEdit;

        /// <summary>
        /// Shared appearance colours: GroupForeColor for group captions, LabelForeColor for label
        /// and button text, ButtonBackColor for button faces.
        /// </summary>
        private static readonly Color GroupForeColor = Color.FromArgb(108, 121, 173);
        private static readonly Color LabelForeColor = Color.FromArgb(43, 48, 69);
        private static readonly Color ButtonBackColor = Color.FromArgb(248, 248, 248);
        #endregion

        #region Constructor
        /// <summary>
        /// Order matters: InitializeComponent must create the controls before InitializeBinding
        /// binds them, and ManualCtor then moves and wires those same controls.
        /// </summary>
        public ProcessTemperaturePageCtrl (MainFrame owner) : base (owner)
        {
            InitializeComponent();
            InitializeBinding();

            ManualCtor();
        }
        #endregion

        #region Component

        /// <summary>
        /// Releases the component container only when called with disposing true, then lets the
        /// base class release the rest.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent ()
        {
            components = new System.ComponentModel.Container();
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = AutoScaleMode.Font;
            HeaderTextLeft = "Configure / Setup";
            HeaderTextRight = "Process Temperature";
            LookAndFeel.Style = LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "ProcessTemperaturePageCtrl";
            HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;
            // helpBtn comes from the base page; clicking it opens the "Process Temperature" help
            // topic through OnHelpBtn.
            helpBtn.Click += OnHelpBtn;

            // Each column gets a third of 820 px, about 273 px, and the rows use the default
            // RowStyle, whose height follows the content. Groups are placed by column then row:
            // tag at (0,0), setup (0,1), limits (1,1), sensor matching (2,1), mode (0,2) and
            // status (1,2).
            var layout = new TableLayoutPanel();
            layout.RowCount = 7;
            layout.ColumnCount = 3;
            for (int row = 0; row < 7; row++)
            {
                layout.RowStyles.Add(new RowStyle());
            }
            for (int column = 0; column < 3; column++)
            {
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            }
            layout.Location = new Point(10, 40);
            layout.Size = new Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            Controls.Add(layout);

            // Device tag
            deviceTagGroup = CreateGroup("deviceTagGroup", "Device Tag", 90);
            deviceTagLabel = CreateLabel(deviceTagGroup, "deviceTagLabel", "Tag:", 32);
            deviceTagEdit = CreateEdit(deviceTagGroup, "deviceTagEdit", 30);
            // The tag accepts at most 8 characters and is forced to upper case before
            // PackedAsciiValidating sees it. EditTextChanged is attached to every field the user
            // can type into.
            deviceTagEdit.Properties.MaxLength = 8;
            deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            deviceTagEdit.Validating += PackedAsciiValidating;
            deviceTagEdit.TextChanged += EditTextChanged;
            deviceLongTagLabel = CreateLabel(deviceTagGroup, "deviceLongTagLabel", "Long Tag:", 62);
            deviceLongTagEdit = CreateEdit(deviceTagGroup, "deviceLongTagEdit", 60);
            // The long tag allows up to 32 characters and is checked by IsoLatinValidating instead
            // of the packed ASCII validator.
            deviceLongTagEdit.Properties.MaxLength = 32;
            deviceLongTagEdit.Validating += IsoLatinValidating;
            deviceLongTagEdit.TextChanged += EditTextChanged;
            layout.Controls.Add(deviceTagGroup, 0, 0);

            // Process temperature setup
            processTemperatureSetupGroup = CreateGroup("processTemperatureSetupGroup", "Process Temperature Setup", 120);
            processTemperatureLabel = CreateLabel(processTemperatureSetupGroup, "processTemperatureLabel", "Process Temperature:", 32);
            // Unit labels sit 4 px above their edit and are 28 px tall with centred text, so they
            // line up with the 20 px edit. For example, the label spans 26..54 and the edit
            // 30..50, and both centre on 40.
            processTemperatureULabel = CreateUnitLabel(processTemperatureSetupGroup, "processTemperatureULabel", "UOM", 26);
            processTemperatureEdit = CreateEdit(processTemperatureSetupGroup, "processTemperatureEdit", 30);
            // The live process temperature is display only, so its display and edit formats are
            // both "F2".
            MakeReadOnly(processTemperatureEdit);
            SetFormat(processTemperatureEdit, "F2", "F2");
            unitLabel = CreateLabel(processTemperatureSetupGroup, "unitLabel", "Unit:", 62);
            unitCombo = CreateCombo(processTemperatureSetupGroup, "unitCombo", 60);
            dampingLabel = CreateLabel(processTemperatureSetupGroup, "dampingLabel", "Damping:", 92);
            dampingULabel = CreateUnitLabel(processTemperatureSetupGroup, "dampingULabel", "Sec.", 86);
            dampingEdit = CreateEdit(processTemperatureSetupGroup, "dampingEdit", 90);
            dampingEdit.Validating += FloatValidating;
            dampingEdit.TextChanged += EditTextChanged;
            // "F2" shows two decimals when the field is not focused, while "G8" keeps up to eight
            // significant digits while editing. For example, 0.123456 shows as "0.12" but opens
            // for editing as "0.123456".
            SetFormat(dampingEdit, "F2", "G8");
            layout.Controls.Add(processTemperatureSetupGroup, 0, 1);

            // Sensor limits
            processTemperatureSensorLimitsGroup = CreateGroup("processTemperatureSensorLimitsGroup", "Process Temperature Sensor Limits", 120);
            upperSensorLimitLabel = CreateLabel(processTemperatureSensorLimitsGroup, "upperSensorLimitLabel", "Upper Sensor Limit:", 32);
            upperSensorLimitULabel = CreateUnitLabel(processTemperatureSensorLimitsGroup, "upperSensorLimitULabel", "UOM", 26);
            upperSensorLimitEdit = CreateEdit(processTemperatureSensorLimitsGroup, "upperSensorLimitEdit", 30);
            upperSensorLimitEdit.Validating += FloatValidating;
            upperSensorLimitEdit.TextChanged += EditTextChanged;
            SetFormat(upperSensorLimitEdit, "F2", "G8");
            lowerSensorLimitLabel = CreateLabel(processTemperatureSensorLimitsGroup, "lowerSensorLimitLabel", "Lower Sensor Limit:", 62);
            // This unit label starts at 56 for an edit at 60: 56..84 and 60..80 both centre on 70.
            lowerSensorLimitULabel = CreateUnitLabel(processTemperatureSensorLimitsGroup, "lowerSensorLimitULabel", "UOM", 56);
            lowerSensorLimitEdit = CreateEdit(processTemperatureSensorLimitsGroup, "lowerSensorLimitEdit", 60);
            lowerSensorLimitEdit.Validating += FloatValidating;
            lowerSensorLimitEdit.TextChanged += EditTextChanged;
            SetFormat(lowerSensorLimitEdit, "F2", "G8");
            minimumSpanLabel = CreateLabel(processTemperatureSensorLimitsGroup, "minimumSpanLabel", "Minimum Span:", 92);
            minimumSpanULabel = CreateUnitLabel(processTemperatureSensorLimitsGroup, "minimumSpanULabel", "UOM", 86);
            minimumSpanEdit = CreateEdit(processTemperatureSensorLimitsGroup, "minimumSpanEdit", 90);
            // Minimum span is read-only and is not registered in propertyListRW, so it is shown
            // but never written from this page.
            MakeReadOnly(minimumSpanEdit);
            SetFormat(minimumSpanEdit, "F2", "F2");
            layout.Controls.Add(processTemperatureSensorLimitsGroup, 1, 1);

            // Sensor matching
            sensorMatchingGroup = CreateGroup("sensorMatchingGroup", "Sensor Matching", 240);
            paramRoLabel = CreateLabel(sensorMatchingGroup, "paramRoLabel", "Ro:", 32);
            paramRoEdit = CreateEdit(sensorMatchingGroup, "paramRoEdit", 30);
            MakeReadOnly(paramRoEdit);
            // Ro is shown with three fixed decimals. A, B and C use "E4" scientific notation with
            // four decimals, so 0.0039083 displays as "3.9083E-003".
            SetFormat(paramRoEdit, "F3", "F3");
            paramALabel = CreateLabel(sensorMatchingGroup, "paramALabel", "A:", 62);
            paramAEdit = CreateEdit(sensorMatchingGroup, "paramAEdit", 60);
            MakeReadOnly(paramAEdit);
            SetFormat(paramAEdit, "E4", "E4");
            paramBLabel = CreateLabel(sensorMatchingGroup, "paramBLabel", "B:", 92);
            paramBEdit = CreateEdit(sensorMatchingGroup, "paramBEdit", 90);
            MakeReadOnly(paramBEdit);
            SetFormat(paramBEdit, "E4", "E4");
            paramCLabel = CreateLabel(sensorMatchingGroup, "paramCLabel", "C:", 122);
            paramCEdit = CreateEdit(sensorMatchingGroup, "paramCEdit", 120);
            MakeReadOnly(paramCEdit);
            SetFormat(paramCEdit, "E4", "E4");
            // The three full-width buttons sit 30 px apart (150, 180, 210) below the four
            // coefficient rows. Finetune later moves them down by TwoLineLabelDelta.
            callendarVanDusenSetupBtn = CreateButton(sensorMatchingGroup, "callendarVanDusenSetupBtn", "Callendar-Van Dusen Setup", 150);
            resetDefaultsBtn = CreateButton(sensorMatchingGroup, "resetDefaultsBtn", "Reset to IEC 751 Defaults", 180);
            viewCoefficientsBtn = CreateButton(sensorMatchingGroup, "viewCoefficientsBtn", "View α-β-δ Coefficients", 210);
            // Spanning two rows lets the 240 px sensor matching group sit beside both the
            // setup/limits row and the mode/status row.
            layout.SetRowSpan(sensorMatchingGroup, 2);
            layout.Controls.Add(sensorMatchingGroup, 2, 1);

            // Temperature mode
            processTemperatureModeSetupGroup = CreateGroup("processTemperatureModeSetupGroup", "Process Temperature Mode Setup", 120);
            temperatureModeLabel = CreateLabel(processTemperatureModeSetupGroup, "temperatureModeLabel", "Temperature Mode:", 32);
            temperatureModeCombo = CreateCombo(processTemperatureModeSetupGroup, "temperatureModeCombo", 30);
            backupTemperatureLabel = CreateLabel(processTemperatureModeSetupGroup, "backupTemperatureLabel", "Backup/Fixed Temperature:", 62);
            backupTemperatureULabel = CreateUnitLabel(processTemperatureModeSetupGroup, "backupTemperatureULabel", "UOM", 56);
            backupTemperatureEdit = CreateEdit(processTemperatureModeSetupGroup, "backupTemperatureEdit", 60);
            backupTemperatureEdit.Validating += FloatValidating;
            backupTemperatureEdit.TextChanged += EditTextChanged;
            SetFormat(backupTemperatureEdit, "F2", "G8");
            backupUnitLabel = CreateLabel(processTemperatureModeSetupGroup, "backupUnitLabel", "Backup/Fixed Unit:", 92);
            backupUnitCombo = CreateCombo(processTemperatureModeSetupGroup, "backupUnitCombo", 90);
            layout.Controls.Add(processTemperatureModeSetupGroup, 0, 2);

            // Status
            statusGroup = CreateGroup("statusGroup", "Status", 60);
            processTemperatureStatusLabel = CreateLabel(statusGroup, "processTemperatureStatusLabel", "Process Temperature Status:", 32);
            processTemperatureStatusEdit = CreateEdit(statusGroup, "processTemperatureStatusEdit", 30);
            // The status text is bound from DeviceGuiHelpers in InitializeBinding, so it needs no
            // formatting here.
            MakeReadOnly(processTemperatureStatusEdit);
            layout.Controls.Add(statusGroup, 1, 2);
        }

        /// <summary>
        /// Builds a bold Tahoma group box. The height sets only the initial size, because anchoring
        /// on all four sides lets the table cell stretch it. TabStop is false so keyboard focus
        /// goes to the controls inside the group.
        /// </summary>
        private static GroupBox CreateGroup (string name, string text, int height)
        {
            var group = new GroupBox();
            group.ForeColor = GroupForeColor;
            group.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            group.Text = text;
            group.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            group.TabStop = false;
            group.Name = name;
            group.Size = new Size(256, height);
            return group;
        }

        /// <summary>
        /// Puts a caption in the left column at x=10, 100 px wide. Vertical auto-size lets long
        /// captions wrap onto a second line, and Finetune moves those labels down by
        /// TwoLineLabelDelta.
        /// </summary>
        private static LabelControl CreateLabel (Control parent, string name, string text, int top)
        {
            var label = new LabelControl();
            label.AccessibleName = name;
            label.Name = name;
            label.AutoSizeMode = LabelAutoSizeMode.Vertical;
            label.Size = new Size(100, 20);
            label.Text = text;
            label.ForeColor = LabelForeColor;
            label.Location = new Point(10, top);
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Puts a unit caption at x=225, just right of the edits, which end at 215. The fixed 42x28
        /// size, centred text and no wrapping keep short texts such as "UOM" or "Sec." on one line.
        /// </summary>
        private static LabelControl CreateUnitLabel (Control parent, string name, string text, int top)
        {
            var label = new LabelControl();
            label.AccessibleName = name;
            label.Name = name;
            label.AutoSizeMode = LabelAutoSizeMode.None;
            label.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            label.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            label.Size = new Size(42, 28);
            label.Text = text;
            label.ForeColor = LabelForeColor;
            label.Location = new Point(225, top);
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Instance method because it uses the page's toolTipController. Edits sit at x=120 with
        /// width 95. Enter moves focus to the next control, and an empty NullText shows a null
        /// value as a blank box.
        /// </summary>
        private EATextEdit CreateEdit (Control parent, string name, int top)
        {
            var edit = new EATextEdit();
            edit.AccessibleName = name;
            edit.Name = name;
            edit.Size = new Size(95, 20);
            edit.Location = new Point(120, top);
            edit.EnterMoveNextControl = true;
            edit.Properties.NullText = "";
            edit.ToolTipController = toolTipController;
            edit.ToolTip = "tt";
            parent.Controls.Add(edit);
            return edit;
        }

        /// <summary>
        /// Sets ReadOnly and explicitly sets the text colour to SystemColors.WindowText for the
        /// edit.
        /// </summary>
        private static void MakeReadOnly (EATextEdit edit)
        {
            edit.Properties.ReadOnly = true;
            edit.ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Both formats use FormatType.Custom with a .NET format string. The display format applies
        /// when the edit is not focused, and the edit format applies while the user types.
        /// </summary>
        private static void SetFormat (EATextEdit edit, string displayFormat, string editFormat)
        {
            edit.Properties.DisplayFormat.FormatString = displayFormat;
            edit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            edit.Properties.EditFormat.FormatType = FormatType.Custom;
            edit.Properties.EditFormat.FormatString = editFormat;
        }

        /// <summary>
        /// DropDownList means the user can pick only list entries and cannot type free text. The
        /// combo's tooltip is set through toolTipController.SetToolTip instead of a ToolTip
        /// property.
        /// </summary>
        private BackComboBox CreateCombo (Control parent, string name, int top)
        {
            var combo = new BackComboBox();
            combo.AccessibleName = name;
            combo.Name = name;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Size = new Size(95, 20);
            combo.Location = new Point(120, top);
            toolTipController.SetToolTip(combo, "tt");
            parent.Controls.Add(combo);
            return combo;
        }

        /// <summary>
        /// Builds a flat, 245 px wide button. The UseBackColor and UseForeColor options are set so
        /// the Appearance colours take effect.
        /// </summary>
        private static SimpleButton CreateButton (Control parent, string name, string text, int top)
        {
            var button = new SimpleButton();
            button.AccessibleName = name;
            button.Name = name;
            button.Appearance.BackColor = ButtonBackColor;
            button.Appearance.ForeColor = LabelForeColor;
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.LookAndFeel.Style = LookAndFeelStyle.Flat;
            button.LookAndFeel.UseDefaultLookAndFeel = false;
            button.Size = new Size(245, 25);
            button.Text = text;
            button.Location = new Point(10, top);
            parent.Controls.Add(button);
            return button;
        }

        private void OnHelpBtn (object sender, EventArgs args)
        {
            owner.UIPManager.Help("Process Temperature");
        }
        #endregion

        #region Controls initialization

        /// <summary>
        /// Runs after binding: Finetune adjusts the positions of controls that already exist, then
        /// the buttons and the conditional enabling handlers are wired.
        /// </summary>
        private void ManualCtor ()
        {
            Finetune();
            WireButtons();
            WireConditionals();
        }

        private void Finetune ()
        {
            // These captions wrap to two lines, so they are moved down by the shared
            // TwoLineLabelDelta.
            processTemperatureLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            backupTemperatureLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            processTemperatureStatusLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;

            // The buttons move by the same delta so their spacing to the coefficient rows above
            // stays the same.
            callendarVanDusenSetupBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            resetDefaultsBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            viewCoefficientsBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;

            processTemperatureStatusEdit.BackColor = SystemColors.Control;
        }

        private void WireButtons ()
        {
            callendarVanDusenSetupBtn.Click += OnCallendarVanDusenClick;
            resetDefaultsBtn.Click += OnResetDefaultsClick;
            viewCoefficientsBtn.Click += OnViewCoefficientsClick;
        }

        private void OnViewCoefficientsClick (object sender, EventArgs e)
        {
            // This dialog is not shown through ShowWizard, so an error in it never highlights a
            // button.
            var wizard = new Wizards.ViewCoefficients();
            wizard.ShowDialog();
        }

        private void OnCallendarVanDusenClick (object sender, EventArgs e)
        {
            // After this sequence the button is highlighted only if the wizard reports Error:
            // ShowWizard highlights it on error, and the next branch removes the highlight
            // otherwise.
            var wizard = new Wizards.CallendarVanDusenSetup();
            ShowWizard(wizard, callendarVanDusenSetupBtn);
            if (!wizard.Error)
            {
                ControlHighliter.UnHighlightButton(callendarVanDusenSetupBtn);
            }
        }

        /// <summary>
        /// Shows the wizard modally and highlights errorControl if it reports Error. It never
        /// removes a highlight itself; callers do that.
        /// </summary>
        private void ShowWizard (Wizards.WizardBase wizard, BaseButton errorControl)
        {
            wizard.ShowDialog();
            if (wizard.Error)
            {
                ControlHighliter.HighlightButton(errorControl);
            }
        }

        private void OnResetDefaultsClick (object sender, EventArgs e)
        {
            var wizard = new Wizards.ResetToDefaults();
            // A failing reset wizard highlights resetDefaultsBtn, not the Callendar-Van Dusen
            // button.
            ShowWizard(wizard, resetDefaultsBtn);

            // IEC 751 defaults will be set if one of the coefficients were
            // changed. In this case we should remove attention icons from
            // Callendar Van Dusen Setup. For View Coefficients this action
            // has not got any influence. For all other cases there will not be
            // any coefficientents to be changed - wizard buttons are not
            // accessible.
            if (!Device3051SMV.Instance.ProcessTempR0.Changed &&
                !Device3051SMV.Instance.ProcessTempA.Changed &&
                !Device3051SMV.Instance.ProcessTempB.Changed &&
                !Device3051SMV.Instance.ProcessTempC.Changed)
            {
                ControlHighliter.UnHighlightButton(callendarVanDusenSetupBtn);
            }
        }

        /// <summary>
        /// Conditional enabling rules. They restrict fields only when the device is online and a
        /// related value is pending; offline, every affected control stays enabled.
        /// </summary>
        private void WireConditionals ()
        {
            Device3051SMV.Instance.ProcessTempUnitCode.PropertyChanged +=
                (a, e) =>
                {
                    // A pending unit change while online disables both limit edits. For example,
                    // IsOnline true with ProcessTempUnitCode.Changed true gives Enabled = false ||
                    // false = false.
                    upperSensorLimitEdit.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.ProcessTempUnitCode.Changed;
                    lowerSensorLimitEdit.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.ProcessTempUnitCode.Changed;
                };
            Device3051SMV.Instance.ProcessTempLSL.PropertyChanged +=
                (a, e) =>
                {
                    // application of Process Temperature Sensor Limits is possible only if 
                    // lower and upper limit are both updated; this gives a hint to reset to previous value.
                    unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.ProcessTempLSL.Changed;
                };
            Device3051SMV.Instance.ProcessTempUSL.PropertyChanged +=
                (a, e) =>
                {
                    unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.ProcessTempUSL.Changed;
                };
            // A change to coefficient A refreshes the modified state and the Callendar-Van Dusen
            // highlight through UpdateModified.
            Device3051SMV.Instance.ProcessTempA.PropertyChanged += (a, e) => UpdateModified();
        }
        #endregion

        #region Binding

        /// <summary>
        /// Every device field follows one pattern: EditValue is bound to the property's value,
        /// BackColor to its highlight colour, and properties the page may write are added to
        /// propertyListRW.
        /// </summary>
        private void InitializeBinding()
        {
            // formattingEnabled true applies the edit's formats, and OnPropertyChanged pushes each
            // edit into the device property as soon as the control value changes, not only on
            // validation.
            this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            // Registering the property in propertyListRW lets the base page include it in
            // ModifiedProperties and write it on apply.
            this.propertyListRW.Add(Device3051SMV.Instance.Tag);

            this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.LongTag);

            // The unit caption follows the process temperature unit text published by
            // DeviceGuiHelpers, so it updates when the unit changes.
            this.processTemperatureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            this.processTemperatureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempValue, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.processTemperatureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempValue, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            // Items are pairs: "First" is the displayed text and "Second" the value matched
            // against the device property. DataSource is set before the SelectedValue binding
            // below so the value has entries to match.
            this.unitCombo.DataSource = DeviceGuiHelpers.Instance.ProcessTempUnits;
            this.unitCombo.DisplayMember = "First";
            this.unitCombo.ValueMember = "Second";
            this.unitCombo.Font = new Font("Tahoma", 8.25f);
            // At run time DataBindings[0] is the BackColor binding and [1] the SelectedValue
            // binding, because they are added in that order just below. Re-reading both after the
            // list changes restores the selection and colour. Reordering the Add calls would swap
            // these indexes.
            DeviceGuiHelpers.Instance.ProcessTempUnits.ListChanged += (object a, ListChangedEventArgs e) =>
                {
                    this.unitCombo.DataBindings[0].ReadValue();
                    this.unitCombo.DataBindings[1].ReadValue();
                };
            this.unitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempUnitCode, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.unitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.ProcessTempUnitCode, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempUnitCode);

            this.dampingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempDamping, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.dampingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempDamping, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempDamping);

            this.upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            this.upperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempUSL, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.upperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempUSL, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempUSL);

            this.lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            this.lowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempLSL, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.lowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempLSL, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempLSL);

            this.minimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            // Minimum span is bound for display only and is not added to propertyListRW.
            this.minimumSpanEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempMinimumSpan, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.minimumSpanEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempMinimumSpan, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            // The Ro, A, B and C coefficients are bound but not registered for writing.
            // GetModified checks A directly, and OnReset cancels all four.
            this.paramRoEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempR0, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.paramRoEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempR0, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.paramAEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempA, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.paramAEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempA, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.paramBEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempB, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.paramBEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempB, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.paramCEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempC, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.paramCEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempC, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.temperatureModeCombo.DataSource = DeviceGuiHelpers.Instance.ProcessTempModes;
            this.temperatureModeCombo.DisplayMember = "First";
            this.temperatureModeCombo.ValueMember = "Second";
            this.temperatureModeCombo.Font = new Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.ProcessTempModes.ListChanged += (object a, ListChangedEventArgs e) =>
                {
                    this.temperatureModeCombo.DataBindings[0].ReadValue();
                    this.temperatureModeCombo.DataBindings[1].ReadValue();
                };
            this.temperatureModeCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempMode, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.temperatureModeCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.ProcessTempMode, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempMode);

            // The backup temperature caption uses the fixed temperature unit, not the process
            // temperature unit, because the backup value has its own unit combo.
            this.backupTemperatureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFixedTempUnit);
            this.backupTemperatureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.FixedTempValue, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.backupTemperatureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.FixedTempValue, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.FixedTempValue);

            this.backupUnitCombo.DataSource = DeviceGuiHelpers.Instance.FixedTempUnits;
            this.backupUnitCombo.DisplayMember = "First";
            this.backupUnitCombo.ValueMember = "Second";
            this.backupUnitCombo.Font = new Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.FixedTempUnits.ListChanged += (object a, ListChangedEventArgs e) =>
                {
                    this.backupUnitCombo.DataBindings[0].ReadValue();
                    this.backupUnitCombo.DataBindings[1].ReadValue();
                };
            this.backupUnitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.FixedTempUnitCode, Entities.DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.backupUnitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.FixedTempUnitCode, Entities.DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.FixedTempUnitCode);

            // The status edit is read-only and shows the status text that DeviceGuiHelpers
            // publishes.
            this.processTemperatureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempStatus);
        }

        /// <summary>
        /// Highlights the Callendar-Van Dusen button only when the application is Online or
        /// Monitoring and coefficient A has a pending change; in every other case the highlight is
        /// removed. B, C and Ro are not checked here.
        /// </summary>
        private void UpdateMethodHidhLighting ()
        {
            var applicationState = SystemState.Instance.AppState.GetCurrentState();
            bool online = (applicationState == (int)ApplicationState.Online ||
                applicationState == (int)ApplicationState.Monitoring);
            if (online && Device3051SMV.Instance.ProcessTempA.Changed)
            {
                ControlHighliter.HighlightButton(callendarVanDusenSetupBtn);
            }
            else
            {
                ControlHighliter.UnHighlightButton(callendarVanDusenSetupBtn);
            }
        }
        #endregion

        #region Apply and Reset

        /// <summary>
        /// Writes pending changes and returns false if any write failed. It returns false early,
        /// after setting the controller offline, when the user cancels a communication error
        /// dialog.
        /// </summary>
        protected override bool ApplyProperties ()
        {
            // Clears earlier errors so DeviceSvc.Errors holds only what this apply records.
            SystemState.Instance.DeviceSvc.Errors.Clear();

            //
            // This list of properties will be packed by the BasePageCtrl for write
            // Some approach for treatment of properties bring other communication overhead 
            // will be splitted from the list.
            //
            // - member of this type
            var modifiedProperties = ModifiedProperties;

            // - group of fixed Temperature Properties
            string[] FIXED_TEMP_PROPERTIES = { "FixedTempValue", "FixedTempUnitCode" };
            // GetDependentModifiedProperties is given the names in the group; its result is used
            // as the pending members of that group.
            var fixedTempProperties = GetDependentModifiedProperties(FIXED_TEMP_PROPERTIES);

            // - group of Limites Properties
            string[] LIMITS_PROPERTIES = { "ProcessTempUSL", "ProcessTempLSL" };
            // Collects the pending sensor limits; the combined limits command is used only when
            // both are present.
            var limitsProperties = GetDependentModifiedProperties(LIMITS_PROPERTIES);

            // Each failed step sets this to false without stopping later steps, except where a
            // cancelled dialog returns early.
            bool successfullyApplyed = true;

            // some remedy for FS-764&769
            if (fixedTempProperties.Count >= 1)
            {
                // check if we have FixedTempProperties get also mode property to make sure that this group message.
                if (fixedTempProperties.Count == 1 &&
                    Device3051SMV.Instance.ProcessTempMode.Changed &&
                    Device3051SMV.Instance.ProcessTempMode.Value.Value == FixedTemperatureMode.Fixed)
                {
                    // Add mode to make this group of messages. Another solution will not work with older devices.
                    fixedTempProperties.Add(Device3051SMV.Instance.ProcessTempMode);
                }

                // For example, a pending value plus unit gives a count of 2 and is written as a
                // group. A pending value alone, with the mode changed to Fixed, also reaches 2
                // because the mode is added. A pending value alone with the mode unchanged stays
                // at 1 and is written individually by ApplyPropertyList.
                if (fixedTempProperties.Count > 1)
                {
                    foreach (var p in fixedTempProperties)
                    {
                        // Removing the group members, including an added mode, from the general
                        // list keeps ApplyPropertyList from writing them a second time.
                        modifiedProperties.Remove(p);
                    }

                    // With no service or no connection, the grouped properties go back to the
                    // general list and are written one by one.
                    if (SystemState.Instance.DeviceSvc != null &&
                        SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.NotConnected)
                    {
                        // The DTO carries the mode, fixed unit and fixed value in one command. The
                        // value is narrowed from double to float.
                        TemperatureInformationDto fixedProcessTemperatureModeData = new TemperatureInformationDto();
                        // The mode the user edited is sent while the CS status bit is clear.
                        // Otherwise the command carries FixedTemperatureMode.Current, whatever
                        // the combo shows.
                        if ((Device3051SMV.Instance.AuxStatusDataStatus.Value & StatusOptions.CS) != StatusOptions.CS)
                        {
                            fixedProcessTemperatureModeData.Mode = Device3051SMV.Instance.ProcessTempMode.Value.Value;
                        }
                        else
                        {
                            fixedProcessTemperatureModeData.Mode = FixedTemperatureMode.Current;
                        }
                        fixedProcessTemperatureModeData.Unit = Device3051SMV.Instance.FixedTempUnitCode.Value.Value;
                        fixedProcessTemperatureModeData.Value = (float)Device3051SMV.Instance.FixedTempValue.Value.Value;

                        // FixedProcessTemperatureModeData prop is dedicated for both commands. 
                        // Utils library should perhaps be divided in (at least) two new: "Communication" and "Messaging".
                        // The latter one is actually a layer within Communication, providing command numbers.
                        // The answers are the same (between command groups), but the read command should 
                        // not be mixed up with write (//D58850)
                        // Moreover - the read messages are provided by the communication layer ProtocolManagement to
                        // request commands, so they can not be rewritten.
                        // So this command class should be used by both message groups in line with existing UI modules.
                        while (true)
                        {
                            // Retry loop. Retry repeats the write, and Cancel sets the device
                            // offline and aborts the whole apply. Any other dialog result, or an
                            // exception that is not a communication error, is recorded in Errors
                            // and marks the apply as failed.
                            try
                            {
                                SystemState.Instance.DeviceSvc.FixedProcessTemperatureMode = fixedProcessTemperatureModeData;
                            }
                            catch (CommunicationException ex)
                            {
                                if (ex.IsCommunicationError)
                                {
                                    switch (ErrorDialog.DeviceNotRespond(this, ex))
                                    {
                                    case DialogResult.Cancel: this.owner.controller.SetOffline(); return false;
                                    case DialogResult.Retry: continue;
                                    }
                                }
                                SystemState.Instance.DeviceSvc.Errors.Add(ex);
                                successfullyApplyed = false;
                            }
                            // Reached after success or after a recorded failure; only Retry skips
                            // it.
                            break;
                        }

                        if (successfullyApplyed)
                        {
                            // Submit runs only after the combined write succeeded, so a failed
                            // write leaves the group properties pending.
                            foreach (IDeviceProperty prop in fixedTempProperties)
                            {
                                prop.Submit();
                            }
                            try
                            {
                                // Reads the combined data back and stores what the device reports
                                // in the three properties. A read failure is ignored and the
                                // submitted values remain.
                                fixedProcessTemperatureModeData = SystemState.Instance.DeviceSvc.FixedProcessTemperatureMode;
                                Device3051SMV.Instance.ProcessTempMode.Set(fixedProcessTemperatureModeData.Mode);
                                Device3051SMV.Instance.FixedTempUnitCode.Set(fixedProcessTemperatureModeData.Unit);
                                Device3051SMV.Instance.FixedTempValue.Set((double)fixedProcessTemperatureModeData.Value);
                            }
                            catch (CommunicationException)
                            { // don't process possible exceptions
                            }
                        }
                    }
                    else
                    {
                        // No service or no connection: the group goes back into the general list
                        // and ApplyPropertyList handles it.
                        modifiedProperties.AddRange(fixedTempProperties);
                    }
                }
            }

            // The combined command needs both limits pending. When only one limit is pending, the
            // count is 1, it stays in the general list and is written alone.
            if (limitsProperties.Count > 1)
            {
                foreach (var p in limitsProperties)
                {
                    modifiedProperties.Remove(p);
                }

                if (SystemState.Instance.DeviceSvc != null &&
                    SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.NotConnected)
                {
                    bool stop = false;
                    while (true)
                    {
                        try
                        {
                            // Sends the current unit code together with the lower and upper
                            // limits, both narrowed from double to float.
                            SystemState.Instance.DeviceSvc.SetProcessTemperatureSensorLimits(
                                Device3051SMV.Instance.ProcessTempUnitCode.Value.Value,
                                ((float)Device3051SMV.Instance.ProcessTempLSL.Value.Value),
                                ((float)Device3051SMV.Instance.ProcessTempUSL.Value.Value));

                            // Submit runs after the call returns, so a throwing write skips it and
                            // both limits stay pending.
                            foreach (IDeviceProperty prop in limitsProperties)
                            {
                                prop.Submit();
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            if (ex.IsCommunicationError)
                            {
                                DialogResult result;
                                // A busy device is reported with its own dialog and then handled
                                // like Cancel: the device goes offline and the apply returns
                                // false.
                                if (ex.ErrorCode == CommunicationError.DeviceBusy)
                                {
                                    ErrorDialog.DeviceBusy(this, ex);
                                    result = DialogResult.Cancel;
                                }
                                else
                                {
                                    result = ErrorDialog.DeviceNotRespond(this, ex);
                                }

                                switch (result)
                                {
                                case DialogResult.Cancel:
                                    if (ex.IsCommunicationError)
                                    {
                                        this.owner.controller.SetOffline();
                                        return false;
                                    }
                                    break;
                                // Retry repeats the command. Any other dialog result falls through
                                // and marks the apply as failed without recording the exception in
                                // Errors.
                                case DialogResult.Retry: continue;
                                }
                                successfullyApplyed = false;
                            }
                            else
                            {
                                // Exceptions that are not communication errors are recorded in
                                // Errors for the caller.
                                SystemState.Instance.DeviceSvc.Errors.Add(ex);
                                successfullyApplyed = false;
                            }
                            // stop skips the read-back below after any failure that did not return
                            // early or retry.
                            stop = true;
                        }
                        break;
                    }

                    if (!stop)
                    {
                        // Because of firmware limitation fw 1.0
                        VariableInformation deviceVariableInformation = null;
                        try
                        {
                            // Reads the process temperature variable back and overwrites unit and
                            // limits with what the device reports. A read failure leaves the
                            // values as written.
                            deviceVariableInformation = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Process_Temperature);
                        }
                        catch (CommunicationException) { }
                        if (deviceVariableInformation != null)
                        {
                            Device3051SMV.Instance.ProcessTempUnitCode.Set(deviceVariableInformation.VariableUnits.TemperatureUnits);
                            Device3051SMV.Instance.ProcessTempLSL.Set(deviceVariableInformation.LowerSensorLimit);
                            Device3051SMV.Instance.ProcessTempUSL.Set(deviceVariableInformation.UpperSensorLimit);
                        }

                        // When the primary variable is mapped to process temperature, the primary
                        // variable's limits are also read back into VarMapPrimaryUSL and
                        // VarMapPrimaryLSL.
                        if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.Process_Temperature)
                        {
                            try
                            {
                                deviceVariableInformation = SystemState.Instance.DeviceSvc.GetPrimaryVariableInformation();
                            }
                            catch (CommunicationException) { }
                            if (deviceVariableInformation != null)
                            {
                                Device3051SMV.Instance.VarMapPrimaryUSL.Set(deviceVariableInformation.UpperSensorLimit);
                                Device3051SMV.Instance.VarMapPrimaryLSL.Set(deviceVariableInformation.LowerSensorLimit);
                            }
                        }
                    }
                }
                else
                {
                    // Without a connection both limits go back to the general list.
                    modifiedProperties.AddRange(limitsProperties);
                }
            }

            // Writes whatever is left in the general list, including groups that fell back because
            // of a missing connection or single members.
            if (!ApplyPropertyList(modifiedProperties))
            {
                successfullyApplyed = false;
            }

            return successfullyApplyed;
        }

        /// <summary>
        /// Refreshes the Callendar-Van Dusen highlight after the base handler for these states.
        /// UpdateMethodHidhLighting itself highlights only in Online or Monitoring, so the other
        /// listed states remove the highlight.
        /// </summary>
        protected override void OnAppStateChanged (int newState)
        {
            base.OnAppStateChanged(newState);
            if (newState == (int)ApplicationState.Online ||
                newState == (int)ApplicationState.Monitoring ||
                newState == (int)ApplicationState.Loaded ||
                newState == (int)ApplicationState.BeingOffline ||
                newState == (int)ApplicationState.BeingLoaded)
            {
                UpdateMethodHidhLighting();
            }
        }

        /// <summary>
        /// A pending change to coefficient A counts as a modification even though A is not in
        /// propertyListRW; otherwise the base page decides.
        /// </summary>
        protected override bool GetModified ()
        {
            if (Device3051SMV.Instance.ProcessTempA.Changed)
            {
                return true;
            }
            return base.GetModified();
        }

        /// <summary>
        /// Called from the A change handler as well as by the base page, so the button highlight
        /// stays in step with the modified state.
        /// </summary>
        protected override void UpdateModified ()
        {
            base.UpdateModified();
            UpdateMethodHidhLighting();
        }

        /// <summary>
        /// The base reset does not cover the coefficients, which are not in propertyListRW, so they
        /// are cancelled here. The highlight is then refreshed so the button loses its highlight
        /// once A is no longer changed.
        /// </summary>
        public override void OnReset ()
        {
            base.OnReset();

            Device3051SMV.Instance.ProcessTempA.Cancel();
            Device3051SMV.Instance.ProcessTempB.Cancel();
            Device3051SMV.Instance.ProcessTempC.Cancel();
            Device3051SMV.Instance.ProcessTempR0.Cancel();

            UpdateMethodHidhLighting();
        }
        #endregion
    }
}
