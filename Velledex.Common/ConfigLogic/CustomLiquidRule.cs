/*
 * Validates the viscosity and density tables of a custom liquid. Fluids of any other category pass
 * without checks. Each table is checked on its own: the entry count must match exactly, the values
 * must be positive, and the first and last temperatures must fall within the fluid's temperature
 * range after rounding to 3 decimals. Messages build up in msg, which is cleared at the start of
 * each call, and the result is true only when nothing was added.
 */
using System;
using Velledex.EA.Entities;
using Velledex.Common.Properties;

namespace Velledex.Common.ConfigLogic
{
    /// <summary>
    /// CustomLiquidRule
    /// </summary>
    public class CustomLiquidRule : FluidRule, IValidate
    {
        public CustomLiquidRule(Fluid fluid)
            : base(fluid)
        {
        }

        #region IValidate Members

        public string ErrorMessage
        {
            get
            {
                return msg;
            }
        }

        public bool Validate()
        {
            bool true_bool = true;
            msg = string.Empty;

            if (FluidCategory.IsCustomLiquid(fluid.Category))
            {
                if (fluid.CustomLiquidTData.ViscosityPoints.Count == CustomLiquidTData.NumberOfViscosityPoints)
                {
                    bool ViscosityError = false;
                    // The loop stops at the first value that is zero or negative, so a table adds
                    // at most one value message, however many entries are bad.
                    foreach (LiquidViscosityPoint item in fluid.CustomLiquidTData.ViscosityPoints)
                    {
                        if (item.SystemViscosity <= 0)
                        {
                            ViscosityError = true;
                            break;
                        }
                    }

                    if (ViscosityError)
                    {
                        this.msg += "\nIncorrect values ViscosityList elements in the list.";
                    }

                    // Only the first and last temperatures are compared with the range; the points
                    // in between are not checked.
                    if (Math.Round(fluid.CustomLiquidTData.ViscosityPoints[0].SystemTemperature, 3) < Math.Round(fluid.TemperatureRange.SystemMinimum, 3) ||
                        Math.Round(fluid.CustomLiquidTData.ViscosityPoints[CustomLiquidTData.NumberOfViscosityPoints - 1].SystemTemperature, 3) > Math.Round(fluid.TemperatureRange.SystemMaximum, 3))
                    {
                        this.msg += "\nIncorrect temperature values in ViscosityList";
                    }
                }
                else
                {
                    // A wrong count skips the other viscosity checks, but the density table is
                    // still checked below.
                    this.msg += "\nThere must be 5 ViscosityList elements in the list";
                }

                if (fluid.CustomLiquidTData.DensityPoints.Count == CustomLiquidTData.NumberOfDensityPoints)
                {
                    bool DensityError = false;
                    foreach (LiquidDensityPoint item in fluid.CustomLiquidTData.DensityPoints)
                    {
                        if (item.SystemDensity <= 0)
                        {
                            DensityError = true;
                            break;
                        }
                    }

                    if (DensityError)
                    {
                        this.msg += "\nIncorrect values DensityPoints elements in the list.";
                    }

                    if (Math.Round(fluid.CustomLiquidTData.DensityPoints[0].SystemTemperature, 3) < Math.Round(fluid.TemperatureRange.SystemMinimum, 3) ||
                        Math.Round(fluid.CustomLiquidTData.DensityPoints[CustomLiquidTData.NumberOfDensityPoints - 1].SystemTemperature, 3) > Math.Round(fluid.TemperatureRange.SystemMaximum, 3))
                    {
                        this.msg += "\nIncorrect temperature values in DensityList";
                    }
                }
                else
                {
                    this.msg += "\nThere must be 7 DensityList elements in the list.";
                }

                // Both tables are checked before this line, so one call reports problems in both.
                true_bool = (msg.Length == 0);
            }

            return true_bool;
        }

        #endregion

        #region IValidate Members


        public bool IsShowMessage
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
