/*
 * Exposes the values of the Device3051SMV singleton as display strings, LED bitmaps and option
 * lists that Windows Forms controls can bind to. Each section pairs an Init_ method, which fills
 * the BindingList option sets from enums or fixed entries, with a DevicePropertyChanged_ method
 * that subscribes to device value changes and re-raises them through OnPropertyChanged under this
 * class's property ids. The getters cache nothing: each read goes back to the current device value
 * and converts it with Access or AccessNullable and a lookup map. InitFlowRate builds the flow
 * rate unit lists from the device's flow output kind, then keeps, relabels or drops the custom
 * unit entries.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages
{
    public partial class DeviceGuiHelpers : INotifyPropertyChanged
    {
        #region Identification

        /// <summary>
        /// Nothing to prepare here, since the identification properties only have getters and no
        /// option lists.
        /// </summary>
        private static void Init_Identification()
        {
        }

        /// <summary>
        /// Hook up the model so that changes don't require reassigning object properties on every update
        /// </summary>
        private void DevicePropertyChanged_Identification()
        {
            // Each handler ignores its sender and arguments and raises the change under the
            // matching property id, so a bound control calls the getter again and reads the
            // device's new value.
            Device3051SMV.Instance.IdentificationManufacturer.PropertyChanged += (a, e) => OnPropertyChanged(IdIdentificationManafucturer);
            Device3051SMV.Instance.IdentificationModel.PropertyChanged += (a, e) => OnPropertyChanged(IdIdentificationModel);
            Device3051SMV.Instance.IdentificationWriteProtect.PropertyChanged += (a, e) => OnPropertyChanged(IdIdentificationWriteProtect);
        }

        /// <summary>
        /// Gets the value of the manufacturer code
        /// </summary>
        public string IdentificationManafucturer { get { return AccessNullable(Device3051SMV.Instance.IdentificationManufacturer.Value, manufacturerMap); } }

        /// <summary>
        /// Gets the value of the model code
        /// </summary>
        public string IdentificationModel { get { return AccessNullable(Device3051SMV.Instance.IdentificationModel.Value, deviceMap); } }

        /// <summary>
        /// Gets the state of the write protect configuration for the device
        /// </summary>
        public string IdentificationWriteProtect { get { return AccessNullable(Device3051SMV.Instance.IdentificationWriteProtect.Value, switchMap); } }

        #endregion

        #region CommunicationSetup

        /// <summary>
        /// Fills the communication option lists. Each list is built from an enum through the same
        /// map that the matching getter below uses for the current value, so a control's choices
        /// and its selected text share labels.
        /// </summary>
        private void Init_CommSetup()
        {
            EnumToListOfPairs(typeof(ModeSelect), modeMap, commLoopModeOptions);

            EnumToListOfPairs(typeof(SwitchState), switchMap, commBurstEnableOptions);

            // PresetCommandOne goes in the same argument that carries the excluded codes for the
            // slot lists below, so it is left out of the burst command choices.
            EnumToListOfPairs(typeof(BurstCommandNumber), burstCommandMap, commBurstOptions, new BurstCommandNumber?[] { BurstCommandNumber.PresetCommandOne });

            // Each burst slot gets its own list that excludes Field251, FlowRate and Reserved.
            // Separate lists let each slot's control keep its own selection.
            EnumToListOfPairs(typeof(DeviceVariableCode), DeviceVariableMap, commBurstSlot0Options, new DeviceVariableCode?[] { DeviceVariableCode.Field251, DeviceVariableCode.FlowRate, DeviceVariableCode.Reserved });
            EnumToListOfPairs(typeof(DeviceVariableCode), DeviceVariableMap, commBurstSlot1Options, new DeviceVariableCode?[] { DeviceVariableCode.Field251, DeviceVariableCode.FlowRate, DeviceVariableCode.Reserved });
            EnumToListOfPairs(typeof(DeviceVariableCode), DeviceVariableMap, commBurstSlot2Options, new DeviceVariableCode?[] { DeviceVariableCode.Field251, DeviceVariableCode.FlowRate, DeviceVariableCode.Reserved });
            EnumToListOfPairs(typeof(DeviceVariableCode), DeviceVariableMap, commBurstSlot3Options, new DeviceVariableCode?[] { DeviceVariableCode.Field251, DeviceVariableCode.FlowRate, DeviceVariableCode.Reserved });
        }
        /// <summary>
        /// Only the burst enable value is wired to change notification in this method; the slot,
        /// loop mode, burst command and LCD getters are not re-raised here.
        /// </summary>
        private void DevicePropertyChanged_CommSetup()
        {
            Device3051SMV.Instance.CommBurstEnable.PropertyChanged += (a, e) => OnPropertyChanged(IdCommBurstEnable);
        }

        /// <summary>
        /// Each slot pairs its own option list with a getter that converts the slot's current
        /// device code to its label through DeviceVariableMap.
        /// </summary>
        public BindingList<Pair<string, DeviceVariableCode?>> CommBurstSlot0Options { get { return commBurstSlot0Options; } }
        public string CommBurstSlot0Option { get { return AccessNullable(Device3051SMV.Instance.CommBurstSlot0.Value, DeviceVariableMap); } }

        public BindingList<Pair<string, DeviceVariableCode?>> CommBurstSlot1Options { get { return commBurstSlot1Options; } }
        public string CommBurstSlot1Option { get { return AccessNullable(Device3051SMV.Instance.CommBurstSlot1.Value, DeviceVariableMap); } }

        public BindingList<Pair<string, DeviceVariableCode?>> CommBurstSlot2Options { get { return commBurstSlot2Options; } }
        public string CommBurstSlot2Option { get { return AccessNullable(Device3051SMV.Instance.CommBurstSlot2.Value, DeviceVariableMap); } }

        public BindingList<Pair<string, DeviceVariableCode?>> CommBurstSlot3Options { get { return commBurstSlot3Options; } }
        public string CommBurstSlot3Option { get { return AccessNullable(Device3051SMV.Instance.CommBurstSlot3.Value, DeviceVariableMap); } }

        public BindingList<Pair<string, ModeSelect?>> CommLoopModeOptions { get { return commLoopModeOptions; } }
        public string CommLoopMode { get { return AccessNullable(Device3051SMV.Instance.CommLoopMode.Value, modeMap); } }

        public BindingList<Pair<string, SwitchState?>> CommBurstEnableOptions { get { return commBurstEnableOptions; } }

        public BindingList<Pair<string, BurstCommandNumber?>> CommBurstOptions { get { return commBurstOptions; } }
        public string CommBurstOption { get { return AccessNullable(Device3051SMV.Instance.CommBurstOption.Value, burstCommandMap); } }

        public string CommBurstEnable { get { return AccessNullable(Device3051SMV.Instance.CommBurstEnable.Value, switchMap); } }

        /// <summary>
        /// The LCD getters call Access rather than AccessNullable, and all share lcdMap, so the
        /// same map converts each LCD variable's value to text.
        /// </summary>
        public string LcdDifferentialPressure { get { return Access(Device3051SMV.Instance.LcdDiffPress.Value, lcdMap); } }
        public string LcdAbsolutePressure { get { return Access(Device3051SMV.Instance.LcdAbsolutePress.Value, lcdMap); } }
        public string LcdGasePressure { get { return Access(Device3051SMV.Instance.LcdGagePress.Value, lcdMap); } }
        public string LcdProcessTemperature { get { return Access(Device3051SMV.Instance.LcdProcessTemp.Value, lcdMap); } }
        public string LcdModuleTemperature { get { return Access(Device3051SMV.Instance.LcdModuleTemp.Value, lcdMap); } }
        public string LcdFlowRate { get { return Access(Device3051SMV.Instance.LcdFlowRate.Value, lcdMap); } }
        public string LcdEnergyRate { get { return Access(Device3051SMV.Instance.LcdEnergyRate.Value, lcdMap); } }
        public string LcdTotalizer { get { return Access(Device3051SMV.Instance.LcdTotalizer.Value, lcdMap); } }
        public string LcdPercentOfRange { get { return Access(Device3051SMV.Instance.LcdOutputPercent.Value, lcdMap); } }
        #endregion

        #region AlarmSaturation

        /// <summary>
        /// Empty, like Init_Identification, because the alarm section has no option lists to fill.
        /// </summary>
        private static void Init_AlarmSatLevels()
        {
        }

        /// <summary>
        /// Re-raises only the alarm direction change, which AlarmDirectionMode converts through
        /// alarmDirectionMap.
        /// </summary>
        private void DevicePropertyChanged_AlarmSatLevels()
        {
            Device3051SMV.Instance.AlarmDirection.PropertyChanged += (a, e) => OnPropertyChanged(IdAlarmDirection);
        }

        public string AlarmDirectionMode { get { return AccessNullable(Device3051SMV.Instance.AlarmDirection.Value, alarmDirectionMap); } }
        #endregion

        #region MatlConstruction

        /// <summary>
        /// Fills the material option lists from their enums through the same maps the Matl getters
        /// below use. The remote seal count list is then built by hand, since its values are plain
        /// ints rather than members of an enum.
        /// </summary>
        private void Init_MatlConstruction()
        {
            EnumToListOfPairs(typeof(FlangeTypeCode), flangeTypeMap, matlConnectors);
            EnumToListOfPairs(typeof(FlangeMaterialCode), flangeMaterialMap, matlConnectorMaterials);
            EnumToListOfPairs(typeof(ORingMaterialCode), oRingMaterialMap, matlORingMaterials);
            EnumToListOfPairs(typeof(DrainVentMaterialCode), drainVentMaterialMap, matlDrainVentMaterials);
            EnumToListOfPairs(typeof(RemSealTypeCode), remSealTypeMap, matlRemSealTypes);
            EnumToListOfPairs(typeof(RemSealIsoMatCode), remSealIsoMatMap, matlRemSealIsoMaterials);
            EnumToListOfPairs(typeof(RemSealFillFluidCode), remSealFillFluidMap, matlRemSealFillFluids);

            // The four entries pair resource strings with the codes 1, 2, 251 and 253, and the
            // order of these Add calls is the order a bound control lists them in.
            matlRemSealNumbers.Add(new Pair<string, int?>(Properties.Resources.RemSealNumberCodeOne, 1));
            matlRemSealNumbers.Add(new Pair<string, int?>(Properties.Resources.RemSealNumberCodeTwo, 2));
            matlRemSealNumbers.Add(new Pair<string, int?>(Properties.Resources.RemSealNumberCodeNone, 251));
            matlRemSealNumbers.Add(new Pair<string, int?>(Properties.Resources.RemSealNumberCodeSpecial, 253));
        }

        /// <summary>
        /// Wires notification for the sensor description values and the four sensor presence flags;
        /// the connector, O-ring, drain vent and remote seal getters get no notification here.
        /// </summary>
        private void DevicePropertyChanged_MatlConstruction()
        {
            Device3051SMV.Instance.MatlSensorType.PropertyChanged += (a, e) => OnPropertyChanged(IdMatlSensorType);
            Device3051SMV.Instance.MatlSensorConfig.PropertyChanged += (a, e) => OnPropertyChanged(IdMatlSensorConfig);
            Device3051SMV.Instance.MatlIsolatorMaterial.PropertyChanged += (a, e) => OnPropertyChanged(IdMatlIsolatorMaterial);
            Device3051SMV.Instance.MatlFillFluid.PropertyChanged += (a, e) => OnPropertyChanged(IdMatlFillFluid);

            Device3051SMV.Instance.MatlSensorDP.PropertyChanged += (a, e) => OnPropertyChanged(IdMatlSensorDP);
            Device3051SMV.Instance.MatlSensorAP.PropertyChanged += (a, e) => OnPropertyChanged(IdMatlSensorAP);
            Device3051SMV.Instance.MatlSensorGP.PropertyChanged += (a, e) => OnPropertyChanged(IdMatlSensorGP);
            Device3051SMV.Instance.MatlSensorPT.PropertyChanged += (a, e) => OnPropertyChanged(IdMatlSensorPT);
        }

        /// <summary>
        /// Shows the green LED image when the flag is true and the gray one otherwise; the AP, GP
        /// and PT bitmaps below follow the same pattern.
        /// </summary>
        public Bitmap MatlSensorDP
        {
            get { return Device3051SMV.Instance.MatlSensorDP.Value ? Properties.Resources.ledgreen : Properties.Resources.ledgray; }
        }

        public Bitmap MatlSensorAP
        {
            get { return Device3051SMV.Instance.MatlSensorAP.Value ? Properties.Resources.ledgreen : Properties.Resources.ledgray; }
        }

        public Bitmap MatlSensorGP
        {
            get { return Device3051SMV.Instance.MatlSensorGP.Value ? Properties.Resources.ledgreen : Properties.Resources.ledgray; }
        }

        public Bitmap MatlSensorPT
        {
            get { return Device3051SMV.Instance.MatlSensorPT.Value ? Properties.Resources.ledgreen : Properties.Resources.ledgray; }
        }

        public string MatlSensorType { get { return AccessNullable(Device3051SMV.Instance.MatlSensorType.Value, sensorMap); } }
        public string MatlSensorConfig { get { return AccessNullable(Device3051SMV.Instance.MatlSensorConfig.Value, sensorConfigMap); } }
        public string MatlIsolatorMaterial { get { return AccessNullable(Device3051SMV.Instance.MatlIsolatorMaterial.Value, sensorIsolationMaterialMap); } }
        public string MatlFillFluid { get { return AccessNullable(Device3051SMV.Instance.MatlFillFluid.Value, sensorFillFluidMap); } }
        public string MatlProcessConn { get { return AccessNullable(Device3051SMV.Instance.MatlConnector.Value, flangeTypeMap); } }
        public string MatlProcessConnMaterial { get { return AccessNullable(Device3051SMV.Instance.MatlConnectorMaterial.Value, flangeMaterialMap); } }
        public string MatlORing { get { return AccessNullable(Device3051SMV.Instance.MatlORingMaterial.Value, oRingMaterialMap); } }
        public string MatlDrainVent { get { return AccessNullable(Device3051SMV.Instance.MatlDrainVentMaterial.Value, drainVentMaterialMap); } }
        /// <summary>
        /// The remote seal count is converted through the remSealNumber map, not through the
        /// matlRemSealNumbers list that Init_MatlConstruction fills.
        /// </summary>
        public string MatlNumberRemote { get { return AccessNullable(Device3051SMV.Instance.MatlRemSealNumber.Value, remSealNumber); } }
        public string MatlRemoteSeal { get { return AccessNullable(Device3051SMV.Instance.MatlRemSealType.Value, remSealTypeMap); } }
        public string MatlDiaphragm { get { return AccessNullable(Device3051SMV.Instance.MatlRemSealIsoMaterial.Value, remSealIsoMatMap); } }
        public string MatlSealFillFluid { get { return AccessNullable(Device3051SMV.Instance.MatlRemSealFillFluid.Value, remSealFillFluidMap); } }

        /// <summary>
        /// These read the same boolean flags as the LED bitmaps but turn them into text through
        /// matSensor with Access.
        /// </summary>
        public string MatlDPSensor { get { return Access(Device3051SMV.Instance.MatlSensorDP.Value, matSensor); } }
        public string MatlAPSensor { get { return Access(Device3051SMV.Instance.MatlSensorAP.Value, matSensor); } }
        public string MatlGPSensor { get { return Access(Device3051SMV.Instance.MatlSensorGP.Value, matSensor); } }
        public string MatlPTSensor { get { return Access(Device3051SMV.Instance.MatlSensorPT.Value, matSensor); } }

        /// <summary>
        /// Each list getter returns the same field instance on every read, so controls bound to it
        /// see the items added in Init_MatlConstruction.
        /// </summary>
        public BindingList<Pair<string, FlangeTypeCode?>> MatlConnectors { get { return matlConnectors; } }
        public BindingList<Pair<string, FlangeMaterialCode?>> MatlConnectorMaterials { get { return matlConnectorMaterials; } }
        public BindingList<Pair<string, ORingMaterialCode?>> MatlORingMaterials { get { return matlORingMaterials; } }
        public BindingList<Pair<string, DrainVentMaterialCode?>> MatlDrainVentMaterials { get { return matlDrainVentMaterials; } }
        public BindingList<Pair<string, int?>> MatlRemSealNumbers { get { return matlRemSealNumbers; } }
        public BindingList<Pair<string, RemSealTypeCode?>> MatlRemSealTypes { get { return matlRemSealTypes; } }
        public BindingList<Pair<string, RemSealIsoMatCode?>> MatlRemSealIsoMaterials { get { return matlRemSealIsoMaterials; } }
        public BindingList<Pair<string, RemSealFillFluidCode?>> MatlRemSealFillFluids { get { return matlRemSealFillFluids; } }

    #endregion

    // Flow rate Logic
    private void InitFlowRate()
        {
            // Picks the unit enum from the device's flow output. No value or mass flow uses
            // MassFlowUnit, volume flow uses VolumeFlowUnit, and any other output leaves all three
            // lists as they are. The lists are only appended to here.
            FlowOutput? temp = Device3051SMV.Instance.FlowRateOutput.Value;
            if (!temp.HasValue || temp == FlowOutput.MassFlowRate)
            {
                // flowRateUnits and flowRateExUnits leave out 251, while flowRateCustomUnits also
                // leaves out 248 and 249, the two codes that the custom unit loops below test for.
                EnumToListOfPairsInt(typeof(MassFlowUnit), flowRateUnitMap, flowRateUnits, new int[] { 251 });
                EnumToListOfPairsInt(typeof(MassFlowUnit), flowRateUnitMap, flowRateExUnits, new int[] { 251 });
                EnumToListOfPairsInt(typeof(MassFlowUnit), flowRateUnitMap, flowRateCustomUnits, new int[] { 251, 248, 249 });

                // Only the extended list gets these extra labels, each with its own fixed unit
                // code; flowRateUnits and flowRateCustomUnits keep just the enum members.
                flowRateExUnits.Add(new Pair<string, int>("MMCFD", 379));
                flowRateExUnits.Add(new Pair<string, int>("NM3/D", 377));
                flowRateExUnits.Add(new Pair<string, int>("NM3/M", 633));
                flowRateExUnits.Add(new Pair<string, int>("STOND", 339));
                flowRateExUnits.Add(new Pair<string, int>("STONH", 338));

                flowRateExUnits.Add(new Pair<string, int>("SCFD", 635));
                flowRateExUnits.Add(new Pair<string, int>("SCFH", 1147));
                flowRateExUnits.Add(new Pair<string, int>("SCFS", 2171));

                flowRateExUnits.Add(new Pair<string, int>("SM3/D", 496));
                flowRateExUnits.Add(new Pair<string, int>("KLB/H", 594));
                flowRateExUnits.Add(new Pair<string, int>("MSCFD", 4219));
                flowRateExUnits.Add(new Pair<string, int>("MSCFH", 8315));
            }
            else if (temp == FlowOutput.VolumeFlowRate)
            {
                EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateUnits, new int[] { 251 });
                EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateExUnits, new int[] { 251 });
                EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateCustomUnits, new int[] { 251, 248, 249 });

                // The same three lists for volume flow, with a shorter set of extra labels
                // appended to the extended list.
                flowRateExUnits.Add(new Pair<string, int>("BBL/M", 390));
                flowRateExUnits.Add(new Pair<string, int>("M3/D", 275));
                flowRateExUnits.Add(new Pair<string, int>("MM3/D", 531));
                flowRateExUnits.Add(new Pair<string, int>("MGALD", 491));
                flowRateExUnits.Add(new Pair<string, int>("ML/D", 394));
                flowRateExUnits.Add(new Pair<string, int>("KGALD", 747));
            }

            // Fallback for a device with no flow output whose mass flow list came out empty. The
            // exclusion array is every key of flowRateUnitMap with 248 replaced by 251, or with
            // 251 appended if 248 is absent. For example, keys {1, 248, 250} give {1, 251, 250}
            // and keys {1, 2} give {1, 2, 251}. So 248 is not excluded while 251 is, and only
            // flowRateUnits and flowRateExUnits are refilled.
            if (!temp.HasValue && flowRateUnits.Count == 0)
            {
                int[] temp2 = new int[flowRateUnitMap.Count];
                flowRateUnitMap.Keys.CopyTo(temp2, 0);
                int idx = -1;
                for (int i = 0; i < temp2.Length; i++)
                    if (temp2[i] == 248)
                    {
                        idx = i;
                        break;
                    }
                if (idx < 0)
                {
                    idx = temp2.Length;
                    Array.Resize(ref temp2, idx + 1);
                }
                temp2[idx] = 251;
                EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateUnits, temp2);
                EnumToListOfPairsInt(typeof(VolumeFlowUnit), flowRateUnitMap, flowRateExUnits, temp2);
            }

            // Walks backwards so RemoveAt does not shift entries still to be checked. Only entries
            // whose label equals the CustomUnit resource are touched, and each one is either
            // dropped or renamed to the device's custom unit label.
            for (int i = flowRateUnits.Count - 1; i >= 0; i--)
            {
                if (flowRateUnits[i].First == Properties.Resources.CustomUnit)
                {
                    string label;
                    // An entry is removed in any of three cases: the device code is 248 or above
                    // and its low byte differs from the entry's code; the device has no custom
                    // label; or the entry is neither the 248 entry (kept when the device code is
                    // not 248 or 249, or the device is offline) nor the one matching the device
                    // code. Device code 20 keeps only the 248 entry, and 249 keeps only the 249
                    // entry. label is set in the second test, which the else branch always
                    // reaches.
                    if (Device3051SMV.Instance.FlowRateUnitCode.Value >= 248 && (Device3051SMV.Instance.FlowRateUnitCode.Value & 255) != flowRateUnits[i].Second ||
                        string.IsNullOrEmpty(label = Device3051SMV.Instance.FlowRateCustomUnitLabel.Value) ||
                        !((Device3051SMV.Instance.FlowRateUnitCode.Value != 248 && Device3051SMV.Instance.FlowRateUnitCode.Value != 249 || !Device3051SMV.Instance.IsOnline) && flowRateUnits[i].Second == 248 || Device3051SMV.Instance.FlowRateUnitCode.Value == flowRateUnits[i].Second))
                        flowRateUnits.RemoveAt(i);
                    else
                    {
                        // ResetBindings raises a list reset, so bound controls pick up the renamed
                        // entry.
                        flowRateUnits[i].First = label;
                        flowRateUnits.ResetBindings();
                    }
                }
            }
            // Same filtering for the extended list, except that the first test drops an entry only
            // when the device code is exactly 248 or 249 and differs from it, with no low-byte
            // comparison. With device code 300, this test passes over the 248 entry, while the
            // flowRateUnits test removes that entry because 300 & 255 is 44.
            for (int i = flowRateExUnits.Count - 1; i >= 0; i--)
            {
                if (flowRateExUnits[i].First == Properties.Resources.CustomUnit)
                {
                    string label;
                    if ((Device3051SMV.Instance.FlowRateUnitCode.Value == 248 || Device3051SMV.Instance.FlowRateUnitCode.Value == 249) && Device3051SMV.Instance.FlowRateUnitCode.Value != flowRateExUnits[i].Second ||
                        string.IsNullOrEmpty(label = Device3051SMV.Instance.FlowRateCustomUnitLabel.Value) ||
                        !((Device3051SMV.Instance.FlowRateUnitCode.Value != 248 && Device3051SMV.Instance.FlowRateUnitCode.Value != 249 || !Device3051SMV.Instance.IsOnline) && flowRateExUnits[i].Second == 248 || Device3051SMV.Instance.FlowRateUnitCode.Value == flowRateExUnits[i].Second))
                        flowRateExUnits.RemoveAt(i);
                    else
                    {
                        flowRateExUnits[i].First = label;
                        flowRateExUnits.ResetBindings();
                    }
                }
            }
        }
    }
}
