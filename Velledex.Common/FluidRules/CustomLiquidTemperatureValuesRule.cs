/*
 * Checks a custom liquid's table temperatures against its temperature range. The first density and
 * viscosity points must not lie below the minimum, and the last points must not lie above the
 * maximum. Each table is checked only when its length matches the expected count, and each failing
 * table adds one line to the message. Fluids of other categories pass with an empty message.
 */
using System;
using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Checks that the first and last temperatures of the custom liquid density and viscosity
    /// tables lie within the temperature range, compared to three decimals. Tables of another
    /// length are left to the list rules.
    /// </summary>
    public class CustomLiquidTemperatureValuesRule : FluidRule, IValidate
    {
        public CustomLiquidTemperatureValuesRule(Fluid fluid)
            : base(fluid)
        {
        }

        public string ErrorMessage
        {
            get
            {
                return msg;
            }
        }

        public bool Validate()
        {
            bool valid = true;
            msg = string.Empty;

            if (FluidCategory.IsCustomLiquid(fluid.Category))
            {
                // Bounds and point temperatures are all rounded to three decimals before
                // comparing, so a minimum of 32.0004 and a first point of 31.9996 both become 32.0
                // and pass.
                double min = Math.Round(fluid.TemperatureRange.SystemMinimum, 3);
                double max = Math.Round(fluid.TemperatureRange.SystemMaximum, 3);
                CustomLiquidTData data = fluid.CustomLiquidTData;

                // The length check keeps the first and last indexes in range; the points between
                // them are not compared.
                if (data.DensityPoints.Count == CustomLiquidTData.NumberOfDensityPoints &&
                    (Math.Round(data.DensityPoints[0].SystemTemperature, 3) < min ||
                    Math.Round(data.DensityPoints[CustomLiquidTData.NumberOfDensityPoints - 1].SystemTemperature, 3) > max))
                {
                    msg += "\nIncorrect temperature values in DensityList"; //$EAERR-LOC$
                }

                if (data.ViscosityPoints.Count == CustomLiquidTData.NumberOfViscosityPoints &&
                    (Math.Round(data.ViscosityPoints[0].SystemTemperature, 3) < min ||
                    Math.Round(data.ViscosityPoints[CustomLiquidTData.NumberOfViscosityPoints - 1].SystemTemperature, 3) > max))
                {
                    msg += "\nIncorrect temperature values in ViscosityList"; //$EAERR-LOC$
                }

                valid = string.IsNullOrEmpty(msg);
            }

            return valid;
        }

        public bool IsShowMessage
        {
            get
            {
                return false;
            }
        }
    }
}
