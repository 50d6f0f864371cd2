/*
 * Builds and drives the static pressure calibration page. The constructor creates the controls,
 * binds them to device properties, then wires buttons and property-change handlers. Each trim
 * button picks a range input from the auxiliary status flags, opens a modal wizard and marks the
 * button when the wizard reports an error. Change handlers on the device status, the absolute and
 * gage unit codes and the atmospheric value do three things: they show or hide the absolute and
 * gage rows, reformat numeric boxes, and lock the atmospheric edit and the absolute unit combo
 * against each other while online. OnReset extends the base reset to cover the atmospheric unit
 * code.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.DevicePages.Wizards;
using System;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Summary description for StaticPressureCalibrationPage.
    /// </summary>
    internal partial class StaticPressureCalibrationPageCtrl : BasePageCtrl
    {
        #region Constructor, Disposer

        /// <summary>
        /// Order matters: InitializeBinding reads the controls built by InitializeComponent, and
        /// ManualCtor hooks handlers that touch those same controls, so it has to run last.
        /// </summary>
        public StaticPressureCalibrationPageCtrl(MainFrame owner) : base(owner)
        {
            // Creates components, defines data displayed here
            InitializeComponent();
            InitializeBinding();
            ManualCtor();
        }

        private void ManualCtor()
        {
            Finetune();

            WireButtons();

            WireConditionals();
        }

        private void Finetune()
        {
            // Shifts the label down by the shared two-line delta. It runs after
            // InitializeComponent has placed the label at Top 32, so the designer value is the
            // base it adds to.
            atmosphericPressureLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
        }

        private void WireButtons()
        {
            // Each handler builds a fresh wizard on every click, so no wizard state carries over
            // between runs.
            this.zeroTrimBtn.Click += new System.EventHandler(this.OnZeroTrimClick);
            this.lowerSensorTrimBtn.Click += new System.EventHandler(this.OnLowerSensorTrimClick);
            this.upperSensorTrimBtn.Click += new System.EventHandler(this.OnUpperSensorTrimClick);
            this.recallFactoryTrimBtn.Click += new System.EventHandler(this.OnRecallFactoryTrimClick);
        }

        private void OnUpperSensorTrimClick(object sender, EventArgs e)
        {
            // Range 2 input is picked only when the status is known and has no absolute pressure
            // sensor. An unknown status falls back to range 1. The same test is repeated in each
            // trim handler, so all four wizards must stay in step.
            DeviceVariableCode input;
            // Example: a status with ValueConversionWarning set gives range 1. A status with only
            // GageConversionWarning gives range 2. No status read yet also gives range 1.
            if (Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue && ((Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & StatusOptions.ValueConversionWarning) == StatusOptions.None))
            {
                input = DeviceVariableCode.PrimaryRange2Input;
            }
            else
            {
                input = DeviceVariableCode.PrimaryRange1Input;
            }
            var wizard = new LowerUpperSensorTrim(input, TrimPoint.Upper);
            ShowWizard(wizard, this.upperSensorTrimBtn);
        }

        /// <summary>
        /// Same range choice as the upper trim handler; only the trim point passed to the wizard
        /// differs.
        /// </summary>
        private void OnLowerSensorTrimClick(object sender, EventArgs e)
        {
            DeviceVariableCode input;
            if (Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue && ((Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & StatusOptions.ValueConversionWarning) == StatusOptions.None))
            {
                input = DeviceVariableCode.PrimaryRange2Input;
            }
            else
            {
                input = DeviceVariableCode.PrimaryRange1Input;
            }
            var wizard = new LowerUpperSensorTrim(input, TrimPoint.Lower);
            ShowWizard(wizard, this.lowerSensorTrimBtn);
        }

        private void OnRecallFactoryTrimClick(object sender, EventArgs e)
        {
            DeviceVariableCode input;
            if (Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue && ((Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & StatusOptions.ValueConversionWarning) == StatusOptions.None))
            {
                input = DeviceVariableCode.PrimaryRange2Input;
            }
            else
            {
                input = DeviceVariableCode.PrimaryRange1Input;
            }
            // Recall uses a separate wizard type that takes no trim point argument.
            var wizard = new FactoryTrimDpsppt(input);
            ShowWizard(wizard, this.recallFactoryTrimBtn);
        }

        private void OnZeroTrimClick(object sender, EventArgs e)
        {
            DeviceVariableCode input;
            if (Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue && ((Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & StatusOptions.ValueConversionWarning) == StatusOptions.None))
            {
                input = DeviceVariableCode.PrimaryRange2Input;
            }
            else
            {
                input = DeviceVariableCode.PrimaryRange1Input;
            }
            var wizard = new Wizards.ZeroTrimForm(input);
            ShowWizard(wizard, this.zeroTrimBtn);
        }

        /// <summary>
        /// ShowDialog blocks until the wizard closes, so Error is read only after the user
        /// finishes. Any value other than true removes the highlight, so a later successful run
        /// clears an earlier mark on the same button.
        /// </summary>
        private void ShowWizard(WizardBase dialog, DevExpress.XtraEditors.BaseButton errorControl)
        {
            dialog.ShowDialog(this);
            if (dialog.Error == true)
                ControlHighliter.HighlightButton(errorControl);
            else
                ControlHighliter.UnHighlightButton(errorControl);

        }

        private void WireConditionals()
        {
            #region Configuration2

            #region Sensor
            // Fires only on status changes; until the first one, the rows keep the visibility left
            // by the designer.
            Device3051SMV.Instance.AuxStatusDataStatus.PropertyChanged += (object a, System.ComponentModel.PropertyChangedEventArgs e) => {
                var status = Device3051SMV.Instance.AuxStatusDataStatus.Value;
                // The absolute and gage rows stay visible when the status is unknown, so nothing
                // is hidden before the first status read. Otherwise they show only while a gage or
                // absolute pressure sensor is present.
                var elementVisible = !status.HasValue
                    || ((status.Value & StatusOptions.GageConversionWarning) == StatusOptions.GageConversionWarning)
                    || ((status.Value & StatusOptions.ValueConversionWarning) == StatusOptions.ValueConversionWarning);
                // All twelve controls toggle together, so the absolute and gage rows always share
                // one visibility. Either flag alone is enough to show both sets.
                this.absoluteReadingLabel.Visible
                    = this.absoluteReadingEdit.Visible
                    = this.absoluteReadingULabel.Visible
                    = this.absoluteUnitLabel.Visible
                    = this.absoluteUnitCombo.Visible
                    = this.absolutePressureSensorLimitsGroup.Visible
                    = this.gageReadingLabel.Visible
                    = this.gageReadingEdit.Visible
                    = this.gageReadingULabel.Visible
                    = this.gageUnitLabel.Visible
                    = this.gageUnitCombo.Visible
                    = this.gagePressureSensorLimitsGroup.Visible
                    = elementVisible;
            };
            #endregion


            #region Actual Absolute Unit Code
            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.PropertyChanged += (object a, System.ComponentModel.PropertyChangedEventArgs e) => {
                // This pairs with the atmospheric handler below. While online, a pending absolute
                // unit change locks the atmospheric edit, and a pending atmospheric change locks
                // the absolute unit combo, so the two are never pending at once. Offline, both
                // stay enabled.
                atmosphericPressureEdit.Enabled = !Device3051SMV.Instance.IsOnline
                    || !Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Changed;

                ChangeEditboxFormat(absoluteReadingEdit, DeviceVariableCode.PrimaryRange1Input);
                ChangeEditboxFormat(absoluteLowerSensorLimitEdit, DeviceVariableCode.PrimaryRange1Input);
                ChangeEditboxFormat(absoluteUpperSensorLimitEdit, DeviceVariableCode.PrimaryRange1Input);
                ChangeEditboxFormat(absoluteMinimumSpanEdit, DeviceVariableCode.PrimaryRange1Input);
                // The atmospheric edit takes range 1 format like the absolute values, matching its
                // unit label, which is bound to the absolute unit.
                ChangeEditboxFormat(atmosphericPressureEdit, DeviceVariableCode.PrimaryRange1Input);
                // The trim points are shown in absolute format only when the status is unknown or
                // has an absolute pressure sensor. The gage handler below covers the gage sensor
                // case, so the two handlers must keep opposite conditions.
                if (!Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue
                    || ((Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & StatusOptions.ValueConversionWarning) != StatusOptions.None))
                {
                    ChangeEditboxFormat(this.upperTrimPointEdit, DeviceVariableCode.PrimaryRange1Input);
                    ChangeEditboxFormat(this.lowerTrimPointEdit, DeviceVariableCode.PrimaryRange1Input);
                }
            };
            #endregion

            #region Actual Gage Unit Code
            // Gage values always use range 2 formatting. The trim points switch to it only while a
            // gage pressure sensor is known to be present.
            Device3051SMV.Instance.StaticPressGageUnitCode.PropertyChanged += (object a, System.ComponentModel.PropertyChangedEventArgs e) => {
                ChangeEditboxFormat(gageReadingEdit, DeviceVariableCode.PrimaryRange2Input);
                ChangeEditboxFormat(gageLowerSensorLimitEdit, DeviceVariableCode.PrimaryRange2Input);
                ChangeEditboxFormat(gageUpperSensorLimitEdit, DeviceVariableCode.PrimaryRange2Input);
                ChangeEditboxFormat(gageMinimumSpanEdit, DeviceVariableCode.PrimaryRange2Input);
                // If the status has both flags, the trim points get range 1 format from the
                // absolute handler and range 2 from this one; whichever handler fires last wins.
                // With a known status and neither flag set, neither handler touches the trim point
                // formats.
                if (Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue
                    && (Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & StatusOptions.GageConversionWarning) != StatusOptions.None)
                {
                    ChangeEditboxFormat(this.upperTrimPointEdit, DeviceVariableCode.PrimaryRange2Input);
                    ChangeEditboxFormat(this.lowerTrimPointEdit, DeviceVariableCode.PrimaryRange2Input);
                }
            };
            #endregion

            #region User Defined Atmospheric Pressure
            Device3051SMV.Instance.StaticPressAtmosphericValue.PropertyChanged += (object a, System.ComponentModel.PropertyChangedEventArgs e) => {
                absoluteUnitCombo.Enabled = !Device3051SMV.Instance.IsOnline
                    || !Device3051SMV.Instance.StaticPressAtmosphericValue.Changed;
            };
            #endregion
            #endregion
        }

        #endregion


        public override void OnReset()
        {
            // The base reset runs first. Then, if the absolute unit code has no pending change,
            // any pending atmospheric unit code change is cancelled as well.
            base.OnReset();
            if (!Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Changed)
                Device3051SMV.Instance.StaticPressAtmosphericUnitCode.Cancel();
        }
    }
}
