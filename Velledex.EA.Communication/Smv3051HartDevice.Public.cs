/*
 * Copies configuration read from an SMV3051 transmitter over HART into the matching properties of
 * a Device3051SMV model, one block of settings per load method. Each read sits in a retry loop. On
 * a CommunicationException, OnReadError decides whether to repeat the same read; otherwise a
 * communication error ends the method with Error, and any other failure ORs Error into the result
 * and moves on. The skipModified flag picks SetIfNotChanged over Set for most properties.
 * LoadStaticData stores the device status bits in AuxStatusDataStatus, and later loaders test
 * those bits to choose their sensor-specific reads, so it must run before them. Multi-step loaders
 * update progressPercent and return the result so far when LoadCheckExit is true.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.Common.Calc;

namespace Velledex.EA.Communication
{
    public partial class Smv3051HartDeviceLogic : IDisposable
    {
        /// <summary>
        /// Unit code reported when no custom unit is in use.
        /// </summary>
        private const int NotUsedUnitCode = 250;

        /// <summary>
        /// Loads the static data from an SMV3051 device to a preconfigured 
        /// meter instance.
        /// </summary>
        /// <param name="device">
        /// The device being configured.</param>
        public DeviceReturnCodes LoadStaticData(Device3051SMV device, bool skipModified)
        {
            // Starts as NoErrors. Only a non-communication read failure that OnReadError declines
            // to retry adds the Error flag.
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            // On success the loop runs once. It repeats only when the catch block continues after
            // OnReadError asks for a retry; the break at the bottom leaves it otherwise.
            while (true)
            {
                try
                {
                    // Reading StaticData inside the try lets any CommunicationException raised by
                    // the read reach the retry handling below.
                    DeviceStaticData staticData = StaticData;

                    // With skipModified each property uses its SetIfNotChanged variant, otherwise
                    // plain Set. The raw device codes are cast to nullable enum or int types
                    // before being stored.
                    if (skipModified)
                    {
                        device.MatlSensorType.SetIfNotChanged((SensorCode?)staticData.ModuleType);
                        device.MatlSensorConfig.SetIfNotChanged((SensorConfigCode?)staticData.ModuleConfigurationType);
                        device.MatlIsolatorMaterial.SetIfNotChanged((SensorIsolatorMaterialCode?)staticData.ModuleIsolatorMaterial);
                        device.MatlConnector.SetIfNotChanged(staticData.ProcessConnector);
                        device.MatlConnectorMaterial.SetIfNotChanged(staticData.ProcessConnectorMaterial);
                        device.MatlDrainVentMaterial.SetIfNotChanged(staticData.DrainVentMaterial);
                        device.MatlFillFluid.SetIfNotChanged((SensorFillFluidCode?)staticData.ModuleFillFluid);
                        device.MatlORingMaterial.SetIfNotChanged(staticData.ORingMaterial);
                        device.MatlRemSealFillFluid.SetIfNotChanged(staticData.RemoteSealFillFluid);
                        device.MatlRemSealIsoMaterial.SetIfNotChanged(staticData.DiaphragmMaterial);
                        device.MatlRemSealNumber.SetIfNotChanged((int?)staticData.RemoteSealNumber);
                        device.MatlRemSealType.SetIfNotChanged(staticData.RemoteSealType);

                        device.DiffPressCalibrationType.SetIfNotChanged(staticData.DpCalibrationTypeCode);
                        device.StaticPressCalibrationType.SetIfNotChanged(staticData.SpCalTypeCode);
                    }
                    else
                    {
                        device.MatlSensorType.Set((SensorCode?)staticData.ModuleType);
                        device.MatlSensorConfig.Set((SensorConfigCode?)staticData.ModuleConfigurationType);
                        device.MatlIsolatorMaterial.Set((SensorIsolatorMaterialCode?)staticData.ModuleIsolatorMaterial);
                        device.MatlConnector.Set(staticData.ProcessConnector);
                        device.MatlConnectorMaterial.Set(staticData.ProcessConnectorMaterial);
                        device.MatlDrainVentMaterial.Set(staticData.DrainVentMaterial);
                        device.MatlFillFluid.Set((SensorFillFluidCode?)staticData.ModuleFillFluid);
                        device.MatlORingMaterial.Set(staticData.ORingMaterial);
                        device.MatlRemSealFillFluid.Set(staticData.RemoteSealFillFluid);
                        device.MatlRemSealIsoMaterial.Set(staticData.DiaphragmMaterial);
                        device.MatlRemSealNumber.Set((int?)staticData.RemoteSealNumber);
                        device.MatlRemSealType.Set(staticData.RemoteSealType);

                        device.DiffPressCalibrationType.Set(staticData.DpCalibrationTypeCode);
                        device.StaticPressCalibrationType.Set(staticData.SpCalTypeCode);
                    }

                    // The sensor-presence flags and the raw status are stored with Set in both
                    // modes. Each flag is true when its bit is present in Status; for example, a
                    // status with only the gage bit sets MatlSensorGP true and the other three
                    // false.
                    device.MatlSensorAP.Set((staticData.Status & StatusOptions.AbsolutePressureSensor) != 0);
                    device.MatlSensorDP.Set((staticData.Status & StatusOptions.DifferentialPressureSensor) != 0);
                    device.MatlSensorGP.Set((staticData.Status & StatusOptions.GagePressureSensor) != 0);
                    device.MatlSensorPT.Set((staticData.Status & StatusOptions.TemperatureSensor) != 0);

                    // Later loaders (atmospheric, absolute and gage pressure, energy flow,
                    // temperature) read these bits back from AuxStatusDataStatus. When its Value
                    // is null, they skip their gated reads.
                    device.AuxStatusDataStatus.Set(staticData.Status);
                }
                catch (CommunicationException ex)
                {
                    // When OnReadError returns true, the whole read is repeated from the top of
                    // the loop.
                    if (OnReadError(ex))
                        continue;

                    // A communication error ends the method at once with Error instead of breaking
                    // out normally.
                    if (ex.IsCommunicationError)
                        return DeviceReturnCodes.Error;

                    // Any other device error is recorded and the loop is left. Properties assigned
                    // before the failing read keep the values just set.
                    returnCode |= DeviceReturnCodes.Error;
                }

                break;
            }

            // Either NoErrors or Error. A communication error never reaches here, because it
            // returns from inside the catch.
            return returnCode;
        }

        /// <summary>
        /// Reads the atmospheric pressure only when the stored status has the absolute or gage
        /// pressure bit. With a null status or neither bit, it returns NoErrors without talking to
        /// the device. The reading is stored in its reported unit and, when a fluid is given,
        /// copied to fluid.SystemAtmosphericPressure after ConvertToUsaUnits converts it from that
        /// unit.
        /// </summary>
        public DeviceReturnCodes LoadAtmosphericPressure(Device3051SMV device, Fluid fluid, bool skipModified)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            if (device.AuxStatusDataStatus.Value != null && (((device.AuxStatusDataStatus.Value.Value & StatusOptions.AbsolutePressureSensor) != 0) ||
                ((device.AuxStatusDataStatus.Value.Value & StatusOptions.GagePressureSensor) != 0)))
            {
                while (true)
                {
                    try
                    {
                        // The value and its unit come from one DTO, so both properties set below
                        // describe the same reading.
                        DeviceVariableDto atmosphericPressure = AtmosphericPressure;

                        if (skipModified)
                        {
                            device.StaticPressAtmosphericUnitCode.SetIfNotChanged(
                                                                (PressureUnit)atmosphericPressure.Unit.PressureUnits);
                            device.StaticPressAtmosphericValue.SetIfNotChanged((double)atmosphericPressure.Value);
                        }
                        else
                        {
                            device.StaticPressAtmosphericUnitCode.Set(
                                                                (PressureUnit)atmosphericPressure.Unit.PressureUnits);
                            device.StaticPressAtmosphericValue.Set((double)atmosphericPressure.Value);
                        }

                        // fluid is optional here; a null fluid only skips the converted copy.
                        if (fluid != null)
                            fluid.SystemAtmosphericPressure = ConvertToUsaUnits((double)atmosphericPressure.Value,
                                                                                      atmosphericPressure.Unit);
                    }
                    catch (CommunicationException ex)
                    {
                        if (OnReadError(ex))
                            continue;

                        if (ex.IsCommunicationError)
                            return DeviceReturnCodes.Error;

                        returnCode |= DeviceReturnCodes.Error;
                    }

                    break;
                }
            }

            // Also NoErrors when the status gate skipped the read entirely.
            return returnCode;
        }

        /// <summary>
        /// Reads flow rate, energy flow rate, differential pressure and static pressure in one
        /// GetDeviceVariables call, then stores their units and current values. The
        /// differential-pressure damping and limits come from the caller's varInfo, not from a
        /// device read here.
        /// </summary>
        public DeviceReturnCodes LoadDeviceVariables(Device3051SMV device, Fluid fluid, VariableInformation varInfo, 
            bool skipModified)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            // The order of these codes fixes the indexes used below: 0 is flow rate, 1 energy flow
            // rate, 2 differential pressure and 3 static pressure.
            DeviceVariableCode[] deviceVariableCodes = new DeviceVariableCode[] {
                DeviceVariableCode.FlowRate,
                DeviceVariableCode.EnergyFlowRate,
                DeviceVariableCode.DifferentialPressure,
                DeviceVariableCode.StaticPressure
            };
            // Both arrays are sized to the code list, handed to GetDeviceVariables, and read back
            // by index afterwards.
            UnitsCode[] deviceVariableUnitsCode = new UnitsCode[deviceVariableCodes.Length];
            float[] deviceVariableValues = new float[deviceVariableCodes.Length];

            while (true)
            {
                try
                {
                    // Unlike the other loaders, the result is assigned rather than ORed. The
                    // status from this call therefore replaces any Error left by a failed earlier
                    // attempt in the loop.
                    returnCode = GetDeviceVariables(deviceVariableCodes, deviceVariableUnitsCode, deviceVariableValues);

                    if (skipModified)
                    {
                        // Each unit code is taken through a different view of the returned units:
                        // the raw Unit for flow rate, EnergyFlowUnits for energy flow and
                        // PressureUnits for the two pressures.
                        device.FlowRateUnitCode.SetIfNotChanged((Int32)deviceVariableUnitsCode[0].Unit);
                        device.EnergyRateUnitCode.SetIfNotChanged(deviceVariableUnitsCode[1].EnergyFlowUnits);
                        device.DiffPressUnitCode.SetIfNotChanged(deviceVariableUnitsCode[2].PressureUnits);

                        // Without varInfo, the four differential-pressure settings are cleared to
                        // null.
                        if (( varInfo == null))
                        {
                            device.DiffPressDamping.SetIfNotChanged(null);
                            device.DiffPressUSL.SetIfNotChanged(null);
                            device.DiffPressLSL.SetIfNotChanged(null);
                            device.DiffPressMinimumSpan.SetIfNotChanged(null);
                        }
                        else
                        {
                            device.DiffPressDamping.SetIfNotChanged((double)varInfo.DampingValue);
                            device.DiffPressUSL.SetIfNotChanged((double)varInfo.UpperSensorLimit);

                            // The upper sensor limit is also converted from the variable's own
                            // unit into psi for fluid.UpperSensorLimit. This branch therefore
                            // requires a non-null fluid whenever varInfo is given.
                            Units.Unit unitPressureType = Device3051SMV.ConvertUnits(varInfo.VariableUnits, null);
                            fluid.UpperSensorLimit = Units.Convert(unitPressureType, Units.PressurePsi,
                                                                 varInfo.UpperSensorLimit);

                            device.DiffPressLSL.SetIfNotChanged((double)varInfo.LowerSensorLimit);
                            device.DiffPressMinimumSpan.SetIfNotChanged((double)varInfo.MinimumSpan);
                        }

                        device.StaticPressAbsoluteUnitCode.SetIfNotChanged(deviceVariableUnitsCode[3].PressureUnits);
                    }
                    else
                    {
                        device.FlowRateUnitCode.Set((Int32)deviceVariableUnitsCode[0].Unit);
                        device.EnergyRateUnitCode.Set(deviceVariableUnitsCode[1].EnergyFlowUnits);
                        device.DiffPressUnitCode.Set(deviceVariableUnitsCode[2].PressureUnits);

                        if ((varInfo == null))
                        {
                            device.DiffPressDamping.Set(null);
                            device.DiffPressUSL.Set(null);
                            device.DiffPressLSL.Set(null);
                            device.DiffPressMinimumSpan.Set(null);
                        }
                        else
                        {
                            device.DiffPressDamping.Set((double)varInfo.DampingValue);
                            device.DiffPressUSL.Set((double)varInfo.UpperSensorLimit);

                            // Same psi conversion as in the skipModified branch, with the same
                            // need for a non-null fluid.
                            Units.Unit unitPressureType = Device3051SMV.ConvertUnits(varInfo.VariableUnits, null);
                            fluid.UpperSensorLimit = Units.Convert(unitPressureType, Units.PressurePsi,
                                                                 varInfo.UpperSensorLimit);

                            device.DiffPressLSL.Set((double)varInfo.LowerSensorLimit);
                            device.DiffPressMinimumSpan.Set((double)varInfo.MinimumSpan);
                        }

                        device.StaticPressAbsoluteUnitCode.Set(deviceVariableUnitsCode[3].PressureUnits);
                    }

                    // Current values are written through Value in both modes, so skipModified
                    // never keeps the old readings.
                    device.FlowRateValue.Value = (double)deviceVariableValues[0];
                    device.EnergyRateValue.Value = (double)deviceVariableValues[1];
                    device.DiffPressValue.Value = (double)deviceVariableValues[2];
                    device.StaticPressAbsoluteValue.Value = (double)deviceVariableValues[3];

                }
                catch (CommunicationException ex)
                {
                    // Error is set before the retry decision. A successful retry overwrites it
                    // through the GetDeviceVariables assignment, while a non-retried,
                    // non-communication failure leaves it as the result.
                    returnCode = DeviceReturnCodes.Error;

                    if (OnReadError(ex))
                        continue;

                    if (ex.IsCommunicationError)
                        return DeviceReturnCodes.Error;
                }

                break;
            }
            
            return returnCode;
        }

        /// <summary>
        /// Loads the energy-rate custom units first. Then, only when the stored status has
        /// EnergyFlowPresent, it loads the energy-rate damping and limits. The custom-unit result
        /// is kept and combined with later failures.
        /// </summary>
        private DeviceReturnCodes LoadEnergyFlowConfiguration(Device3051SMV device, bool skipModified)
        {
            DeviceReturnCodes returnCode = LoadEnergyRateCustomUnits(device, skipModified);
            // Progress is set to 52 before the exit check. When LoadCheckExit is true, the method
            // returns only the custom-unit result.
            progressPercent = 52;

            if (LoadCheckExit())
                return returnCode;

            // A null stored status counts as no energy flow, and the variable-information read is
            // skipped.
            if (device.AuxStatusDataStatus.Value != null && ((device.AuxStatusDataStatus.Value.Value &
                                                              StatusOptions.EnergyFlowPresent) != 0))
            {
                while (true)
                {
                    try
                    {
                        VariableInformation vi = GetDeviceVariableInformation(DeviceVariableCode.EnergyFlowRate);
                        if(skipModified)
                        {
                            device.EnergyRateDamping.SetIfNotChanged( (double)vi.DampingValue);
                            device.EnergyRateUSL.SetIfNotChanged( (double)vi.UpperSensorLimit);
                            device.EnergyRateLSL.SetIfNotChanged( (double)vi.LowerSensorLimit);
                            device.EnergyRateMinimumSpan.SetIfNotChanged( (double)vi.MinimumSpan);
                        }
                        else
                        {
                            device.EnergyRateDamping.Set((double)vi.DampingValue);
                            device.EnergyRateUSL.Set((double)vi.UpperSensorLimit);
                            device.EnergyRateLSL.Set((double)vi.LowerSensorLimit);
                            device.EnergyRateMinimumSpan.Set((double)vi.MinimumSpan);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        if (OnReadError(ex))
                            continue;

                        if (ex.IsCommunicationError)
                            return DeviceReturnCodes.Error;

                        returnCode |= DeviceReturnCodes.Error;
                    }

                    break;
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Reads the custom unit definition for the energy flow rate and stores its base unit,
        /// label and scaling factor, with no status gate.
        /// </summary>
        public DeviceReturnCodes LoadEnergyRateCustomUnits(Device3051SMV device, bool skipModified)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    CustomUnitDto cud = GetCustomUnits(DeviceVariableCode.EnergyFlowRate);
                    if (skipModified)
                    {
                        device.EnergyRateCustomUnitCode.SetIfNotChanged(cud.BaseUnit.EnergyFlowUnits);
                        device.EnergyRateCustomUnitLabel.SetIfNotChanged(cud.UnitString);

                        // The factor is cleared only when the label is null or empty and the base
                        // unit code equals NotUsedUnitCode (250). For example, an empty label with
                        // base unit 250 gives a null factor; an empty label with any other code,
                        // or any non-empty label, stores ScalingFactor.
                        if (String.IsNullOrEmpty(cud.UnitString) && cud.BaseUnit.Unit == NotUsedUnitCode)
                        {
                            device.EnergyRateCustomFactor.SetIfNotChanged(null);
                        }
                        else
                        {
                            device.EnergyRateCustomFactor.SetIfNotChanged((double)cud.ScalingFactor);
                        }
                    }
                    else
                    {
                        device.EnergyRateCustomUnitCode.Set(cud.BaseUnit.EnergyFlowUnits);
                        device.EnergyRateCustomUnitLabel.Set(cud.UnitString);

                        // Same clearing rule as above, for the plain Set path.
                        if (String.IsNullOrEmpty(cud.UnitString) && cud.BaseUnit.Unit == NotUsedUnitCode)
                        {
                            device.EnergyRateCustomFactor.Set(null);
                        }
                        else
                        {
                            device.EnergyRateCustomFactor.Set((double)cud.ScalingFactor);
                        }
                    }
                }
                catch (CommunicationException ex)
                {
                    if (OnReadError(ex))
                        continue;

                    if (ex.IsCommunicationError)
                        return DeviceReturnCodes.Error;

                    returnCode |= DeviceReturnCodes.Error;
                }

                break;
            }
            return returnCode;
        }

        /// <summary>
        /// Reads the differential-pressure lower and upper trim points. Unlike the other pressure
        /// loaders, it does not check the status bits first.
        /// </summary>
        private DeviceReturnCodes LoadDpTrimPoints(Device3051SMV device, bool skipModified)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;
            
            while (true)
            {
                try
                {
                    TrimPoints tps = GetDeviceVariableTrimPoints(DeviceVariableCode.DifferentialPressure);
                    if (skipModified)
                    {
                        device.DiffPressLowerTrim.SetIfNotChanged((double)tps.LowerTrim);
                        device.DiffPressUpperTrim.SetIfNotChanged((double)tps.UpperTrim);
                    }
                    else
                    {
                        device.DiffPressLowerTrim.Set((double)tps.LowerTrim);
                        device.DiffPressUpperTrim.Set((double)tps.UpperTrim);
                    }
                }
                catch (CommunicationException ex)
                {
                    if (OnReadError(ex))
                        continue;

                    if (ex.IsCommunicationError)
                        return DeviceReturnCodes.Error;

                    returnCode |= DeviceReturnCodes.Error;
                }

                break;
            }

            return returnCode;
        }

        /// <summary>
        /// Reads static-pressure damping and limits when the stored status has the absolute or gage
        /// bit, and the static-pressure trim points only when it has the absolute bit. Both reads
        /// are passed to DoDevLoadAction as delegates instead of using an inline retry loop.
        /// </summary>
        private DeviceReturnCodes LoadAbsolutePressure(Device3051SMV device, bool skipModified)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            if (device.AuxStatusDataStatus.Value != null && ((device.AuxStatusDataStatus.Value.Value &
                                                               (StatusOptions.AbsolutePressureSensor |
                                                               StatusOptions.GagePressureSensor)) != 0))
            {
                // The first result is assigned and the second ORed in, so an Error from either
                // step survives in the return value.
                returnCode = DoDevLoadAction(() =>
                    {
                        VariableInformation vi = GetDeviceVariableInformation(DeviceVariableCode.StaticPressure);
                        if (skipModified)
                        {
                            device.StaticPressDamping.SetIfNotChanged((double)vi.DampingValue);
                            device.StaticPressAbsoluteUSL.SetIfNotChanged((double)vi.UpperSensorLimit);
                            device.StaticPressAbsoluteLSL.SetIfNotChanged((double)vi.LowerSensorLimit);
                            device.StaticPressAbsoluteMinimumSpan.SetIfNotChanged((double)vi.MinimumSpan);
                        }
                        else
                        {
                            device.StaticPressDamping.Set((double)vi.DampingValue);
                            device.StaticPressAbsoluteUSL.Set((double)vi.UpperSensorLimit);
                            device.StaticPressAbsoluteLSL.Set((double)vi.LowerSensorLimit);
                            device.StaticPressAbsoluteMinimumSpan.Set((double)vi.MinimumSpan);
                        }
                    });
            }

            // This exit check sits between the two reads and runs even when the first block was
            // skipped.
            if (LoadCheckExit())
                return returnCode;

            if (device.AuxStatusDataStatus.Value != null && ((device.AuxStatusDataStatus.Value.Value &
                                                               StatusOptions.AbsolutePressureSensor) != 0))
            {
                returnCode |= DoDevLoadAction(() =>
                {
                    TrimPoints tps = GetDeviceVariableTrimPoints(DeviceVariableCode.StaticPressure);
                    if (skipModified)
                    {
                        device.StaticPressLowerTrim.SetIfNotChanged((double)tps.LowerTrim);
                        device.StaticPressUpperTrim.SetIfNotChanged((double)tps.UpperTrim);
                    }
                    else
                    {
                        device.StaticPressLowerTrim.Set((double)tps.LowerTrim);
                        device.StaticPressUpperTrim.Set((double)tps.UpperTrim);
                    }

                });
            }

            return returnCode;
        }

        /// <summary>
        /// Reads gage-pressure limits and unit from the Pressure device variable. Every property
        /// uses plain Set, since there is no skipModified parameter.
        /// </summary>
        private DeviceReturnCodes LoadGagePressure(Device3051SMV device)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            if (device.AuxStatusDataStatus.Value != null && ((device.AuxStatusDataStatus.Value.Value &
                                                               (StatusOptions.AbsolutePressureSensor |
                                                               StatusOptions.GagePressureSensor)) != 0))
            {
                returnCode = DoDevLoadAction(() =>
                {
                    // The unit code is stored here alongside the limits, unlike
                    // LoadAbsolutePressure, which stores no unit.
                    VariableInformation vi = GetDeviceVariableInformation(DeviceVariableCode.Pressure);
                    device.StaticPressGageUSL.Set((double) vi.UpperSensorLimit);
                    device.StaticPressGageLSL.Set((double) vi.LowerSensorLimit);
                    device.StaticPressGageMinimumSpan.Set((double) vi.MinimumSpan);
                    device.StaticPressGageUnitCode.Set(vi.VariableUnits.PressureUnits);
                });
            }

            if (LoadCheckExit())
                return returnCode;

            // Gage trims are read only when the gage bit is set. They go into the same
            // StaticPressLowerTrim and StaticPressUpperTrim properties as the absolute trims in
            // LoadAbsolutePressure, so with both bits set, whichever method runs later leaves its
            // values.
            if (device.AuxStatusDataStatus.Value != null && ((device.AuxStatusDataStatus.Value.Value &
                                                               StatusOptions.GagePressureSensor) != 0))
            {
                returnCode |= DoDevLoadAction(() =>
                {
                    TrimPoints tps = GetDeviceVariableTrimPoints(DeviceVariableCode.Pressure);
                    device.StaticPressLowerTrim.Set((double) tps.LowerTrim);
                    device.StaticPressUpperTrim.Set((double) tps.UpperTrim);
                });
            }

            return returnCode;
        }

        /// <summary>
        /// Reads process-temperature settings in three steps when the stored status has the
        /// temperature-sensor bit, then the fixed-temperature mode for every device, then
        /// module-temperature limits when any pressure bit is set. LoadCheckExit is checked between
        /// steps.
        /// </summary>
        private DeviceReturnCodes LoadTemperature(Device3051SMV device, bool skipModified)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            if (device.AuxStatusDataStatus.Value != null && ((device.AuxStatusDataStatus.Value.Value &
                                                               StatusOptions.TemperatureSensor) != 0))
            {
                while (true)
                {
                    try
                    {
                        // This stores damping, limits and minimum span only; the
                        // process-temperature unit code is stored by LoadPtVariableInfo.
                        VariableInformation varInfo = GetDeviceVariableInformation(DeviceVariableCode.ProcessTemperature);
                        if (skipModified)
                        {
                            device.ProcessTempDamping.SetIfNotChanged((double)varInfo.DampingValue);
                            device.ProcessTempUSL.SetIfNotChanged((double)varInfo.UpperSensorLimit);
                            device.ProcessTempLSL.SetIfNotChanged((double)varInfo.LowerSensorLimit);
                            device.ProcessTempMinimumSpan.SetIfNotChanged((double)varInfo.MinimumSpan);
                        }
                        else
                        {
                            device.ProcessTempDamping.Set((double)varInfo.DampingValue);
                            device.ProcessTempUSL.Set((double)varInfo.UpperSensorLimit);
                            device.ProcessTempLSL.Set((double)varInfo.LowerSensorLimit);
                            device.ProcessTempMinimumSpan.Set((double)varInfo.MinimumSpan);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        if (OnReadError(ex))
                            continue;

                        // A communication error in any step returns Error at once, so the later
                        // steps are not attempted.
                        if (ex.IsCommunicationError)
                            return DeviceReturnCodes.Error;

                        returnCode |= DeviceReturnCodes.Error;
                    }

                    break;
                }

                // Progress moves through 69, 71, 73 and 75 across the steps. Each exit check
                // returns the flags gathered so far.
                progressPercent = 69;
                if (LoadCheckExit())
                    return returnCode;

                while (true)
                {
                    try
                    {
                        TrimPoints tps = GetDeviceVariableTrimPoints(DeviceVariableCode.ProcessTemperature);
                        if (skipModified)
                        {
                            device.ProcessTempLowerTrim.SetIfNotChanged((double)tps.LowerTrim);
                            device.ProcessTempUpperTrim.SetIfNotChanged((double)tps.UpperTrim);
                        }
                        else
                        {
                            device.ProcessTempLowerTrim.Set((double)tps.LowerTrim);
                            device.ProcessTempUpperTrim.Set((double)tps.UpperTrim);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        if (OnReadError(ex))
                            continue;

                        if (ex.IsCommunicationError)
                            return DeviceReturnCodes.Error;

                        returnCode |= DeviceReturnCodes.Error;
                    }

                    break;
                }

                progressPercent = 71;
                if (LoadCheckExit())
                    return returnCode;

                while (true)
                {
                    try
                    {
                        // The Callendar-Van Dusen constants R0, A, B and C come from a single
                        // property read and are stored as doubles.
                        VanDusenConstantsDto vd = CallendarVanDusenConstants;
                        if (skipModified)
                        {
                            device.ProcessTempR0.SetIfNotChanged((double)vd.R0);
                            device.ProcessTempA.SetIfNotChanged((double)vd.A);
                            device.ProcessTempB.SetIfNotChanged((double)vd.B);
                            device.ProcessTempC.SetIfNotChanged((double)vd.C);
                        }
                        else
                        {
                            device.ProcessTempR0.Set((double)vd.R0);
                            device.ProcessTempA.Set((double)vd.A);
                            device.ProcessTempB.Set((double)vd.B);
                            device.ProcessTempC.Set((double)vd.C);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        if (OnReadError(ex))
                            continue;

                        if (ex.IsCommunicationError)
                            return DeviceReturnCodes.Error;

                        returnCode |= DeviceReturnCodes.Error;
                    }

                    break;
                }
            }

            // This check and the fixed-temperature read run whether or not the temperature bit is
            // set.
            progressPercent = 73;
            if (LoadCheckExit())
                return returnCode;

            // LoadFixedTemperature has its own retry loop, and its result is ORed into this one.
            returnCode |= LoadFixedTemperature(device, skipModified);

            progressPercent = 75;
            if (LoadCheckExit())
                return returnCode;

            // Module-temperature limits apply to any pressure sensor type (absolute, differential
            // or gage), not to the temperature bit.
            if (device.AuxStatusDataStatus.Value != null && ((device.AuxStatusDataStatus.Value.Value &
                                                               (StatusOptions.AbsolutePressureSensor |
                                                               StatusOptions.DifferentialPressureSensor |
                                                               StatusOptions.GagePressureSensor)) != 0))
            {
                while (true)
                {
                    try
                    {
                        VariableInformation varInfo = GetDeviceVariableInformation(DeviceVariableCode.ModuleTemperature);
                        if (skipModified)
                        {
                            device.ModuleTempUSL.SetIfNotChanged((double)varInfo.UpperSensorLimit);
                            device.ModuleTempLSL.SetIfNotChanged((double)varInfo.LowerSensorLimit);
                        }
                        else
                        {
                            device.ModuleTempUSL.Set((double)varInfo.UpperSensorLimit);
                            device.ModuleTempLSL.Set((double)varInfo.LowerSensorLimit);
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        if (OnReadError(ex))
                            continue;

                        if (ex.IsCommunicationError)
                            return DeviceReturnCodes.Error;

                        returnCode |= DeviceReturnCodes.Error;
                    }

                    break;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Reads process-temperature variable information with plain Set and no status-bit check.
        /// Unlike LoadTemperature, it also stores the unit code.
        /// </summary>
        public DeviceReturnCodes LoadPtVariableInfo(Device3051SMV device)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    VariableInformation process = GetDeviceVariableInformation(DeviceVariableCode.ProcessTemperature);

                    device.ProcessTempUnitCode.Set(process.VariableUnits.TemperatureUnits);
                    device.ProcessTempDamping.Set((double)process.DampingValue);
                    device.ProcessTempLSL.Set((double)process.LowerSensorLimit);
                    device.ProcessTempUSL.Set((double)process.UpperSensorLimit);
                    device.ProcessTempMinimumSpan.Set((double)process.MinimumSpan);
                }
                catch (CommunicationException ex)
                {
                    if (OnReadError(ex))
                        continue;

                    if (ex.IsCommunicationError)
                        return DeviceReturnCodes.Error;

                    returnCode |= DeviceReturnCodes.Error;
                }

                break;
            }

            return returnCode;
        }

        /// <summary>
        /// Reads the fixed process-temperature mode, its unit and its value from one property read,
        /// so the three stored settings match each other.
        /// </summary>
        public DeviceReturnCodes LoadFixedTemperature(Device3051SMV device, bool skipModified)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    TemperatureInformationDto fixedTemp = FixedProcessTemperatureMode;

                    if (skipModified)
                    {
                        device.ProcessTempMode.SetIfNotChanged(fixedTemp.Mode);
                        device.FixedTempUnitCode.SetIfNotChanged(fixedTemp.Unit);
                        device.FixedTempValue.SetIfNotChanged((double)fixedTemp.Value);
                    }
                    else
                    {
                        device.ProcessTempMode.Set(fixedTemp.Mode);
                        device.FixedTempUnitCode.Set(fixedTemp.Unit);
                        device.FixedTempValue.Set((double)fixedTemp.Value);
                    }
                }
                catch (CommunicationException ex)
                {
                    if (OnReadError(ex))
                        continue;

                    if (ex.IsCommunicationError)
                        return DeviceReturnCodes.Error;

                    returnCode |= DeviceReturnCodes.Error;
                }

                break;
            }

            return returnCode;
        }

        /// <summary>
        /// Loads totalizer settings in three stages: selection, mode and maximum; then
        /// LoadTotalizerInformation; then custom units for the total flow rate. Every property uses
        /// Set, and progress is reported as 86 and 88 between stages.
        /// </summary>
        private DeviceReturnCodes LoadTotalizerConfiguration(Device3051SMV device)
        {
            DeviceReturnCodes returnCode = DeviceReturnCodes.NoErrors;

            while (true)
            {
                try
                {
                    TotalizerInformationDto total = GetTotalizerInformation();
                    device.TotalizerSelection.Set(total.TotalizerParameter);
                    device.TotalizerModeCode.Set(total.TotalizerMode);
                    device.TotalizerMaximum.Set((double)total.TotalizerMaximum);
                }
                catch (CommunicationException ex)
                {
                    if (OnReadError(ex))
                        continue;

                    if (ex.IsCommunicationError)
                        return DeviceReturnCodes.Error;

                    returnCode |= DeviceReturnCodes.Error;
                }

                break;
            }

            progressPercent = 86;
            if (LoadCheckExit())
                return returnCode;

            // LoadTotalizerInformation's result is ORed in, so an Error from the first stage is
            // not lost.
            returnCode |= LoadTotalizerInformation(device);

            progressPercent = 88;
            if (LoadCheckExit())
                return returnCode;

            while (true)
            {
                try
                {
                    CustomUnitDto cud = GetCustomUnits(DeviceVariableCode.TotalFlowRate);
                    // Here the base unit is stored as its raw Unit code cast to Int32, unlike the
                    // energy-rate path, which stores EnergyFlowUnits.
                    device.TotalizerCustomUnitCode.Set((Int32)cud.BaseUnit.Unit);
                    device.TotalizerCustomUnitLabel.Set(cud.UnitString);

                    // The same empty-label and unit-250 rule as for energy-rate custom units
                    // decides whether the factor is cleared to null.
                    if (String.IsNullOrEmpty(cud.UnitString) && cud.BaseUnit.Unit == NotUsedUnitCode)
                    {
                        device.TotalizerCustomFactor.Set(null);
                    }
                    else
                    {
                        device.TotalizerCustomFactor.Set((double)cud.ScalingFactor);
                    }
                }
                catch (CommunicationException ex)
                {
                    if (OnReadError(ex))
                        continue;

                    if (ex.IsCommunicationError)
                        return DeviceReturnCodes.Error;

                    returnCode |= DeviceReturnCodes.Error;
                }

                break;
            }
            // Holds the ORed flags of all three stages, unless a communication error returned
            // earlier.
            return returnCode;
        }
    }
}
