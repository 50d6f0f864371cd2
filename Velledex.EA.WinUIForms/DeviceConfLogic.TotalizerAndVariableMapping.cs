/*
 * Connects the parameter objects of the Device3051SMV singleton to the live device service for the
 * totalizer, variable-mapping and auxiliary groups. InitTotalizer, InitVariableMapping and InitAux
 * each subscribe lambdas to a parameter's ReadValue or WriteValue event. A read handler fetches a
 * value from SystemState.Instance.DeviceSvc and stores it in the parameter's Value, while a write
 * handler sends the parameter's current Value to the service. Every handler reports success
 * through args.Result, and some writes combine several parameters, so those must already hold
 * values. Because subscription uses +=, each extra call of an Init method attaches another copy of
 * every handler.
 */
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using System;

namespace Velledex.EA.WinUIForms
{
    public static partial class DeviceConfLogic
    {
        #region Totalizer

        /// <summary>
        /// Subscribes the flow-total handlers. Value, unit, custom unit, status and limits all
        /// refer to the FlowTotal device variable, while selection, mode and maximum come from the
        /// service's TotalizerInformation.
        /// </summary>
        private static void InitTotalizer()
        {
            Device3051SMV.Instance.TotalizerValue.ReadValue += (sender, args) =>
            {
                // The same null check opens every handler below: a read or write attempted before
                // a device service exists ends with Result false, and the parameter's Value keeps
                // whatever it held before.
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Four variables are requested in one call, but only slot 0, FlowTotal, is used.
                // The unit array is a fresh scratch buffer whose contents are discarded.
                float[] deviceVars = new float[4];
                DeviceVariableCode[] variables = new DeviceVariableCode[] { DeviceVariableCode.FlowTotal, DeviceVariableCode.VolumetricFlow, DeviceVariableCode.EnergyFlow, DeviceVariableCode.SecondaryVariable };
                SystemState.Instance.DeviceSvc.GetDeviceVariables(variables, new UnitsCode[4], deviceVars);

                // The device reports a float, which is widened to double to fit the parameter.
                Device3051SMV.Instance.TotalizerValue.Value = Convert.ToDouble(deviceVars[0]);

                // Result is true when the first code slot still holds FlowTotal after the array
                // has been passed through the service call.
                args.Result = variables[0] == DeviceVariableCode.FlowTotal;
            };


            Device3051SMV.Instance.TotalizerUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The unit comes from the FlowTotal variable information and is stored as its
                // numeric code.
                Device3051SMV.Instance.TotalizerUnitCode.Value =
                (int)SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.FlowTotal).VariableUnits.Unit;
                args.Result = true;
            };

