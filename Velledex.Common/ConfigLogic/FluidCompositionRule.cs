/*
 * Checks the composition data of fluids with ID 1 or 4; every other fluid passes. Each component's
 * content must lie between the limits of the characterization parameter with the same FID, and all
 * contents together must add up to 100.
 */
using Velledex.EA.Entities;
using System.Linq;
using static Velledex.Common.Calc.CompositionData;
using System;

namespace Velledex.Common.ConfigLogic
{
    /// <summary>
    ///  Checks a fluid composition data 
    /// </summary>
    public class FluidCompositionRule : FluidRule, IValidate
    {
        public FluidCompositionRule(Fluid fluid)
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

        /// <summary>
        /// msg is cleared at the start of each call, so earlier messages do not carry over
        /// into a later result.
        /// </summary>
        public bool Validate()
        {
            msg = string.Empty;
            if (fluid.ID == 1 || fluid.ID == 4)//mixture Air or Natural gas
            {
                // Missing or empty composition data fails at once; the message has no leading
                // newline, unlike those below.
                if (fluid.CompositionData == null || fluid.CompositionData.Data.Count == 0)
                {
                    msg += "Composition data don't fill";
                    return false;
                }

                double minContent;
                double maxContent;
                double total = 0;
                foreach (CompositionPoint p in fluid.CompositionData.Data)
                {
                    total += p.Content;
                    GetComponentLimits(p.Fid, out minContent, out maxContent);
                    
                    // Each component out of range adds the same message, so the number of repeats
                    // equals the number of bad components.
                    if (p.Content < minContent || p.Content > maxContent)
                    {
                        msg += "\nIncorrect values of the composition data";
                    }
                }

                // The total is rounded to 4 decimals, so 99.99996 counts as 100 but 99.9999 does
                // not. Because Abs is taken, a total of -100 would also pass.
                if (Math.Round(Math.Abs(total), 4) != 100)
                {
                    msg += "\nIncorrect sum of the composition data";
                }

                if (!string.IsNullOrEmpty(msg))
                {
                    return false;
                }

                return true;
            }

            return true;
        }

        private void GetComponentLimits(int fId, out double minContent,out double maxContent)
        {
            // First throws InvalidOperationException when no parameter has a matching FID.
            CharacterizationParameter p = fluid.CharacterizationData.Params.First(c => c.FID == fId);
            minContent = p.MinContent;
            maxContent = p.MaxContent;
        }
        #endregion

        public bool IsShowMessage
        {
            get
            {
                return false;
            }
        }
    }
}
