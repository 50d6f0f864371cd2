/*
 * Keeps a Device3051SMV model and the instrument reached through hart3051 in step, one group of
 * settings per method. Most groups follow the same shape. A device read sits in a loop that
 * repeats while ProcessDevLoadException or ProcessUploadException returns true, and each model
 * property that is not Changed then takes the device value through Set. Changed properties are
 * written inside DoUploadAction or DoDevLoadAction and committed only after the write returns.
 * Between steps progressPercent is advanced and ThrowIfCanceled is called, so a refresh can be
 * cancelled between groups. Methods taking DeviceStaticData use its Status bits, which
 * LoadStaticData fills from StaticData, to decide which pressure and temperature groups apply.
 */
using System;
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;

namespace Velledex.EA.Communication
{
    public partial class Smv3051HartDeviceLogic: IDisposable
    {
        /// <summary>
        /// Merges the three process-connector material fields between the model and sData. A
        /// property marked Changed with a value overwrites the sData field. Otherwise the property
        /// is given the sData value through Set, so these are the values UploadStaticDataSet1
        /// sends.
        /// </summary>
        private static void UpdateStaticDataSet1(Device3051SMV device, DeviceStaticData sData)
        {
            // A Changed property whose Value is null falls to the else branch, so it is given the
            // sData value instead of leaving sData untouched.
            if (device.MatlConnector.Changed && device.MatlConnector.Value.HasValue)
                sData.ProcessConnector = device.MatlConnector.Value.Value;
            else
                device.MatlConnector.Set(sData.ProcessConnector);
            if (device.MatlConnectorMaterial.Changed && device.MatlConnectorMaterial.Value.HasValue)
                sData.ProcessConnectorMaterial = device.MatlConnectorMaterial.Value.Value;
            else
                device.MatlConnectorMaterial.Set(sData.ProcessConnectorMaterial);
            if (device.MatlORingMaterial.Changed && device.MatlORingMaterial.Value.HasValue)
                sData.ORingMaterial = device.MatlORingMaterial.Value.Value;
            else
                device.MatlORingMaterial.Set(sData.ORingMaterial);
        }

        /// <summary>
        /// Writes the five drain-vent and remote-seal fields of sData to the device in one
        /// SetStaticDataSet2 call, then commits the matching properties. Because the commits follow
        /// the call, a write that ends in a CommunicationException leaves all five properties
        /// uncommitted.
        /// </summary>
        private DeviceReturnCodes UploadStaticDataSet2(Device3051SMV device, DeviceStaticData sData)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            while (true)
            {
                try
                {
                    hart3051.SetStaticDataSet2(sData.DrainVentMaterial, sData.RemoteSealType, sData.RemoteSealFillFluid, sData.DiaphragmMaterial, sData.RemoteSealNumber);
                    device.MatlDrainVentMaterial.Commit();
                    device.MatlRemSealType.Commit();
                    device.MatlRemSealFillFluid.Commit();
                    device.MatlRemSealIsoMaterial.Commit();
                    device.MatlRemSealNumber.Commit();
                    break;
                }
                catch (CommunicationException ex)
                {
                    // ProcessUploadException chooses between retrying and giving up. True
                    // re-enters the loop and repeats the same write with the same sData values.
                    // False adds the Error flag and leaves the loop without committing.
                    if (ProcessUploadException(ex))
                        continue;
                    errors |= DeviceReturnCodes.Error;
                    break;
                }
            }
            return errors;
        }