            Device3051SMV.Instance.TotalizerUnitCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The stored int is narrowed to byte to build the unit code, which is then applied
                // to FlowTotal with no further check.
                UnitsCode unit = new UnitsCode();
                unit.Unit = (byte)Device3051SMV.Instance.TotalizerUnitCode.Value;
                SystemState.Instance.DeviceSvc.SetDeviceVariableUnits(DeviceVariableCode.FlowTotal, unit);
                args.Result = true;
            };

            // Selection is read only; no WriteValue handler is attached to it in this method.
            Device3051SMV.Instance.TotalizerSelection.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.TotalizerSelection.Value = SystemState.Instance.DeviceSvc.TotalizerInformation.TotalizerParameter;
                args.Result = true;
            };

            // The FlowTotal custom unit has three parts (base unit code, scaling factor, label),
            // and each has its own read handler that calls GetCustomUnits separately.
            Device3051SMV.Instance.TotalizerCustomUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.TotalizerCustomUnitCode.Value =
                  (int)SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.FlowTotal).BaseUnit.Unit;
                args.Result = true;
            };

            Device3051SMV.Instance.TotalizerCustomUnitCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                UnitsCode unit = new UnitsCode();
                unit.Unit = (byte)Device3051SMV.Instance.TotalizerCustomUnitCode.Value;
                // The service takes the whole custom unit at once, so writing the code also
                // resends the cached factor and label. TotalizerCustomFactor must hold a value,
                // since .Value on an empty nullable throws InvalidOperationException instead of
                // returning Result false.
                SystemState.Instance.DeviceSvc.SetFlowTotalCustomUnits(new CustomUnitDto(unit, (float)Device3051SMV.Instance.TotalizerCustomFactor.Value.Value,
                  Device3051SMV.Instance.TotalizerCustomUnitLabel.Value));
                args.Result = true;
            };

            Device3051SMV.Instance.TotalizerCustomUnitLabel.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.TotalizerCustomUnitLabel.Value =
                  SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.FlowTotal).UnitString;
                args.Result = true;
            };

            // Same call as the unit-code writer: changing only the label still sends all three
            // parts, built from the current code and factor parameters.
            Device3051SMV.Instance.TotalizerCustomUnitLabel.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                UnitsCode unit = new UnitsCode();
                unit.Unit = (byte)Device3051SMV.Instance.TotalizerCustomUnitCode.Value;
                SystemState.Instance.DeviceSvc.SetFlowTotalCustomUnits(new CustomUnitDto(unit, (float)Device3051SMV.Instance.TotalizerCustomFactor.Value.Value,
                  Device3051SMV.Instance.TotalizerCustomUnitLabel.Value));
                args.Result = true;
            };

            Device3051SMV.Instance.TotalizerCustomFactor.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.TotalizerCustomFactor.Value =
                  Convert.ToDouble(SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.FlowTotal).ScalingFactor);
                args.Result = true;
            };

            // Same full-triple write. The double factor is narrowed to float, so, for example, 0.1
            // reaches the device as the nearest float, about 0.100000001.
            Device3051SMV.Instance.TotalizerCustomFactor.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                UnitsCode unit = new UnitsCode();
                unit.Unit = (byte)Device3051SMV.Instance.TotalizerCustomUnitCode.Value;
                SystemState.Instance.DeviceSvc.SetFlowTotalCustomUnits(new CustomUnitDto(unit, (float)Device3051SMV.Instance.TotalizerCustomFactor.Value.Value,
                  Device3051SMV.Instance.TotalizerCustomUnitLabel.Value));
                args.Result = true;
            };

            Device3051SMV.Instance.TotalizerStatusCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Status comes from the variant of the call that also returns statuses. Four codes
                // are requested but only index 0, FlowTotal, is kept, and the unit and value
                // arrays are scratch.
                DeviceVariableStatus[] deviceVarStatus = new DeviceVariableStatus[4];
                SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(new DeviceVariableCode[] { DeviceVariableCode.FlowTotal
                , DeviceVariableCode.PrimaryVariable, DeviceVariableCode.SecondaryVariable, DeviceVariableCode.IchannelVariable }, new UnitsCode[4], new float[4], deviceVarStatus);

                Device3051SMV.Instance.TotalizerStatusCode.Value = deviceVarStatus[0];
                args.Result = true;
            };

            // Mode is read from TotalizerInformation but written through ControlTotalizer, so
            // reading it back takes a different path from the write.
            Device3051SMV.Instance.TotalizerModeCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }


                Device3051SMV.Instance.TotalizerModeCode.Value = SystemState.Instance.DeviceSvc.TotalizerInformation.TotalizerMode;
                args.Result = true;
            };

            Device3051SMV.Instance.TotalizerModeCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // TotalizerModeCode must hold a value; an empty nullable throws here instead of
                // returning Result false.
                SystemState.Instance.DeviceSvc.ControlTotalizer(Device3051SMV.Instance.TotalizerModeCode.Value.Value);
                args.Result = true;
            };

            Device3051SMV.Instance.TotalizerMaximum.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The maximum is converted from the service's type to double. Like selection, it
                // has no write handler.
                Device3051SMV.Instance.TotalizerMaximum.Value = Convert.ToDouble(SystemState.Instance.DeviceSvc.TotalizerInformation.TotalizerMaximum);
                args.Result = true;
            };

            // The upper and lower sensor limits come from the same FlowTotal variable information
            // used for the unit, and each read calls GetDeviceVariableInformation again.
            Device3051SMV.Instance.TotalizerUSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.TotalizerUSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.FlowTotal).UpperSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.TotalizerLSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.TotalizerLSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.FlowTotal).LowerSensorLimit;
                args.Result = true;
            };
        }

        #endregion

        #region Variable Map

        /// <summary>
        /// Subscribes handlers for the four variable-assignment slots and for the primary slot's
        /// limits. Indices 0 to 3 of VariableAssignments correspond to VarMapPrimary, VarMap2,
        /// VarMap3 and VarMap4.
        /// </summary>
        private static void InitVariableMapping()
        {
            Device3051SMV.Instance.VarMapPrimary.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.VarMapPrimary.Value = SystemState.Instance.DeviceSvc.VariableAssignments[0];
                args.Result = true;
            };

            Device3051SMV.Instance.VarMapPrimary.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Writes go straight into the service's VariableAssignments indexer. The nullable
                // code must hold a value, or .Value throws.
                SystemState.Instance.DeviceSvc.VariableAssignments[0] = Device3051SMV.Instance.VarMapPrimary.Value.Value;
                args.Result = true;
            };

            Device3051SMV.Instance.VarMapPrimaryLSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The limits and minimum span are read for whatever variable is currently primary,
                // through GetPrimaryVariableInformation rather than a fixed variable code.
                Device3051SMV.Instance.VarMapPrimaryLSL.Value = SystemState.Instance.DeviceSvc.GetPrimaryVariableInformation().LowerSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.VarMapPrimaryLSL.WriteValue += (sender, args) =>
            {
                // Limits can only be written when the cached VarMapPrimary value is
                // ProcessTemperature; any other mapping, or an empty one, yields Result false. The
                // check uses the parameter's stored value, not a fresh read from the device.
                if (SystemState.Instance.DeviceSvc == null || Device3051SMV.Instance.VarMapPrimary.Value != DeviceVariableCode.ProcessTemperature)
                {
                    args.Result = false;
                    return;
                }

                // Both limits are sent together with the process temperature unit code, so
                // ProcessTempUnitCode, VarMapPrimaryLSL and VarMapPrimaryUSL must all hold values.
                // Writing either limit resends the other as currently cached.
                SystemState.Instance.DeviceSvc.SetProcessTemperatureSensorLimits(Device3051SMV.Instance.ProcessTempUnitCode.Value.Value,
                  (float)Device3051SMV.Instance.VarMapPrimaryLSL.Value.Value, (float)Device3051SMV.Instance.VarMapPrimaryUSL.Value.Value);
                args.Result = true;
            };

            Device3051SMV.Instance.VarMapPrimaryUSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.VarMapPrimaryUSL.Value = SystemState.Instance.DeviceSvc.GetPrimaryVariableInformation().UpperSensorLimit;
                args.Result = true;
            };

            Device3051SMV.Instance.VarMapPrimaryUSL.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null || Device3051SMV.Instance.VarMapPrimary.Value != DeviceVariableCode.ProcessTemperature)
                {
                    args.Result = false;
                    return;
                }

                // Identical to the lower-limit writer: with LSL 0 and USL 100 cached, setting USL
                // to 150 sends 0 and 150 together as floats with the current unit.
                SystemState.Instance.DeviceSvc.SetProcessTemperatureSensorLimits(Device3051SMV.Instance.ProcessTempUnitCode.Value.Value,
                  (float)Device3051SMV.Instance.VarMapPrimaryLSL.Value.Value, (float)Device3051SMV.Instance.VarMapPrimaryUSL.Value.Value);
                args.Result = true;
            };

            // Minimum span is read only; no write handler is attached to it.
            Device3051SMV.Instance.VarMapPrimaryMinimumSpan.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.VarMapPrimaryMinimumSpan.Value = SystemState.Instance.DeviceSvc.GetPrimaryVariableInformation().MinimumSpan;
                args.Result = true;
            };

            // VarMap2 to VarMap4 repeat the primary slot's read and write pattern at indices 1, 2
            // and 3, without limit parameters.
            Device3051SMV.Instance.VarMap2.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.VarMap2.Value = SystemState.Instance.DeviceSvc.VariableAssignments[1];
                args.Result = true;
            };

            Device3051SMV.Instance.VarMap2.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                SystemState.Instance.DeviceSvc.VariableAssignments[1] = Device3051SMV.Instance.VarMap2.Value.Value;
                args.Result = true;
            };

            Device3051SMV.Instance.VarMap3.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.VarMap3.Value = SystemState.Instance.DeviceSvc.VariableAssignments[2];
                args.Result = true;
            };

            Device3051SMV.Instance.VarMap3.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                SystemState.Instance.DeviceSvc.VariableAssignments[2] = Device3051SMV.Instance.VarMap3.Value.Value;
                args.Result = true;
            };

            Device3051SMV.Instance.VarMap4.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.VarMap4.Value = SystemState.Instance.DeviceSvc.VariableAssignments[3];
                args.Result = true;
            };

            Device3051SMV.Instance.VarMap4.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                SystemState.Instance.DeviceSvc.VariableAssignments[3] = Device3051SMV.Instance.VarMap4.Value.Value;
                args.Result = true;
            };
        }

        #endregion

        #region Aux

        /// <summary>
        /// Subscribes read-only handlers for status data and density; neither parameter gets a
        /// write handler.
        /// </summary>
        private static void InitAux()
        {
            Device3051SMV.Instance.AuxStatusDataStatus.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Status is taken as-is from the service's StaticData.
                Device3051SMV.Instance.AuxStatusDataStatus.Value = SystemState.Instance.DeviceSvc.StaticData.Status;
                args.Result = true;
            };

            Device3051SMV.Instance.AuxDensity.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Density is one field of the intermediate flow values. Each read calls
                // GetFlowIntermediateValues afresh and widens the result to double.
                Device3051SMV.Instance.AuxDensity.Value = Convert.ToDouble(SystemState.Instance.DeviceSvc.GetFlowIntermediateValues().Density);
                args.Result = true;
            };
        }

        #endregion
    }
}
