/*
 * Builds calculation units for the Device3051SMV singleton's energy, flow and totalizer values by
 * passing a unit code, cast to byte, and an optional reference density to
 * Device3051SMV.ConvertUnits. The "previous" builders read a unit code's PreviousValue and return
 * null when there is none. Custom units derive from a base unit and a divisor taken from the
 * device's custom factor properties.
 */
using System;
using System.Linq;
using Velledex.EA.Entities;
using Unit = Velledex.Common.Calc.Units.Unit;

namespace Velledex.EA.DeviceConfLogic
{
    internal static class UnitFactory
    {
        /// <summary>
        /// Returns null when the energy rate code has no previous value; refDensity is passed
        /// through unchanged.
        /// </summary>
        internal static Unit CreatePrevEnegryUnits(double? refDensity)
        {
            Unit unit=null;

            if (Device3051SMV.Instance.EnergyRateUnitCode.PreviousValue!=null)
            {
                unit = Device3051SMV.ConvertUnits(new UnitsCode() { Unit = (byte)Device3051SMV.Instance.EnergyRateUnitCode.PreviousValue.Value }, refDensity);
            }
            return unit;
        }

        internal static Unit CreatePrevFlowUnits(double? refDensity)
        {
            Unit unit = null;

            //if it is 0 ignore
            if (Device3051SMV.Instance.FlowRateUnitCode.PreviousValue != 0)
            {
                unit = Device3051SMV.ConvertUnits(new UnitsCode() { Unit = (byte)Device3051SMV.Instance.FlowRateUnitCode.PreviousValue }, refDensity);
            }
            return unit;
        }

        /// <summary>
        /// Creates the unit.
        /// </summary>
        internal static Unit CreateCustomUnit(int baseUnit, double customFactor, double? refDensity)
        {           
            // A null base unit returns null, so callers must handle a missing custom unit.
            Unit unit = Device3051SMV.ConvertUnits(new UnitsCode() { Unit = (byte)baseUnit }, refDensity);
            if (unit==null)
            {
               return null; 
            }

            Unit customUnit = new Unit(unit);
            // The base scale factor is divided by customFactor, so 1.0 with a factor of 4 gives
            // 0.25; a factor of 0 gives an infinite or NaN value, since double division does not
            // throw.
            customUnit.ScaleFactor = unit.ScaleFactor / customFactor;
            // Custom units stay off the preference screen.
            customUnit.ShowOnPreferenceScreen = false;

            return customUnit;
        }

        internal static Unit CreateCustomUnitFor(DeviceProperty<int> property, double? refDensity)
        {
            Unit unit = null;
            // If the name contains "FlowRate" but either flow custom value is null, control falls
            // to the "Total" check, so a name holding both strings can still get a totalizer unit.
            if (property.Name.Contains("FlowRate") && Device3051SMV.Instance.FlowRateCustomUnitCode.Value != null && Device3051SMV.Instance.FlowRateCustomFactor.Value != null)
            {
                unit = CreateCustomUnit(Device3051SMV.Instance.FlowRateCustomUnitCode.Value.Value, Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, refDensity);
            }
            else if (property.Name.Contains("Total"))
            {
                // Only the totalizer factor is null-checked here; the unit code is read directly.
                if (Device3051SMV.Instance.TotalizerCustomFactor.Value != null)
                {
                    unit = CreateCustomUnit(Device3051SMV.Instance.TotalizerCustomUnitCode.Value, Device3051SMV.Instance.TotalizerCustomFactor.Value.Value, refDensity);
                }
            }

            // Stays null when no branch matches.
            return unit;
        }

        internal static Unit CreatePrevTotalizerUnits(double? refDensity)
        {
            // A previous totalizer code of 0 yields null.
            Unit unit = null;
            //if it is 0 ignore
            if (Device3051SMV.Instance.TotalizerUnitCode.PreviousValue != 0)
            {
                unit = Device3051SMV.ConvertUnits(new UnitsCode() { Unit = (byte)Device3051SMV.Instance.TotalizerUnitCode.PreviousValue }, refDensity);
            }
            return unit;
        }
    }
}
