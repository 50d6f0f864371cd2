/*
 * Turns the state of the device singleton Device3051SMV.Instance into display strings and bindable
 * option lists for static pressure, process, fixed and module temperature, and the totalizer. The
 * DevicePropertyChanged_* methods subscribe lambdas to each device property's PropertyChanged and
 * re-raise this class's own PropertyChanged under a matching Id, so controls bound to the getters
 * below read them again. Status handlers also raise the status Id of any of the four variable-map
 * slots that currently points at that variable. The Init_* methods fill BindingLists from enums
 * and lookup maps. Init_Totalizer chooses its unit enum from the totalizer selection and flow
 * output, and runs again whenever those or the custom unit label change.
 */
using System;
using System.Collections.Generic;
using Velledex.EA.Entities;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Velledex.EA.WinUIControls;
using Velledex.EA.DeviceConfLogic;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms.DevicePages
{
    public partial class DeviceGuiHelpers : INotifyPropertyChanged
    {
        /// <summary>
        /// Each subscription forwards a device-side change to this class's PropertyChanged, so only
        /// the UI Id is raised and no value is copied here. The lambdas ignore sender and args, so
        /// any notification from the device property triggers the refresh. Because += adds
        /// handlers, every call of this method adds another full set and repeats every
        /// notification.
        /// </summary>
        private void DevicePropertyChanged_StaticPress()
        {
            // Values that depend on code properties:

            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.
                PropertyChanged +=
                (a, e) =>
                {
                    OnPropertyChanged(IdStaticPressAbsoluteUnit);
                };

            Device3051SMV.Instance.StaticPressAbsoluteStatusCode.
                PropertyChanged +=
                (a, e) =>
                {
                    OnPropertyChanged(IdStaticPressAbsoluteStatus);
                    // The four variable-map slots are checked independently. If static absolute
                    // pressure is mapped to both the primary slot and slot 3, both of their status
                    // Ids are raised.
                    if (Device3051SMV.Instance.VarMapPrimary.Value ==
                        DeviceVariableCode.PressureStaticAbsolute)
                    {
                        OnPropertyChanged(IdVarMapPrimaryStatus);
                    }
                    if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.PressureStaticAbsolute)
                    {
                        OnPropertyChanged(IdVarMap2Status);
                    }
                    if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.PressureStaticAbsolute)
                    {
                        OnPropertyChanged(IdVarMap3Status);
                    }
                    if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.PressureStaticAbsolute)
                    {
                        OnPropertyChanged(IdVarMap4Status);
                    }
                };

            Device3051SMV.Instance.StaticPressGageUnitCode.
                PropertyChanged +=
                (a, e) =>
                {
                    OnPropertyChanged(IdStaticPressGageUnit);
                };

            Device3051SMV.Instance.StaticPressAtmosphericUnitCode.
                PropertyChanged +=
                (a, e) =>
                {
                    OnPropertyChanged(IdStaticPressAtmosphericUnit);
                };

            Device3051SMV.Instance.StaticPressAbsoluteStatusCode.
                PropertyChanged +=
                (a, e) =>
                {
                    OnPropertyChanged(IdStaticPressAbsoluteStatus);
                };

            Device3051SMV.Instance.StaticPressGageStatusCode.
                PropertyChanged +=
                (a, e) =>
                {
                    OnPropertyChanged(IdStaticPressGageStatus);
                    // Same slot fan-out as for absolute status, matched against
                    // PressureStaticGage.
                    if (Device3051SMV.Instance.VarMapPrimary.Value ==
                        DeviceVariableCode.PressureStaticGage)
                    {
                        OnPropertyChanged(IdVarMapPrimaryStatus);
                    }
                    if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.PressureStaticGage)
                    {
                        OnPropertyChanged(IdVarMap2Status);
                    }
                    if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.PressureStaticGage)
                    {
                        OnPropertyChanged(IdVarMap3Status);
                    }
                    if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.PressureStaticGage)
                    {
                        OnPropertyChanged(IdVarMap4Status);
                    }
                };
        }

        /// <summary>
        /// The backing lists are returned by reference, so entries added or removed in place show
        /// up in bound controls without a new property notification.
        /// </summary>
        public BindingList<Pair<string, PressureUnit?>> StaticPressAbsoluteUnits { get { return staticPressAbsoluteUnits; } }
        public BindingList<Pair<string, PressureUnit?>> StaticPressAtmosphericUnits { get { return staticPressAtmosphericUnits; } }
        public BindingList<Pair<string, PressureUnit?>> StaticPressGageUnits { get { return staticPressGageUnits; } }

        /// <summary>
        /// When the device is online the unit comes from OldValue; offline it comes from Value.
        /// Either nullable code is turned into text by GetUnit through pressureUnitMap.
        /// </summary>
        public string StaticPressAbsoluteUnit
        {
            get
            {
                return GetUnit(
                    Device3051SMV.Instance.IsOnline ?
                        Device3051SMV.Instance.StaticPressAbsoluteUnitCode.OldValue :
                        Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value, pressureUnitMap);
            }
        }

        public string StaticPressGageUnit
        {
            get
            {
                return GetUnit(
                    Device3051SMV.Instance.IsOnline ?
                        Device3051SMV.Instance.StaticPressGageUnitCode.OldValue :
                        Device3051SMV.Instance.StaticPressGageUnitCode.Value, pressureUnitMap);
            }
        }

        /// <summary>
        /// Picks which static pressure unit to show from one bit of the auxiliary status.
        /// </summary>
        public string StaticPressUnit
        {
            get
            {
                // The gage unit is used only when the status is present and its bit with value 8
                // is clear. For example, status 4 gives 4 & 8 = 0, so the gage unit is shown.
                // Status 12 gives 8, so the absolute unit is shown. A null status also gives the
                // absolute unit.
                return (Device3051SMV.Instance.AuxStatusDataStatus.Value != null &&
                    ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & 8)==0)?
                        StaticPressGageUnit :
                        StaticPressAbsoluteUnit;
            }
        }

        public string StaticPressAtmosphericUnit
        {
            get
            {
                return GetUnit(
                    Device3051SMV.Instance.IsOnline ?
                        Device3051SMV.Instance.StaticPressAtmosphericUnitCode.OldValue :
                        Device3051SMV.Instance.StaticPressAtmosphericUnitCode.Value, pressureUnitMap);
            }
        }

        /// <summary>
        /// Status text always uses the current Value, not OldValue, unlike the unit getters. The
        /// nullable code and variableStatusMap are passed to AccessNullable to get the label.
        /// </summary>
        public string StaticPressAbsoluteStatus
        {
            get
            {
                return AccessNullable(
                    Device3051SMV.Instance.StaticPressAbsoluteStatusCode.Value,
                    variableStatusMap);
            }
        }

        public string StaticPressGageStatus
        {
            get
            {
                return AccessNullable(
                    Device3051SMV.Instance.StaticPressGageStatusCode.Value,
                    variableStatusMap);
            }
        }

        public BindingList<Pair<string, PressCalibrationTypeCode?>> StaticPressCalibrationTypes { get { return staticPressCalibrationTypes; } }

        /// <summary>
        /// Fills the process temperature unit, RTD unit and fixed-temperature mode lists from their
        /// enums and maps. The two unit lists get their enum's NotUsed member as the extra
        /// argument, and the mode list gets none.
        /// </summary>
        private void Init_ProcessTemp()
        {
            EnumToListOfPairs(
                typeof(TemperatureUnit),
                tempUnitMap,
                processTempUnits,
                new TemperatureUnit?[] { TemperatureUnit.NotUsed });

            EnumToListOfPairs(
                typeof(RTDTemperatureUnit),
                rtdUnitMap,
                rtdTempUnits,
                new RTDTemperatureUnit?[] { RTDTemperatureUnit.NotUsed });

            EnumToListOfPairs(
                typeof(FixedTemperatureMode),
                fixedTemperatureModeMap,
                processTempModes);

        }

        /// <summary>
        /// Same forwarding pattern as static pressure, for process temperature unit, status and
        /// mode.
        /// </summary>
        private void DevicePropertyChanged_ProcessTemp()
        {
            // Values that depend on code properties:

            Device3051SMV.Instance.ProcessTempUnitCode.PropertyChanged +=
                (a, e) => { OnPropertyChanged(IdProcessTempUnit); };


            Device3051SMV.Instance.ProcessTempStatusCode.PropertyChanged +=
                (a, e) =>
                {
                    // Like the pressure status handler, this also raises the status Id of every
                    // variable-map slot currently set to ProcessTemp.
                    OnPropertyChanged(IdProcessTempStatus);
                    if (Device3051SMV.Instance.VarMapPrimary.Value ==
                        DeviceVariableCode.ProcessTemp)
                    {
                        OnPropertyChanged(IdVarMapPrimaryStatus);
                    }
                    if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.ProcessTemp)
                    {
                        OnPropertyChanged(IdVarMap2Status);
                    }
                    if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.ProcessTemp)
                    {
                        OnPropertyChanged(IdVarMap3Status);
                    }
                    if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.ProcessTemp)
                    {
                        OnPropertyChanged(IdVarMap4Status);
                    }
                };

            Device3051SMV.Instance.ProcessTempMode.PropertyChanged +=
                (a, e) =>
                {
                    OnPropertyChanged(IdProcessTempMode);
                };
        }

        public BindingList<Pair<string, TemperatureUnit?>> ProcessTempUnits { get { return processTempUnits; } }
        public BindingList<Pair<string, RTDTemperatureUnit?>> RTDTempUnits { get { return rtdTempUnits; } }
        public BindingList<Pair<string, FixedTemperatureMode?>> ProcessTempModes { get { return processTempModes; } }

        /// <summary>
        /// Uses the same online OldValue / offline Value choice as the pressure units, mapped
        /// through tempUnitMap.
        /// </summary>
        public string ProcessTempUnit
        {
            get
            {
                return GetUnit(
                    Device3051SMV.Instance.IsOnline ?
                        Device3051SMV.Instance.ProcessTempUnitCode.OldValue :
                        Device3051SMV.Instance.ProcessTempUnitCode.Value, tempUnitMap);
            }
        }

        public string ProcessTempStatus
        {
            get
            {
                return AccessNullable(
                    Device3051SMV.Instance.ProcessTempStatusCode.Value,
                    variableStatusMap);
            }
        }

        /// <summary>
        /// The mode text is looked up in the same fixedTemperatureModeMap that Init_ProcessTemp
        /// used to build ProcessTempModes, so the displayed text matches a list entry.
        /// </summary>
        public string ProcessTempMode
        {
            get
            {
                return AccessNullable(
                    Device3051SMV.Instance.ProcessTempMode.Value,
                    fixedTemperatureModeMap);
            }
        }

        /// <summary>
        /// Builds the fixed temperature unit list the same way as the process temperature units,
        /// using tempUnitMap with NotUsed as the extra argument.
        /// </summary>
        private void Init_FixedTemp()
        {
            EnumToListOfPairs(
                typeof(TemperatureUnit),
                tempUnitMap,
                fixedTempUnits,
                new TemperatureUnit?[] { TemperatureUnit.NotUsed });
        }

        /// <summary>
        /// Only the unit is forwarded for fixed temperature; no status or variable-map Id is raised
        /// here.
        /// </summary>
        private void DevicePropertyChanged_FixedTemp()
        {
            // Values that depend on code properties:

            Device3051SMV.Instance.FixedTempUnitCode.PropertyChanged +=
                (a, e) => { OnPropertyChanged(IdFixedTempUnit); };
        }

        public BindingList<Pair<string, TemperatureUnit?>> FixedTempUnits { get { return fixedTempUnits; } }

        public string FixedTempUnit
        {
            get
            {
                return GetUnit(
                    Device3051SMV.Instance.IsOnline ? 
                        Device3051SMV.Instance.FixedTempUnitCode.OldValue : 
                        Device3051SMV.Instance.FixedTempUnitCode.Value, tempUnitMap);
            }
        }

        /// <summary>
        /// The module temperature unit list uses the same enum, map and extra argument as the
        /// process and fixed temperature lists.
        /// </summary>
        private void Init_ModuleTemp()
        {
            EnumToListOfPairs(
                typeof(TemperatureUnit),
                tempUnitMap,
                moduleTempUnits,
                new TemperatureUnit?[] { TemperatureUnit.NotUsed });
        }

        private void DevicePropertyChanged_ModuleTemp()
        {
            // Values that depend on code properties:

            Device3051SMV.Instance.ModuleTempUnitCode.PropertyChanged +=
                (a, e) => { OnPropertyChanged(IdModuleTempUnit); };
            
            Device3051SMV.Instance.ModuleTempStatusCode.PropertyChanged +=
                (a, e) =>
                {
                    // Raises the module status Id plus the status Id of each variable-map slot
                    // currently set to ModuleTemp.
                    OnPropertyChanged(IdModuleTempStatus);
                    if (Device3051SMV.Instance.VarMapPrimary.Value ==
                        DeviceVariableCode.ModuleTemp)
                    {
                        OnPropertyChanged(IdVarMapPrimaryStatus);
                    }
                    if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.ModuleTemp)
                    {
                        OnPropertyChanged(IdVarMap2Status);
                    }
                    if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.ModuleTemp)
                    {
                        OnPropertyChanged(IdVarMap3Status);
                    }
                    if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.ModuleTemp)
                    {
                        OnPropertyChanged(IdVarMap4Status);
                    }
                };
        }

        public BindingList<Pair<string, TemperatureUnit?>> ModuleTempUnits { get { return moduleTempUnits; } }

        /// <summary>
        /// Uses the same online OldValue / offline Value choice, mapped through tempUnitMap.
        /// </summary>
        public string ModuleTempUnit
        {
            get
            {
                return GetUnit(
                    Device3051SMV.Instance.IsOnline ?
                        Device3051SMV.Instance.ModuleTempUnitCode.OldValue :
                        Device3051SMV.Instance.ModuleTempUnitCode.Value, tempUnitMap);
            }
        }

        public string ModuleTempStatus
        {
            get
            {
                return AccessNullable(
                    Device3051SMV.Instance.ModuleTempStatusCode.Value,
                    variableStatusMap);
            }
        }

        /// <summary>
        /// Rebuilds the totalizer unit, custom unit and mode lists from the current selection and
        /// flow output, then trims or relabels the "Custom" entries in totalizerUnits. It is called
        /// again from the handlers in DevicePropertyChanged_Totalizer, so it reads the device state
        /// fresh on each call.
        /// </summary>
        private void Init_Totalizer()
        {
            // && binds tighter than ||, so this branch runs for selection VolumeMass, or for a
            // null selection together with Mass output. A null selection with Volume output does
            // not enter it, and its Volume case below is then not reached.
            if (Device3051SMV.Instance.TotalizerSelection.Value == FlowSelect.VolumeMass ||
                Device3051SMV.Instance.TotalizerSelection.Value == null &&
                Device3051SMV.Instance.FlowRateOutput.Value == FlowOutput.Mass)
            {
                if (Device3051SMV.Instance.FlowRateOutput.Value == FlowOutput.Mass)
                {
                    // Mass output builds both lists from MassUnit through totalizerUnitMap. The
                    // main list gets code 251 as its extra argument, and the custom list gets 0,
                    // 248 and 249. 248 and 249 are the codes the cleanup loop below treats as
                    // custom units.
                    EnumToListOfPairsInt(
                        typeof(MassUnit),
                        totalizerUnitMap,
                        totalizerUnits,
                        new int[] { 251 });

                    EnumToListOfPairsInt(
                        typeof(MassUnit),
                        totalizerUnitMap,
                        totalizerCustomUnits,
                        new int[] { 0, 248, 249 });
                }

                // With selection VolumeMass but a flow output that is neither Mass nor Volume,
                // neither inner branch fills the unit lists.
                if (Device3051SMV.Instance.FlowRateOutput.Value == FlowOutput.Volume)
                {
                    EnumToListOfPairsInt(
                        typeof(VolumeUnit),
                        totalizerUnitMap,
                        totalizerUnits,
                        new int[] { 251 });

                    EnumToListOfPairsInt(
                        typeof(VolumeUnit),
                        totalizerUnitMap,
                        totalizerCustomUnits,
                        new int[] { 0, 248, 249 });
                }
            }

            // Energy selection builds both lists from EnergyUnit with the same extra codes as the
            // mass and volume cases.
            if (Device3051SMV.Instance.TotalizerSelection.Value == FlowSelect.Energy)
            {
                EnumToListOfPairsInt(
                    typeof(EnergyUnit),
                    totalizerUnitMap,
                    totalizerUnits,
                    new int[] { 251 });

                EnumToListOfPairsInt(
                    typeof(EnergyUnit),
                    totalizerUnitMap,
                    totalizerCustomUnits,
                    new int[] { 0, 248, 249 });
            }

            // A missing selection gets a default (offline only) and a fallback unit list.
            if (!Device3051SMV.Instance.TotalizerSelection.Value.HasValue)
            {

                // Offline, the selection is set to VolumeMass. This decision was made on the null
                // value read above, so this call still takes the null-selection path.
                if (!Device3051SMV.Instance.IsOnline)
                {
                    Device3051SMV.Instance.TotalizerSelection.Set(FlowSelect.VolumeMass);
                }

                // The fallback list is built only when totalizerUnits is empty after the branches
                // above, for example with a null selection and Volume output.
                if (totalizerUnits.Count == 0)
                {
                    // Builds the extra-code array from every key of totalizerUnitMap with 248
                    // replaced by 0. For keys {240, 248, 249} the array becomes {240, 0, 249}. If
                    // 248 is absent, the array grows by one and 0 is put in the new last slot, so
                    // {240, 249} becomes {240, 249, 0}.
                    int[] additional = new int[totalizerUnitMap.Count];
                    totalizerUnitMap.Keys.CopyTo(additional, 0);
                    int idx = -1;
                    for (int i = 0; i < additional.Length; i++)
                    {
                        if (additional[i] == 248)
                        {
                            idx = i;
                            break;
                        }
                    }
                    if (idx < 0)
                    {
                        idx = additional.Length;
                        Array.Resize(ref additional, idx + 1);
                    }
                    additional[idx] = 0;
                    EnumToListOfPairsInt(
                        typeof(EnergyUnit),
                        totalizerUnitMap,
                        totalizerUnits,
                        additional);
                }
            }

            // The mode list is built from TotalFlowControl through totalizerControlMap, the same
            // map the TotalizerControl getter uses, with Hold as the extra argument.
            EnumToListOfPairs(
                typeof(TotalFlowControl),
                totalizerControlMap,
                totalizerModes,
                new TotalFlowControl?[] { TotalFlowControl.Hold });

            // Remove the "Custom ..." entries where there isn't a custom unit.

            for (int customIdx = totalizerUnits.Count - 1; customIdx >= 0; customIdx--)
            {
                // The loop runs from the end so that RemoveAt does not shift entries not yet
                // visited. An entry counts as "Custom" only when its text equals
                // Resources.CustomUnit.
                if (totalizerUnits[customIdx].First == Resources.CustomUnit)
                {
                    // Entries pass this first test when the device unit code is not custom (not
                    // 248 or 249), or when the code equals this entry's code. A null code counts
                    // as not custom. With code 249, the 248 entry fails here and is removed.
                    if ((Device3051SMV.Instance.TotalizerUnitCode.Value != 248 &&
                        Device3051SMV.Instance.TotalizerUnitCode.Value != 249) ||
                        Device3051SMV.Instance.TotalizerUnitCode.Value == totalizerUnits[customIdx].Second)
                    {
                        string customUnitLabel = Device3051SMV.Instance.TotalizerCustomUnitLabel.Value;

                        // The label is applied only if it is non-empty and either this is the 248
                        // entry while the code is not custom or the device is offline, or the code
                        // equals this entry's code. With code 20 and label "bbl", entry 248
                        // becomes "bbl" and entry 249 is removed. With code 249 online, entry 249
                        // takes the label. An empty label removes every custom entry.
                        if (!string.IsNullOrEmpty(customUnitLabel) &&
                            (((Device3051SMV.Instance.TotalizerUnitCode.Value != 248 &&
                               Device3051SMV.Instance.TotalizerUnitCode.Value != 249) ||
                              !Device3051SMV.Instance.IsOnline) &&
                             totalizerUnits[customIdx].Second == 248 ||
                             Device3051SMV.Instance.TotalizerUnitCode.Value == totalizerUnits[customIdx].Second))
                        {
                            totalizerUnits[customIdx].First = customUnitLabel;
                            // ResetBindings tells bound controls to re-read the whole list,
                            // because changing First on an existing item is not an add or remove
                            // the BindingList reports on its own.
                            totalizerUnits.ResetBindings();
                            continue;
                        }
                    }

                    // Reached when either test fails, so the unlabeled "Custom" entry never stays
                    // in the list.
                    totalizerUnits.RemoveAt(customIdx);
                }
            }
        }
        private void DevicePropertyChanged_Totalizer()
        {
            // A selection change rebuilds the lists before raising the Ids, so bound controls
            // re-read the new lists together with the new unit text.
            Device3051SMV.Instance.TotalizerSelection.PropertyChanged +=
                (a, e) =>
                {
                    Init_Totalizer();
                    OnPropertyChanged(IdTotalizerSelection);
                    OnPropertyChanged(IdTotalizerUnit);
                };

            // A flow output change also rebuilds the lists, since Mass and Volume use different
            // unit enums.
            Device3051SMV.Instance.FlowRateOutput.PropertyChanged +=
                (a, e) =>
                {
                    Init_Totalizer();
                    OnPropertyChanged(IdTotalizerUnit);
                };

            // A unit code change only refreshes the displayed unit; the lists stay as they are,
            // even though the cleanup loop depends on the code.
            Device3051SMV.Instance.TotalizerUnitCode.PropertyChanged +=
                (a, e) => { OnPropertyChanged(IdTotalizerUnit); };


            // Raises the totalizer status Id plus that of each variable-map slot set to Totalizer.
            Device3051SMV.Instance.TotalizerStatusCode.PropertyChanged +=
                (a, e) =>
                {
                    OnPropertyChanged(IdTotalizerStatus);
                    if (Device3051SMV.Instance.VarMapPrimary.Value ==
                        DeviceVariableCode.Totalizer)
                    {
                        OnPropertyChanged(IdVarMapPrimaryStatus);
                    }
                    if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.Totalizer)
                    {
                        OnPropertyChanged(IdVarMap2Status);
                    }
                    if (Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.Totalizer)
                    {
                        OnPropertyChanged(IdVarMap3Status);
                    }
                    if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.Totalizer)
                    {
                        OnPropertyChanged(IdVarMap4Status);
                    }
                };

            Device3051SMV.Instance.TotalizerModeCode.PropertyChanged +=
                (a, e) =>
                {
                    OnPropertyChanged(IdTotalizerMode);
                };
            Device3051SMV.Instance.TotalizerCustomUnitLabel.PropertyChanged +=
                (sender, args) =>
                {
                    // Online, the rebuild waits for the OldValue notification, matching the unit
                    // getters that read OldValue when online. Offline, the Changed notification
                    // triggers it. Other property names on the label are ignored.
                    if (args.PropertyName == DeviceProperty<string>.IdOldValue ||
                        (!Device3051SMV.Instance.IsOnline && args.PropertyName == DeviceProperty<string>.IdChanged))
                    {
                        Init_Totalizer();
                        OnPropertyChanged(IdTotalizerUnit);
                    }
                };

        }


        /// <summary>
        /// The same list instances are edited by Init_Totalizer, so bound controls see the rebuilt
        /// entries through these references.
        /// </summary>
        public BindingList<Pair<string, int>> TotalizerUnits { get { return totalizerUnits; } }
        public BindingList<Pair<string, int>> TotalizerCustomUnits { get { return totalizerCustomUnits; } }
        public BindingList<Pair<string, TotalFlowControl?>> TotalizerModes { get { return totalizerModes; } }

        /// <summary>
        /// Uses the online OldValue / offline Value unit code, mapped through totalizerUnitMap.
        /// </summary>
        public string TotalizerUnit
        {
            get
            {
                string unit = GetUnit(
                    Device3051SMV.Instance.IsOnline ?
                        Device3051SMV.Instance.TotalizerUnitCode.OldValue :
                        Device3051SMV.Instance.TotalizerUnitCode.Value, totalizerUnitMap);

                // A code that maps to the generic custom text is shown with the device's custom
                // label instead, or with Resources.NoUnitSet when that label is null or empty.
                if (unit == Resources.CustomUnit)
                {
                    string custom = Device3051SMV.Instance.TotalizerCustomUnitLabel.Value;
                    unit = !string.IsNullOrEmpty(custom) ? custom : Resources.NoUnitSet;
                }

                return unit;
            }
        }

        /// <summary>
        /// The selection text uses the current Value through flowSelectMap, whether or not the
        /// device is online.
        /// </summary>
        public string TotalizerSelection
        {
            get
            {
                return AccessNullable(
                    Device3051SMV.Instance.TotalizerSelection.Value,
                    flowSelectMap);
            }
        }

        public string TotalizerStatus
        {
            get
            {
                return AccessNullable(
                    Device3051SMV.Instance.TotalizerStatusCode.Value,
                    variableStatusMap);
            }
        }

        /// <summary>
        /// TotalizerMode and TotalizerControl read the same TotalizerModeCode but look it up in
        /// different maps, totalizerModeMap here and totalizerControlMap below.
        /// </summary>
        public string TotalizerMode
        {
            get
            {
                return AccessNullable(
                    Device3051SMV.Instance.TotalizerModeCode.Value,
                    totalizerModeMap);
            }
        }

        /// <summary>
        /// totalizerControlMap is also the map behind the TotalizerModes list, so this text matches
        /// the entries offered there.
        /// </summary>
        public string TotalizerControl
        {
            get
            {
                return AccessNullable(
                    Device3051SMV.Instance.TotalizerModeCode.Value,
                    totalizerControlMap);
            }
        }
    }
}
