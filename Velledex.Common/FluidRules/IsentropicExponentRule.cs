/*
 * Checks the isentropic exponent only when the custom gas data has a first reference entry with
 * positive compressibility. A null or empty reference list, or a non-positive compressibility,
 * skips the check and passes.
 */
using Velledex.EA.Entities;
using Velledex.Common.ConfigLogic;

namespace Velledex.Common.FluidRules
{
    /// <summary>
    /// Limits the isentropic exponent of a custom gas to 1 through 1000000; the check runs, like the
    /// other custom gas rules, only when the first reference compressibility is positive.
    /// </summary>
    public class IsentropicExponentRule : FluidRule, IValidate
    {
        public IsentropicExponentRule(Fluid fluid)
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
            // Cleared so that a passing call leaves no message from an earlier failure.
            msg = string.Empty;

            if (fluid.CustomGasData.ReferenceData != null &&
                fluid.CustomGasData.ReferenceData.Count > 0 &&
                fluid.CustomGasData.ReferenceData[0].Compressibility > 0)
            {
                double minIsentropic = 1;
                double maxIsentropic = 1000000;

                // Both bounds are inclusive: 1 and 1000000 pass, while 0.999 fails.
                if (fluid.IsentropicExponent.Value < minIsentropic || fluid.IsentropicExponent.Value > maxIsentropic)
                {
                    // The value is shown with two decimals, so 0.996 appears as 1.00 even though
                    // the message says it is outside 1 to 1000000.
                    msg += string.Format("\nThe Isentropic Exponent of {0:f2} is outside the allowed range of {1} to {2}. Please correct the value and try again",
                        fluid.IsentropicExponent.Value, minIsentropic, maxIsentropic); //$EAERR-LOC$
                    valid = false;
                }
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
