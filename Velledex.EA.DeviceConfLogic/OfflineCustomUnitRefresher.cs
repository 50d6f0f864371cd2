/*
 * Keeps offline device values consistent when a custom unit code or custom factor changes for flow
 * rate, energy rate or totalizer. The constructor subscribes six handlers to the device
 * singleton's custom code and factor properties. Each handler acts only on IdChanged, only while
 * offline, and only when the matching unit code selects a custom unit. It builds the previous
 * unit, either as a custom unit from the old code or factor or as the prior standard unit from
 * UnitFactory. It then builds the new custom unit and passes both to DeviceValuesConverter under
 * the matching unit property.
 */
using System;
using System.ComponentModel;
using Velledex.EA.Entities;
using Unit = Velledex.Common.Calc.Units.Unit;

namespace Velledex.EA.DeviceConfLogic
{
    public sealed class OfflineCustomUnitRefresher : BaseUnitRefresher
    {
        /// <summary>
        /// Subscription happens here, so an instance must exist before the custom code or factor
        /// changes it is meant to track.
        /// </summary>
        public OfflineCustomUnitRefresher(Fluid currentFluid): base(currentFluid)
        {
            Device3051SMV.Instance.FlowRateCustomUnitCode.PropertyChanged += FlowCustomUnitChanged;
            Device3051SMV.Instance.FlowRateCustomFactor.PropertyChanged += FlowCustomFactorChanged;
            Device3051SMV.Instance.EnergyRateCustomUnitCode.PropertyChanged += EnergyCustomUnitChanged;
            Device3051SMV.Instance.EnergyRateCustomFactor.PropertyChanged += EnergyCustomFactorChanged;
            Device3051SMV.Instance.TotalizerCustomUnitCode.PropertyChanged += TotalizerCustomUnitChanged;
            Device3051SMV.Instance.TotalizerCustomFactor.PropertyChanged += TotalizerCustomFactorChanged;
        }

