/*
 * Converts offline device values when a standard unit code changes. The constructor uses
 * reflection to find the public Device3051SMV properties that are non-dynamic unit properties with
 * an entry in RefreshRelations, and subscribes one handler to them. That handler dispatches by the
 * property's value type to int, energy-flow, temperature or pressure handling. Each of these
 * builds the old and new units from UnitsCode and passes them to DeviceValuesConverter. Switches
 * into a custom unit are not converted here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Velledex.EA.Entities;
using Unit = Velledex.Common.Calc.Units.Unit;

namespace Velledex.EA.DeviceConfLogic
{
    public sealed class OfflineUnitRefresher : BaseUnitRefresher
    {
        public OfflineUnitRefresher(Fluid currentFluid)
            : base(currentFluid)
        {
            SubscribeToUnitChanged();
        }

        private void SubscribeToUnitChanged()
        {
            foreach(IDeviceProperty property in GetDeviceUnitProperties(GetDeviceProperties()))
            {
                property.PropertyChanged += DeviceUnitPropertyChanged;
            }
        }

        private static IEnumerable<IDeviceProperty> GetDeviceUnitProperties(IEnumerable<IDeviceProperty> iDeviceProperties)
        {
            // Names containing Custom are left out, so custom code properties do not trigger this
            // handler; the RefreshRelations check keeps only properties that have dependents to
            // convert.
            return iDeviceProperties.Where(property =>
                                        property != null
                                        && !property.Dynamic
                                        && property.Name.Contains("Unit")
                                        && !property.Name.Contains("Custom")
                                        && Device3051SMV.Instance.RefreshRelations.ContainsKey(property));
        }

        private static IEnumerable<IDeviceProperty> GetDeviceProperties()
        {
            // Type.Name of a generic type omits its type arguments (DeviceProperty`1), so this
            // matches DeviceProperty of any value type, not only object.
            return typeof(Device3051SMV).GetProperties(BindingFlags.Instance | BindingFlags.Public).Where( property =>
                                            property.PropertyType.Name.Equals(typeof(DeviceProperty<object>).Name)).Select(property =>
                                            property.GetValue(Device3051SMV.Instance, null) as IDeviceProperty);
        }

        private void DeviceUnitPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var ideviceProperty = sender as IDeviceProperty;
            // Only the IdChanged notification leads to conversion; other property-change names are
            // ignored.
            if (ideviceProperty != null && e.PropertyName.Equals(DeviceProperty<object>.IdChanged))
            {
                if (!Device3051SMV.Instance.IsOnline)
                {
                    // The casts are tried in turn, and an object has only one of these closed
                    // generic types, so at most one handler runs.
                    var intProperty = ideviceProperty as DeviceProperty<int>;
                    if (intProperty != null)
                    {
                        IntUnitPropertyChanged(intProperty);
                    }

                    var efProperty = ideviceProperty as DeviceProperty<EnergyFlowUnit?>;
                    if (efProperty != null)
                    {
                        EnergyFlowUnitChanged(efProperty);
                    }

                    var tempUnit = ideviceProperty as DeviceProperty<TemperatureUnit?>;
                    if (tempUnit != null)
                    {
                        TemperatureUnitChanged(tempUnit);
                    }

                    var pressProperty = ideviceProperty as DeviceProperty<PressureUnit?>;
                    if (pressProperty != null)
                    {
                        PressureUnitChanged(pressProperty);
                    }
                }
            }
        }

        private void IntUnitPropertyChanged(DeviceProperty<int> intProperty)
        {
            Unit fromUnit = null;
            Unit toUnit = null;
            UnitsCode fromCode = default(UnitsCode);
            UnitsCode toCode = default(UnitsCode);
            // The byte cast keeps only the low byte, so codes above 255 do not map directly: a
            // previous one is built as the custom unit it stands for, or else returns early below.
            fromCode.Unit = (byte)intProperty.PreviousValue;
            toCode.Unit = (byte)intProperty.Value;

            //Check to see if the previous property value was a custom unit and create it if so
            if (intProperty.PreviousValue == 248
                || intProperty.PreviousValue == 249
                || intProperty.PreviousValue > 255)
            {
                fromUnit = UnitFactory.CreateCustomUnitFor(intProperty, GetSystemReferenceDensity());
            }

            // Example: 20 to 21 passes this check; 21 to 249 or 21 to 300 returns with values
            // unchanged; 300 to 21 passes only if a custom unit was built for 300.
            if (intProperty.Value == 248
                || intProperty.Value == 249
                || intProperty.Value > 255
                || (fromUnit == null && intProperty.PreviousValue > 255))
            {
                return;
            }

            // A zero code byte on either side skips conversion entirely.
            if (fromCode.Unit != 0 && toCode.Unit != 0)
            {
                if (fromUnit == null)
                {
                    fromUnit = Device3051SMV.ConvertUnits(fromCode, GetSystemReferenceDensity());
                }
                toUnit = Device3051SMV.ConvertUnits(toCode, GetSystemReferenceDensity());

                DeviceValuesConverter.ConvertDependentValues(fromUnit, toUnit, intProperty);
            }
        }

        private void EnergyFlowUnitChanged(DeviceProperty<EnergyFlowUnit?> efProperty)
        {
            // A null on either side means there is no unit to convert from or to, so the change is
            // ignored.
            if(!efProperty.PreviousValue.HasValue || !efProperty.Value.HasValue)
            {
                return;
            }
            Unit fromUnit = null;
            Unit toUnit = null;
            UnitsCode prevCode = default(UnitsCode);
            UnitsCode newCode = default(UnitsCode);
            prevCode.EnergyFlowUnits = efProperty.PreviousValue.Value;
            newCode.EnergyFlowUnits = efProperty.Value.Value;

            //Check to see if the previous property value was a custom energy unit and create it if so
            if (WasEnergyCustomUnit()) 
            {
                // EnergyRateCustomUnitCode and EnergyRateCustomFactor must both hold values here,
                // since reading .Value on a null nullable throws InvalidOperationException.
                fromUnit = UnitFactory.CreateCustomUnit((int)Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value, Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, GetSystemReferenceDensity());
            }

            // Any change into PercentDesignFlowUnit or PercentOutputUnit returns before
            // conversion, leaving dependent values as they were.
            if (IsEnergyCustomUnits())
            {
                return;
            }

            // prevCode.Unit and newCode.Unit are read after EnergyFlowUnits is set; a zero on
            // either side skips conversion.
            if (prevCode.Unit != 0 && newCode.Unit != 0)
            {
                if (fromUnit == null)
                {
                    fromUnit = Device3051SMV.ConvertUnits(prevCode, GetSystemReferenceDensity());
                }

                if (toUnit == null)
                {
                    toUnit = Device3051SMV.ConvertUnits(newCode, GetSystemReferenceDensity());
                }

                DeviceValuesConverter.ConvertDependentValues(fromUnit, toUnit, efProperty);
            }
        }

        private void PressureUnitChanged(DeviceProperty<PressureUnit?> pressProperty)
        {
            // The low-cutoff unit is set to match the differential pressure unit even when the
            // null check below returns, so the two stay equal.
            if(pressProperty.Name == "DiffPressUnitCode")
            {
                Device3051SMV.Instance.DiffPressLowCutoffUnitCode.Value = pressProperty.Value;
            }

            if(!pressProperty.PreviousValue.HasValue || !pressProperty.Value.HasValue)
            {
                return;
            }
            UnitsCode prevCode = default(UnitsCode);
            UnitsCode newCode = default(UnitsCode);
            prevCode.PressureUnits = pressProperty.PreviousValue.Value;
            newCode.PressureUnits = pressProperty.Value.Value;
            if (prevCode.Unit != 0 && newCode.Unit != 0)
            {
                var fromUnit = Device3051SMV.ConvertUnits(prevCode, GetSystemReferenceDensity());
                var toUnit = Device3051SMV.ConvertUnits(newCode, GetSystemReferenceDensity());

                DeviceValuesConverter.ConvertDependentValues(fromUnit, toUnit, pressProperty);
            }
        }

        private void TemperatureUnitChanged(DeviceProperty<TemperatureUnit?> tempUnit)
        {
            // Same as pressure, but without a linked unit: both codes must be non-null and nonzero
            // before the old and new units are built and the dependents converted.
            if(!tempUnit.PreviousValue.HasValue || !tempUnit.Value.HasValue)
            {
                return;
            }
            Unit toUnit = null;
            UnitsCode prevCode = default(UnitsCode);
            UnitsCode newCode = default(UnitsCode);
            prevCode.TemperatureUnits = tempUnit.PreviousValue.Value;
            newCode.TemperatureUnits = tempUnit.Value.Value;

            if (prevCode.Unit != 0 && newCode.Unit != 0)
            {
                var fromUnit = Device3051SMV.ConvertUnits(prevCode, GetSystemReferenceDensity());
                toUnit = Device3051SMV.ConvertUnits(newCode, GetSystemReferenceDensity());

                DeviceValuesConverter.ConvertDependentValues(fromUnit, toUnit, tempUnit);
            }
        }
    }
}
