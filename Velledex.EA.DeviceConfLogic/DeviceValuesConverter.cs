/*
 * Converts stored device values when a unit property changes. Each property listed under that unit
 * property in the device's RefreshRelations map gets its double value converted from the old unit
 * to the new one. Values of properties whose names contain VarMap or AnalogOutput are converted
 * only when the device's primary variable mapping uses that unit property. A null new unit clears
 * values instead of converting them.
 */
using System;
using System.Collections.Generic;
using Velledex.EA.Entities;
using Unit = Velledex.Common.Calc.Units.Unit;

namespace Velledex.EA.DeviceConfLogic
{
    internal static class DeviceValuesConverter
    {
        internal static void ConvertDependentValues(Unit fromUnit, Unit toUnit, IDeviceProperty unitProperty)
        {
            // A null fromUnit means the old unit could not be built, so nothing is converted and
            // every dependent value stays as it was.
            if (fromUnit != null)
            {
                IList<IDeviceProperty> dependentProperties = Device3051SMV.Instance.RefreshRelations[unitProperty];

                foreach (IDeviceProperty dependentProperty in dependentProperties)
                {
                    ConvertPropertyValue(dependentProperty, fromUnit, toUnit, unitProperty);
                }
            }
        }

        private static void ConvertPropertyValue(IDeviceProperty prop, Unit fromUnit, Unit toUnit, IDeviceProperty unitProperty)
        {
            // Only nullable-double properties hold convertible values; any other property type, or
            // a null value, is left alone.
            DeviceProperty<double?> doubleProperty = prop as DeviceProperty<double?>;

            if (doubleProperty != null)
            {
                if (doubleProperty.Value != null)
                {
                    // Example: if the primary variable is DifferentialPressure, a VarMap or
                    // AnalogOutput value changes only when unitProperty is DiffPressUnitCode or
                    // DiffPressLowCutoffUnitCode.
                    if (doubleProperty.Name.Contains("VarMap"))
                    {
                        if (!IsDevicePVMappedTo(unitProperty))
                        {
                            return;
                        }
                    }
                    else if (doubleProperty.Name.Contains("AnalogOutput"))
                    {
                        if (!IsDevicePVMappedTo(unitProperty))
                        {
                            return;
                        }
                    }

                    // With no target unit the value cannot be expressed, so it is cleared rather
                    // than kept in the old unit.
                    if (toUnit == null)
                    {
                        doubleProperty.Value = null;
                    }
                    else
                    {
                        doubleProperty.Value = Velledex.Common.Calc.Units.Convert(fromUnit, toUnit, doubleProperty.Value.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Matches the primary variable code to the unit property that measures it; a null mapping,
        /// or a code outside these eight cases, gives false.
        /// </summary>
        private static bool IsDevicePVMappedTo(IDeviceProperty unitProperty)
        {
            if (Device3051SMV.Instance.VarMapPrimary.Value != null)
            {
                switch (Device3051SMV.Instance.VarMapPrimary.Value.Value)
                {
                    case DeviceVariableCode.StaticPressureAbsolute:
                        return unitProperty == Device3051SMV.Instance.StaticPressAbsoluteUnitCode;
                    case DeviceVariableCode.DifferentialPressure:
                        return unitProperty == Device3051SMV.Instance.DiffPressUnitCode || unitProperty == Device3051SMV.Instance.DiffPressLowCutoffUnitCode;
                    case DeviceVariableCode.EnergyFlowRate:
                        return unitProperty == Device3051SMV.Instance.EnergyRateUnitCode;
                    case DeviceVariableCode.MassFlowRate:
                        return unitProperty == Device3051SMV.Instance.FlowRateUnitCode;
                    case DeviceVariableCode.StaticPressureGage:
                        return unitProperty == Device3051SMV.Instance.StaticPressGageUnitCode;
                    case DeviceVariableCode.ProcessTemp:
                        return unitProperty == Device3051SMV.Instance.ProcessTempUnitCode;
                    case DeviceVariableCode.ModuleTemp:
                        return unitProperty == Device3051SMV.Instance.ModuleTempUnitCode;
                    case DeviceVariableCode.Totalizer:
                        return unitProperty == Device3051SMV.Instance.TotalizerUnitCode;
                }
            }

            return false;
        }

    }
}
