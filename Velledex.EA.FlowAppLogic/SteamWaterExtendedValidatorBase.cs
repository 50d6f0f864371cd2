/*
 * Shared base for the extended steam-water range validators. The constructor copies the nominal,
 * minimum and maximum pressure and temperature from a FluidParams into public fields, and creates
 * one CheckRangeResult. Derived classes override Validate to set enabled flags, message ids and
 * allowed ranges on that single result and return it. They use the protected helpers here, which
 * compare at float precision and forward saturation and boundary lookups to a private SteamWater97
 * instance.
 */
using Velledex.EA.Entities;
using Velledex.Common;
using Velledex.Common.Calc;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.FlowAppLogic
{
    public abstract class SteamWaterExtendedValidatorBase
    {
        #region ExtendedSteamWater
        public double pmin;
        public double pmax;
        public double pnom;

        public double tmin;
        public double tmax;
        public double tnom;

        /// <summary>
        /// Copied from the parameters; the Tnom validator uses it to decide whether the dialog
        /// message goes to the tnom field or the pnom field.
        /// </summary>
        public bool tnomIsEntered;
        /// <summary>
        /// Every helper writes into this one result object, and no helper resets it. Repeated
        /// Validate calls on the same instance therefore keep any flag or range an earlier call
        /// left, unless a later branch overwrites it.
        /// </summary>
        public CheckRangeResult check;
        /// <summary>
        /// Offset that the ValidateForVersionBefore63 methods add to a temperature to place it just
        /// above TLowerBound.
        /// </summary>
        protected const double valueForCompatibilityBefore63 = 0.001;
        private SteamWater97 steamWater97 = new SteamWater97();

        protected SteamWaterExtendedValidatorBase(FluidParams fp)
        {
            pnom = fp.pnom;
            tnom = fp.tnom;

            pmin = fp.pmin;
            pmax = fp.pmax;
            tmin = fp.tmin;
            tmax = fp.tmax;
            tnomIsEntered = fp.tnomIsEntered;
            check = new CheckRangeResult();
        }

        /// <summary>
        /// The base version returns the result unchanged, as the constructor built it.
        /// </summary>
        public virtual CheckRangeResult Validate()
        {
            return check;
        }

        /// <summary>
        /// Both values are narrowed to float before Calculator.LessOrEqualS is called, which
        /// matches the explicit (float) casts used in the derived comparisons.
        /// </summary>
        protected bool LessOrEqualS(double a, double b)
        {
            return Calculator.LessOrEqualS((float)a, (float)b);
        }

        protected bool MoreOrEqualS(double a, double b)
        {
            return Calculator.MoreOrEqualS((float)a, (float)b);
        }

        protected double Psat(double t)
        {
            return steamWater97.Psat(t);
        }

        protected double Tsat(double p)
        {
            return steamWater97.Tsat(p);
        }

        protected double PBound23(double t)
        {
            return steamWater97.PBound2and3(t);
        }

        protected double TBound23(double p)
        {
            return steamWater97.TBound2and3(p);
        }

        protected double TLowerBound(double p)
        {
            return steamWater97.TlowerBound(p);
        }

        #region Common methods
        /// <summary>
        /// Turns on all four min/max checks at once; the Tnom validator calls it when the nominal
        /// point is accepted.
        /// </summary>
        protected void EnablePTmin_max()
        {
            check.PminValidation.Enabled =
                check.PmaxValidation.Enabled =
                check.TminValidation.Enabled =
                check.TmaxValidation.Enabled = true;
        }

        /// <summary>
        /// Clears TooltipUsed on the six limit and nominal fields; TpropValidation is not touched.
        /// </summary>
        protected void ClearAllTooltips()
        {
            check.PminValidation.TooltipUsed =
                check.TminValidation.TooltipUsed =
                check.PmaxValidation.TooltipUsed =
                check.TmaxValidation.TooltipUsed =
                check.PnomValidation.TooltipUsed =
                check.TnomValidation.TooltipUsed = false;
        }
        #endregion

        #endregion
    }
}
