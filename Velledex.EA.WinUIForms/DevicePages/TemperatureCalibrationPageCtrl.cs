/*
 * Shows the process temperature calibration settings of the shared Device3051SMV instance and lets
 * the user edit them. Tag, long tag, unit, damping and both sensor limits are editable and
 * registered in propertyListRW. Trim points, Callendar-Van Dusen coefficients, process value and
 * minimum span are bound for display only. Each button opens a modal wizard, and ShowWizard
 * highlights the button when the wizard reports an error. Change handlers on the device properties
 * lock the unit combo and the limit editors against each other while online, and coefficient A
 * feeds GetModified and the setup button highlight. ApplyProperties writes both limits in one
 * device call when both changed, reads them back, then hands the rest to the base
 * ApplyPropertyList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;

using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.DevicePages.Wizards;

using Velledex.EA.Communication;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// TemperatureCalibrationPageCtrl is the device page for the process temperature calibration.
    /// </summary>
    class TemperatureCalibrationPageCtrl : BasePageCtrl
    {
        #region Fields

        /// <summary>
        /// Designer container; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private Velledex.EA.WinUIControls.EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private Velledex.EA.WinUIControls.EATextEdit deviceLongTagEdit;
        private System.Windows.Forms.GroupBox processTemperatureSensorTrimGroup;
        private DevExpress.XtraEditors.SimpleButton lowerSensorTrimBtn;
        private DevExpress.XtraEditors.SimpleButton upperSensorTrimBtn;
        private DevExpress.XtraEditors.SimpleButton recallFactoryTrimBtn;
        private System.Windows.Forms.GroupBox lastTempSensorTrimPointsGroup;
        private DevExpress.XtraEditors.LabelControl upperTrimPointLabel;
        private DevExpress.XtraEditors.LabelControl upperTrimPointULabel;
        private Velledex.EA.WinUIControls.EATextEdit upperTrimPointEdit;
        private DevExpress.XtraEditors.LabelControl lowerTrimPointLabel;
        private DevExpress.XtraEditors.LabelControl lowerTrimPointULabel;
        private Velledex.EA.WinUIControls.EATextEdit lowerTrimPointEdit;
        private System.Windows.Forms.GroupBox sensorMatchingGroup;
        private DevExpress.XtraEditors.LabelControl paramRoLabel;
        private Velledex.EA.WinUIControls.EATextEdit paramRoEdit;
        private DevExpress.XtraEditors.LabelControl paramALabel;
        private Velledex.EA.WinUIControls.EATextEdit paramAEdit;
        private DevExpress.XtraEditors.LabelControl paramBLabel;
        private Velledex.EA.WinUIControls.EATextEdit paramBEdit;
        private DevExpress.XtraEditors.LabelControl paramCLabel;
        private Velledex.EA.WinUIControls.EATextEdit paramCEdit;
        /// <summary>
        /// Its highlight is set from several places: ShowWizard, the reset handler, the setup
        /// handler and UpdateMethodHidhLighting. Whichever runs last decides how the button looks.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton callendarVanDusenSetupBtn;
        private DevExpress.XtraEditors.SimpleButton resetDefaultsBtn;
        private DevExpress.XtraEditors.SimpleButton viewCoefficientsBtn;
        private System.Windows.Forms.GroupBox processTemperatureSetupGroup;
        private DevExpress.XtraEditors.LabelControl processTemperatureLabel;
        private DevExpress.XtraEditors.LabelControl processTemperatureULabel;
        private Velledex.EA.WinUIControls.EATextEdit processTemperatureEdit;
        private DevExpress.XtraEditors.LabelControl unitLabel;
        /// <summary>
        /// Holds two bindings whose positions matter: BackColor at index 0 and SelectedValue at
        /// index 1, read back by index when the unit list changes.
        /// </summary>
        private Velledex.EA.WinUIControls.BackComboBox unitCombo;
        private DevExpress.XtraEditors.LabelControl dampingLabel;
        private DevExpress.XtraEditors.LabelControl dampingULabel;
        private Velledex.EA.WinUIControls.EATextEdit dampingEdit;
        private System.Windows.Forms.GroupBox processTemperatureSensorLimitsGroup;
        private DevExpress.XtraEditors.LabelControl upperSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl upperSensorLimitULabel;
        /// <summary>
        /// Enabled and disabled together with lowerSensorLimitEdit by the unit code change handler
        /// in WireConditionals.
        /// </summary>
        private Velledex.EA.WinUIControls.EATextEdit upperSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl lowerSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl lowerSensorLimitULabel;
        private Velledex.EA.WinUIControls.EATextEdit lowerSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl minimumSpanLabel;
        private DevExpress.XtraEditors.LabelControl minimumSpanULabel;
        private Velledex.EA.WinUIControls.EATextEdit minimumSpanEdit;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TemperatureCalibrationPageCtrl"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public TemperatureCalibrationPageCtrl(MainFrame owner)
            : base(owner)

        {
            // Controls must exist before they are bound, and Finetune, the button wiring and the
            // conditional handlers in ManualCtor all use those controls.
            InitializeComponent();
            InitializeBinding();
            // ManualCtor runs after the bindings exist, so the handlers it subscribes are added
            // once the controls already show the device values.
            ManualCtor();
        }

        /// <summary>
        /// Manuals the CTOR.
        /// </summary>
        private void ManualCtor()
        {
            // Finetune adds an offset to the designer positions, so it must run exactly once; a
            // second call would move the controls down again.
            Finetune();
            WireButtons();
            // The handlers are attached to properties of the shared device instance, so they fire
            // for any change to those properties, not only for edits made on this page.
            WireConditionals();
        }

        /// <summary>
        /// Wires the buttons.
        /// </summary>
        private void WireButtons()
        {
            // Each click creates a new wizard instance, so no wizard state carries over between
            // runs.
            lowerSensorTrimBtn.Click += new EventHandler(OnLowerSensorTrimClick);
            upperSensorTrimBtn.Click += new EventHandler(OnUpperSensorTrimClick);
            recallFactoryTrimBtn.Click += new EventHandler(OnRecallFactoryTrimClick);
            callendarVanDusenSetupBtn.Click += new EventHandler(OnCallendarVanDusenSetupClick);
            resetDefaultsBtn.Click += new EventHandler(OnResetDefaultsClick);
            viewCoefficientsBtn.Click += new EventHandler(OnViewCoefficientsClick);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, never from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Shown directly with ShowDialog rather than through ShowWizard, so no Error flag is read
        /// and viewCoefficientsBtn is never highlighted.
        /// </summary>
        private void OnViewCoefficientsClick(object sender, EventArgs e)
        {
            ViewCoefficients wizard = new ViewCoefficients();
            wizard.ShowDialog(this);
        }
        /// <summary>
        /// Called when [reset defaults click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnResetDefaultsClick(object sender, EventArgs e)
        {
            ResetToDefaults wizard = new ResetToDefaults();
            // resetDefaultsBtn is highlighted or cleared from the wizard's Error flag before the
            // coefficient check below runs.
            ShowWizard(wizard, resetDefaultsBtn);
            // The reset wizard may leave the coefficients unchanged. The setup button is cleared
            // only when R0, A, B and C all show no pending change.
            if (!Device3051SMV.Instance.ProcessTempR0.Changed && !Device3051SMV.Instance.ProcessTempA.Changed &&
                !Device3051SMV.Instance.ProcessTempB.Changed && !Device3051SMV.Instance.ProcessTempC.Changed)
            {
                ControlHighliter.UnHighlightButton(callendarVanDusenSetupBtn);
            }
            
        }

        /// <summary>
        /// Called when [upper sensor trim click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnUpperSensorTrimClick(object sender, EventArgs e)
        {
            // Both trims and the factory recall use the same device variable code that
            // ApplyProperties uses to read back the limits.
            LowerUpperSensorTrim wizard = new LowerUpperSensorTrim(DeviceVariableCode.ProcessTemperature, TrimPoint.UpperTrim);
            // The upper trim uses TrimPoint.UpperTrim; apart from the trim point it matches the
            // lower trim handler.
            ShowWizard(wizard, upperSensorTrimBtn);
        }

        /// <summary>
        /// Called when [lower sensor trim click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnLowerSensorTrimClick(object sender, EventArgs e)
        {
            LowerUpperSensorTrim wizard = new LowerUpperSensorTrim(DeviceVariableCode.ProcessTemperature, TrimPoint.LowerTrim);
            // Failure marks lowerSensorTrimBtn only; the trim point editors are not refreshed
            // here.
            ShowWizard(wizard, lowerSensorTrimBtn);
        }

        /// <summary>
        /// Called when [callendar van dusen setup click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnCallendarVanDusenSetupClick(object sender, EventArgs e)
        {
            CallendarVanDusenSetup wizard = new CallendarVanDusenSetup();
            // With Error set, ShowWizard highlights the button and the check below leaves it
            // highlighted.
            ShowWizard(wizard, callendarVanDusenSetupBtn);
            // ShowWizard has already set or cleared this same button, so this second clear repeats
            // the outcome on success.
            if (!wizard.Error)
            {
                ControlHighliter.UnHighlightButton(callendarVanDusenSetupBtn);
            }
        }

        /// <summary>
        /// Called when [recall factory trim click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnRecallFactoryTrimClick(object sender, EventArgs e)
        {
            // Unlike the trim wizards, the factory recall wizard gets only the variable code and
            // no trim point.
            FactoryTrimDpsppt wizard = new FactoryTrimDpsppt(DeviceVariableCode.ProcessTemperature);
            ShowWizard(wizard, recallFactoryTrimBtn);
        }

        /// <summary>
        /// The wizard runs modally. Its Error flag alone decides whether the given button is
        /// highlighted as failed or cleared.
        /// </summary>
        private void ShowWizard(WizardBase wizard, BaseButton errorControl)
        {
            // ShowDialog with this page as owner blocks until the wizard closes, so Error is read
            // only after the run has finished.
            wizard.ShowDialog(this);
            if (wizard.Error)
            {
                // errorControl is a BaseButton, so any button passed in can be marked; each caller
                // passes the button that opened the wizard.
                ControlHighliter.HighlightButton(errorControl);
            }
            else
            {
                // A successful run clears any failure highlight left by an earlier run on the same
                // button.
                ControlHighliter.UnHighlightButton(errorControl);
            }
        }

        /// <summary>
        /// Finetunes this instance.
        /// </summary>
        private void Finetune()
        {
            // The label and the buttons are moved down by the same delta, which keeps them lined
            // up with the two-line labels.
            processTemperatureLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            lowerSensorTrimBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            upperSensorTrimBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            recallFactoryTrimBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            callendarVanDusenSetupBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            resetDefaultsBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            viewCoefficientsBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
        }

        /// <summary>
        /// Initializes the binding.
        /// </summary>
        private void InitializeBinding()
        {
            //Generic Calibrations
            deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            // Each editor gets two bindings to one device property: EditValue to its value, with
            // formatting enabled and OnPropertyChanged so every edit is pushed to the property as
            // it happens, and BackColor to the property's highlight color.
            deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // Only properties added to propertyListRW are applied through the base list; the trim
            // points, the coefficients, the process value and the minimum span are display only.
            propertyListRW.Add(Device3051SMV.Instance.Tag);

            deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // Registering the long tag lets the base class report it as modified and write it
            // during apply.
            propertyListRW.Add(Device3051SMV.Instance.LongTag);

            // Process Temperature Sensor Trim
            upperTrimPointULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            // Not added to propertyListRW; the editor is read-only and only shows the value the
            // device property holds.
            upperTrimPointEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempUpperTrim, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            upperTrimPointEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempUpperTrim, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);


            // All unit labels bind to the same helper property, so they change text together when
            // the unit changes.
            lowerTrimPointULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            lowerTrimPointEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempLowerTrim, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            lowerTrimPointEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempLowerTrim, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            //Calendar Dusen Coefficients
            paramRoEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempR0, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            // R0 is shown with F3 while A, B and C use E4 in the designer settings.
            paramRoEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempR0, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            // A is the only coefficient with its own change handler; B, C and R0 are only
            // cancelled in OnReset and checked in the reset handler.
            paramAEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempA, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            paramAEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempA, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            paramBEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempB, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            paramBEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempB, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            paramCEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempC, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            paramCEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempC, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            //Process Temperature Setup
            processTemperatureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            // Read-only display of the current process value in the selected unit.
            processTemperatureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempValue, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            processTemperatureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempValue, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            // The data source and its members are set before SelectedValue is bound, so the bound
            // unit code can be matched against ValueMember.
            unitCombo.DataSource = DeviceGuiHelpers.Instance.ProcessTempUnits;
            // Each item of the unit list must expose First and Second properties: First is the
            // text shown and Second is the value compared with the unit code.
            unitCombo.DisplayMember = "First";
            unitCombo.ValueMember = "Second";
            // The font is set here rather than in the designer code.
            unitCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);   
            // When the unit list changes, the combo's first two bindings are read again so the
            // selected item and the highlight match the rebuilt list. This relies on the BackColor
            // binding being added at index 0 and SelectedValue at index 1.
            DeviceGuiHelpers.Instance.ProcessTempUnits.ListChanged += delegate(object sender, ListChangedEventArgs e)
            {
                unitCombo.DataBindings[0].ReadValue();
                unitCombo.DataBindings[1].ReadValue();
            };

            // Adding another binding to unitCombo before these two would shift the indexes read in
            // the ListChanged handler above.
            unitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempUnitCode, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // A new selection writes the unit code to the device property, which then raises the
            // handler that locks the limit editors while online.
            unitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.ProcessTempUnitCode, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            // The unit code is written by ApplyPropertyList together with the other properties
            // left in the modified list.
            propertyListRW.Add(Device3051SMV.Instance.ProcessTempUnitCode);

            // Damping is editable and checked by FloatValidating; it is displayed with F2 but
            // edited with G8, so more digits appear while editing.
            dampingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempDamping, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            dampingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempDamping, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            propertyListRW.Add(Device3051SMV.Instance.ProcessTempDamping);

            //Process Temperature Sensor Limits
            upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            // The upper limit editor also uses F2 for display and G8 for editing.
            upperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempUSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            upperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempUSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // Both limits must stay in propertyListRW; otherwise they never appear in
            // ModifiedProperties and the combined write in ApplyProperties never happens.
            propertyListRW.Add(Device3051SMV.Instance.ProcessTempUSL);

            lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            lowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempLSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            lowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempLSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // The lower limit change handler decides unitCombo.Enabled from this property's
            // Changed flag.
            propertyListRW.Add(Device3051SMV.Instance.ProcessTempLSL);

            minimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdProcessTempUnit);
            // Minimum span is display only and not added to propertyListRW.
            minimumSpanEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempMinimumSpan, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            minimumSpanEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempMinimumSpan, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Wires the dynamic PropertyChange/StateChanged WinForms wiring method for Conditionals
        /// </summary>
        private void WireConditionals()
        {
            // While online, a pending unit change locks both limit editors, so the limits cannot
            // be edited in one unit and then written in another.
            Device3051SMV.Instance.ProcessTempUnitCode.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                // Offline the editor is always enabled. Online with a pending unit change gives
                // !true || !true = false, so it is disabled; once the unit is no longer changed it
                // is enabled again.
                upperSensorLimitEdit.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.ProcessTempUnitCode.Changed;
                lowerSensorLimitEdit.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.ProcessTempUnitCode.Changed;
            };
            // The reverse rule: while online, a pending lower limit locks the unit combo.
            Device3051SMV.Instance.ProcessTempLSL.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                // Offline this is always true; online it is false while the lower limit is
                // pending.
                unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.ProcessTempLSL.Changed;
            };
            // A change to either limit resets unitCombo.Enabled using only that limit's own
            // Changed flag, so whichever handler runs last decides the state.
            Device3051SMV.Instance.ProcessTempUSL.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                // Same rule as the lower limit handler, using the upper limit's own Changed flag.
                unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.ProcessTempUSL.Changed;
            };
            // Coefficient A is not in propertyListRW, so the base class cannot notice its changes;
            // this handler refreshes the modified state and the highlight instead.
            Device3051SMV.Instance.ProcessTempA.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
            {
                // Calls the override below, which also recalculates the setup button highlight.
                UpdateModified();
            };
        }

        /// <summary>
        /// Updates the method hid lighting.(for ProcessTemp A)
        /// </summary>
        private void UpdateMethodHidhLighting()
        {
            // The button is highlighted only while A is changed and the app is in state 6 or 7; in
            // every other case it is cleared.
            int state = SystemState.Instance.AppState.GetCurrentState();
            // Any state other than 6 or 7 falls through to the clear below.
            if (state == 6 || state == 7)
            {
                if (Device3051SMV.Instance.ProcessTempA.Changed)
                {
                    // Highlighting the setup button marks a pending change to A that has not been
                    // written yet.
                    ControlHighliter.HighlightButton(callendarVanDusenSetupBtn);
                    // Returning here keeps the unhighlight below from undoing the highlight.
                    return;
                }
            }
            ControlHighliter.UnHighlightButton(callendarVanDusenSetupBtn);
        }

        #endregion

        #region Base Class Overridables

        /// <summary>
        /// Designer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Temperature Calibration";
            this.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "TemperatureCalibrationPageCtrl";
            this.HeaderIcon = global::Velledex.EA.WinUIForms.Properties.Resources.lcd48;
            this.helpBtn.Click += new System.EventHandler(this.OnHelpBtn);

            System.Windows.Forms.TableLayoutPanel layout = new System.Windows.Forms.TableLayoutPanel();
            layout.RowCount = 7;
            layout.ColumnCount = 3;
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());

            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));

            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";

            this.Controls.Add(layout);

            // deviceTagGroup
            // 
            this.deviceTagGroup = new System.Windows.Forms.GroupBox();
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);

            // 
            // tagLabel
            // 
            this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.deviceTagLabel.Location = new System.Drawing.Point(10, 32);
            this.deviceTagGroup.Controls.Add(this.deviceTagLabel);

            // 
            // deviceTagEdit
            // 
            this.deviceTagEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.deviceTagEdit.AccessibleName = "deviceTagEdit";
            this.deviceTagEdit.Name = "deviceTagEdit";
            this.deviceTagEdit.Size = new System.Drawing.Size(95, 20);
            this.deviceTagEdit.Location = new System.Drawing.Point(120, 30);
            this.deviceTagEdit.EnterMoveNextControl = true;
            this.deviceTagEdit.Properties.NullText = "";
            this.deviceTagEdit.ToolTipController = toolTipController;
            this.deviceTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceTagEdit);
            this.deviceTagEdit.Properties.MaxLength = 8;
            this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            // 
            // deviceLongTagLabel
            // 
            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.deviceLongTagLabel.Location = new System.Drawing.Point(10, 62);
            this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);

            // 
            // deviceLongTagEdit
            // 
            this.deviceLongTagEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            this.deviceLongTagEdit.Name = "deviceLongTagEdit";
            this.deviceLongTagEdit.Size = new System.Drawing.Size(95, 20);
            this.deviceLongTagEdit.Location = new System.Drawing.Point(120, 60);
            this.deviceLongTagEdit.EnterMoveNextControl = true;
            this.deviceLongTagEdit.Properties.NullText = "";
            this.deviceLongTagEdit.ToolTipController = toolTipController;
            this.deviceLongTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceLongTagEdit);
            this.deviceLongTagEdit.Properties.MaxLength = 32;
            this.deviceLongTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            layout.Controls.Add(deviceTagGroup, 0, 0); 
            
            // 
            // processTemperatureSensorTrimGroup
            // 
            this.processTemperatureSensorTrimGroup = new System.Windows.Forms.GroupBox();
            this.processTemperatureSensorTrimGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.processTemperatureSensorTrimGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.processTemperatureSensorTrimGroup.Text = "Process Temperature Sensor Trim";
            this.processTemperatureSensorTrimGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.processTemperatureSensorTrimGroup.TabStop = false;
            this.processTemperatureSensorTrimGroup.Name = "processTemperatureSensorTrimGroup";
            this.processTemperatureSensorTrimGroup.Size = new System.Drawing.Size(256, 120);

            // 
            // lowerSensorTrimBtn
            // 
            this.lowerSensorTrimBtn = new DevExpress.XtraEditors.SimpleButton();
            this.lowerSensorTrimBtn.AccessibleName = "lowerSensorTrimBtn";
            this.lowerSensorTrimBtn.Name = "lowerSensorTrimBtn";
            this.lowerSensorTrimBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.lowerSensorTrimBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerSensorTrimBtn.Appearance.Options.UseBackColor = true;
            this.lowerSensorTrimBtn.Appearance.Options.UseForeColor = true;
            this.lowerSensorTrimBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.lowerSensorTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lowerSensorTrimBtn.Size = new System.Drawing.Size(245, 25);
            this.lowerSensorTrimBtn.Text = "Lower Sensor Trim";
            this.lowerSensorTrimBtn.Location = new System.Drawing.Point(10, 30);
            this.processTemperatureSensorTrimGroup.Controls.Add(this.lowerSensorTrimBtn);

            // 
            // upperSensorTrimBtn
            // 
            this.upperSensorTrimBtn = new DevExpress.XtraEditors.SimpleButton();
            this.upperSensorTrimBtn.AccessibleName = "upperSensorTrimBtn";
            this.upperSensorTrimBtn.Name = "upperSensorTrimBtn";
            this.upperSensorTrimBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.upperSensorTrimBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperSensorTrimBtn.Appearance.Options.UseBackColor = true;
            this.upperSensorTrimBtn.Appearance.Options.UseForeColor = true;
            this.upperSensorTrimBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.upperSensorTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.upperSensorTrimBtn.Size = new System.Drawing.Size(245, 25);
            this.upperSensorTrimBtn.Text = "Upper Sensor Trim";
            this.upperSensorTrimBtn.Location = new System.Drawing.Point(10, 60);
            this.processTemperatureSensorTrimGroup.Controls.Add(this.upperSensorTrimBtn);

            // 
            // recallFactoryTrimBtn
            // 
            this.recallFactoryTrimBtn = new DevExpress.XtraEditors.SimpleButton();
            this.recallFactoryTrimBtn.AccessibleName = "recallFactoryTrimBtn";
            this.recallFactoryTrimBtn.Name = "recallFactoryTrimBtn";
            this.recallFactoryTrimBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.recallFactoryTrimBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.recallFactoryTrimBtn.Appearance.Options.UseBackColor = true;
            this.recallFactoryTrimBtn.Appearance.Options.UseForeColor = true;
            this.recallFactoryTrimBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.recallFactoryTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.recallFactoryTrimBtn.Size = new System.Drawing.Size(245, 25);
            this.recallFactoryTrimBtn.Text = "Recall Factory Trim";
            this.recallFactoryTrimBtn.Location = new System.Drawing.Point(10, 90);
            this.processTemperatureSensorTrimGroup.Controls.Add(this.recallFactoryTrimBtn);

            layout.Controls.Add(this.processTemperatureSensorTrimGroup, 0, 1);

            //
            // lastTempSensorTrimPointsGroup
            //
            this.lastTempSensorTrimPointsGroup = new System.Windows.Forms.GroupBox();
            this.lastTempSensorTrimPointsGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.lastTempSensorTrimPointsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lastTempSensorTrimPointsGroup.Text = "Last Temp Sensor Trim Points";
            this.lastTempSensorTrimPointsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lastTempSensorTrimPointsGroup.TabStop = false;
            this.lastTempSensorTrimPointsGroup.Name = "lastTempSensorTrimPointsGroup";
            this.lastTempSensorTrimPointsGroup.Size = new System.Drawing.Size(256, 90);

            // 
            // upperTrimPointLabel
            // 
            this.upperTrimPointLabel = new DevExpress.XtraEditors.LabelControl();
            this.upperTrimPointLabel.AccessibleName = "upperTrimPointLabel";
            this.upperTrimPointLabel.Name = "upperTrimPointLabel";
            this.upperTrimPointLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.upperTrimPointLabel.Size = new System.Drawing.Size(100, 20);
            this.upperTrimPointLabel.Text = "Upper Trim Point:";
            this.upperTrimPointLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperTrimPointLabel.Location = new System.Drawing.Point(10, 32);
            this.lastTempSensorTrimPointsGroup.Controls.Add(this.upperTrimPointLabel);

            // 
            // upperTrimPointULabel
            // 
            this.upperTrimPointULabel = new DevExpress.XtraEditors.LabelControl();
            this.upperTrimPointULabel.AccessibleName = "upperTrimPointULabel";
            this.upperTrimPointULabel.Name = "upperTrimPointULabel";
            this.upperTrimPointULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.upperTrimPointULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.upperTrimPointULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.upperTrimPointULabel.Size = new System.Drawing.Size(42, 28);
            this.upperTrimPointULabel.Text = "UOM";
            this.upperTrimPointULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperTrimPointULabel.Location = new System.Drawing.Point(225, 26);
            this.lastTempSensorTrimPointsGroup.Controls.Add(this.upperTrimPointULabel);

            // 
            // upperTrimPointEdit
            // 
            this.upperTrimPointEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.upperTrimPointEdit.AccessibleName = "upperTrimPointEdit";
            this.upperTrimPointEdit.Name = "upperTrimPointEdit";
            this.upperTrimPointEdit.Size = new System.Drawing.Size(95, 20);
            this.upperTrimPointEdit.Location = new System.Drawing.Point(120, 30);
            this.upperTrimPointEdit.EnterMoveNextControl = true;
            this.upperTrimPointEdit.Properties.NullText = "";
            this.upperTrimPointEdit.ToolTipController = toolTipController;
            this.upperTrimPointEdit.ToolTip = "tt";
            this.lastTempSensorTrimPointsGroup.Controls.Add(this.upperTrimPointEdit);
            this.upperTrimPointEdit.Properties.ReadOnly = true;
            this.upperTrimPointEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.upperTrimPointEdit.Properties.DisplayFormat.FormatString = "F2";
            this.upperTrimPointEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperTrimPointEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.upperTrimPointEdit.Properties.EditFormat.FormatString = "F2";

            // 
            // lowerTrimPointLabel
            // 
            this.lowerTrimPointLabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerTrimPointLabel.AccessibleName = "lowerTrimPointLabel";
            this.lowerTrimPointLabel.Name = "lowerTrimPointLabel";
            this.lowerTrimPointLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lowerTrimPointLabel.Size = new System.Drawing.Size(100, 20);
            this.lowerTrimPointLabel.Text = "Lower Trim Point:";
            this.lowerTrimPointLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerTrimPointLabel.Location = new System.Drawing.Point(10, 62);
            this.lastTempSensorTrimPointsGroup.Controls.Add(this.lowerTrimPointLabel);

            // 
            // lowerTrimPointULabel
            // 
            this.lowerTrimPointULabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerTrimPointULabel.AccessibleName = "lowerTrimPointULabel";
            this.lowerTrimPointULabel.Name = "lowerTrimPointULabel";
            this.lowerTrimPointULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lowerTrimPointULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lowerTrimPointULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lowerTrimPointULabel.Size = new System.Drawing.Size(42, 28);
            this.lowerTrimPointULabel.Text = "UOM";
            this.lowerTrimPointULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerTrimPointULabel.Location = new System.Drawing.Point(225, 56);
            this.lastTempSensorTrimPointsGroup.Controls.Add(this.lowerTrimPointULabel);

            // 
            // lowerTrimPointEdit
            // 
            this.lowerTrimPointEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.lowerTrimPointEdit.AccessibleName = "lowerTrimPointEdit";
            this.lowerTrimPointEdit.Name = "lowerTrimPointEdit";
            this.lowerTrimPointEdit.Size = new System.Drawing.Size(95, 20);
            this.lowerTrimPointEdit.Location = new System.Drawing.Point(120, 60);
            this.lowerTrimPointEdit.EnterMoveNextControl = true;
            this.lowerTrimPointEdit.Properties.NullText = "";
            this.lowerTrimPointEdit.ToolTipController = toolTipController;
            this.lowerTrimPointEdit.ToolTip = "tt";
            this.lastTempSensorTrimPointsGroup.Controls.Add(this.lowerTrimPointEdit);
            this.lowerTrimPointEdit.Properties.ReadOnly = true;
            this.lowerTrimPointEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lowerTrimPointEdit.Properties.DisplayFormat.FormatString = "F2";
            this.lowerTrimPointEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerTrimPointEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.lowerTrimPointEdit.Properties.EditFormat.FormatString = "F2";

            layout.Controls.Add(lastTempSensorTrimPointsGroup, 1, 1);
            
            //
            // sensorMatchingGroup
            //
            this.sensorMatchingGroup = new System.Windows.Forms.GroupBox();
            this.sensorMatchingGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.sensorMatchingGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.sensorMatchingGroup.Text = "Sensor Matching";
            this.sensorMatchingGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.sensorMatchingGroup.TabStop = false;
            this.sensorMatchingGroup.Name = "sensorMatchingGroup";
            this.sensorMatchingGroup.Size = new System.Drawing.Size(256, 240);

            // 
            // paramRoLabel
            // 
            this.paramRoLabel = new DevExpress.XtraEditors.LabelControl();
            this.paramRoLabel.AccessibleName = "paramRoLabel";
            this.paramRoLabel.Name = "paramRoLabel";
            this.paramRoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.paramRoLabel.Size = new System.Drawing.Size(100, 20);
            this.paramRoLabel.Text = "Ro:";
            this.paramRoLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.paramRoLabel.Location = new System.Drawing.Point(10, 32);
            this.sensorMatchingGroup.Controls.Add(this.paramRoLabel);

            // 
            // paramRoEdit
            // 
            this.paramRoEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.paramRoEdit.AccessibleName = "paramRoEdit";
            this.paramRoEdit.Name = "paramRoEdit";
            this.paramRoEdit.Size = new System.Drawing.Size(95, 20);
            this.paramRoEdit.Location = new System.Drawing.Point(120, 30);
            this.paramRoEdit.EnterMoveNextControl = true;
            this.paramRoEdit.Properties.NullText = "";
            this.paramRoEdit.ToolTipController = toolTipController;
            this.paramRoEdit.ToolTip = "tt";
            this.sensorMatchingGroup.Controls.Add(this.paramRoEdit);
            this.paramRoEdit.Properties.ReadOnly = true;
            this.paramRoEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paramRoEdit.Properties.DisplayFormat.FormatString = "F3";
            this.paramRoEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.paramRoEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.paramRoEdit.Properties.EditFormat.FormatString = "F3";

            // 
            // paramALabel
            // 
            this.paramALabel = new DevExpress.XtraEditors.LabelControl();
            this.paramALabel.AccessibleName = "paramALabel";
            this.paramALabel.Name = "paramALabel";
            this.paramALabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.paramALabel.Size = new System.Drawing.Size(100, 20);
            this.paramALabel.Text = "A:";
            this.paramALabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.paramALabel.Location = new System.Drawing.Point(10, 62);
            this.sensorMatchingGroup.Controls.Add(this.paramALabel);

            // 
            // paramAEdit
            // 
            this.paramAEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.paramAEdit.AccessibleName = "paramAEdit";
            this.paramAEdit.Name = "paramAEdit";
            this.paramAEdit.Size = new System.Drawing.Size(95, 20);
            this.paramAEdit.Location = new System.Drawing.Point(120, 60);
            this.paramAEdit.EnterMoveNextControl = true;
            this.paramAEdit.Properties.NullText = "";
            this.paramAEdit.ToolTipController = toolTipController;
            this.paramAEdit.ToolTip = "tt";
            this.sensorMatchingGroup.Controls.Add(this.paramAEdit);
            this.paramAEdit.Properties.ReadOnly = true;
            this.paramAEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paramAEdit.Properties.DisplayFormat.FormatString = "E4";
            this.paramAEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.paramAEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.paramAEdit.Properties.EditFormat.FormatString = "E4";

            // 
            // paramBLabel
            // 
            this.paramBLabel = new DevExpress.XtraEditors.LabelControl();
            this.paramBLabel.AccessibleName = "paramBLabel";
            this.paramBLabel.Name = "paramBLabel";
            this.paramBLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.paramBLabel.Size = new System.Drawing.Size(100, 20);
            this.paramBLabel.Text = "B:";
            this.paramBLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.paramBLabel.Location = new System.Drawing.Point(10, 92);
            this.sensorMatchingGroup.Controls.Add(this.paramBLabel);

            // 
            // paramBEdit
            // 
            this.paramBEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.paramBEdit.AccessibleName = "paramBEdit";
            this.paramBEdit.Name = "paramBEdit";
            this.paramBEdit.Size = new System.Drawing.Size(95, 20);
            this.paramBEdit.Location = new System.Drawing.Point(120, 90);
            this.paramBEdit.EnterMoveNextControl = true;
            this.paramBEdit.Properties.NullText = "";
            this.paramBEdit.ToolTipController = toolTipController;
            this.paramBEdit.ToolTip = "tt";
            this.sensorMatchingGroup.Controls.Add(this.paramBEdit);
            this.paramBEdit.Properties.ReadOnly = true;
            this.paramBEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paramBEdit.Properties.DisplayFormat.FormatString = "E4";
            this.paramBEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.paramBEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.paramBEdit.Properties.EditFormat.FormatString = "E4";

            // 
            // paramCLabel
            // 
            this.paramCLabel = new DevExpress.XtraEditors.LabelControl();
            this.paramCLabel.AccessibleName = "paramCLabel";
            this.paramCLabel.Name = "paramCLabel";
            this.paramCLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.paramCLabel.Size = new System.Drawing.Size(100, 20);
            this.paramCLabel.Text = "C:";
            this.paramCLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.paramCLabel.Location = new System.Drawing.Point(10, 122);
            this.sensorMatchingGroup.Controls.Add(this.paramCLabel);

            // 
            // paramCEdit
            // 
            this.paramCEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.paramCEdit.AccessibleName = "paramCEdit";
            this.paramCEdit.Name = "paramCEdit";
            this.paramCEdit.Size = new System.Drawing.Size(95, 20);
            this.paramCEdit.Location = new System.Drawing.Point(120, 120);
            this.paramCEdit.EnterMoveNextControl = true;
            this.paramCEdit.Properties.NullText = "";
            this.paramCEdit.ToolTipController = toolTipController;
            this.paramCEdit.ToolTip = "tt";
            this.sensorMatchingGroup.Controls.Add(this.paramCEdit);
            this.paramCEdit.Properties.ReadOnly = true;
            this.paramCEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.paramCEdit.Properties.DisplayFormat.FormatString = "E4";
            this.paramCEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.paramCEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.paramCEdit.Properties.EditFormat.FormatString = "E4";

            // 
            // callendarVanDusenSetupBtn
            // 
            this.callendarVanDusenSetupBtn = new DevExpress.XtraEditors.SimpleButton();
            this.callendarVanDusenSetupBtn.AccessibleName = "callendarVanDusenSetupBtn";
            this.callendarVanDusenSetupBtn.Name = "callendarVanDusenSetupBtn";
            this.callendarVanDusenSetupBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.callendarVanDusenSetupBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.callendarVanDusenSetupBtn.Appearance.Options.UseBackColor = true;
            this.callendarVanDusenSetupBtn.Appearance.Options.UseForeColor = true;
            this.callendarVanDusenSetupBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.callendarVanDusenSetupBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.callendarVanDusenSetupBtn.Size = new System.Drawing.Size(245, 25);
            this.callendarVanDusenSetupBtn.Text = "Callendar-Van Dusen Setup";
            this.callendarVanDusenSetupBtn.Location = new System.Drawing.Point(10, 150);
            this.sensorMatchingGroup.Controls.Add(this.callendarVanDusenSetupBtn);

            // 
            // resetDefaultsBtn
            // 
            this.resetDefaultsBtn = new DevExpress.XtraEditors.SimpleButton();
            this.resetDefaultsBtn.AccessibleName = "resetDefaultsBtn";
            this.resetDefaultsBtn.Name = "resetDefaultsBtn";
            this.resetDefaultsBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.resetDefaultsBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.resetDefaultsBtn.Appearance.Options.UseBackColor = true;
            this.resetDefaultsBtn.Appearance.Options.UseForeColor = true;
            this.resetDefaultsBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.resetDefaultsBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.resetDefaultsBtn.Size = new System.Drawing.Size(245, 25);
            this.resetDefaultsBtn.Text = "Reset to IEC 751 Defaults";
            this.resetDefaultsBtn.Location = new System.Drawing.Point(10, 180);
            this.sensorMatchingGroup.Controls.Add(this.resetDefaultsBtn);
            
            // 
            // viewCoefficientsBtn
            // 
            this.viewCoefficientsBtn = new DevExpress.XtraEditors.SimpleButton();
            this.viewCoefficientsBtn.AccessibleName = "viewCoefficientsBtn";
            this.viewCoefficientsBtn.Name = "viewCoefficientsBtn";
            this.viewCoefficientsBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.viewCoefficientsBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.viewCoefficientsBtn.Appearance.Options.UseBackColor = true;
            this.viewCoefficientsBtn.Appearance.Options.UseForeColor = true;
            this.viewCoefficientsBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.viewCoefficientsBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.viewCoefficientsBtn.Size = new System.Drawing.Size(245, 25);
            this.viewCoefficientsBtn.Text = "View α-β-δ Coefficients";
            this.viewCoefficientsBtn.Location = new System.Drawing.Point(10, 210);
            this.sensorMatchingGroup.Controls.Add(this.viewCoefficientsBtn);

            layout.SetRowSpan(sensorMatchingGroup, 2);
            layout.Controls.Add(this.sensorMatchingGroup, 2, 1);

            // 
            // processTemperatureSetupGroup
            // 
            this.processTemperatureSetupGroup = new System.Windows.Forms.GroupBox();
            this.processTemperatureSetupGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.processTemperatureSetupGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.processTemperatureSetupGroup.Text = "Process Temperature Setup";
            this.processTemperatureSetupGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.processTemperatureSetupGroup.TabStop = false;
            this.processTemperatureSetupGroup.Name = "processTemperatureSetupGroup";
            this.processTemperatureSetupGroup.Size = new System.Drawing.Size(256, 120);

            // 
            // processTemperatureLabel
            // 
            this.processTemperatureLabel = new DevExpress.XtraEditors.LabelControl();
            this.processTemperatureLabel.AccessibleName = "processTemperatureLabel";
            this.processTemperatureLabel.Name = "processTemperatureLabel";
            this.processTemperatureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.processTemperatureLabel.Size = new System.Drawing.Size(100, 20);
            this.processTemperatureLabel.Text = "Process Temperature:";
            this.processTemperatureLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.processTemperatureLabel.Location = new System.Drawing.Point(10, 32);
            this.processTemperatureSetupGroup.Controls.Add(this.processTemperatureLabel);

            // 
            // processTemperatureULabel
            // 
            this.processTemperatureULabel = new DevExpress.XtraEditors.LabelControl();
            this.processTemperatureULabel.AccessibleName = "processTemperatureULabel";
            this.processTemperatureULabel.Name = "processTemperatureULabel";
            this.processTemperatureULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.processTemperatureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.processTemperatureULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.processTemperatureULabel.Size = new System.Drawing.Size(42, 28);
            this.processTemperatureULabel.Text = "UOM";
            this.processTemperatureULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.processTemperatureULabel.Location = new System.Drawing.Point(225, 26);
            this.processTemperatureSetupGroup.Controls.Add(this.processTemperatureULabel);

            // 
            // processTemperatureEdit
            // 
            this.processTemperatureEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.processTemperatureEdit.AccessibleName = "processTemperatureEdit";
            this.processTemperatureEdit.Name = "processTemperatureEdit";
            this.processTemperatureEdit.Size = new System.Drawing.Size(95, 20);
            this.processTemperatureEdit.Location = new System.Drawing.Point(120, 30);
            this.processTemperatureEdit.EnterMoveNextControl = true;
            this.processTemperatureEdit.Properties.NullText = "";
            this.processTemperatureEdit.ToolTipController = toolTipController;
            this.processTemperatureEdit.ToolTip = "tt";
            this.processTemperatureSetupGroup.Controls.Add(this.processTemperatureEdit);
            this.processTemperatureEdit.Properties.ReadOnly = true;
            this.processTemperatureEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.processTemperatureEdit.Properties.DisplayFormat.FormatString = "F2";
            this.processTemperatureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.processTemperatureEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.processTemperatureEdit.Properties.EditFormat.FormatString = "F2";

            // 
            // unitLabel
            // 
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitLabel.AccessibleName = "unitLabel";
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.unitLabel.Size = new System.Drawing.Size(100, 20);
            this.unitLabel.Text = "Unit:";
            this.unitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.unitLabel.Location = new System.Drawing.Point(10, 62);
            this.processTemperatureSetupGroup.Controls.Add(this.unitLabel);

            // 
            // unitCombo
            // 
            this.unitCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.unitCombo.AccessibleName = "unitCombo";
            this.unitCombo.Name = "unitCombo";
            this.unitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitCombo.Size = new System.Drawing.Size(95, 20);
            this.unitCombo.Location = new System.Drawing.Point(120, 60);
            this.toolTipController.SetToolTip(this.unitCombo, "tt");
            this.processTemperatureSetupGroup.Controls.Add(this.unitCombo);

            // 
            // dampingLabel
            // 
            this.dampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingLabel.AccessibleName = "dampingLabel";
            this.dampingLabel.Name = "dampingLabel";
            this.dampingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.dampingLabel.Size = new System.Drawing.Size(100, 20);
            this.dampingLabel.Text = "Damping:";
            this.dampingLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.dampingLabel.Location = new System.Drawing.Point(10, 92);
            this.processTemperatureSetupGroup.Controls.Add(this.dampingLabel);

            // 
            // dampingULabel
            // 
            this.dampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingULabel.AccessibleName = "dampingULabel";
            this.dampingULabel.Name = "dampingULabel";
            this.dampingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.dampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dampingULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.dampingULabel.Size = new System.Drawing.Size(42, 28);
            this.dampingULabel.Text = "Sec.";
            this.dampingULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.dampingULabel.Location = new System.Drawing.Point(225, 86);
            this.processTemperatureSetupGroup.Controls.Add(this.dampingULabel);

            // 
            // dampingEdit
            // 
            this.dampingEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.dampingEdit.AccessibleName = "dampingEdit";
            this.dampingEdit.Name = "dampingEdit";
            this.dampingEdit.Size = new System.Drawing.Size(95, 20);
            this.dampingEdit.Location = new System.Drawing.Point(120, 90);
            this.dampingEdit.EnterMoveNextControl = true;
            this.dampingEdit.Properties.NullText = "";
            this.dampingEdit.ToolTipController = toolTipController;
            this.dampingEdit.ToolTip = "tt";
            this.processTemperatureSetupGroup.Controls.Add(this.dampingEdit);
            this.dampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.dampingEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.dampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.dampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatString = "G8";

            layout.Controls.Add(processTemperatureSetupGroup, 0, 2);

            // 
            // processTemperatureSensorLimitsGroup
            // 
            this.processTemperatureSensorLimitsGroup = new System.Windows.Forms.GroupBox();
            this.processTemperatureSensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.processTemperatureSensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.processTemperatureSensorLimitsGroup.Text = "Temperature Sensor Limits";
            this.processTemperatureSensorLimitsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.processTemperatureSensorLimitsGroup.TabStop = false;
            this.processTemperatureSensorLimitsGroup.Name = "processTemperatureSensorLimitsGroup";
            this.processTemperatureSensorLimitsGroup.Size = new System.Drawing.Size(256, 120);

            // 
            // upperSensorLimitLabel
            // 
            this.upperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.Name = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.upperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.upperSensorLimitLabel.Text = "Upper Sensor Limit:";
            this.upperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperSensorLimitLabel.Location = new System.Drawing.Point(10, 32);
            this.processTemperatureSensorLimitsGroup.Controls.Add(this.upperSensorLimitLabel);

            // 
            // upperSensorLimitULabel
            // 
            this.upperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.Name = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.upperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.upperSensorLimitULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.upperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.upperSensorLimitULabel.Text = "UOM";
            this.upperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperSensorLimitULabel.Location = new System.Drawing.Point(225, 26);
            this.processTemperatureSensorLimitsGroup.Controls.Add(this.upperSensorLimitULabel);

            // 
            // upperSensorLimitEdit
            // 
            this.upperSensorLimitEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.upperSensorLimitEdit.AccessibleName = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Name = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.upperSensorLimitEdit.Location = new System.Drawing.Point(120, 30);
            this.upperSensorLimitEdit.EnterMoveNextControl = true;
            this.upperSensorLimitEdit.Properties.NullText = "";
            this.upperSensorLimitEdit.ToolTipController = toolTipController;
            this.upperSensorLimitEdit.ToolTip = "tt";
            this.processTemperatureSensorLimitsGroup.Controls.Add(this.upperSensorLimitEdit);
            this.upperSensorLimitEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.upperSensorLimitEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "F2";
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatString = "G8";

            // 
            // lowerSensorLimitLabel
            // 
            this.lowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            this.lowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerSensorLimitLabel.Location = new System.Drawing.Point(10, 62);
            this.processTemperatureSensorLimitsGroup.Controls.Add(this.lowerSensorLimitLabel);

            // 
            // lowerSensorLimitULabel
            // 
            this.lowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.lowerSensorLimitULabel.Text = "UOM";
            this.lowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerSensorLimitULabel.Location = new System.Drawing.Point(225, 56);
            this.processTemperatureSensorLimitsGroup.Controls.Add(this.lowerSensorLimitULabel);

            // 
            // lowerSensorLimitEdit
            // 
            this.lowerSensorLimitEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.lowerSensorLimitEdit.AccessibleName = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Name = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.lowerSensorLimitEdit.Location = new System.Drawing.Point(120, 60);
            this.lowerSensorLimitEdit.EnterMoveNextControl = true;
            this.lowerSensorLimitEdit.Properties.NullText = "";
            this.lowerSensorLimitEdit.ToolTipController = toolTipController;
            this.lowerSensorLimitEdit.ToolTip = "tt";
            this.processTemperatureSensorLimitsGroup.Controls.Add(this.lowerSensorLimitEdit);
            this.lowerSensorLimitEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.lowerSensorLimitEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "F2";
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatString = "G8";


            // 
            // minimumSpanLabel
            // 
            this.minimumSpanLabel = new DevExpress.XtraEditors.LabelControl();
            this.minimumSpanLabel.AccessibleName = "minimumSpanLabel";
            this.minimumSpanLabel.Name = "minimumSpanLabel";
            this.minimumSpanLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.minimumSpanLabel.Size = new System.Drawing.Size(100, 20);
            this.minimumSpanLabel.Text = "Minimum Span:";
            this.minimumSpanLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.minimumSpanLabel.Location = new System.Drawing.Point(10, 92);
            this.processTemperatureSensorLimitsGroup.Controls.Add(this.minimumSpanLabel);

            // 
            // minimumSpanULabel
            // 
            this.minimumSpanULabel = new DevExpress.XtraEditors.LabelControl();
            this.minimumSpanULabel.AccessibleName = "minimumSpanULabel";
            this.minimumSpanULabel.Name = "minimumSpanULabel";
            this.minimumSpanULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.minimumSpanULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.minimumSpanULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.minimumSpanULabel.Size = new System.Drawing.Size(42, 28);
            this.minimumSpanULabel.Text = "UOM";
            this.minimumSpanULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.minimumSpanULabel.Location = new System.Drawing.Point(225, 86);
            this.processTemperatureSensorLimitsGroup.Controls.Add(this.minimumSpanULabel);

            // 
            // minimumSpanEdit
            // 
            this.minimumSpanEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.minimumSpanEdit.AccessibleName = "minimumSpanEdit";
            this.minimumSpanEdit.Name = "minimumSpanEdit";
            this.minimumSpanEdit.Size = new System.Drawing.Size(95, 20);
            this.minimumSpanEdit.Location = new System.Drawing.Point(120, 90);
            this.minimumSpanEdit.EnterMoveNextControl = true;
            this.minimumSpanEdit.Properties.NullText = "";
            this.minimumSpanEdit.ToolTipController = toolTipController;
            this.minimumSpanEdit.ToolTip = "tt";
            this.processTemperatureSensorLimitsGroup.Controls.Add(this.minimumSpanEdit);
            this.minimumSpanEdit.Properties.ReadOnly = true;
            this.minimumSpanEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.minimumSpanEdit.Properties.DisplayFormat.FormatString = "F2";
            this.minimumSpanEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.minimumSpanEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.minimumSpanEdit.Properties.EditFormat.FormatString = "F2";

            layout.Controls.Add(this.processTemperatureSensorLimitsGroup, 1, 2);
        }


        /// <summary>
        /// Called when [help BTN].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnHelpBtn(object sender, EventArgs args)
        {
            // The topic string is passed as it stands to the help manager of the owning frame.
            owner.UIPManager.Help("Temperature Calibration");
        }

        /// <summary>
        /// Applies the properties.
        /// </summary>
        /// <returns></returns>
        protected override bool ApplyProperties()
        {
            // The error list is cleared so it holds only the errors from this apply.
            SystemState.Instance.DeviceSvc.Errors.Clear();
            
            // This local list is changed below, with paired limits removed and possibly added
            // back, before it is handed to ApplyPropertyList.
            List<IDeviceProperty>modifiedProperties = ModifiedProperties;

            //IF USL and LSL changed
            string[] dependentPropertyNames = {"ProcessTempUSL", "ProcessTempLSL"};
            // Returns the modified properties among the named ones. Example: only USL changed
            // gives a count of 1, so the combined path is skipped and USL stays in the generic
            // list.
            List<IDeviceProperty>dependentModifiedProperties=GetDependentModifiedProperties(dependentPropertyNames);
             
            // Starts true and is set false by a failed combined write or by a failed
            // ApplyPropertyList.
            bool succeed = true;
            // Only when both USL and LSL are modified are they sent together through one
            // sensor-limits call; with just one of them changed, it stays in modifiedProperties
            // and goes through ApplyPropertyList like any other property.
            if (dependentModifiedProperties.Count>1) //USL and LSL changed
            {
                // Both entries are removed before the connection check, so the else branch must
                // put them back.
                foreach (IDeviceProperty p in dependentModifiedProperties)
                {
                    // The paired limits are taken out of the generic list so ApplyPropertyList
                    // does not write them a second time after the combined call.
                    modifiedProperties.Remove(p);
                }

                // With no device service or a disconnected link, the limits go back to the
                // generic apply and are written one by one.
                if (SystemState.Instance.DeviceSvc != null && SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.Disconnected)
                {
                    // The loop repeats only when the user picks Retry in the no-response dialog;
                    // every other path reaches the break after one pass.
                    while (true)
                    {
                        // The same current values are sent again on every retry.
                        try
                        {
                            // Unit code, lower limit and upper limit go in this order and in one
                            // call, so the device checks the pair against each other in the chosen
                            // unit. The limits are narrowed to float here.
                            SystemState.Instance.DeviceSvc.SetProcessTemperatureSensorLimits(Device3051SMV.Instance.ProcessTempUnitCode.Value.Value,
                                (float)Device3051SMV.Instance.ProcessTempLSL.Value.Value,
                                (float)Device3051SMV.Instance.ProcessTempUSL.Value.Value);
                        }
                        catch (Entities.CommunicationException comEx)
                        {
                            // Only communication errors offer Retry or Cancel; any other
                            // CommunicationException is recorded straight away and the apply is
                            // marked as failed.
                            if (comEx.IsCommunicationError)
                            {
                                // The dialog returns the user's choice for the failed call.
                                DialogResult result = ErrorDialog.DeviceNotRespond(this, comEx);
                                if (result == DialogResult.Cancel)
                                {
                                    // Cancel takes the application offline and returns false at
                                    // once, so the rest of the modified properties are not
                                    // applied.
                                    owner.controller.SetOffline();
                                    // The error is not added to the device error list on this
                                    // path.
                                    return false;
                                }
                                if (result == DialogResult.Retry)
                                {
                                    // Skips the break and the error recording, so the combined
                                    // write runs again.
                                    continue;
                                }
                            }
                            // A dialog result other than Cancel or Retry falls through to here as
                            // well, so the error is recorded and the loop then breaks.
                            SystemState.Instance.DeviceSvc.Errors.Add(comEx);
                            // Once succeed is false, the limits are neither submitted nor read
                            // back, and the method returns false.
                            succeed = false;
                        }
                        // Reached after a successful call or after an error has been recorded, and
                        // ends the retry loop.
                        break;
                    }
                    // Submit and read-back happen only after the device accepted the combined
                    // write.
                    if (succeed)
                    {
                        // The limits are submitted only after the device has accepted them, so a
                        // failed write leaves them marked as changed.
                        foreach (IDeviceProperty fp in dependentModifiedProperties)
                        {
                            // Submit is called on each limit only after the device accepted the
                            // write.
                            fp.Submit();
                        }

                        // Stays null when the first read fails, which later decides whether the
                        // primary limits are set.
                        VariableInformation vi = null;
                        // A failed read leaves the limits as they were just submitted; the
                        // exception is swallowed and not added to the error list.
                        try
                        {
                            // The device may adjust the limits it stores, so they are read back
                            // and the displayed values are replaced with what the device reports.
                            vi = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.ProcessTemperature);
                            // The device's upper limit replaces the value the user entered.
                            Device3051SMV.Instance.ProcessTempUSL.Set(vi.UpperSensorLimit);
                            Device3051SMV.Instance.ProcessTempLSL.Set(vi.LowerSensorLimit);
                        }
                        catch (Entities.CommunicationException)
                        {
                            
                        }
                        // When the primary variable is mapped to this same variable, the primary
                        // variable's limits are refreshed too, so both views stay in step.
                        if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.ProcessTemperature)
                        {
                            // This read is attempted only when the primary variable maps to
                            // process temperature.
                            try
                            {
                                // If this read fails, vi still holds the result of the earlier
                                // read, when that read succeeded, so the primary limits are set
                                // from that result instead.
                                vi = SystemState.Instance.DeviceSvc.GetPrimaryVariableInformation();
                            }
                            catch (Entities.CommunicationException) { }
                            // vi is null only when both reads failed; the primary limits are then
                            // left unchanged.
                            if (vi != null)
                            {
                                // The primary limits take the device's reported limits from
                                // whichever read last succeeded.
                                Device3051SMV.Instance.VarMapPrimaryUSL.Set(vi.UpperSensorLimit);
                                Device3051SMV.Instance.VarMapPrimaryLSL.Set(vi.LowerSensorLimit);
                            }
                        }
                    }
                }
                else
                {
                    // The limits are appended after the other modified properties, so
                    // ApplyPropertyList handles them last and separately.
                    modifiedProperties.AddRange(dependentModifiedProperties);
                }
            }
            // Runs even when the combined limits write failed, so the other changes are still
            // attempted; either failure makes the method return false.
            if (!ApplyPropertyList(modifiedProperties))
            {
                // A generic failure makes the result false even when the combined limits write
                // succeeded.
                succeed = false;
            } 

            // True only when every attempted write succeeded; a Cancel in the no-response dialog
            // has already returned false above.
            return succeed;
        }


        /// <summary>
        /// Called when [state change].
        /// </summary>
        protected override void OnAppStateChanged(int newState)
        {
            // The base handling runs first, and the button highlight is recalculated only
            // afterwards.
            base.OnAppStateChanged(newState);
            // The highlight is recalculated on these states because UpdateMethodHidhLighting
            // treats 6 and 7 differently from the others.
            if (newState == 6 ||
                newState == 7 ||
                newState == 4 ||
                newState == 1 ||
                newState == 2)
            {
                UpdateMethodHidhLighting();
            }
        }

        /// <summary>
        /// Gets the modified.
        /// </summary>
        /// <returns></returns>
        protected override bool GetModified()
        {
            // A is checked here because it is not in the base property list, so the base class
            // would never report it as modified.
            if (Device3051SMV.Instance.ProcessTempA.Changed)
            {
                // A pending change to A alone is enough to mark the page as modified.
                return true;
            }
            // Falls back to the base check over the registered properties.
            return base.GetModified();
        }

        /// <summary>
        /// Updates the modified.
        /// </summary>
        protected override void UpdateModified()
        {
            // The base state is updated first, and the Callendar-Van Dusen button highlight
            // follows it.
            base.UpdateModified();
            // Called from the A change handler as well as from the base class, so the highlight
            // follows every change to A.
            UpdateMethodHidhLighting();
        }

        /// <summary>
        /// Called when [reset].
        /// </summary>
        public override void OnReset()
        {
            // The base reset cancels only the registered properties.
            base.OnReset();
            // Canceling the method properties, these are not covered in the Base properties
            Device3051SMV.Instance.ProcessTempA.Cancel();
            // B, C and R0 are cancelled as well, although only A is checked by GetModified.
            Device3051SMV.Instance.ProcessTempB.Cancel();
            Device3051SMV.Instance.ProcessTempC.Cancel();
            Device3051SMV.Instance.ProcessTempR0.Cancel();
            // After the cancel, A is no longer changed, so the setup button highlight is cleared.
            UpdateMethodHidhLighting();
        }
        #endregion
    }
}
