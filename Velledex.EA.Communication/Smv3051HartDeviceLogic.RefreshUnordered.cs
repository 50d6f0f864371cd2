/*
 * Synchronizes a 3051SMV device model with the connected HART transmitter. Many values follow one
 * rule: a property with a pending local edit (Changed) is written to the device and then
 * committed, and otherwise the device's value is read into it with Set. Device calls run through
 * DoDevAction, which retries while ProcessUploadException or ProcessDevLoadException returns true
 * and otherwise adds DeviceReturnCodes.Error. Each step's flags are OR-ed together so one failure
 * doesn't stop later steps. Between steps, progressPercent is advanced and a cancel request seen
 * by CheckExit either throws OperationCanceledException or ends the public flow-configuration load
 * early.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IdentityModel.Selectors;

using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.HartProtocol;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Velledex.EA.Communication
{
    public partial class Smv3051HartDeviceLogic : IDisposable
    {
        /// <summary>
        /// Runs the refresh steps in a fixed order and OR-s their return codes, so the caller gets
        /// the union of all warnings and errors. progressPercent climbs from 41 to 93.
        /// ThrowIfCanceled between steps turns a cancel request into an exception that leaves this
        /// method with a partial refresh. UploadStaticData receives sData by ref, so
        /// RefreshTemperature, RefreshAtmosphericPressure and RefreshPressureParameters see sData
        /// as that call left it.
        /// </summary>
        private DeviceReturnCodes RefreshUnorderedCommands(Device3051SMV device, Fluid fluid, DeviceStaticData sData)
        {
            var result = RefreshVanDusen(device);            
            progressPercent = 41;
            ThrowIfCanceled();
            result |= ReadFlowOutputInformation(device);
            progressPercent = 42;
            ThrowIfCanceled();
            result |= RefreshCommonHartInformation(device);
            progressPercent = 44;
            ThrowIfCanceled();
            result |= RefreshLongTag(device);
            progressPercent = 46;
            ThrowIfCanceled();
            result |= RefreshDeviceNumbers(device);
            progressPercent = 51;
            ThrowIfCanceled();
            result |= LoadWriteProtect(device);
            progressPercent = 52;
            ThrowIfCanceled();
            result |= RefreshMessage(device);
            progressPercent = 54;
            ThrowIfCanceled();
            result |= RefreshModelNumbers(device);
            // Nothing from LoadRevisions is added to result, unlike the calls around it.
            LoadRevisions(device);
            progressPercent = 59;
            ThrowIfCanceled();
            result |= LoadAnalogAlarmDirection(device);
            progressPercent = 60;
            ThrowIfCanceled();
            result |= RefreshAlarmSaturationLevels(device);
            progressPercent = 62;
            ThrowIfCanceled();
            result |= UploadStaticData(device, ref sData);
            progressPercent = 64;
            ThrowIfCanceled();
            result |= RefreshDeviceVariables(device, fluid);
            progressPercent = 68;
            ThrowIfCanceled();
            result |= RefreshEnergyFlowConfiguration(device);
            progressPercent = 70;
            ThrowIfCanceled();
            result |= RefreshDpTrimPoints(device);
            progressPercent = 72;
            ThrowIfCanceled();
            result |= LoadAbsolutePressure(device, true);
            progressPercent = 74;
            ThrowIfCanceled();
            result |= LoadGagePressure(device);
            progressPercent = 76;
            ThrowIfCanceled();
            result |= RefreshTemperature(device, sData);
            progressPercent = 79;
            ThrowIfCanceled();
            // The analog configuration is read only when neither range endpoint has a pending
            // edit, so this step leaves an unsent range change alone.
            if(!device.AnalogOutputUpperRange.Changed && !device.AnalogOutputLowerRange.Changed)
            {
                result |= LoadAnalogConfiguration(device);
            }
            progressPercent = 81;
            ThrowIfCanceled();
            // Sensor limits and span are updated only once the primary variable mapping is known;
            // its value selects the variable they are updated for.
            if (device.VarMapPrimary.Value.HasValue)
            {
                UpdateSensorLimitsAndSpan(device, device.VarMapPrimary.Value.Value);
            }
            result |= RefreshCommunicationSettings(device);
            progressPercent = 86;
            ThrowIfCanceled();
            result |= RefreshBirstConfiguration(device);
            ThrowIfCanceled();
            result |= RefreshAtmosphericPressure(device, sData);
            progressPercent = 91;
            ThrowIfCanceled();
            result |= UploadFlowRateDamping(device);
            ThrowIfCanceled();
            result |= RefreshLcd(device);
            progressPercent = 92;
            ThrowIfCanceled();
            // The totalizer is read only when its unit code has no pending edit, for the same
            // reason as the analog range above.
            if (!device.TotalizerUnitCode.Changed)
            {
                result |= LoadTotalizerInformation(device);
            }
            progressPercent = 93;
            ThrowIfCanceled();
            result |= RefreshPressureParameters(device, sData);
            return result;
        }
        /// <summary>
        /// Converts CheckExit's cancel signal into OperationCanceledException. DoDevAction catches
        /// only CommunicationException, so the exception is not swallowed there.
        /// </summary>
        private void ThrowIfCanceled()
        {
            if (CheckExit())
            {
                throw new OperationCanceledException();
            }
        }
        /// <summary>
        /// Writes flow rate damping only when it has a pending edit with a value. A Changed
        /// property whose value is null stays pending, and NoErrors is returned. The property is
        /// committed only after the write reports no Error bit, so a failed write stays pending for
        /// the next refresh.
        /// </summary>
        private DeviceReturnCodes UploadFlowRateDamping(Device3051SMV device)
        {
            var result = DeviceReturnCodes.NoErrors;
            if (device.FlowRateDamping.Changed)
            {
                if (device.FlowRateDamping.Value.HasValue)
                {
                    if (TryWriteFlowRateDamping((float)device.FlowRateDamping.Value.Value)) device.FlowRateDamping.Commit();
                    else result |= DeviceReturnCodes.Error;
                }
            }
            return result;
        }
        private bool TryWriteFlowRateDamping(float dampingValue)
        {
            // Success means the Error bit is clear, so a result carrying only Warning still counts
            // as written.
            return ((DoUploadAction(() => { FlowDampingValue = dampingValue; })
                        & DeviceReturnCodes.Error) == 0);
        }
        /// <summary>
        /// Reads the flow rate variable's information in one device call. Damping is taken from the
        /// device only when there is no pending local edit. The sensor limits and minimum span are
        /// read-only here and are always overwritten.
        /// </summary>
        private DeviceReturnCodes ReadFlowOutputInformation(Device3051SMV device)
        {
            return DoDevLoadAction(() =>
            {
                var info = GetDeviceVariableInformation(DeviceVariableCode.FlowRate);
                if (!device.FlowRateDamping.Changed) device.FlowRateDamping.Set(info.DampingValue);
                device.FlowRateUSL.Set(info.UpperSensorLimit);
                device.FlowRateLSL.Set(info.LowerSensorLimit);
                device.FlowRateMinimumSpan.Set(info.MinimumSpan);
            });
        }
        /// <summary>
        /// The totalizer information is read only when the flow rate output or the totalizer
        /// selection is known. A read is retried while ProcessDevLoadException returns true. A
        /// failure that isn't retried leaves info as the caller passed it. The returned code is
        /// NoErrors on every path here.
        /// </summary>
        private DeviceReturnCodes ReadTotalizerInformation(Device3051SMV device, ref TotalizerInformationDto info)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            if (device.FlowRateOutput.Value.HasValue || device.TotalizerSelection.Value.HasValue)
            {
                while (true)
                {
                    try
                    {
                        info = GetTotalizerInformation();
                    }
                    catch (CommunicationException ex)
                    {
                        if (ProcessDevLoadException(ex)) continue;
                    }
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// Chooses whether to write or read the Callendar-Van Dusen constants, which are handled as
        /// a set of four.
        /// </summary>
        private DeviceReturnCodes RefreshVanDusen(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            // The constants are handled when the aux status is still unknown, or when the status
            // has bit value 2 set. For example, a status of 3 qualifies and a status of 4 does
            // not.
            if (!device.AuxStatusDataStatus.Value.HasValue
                || Convert.ToBoolean((uint)device.AuxStatusDataStatus.Value.Value & 2))
            {
                // The upload happens only when all four constants have values, because the device
                // takes them together as one VanDusenConstantsDto. If any one is missing, all four
                // are reloaded from the device instead, which replaces any partial local edits.
                if (device.ProcessTempR0.Value.HasValue
                    && device.ProcessTempA.Value.HasValue
                    && device.ProcessTempB.Value.HasValue
                    && device.ProcessTempC.Value.HasValue)
                {
                    result |= DoUploadAction(() =>
                    {
                        SetCallendarVanDusenConstants(device);
                    });
                }
                else
                {
                    result |= DoDevLoadAction(() =>
                    {
                        LoadCallendarVanDussen(device);
                    });
                }
            }

            return result;
        }
        private void LoadCallendarVanDussen(Device3051SMV device)
        {
            VanDusenConstantsDto callendarConstants = CallendarVanDusenConstants;
            device.ProcessTempA.Set(callendarConstants.A);
            device.ProcessTempB.Set(callendarConstants.B);
            device.ProcessTempC.Set(callendarConstants.C);
            device.ProcessTempR0.Set(callendarConstants.R0);
        }
        /// <summary>
        /// Called only after the caller has checked that all four values are present, so the
        /// .Value.Value reads can't hit a null.
        /// </summary>
        private void SetCallendarVanDusenConstants(Device3051SMV device)
        {
            CallendarVanDusenConstants = new VanDusenConstantsDto((float)device.ProcessTempA.Value.Value,
                (float)device.ProcessTempB.Value.Value,
                (float)device.ProcessTempC.Value.Value,
                (float)device.ProcessTempR0.Value.Value);
            // The commits come after the device assignment. If the assignment throws, the
            // exception skips them and the constants stay marked as changed.
            device.ProcessTempA.Commit();
            device.ProcessTempB.Commit();
            device.ProcessTempC.Commit();
            device.ProcessTempR0.Commit();
        }
        /// <summary>
        /// The trim points are read from the device unless both have pending edits. If only one was
        /// edited, both are replaced by the device's values.
        /// </summary>
        private DeviceReturnCodes RefreshDpTrimPoints(Device3051SMV device)
        {
            var result = DeviceReturnCodes.NoErrors;

            if (!device.DiffPressLowerTrim.Changed || !device.DiffPressUpperTrim.Changed)
            {
                result = DoDevLoadAction(() =>
                {
                    var trimPoints = GetDeviceVariableTrimPoints(DeviceVariableCode.PrimaryVariable);
                    device.DiffPressLowerTrim.Set(trimPoints.LowerTrim);
                    device.DiffPressUpperTrim.Set(trimPoints.UpperTrim);
                });
            }

            return result;
        }
        /// <summary>
        /// Uploads a pending energy rate damping edit first, so the read that may follow returns
        /// the value just written.
        /// </summary>
        private DeviceReturnCodes RefreshEnergyFlowConfiguration(Device3051SMV device)
        {
            var result = DeviceReturnCodes.NoErrors;

            if (device.EnergyRateDamping.Changed)
            {
                if (device.EnergyRateDamping.Value.HasValue)
                {
                    result = DoUploadAction(() =>
                    {
                        EnergyRateDampingValue = (float)device.EnergyRateDamping.Value.Value;
                        device.EnergyRateDamping.Commit();
                    });
                }
            }
            // This is an extra progress step inside the caller's 68-to-70 band.
            progressPercent++;
            ThrowIfCanceled();
            if (device.AuxStatusDataStatus.Value.HasValue)
            {
                // Energy flow details are read only when the aux status is known and has the
                // MassFlowWarning flag set. This read overwrites damping, limits and minimum span
                // with the device's values.
                if (Convert.ToBoolean((uint)device.AuxStatusDataStatus.Value.Value & (uint)StatusOptions.MassFlowWarning))
                {
                    result |= DoDevLoadAction(() =>
                    {
                        var info = GetDeviceVariableInformation(DeviceVariableCode.EnergyFlow);
                        device.EnergyRateDamping.Set(info.DampingValue);
                        device.EnergyRateUSL.Set(info.UpperSensorLimit);
                        device.EnergyRateLSL.Set(info.LowerSensorLimit);
                        device.EnergyRateMinimumSpan.Set(info.MinimumSpan);
                    });
                }
            }

            return result;
        }
        /// <summary>
        /// Handles the differential pressure low-flow cutoff and damping, reads the primary
        /// variable's information, and reads the sensor and module temperatures when the aux status
        /// flags call for them.
        /// </summary>
        private DeviceReturnCodes RefreshDeviceVariables(Device3051SMV device, Fluid fluid)
        {
            var units = new UnitsCode();
            var result = DeviceReturnCodes.NoErrors;

            // A change to either the cutoff value or its unit uploads both, because
            // SetLowFlowCutOffPoint takes them together.
            if (device.DiffPressLowCutoffUnitCode.Changed || device.DiffPressLowCutoff.Changed)
            {
                if (device.DiffPressLowCutoff.Value.HasValue)
                {
                    result = DoUploadAction(() =>
                    {
                        // If no unit has been chosen, InH2O_68F is sent with the value.
                        units.PressureUnits = device.DiffPressLowCutoffUnitCode.Value ?? PressureUnit.InH2O_68F;
                        SetLowFlowCutOffPoint(units.PressureUnits, (float)device.DiffPressLowCutoff.Value.Value);
                        device.DiffPressLowCutoffUnitCode.Commit();
                        device.DiffPressLowCutoff.Commit();
                    });
                }
                else
                {
                    // A cutoff marked changed but with no value can't be sent, so the flow output
                    // configuration is reloaded from the device instead.
                    result |= LoadFlowOutputConfiguration(device, false);
                }
            }
            else
            {
                result |= LoadFlowOutputConfiguration(device, false);
            }
            progressPercent++;
            ThrowIfCanceled();
            // pvInfo stays null if the read below fails without a retry, and it is passed on to
            // LoadDeviceVariables as null.
            VariableInformation pvInfo = null;
            if (device.DiffPressDamping.Changed)
            {
                if (device.DiffPressDamping.Value.HasValue)
                {
                    result |= DoUploadAction(() =>
                    {
                        DifferentialPressureDampingValue = (float)device.DiffPressDamping.Value.Value;
                        device.DiffPressDamping.Commit();
                    });
                }
            }

            // Retries while ProcessDevLoadException returns true. Any other failure adds Error and
            // falls through to the break.
            while (true)
            {
                try
                {
                    pvInfo = GetDeviceVariableInformation(DeviceVariableCode.PrimaryVariable);
                }
                catch (CommunicationException ex)
                {
                    if (ProcessDevLoadException(ex)) continue;
                    result |= DeviceReturnCodes.Error;
                }
                break;
            }
            result |= LoadDeviceVariables(device, fluid, pvInfo, false);
            if (device.AuxStatusDataStatus.Value.HasValue)
            {
                // The sensor temperature is read only when the aux status has the
                // ProcessTemperatureRangeWarning flag set.
                if (Convert.ToBoolean((uint)device.AuxStatusDataStatus.Value.Value & ((uint)StatusOptions.ProcessTemperatureRangeWarning)))
                {
                    while (true)
                    {
                        try
                        {
                            UnitsCode variableUnits;
                            float value;
                            DeviceVariableStatus status;
                            // Only the value is kept; the returned units and status are discarded.
                            GetDeviceVariableWithStatus(DeviceVariableCode.TemperatureAtSensor, out variableUnits, out value, out status);
                            device.ProcessTempValue.Set(value);
                        }
                        catch (CommunicationException ex)
                        {
                            if (ProcessDevLoadException(ex)) continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        break;
                    }
                }
            }
            if (device.AuxStatusDataStatus.Value.HasValue)
            {
                // The module temperature is read when any one of the three ambient temperature
                // flags is set in the aux status.
                if (Convert.ToBoolean((uint)device.AuxStatusDataStatus.Value.Value
                    & ((uint)StatusOptions.AmbientTemperatureRangeWarning
                    | (uint)StatusOptions.AmbientTemperatureSensorFailure
                    | (uint)StatusOptions.AmbientTemperatureCircuitFailure)))
                {
                    while (true)
                    {
                        try
                        {
                            UnitsCode variableUnits;
                            float value;
                            DeviceVariableStatus status;
                            GetDeviceVariableWithStatus(DeviceVariableCode.TemperatureAtModule, out variableUnits, out value, out status);
                            device.ModuleTempValue.Set(value);
                        }
                        catch (CommunicationException ex)
                        {
                            if (ProcessDevLoadException(ex)) continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        break;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Handles the four model number strings one by one, each either uploaded or loaded on its
        /// own.
        /// </summary>
        private DeviceReturnCodes RefreshModelNumbers(Device3051SMV device)
        {
            var result = DeviceReturnCodes.NoErrors;
            // properties and strings are parallel arrays: index i pairs a property with its
            // ModelStringSelect, for example IdentificationModelNumber3 with Option2. Their orders
            // must match.
            var properties = new DeviceProperty<string>[]
            {
                device.IdentificationModelNumber1,
                device.IdentificationModelNumber2,
                device.IdentificationModelNumber3,
                device.IdentificationModelNumber4
            };
            var strings = new ModelStringSelect[]
            {
                ModelStringSelect.CompleteModelNumber,
                ModelStringSelect.Option1,
                ModelStringSelect.Option2,
                ModelStringSelect.Option3
            };

            for (int i = 0; i < properties.Length; ++i)
            {
                if (properties[i].Changed)
                {
                    while (true)
                    {
                        try
                        {
                            // Commit runs whenever SetModelNumberString returns without throwing,
                            // even if its returned code contains Error.
                            result |= SetModelNumberString(strings[i], properties[i].Value);
                            properties[i].Commit();
                        }
                        catch (CommunicationException ex)
                        {
                            if (ProcessUploadException(ex)) continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        break;
                    }
                }
                else
                {
                    // The lambda captures the loop variable i. This is correct only because
                    // DoDevLoadAction runs the lambda at once, before i changes.
                    result |= DoDevLoadAction(() =>
                    {
                        properties[i].Set(GetModelNumberString(strings[i]));
                    });
                }
                // Four passes take the caller's progress from 54 to 58 before it sets 59.
                progressPercent++;
                ThrowIfCanceled();
            }

            return result;
        }
        private DeviceReturnCodes RefreshMessage(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            // An ArgumentNullException raised in either branch passes through DoDevAction, which
            // catches only CommunicationException. It is swallowed here, and result is returned as
            // it stood.
            try
            {
                if (device.IdentificationMessage.Changed)
                {
                    result |= DoUploadAction(() =>
                    {
                        Message = device.IdentificationMessage.Value;
                        device.IdentificationMessage.Commit();
                    });
                }
                else
                {
                    result |= DoDevLoadAction(() =>
                    {
                        device.IdentificationMessage.Set(Message);
                    });
                }
            }
            catch (ArgumentNullException)
            {
                //Ignore
            }

            return result;
        }
        /// <summary>
        /// The manufacturer and model are always read. The two writable serial numbers are uploaded
        /// when edited, and the module serial number comes from the primary variable's information.
        /// </summary>
        private DeviceReturnCodes RefreshDeviceNumbers(Device3051SMV device)
        {
            // The manufacturer value is cast to ManufacturerCode before it is stored.
            var result = DoDevLoadAction(() =>
            {
                device.IdentificationManufacturer.Set((ManufacturerCode)ManufacturersCode);
            });
            // Four increments take the caller's progress from 46 to 50 before it sets 51.
            progressPercent++;
            ThrowIfCanceled();
            result |= DoDevLoadAction(() =>
            {
                device.IdentificationModel.Set(DeviceType);
            });
            progressPercent++;
            ThrowIfCanceled();
            // An edit that cleared the serial number can't be sent, so the device's AssemblyNumber
            // is read back and replaces the empty value.
            if (device.IdentificationTransmitterSerialNumber.Changed)
            {
                if (device.IdentificationTransmitterSerialNumber.Value.HasValue)
                {
                    result |= DoUploadAction(() =>
                    {
                        AssemblyNumber = device.IdentificationTransmitterSerialNumber.Value.Value;
                        device.IdentificationTransmitterSerialNumber.Commit();
                    });
                }
                else
                {
                    result |= DoDevLoadAction(() =>
                    {
                        device.IdentificationTransmitterSerialNumber.Set(AssemblyNumber);
                    });
                }
            }
            else
            {
                result |= DoDevLoadAction(() =>
                {
                    device.IdentificationTransmitterSerialNumber.Set(AssemblyNumber);
                });
            }
            progressPercent++;
            ThrowIfCanceled();
            // The module serial number is read-only here; it comes from the primary variable's
            // information.
            result |= DoDevLoadAction(() =>
            {
                var sensorInfo = GetDeviceVariableInformation(DeviceVariableCode.PrimaryVariable);
                device.IdentificationModuleSerialNumber.Set(sensorInfo.SerialNumber);
            });
            progressPercent++;
            ThrowIfCanceled();
            // This follows the same edit, clear or read rule as the transmitter serial number,
            // using DeviceNumber.
            if (device.IdentificationFeatureboardSerialNumber.Changed)
            {
                if (device.IdentificationFeatureboardSerialNumber.Value.HasValue)
                {
                    result |= DoUploadAction(() =>
                    {
                        DeviceNumber = device.IdentificationFeatureboardSerialNumber.Value.Value;
                        device.IdentificationFeatureboardSerialNumber.Commit();
                    });
                }
                else
                {
                    result |= DoDevLoadAction(() =>
                    {
                        device.IdentificationFeatureboardSerialNumber.Set(DeviceNumber);
                    });
                }
            }
            else
            {
                result |= DoDevLoadAction(() =>
                {
                    device.IdentificationFeatureboardSerialNumber.Set(DeviceNumber);
                });
            }

            return result;
        }
        /// <summary>
        /// Writes a pending long tag edit; otherwise LoadLongTag reads it. An ArgumentNullException
        /// is swallowed in the same way as in RefreshMessage.
        /// </summary>
        private DeviceReturnCodes RefreshLongTag(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            try
            {
                if (device.LongTag.Changed)
                {
                    result |= DoUploadAction(() =>
                    {
                        LongTag = device.LongTag.Value;
                        device.LongTag.Commit();
                    });
                }
                else
                {
                    // Plain assignment gives the same result as OR-ing here, because result is
                    // still NoErrors at this point.
                    result = LoadLongTag(device);
                }
            }
            catch (ArgumentNullException)
            {
                //Ignore
            }

            return result;
        }
        /// <summary>
        /// Uploads the four alarm and saturation levels whenever all of them have values, whether
        /// or not any was edited. If any one is missing, all four are loaded from the device.
        /// </summary>
        private DeviceReturnCodes RefreshAlarmSaturationLevels(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;

            if (device.AlarmHighCurrent.Value.HasValue
                && device.AlarmHighSaturation.Value.HasValue
                && device.AlarmLowCurrent.Value.HasValue
                && device.AlarmLowSaturation.Value.HasValue)
            {
                // All four levels go to the device in one AlarmSaturationLevelsDto and are
                // committed together, only after that assignment returns.
                result |= DoUploadAction(() =>
                {
                    AlarmSaturationLevelsDto alarmSaturationLevels = new AlarmSaturationLevelsDto();
                    alarmSaturationLevels.HighAlarm = (float)device.AlarmHighCurrent.Value.Value;
                    alarmSaturationLevels.HighSaturation = (float)device.AlarmHighSaturation.Value.Value;
                    alarmSaturationLevels.LowAlarm = (float)device.AlarmLowCurrent.Value.Value;
                    alarmSaturationLevels.LowSaturation = (float)device.AlarmLowSaturation.Value.Value;
                    AlarmSaturationLevels = alarmSaturationLevels;
                    device.AlarmHighCurrent.Commit();
                    device.AlarmHighSaturation.Commit();
                    device.AlarmLowCurrent.Commit();
                    device.AlarmLowSaturation.Commit();
                });
            }
            else
            {
                result = LoadAlarmSaturationLevels(device, false);
            }

            return result;
        }
        /// <summary>
        /// Sends a totalizer control command under the upload retry policy.
        /// </summary>
        private DeviceReturnCodes TryToControlTotalizer(TotalFlowControl totalizerMode)
        {
            return DoUploadAction(() =>
            {
                ControlTotalizer(totalizerMode);
            });
        }
        private DeviceReturnCodes DoUploadAction(Action action)
        {
            return DoDevAction(action, ProcessUploadException);
        }
        private DeviceReturnCodes DoDevLoadAction(Action action)
        {
            return DoDevAction(action, ProcessDevLoadException);
        }
        /// <summary>
        /// Runs action, and when it throws CommunicationException asks catchFunctor whether to
        /// retry. True reruns the whole action from the start. False adds Error and stops.
        /// Exceptions of any other type pass through unchanged. Because the whole action is rerun,
        /// the Commit calls inside actions are reached only when every statement before them
        /// succeeded.
        /// </summary>
        private DeviceReturnCodes DoDevAction(Action action, Func<CommunicationException, bool> catchFunctor)
        {
            var result = DeviceReturnCodes.NoErrors;
            bool tryAgain = false;

            do
            {
                try
                {
                    // The flag is cleared at the start of each attempt, so a success after a retry
                    // ends the loop.
                    tryAgain = false;
                    action.Invoke();
                }
                catch (CommunicationException ex)
                {
                    if (catchFunctor.Invoke(ex)) tryAgain = true;
                    else result |= DeviceReturnCodes.Error;
                }
            }
            while (tryAgain);

            return result;
        }
        /// <summary>
        /// Rereads the aux status and, when the mass flow warning flag is set, the energy flow
        /// settings and custom units. Property-changed notifications are suppressed for the whole
        /// update. The previous setting is restored in finally, even on an early return or an
        /// exception.
        /// </summary>
        public DeviceReturnCodes UpdateEnergy(Device3051SMV device)
        {
            var result = DeviceReturnCodes.NoErrors;

            var wasAvoidingPropertyChanged = device.AvoidPropertyChanged;
            device.AvoidPropertyChanged = true;
            try
            {
            while (true)
            {
                try
                {
                    // The status read sits inside the outer try, so a communication failure here
                    // is handled by the outer retry at the bottom.
                    var auxOptions = StaticData.Status;
                    // The status is assigned through Value rather than Set. The flag test below
                    // uses the fresh auxOptions value.
                    device.AuxStatusDataStatus.Value = auxOptions;
                    if (Convert.ToBoolean((uint)auxOptions & (uint)StatusOptions.MassFlowWarning))
                    {
                        while (true)
                        {
                            try
                            {
                                var info = GetDeviceVariableInformation(DeviceVariableCode.EnergyFlow);
                                device.EnergyRateUnitCode.Set(info.VariableUnits.EnergyFlowUnits);
                                device.EnergyRateDamping.Set(info.DampingValue);
                                device.EnergyRateMinimumSpan.Set(info.MinimumSpan);
                                device.EnergyRateLSL.Set(info.LowerSensorLimit);
                                device.EnergyRateUSL.Set(info.UpperSensorLimit);
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                // OnReadError decides whether to retry. A failure that isn't
                                // retried adds Error. A communication-level failure then returns
                                // at once, which skips the custom units read.
                                if (OnReadError(ex)) continue;
                                result |= DeviceReturnCodes.Error;
                                if (ex.IsCommunicationError) return result;
                                else result |= DeviceReturnCodes.Error;
                            }
                            break;
                        }

                        while (true)
                        {
                            try
                            {
                                // The custom energy unit, scaling factor and label come from one
                                // device call. The factor is stored as Single.
                                var customUnits = GetCustomUnits(DeviceVariableCode.EnergyFlow);
                                device.EnergyRateCustomUnitCode.Set(customUnits.BaseUnit.EnergyFlowUnits);
                                device.EnergyRateCustomFactor.Set((Single)customUnits.ScalingFactor);
                                device.EnergyRateCustomUnitLabel.Set(customUnits.UnitString);
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                if (OnReadError(ex)) continue;
                                result |= DeviceReturnCodes.Error;
                                if (ex.IsCommunicationError) return result;
                            }
                            break;
                        }
                    }
                    break;
                }
                catch (CommunicationException ex)
                {
                    // Reached only for a failure while reading StaticData.Status, because the
                    // inner loops catch their own exceptions.
                    if (OnReadError(ex)) continue;
                    result |= DeviceReturnCodes.Error;
                }
                break;
            }
            }
            finally
            {
                device.AvoidPropertyChanged = wasAvoidingPropertyChanged;
            }

            return result;
        }
        /// <summary>
        /// Reads runtime flow configuration block 25 and stores its float at index 3 in fluid.Cann.
        /// </summary>
        public void GetCann(Fluid fluid)
        {
            if (fluid == null)
            {
                throw new ArgumentNullException(nameof(fluid));
            }
            if (this.hart3051 == null)
            {
                // Throws before the connection check if no HART device has been set up.
                throw new CommunicationException(CommunicationError.HartDeviceIsNotSetup, 205);
            }

            this.CheckConnected();

            FlowRuntimeBlock block = this.ReadRuntimeFlowConfigurationBlock(25);
            // Formatting with G9 and parsing back gives the float's decimal value rather than its
            // binary widening. For example, 0.1f becomes 0.100000001 and not 0.100000001490116.
            fluid.Cann = double.Parse(block.GetFloatValue(3).ToString("G9"));
        }

        /// <summary>
        /// Writes four dynamic variable assignments to the device, then mirrors them into
        /// varAssign.
        /// </summary>
        internal void SetVariableAssignments(VariableAssignmentsCollection collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection));
            }

            // Exactly four codes are required, because they are copied into a fixed four-element
            // array for the device call.
            if (collection.Count != 4)
            {
                throw new ArgumentException(@"Wrong count property", nameof(collection));
            }

            this.CheckConnected();

            var arg = new DeviceVariableCode[4];
            collection.CopyTo(arg, 0);
            // The device is written first. If this call throws, varAssign and pvRangeValues keep
            // their previous state.
            this.hart3051.SetDynamicVariableAssignments(arg);

            // UpdateDevice is off while the codes are copied into varAssign and is turned back on
            // afterwards.
            this.varAssign.UpdateDevice = false;

            for (int i = 0; i < collection.Count; i++)
            {
                this.varAssign[i] = collection[i];
            }

            this.varAssign.UpdateDevice = true;
            // pvRangeValues is cleared after the assignment changes.
            this.pvRangeValues = null;
        }
        /// <summary>
        /// Reads the flow configuration into fluid, then the fluid and primary element data, then
        /// the device's version strings. Progress runs 0, 4, 70, 90, then -1 when done. A cancel
        /// request seen by CheckExit returns the result gathered so far instead of throwing.
        /// </summary>
        public DeviceReturnCodes LoadFlowConfigFromDevice(Fluid fluid, PrimaryElement primaryElement)
        {
            if (this.hart3051 == null)
            {
                // Throws before the connection check and before any progress reset if no HART
                // device has been set up.
                throw new CommunicationException(CommunicationError.HartDeviceIsNotSetup, 203);
            }

            this.CheckConnected();
            this.progressPercent = 0;

            // These stay 0 if the read fails with a device error that isn't retried, and those
            // zeros are then written into fluid below.
            float density = 0.0f;
            float range = 0.0f;
            float massFlowMinSpan = 0.0f;
            float energyFlowMinSpan = 0.0f;

            var result = DeviceReturnCodes.NoErrors;
            do
            {
                try
                {
                    // Only density, range and the two minimum spans are kept. The other outputs
                    // are discarded.
                    this.hart3051.GetFlowConfigurationData(out FlowSpSensorRequired flowSPSensor, out EnergyFlowAllow energyAllow, out float unknown, out float unknown2, out float unknown3, out density, out range, out massFlowMinSpan, out energyFlowMinSpan);
                    // A warning from the device is recorded in errors as a CommunicationException
                    // and flagged as Warning, and the load continues.
                    if (this.hart3051.WarningCode != CommunicationWarning.NoWarning)
                    {
                        result |= DeviceReturnCodes.Warning;
                        this.errors.Add(new CommunicationException(this.hart3051.WarningCode, this.hart3051.LastCommand));
                    }
                    break;
                }
                catch (CommunicationException e)
                {
                    // Communication errors are retried through OnReadError or end the whole load
                    // with Error. Other device errors are recorded and the load goes on.
                    if (e.IsCommunicationError)
                    {
                        if (this.OnReadError(e))
                        {
                            continue;
                        }
                        return DeviceReturnCodes.Error;
                    }
                    this.errors.Add(e);
                    result = DeviceReturnCodes.Error;
                }
                break;
            } while (true);            
            fluid.Density.SystemValue = (double)density;
            // The range takes the same G9 round trip as Cann, so the float's decimal value reaches
            // the double.
            fluid.PressureRange.SystemNominal = double.Parse(range.ToString("G9"));
            fluid.MassFlowMinSpan = (double)massFlowMinSpan;
            fluid.EnergyFlowMinSpan = (double)energyFlowMinSpan;
            this.progressPercent = 4;
            if (this.CheckExit())
            {
                return result;
            }
            result |= this.LoadFluidData(fluid);
            if (this.CheckExit())
            {
                return result;
            }
            result |= this.LoadFluidDataUnion(fluid);
            this.progressPercent = 70;
            if (this.CheckExit())
            {
                return result;
            }
            PrimaryElementHelpers.PrimaryElementID primElementID;
            result |= this.LoadPe(primaryElement, out primElementID);
            if (this.CheckExit())
            {
                return result;
            }
            result |= this.LoadPeDataUnion(primaryElement, primElementID);
            this.progressPercent = 90;
            if (this.CheckExit())
            {
                return result;
            }
            while (true)
            {
                try
                {
                    FlowRuntimeBlock block = this.ReadRuntimeFlowConfigurationBlock(150);
                    var sb = new StringBuilder(12);
                    for (int i = 1; i <= this.EAVersionLength; i++)
                        sb.Append((Char)block.ExtractByte(i));
                    if(sb[6] == '0')
                        sb[6] = '.';
                    else
                        sb.Insert(6, '.');
                    if(sb[4] == '0')
                        sb[4] = '.';
                    else
                        sb.Insert(4, '.');
                    if(sb[2] == '0')
                        sb[2] = '.';
                    else
                        sb.Insert(2, '.');
                    // A leading zero is dropped, as in the trace above.
                    if(sb[0] == '0')
                        sb.Remove(0, 1);

                    this.deviceEaVersion = sb.ToString();
                    // The same builder is reused for the repository version.
                    sb.Length = 0;
                    
                    // Ten bytes are taken from block offsets 9 through 18.
                    for (int i = 0; i < 10; i++)
                        sb.Append((Char)block.ExtractByte(i+9));
                    // The space at 6 is inserted before the one at 3 so that index 3 still refers
                    // to the original text. For example, ABCDEFGHIJ becomes ABC DEF GHIJ.
                    sb.Insert(6, ' ');
                    sb.Insert(3, ' ');
                    this.deviceFlowRepositoryVersion = sb.ToString();
                    break;
                }
                catch (CommunicationException e)
                {
                    if (e.IsCommunicationError)
                    {
                        if (this.OnReadError(e))
                        {
                            continue;
                        }
                        return DeviceReturnCodes.Error;
                    }
                    this.errors.Add(e);
                    result |= DeviceReturnCodes.Error;
                }
                break;
            }

            // -1 marks the load as finished.
            this.progressPercent = -1;
            return result;
        }
        /// <summary>
        /// Sets the Cancel flag on the HART device object. Nothing happens if no device is set up.
        /// </summary>
        public void CancelAsync()
        {
            if(hart3051 != null)
                this.hart3051.Cancel = true;
        }
    }
}
