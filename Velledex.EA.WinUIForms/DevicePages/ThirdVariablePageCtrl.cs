/*
 * Drives a device page for a third process variable, where the variable shown depends on the
 * device's VarMap3 code. The constructor builds the controls, adds the fixed bindings, then
 * subscribes to device events. When VarMap3 changes, OnTvChanged clears the damping and
 * sensor-limit bindings and rebinds the unit combo, damping and limits to that variable's
 * properties. Per-variable unit-code and value events are filtered by the current VarMap3, so only
 * the selected variable updates the combo or the value box. Several edits are locked while a unit,
 * a limit or VarMap3 itself has a pending change on an online device.
 */
using System.ComponentModel;
using System.Drawing;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace Velledex.EA.WinUIForms.DevicePages
{
    #region ThirdVariablePageCtrl class

    internal partial class ThirdVariablePageCtrl : BasePageCtrl
    {
        /// <summary>
        /// Builds the page for the given main frame, which is passed on to the base page control.
        /// </summary>
        public ThirdVariablePageCtrl(MainFrame owner)
            : base(owner)
        {
            // Must run first, because InitializeBinding and ManualCtor use the controls created
            // here.
            InitializeComponent();
            // Binds tag, long tag, value, status and default damping and limits; OnTvChanged later
            // replaces the damping and limit bindings.
            InitializeBinding();

            // Runs last so the formatting and event wiring act on controls that are already built
            // and bound.
            ManualCtor();
        }

        /// <summary>
        /// Runs the construction steps that are written by hand, after the generated layout and
        /// bindings.
        /// </summary>
        private void ManualCtor()
        {
            // Applies styling that the designer code does not set.
            Finetune();

            // Subscribes to the device events that keep the page in step with the device.
            WireConditionals();
        }

        /// <summary>
        /// Sets the combo font and which item members it shows and stores, and the grey background
        /// of the two read-only value boxes.
        /// </summary>
        private void Finetune()
        {
            // Gives the combo a regular font; the generated layout sets only bold group fonts.
            unitCombo.Font = new Font("Tahoma", 8.25f);
            // Unit items are expected to expose First as the display text and Second as the value
            // matched by SelectedValue.
            unitCombo.DisplayMember = "First";
            unitCombo.ValueMember = "Second";

            // Both boxes are read-only, so they take the control colour rather than the edit
            // colour.
            absolutePressureEdit.BackColor = SystemColors.Control;
            absolutePressureStatusEdit.BackColor = SystemColors.Control;
        }

        #region Conditionals

        /// <summary>
        /// Reacts only to device status changes and ignores every other device property name.
        /// </summary>
        private void DevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Device3051SMV.IdDeviceStatus)
            {
                // Disables every control while the device is offline and re-enables them when it
                // comes back online.
                SetEnableAllControls(this, Device3051SMV.Instance.IsOnline);
            }
        }

        /// <summary>
        /// Wires page visibility, device status, unit codes, variable values, VarMap3 and the
        /// process temperature limits to this page.
        /// </summary>
        private void WireConditionals()
        {
            // Each time the page is shown, it refreshes state that may have changed while it was
            // hidden.
            VisibleChanged += (a, e) =>
            {
                if (Visible)
                {
                    SetEnableAllControls(this, Device3051SMV.Instance.IsOnline);

                    // Exactly one binding means AddUnitsDeviceProperty has bound the combo;
                    // reading it first lets LoadUnits work from the current unit value.
                    if (unitCombo.DataBindings.Count == 1)
                    {
                        unitCombo.DataBindings[0].ReadValue();
                    }
                    // Loads the unit list that matches the variable VarMap3 currently selects.
                    LoadUnits(unitCombo, Device3051SMV.Instance.VarMap3.Value);

                    // Refreshes the displayed value, which is bound to DeviceGuiHelpers and not to
                    // a device property.
                    if (absolutePressureEdit.DataBindings.Count > 0)
                    {
                        absolutePressureEdit.DataBindings[0].ReadValue();
                    }

                    // Only the process temperature variable makes the limits editable; for any
                    // other variable this keeps the read-only limit grey.
                    if (upperSensorLimitEdit.Properties.ReadOnly)
                    {
                        upperSensorLimitEdit.BackColor = SystemColors.Control;
                    }
                }
            };

            // Updates the enabled state whenever the device status changes.
            Device3051SMV.Instance.PropertyChanged += DevicePropertyChanged;

            // Each unit-code handler below syncs the combo only when VarMap3 selects that
            // handler's own variable, so the units of a hidden variable never move the combo.
            Device3051SMV.Instance.FlowRateUnitCode.PropertyChanged += (sender, args) =>
            {
                // Only the Changed notification is acted on, not every property change of the unit
                // code.
                if (args.PropertyName == DeviceProperty<int>.IdChanged)
                {
                    if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                    {
                        if (Device3051SMV.Instance.VarMap3.Value.Value == DeviceVariableCode.Dv5_FlowRate)
                        {
                            // A flow-rate unit code of 0 is treated as no unit and clears the
                            // selection instead of seeking a matching item.
                            if(Device3051SMV.Instance.FlowRateUnitCode.Value == 0)
                            {
                                unitCombo.SelectedIndex = -1;
                            }
                            else
                            {
                                unitCombo.SelectedValue = Device3051SMV.Instance.FlowRateUnitCode.Value;
                            }

                            // Unlike the other unit handlers, the flow-rate handler does not call
                            // ChangeFormat, because UpdateSensorLimitsFormat gives flow rate a G6
                            // formatter.
                            UpdateModified();
                        }
                    }
                }
            };

            // Energy-rate units are nullable; a null value clears the combo selection.
            Device3051SMV.Instance.EnergyRateUnitCode.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged)
                {
                    if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                    {
                        if (Device3051SMV.Instance.VarMap3.Value.Value == DeviceVariableCode.Dv6_EnergyRate)
                        {
                            if (!Device3051SMV.Instance.EnergyRateUnitCode.Value.HasValue)
                            {
                                unitCombo.SelectedIndex = -1;
                            }
                            else
                            {
                                unitCombo.SelectedValue = Device3051SMV.Instance.EnergyRateUnitCode.Value;
                            }

                            // Reapplies the number format, which can depend on the selected unit,
                            // before the page's modified state is recomputed.
                            ChangeFormat();
                            UpdateModified();
                        }
                    }
                }
            }; 

            // This handler and the DiffPress, absolute, gage and module temperature unit handlers
            // run on any property notification, with no Changed filter.
            Device3051SMV.Instance.ProcessTempUnitCode.PropertyChanged += (a, e) =>
            {
                // When VarMap3 is null, nothing here runs.
                if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap3.Value.Value == DeviceVariableCode.Dv3_SensorTemp)
                    {
                        if (!Device3051SMV.Instance.ProcessTempUnitCode.Value.HasValue)
                        {
                            unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            unitCombo.SelectedValue = Device3051SMV.Instance.ProcessTempUnitCode.Value;
                        }

                        ChangeFormat();
                        UpdateModified();

                        // Limits stay editable offline, or online only while neither the unit nor
                        // VarMap3 has an unsent change. For example, an online device with a new
                        // unit picked gives false, which greys both limit boxes.
                        bool enabled = !Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.ProcessTempUnitCode.Changed && !Device3051SMV.Instance.VarMap3.Changed);
                        upperSensorLimitEdit.Enabled = enabled;
                        lowerSensorLimitEdit.Enabled = enabled;
                        if (enabled)
                        {
                            // Re-reads the second binding of each limit box, so the edit colour
                            // comes back from the source once editing is allowed again.
                            if (upperSensorLimitEdit.DataBindings.Count == 2)
                            {
                                upperSensorLimitEdit.DataBindings[1].ReadValue();
                                lowerSensorLimitEdit.DataBindings[1].ReadValue();
                            }
                            upperSensorLimitEdit.ForeColor = SystemColors.ControlText;
                            lowerSensorLimitEdit.ForeColor = SystemColors.ControlText;
                        }
                        else
                        {
                            // Greys both limits while they are blocked by a pending unit or
                            // variable change.
                            upperSensorLimitEdit.BackColor = SystemColors.ControlLightLight;
                            lowerSensorLimitEdit.BackColor = SystemColors.ControlLightLight;
                            upperSensorLimitEdit.ForeColor = SystemColors.GrayText;
                            lowerSensorLimitEdit.ForeColor = SystemColors.GrayText;
                        }
                    }
                }
            }; 

            // Syncs the combo with the differential pressure unit while that variable is selected.
            Device3051SMV.Instance.DiffPressUnitCode.PropertyChanged += (a, e) =>
            {
                if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap3.Value.Value == DeviceVariableCode.Dv0_DiffPress)
                    {
                        if (!Device3051SMV.Instance.DiffPressUnitCode.Value.HasValue)
                        {
                            unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            unitCombo.SelectedValue = Device3051SMV.Instance.DiffPressUnitCode.Value;
                        }

                        ChangeFormat();
                        UpdateModified();
                    }
                }
            };

            // Syncs the combo with the absolute static pressure unit while that variable is
            // selected.
            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.PropertyChanged += (a, e) =>
            {
                if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap3.Value.Value == DeviceVariableCode.Dv1_StaticPress)
                    {
                        if (!Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value.HasValue)
                        {
                            unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            unitCombo.SelectedValue = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value;
                        }

                        ChangeFormat();
                        UpdateModified();
                    }
                }
            };

            // Syncs the combo with the gage static pressure unit while that variable is selected.
            Device3051SMV.Instance.StaticPressGageUnitCode.PropertyChanged += (a, e) =>
            {
                if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap3.Value.Value == DeviceVariableCode.Dv2_GageStaticPress)
                    {
                        if (!Device3051SMV.Instance.StaticPressGageUnitCode.Value.HasValue)
                        {
                            unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            unitCombo.SelectedValue = Device3051SMV.Instance.StaticPressGageUnitCode.Value;
                        }

                        ChangeFormat();
                        UpdateModified();
                    }
                }
            };

            // Syncs the combo with the module temperature unit while that variable is selected.
            Device3051SMV.Instance.ModuleTempUnitCode.PropertyChanged += (a, e) =>
            {
                if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap3.Value.Value == DeviceVariableCode.Dv4_ModuleTemp)
                    {
                        if (!Device3051SMV.Instance.ModuleTempUnitCode.Value.HasValue)
                        {
                            unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            unitCombo.SelectedValue = Device3051SMV.Instance.ModuleTempUnitCode.Value;
                        }

                        ChangeFormat();
                        UpdateModified();
                    }
                }
            };

            // A totalizer unit of 0 clears the selection and returns early. This path calls
            // neither ChangeFormat nor UpdateModified.
            Device3051SMV.Instance.TotalizerUnitCode.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged)
                {
                    if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                    {
                        if (Device3051SMV.Instance.VarMap3.Value.Value == DeviceVariableCode.Dv7_TotalizedDP)
                        {
                            // Compares with 0, as the flow-rate handler does, rather than testing
                            // for null.
                            if (Device3051SMV.Instance.TotalizerUnitCode.Value == 0)
                            {
                                unitCombo.SelectedIndex = -1;
                                return;
                            }
                            unitCombo.SelectedValue = Device3051SMV.Instance.TotalizerUnitCode.Value;
                        }
                    }
                }
            };

            // A change of VarMap3 rebinds the whole variable-specific part of the page.
            Device3051SMV.Instance.VarMap3.PropertyChanged += OnTvChanged;
            // Each value handler passes its own variable code, and UpdateDeviceVariable refreshes
            // only when that code is the one VarMap3 selects.
            Device3051SMV.Instance.FlowRateValue.PropertyChanged += (a, e) =>
            {
                UpdateDeviceVariable(DeviceVariableCode.Dv5_FlowRate);
            };
            Device3051SMV.Instance.EnergyRateValue.PropertyChanged += (a, e) =>
            {
                UpdateDeviceVariable(DeviceVariableCode.Dv6_EnergyRate);
            };
            Device3051SMV.Instance.TotalizerValue.PropertyChanged += (a, e) =>
            {
                UpdateDeviceVariable(DeviceVariableCode.Dv7_TotalizedDP);
            };
            Device3051SMV.Instance.DiffPressValue.PropertyChanged += (a, e) =>
            {
                UpdateDeviceVariable(DeviceVariableCode.Dv0_DiffPress);
            };
            Device3051SMV.Instance.StaticPressAbsoluteValue.PropertyChanged += (a, e) =>
            {
                UpdateDeviceVariable(DeviceVariableCode.Dv1_StaticPress);
            };
            Device3051SMV.Instance.StaticPressGageValue.PropertyChanged += (a, e) =>
            {
                UpdateDeviceVariable(DeviceVariableCode.Dv2_GageStaticPress);
            };
            Device3051SMV.Instance.ProcessTempValue.PropertyChanged += (a, e) =>
            {
                UpdateDeviceVariable(DeviceVariableCode.Dv3_SensorTemp);
            };
            Device3051SMV.Instance.ModuleTempValue.PropertyChanged += (a, e) =>
            {
                UpdateDeviceVariable(DeviceVariableCode.Dv4_ModuleTemp);
            };

            // The selection handler is attached at Load, so selections made during construction
            // and binding do not call UpdateUnits.
            Load += (a, e) =>
            {
                // A user or programmatic selection after load writes the unit back through the
                // base UpdateUnits.
                unitCombo.SelectedIndexChanged += (f, m) =>
                {
                    UpdateUnits();
                };
            };

            // Both temperature limits feed OnSensorChanged, which locks the unit combo while a
            // limit edit is pending.
            Device3051SMV.Instance.ProcessTempUSL.PropertyChanged += OnSensorChanged;
            Device3051SMV.Instance.ProcessTempLSL.PropertyChanged += OnSensorChanged;
        }

        /// <summary>
        /// Adjusts visibility, read-only state and formats for the VarMap3 variable, then rebinds
        /// the variable-specific controls.
        /// </summary>
        private void OnTvChanged(object sender, PropertyChangedEventArgs e)
        {
            // Damping is hidden for module temperature and totalizer, which are also the two cases
            // below that bind no damping property.
            dampingLabel.Visible = dampingEdit.Visible = dampingULabel.Visible =
                !(Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.Dv4_ModuleTemp || Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.Dv7_TotalizedDP);

            // Only process temperature has editable limits; for every other variable, including
            // null, both are read-only.
            upperSensorLimitEdit.Properties.ReadOnly = (Device3051SMV.Instance.VarMap3.Value != DeviceVariableCode.Dv3_SensorTemp);
            lowerSensorLimitEdit.Properties.ReadOnly = (Device3051SMV.Instance.VarMap3.Value != DeviceVariableCode.Dv3_SensorTemp);
            // Re-enables only the upper limit box here; for flow and energy rate its enabled state
            // is left as it was.
            if (!((Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.Dv5_FlowRate) || (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.Dv6_EnergyRate)))
            {
                upperSensorLimitEdit.Enabled = true;
            }

            // Formats are set before rebinding so the new values display in the new format.
            UpdateSensorLimitsFormat();

            // Online with an unsent VarMap3 change, the page keeps the old variable's bindings
            // until the change settles or the device is offline.
            if (!Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.VarMap3.Changed)
            {
                if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                {
                    // Renames both captions after the selected variable; the caption text stays as
                    // designed when VarMap3 is null.
                    absolutePressureLabel.Text = DeviceGuiHelpers.GetVariableName(Device3051SMV.Instance.VarMap3.Value.Value) + ":";
                    absolutePressureStatusLabel.Text = DeviceGuiHelpers.GetVariableStatusName(Device3051SMV.Instance.VarMap3.Value.Value) + ":";
                    // Clears the previous variable's entries from the read/write list and its
                    // damping and limit bindings, so old properties do not stay bound beside the
                    // new ones.
                    RemoveDeviceVariableFromPropertyListRw();
                    dampingEdit.DataBindings.Clear();
                    lowerSensorLimitEdit.DataBindings.Clear();
                    upperSensorLimitEdit.DataBindings.Clear();

                    // Each case binds the units, then the damping property (except module
                    // temperature and totalizer), then the upper and lower limits.
                    switch (Device3051SMV.Instance.VarMap3.Value.Value)
                    {
                        // Absolute static pressure shares StaticPressDamping with the gage case
                        // below.
                        case DeviceVariableCode.Dv1_StaticPress:
                            AddUnitsDeviceProperty(Device3051SMV.Instance.StaticPressAbsoluteUnitCode, DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits);
                            AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.StaticPressDamping);
                            AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.StaticPressAbsoluteUSL, Device3051SMV.Instance.StaticPressAbsoluteLSL);
                            break;
                        case DeviceVariableCode.Dv0_DiffPress:
                            AddUnitsDeviceProperty(Device3051SMV.Instance.DiffPressUnitCode, DeviceGuiHelpers.Instance.DiffPressUnits);
                            AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.DiffPressDamping);
                            AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.DiffPressUSL, Device3051SMV.Instance.DiffPressLSL);
                            break;
                        case DeviceVariableCode.Dv6_EnergyRate:
                            AddUnitsDeviceProperty(Device3051SMV.Instance.EnergyRateUnitCode, DeviceGuiHelpers.Instance.EnergyRateUnits);
                            AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.EnergyRateDamping);
                            AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.EnergyRateUSL, Device3051SMV.Instance.EnergyRateLSL);
                            break;
                        case DeviceVariableCode.Dv5_FlowRate:
                            AddUnitsDeviceProperty(Device3051SMV.Instance.FlowRateUnitCode, DeviceGuiHelpers.Instance.FlowRateUnits);
                            AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.FlowRateDamping);
                            AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.FlowRateUSL, Device3051SMV.Instance.FlowRateLSL);
                            break;
                        case DeviceVariableCode.Dv2_GageStaticPress:
                            AddUnitsDeviceProperty(Device3051SMV.Instance.StaticPressGageUnitCode, DeviceGuiHelpers.Instance.StaticPressGageUnits);
                            // Gage static pressure uses the same damping property as absolute
                            // static pressure.
                            AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.StaticPressDamping);
                            AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit,
                                Device3051SMV.Instance.StaticPressGageUSL, Device3051SMV.Instance.StaticPressGageLSL);
                            break;
                        case DeviceVariableCode.Dv3_SensorTemp:
                            AddUnitsDeviceProperty(Device3051SMV.Instance.ProcessTempUnitCode, DeviceGuiHelpers.Instance.ProcessTempUnits);
                            AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.ProcessTempDamping);
                            AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit,
                                Device3051SMV.Instance.ProcessTempUSL, Device3051SMV.Instance.ProcessTempLSL);

                            // Only for process temperature are the limits added to the read/write
                            // list, matching their editable state set above.
                            propertyListRW.Add(Device3051SMV.Instance.ProcessTempUSL);
                            propertyListRW.Add(Device3051SMV.Instance.ProcessTempLSL);
                            break;
                        // Module temperature and totalizer bind units and limits but no damping,
                        // which stays unbound after the Clear above.
                        case DeviceVariableCode.Dv4_ModuleTemp:
                            AddUnitsDeviceProperty(Device3051SMV.Instance.ModuleTempUnitCode, DeviceGuiHelpers.Instance.ModuleTempUnits);
                            AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit,
                                Device3051SMV.Instance.ModuleTempUSL, Device3051SMV.Instance.ModuleTempLSL);
                            break;
                        case DeviceVariableCode.Dv7_TotalizedDP:
                            AddUnitsDeviceProperty(Device3051SMV.Instance.TotalizerUnitCode, DeviceGuiHelpers.Instance.TotalizerUnits);
                            AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit,
                                Device3051SMV.Instance.TotalizerUSL, Device3051SMV.Instance.TotalizerLSL);
                            break;
                        // An unknown code empties the combo and returns before the unit binding is
                        // read, since no binding was added.
                        default:
                            unitCombo.DataSource = null;
                            return;
                    }

                    // Reads the unit binding just added, which must be at index 0 for this to
                    // reach it.
                    unitCombo.DataBindings[0].ReadValue();
                    // Rebinding may recolour the limit box, so the read-only grey is reapplied.
                    if (upperSensorLimitEdit.Properties.ReadOnly)
                    {
                        upperSensorLimitEdit.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Flow rate uses a fixed G6 formatter on the value and both limits; every other variable
        /// goes through ChangeFormat.
        /// </summary>
        private void UpdateSensorLimitsFormat()
        {
            // A null VarMap3 or a null value does not equal flow rate, so that case falls through
            // to ChangeFormat.
            if (Device3051SMV.Instance.VarMap3?.Value == DeviceVariableCode.Dv5_FlowRate)
            {
                absolutePressureEdit.Properties.DisplayFormat.Format = new G6Formatter();
                upperSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
                lowerSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
            }
            else
            {
                ChangeFormat();
            }
        }

        /// <summary>
        /// Refreshes the value box only when the changed variable is the one shown and the control
        /// already exists, so events arriving before creation are ignored.
        /// </summary>
        private void UpdateDeviceVariable(DeviceVariableCode variable)
        {
            // Created is false until the control's window handle exists.
            if (Device3051SMV.Instance.VarMap3.Value == variable && Created)
            {
                OnValueChanged(3);
            }
        }

        /// <summary>
        /// Re-reads the first binding of the value box, which InitializeBinding binds to the
        /// VarMap3 value in DeviceGuiHelpers.
        /// </summary>
        private void OnValueChanged(int varMap)
        {
            absolutePressureEdit.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Locks the unit combo while a process temperature limit has an unsent change on an online
        /// device, so units and limits are not changed together.
        /// </summary>
        private void OnSensorChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.Dv3_SensorTemp)
            {
                // For example, online with only the upper limit changed gives false; offline it is
                // always true.
                unitCombo.Enabled = !Device3051SMV.Instance.IsOnline ||
                                    (!Device3051SMV.Instance.ProcessTempLSL.Changed && !Device3051SMV.Instance.ProcessTempUSL.Changed);
            }
        }

        /// <summary>
        /// Applies the base per-variable format to the value box and both limit boxes, each using
        /// the current VarMap3.
        /// </summary>
        private void ChangeFormat()
        {
            ChangeEditboxFormat(absolutePressureEdit, Device3051SMV.Instance.VarMap3.Value);
            ChangeEditboxFormat(upperSensorLimitEdit, Device3051SMV.Instance.VarMap3.Value);
            ChangeEditboxFormat(lowerSensorLimitEdit, Device3051SMV.Instance.VarMap3.Value);
        }

        /// <summary>
        /// Binds a unit property and its unit list to this page's combo through the base overload.
        /// </summary>
        private void AddUnitsDeviceProperty(IDeviceProperty property, object units)
        {
            AddUnitsDeviceProperty(property, units, unitCombo);
        }

        #endregion

        #region Update methods

        /// <summary>
        /// Writes the combo selection to the unit property of the current variable.
        /// </summary>
        private void UpdateUnits()
        {
            UpdateUnits(unitCombo, Device3051SMV.Instance.VarMap3.Value);
        }

        /// <summary>
        /// Adds pending process temperature limit changes on an online device to the modified state
        /// the base computes.
        /// </summary>
        protected override bool GetModified()
        {
            if (base.GetModified())
            {
                return true;
            }

            // Offline, limit edits alone do not mark the page modified here.
            if (Device3051SMV.Instance.IsOnline)
            {
                if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.Dv3_SensorTemp)
                {
                    if (Device3051SMV.Instance.ProcessTempUSL.Changed || Device3051SMV.Instance.ProcessTempLSL.Changed)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds the absolute static pressure unit to the read/write list and passes limit changes
        /// to the shared property handler.
        /// </summary>
        public override void SetupHandlers()
        {
            base.SetupHandlers();

            // This property is added whatever variable VarMap3 selects.
            propertyListRW.Add(Device3051SMV.Instance.StaticPressAbsoluteUnitCode);
            Device3051SMV.Instance.ProcessTempUSL.PropertyChanged += OnPropertyChanged;
            Device3051SMV.Instance.ProcessTempLSL.PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// After the base reset, moves the unit property bound to the combo back to its old value.
        /// </summary>
        public override void OnReset()
        {
            base.OnReset();

            // No binding means no unit property to restore.
            if (unitCombo.DataBindings.Count > 0)
            {
                // Tries a string property first, then an int property; a bound source of any other
                // type is not restored here.
                DeviceProperty<string> property = unitCombo.DataBindings[0].DataSource as DeviceProperty<string>;
                if (property != null)
                {
                    property.Set(property.OldValue);
                }
                else
                {
                    // Covers integer unit codes, such as the flow-rate code.
                    DeviceProperty<int> iProperty = unitCombo.DataBindings[0].DataSource as DeviceProperty<int>;
                    if (iProperty != null)
                    {
                        iProperty.Set(iProperty.OldValue);
                    }
                }
            }
        }

        #endregion
    }

    #endregion
}