        /// <summary>
        /// Same retry-and-commit shape as UploadStaticDataSet2, for the three values
        /// UpdateStaticDataSet1 merges: connector, connector material and O-ring material.
        /// </summary>
        private DeviceReturnCodes UploadStaticDataSet1(Device3051SMV device, DeviceStaticData sData)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            while (true)
            {
                try
                {
                    hart3051.SetStaticDataSet1(sData.ProcessConnector, sData.ProcessConnectorMaterial, sData.ORingMaterial);
                    device.MatlConnector.Commit();
                    device.MatlConnectorMaterial.Commit();
                    device.MatlORingMaterial.Commit();
                    break;
                }
                catch (CommunicationException ex)
                {
                    if (ProcessUploadException(ex))
                        continue;
                    errors |= DeviceReturnCodes.Error;
                    break;
                }
            }
            return errors;
        }

        /// <summary>
        /// Reads StaticData into sData, and the ref lets the caller see the new object. The method
        /// then copies the module codes and Status bits into the model, retrying through
        /// ProcessDevLoadException. If the StaticData read itself finally fails, sData keeps what
        /// the caller passed in and Error is returned.
        /// </summary>
        private DeviceReturnCodes LoadStaticData(Device3051SMV device, ref DeviceStaticData sData)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    // Every retry reads StaticData again, so a retried pass repeats all the Set
                    // calls from a fresh object.
                    sData = this.StaticData;
                    // The raw module fields are cast straight to the code enums with no range
                    // check, so an unlisted number becomes an unnamed enum value.
                    device.MatlSensorType.Set((SensorCode)sData.ModuleType);
                    device.MatlSensorConfig.Set((SensorConfigCode)sData.ModuleConfigurationType);
                    device.MatlIsolatorMaterial.Set((SensorIsolatorMaterialCode)sData.ModuleIsolatorMaterial);
                    device.MatlFillFluid.Set((SensorFillFluidCode)sData.ModuleFillFluid);
                    // Each sensor flag is one bit of Status. For example, a Status holding the
                    // DiffPress and ProcessTemp bits sets MatlSensorDP and MatlSensorPT true and
                    // MatlSensorAP and MatlSensorGP false.
                    device.MatlSensorAP.Set((sData.Status & StatusOptions.StaticPress) != 0);
                    device.MatlSensorDP.Set((sData.Status & StatusOptions.DiffPress) != 0);
                    device.MatlSensorGP.Set((sData.Status & StatusOptions.GagePress) != 0);
                    device.MatlSensorPT.Set((sData.Status & StatusOptions.ProcessTemp) != 0);
                    // AuxStatusDataStatus receives the whole Status value, while the four flags
                    // above hold only single bits taken from it.
                    device.AuxStatusDataStatus.Set(sData.Status);
                    sData.SetHart(null); // Needed to avoid having uncommitted DD readings.
                    break;
                }
                catch (CommunicationException ex)
                {
                    if (ProcessDevLoadException(ex))
                        continue;
                    errors |= DeviceReturnCodes.Error;
                    break;
                }
            }

            return errors;
        }

        /// <summary>
        /// Refreshes temperature settings in two independent blocks gated by sData.Status. The
        /// first handles process temperature damping and trim points when the ProcessTemp bit is
        /// set. The second reads module temperature limits when any pressure bit is set. Progress
        /// advances by two when ProcessTemp is set and by one otherwise.
        /// </summary>
        private DeviceReturnCodes RefreshTemperature(Device3051SMV device, DeviceStaticData sData)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            if ((sData.Status & StatusOptions.ProcessTemp) != 0)
            {
                // A changed damping value is written for the ProcessTemp device variable, and the
                // float cast narrows the stored value before it is sent.
                if (device.ProcessTempDamping.Changed && device.ProcessTempDamping.Value.HasValue)
                {
                    errors |= this.DoUploadAction(delegate()
                    {
                        this.SetDeviceVariableDampingValue(DeviceVariableCode.ProcessTemp, (float)device.ProcessTempDamping.Value.Value);
                        device.ProcessTempDamping.Commit();
                    });
                }
                ++progressPercent;
                ThrowIfCanceled();
                // Trim points are read only when at least one trim property is unchanged, and only
                // the unchanged ones are filled, so a pending edit is not overwritten. For
                // example, with the lower trim changed and the upper unchanged,
                // GetDeviceVariableTrimPoints runs and only ProcessTempUpperTrim is Set.
                if (!device.ProcessTempLowerTrim.Changed || !device.ProcessTempUpperTrim.Changed)
                {
                    errors |= this.DoDevLoadAction(delegate()
                    {
                        TrimPoints tPoints = this.GetDeviceVariableTrimPoints(DeviceVariableCode.ProcessTemp);
                        if (!device.ProcessTempLowerTrim.Changed)
                            device.ProcessTempLowerTrim.Set(tPoints.LowerTrim);
                        if (!device.ProcessTempUpperTrim.Changed)
                            device.ProcessTempUpperTrim.Set(tPoints.UpperTrim);
                    });
                }
            }
            ++progressPercent;
            ThrowIfCanceled();

            // Runs when Status has at least one of the GagePress, StaticPress or DiffPress bits,
            // so a module with only ProcessTemp set skips it.
            if ((sData.Status & (StatusOptions.GagePress | StatusOptions.StaticPress | StatusOptions.DiffPress)) != 0)
            {
                VariableInformation deviceVariableInfo;
                // Unlike the other loops, a failure here that is not retried returns at once, so
                // ModuleTempUSL and ModuleTempLSL keep their previous values.
                while (true)
                {
                    try
                    {
                        // We need to read again because the module temperature may not be loadable with the initial read operation.
                        deviceVariableInfo = this.GetDeviceVariableInformation(DeviceVariableCode.SensorTemp);
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessDevLoadException(ex))
                            continue;
                        errors |= DeviceReturnCodes.Error;
                        return errors;
                    }
                }
                device.ModuleTempUSL.Set(deviceVariableInfo.UpperSensorLimit);
                device.ModuleTempLSL.Set(deviceVariableInfo.LowerSensorLimit);
            }

            return errors;
        }

        /// <summary>
        /// Syncs the four variable-map slots, then the analog output range and alarm direction. If
        /// the assignment read fails, a new VariableAssignmentsCollection built on this object
        /// stands in, so the slots still have something to merge with, and Error stays in the
        /// result.
        /// </summary>
        private DeviceReturnCodes RefreshVariableAssignments(Device3051SMV device)
        {
            UnitsCode unit;
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            unit = new UnitsCode();

            VariableAssignmentsCollection vac = null;
            while (true)
            {
                try
                {
                    vac = this.VariableAssignments;
                    break;
                }
                catch (CommunicationException ex)
                {
                    if (ProcessDevLoadException(ex))
                        continue;
                    errors |= DeviceReturnCodes.Error;
                    break;
                }
            }
            if (vac == null)
                vac = new VariableAssignmentsCollection(this);

            ++progressPercent;
            ThrowIfCanceled();
            // Upload the information to the device or assign the memory into the registers.
            vac.UpdateDevice = false;
            // Slot indexes follow the property order: VarMapPrimary is index 0, VarMap2 index 1,
            // VarMap3 index 2 and VarMap4 index 3. A changed slot with a value goes into vac, and
            // otherwise the property takes the slot read from the device.
            if (device.VarMapPrimary.Changed && device.VarMapPrimary.Value.HasValue)
                vac[0] = device.VarMapPrimary.Value.Value;
            else
                device.VarMapPrimary.Set(vac[0]);
            if (device.VarMap2.Changed && device.VarMap2.Value.HasValue)
                vac[1] = device.VarMap2.Value.Value;
            else
                device.VarMap2.Set(vac[1]);
            if (device.VarMap3.Changed && device.VarMap3.Value.HasValue)
                vac[2] = device.VarMap3.Value.Value;
            else
                device.VarMap3.Set(vac[2]);
            if (device.VarMap4.Changed && device.VarMap4.Value.HasValue)
                vac[3] = device.VarMap4.Value.Value;
            else
                device.VarMap4.Set(vac[3]);
            // The whole collection is written when any one slot is Changed, so unchanged slots are
            // sent with the values just read back. The four commits sit after the setter inside
            // the delegate, so they run only if the setter returns normally.
            if (device.VarMapPrimary.Changed || device.VarMap2.Changed || device.VarMap3.Changed || device.VarMap4.Changed)
            {
                // The order matters, the first one is the slot zero.
                errors |= this.DoUploadAction(delegate()
                {
                    this.VariableAssignments = vac;
                    device.VarMapPrimary.Commit();
                    device.VarMap2.Commit();
                    device.VarMap3.Commit();
                    device.VarMap4.Commit();
                });
            }

            ThrowIfCanceled();

            // ReadDeviceInformation runs before the range and alarm steps, which read
            // PrimaryVariableRanges and AnalogAlarmDirection right after it.
            errors |= this.DoDevLoadAction(this.ReadDeviceInformation);
            ThrowIfCanceled();
            // Unchanged range ends take the device's primary variable minimum and maximum, and
            // changed ends keep the model's values.
            if (!device.AnalogOutputLowerRange.Changed)
                device.AnalogOutputLowerRange.Set(this.PrimaryVariableRanges.MinimumValue);
            if (!device.AnalogOutputUpperRange.Changed)
                device.AnalogOutputUpperRange.Set(this.PrimaryVariableRanges.MaximumValue);

            // Alarm direction is always overwritten from the device, and this method never writes
            // it.
            device.AlarmDirection.Set(this.AnalogAlarmDirection);

            // The range is written only when at least one end changed and both ends hold values,
            // since RangeValues takes both together. For example, a changed lower value of 0 with
            // an upper value of null skips the upload and leaves both ends uncommitted.
            if ((device.AnalogOutputLowerRange.Changed || device.AnalogOutputUpperRange.Changed) && device.AnalogOutputLowerRange.Value.HasValue && device.AnalogOutputUpperRange.Value.HasValue)
            {
                errors |= this.DoUploadAction(delegate()
                {
                    // The unit sent with the range is always UserPrimaryVariableUnits, not a unit
                    // held by the model.
                    unit.Unit = Smv3051HartDeviceLogic.UserPrimaryVariableUnits;
                    RangeValues tRange = new RangeValues(unit, (float)device.AnalogOutputLowerRange.Value.Value, (float)device.AnalogOutputUpperRange.Value.Value);
                    this.PrimaryVariableRanges = tRange;
                    device.AnalogOutputLowerRange.Commit();
                    device.AnalogOutputUpperRange.Commit();
                });
            }

            return errors;
        }

        /// <summary>
        /// Copies the limit properties of the chosen primary variable into the VarMapPrimary limit
        /// properties. For example, GagePress copies the StaticPressGage LSL, USL and minimum span.
        /// Totalizer sets only LSL and USL, leaving VarMapPrimaryMinimumSpan as it was, and a code
        /// with no case changes nothing.
        /// </summary>
        private static void UpdateSensorLimitsAndSpan(Device3051SMV device, DeviceVariableCode primaryVariable)
        {
            switch (primaryVariable)
            {
                // StaticPress reads the absolute pressure limits, while GagePress below reads the
                // gage ones.
                case DeviceVariableCode.StaticPress:
                    device.VarMapPrimaryLSL.Set(device.StaticPressAbsoluteLSL.Value);
                    device.VarMapPrimaryUSL.Set(device.StaticPressAbsoluteUSL.Value);
                    device.VarMapPrimaryMinimumSpan.Set(device.StaticPressAbsoluteMinimumSpan.Value);
                    break;
                case DeviceVariableCode.DiffPress:
                    device.VarMapPrimaryLSL.Set(device.DiffPressLSL.Value);
                    device.VarMapPrimaryUSL.Set(device.DiffPressUSL.Value);
                    device.VarMapPrimaryMinimumSpan.Set(device.DiffPressMinimumSpan.Value);
                    break;
                case DeviceVariableCode.EnergyRate:
                    device.VarMapPrimaryLSL.Set(device.EnergyRateLSL.Value);
                    device.VarMapPrimaryUSL.Set(device.EnergyRateUSL.Value);
                    device.VarMapPrimaryMinimumSpan.Set(device.EnergyRateMinimumSpan.Value);
                    break;
                case DeviceVariableCode.FlowRate:
                    device.VarMapPrimaryLSL.Set(device.FlowRateLSL.Value);
                    device.VarMapPrimaryUSL.Set(device.FlowRateUSL.Value);
                    device.VarMapPrimaryMinimumSpan.Set(device.FlowRateMinimumSpan.Value);
                    break;
                case DeviceVariableCode.GagePress:
                    device.VarMapPrimaryLSL.Set(device.StaticPressGageLSL.Value);
                    device.VarMapPrimaryUSL.Set(device.StaticPressGageUSL.Value);
                    device.VarMapPrimaryMinimumSpan.Set(device.StaticPressGageMinimumSpan.Value);
                    break;
                case DeviceVariableCode.ProcessTemp:
                    device.VarMapPrimaryLSL.Set(device.ProcessTempLSL.Value);
                    device.VarMapPrimaryUSL.Set(device.ProcessTempUSL.Value);
                    device.VarMapPrimaryMinimumSpan.Set(device.ProcessTempMinimumSpan.Value);
                    break;
                case DeviceVariableCode.Totalizer:
                    device.VarMapPrimaryLSL.Set(device.TotalizerLSL.Value);
                    device.VarMapPrimaryUSL.Set(device.TotalizerUSL.Value);
                    break;
            }
        }

        /// <summary>
        /// Syncs the four burst variable slots, the burst command and the burst enable switch,
        /// advancing progress three times. If the read fails, a new BurstConfiguration stands in,
        /// so unchanged slots and the command then take whatever that object holds.
        /// </summary>
        private DeviceReturnCodes RefreshBirstConfiguration(Device3051SMV device)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            // Retreive burst configuration from the device.
            BurstConfiguration burstConfig = null;
            while (true)
            {
                try
                {
                    burstConfig = this.BurstModeConfiguration;
                    // The read configuration stays detached from the connection until the
                    // BurstModeCommand upload below reattaches it.
                    burstConfig.SetHart(null);
                    break;
                }
                catch (CommunicationException ex)
                {
                    if (ProcessDevLoadException(ex))
                        continue;
                    errors |= DeviceReturnCodes.Error;
                    break;
                }
            }

            if (burstConfig == null)
                burstConfig = new BurstConfiguration();

            ++progressPercent;
            ThrowIfCanceled();
            // Upload the information to the device or assign the memory into the registers.
            if (!device.CommBurstSlot0.Changed)
                device.CommBurstSlot0.Set(burstConfig.BurstVariableSlots[0]);
            if (!device.CommBurstSlot1.Changed)
                device.CommBurstSlot1.Set(burstConfig.BurstVariableSlots[1]);
            if (!device.CommBurstSlot2.Changed)
                device.CommBurstSlot2.Set(burstConfig.BurstVariableSlots[2]);
            if (!device.CommBurstSlot3.Changed)
                device.CommBurstSlot3.Set(burstConfig.BurstVariableSlots[3]);
            // The upload needs at least one changed slot and all four slots holding values, since
            // SetBurstDeviceVariables gets all four at once in an array ordered from slot 0 to
            // slot 3.
            if ((device.CommBurstSlot0.Changed || device.CommBurstSlot1.Changed || device.CommBurstSlot2.Changed || device.CommBurstSlot3.Changed) &&
                device.CommBurstSlot0.Value.HasValue && device.CommBurstSlot1.Value.HasValue && device.CommBurstSlot2.Value.HasValue && device.CommBurstSlot3.Value.HasValue)
            {
                errors |= this.DoUploadAction(delegate()
                {
                    DeviceVariableCode[] dVars = new DeviceVariableCode[]
                        {
                            device.CommBurstSlot0.Value.Value, device.CommBurstSlot1.Value.Value,
                            device.CommBurstSlot2.Value.Value, device.CommBurstSlot3.Value.Value
                        };
                    hart3051.SetBurstDeviceVariables(dVars);
                    device.CommBurstSlot0.Commit();
                    device.CommBurstSlot1.Commit();
                    device.CommBurstSlot2.Commit();
                    device.CommBurstSlot3.Commit();
                });
            }

            ++progressPercent;
            ThrowIfCanceled();
            // The configuration is reattached to hart3051 before the BurstModeCommand setter runs
            // inside the upload. When the option is unchanged or empty, the command read earlier
            // is copied into the model instead.
            if (device.CommBurstOption.Changed && device.CommBurstOption.Value.HasValue)
            {
                burstConfig.SetHart(hart3051);
                errors |= this.DoUploadAction(delegate()
                {
                    burstConfig.BurstModeCommand = device.CommBurstOption.Value.Value;
                    device.CommBurstOption.Commit();
                });
            }
            else
                device.CommBurstOption.Set(burstConfig.BurstModeCommand);

            ++progressPercent;
            ThrowIfCanceled();
            // Burst enable is either written or read, never both. A changed switch sets BurstMode
            // true only for SwitchState.On, and an unchanged one is loaded through a separate
            // device read rather than from burstConfig.
            if (device.CommBurstEnable.Changed)
                errors |= this.DoUploadAction(delegate()
                {
                    this.BurstMode = device.CommBurstEnable.Value == SwitchState.On;
                    device.CommBurstEnable.Commit();
                });
            else
                errors |= this.DoDevLoadAction(delegate()
                {
                    device.CommBurstEnable.Set(this.BurstMode ? SwitchState.On : SwitchState.Off);
                });


            return errors;
        }

        /// <summary>
        /// Syncs the LCD screen selections as one bit mask. If any of the nine Lcd properties is
        /// Changed, the mask is built from all nine current values and uploaded through
        /// LcdAssignments. Otherwise LoadLcdAssignments runs instead.
        /// </summary>
        private DeviceReturnCodes RefreshLcd(Device3051SMV device)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            // The mask starts empty and each screen flag is decided once below, so each bit ends
            // up set exactly when its property is true.
            UserSelectableScreens lcds = 0;
            if (device.LcdAbsolutePress.Changed || device.LcdDiffPress.Changed || device.LcdEnergyRate.Changed || device.LcdFlowRate.Changed || device.LcdGagePress.Changed ||
                device.LcdModuleTemp.Changed || device.LcdOutputPercent.Changed || device.LcdProcessTemp.Changed || device.LcdTotalizer.Changed)
            {
                // Subtracting lcds & Flag clears only that bit, because the AND yields the bit if
                // it is present and zero otherwise. For example, with AbsolutePress and DiffPress
                // set, subtracting lcds & DiffPress leaves only AbsolutePress.
                if (device.LcdAbsolutePress.Value)
                    lcds |= UserSelectableScreens.AbsolutePress;
                else
                    lcds -= lcds & UserSelectableScreens.AbsolutePress;
                // For an unchanged property, this Set stores back the same boolean the property
                // already held, because the bit was just taken from its Value; the device is not
                // consulted.
                if (!device.LcdAbsolutePress.Changed)
                    device.LcdAbsolutePress.Set((lcds & UserSelectableScreens.AbsolutePress) != 0);

                if (device.LcdDiffPress.Value)
                    lcds |= UserSelectableScreens.DiffPress;
                else
                    lcds -= lcds & UserSelectableScreens.DiffPress;
                if (!device.LcdDiffPress.Changed)
                    device.LcdDiffPress.Set((lcds & UserSelectableScreens.DiffPress) != 0);

                if (device.LcdEnergyRate.Value)
                    lcds |= UserSelectableScreens.EnergyRate;
                else
                    lcds -= lcds & UserSelectableScreens.EnergyRate;
                if (!device.LcdEnergyRate.Changed)
                    device.LcdEnergyRate.Set((lcds & UserSelectableScreens.EnergyRate) != 0);

                if (device.LcdFlowRate.Value)
                    lcds |= UserSelectableScreens.FlowRate;
                else
                    lcds -= lcds & UserSelectableScreens.FlowRate;
                if (!device.LcdFlowRate.Changed)
                    device.LcdFlowRate.Set((lcds & UserSelectableScreens.FlowRate) != 0);

                if (device.LcdGagePress.Value)
                    lcds |= UserSelectableScreens.GagePress;
                else
                    lcds -= lcds & UserSelectableScreens.GagePress;
                if (!device.LcdGagePress.Changed)
                    device.LcdGagePress.Set((lcds & UserSelectableScreens.GagePress) != 0);

                // LcdModuleTemp maps to the SensorTemp screen flag.
                if (device.LcdModuleTemp.Value)
                    lcds |= UserSelectableScreens.SensorTemp;
                else
                    lcds -= lcds & UserSelectableScreens.SensorTemp;
                if (!device.LcdModuleTemp.Changed)
                    device.LcdModuleTemp.Set((lcds & UserSelectableScreens.SensorTemp) != 0);

                if (device.LcdOutputPercent.Value)
                    lcds |= UserSelectableScreens.OutputPercent;
                else
                    lcds -= lcds & UserSelectableScreens.OutputPercent;
                if (!device.LcdOutputPercent.Changed)
                    device.LcdOutputPercent.Set((lcds & UserSelectableScreens.OutputPercent) != 0);

                if (device.LcdProcessTemp.Value)
                    lcds |= UserSelectableScreens.ProcessTemp;
                else
                    lcds -= lcds & UserSelectableScreens.ProcessTemp;
                if (!device.LcdProcessTemp.Changed)
                    device.LcdProcessTemp.Set((lcds & UserSelectableScreens.ProcessTemp) != 0);

                if (device.LcdTotalizer.Value)
                    lcds |= UserSelectableScreens.Totalizer;
                else
                    lcds -= lcds & UserSelectableScreens.Totalizer;
                if (!device.LcdTotalizer.Changed)
                    device.LcdTotalizer.Set((lcds & UserSelectableScreens.Totalizer) != 0);

                // All nine commits follow the single LcdAssignments write, so changed and
                // unchanged flags are committed together.
                errors = this.DoUploadAction(delegate()
                {
                    this.LcdAssignments = lcds;
                    device.LcdAbsolutePress.Commit();
                    device.LcdDiffPress.Commit();
                    device.LcdEnergyRate.Commit();
                    device.LcdFlowRate.Commit();
                    device.LcdGagePress.Commit();
                    device.LcdModuleTemp.Commit();
                    device.LcdOutputPercent.Commit();
                    device.LcdProcessTemp.Commit();
                    device.LcdTotalizer.Commit();
                });
            }
            else
                errors = this.LoadLcdAssignments(device, false);

            return errors;
        }

        /// <summary>
        /// Syncs tag, date and descriptor through one HartInformationDto. After the retried read,
        /// CheckExit can end the method before any merge or upload, returning only the read result.
        /// </summary>
        private DeviceReturnCodes RefreshCommonHartInformation(Device3051SMV device)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            HartInformationDto hInfo = null;
            while (true)
            {
                try
                {
                    hInfo = CommonHartInformation;
                    break;
                }
                catch (CommunicationException ex)
                {
                    if (ProcessDevLoadException(ex))
                        continue;
                    errors |= DeviceReturnCodes.Error;
                    break;
                }
            }
            if (CheckExit())
                return errors;

            // An ArgumentNullException raised out of the merge or upload is caught and ignored.
            // The method then returns the errors gathered so far, with no extra flag.
            try
            {
                // A failed read leaves hInfo null, so a fresh HartInformationDto is merged
                // instead, and unchanged fields then take its values.
                if (hInfo == null)
                    hInfo = new HartInformationDto();
                if (device.Tag.Changed)
                    hInfo.Tag = device.Tag.Value;
                else
                    device.Tag.Set(hInfo.Tag);
                if (device.IdentificationDate.Changed)
                    hInfo.Date = device.IdentificationDate.Value;
                else
                    device.IdentificationDate.Set(hInfo.Date);
                if (device.IdentificationDescriptor.Changed)
                    hInfo.Descriptor = device.IdentificationDescriptor.Value;
                else
                    device.IdentificationDescriptor.Set(hInfo.Descriptor);
                // The three fields are written together, so changing only the tag still sends the
                // date and descriptor held in hInfo.
                if (device.Tag.Changed || device.IdentificationDate.Changed || device.IdentificationDescriptor.Changed)
                {
                    errors |= this.DoUploadAction(delegate()
                    {
                        this.CommonHartInformation = hInfo;
                        device.Tag.Commit();
                        device.IdentificationDate.Commit();
                        device.IdentificationDescriptor.Commit();
                    });
                }
            }
            catch (ArgumentNullException)
            {
            }

            return errors;
        }

        /// <summary>
        /// Syncs loop current mode and polling address through a DeviceSettings object, detached
        /// with SetHart(null) right after a successful read. settRead records whether that read
        /// succeeded before the fallback object is created.
        /// </summary>
        private DeviceReturnCodes RefreshCommunicationSettings(Device3051SMV device)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            DeviceSettings sett = null;
            while (true)
            {
                try
                {
                    sett = CommunicationSettings;
                    sett.SetHart(null);
                    break;
                }
                catch (CommunicationException ex)
                {
                    if (ProcessDevLoadException(ex))
                        continue;
                    errors |= DeviceReturnCodes.Error;
                    break;
                }
            }

            ++progressPercent;
            ThrowIfCanceled();

            bool settRead = sett != null;
            if (sett == null)
                sett = new DeviceSettings();

            if (device.CommLoopMode.Changed && device.CommLoopMode.Value.HasValue)
                sett.LoopCurrentMode = device.CommLoopMode.Value.Value;
            else
                device.CommLoopMode.Set(sett.LoopCurrentMode);
            // The model holds the polling address as an int and the settings as a byte: the cast
            // narrows the model value on write, and the reverse cast widens it on read.
            if (device.CommPollingAddress.Changed && device.CommPollingAddress.Value.HasValue)
                sett.PollingAddress = (byte)device.CommPollingAddress.Value.Value;
            else
                device.CommPollingAddress.Set((int)sett.PollingAddress);

            // After a successful read, any single change is written. If the read failed, both
            // values must be Changed, since the other would otherwise come from a default
            // DeviceSettings. For example, with a failed read and only CommLoopMode changed,
            // nothing is written and neither property is committed.
            if ((device.CommLoopMode.Changed || device.CommPollingAddress.Changed) &&
                (settRead || (device.CommLoopMode.Changed && device.CommPollingAddress.Changed)))
            {
                errors |= this.DoUploadAction(delegate()
                {
                    this.CommunicationSettings = sett;
                    device.CommLoopMode.Commit();
                    device.CommPollingAddress.Commit();
                });
            }

            return errors;
        }

        /// <summary>
        /// Syncs pressure damping and the static and differential pressure calibration types,
        /// advancing progress twice.
        /// </summary>
        private DeviceReturnCodes RefreshPressureParameters(Device3051SMV device, DeviceStaticData sData)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            if (device.StaticPressDamping.Changed && device.StaticPressDamping.Value.HasValue)
            {
                errors |= this.DoUploadAction(delegate()
                {
                    // The damping target depends on Status: GagePress when its bit is set and
                    // StaticPress otherwise. The value always comes from StaticPressDamping.
                    this.SetDeviceVariableDampingValue((sData.Status & StatusOptions.GagePress) != 0 ? DeviceVariableCode.GagePress : DeviceVariableCode.StaticPress,
                        (float)device.StaticPressDamping.Value.Value);
                    device.StaticPressDamping.Commit();
                });
            }
            ++progressPercent;
            ThrowIfCanceled();
            if (device.StaticPressCalibrationType.Changed && device.StaticPressCalibrationType.Value.HasValue)
            {
                // sData is attached to hart3051 before its calibration setter runs in the upload,
                // since LoadStaticData leaves it detached. The else branch reads SpCalTypeCode
                // from sData as it stands.
                sData.SetHart(this.hart3051);
                errors |= this.DoUploadAction(delegate()
                {
                    sData.SpCalTypeCode = device.StaticPressCalibrationType.Value.Value;
                    device.StaticPressCalibrationType.Commit();
                });
            }
            else
                device.StaticPressCalibrationType.Set(sData.SpCalTypeCode);
            ++progressPercent;
            ThrowIfCanceled();
            if (device.DiffPressCalibrationType.Changed && device.DiffPressCalibrationType.Value.HasValue)
            {
                sData.SetHart(this.hart3051);
                errors |= this.DoUploadAction(delegate()
                {
                    sData.DpCalibrationTypeCode = device.DiffPressCalibrationType.Value.Value;
                    device.DiffPressCalibrationType.Commit();
                });
            }
            else
                device.DiffPressCalibrationType.Set(sData.DpCalibrationTypeCode);

            return errors;
        }

        /// <summary>
        /// Syncs the atmospheric pressure value and its unit. The block runs when sData is null or
        /// its Status has the StaticPress or GagePress bit, and progress advances once, only inside
        /// that block.
        /// </summary>
        private DeviceReturnCodes RefreshAtmosphericPressure(Device3051SMV device, DeviceStaticData sData)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            if (sData == null || ((sData.Status & StatusOptions.StaticPress) != 0 || (sData.Status & StatusOptions.GagePress) != 0))
            {
                UnitsCode unit;
                float value;
                // unit and value are reset at the start of every attempt, so a retried read never
                // starts from values left by a failed one.
                while (true)
                {
                    unit = new UnitsCode();
                    value = 0.0f;
                    try
                    {
                        // The unit arrives through the out argument into unit.PressureUnits, and
                        // the value arrives as the return.
                        value = this.hart3051.GetAtmosphericPressureConfigurationValue(out unit.PressureUnits);
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessDevLoadException(ex))
                            continue;
                        errors |= DeviceReturnCodes.Error;
                        break;
                    }
                }

                ++progressPercent;
                ThrowIfCanceled();

                if (device.StaticPressAtmosphericValue.Changed && device.StaticPressAtmosphericValue.Value.HasValue)
                {
                    errors |= this.DoUploadAction(delegate()
                    {
                        // When the model holds no unit, PascalsA is sent with the value.
                        unit.PressureUnits = device.StaticPressAtmosphericUnitCode.Value.HasValue ? device.StaticPressAtmosphericUnitCode.Value.Value : PressureUnit.PascalsA;
                        DeviceVariableDto deviceVariable = new DeviceVariableDto((float)device.StaticPressAtmosphericValue.Value.Value, unit);
                        this.AtmosphericPressure = deviceVariable;
                        device.StaticPressAtmosphericValue.Commit();
                        device.StaticPressAtmosphericUnitCode.Commit();
                    });
                }
                else
                {
                    // Only the failed read above can set Error on this path, so a failed read
                    // leaves both properties untouched instead of storing the 0 placeholder.
                    if ((errors & DeviceReturnCodes.Error) == 0)
                    {
                        device.StaticPressAtmosphericUnitCode.Set(unit.PressureUnits);
                        device.StaticPressAtmosphericValue.Set(value);
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Writes a changed integer unit code for one device variable, then calls Submit on the
        /// property. Codes above 255 do not fit in a byte and are sent as 248: 300 becomes 248,
        /// while 12 stays 12. errors takes the SetDeviceVariableUnits result directly rather than
        /// OR-ing it.
        /// </summary>
        private DeviceReturnCodes WritePropertyIntUnits(DeviceVariableCode variable, DeviceProperty<int> unit)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            if (unit.Changed)
            {
                UnitsCode uCode;
                uCode = new UnitsCode();
                if (unit.Value > 255)
                    uCode.Unit = 248;
                else
                    uCode.Unit = (byte)unit.Value;
                while (true)
                {
                    try
                    {
                        errors = this.SetDeviceVariableUnits(variable, uCode);
                        unit.Submit();
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                            continue;
                        errors |= DeviceReturnCodes.Error;
                        break;
                    }
                }
            }

            return errors;
        }

        /// <summary>
        /// Same retry-and-Submit shape as WritePropertyIntUnits, for pressure units, which go into
        /// the PressureUnits field of UnitsCode without any range mapping.
        /// </summary>
        private DeviceReturnCodes WritePropertyPressUnits(DeviceVariableCode variable, DeviceProperty<PressureUnit?> unit)
        {
            DeviceReturnCodes errors = DeviceReturnCodes.NoErrors;
            if (unit.Changed && unit.Value.HasValue)
            {
                UnitsCode uCode;
                uCode = new UnitsCode();
                // A changed property holding null is skipped, so no unit is written for it.
                uCode.PressureUnits = unit.Value.Value;
                while (true)
                {
                    try
                    {
                        errors = this.SetDeviceVariableUnits(variable, uCode);
                        unit.Submit();
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessUploadException(ex))
                            continue;
                        errors |= DeviceReturnCodes.Error;
                        break;
                    }
                }
            }

            return errors;
        }
    }
}
