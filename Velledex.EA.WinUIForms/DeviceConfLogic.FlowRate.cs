/*
 * Connects the flow-rate parameters of the Device3051SMV singleton to the device service held in
 * SystemState.Instance.DeviceSvc, by adding read and write handlers to each parameter's ReadValue
 * and WriteValue events. Read handlers copy a value from the device service into the parameter's
 * Value. Write handlers send the parameter's current Value back to the device. Every handler first
 * checks that the device service exists, and reports failure through args.Result = false when it
 * does not. The three custom-unit writers each rebuild the whole custom-unit record from the code,
 * factor and label parameters, so all three parameters must hold values before any one of them is
 * written.
 */
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using System;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;



namespace Velledex.EA.WinUIForms
{
    public static partial class DeviceConfLogic
    {
        /// <summary>
        /// Because each handler is added with +=, calling this more than once attaches a second
        /// copy of every handler, and each read or write would then reach the device twice.
        /// </summary>
        static private void InitFlowRate()
        {
            // Reads four device variables in one request but keeps only the first value, which is
            // the flow variable.
            Device3051SMV.Instance.FlowRateValue.ReadValue += (sender,  args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }


                DeviceVariableCode[] deviceVariables =
                    { DeviceVariableCode.FlowVariable,
                      DeviceVariableCode.EnergyFlowVariable,
                      DeviceVariableCode.TotalizedFlowVariable,
                      DeviceVariableCode.FourthVariable };
                // The output buffers are the same length as the request, so each slot lines up by
                // index with the variable code at that position in deviceVariables.
                UnitsCode[] units = new UnitsCode[deviceVariables.Length];
                float[] varValue = new float[deviceVariables.Length];

                SystemState.Instance.DeviceSvc.GetDeviceVariables(deviceVariables, units, varValue);
                // Index 0 pairs with FlowVariable, the first entry of the request, so the other
                // three values are fetched and then discarded.
                Device3051SMV.Instance.FlowRateValue.Value = varValue[0];

                args.Result = (deviceVariables[0] == DeviceVariableCode.FlowVariable);
            };