        /// <summary>
        /// When the code changes, the previous unit pairs the old code with the current factor,
        /// since only the code moved.
        /// </summary>
        private void FlowCustomUnitChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(DeviceProperty<object>.IdChanged))
            {
                if (!Device3051SMV.Instance.IsOnline && IsFlowCustomUnits())
                {
                    Unit prevUnit = null;

                    // If flow was already in a custom unit, the old unit is rebuilt from the
                    // custom settings; otherwise the standard flow unit that preceded the switch
                    // is used.
                    if (WasFlowCustomUnit())
                    {
                        // A missing factor or previous code leaves prevUnit null, and
                        // ConvertDependentValues then converts nothing.
                        if (Device3051SMV.Instance.FlowRateCustomFactor.Value != null)
                        {
                            if (Device3051SMV.Instance.FlowRateCustomUnitCode.PreviousValue != null)
                            {
                                prevUnit = UnitFactory.CreateCustomUnit(Device3051SMV.Instance.FlowRateCustomUnitCode.PreviousValue.Value, Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, GetSystemReferenceDensity());
                            }
                        }
                    }
                    else
                    {
                        prevUnit = UnitFactory.CreatePrevFlowUnits(GetSystemReferenceDensity());
                    }

                    // newUnit stays null when the factor or the code is missing, which makes
                    // ConvertDependentValues clear the dependent values.
                    Unit newUnit = null;
                    if (Device3051SMV.Instance.FlowRateCustomFactor.Value != null)
                    {
                        if (Device3051SMV.Instance.FlowRateCustomUnitCode.Value != null)
                        {
                            newUnit = UnitFactory.CreateCustomUnit(Device3051SMV.Instance.FlowRateCustomUnitCode.Value.Value, Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, GetSystemReferenceDensity());
                        }
                    }

                    // Dependent values are registered under FlowRateUnitCode, not under the custom
                    // code property, so that key selects them.
                    DeviceValuesConverter.ConvertDependentValues(prevUnit, newUnit, Device3051SMV.Instance.FlowRateUnitCode);
                }
            }
        }

        /// <summary>
        /// Mirrors FlowCustomUnitChanged with the roles swapped: the previous unit pairs the
        /// current code with the old factor. Example: with the code unchanged and the factor going
        /// from 2 to 4, the previous unit is built with 2 and the new one with 4.
        /// </summary>
        private void FlowCustomFactorChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(DeviceProperty<object>.IdChanged))
            {
                if (!Device3051SMV.Instance.IsOnline && IsFlowCustomUnits())
                {
                    Unit prevUnit = null;

                    if (WasFlowCustomUnit())
                    {
                        if (Device3051SMV.Instance.FlowRateCustomUnitCode.Value != null)
                        {
                            if (Device3051SMV.Instance.FlowRateCustomFactor.PreviousValue != null)
                            {
                                // The custom code is read from Value, since only the factor moved;
                                // a null code or a null old factor leaves prevUnit null, and then
                                // nothing converts.
                                prevUnit = UnitFactory.CreateCustomUnit(Device3051SMV.Instance.FlowRateCustomUnitCode.Value.Value, Device3051SMV.Instance.FlowRateCustomFactor.PreviousValue.Value, GetSystemReferenceDensity());
                            }
                        }
                    }
                    else
                    {
                        prevUnit = UnitFactory.CreatePrevFlowUnits(GetSystemReferenceDensity());
                    }

                    Unit newUnit = null;
                    if (Device3051SMV.Instance.FlowRateCustomUnitCode.Value != null)
                    {
                        if (Device3051SMV.Instance.FlowRateCustomFactor.Value != null)
                        {
                            newUnit = UnitFactory.CreateCustomUnit(Device3051SMV.Instance.FlowRateCustomUnitCode.Value.Value, Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, GetSystemReferenceDensity());
                        }
                    }

                    DeviceValuesConverter.ConvertDependentValues(prevUnit, newUnit, Device3051SMV.Instance.FlowRateUnitCode);
                }
            }
        }

        /// <summary>
        /// Same steps as the flow code handler, applied to energy rate. The custom code is cast to
        /// int for UnitFactory, and the non-custom previous unit comes from CreatePrevEnegryUnits.
        /// </summary>
        private void EnergyCustomUnitChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(DeviceProperty<object>.IdChanged))
            {
                // IsEnergyCustomUnits is true only for PercentDesignFlowUnit or PercentOutputUnit;
                // for any other energy unit this handler does nothing.
                if (!Device3051SMV.Instance.IsOnline && IsEnergyCustomUnits())
                {
                    Unit prevUnit = null;

                    if (WasEnergyCustomUnit())
                    {
                        if (Device3051SMV.Instance.EnergyRateCustomFactor.Value != null)
                        {
                            if (Device3051SMV.Instance.EnergyRateCustomUnitCode.PreviousValue != null)
                            {
                                prevUnit = UnitFactory.CreateCustomUnit((int)Device3051SMV.Instance.EnergyRateCustomUnitCode.PreviousValue.Value, Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, GetSystemReferenceDensity());
                            }
                        }
                    }
                    else
                    {
                        prevUnit = UnitFactory.CreatePrevEnegryUnits(GetSystemReferenceDensity());
                    }

                    Unit newUnit = null;
                    if (Device3051SMV.Instance.EnergyRateCustomFactor.Value != null)
                    {
                        if (Device3051SMV.Instance.EnergyRateCustomUnitCode.Value != null)
                        {
                            // Both code and factor must be present; otherwise newUnit stays null
                            // and the energy dependents are cleared.
                            newUnit = UnitFactory.CreateCustomUnit((int)Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value, Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, GetSystemReferenceDensity());
                        }
                    }

                    DeviceValuesConverter.ConvertDependentValues(prevUnit, newUnit, Device3051SMV.Instance.EnergyRateUnitCode);
                }
            }
        }

        /// <summary>
        /// Energy counterpart of the flow factor handler: the previous unit uses the current custom
        /// code with the factor's PreviousValue.
        /// </summary>
        private void EnergyCustomFactorChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(DeviceProperty<object>.IdChanged))
            {
                if (!Device3051SMV.Instance.IsOnline && IsEnergyCustomUnits())
                {
                    Unit prevUnit = null;

                    if (WasEnergyCustomUnit())
                    {
                        if (Device3051SMV.Instance.EnergyRateCustomUnitCode.Value != null)
                        {
                            if (Device3051SMV.Instance.EnergyRateCustomFactor.PreviousValue != null)
                            {
                                prevUnit = UnitFactory.CreateCustomUnit((int)Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value, Device3051SMV.Instance.EnergyRateCustomFactor.PreviousValue.Value, GetSystemReferenceDensity());
                            }
                        }
                    }
                    else
                    {
                        prevUnit = UnitFactory.CreatePrevEnegryUnits(GetSystemReferenceDensity());
                    }

                    Unit newUnit = null;
                    if (Device3051SMV.Instance.EnergyRateCustomUnitCode.Value != null)
                    {
                        if (Device3051SMV.Instance.EnergyRateCustomFactor.Value != null)
                        {
                            newUnit = UnitFactory.CreateCustomUnit((int)Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value, Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, GetSystemReferenceDensity());
                        }
                    }

                    DeviceValuesConverter.ConvertDependentValues(prevUnit, newUnit, Device3051SMV.Instance.EnergyRateUnitCode);
                }
            }
        }

        /// <summary>
        /// Totalizer custom codes are plain ints, so zero rather than null marks a missing code,
        /// and a zero code leaves the unit null.
        /// </summary>
        private void TotalizerCustomFactorChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(DeviceProperty<object>.IdChanged))
            {
                if (!Device3051SMV.Instance.IsOnline && IsTotalizerCustomUnits())
                {
                    Unit prevUnit = null;

                    // Example: with unit code 249 before and after and the factor going from 10 to
                    // 20, prevUnit uses 10, newUnit uses 20, and the totalizer dependents convert
                    // between them.
                    if (WasTotalizerCustomUnit())
                    {
                        if (Device3051SMV.Instance.TotalizerCustomUnitCode.Value != 0)
                        {
                            if (Device3051SMV.Instance.TotalizerCustomFactor.PreviousValue != null)
                            {
                                prevUnit = UnitFactory.CreateCustomUnit(Device3051SMV.Instance.TotalizerCustomUnitCode.Value, Device3051SMV.Instance.TotalizerCustomFactor.PreviousValue.Value, GetSystemReferenceDensity());
                            }
                        }
                    }
                    else
                    {
                        // If the totalizer was not previously custom, the previous standard
                        // totalizer unit from UnitFactory serves as the source.
                        prevUnit = UnitFactory.CreatePrevTotalizerUnits(GetSystemReferenceDensity());
                    }

                    Unit newUnit = null;
                    if (Device3051SMV.Instance.TotalizerCustomUnitCode.Value != 0)
                    {
                        if (Device3051SMV.Instance.TotalizerCustomFactor.Value != null)
                        {
                            newUnit = UnitFactory.CreateCustomUnit(Device3051SMV.Instance.TotalizerCustomUnitCode.Value, Device3051SMV.Instance.TotalizerCustomFactor.Value.Value, GetSystemReferenceDensity());
                        }
                    }

                    DeviceValuesConverter.ConvertDependentValues(prevUnit, newUnit, Device3051SMV.Instance.TotalizerUnitCode);
                }
            }
        }

        /// <summary>
        /// Codes 248 and 249 are the totalizer's custom selections; unlike flow, codes above 255
        /// are not counted.
        /// </summary>
        private static bool IsTotalizerCustomUnits()
        {
            return Device3051SMV.Instance.TotalizerUnitCode.Value == 248 || Device3051SMV.Instance.TotalizerUnitCode.Value == 249;
        }

        /// <summary>
        /// Applies the same test to PreviousValue, which tells whether the old values were
        /// expressed in a custom unit.
        /// </summary>
        private static bool WasTotalizerCustomUnit()
        {
            return Device3051SMV.Instance.TotalizerUnitCode.PreviousValue == 248 || Device3051SMV.Instance.TotalizerUnitCode.PreviousValue == 249;
        }

        /// <summary>
        /// Code counterpart of TotalizerCustomFactorChanged: the previous unit pairs the old code
        /// with the current factor.
        /// </summary>
        private void TotalizerCustomUnitChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(DeviceProperty<object>.IdChanged))
            {
                if (!Device3051SMV.Instance.IsOnline && IsTotalizerCustomUnits())
                {
                    Unit prevUnit = null;

                    if (WasTotalizerCustomUnit())
                    {
                        if (Device3051SMV.Instance.TotalizerCustomFactor.Value != null)
                        {
                            // A previous code of zero counts as missing, so no previous unit is
                            // built and no values change.
                            if (Device3051SMV.Instance.TotalizerCustomUnitCode.PreviousValue != 0)
                            {
                                prevUnit = UnitFactory.CreateCustomUnit(Device3051SMV.Instance.TotalizerCustomUnitCode.PreviousValue, Device3051SMV.Instance.TotalizerCustomFactor.Value.Value, GetSystemReferenceDensity());
                            }
                        }
                    }
                    else
                    {
                        prevUnit = UnitFactory.CreatePrevTotalizerUnits(GetSystemReferenceDensity());
                    }

                    Unit newUnit = null;
                    if (Device3051SMV.Instance.TotalizerCustomFactor.Value != null)
                    {
                        if (Device3051SMV.Instance.TotalizerCustomUnitCode.Value != 0)
                        {
                            newUnit = UnitFactory.CreateCustomUnit(Device3051SMV.Instance.TotalizerCustomUnitCode.Value, Device3051SMV.Instance.TotalizerCustomFactor.Value.Value, GetSystemReferenceDensity());
                        }
                    }

                    // Values are converted under TotalizerUnitCode, the key that holds the
                    // totalizer dependents in RefreshRelations.
                    DeviceValuesConverter.ConvertDependentValues(prevUnit, newUnit, Device3051SMV.Instance.TotalizerUnitCode);
                }
            }
        }

        /// <summary>
        /// Flow counts as custom for codes 248 and 249 and for predefined custom codes above 255.
        /// Example: 250 is not custom, 256 is.
        /// </summary>
        private static bool IsFlowCustomUnits()
        {
            return Device3051SMV.Instance.FlowRateUnitCode.Value == 248
                || Device3051SMV.Instance.FlowRateUnitCode.Value == 249
                || IsPredefinedCustomUnits();
        }

        /// <summary>
        /// Applies the same three tests to PreviousValue, inlining the above-255 check that
        /// IsPredefinedCustomUnits makes on Value.
        /// </summary>
        private static bool WasFlowCustomUnit()
        {
            return Device3051SMV.Instance.FlowRateUnitCode.PreviousValue == 248
                || Device3051SMV.Instance.FlowRateUnitCode.PreviousValue == 249
                || Device3051SMV.Instance.FlowRateUnitCode.PreviousValue > 255;
        }
    }
}
