/*
 * Base for the offline unit refreshers: it holds the fluid whose reference density is used to
 * build units, and it offers static checks on the device's current and previous flow and energy
 * unit codes.
 */
using Velledex.EA.Entities;

namespace Velledex.EA.DeviceConfLogic
{
    public class BaseUnitRefresher
    {
        private readonly Fluid fluid;

        internal BaseUnitRefresher(Fluid currentFluid)
        {
            fluid = currentFluid;
        }

        protected double? GetSystemReferenceDensity()
        {
            double? referenceDensity = fluid.GetSystemReferenceDensity();
            // A zero density becomes null when the fluid has ID 0 or no user density, so callers
            // build units with no density instead of with a zero density.
            if (referenceDensity == 0 && (fluid.ID == 0 || fluid.Density.NullableUserValue == null))
            {
                referenceDensity = null;
            }

            return referenceDensity;
        }

        protected static bool IsPredefinedCustomUnits()
        {
            return Device3051SMV.Instance.FlowRateUnitCode.Value > 255;
        }

        protected static bool WasEnergyCustomUnit()
        {
            return Device3051SMV.Instance.EnergyRateUnitCode.PreviousValue == EnergyFlowUnit.PercentDesignFlowUnit || Device3051SMV.Instance.EnergyRateUnitCode.PreviousValue == EnergyFlowUnit.PercentOutputUnit;
        }

        protected static bool IsEnergyCustomUnits()
        {
            return Device3051SMV.Instance.EnergyRateUnitCode.Value == EnergyFlowUnit.PercentDesignFlowUnit || Device3051SMV.Instance.EnergyRateUnitCode.Value == EnergyFlowUnit.PercentOutputUnit;
        }
    }
}