            Device3051SMV.Instance.FlowRateOutput.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Takes the mass or volume selection from the service's flow output configuration
                // rather than from a device variable.
                Device3051SMV.Instance.FlowRateOutput.Value = SystemState.Instance.DeviceSvc.FlowOutputConfiguration.FlowOutputParameter;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateOutput.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Value.Value reads a nullable, so this throws InvalidOperationException when
                // FlowRateOutput has no value yet.
                SystemState.Instance.DeviceSvc.SetFlowOutputParameter(Device3051SMV.Instance.FlowRateOutput.Value.Value);
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The unit arrives as the byte inside UnitsCode and is widened to int for the
                // parameter.
                Device3051SMV.Instance.FlowRateUnitCode.Value = (int)SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.FlowVariable).VariableUnits.Unit;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateUnitCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                
                // The cast narrows back to byte without overflow checks by default, so for example
                // 300 would be sent as 44.
                var uc = new UnitsCode() { Unit = (byte)Device3051SMV.Instance.FlowRateUnitCode.Value };
                SystemState.Instance.DeviceSvc.SetDeviceVariableUnits(DeviceVariableCode.FlowVariable, uc);
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateDamping.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The device holds damping as a float, which is widened to double here and
                // narrowed again by the writer below.
                Device3051SMV.Instance.FlowRateDamping.Value = (double)SystemState.Instance.DeviceSvc.FlowDampingValue;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateDamping.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                SystemState.Instance.DeviceSvc.FlowDampingValue = (float)Device3051SMV.Instance.FlowRateDamping.Value;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateCustomUnitCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The custom unit code is the base unit's MassFlowUnits value, cast to int.
                Device3051SMV.Instance.FlowRateCustomUnitCode.Value = (int)SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.FlowVariable).BaseUnit.MassFlowUnits;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateCustomUnitCode.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }


                // Builds the complete custom-unit record from the current unit code, factor and
                // label parameters. A unit code or factor with no value throws here before
                // anything is sent.
                var units = new UnitsCode() { Unit = (byte)Device3051SMV.Instance.FlowRateCustomUnitCode.Value.Value };
                SystemState.Instance.DeviceSvc.SetFlowRateCustomUnits(
                    new CustomUnitDto(units, (float)Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, Device3051SMV.Instance.FlowRateCustomUnitLabel.Value));
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateCustomUnitLabel.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.FlowRateCustomUnitLabel.Value = SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.FlowVariable).UnitString;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateCustomUnitLabel.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }


                // Sends the same combined record as the custom unit code writer, so changing only
                // the label still resends the code and factor.
                var units = new UnitsCode() { Unit = (byte)Device3051SMV.Instance.FlowRateCustomUnitCode.Value.Value };
                SystemState.Instance.DeviceSvc.SetFlowRateCustomUnits(
                    new CustomUnitDto(units, (float)Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, Device3051SMV.Instance.FlowRateCustomUnitLabel.Value));
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateCustomFactor.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                Device3051SMV.Instance.FlowRateCustomFactor.Value = (double)SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.FlowVariable).ScalingFactor;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateCustomFactor.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }


                // Sends the same combined record again, so the code and label parameters must
                // already be set when the factor is written.
                var units = new UnitsCode() { Unit = (byte)Device3051SMV.Instance.FlowRateCustomUnitCode.Value.Value };
                SystemState.Instance.DeviceSvc.SetFlowRateCustomUnits(
                    new CustomUnitDto(units, (float)Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, Device3051SMV.Instance.FlowRateCustomUnitLabel.Value));
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateStatusCode.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Four variables are requested with status, but only the status of FlowVariable at
                // index 0 is kept.
                var dvsPv = new DeviceVariableCode[]
                    { DeviceVariableCode.FlowVariable,
                      DeviceVariableCode.PrimaryVariable,
                      DeviceVariableCode.LoopCurrent,
                      DeviceVariableCode.SecondaryVariable };

                var units = new UnitsCode[dvsPv.Length];
                var varValue = new float[dvsPv.Length];
                var status = new DeviceVariableStatus[dvsPv.Length];

                SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(dvsPv, units, varValue, status);
                Device3051SMV.Instance.FlowRateStatusCode.Value = status[0];
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateUSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Reports the limit as the device gives it, with no unit conversion, unlike the
                // writer below.
                Device3051SMV.Instance.FlowRateUSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.FlowVariable).UpperSensorLimit;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateUSL.WriteValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                                
                // The entered limit is taken to be in the unit named by FlowRateUnitCode and is
                // converted below to a fixed base unit before it is stored.
                double usl = Device3051SMV.Instance.FlowRateUSL.Value.Value;
                var unitCode = new UnitsCode() { Unit = (byte)Device3051SMV.Instance.FlowRateUnitCode.Value };
                Velledex.Common.Calc.Units.Unit unit = null;
                // Custom codes have no fixed scale of their own, so the unit is built from the
                // custom base unit and the custom factor.
                if (unitCode.MassFlowUnits == Velledex.EA.Entities.MassFlowUnit.MassFlowUnitCustom || unitCode.MassFlowUnits == Velledex.EA.Entities.MassFlowUnit.VolumeFlowUnitCustom)
                {
                    // When either the factor or the custom code is missing, unit stays null and
                    // the write fails at the null check below.
                    if (Device3051SMV.Instance.FlowRateCustomFactor.Value.HasValue && Device3051SMV.Instance.FlowRateCustomUnitCode.Value.HasValue)
                    {
                        UnitsCode customMassUnit = new UnitsCode { Unit = (byte)Device3051SMV.Instance.FlowRateCustomUnitCode.Value.Value };
                        // Resolving a unit needs the system reference density, presumably so that
                        // mass and volume flow units can be related.
                        unit = Device3051SMV.ConvertUnits(customMassUnit, SystemState.Instance.Fluid.GetSystemReferenceDensity());
                        if (unit != null)
                        {
                            // The same label text is used for both culture keys.
                            var label = $"en-US={Device3051SMV.Instance.FlowRateCustomUnitLabel.Value};ru={Device3051SMV.Instance.FlowRateCustomUnitLabel.Value}";
                            // The custom scale is the base unit's scale divided by the custom
                            // factor. For example, a base scale of 2 with a factor of 4 gives 0.5.
                            unit = new Velledex.Common.Calc.Units.Unit(label, label, "", Device3051SMV.Instance.FlowRateOutput.Value == FlowOutput.VolumeFlow ? "Volume Flow" : "Mass Flow",
                              unit.ScaleFactor / Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, 0, null, null, false);
                        }
                    }
                }
                else
                {
                    // A standard unit code is resolved directly, with no custom factor.
                    unit = Device3051SMV.ConvertUnits(unitCode, SystemState.Instance.Fluid.GetSystemReferenceDensity());
                }

                // A unit that could not be resolved ends the write with no change to the device
                // configuration.
                if (unit == null)
                {
                    args.Result = false;
                    return;
                }
                   
                // Volume-flow limits are stored in cubic feet per second and mass-flow limits in
                // pounds per second, whichever output FlowRateOutput selects.
                if (Device3051SMV.Instance.FlowRateOutput.Value == FlowOutput.VolumeFlow)
                {
                    // The same unit byte is read through its VolumeFlowUnits view. Conversion is
                    // skipped when the value is already in the storage unit.
                    if (unitCode.VolumeFlowUnits != VolumeFlowUnit.CuftPerSec)
                    {
                        usl = Velledex.Common.Calc.Units.Convert(unit, Velledex.Common.Calc.Units.VolumeFlowCuftS, usl);
                    }
                    // The value is narrowed to float for storage. Nothing else in this handler
                    // sends it to the device.
                    SystemState.Instance.DeviceSvc.FlowConfigurationData.VolumeFlowUpperSensorLimit = (float)usl;
                }
                else
                {
                    // Reads the unit byte through its MassFlowUnits view and skips conversion when
                    // the value is already in pounds per second.
                    if (unitCode.MassFlowUnits != MassFlowUnit.LbPerSec)
                    {
                        usl = Velledex.Common.Calc.Units.Convert(unit, Velledex.Common.Calc.Units.MassFlowLbSec, usl);
                    }
                    SystemState.Instance.DeviceSvc.FlowConfigurationData.MassFlowUpperSensorLimit = (float)usl;
                }
                
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateLSL.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Copied as reported by the device, with no conversion. No writer is attached to
                // this parameter.
                Device3051SMV.Instance.FlowRateLSL.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.FlowVariable).LowerSensorLimit;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowRateMinimumSpan.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Read-only, like the lower limit, and taken from the same variable information.
                Device3051SMV.Instance.FlowRateMinimumSpan.Value = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.FlowVariable).MinimumSpan;
                args.Result = true;
            };


            Device3051SMV.Instance.FlowEnthalpy.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }


                // Enthalpy comes from the service's intermediate flow values rather than from a
                // device variable.
                Device3051SMV.Instance.FlowEnthalpy.Value = SystemState.Instance.DeviceSvc.GetFlowIntermediateValues().Enthalpy;

                args.Result = true;
            };
        }
    }
}
