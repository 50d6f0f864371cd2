/*
 * Attaches read and write handlers to the static-pressure properties of the Device3051SMV
 * singleton, and each handler forwards to the device service held in
 * SystemState.Instance.DeviceSvc. Read handlers copy data from the service into the property's
 * Value: variable values, unit codes, damping, sensor limits, minimum span, status, calibration
 * type, atmospheric pressure and trim points. Write handlers take the property's current Value and
 * push it to the service. Every handler reports success or failure through args.Result, and each
 * returns false without touching the device when no service is set. InitStaticPressure must run
 * before these properties are read or written, because until then no handler is attached.
 */
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms
{
    public static partial class DeviceConfLogic
    {
        /// <summary>
        /// Each += adds one more handler, so calling this method a second time would attach a
        /// second copy of every handler, and each read or write would then reach the service twice.
        /// </summary>
        private static void InitStaticPressure()
        {
            // Reads four device variables in one service call and keeps only the one picked out
            // below, so a single round trip returns the absolute value.
            Device3051SMV.Instance.StaticPressAbsoluteValue.ReadValue += (sender, args) =>
            {
                // With no device service there is nothing to query, so the handler reports failure
                // and leaves Value as it was. Every handler below starts with this same guard.
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }
                
                // The order of this list sets the order of the units and values arrays, which the
                // service fills position by position to match it.
                DeviceVariableCode[] codes =
                    {
                        DeviceVariableCode.PV,
                        DeviceVariableCode.Absolute,
                        DeviceVariableCode.BDL,
                        DeviceVariableCode.SL,
                    };
                // Both arrays are sized to codes.Length (4) so the service can write one unit and
                // one value for each requested code.
                UnitsCode[] units = new UnitsCode[codes.Length];
                float[] values = new float[codes.Length];

                // Fills units and values in place as arrays parallel to codes; this handler uses
                // only values.
                SystemState.Instance.DeviceSvc.GetDeviceVariables(codes, units, values);
                
                // The slot is chosen by casting the Absolute code to int, so this read depends on
                // that number being a valid index below codes.Length (4); any larger number throws
                // IndexOutOfRangeException.
                Device3051SMV.Instance.StaticPressAbsoluteValue.Value = values[(int)DeviceVariableCode.Absolute];
                // Result is true only when the code stored at that same cast index equals
                // Absolute.
                args.Result = ((DeviceVariableCode)codes[(int)DeviceVariableCode.Absolute]) == DeviceVariableCode.Absolute;
            };

            // Same pattern as the absolute read, but the list holds Gage in place of Absolute, and
            // the variables after PV come in a different order.
            Device3051SMV.Instance.StaticPressGageValue.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }
                
                DeviceVariableCode[] codes =
                    {
                        DeviceVariableCode.PV,
                        DeviceVariableCode.BDL,
                        DeviceVariableCode.Gage,
                        DeviceVariableCode.SL,
                    };
                UnitsCode[] units = new UnitsCode[codes.Length];
                float[] values = new float[codes.Length];

                SystemState.Instance.DeviceSvc.GetDeviceVariables(codes, units, values);
                
                // As with the absolute read, the slot comes from casting Gage to int, so that
                // number must be below 4.
                Device3051SMV.Instance.StaticPressGageValue.Value = values[(int)DeviceVariableCode.Gage];
                args.Result = ((DeviceVariableCode)codes[(int)DeviceVariableCode.Gage]) == DeviceVariableCode.Gage;
            };

            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // The unit comes from the Absolute variable's information, using only its
                // PressureUnits part.
                Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Absolute).VariableUnits.PressureUnits;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // A new UnitsCode with only PressureUnits set is sent, so any other unit fields
                // stay at their defaults.
                UnitsCode unit = new UnitsCode();
                // Reads the inner Value, so the property must already hold a unit code before the
                // write handler runs.
                unit.PressureUnits = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value.Value;
                SystemState.Instance.DeviceSvc.SetDeviceVariableUnits(DeviceVariableCode.Absolute, unit);
                args.Result = true;
            };

            // Same as the absolute unit read, but for the Gage variable.
            Device3051SMV.Instance.StaticPressGageUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                Device3051SMV.Instance.StaticPressGageUnitCode.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Gage).VariableUnits.PressureUnits;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressGageUnitCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                UnitsCode unit = new UnitsCode();
                // The property must already hold a gage unit code, because its inner Value is read
                // directly.
                unit.PressureUnits = Device3051SMV.Instance.StaticPressGageUnitCode.Value.Value;
                SystemState.Instance.DeviceSvc.SetDeviceVariableUnits(DeviceVariableCode.Gage, unit);
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressDamping.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // Damping is read from the Absolute variable's information and then shown as the
                // static-pressure damping.
                Device3051SMV.Instance.StaticPressDamping.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Absolute).DampingValue;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressDamping.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // The write goes through the service's StaticPressureDampingValue property rather
                // than a per-variable call, so the stored value is cast to float first.
                SystemState.Instance.DeviceSvc.StaticPressureDampingValue = (float)Device3051SMV.Instance.StaticPressDamping.Value.Value;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressAbsoluteStatusCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // The status service call needs the full list of codes, even though this handler
                // uses only one status entry from it.
                DeviceVariableCode[] absoluteCodes =
                    {
                        DeviceVariableCode.PV,
                        DeviceVariableCode.Absolute,
                        DeviceVariableCode.Gage,
                        DeviceVariableCode.ProcessTemperature,
                    };
                UnitsCode[] units = new UnitsCode[absoluteCodes.Length];
                float[] values = new float[absoluteCodes.Length];
                // The status array runs parallel to absoluteCodes, alongside units and values, and
                // the service fills all three in place.
                DeviceVariableStatus[] status = new DeviceVariableStatus[absoluteCodes.Length];

                SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(absoluteCodes, units, values, status);

                // The status is taken at the index given by casting Absolute to int, the same
                // lookup the value read uses.
                Device3051SMV.Instance.StaticPressAbsoluteStatusCode.Value = status[(int)DeviceVariableCode.Absolute];
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressAbsoluteUSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // The upper limit, lower limit and minimum span each make a separate information
                // request for the Absolute variable.
                Device3051SMV.Instance.StaticPressAbsoluteUSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Absolute).UpperSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressAbsoluteLSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                Device3051SMV.Instance.StaticPressAbsoluteLSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Absolute).LowerSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressAbsoluteMinimumSpan.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                Device3051SMV.Instance.StaticPressAbsoluteMinimumSpan.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Absolute).MinimumSpan;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressCalibrationType.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // The calibration type is read from the service's StaticData rather than through a
                // per-variable request.
                Device3051SMV.Instance.StaticPressCalibrationType.Value = SystemState.Instance.DeviceSvc.StaticData.SpCalTypeCode;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressCalibrationType.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // The SP_CAL_TYPE selector tells the service which calibration type code to set.
                // The property must already hold a value.
                SystemState.Instance.DeviceSvc.SetCalibrationTypeCode(CalibrationTypeCodeSelect.SP_CAL_TYPE, Device3051SMV.Instance.StaticPressCalibrationType.Value.Value);
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressGageStatusCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // Uses the same four codes in the same order as the absolute status read; only the
                // index picked afterwards differs.
                DeviceVariableCode[] gageCodes =
                    {
                        DeviceVariableCode.PV,
                        DeviceVariableCode.Absolute,
                        DeviceVariableCode.Gage,
                        DeviceVariableCode.ProcessTemperature,
                    };
                UnitsCode[] units = new UnitsCode[gageCodes.Length];
                float[] values = new float[gageCodes.Length];
                DeviceVariableStatus[] status = new DeviceVariableStatus[gageCodes.Length];

                SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(gageCodes, units, values, status);

                // The status is taken at the index given by casting Gage to int.
                Device3051SMV.Instance.StaticPressGageStatusCode.Value = status[(int)DeviceVariableCode.Gage];
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressGageUSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // The upper limit, lower limit and minimum span for Gage mirror the Absolute
                // handlers above, each making its own request.
                Device3051SMV.Instance.StaticPressGageUSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Gage).UpperSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressGageLSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                Device3051SMV.Instance.StaticPressGageLSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Gage).LowerSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressGageMinimumSpan.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                Device3051SMV.Instance.StaticPressGageMinimumSpan.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.Gage).MinimumSpan;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressAtmosphericValue.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // Returns the value part of the atmospheric pressure the service holds; its unit
                // is read by the separate unit-code handler.
                Device3051SMV.Instance.StaticPressAtmosphericValue.Value = SystemState.Instance.DeviceSvc.AtmosphericPressure.Value;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressAtmosphericValue.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                UnitsCode unit = new UnitsCode();
                // The unit for the atmospheric value comes from StaticPressAbsoluteUnitCode, not
                // from the atmospheric unit property, so the absolute unit code must hold a value
                // before this write.
                unit.PressureUnits = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value.Value;
                // Builds a new DTO from the value cast to float plus that unit, and hands it to
                // the service as a whole.
                var atm = new Communication.DeviceVariableDto((float)Device3051SMV.Instance.StaticPressAtmosphericValue.Value.Value, unit);
                SystemState.Instance.DeviceSvc.AtmosphericPressure = atm;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressAtmosphericUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // The atmospheric unit is read back from the unit stored in the service's
                // atmospheric pressure DTO. No write handler is attached for this property.
                Device3051SMV.Instance.StaticPressAtmosphericUnitCode.Value = SystemState.Instance.DeviceSvc.AtmosphericPressure.Unit.PressureUnits;
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressLowerTrim.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // Trim points come from Absolute when the aux status is missing or has bit value 8
                // set, and from Gage otherwise. For example, a status of 12 gives 12 & 8 = 8, so
                // Absolute is used; a status of 4 gives 4 & 8 = 0, so Gage is used.
                if (Device3051SMV.Instance.AuxStatusDataStatus.Value == null ||
                    (((uint)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value) & 8u) != 0)
                {
                    Device3051SMV.Instance.StaticPressLowerTrim.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableTrimPoints(DeviceVariableCode.Absolute).LowerTrim;
                }
                else
                {
                    Device3051SMV.Instance.StaticPressLowerTrim.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableTrimPoints(DeviceVariableCode.Gage).LowerTrim;
                }
                
                args.Result = true;
            };

            Device3051SMV.Instance.StaticPressUpperTrim.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;

                    return;
                }

                // Uses the same selection rule as the lower trim read, so both trim points always
                // come from the same variable; change the two rules together.
                if (Device3051SMV.Instance.AuxStatusDataStatus.Value == null ||
                    (((uint)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value) & 8u) != 0)
                {
                    Device3051SMV.Instance.StaticPressUpperTrim.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableTrimPoints(DeviceVariableCode.Absolute).UpperTrim;
                }
                else
                {
                    Device3051SMV.Instance.StaticPressUpperTrim.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableTrimPoints(DeviceVariableCode.Gage).UpperTrim;
                }

                args.Result = true;
            };
        }
    }
}
