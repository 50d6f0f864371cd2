/*
 * Connects energy-flow and differential-pressure parameters of the Device3051SMV singleton to the
 * device service held in SystemState.Instance.DeviceSvc by attaching ReadValue and WriteValue
 * handlers. A read handler fetches data from the service and stores it in the parameter's Value. A
 * write handler takes the parameter's current Value and sends it to the service. Each handler sets
 * args.Result to report success. The handlers share state only through the singleton's parameters.
 * So a custom-unit write combines the values already held by three sibling parameters, and the
 * energy upper-sensor-limit write depends on the unit code, custom code, factor and label read
 * earlier. Both Init methods only subscribe handlers, so each extra call adds a second copy of
 * every handler.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Velledex.EA.Entities;
using Velledex.EA.Communication;

namespace Velledex.EA.WinUIForms
{
    public static partial class DeviceConfLogic
    {
        /// <summary>
        /// Subscribes every energy-flow handler and touches no device itself. Nothing is read or
        /// written until a parameter raises ReadValue or WriteValue.
        /// </summary>
        private static void InitEnergyRate()
        {
            Device3051SMV.Instance.EnergyRateValue.ReadValue += (sender, args) =>
            {
                // Every handler starts with this guard. With no device service connected it
                // reports failure, returns at once, and leaves the parameter's Value unchanged.
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The service fills values in the same order as codes. Only slot 0, energy flow,
                // is kept; the other three readings are fetched and discarded.
                float[] values = new float[4];
                DeviceVariableCode[] codes = new DeviceVariableCode[]
                {
                    DeviceVariableCode.EnergyFlow,
                    DeviceVariableCode.VolumetricFlow,
                    DeviceVariableCode.Totalizer,
                    DeviceVariableCode.MassFlow
                };
                // A throwaway units array is passed, so the units returned alongside the values
                // are ignored here.
                SystemState.Instance.DeviceSvc.GetDeviceVariables(codes, new UnitsCode[4], values);

                Device3051SMV.Instance.EnergyRateValue.Value = values[0];
                // Success is true as long as the first code is still EnergyFlow after the call.
                // Nothing else about the returned data is checked.
                args.Result = codes[0] == DeviceVariableCode.EnergyFlow;
            };

            Device3051SMV.Instance.EnergyRateUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Only the EnergyFlowUnits member of the variable's unit set is copied; the other
                // unit members are ignored.
                Device3051SMV.Instance.EnergyRateUnitCode.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.EnergyFlow).VariableUnits.EnergyFlowUnits;
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateUnitCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // A fresh UnitsCode is sent with only EnergyFlowUnits filled in.
                // EnergyRateUnitCode.Value must already be set, because reading .Value of an empty
                // nullable throws InvalidOperationException.
                UnitsCode units = new UnitsCode();
                units.EnergyFlowUnits = Device3051SMV.Instance.EnergyRateUnitCode.Value.Value;
                SystemState.Instance.DeviceSvc.SetDeviceVariableUnits(DeviceVariableCode.EnergyFlow, units);
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateDamping.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                VariableInformation deviceVariableInformation = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.EnergyFlow);
                Device3051SMV.Instance.EnergyRateDamping.Value = deviceVariableInformation.DampingValue;
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateDamping.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The double Value is narrowed to float and assigned through the service's
                // property setter rather than a Set method call.
                SystemState.Instance.DeviceSvc.EnergyRateDampingValue = (float)Device3051SMV.Instance.EnergyRateDamping.Value.Value;
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateCustomUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Each custom-unit read calls GetCustomUnits on its own, so reading code, label
                // and factor costs three separate service calls.
                CustomUnitDto customEnergyRateUnitsDto = SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.EnergyFlow);
                Device3051SMV.Instance.EnergyRateCustomUnitCode.Value = customEnergyRateUnitsDto.BaseUnit.EnergyFlowUnits;
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateCustomUnitCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                UnitsCode units = new UnitsCode();
                units.EnergyFlowUnits = Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value;
                // The whole custom unit is resent: base unit code, scaling factor and label, all
                // taken from the singleton's current values. The code and factor must be non-null,
                // or .Value throws; the label is passed as it stands.
                SystemState.Instance.DeviceSvc.SetEnergyRateCustomUnits(new CustomUnitDto(units, (float)Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value));
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateCustomUnitLabel.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                CustomUnitDto customEnergyRateUnitsDto = SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.EnergyFlow);
                // The label comes from the UnitString field of the same DTO that supplies the base
                // unit and the scaling factor.
                Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value = customEnergyRateUnitsDto.UnitString;
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateCustomUnitLabel.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                UnitsCode units = new UnitsCode();
                units.EnergyFlowUnits = Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value;
                // This is the same full custom-unit write as for the code. A label change
                // therefore also resends whatever code and factor the singleton holds, so those
                // should be read first.
                SystemState.Instance.DeviceSvc.SetEnergyRateCustomUnits(new CustomUnitDto(units, (float)Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value));
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateCustomFactor.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                CustomUnitDto customEnergyRateUnitsDto = SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.EnergyFlow);
                // The scaling factor read here is the divisor used by the upper-sensor-limit write
                // when a custom energy unit is chosen.
                Device3051SMV.Instance.EnergyRateCustomFactor.Value = customEnergyRateUnitsDto.ScalingFactor;
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateCustomFactor.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                UnitsCode units = new UnitsCode();
                units.EnergyFlowUnits = Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value;
                // Changing the factor also resends the current code and label in the same DTO.
                SystemState.Instance.DeviceSvc.SetEnergyRateCustomUnits(new CustomUnitDto(units, (float)Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value));
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateStatusCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DeviceVariableStatus[] statuses = new DeviceVariableStatus[4];
                // Four variables are requested with status and their units and values are
                // discarded. Only status slot 0, matching EnergyFlow, is stored.
                SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(new DeviceVariableCode[] { DeviceVariableCode.EnergyFlow, DeviceVariableCode.StaticPressure, DeviceVariableCode.DifferentialPressure, DeviceVariableCode.Temperature },
                    new UnitsCode[4], new float[4], statuses);
                Device3051SMV.Instance.EnergyRateStatusCode.Value = statuses[0];
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateUSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The limit is stored exactly as the service reports it; no unit conversion is
                // applied on read, unlike the write handler below.
                Device3051SMV.Instance.EnergyRateUSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.EnergyFlow).UpperSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateUSL.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }


                // The entered limit is in the unit shown by EnergyRateUnitCode. It is converted
                // below unless that unit is Custom, in which case the number is passed on as
                // entered.
                double value = Device3051SMV.Instance.EnergyRateUSL.Value.Value;
                // A null unit code also passes this test, and then the .Value.Value read in the
                // next block throws.
                if (Device3051SMV.Instance.EnergyRateUnitCode.Value != EnergyFlowUnit.Custom)
                {
                    UnitsCode units = new UnitsCode();
                    units.EnergyFlowUnits = Device3051SMV.Instance.EnergyRateUnitCode.Value.Value;
                    Velledex.Common.Calc.Units.Unit deviceEnergyFlowUnit = null;
                    // For Custom_HC and Custom_VC a unit is built from the custom base unit. Its
                    // scale factor is the base unit's scale factor divided by the custom factor.
                    // For example, a base scale of 2 with a factor of 4 gives 0.5.
                    if (units.EnergyFlowUnits == EnergyFlowUnit.Custom_HC || units.EnergyFlowUnits == EnergyFlowUnit.Custom_VC)
                    {
                        // If either the factor or the custom base code is unset,
                        // deviceEnergyFlowUnit stays null and the write fails at the null check
                        // below.
                        if(Device3051SMV.Instance.EnergyRateCustomFactor.Value != null && Device3051SMV.Instance.EnergyRateCustomUnitCode.Value != null)
                        {
                            UnitsCode customEnergyRateUnits = new UnitsCode();
                            customEnergyRateUnits.EnergyFlowUnits = Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value;
                            // ConvertUnits maps the device unit code to a calculation unit using
                            // the fluid's system reference density. It can return null, which is
                            // tested next.
                            deviceEnergyFlowUnit = Device3051SMV.ConvertUnits(customEnergyRateUnits, SystemState.Instance.Fluid.GetSystemReferenceDensity());
                            if (deviceEnergyFlowUnit != null)
                            {
                                // The label is placed under both the en-US and the ru keys, so
                                // both cultures show the same text. The format is used for both
                                // name arguments of the new Unit.
                                string unitName = string.Format("en-US={0};ru={0}", Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value);
                                deviceEnergyFlowUnit = new Velledex.Common.Calc.Units.Unit(unitName, unitName, "", "Energy Flow", (deviceEnergyFlowUnit.ScaleFactor / Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value), 0, null, null, false);
                            }
                        }                        
                    }
                    else
                    {
                        // Non-custom units are mapped directly, with the same reference density as
                        // the custom branch.
                        deviceEnergyFlowUnit = Device3051SMV.ConvertUnits(units, SystemState.Instance.Fluid.GetSystemReferenceDensity());
                    }
                    // When no usable unit can be resolved, nothing is written and the handler
                    // reports failure.
                    if (deviceEnergyFlowUnit == null)
                    {
                        args.Result = false;
                        return;
                    }
                    // Converts the entered number between the resolved device unit and the
                    // library's EnergyFlowBtuH unit before it is stored.
                    value = Velledex.Common.Calc.Units.Convert(deviceEnergyFlowUnit, Velledex.Common.Calc.Units.EnergyFlowBtuH, value);
                }

                // The value is divided by 3600 and narrowed to float. For example, 7200 is stored
                // as 2.0. Result is true without reading anything back.
                SystemState.Instance.DeviceSvc.FlowConfigurationData.EnergyFlowUpperSensorLimit = (float)(value / 3600);
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateLSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The lower sensor limit has only a read handler, with no conversion applied.
                Device3051SMV.Instance.EnergyRateLSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.EnergyFlow).LowerSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.EnergyRateMinimumSpan.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Minimum span comes from the same variable-information call used for the sensor
                // limits.
                Device3051SMV.Instance.EnergyRateMinimumSpan.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.EnergyFlow).MinimumSpan;
                args.Result = true;
            };
        }

        /// <summary>
        /// Subscribes the differential-pressure handlers in the same guarded pattern as
        /// InitEnergyRate. It draws on pressure units, the flow-output cutoff, calibration type and
        /// trim points.
        /// </summary>
        private static void InitDifferentialPressure()
        {
            Device3051SMV.Instance.DiffPressValue.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The codes list in a different order from the energy read. Slot 0 is what matters
                // here: differential pressure is the only value kept.
                DeviceVariableCode[] codes = new DeviceVariableCode[]
                {
                    DeviceVariableCode.DifferentialPressure,
                    DeviceVariableCode.VolumetricFlow,
                    DeviceVariableCode.EnergyFlow,
                    DeviceVariableCode.Totalizer
                };
                UnitsCode[] units = new UnitsCode[4];
                float[] values = new float[4];
                SystemState.Instance.DeviceSvc.GetDeviceVariables(codes, units, values);
                Device3051SMV.Instance.DiffPressValue.Value = values[0];
                // As with energy rate, success only checks that slot 0 still names
                // DifferentialPressure.
                args.Result = codes[0] == DeviceVariableCode.DifferentialPressure;
            };

            Device3051SMV.Instance.DiffPressUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Only the PressureUnits member of the variable's unit set is used for this
                // parameter.
                Device3051SMV.Instance.DiffPressUnitCode.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.DifferentialPressure).VariableUnits.PressureUnits;
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressUnitCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                UnitsCode units = new UnitsCode();
                // Sends a UnitsCode with only PressureUnits set. The unit code must be non-null,
                // or .Value throws.
                units.PressureUnits = Device3051SMV.Instance.DiffPressUnitCode.Value.Value;
                SystemState.Instance.DeviceSvc.SetDeviceVariableUnits(DeviceVariableCode.DifferentialPressure, units);
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressDamping.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.DiffPressDamping.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.DifferentialPressure).DampingValue;
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressDamping.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Narrowed to float and assigned through the service's differential-pressure
                // damping property.
                SystemState.Instance.DeviceSvc.DifferentialPressureDampingValue = (float)Device3051SMV.Instance.DiffPressDamping.Value.Value;
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressLowCutoff.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The cutoff is read from the flow output configuration, not from the
                // differential-pressure variable information.
                Device3051SMV.Instance.DiffPressLowCutoff.Value = SystemState.Instance.DeviceSvc.FlowOutputConfiguration.LowFlowCutoffPoint;
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressLowCutoff.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Both the cutoff value and DiffPressLowCutoffUnitCode must be set, or .Value
                // throws. The unit code is only filled by its read handler, since it has no write
                // handler of its own.
                SystemState.Instance.DeviceSvc.SetLowFlowCutOffPoint(Device3051SMV.Instance.DiffPressLowCutoffUnitCode.Value.Value, (float)Device3051SMV.Instance.DiffPressLowCutoff.Value.Value);
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressLowCutoffUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
            
                // Reads the units of the same flow output configuration whose cutoff point is read
                // above, so the two stay in step.
                Device3051SMV.Instance.DiffPressLowCutoffUnitCode.Value = SystemState.Instance.DeviceSvc.FlowOutputConfiguration.Units;
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressStatusCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // This status request uses a different set of variables from the energy one. Only
                // the status for DifferentialPressure, in slot 0, is stored.
                DeviceVariableCode[] codes = new DeviceVariableCode[]
                {
                    DeviceVariableCode.DifferentialPressure,
                    DeviceVariableCode.StaticPressure,
                    DeviceVariableCode.Temperature,
                    DeviceVariableCode.ModuleTemperature
                };
                UnitsCode[] units = new UnitsCode[4];
                float[] values = new float[4];
                DeviceVariableStatus[] statuses = new DeviceVariableStatus[4];
                SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(codes, units, values, statuses);
                Device3051SMV.Instance.DiffPressStatusCode.Value = statuses[0];
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressUSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The differential-pressure upper limit has only a read handler and is stored
                // without conversion.
                Device3051SMV.Instance.DiffPressUSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.DifferentialPressure).UpperSensorLimit;
                args.Result = true;
            };

            

            Device3051SMV.Instance.DiffPressLSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                
                // The lower sensor limit is read from the same variable-information record as the
                // upper limit and the minimum span.
                Device3051SMV.Instance.DiffPressLSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.DifferentialPressure).LowerSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressMinimumSpan.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                
                Device3051SMV.Instance.DiffPressMinimumSpan.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.DifferentialPressure).MinimumSpan;
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressCalibrationType.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
            
                // The calibration type is read from the service's StaticData, not from the
                // variable information.
                Device3051SMV.Instance.DiffPressCalibrationType.Value = SystemState.Instance.DeviceSvc.StaticData.DpCalibrationTypeCode;
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressCalibrationType.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The chosen code is always written with the DefaultHardware selector. The code
                // must be non-null.
                SystemState.Instance.DeviceSvc.SetCalibrationTypeCode(CalibrationTypeCodeSelect.DefaultHardware, Device3051SMV.Instance.DiffPressCalibrationType.Value.Value);
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressLowerTrim.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Each trim handler calls GetDeviceVariableTrimPoints separately and keeps one
                // field of the result. Reading both trims costs two service calls.
                Device3051SMV.Instance.DiffPressLowerTrim.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableTrimPoints(DeviceVariableCode.DifferentialPressure).LowerTrim;
                args.Result = true;
            };

            Device3051SMV.Instance.DiffPressUpperTrim.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Stores the upper trim from a fresh trim-points read; no trim write handler is
                // attached.
                Device3051SMV.Instance.DiffPressUpperTrim.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableTrimPoints(DeviceVariableCode.DifferentialPressure).UpperTrim;
                args.Result = true;
            };
        }
    }
}
