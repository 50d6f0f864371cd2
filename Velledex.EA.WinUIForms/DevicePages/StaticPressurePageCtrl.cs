/*
 * Runs the static pressure setup page, which shows and edits static pressure values of the shared
 * Device3051SMV instance. The constructor must call InitializeComponent, then InitializeBinding,
 * then ManualCtor, because the bindings and layout tweaks act on controls that exist only after
 * the first call. Handlers attached to device properties change visibility, enabled state and
 * number formats when status, unit codes or the atmospheric value change. ApplyProperties writes
 * the atmospheric unit and value together through the device service when both are modified, and
 * hands every other modified property to ApplyPropertyList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.Communication;

namespace Velledex.EA.WinUIForms.DevicePages
{
    internal partial class StaticPressurePageCtrl : BasePageCtrl
    {
        public StaticPressurePageCtrl(MainFrame owner)
            : base(owner)
        {
            this.InitializeComponent();
            this.InitializeBinding();

            this.ManualCtor();
        }

        /// <summary>
        /// Layout tweaks run before the handlers are wired, so they use the positions the designer
        /// code set.
        /// </summary>
        private void ManualCtor()
        {
            Finetune();
            WireConditionals();
        }

        private void Finetune()
        {
            // Shifts both status labels down by the two-line delta so they line up with their edit
            // boxes.
            absolutePressureStatusLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            gagePressureStatusLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;

            // move label down
            atmosphericPressureLabel.Bounds = new Rectangle(atmosphericPressureLabel.Left, atmosphericPressureLabel.Top + DeviceGuiHelpers.TwoLineLabelDelta, atmosphericPressureLabel.Width - 20, 20);

            atmosphericPressureEdit.Left -= 20;
            // The G6Formatter replaces the "G6" display format string set for this edit; the edit
            // format stays "G8".
            atmosphericPressureEdit.Properties.DisplayFormat.Format = new G6Formatter();
            atmosphericPressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;

            // Moves the unit label left by the same 20 pixels as the edit and widens it to 65.
            atmosphericPressureULabel.Bounds = new Rectangle(atmosphericPressureULabel.Left - 20, atmosphericPressureULabel.Top, 65, atmosphericPressureULabel.Height);

            absolutePressureStatusEdit.BackColor = SystemColors.Control;
            gagePressureStatusEdit.BackColor = SystemColors.Control;
        }

        private void WireConditionals()
        {
            // Absolute and gage fields show when status is unknown or an absolute or gage pressure
            // sensor is present, and hide otherwise.
            Device3051SMV.Instance.AuxStatusDataStatus.PropertyChanged += (a, e) =>
            {
                var st = Device3051SMV.Instance.AuxStatusDataStatus.Value;

                // The value is true when the status is null or either of the two tested flags is
                // set. For example, a status with neither flag set hides every listed control,
                // including the three group boxes.
                bool visible = (!st.HasValue || (st.Value & StatusOptions.AbsolutePressureUpperTripped) != 0 || (st.Value & StatusOptions.AbsolutePressureLowerTripped) != 0);
                absolutePressureLabel.Visible = 
                absolutePressureEdit.Visible = 
                    absolutePressureULabel.Visible =
                absoluteUnitLabel.Visible =
                absoluteUnitCombo.Visible =
                    absolutePressureStatusLabel.Visible = 
                    absolutePressureStatusEdit.Visible =
                    absolutePressureSensorLimitsGroup.Visible =
                gagePressureLabel.Visible =
                gagePressureEdit.Visible =
                gagePressureULabel.Visible =
                gageUnitLabel.Visible =
                gageUnitCombo.Visible =
                    gagePressureStatusLabel.Visible =
                    gagePressureStatusEdit.Visible =
                    gagePressureSensorLimitsGroup.Visible =
                atmosphericPressureGroup.Visible = visible;
            };
            // While online, a pending change to the atmospheric unit code disables the atmospheric
            // value edit. Offline, the edit is always enabled.
            Device3051SMV.Instance.StaticPressAtmosphericUnitCode.PropertyChanged += (a, e) =>
            {
                this.atmosphericPressureEdit.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.StaticPressAtmosphericUnitCode.Changed;
            };
            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.PropertyChanged += this.OnStaticPressUnitChanged;
            // Reformats the four gage edits for the new unit through ChangeEditboxFormat.
            Device3051SMV.Instance.StaticPressGageUnitCode.PropertyChanged += (a, e) =>
            {
                ChangeEditboxFormat(this.gagePressureEdit, DeviceVariableCode.GagePressure);
                ChangeEditboxFormat(this.gageLowerSensorLimitEdit, DeviceVariableCode.GagePressure);
                ChangeEditboxFormat(this.gageUpperSensorLimitEdit, DeviceVariableCode.GagePressure);
                ChangeEditboxFormat(this.gageMinimumSpanEdit, DeviceVariableCode.GagePressure);
            };
            // While online, a pending atmospheric value change disables the absolute unit combo.
            Device3051SMV.Instance.StaticPressAtmosphericValue.PropertyChanged += (a, e) =>
            {
                this.absoluteUnitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.StaticPressAtmosphericValue.Changed;
            };
        }

        private void OnStaticPressUnitChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A pending absolute unit change disables the atmospheric edit while online, and the
            // four absolute edits are then reformatted.
            this.atmosphericPressureEdit.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Changed;

            ChangeEditboxFormat(this.absolutePressureEdit, DeviceVariableCode.AbsolutePressure);
            ChangeEditboxFormat(this.absoluteLowerSensorLimitEdit, DeviceVariableCode.AbsolutePressure);
            ChangeEditboxFormat(this.absoluteUpperSensorLimitEdit, DeviceVariableCode.AbsolutePressure);
            ChangeEditboxFormat(this.absoluteMinimumSpanEdit, DeviceVariableCode.AbsolutePressure);
        }

        /// <summary>
        /// Returns false if the atmospheric write or ApplyPropertyList fails, or if the user
        /// cancels the no-response dialog.
        /// </summary>
        protected override bool ApplyProperties()
        {
            SystemState.Instance.DeviceSvc.Errors.Clear();

            // Apply Atmospheric Pressure First, as it will auto calculate the Static Pressure Limits.
            var devProps = this.ModifiedProperties;

            // Only these two names are treated as dependent; the special atmospheric write below
            // runs only when more than one of them is modified, otherwise all go through
            // ApplyPropertyList.
            var props = new string[] {
                "StaticPressAtmosphericUnitCode",
                "StaticPressAtmosphericValue" };
            // Dependent handling applies only when both named properties are modified. If only one
            // is, it stays in devProps and is written by ApplyPropertyList.
            var dependentProperties = this.GetDependentModifiedProperties(props);
            var propertiesApplied = true;
            if (dependentProperties.Count > 1 && SystemState.Instance.DeviceSvc != null && SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.Disconnected)
            {
                foreach (var p in dependentProperties)
                {
                    // Removes the pair so ApplyPropertyList does not write them a second time.
                    devProps.Remove(p);
                }

                if (SystemState.Instance.DeviceSvc != null && SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.Disconnected)
                {

                    UnitsCode uc = new UnitsCode();
                    uc.PressureUnits = Device3051SMV.Instance.StaticPressAtmosphericUnitCode.Value.Value;
                    // The stored double is narrowed to float for the transfer object.
                    var d = new DeviceVariableDto((float)Device3051SMV.Instance.StaticPressAtmosphericValue.Value.Value, uc);
                    // Repeats the write until it succeeds, fails without a retry, or the user
                    // cancels.
                    while (true)
                    {
                        try
                        {
                            SystemState.Instance.DeviceSvc.AtmosphericPressure = d;
                        }
                        catch (CommunicationException ex)
                        {
                            if (ex.IsCommunicationError)
                            {
                                // Cancel sets the controller offline and ends the apply. Retry
                                // repeats the write. Any other result falls through, and the
                                // exception is recorded as an error.
                                DialogResult result = ErrorDialog.DeviceNotRespond(this, ex);

                                if (result == DialogResult.Cancel)
                                {
                                    this.owner.controller.SetOffline();
                                    return false;
                                }
                                else if (result == DialogResult.Retry)
                                {
                                    continue;
                                }
                            }

                            // Other communication exceptions are also recorded, and the remaining
                            // properties are still applied below.
                            SystemState.Instance.DeviceSvc.Errors.Add(ex);
                            propertiesApplied = false;
                        }
                        break;
                    }
                    
                    if (propertiesApplied)
                    {
                        foreach (var p in dependentProperties)
                        {
                            // Submits both properties only after the device accepted the write.
                            p.Submit();
                        }

                        try
                        {
                            // Reads back the value and unit the device now holds and stores them
                            // in the local properties. A failed read-back is ignored and does not
                            // change the result.
                            d = SystemState.Instance.DeviceSvc.AtmosphericPressure;
                            Device3051SMV.Instance.StaticPressAtmosphericUnitCode.Set(d.Unit.PressureUnits);
                            Device3051SMV.Instance.StaticPressAtmosphericValue.Set((Double)d.Value);
                        }
                        catch (CommunicationException)
                        { }
                    }
                }
            }
            // The rest of the modified properties are applied even after the atmospheric write
            // fails.
            if (!this.ApplyPropertyList(devProps))
                propertiesApplied = false;

            return propertiesApplied;
        }

        public override void OnReset()
        {
            base.OnReset();

            // When the absolute unit code has no pending change, the atmospheric unit code's
            // pending change is also cancelled after the base reset.
            if (!(Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Changed))
            {
                Device3051SMV.Instance.StaticPressAtmosphericUnitCode.Cancel();
            }
        }
    }
}
