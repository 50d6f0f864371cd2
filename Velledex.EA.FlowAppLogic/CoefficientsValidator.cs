/*
 * Checks that the coefficient sets and initial values stored on a fluid and a primary element hold
 * only finite numbers, rejecting NaN and positive or negative infinity. Validate walks a fixed
 * list of checks and returns false at the first failure. It hands each coefficient set to
 * ValidateCalculatedCoeff and each plain number or sequence to ValidateValue or ValidateValues.
 */
using System.Collections.Generic;
using System.Linq;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
    public static class CoefficientsValidator
    {
        public static bool Validate(Fluid fluid, PrimaryElement primaryElement)
        {
            if (!ValidateCalculatedCoeff(primaryElement.GenCd))
                return false;

            if (!ValidateCalculatedCoeff(fluid.Mu))
                return false;

            // Only one density-related set is checked: Z when present, otherwise Rho. If both are
            // null the check passes.
            ICalculatedCoeff fluidZorRho = null;
            if (fluid.Z != null)
                fluidZorRho = fluid.Z;
            else
                if (fluid.Rho != null)
                    fluidZorRho = fluid.Rho;

            if (!ValidateCalculatedCoeff(fluidZorRho))
                return false;

            if (!ValidateCalculatedCoeff(fluid.H))
                return false;

            if (!ValidateCalculatedCoeff(fluid.Y1))
                return false;

            if (!ValidateValue(fluid.Cann))
                return false;

            // Cjt is optional, and a null sequence is skipped rather than treated as invalid.
            if (fluid.Cjt != null && !ValidateValues(fluid.Cjt))
                return false;

            if (!ValidateCalculatedCoeff(primaryElement.GenPipeD))
                return false;

            if (!ValidateCalculatedCoeff(primaryElement.GenEd2))
                return false;

            if (!ValidateValue(fluid.IniRho) || !ValidateValue(fluid.IniCd))
                return false;

            if (!ValidateValue(fluid.IniLmu) || !ValidateValue(fluid.IniH))
                return false;

            if (!ValidateValue(fluid.IniP) || !ValidateValue(fluid.IniLd))
                return false;

            if (!ValidateValue(fluid.IniKa))
                return false;

            return true;
        }

        private static bool ValidateCalculatedCoeff(ICalculatedCoeff coefficients)
        {
            // A null coefficient set counts as valid, so absent sets never fail validation. The
            // three coefficient sequences are likewise skipped when null.
            if (coefficients != null)
            {
                if (!ValidateValue(coefficients.MinValue1) || !ValidateValue(coefficients.MinValue2))
                    return false;

                if (!ValidateValue(coefficients.NormFactor))
                    return false;

                if (coefficients.Coeff1 != null && !ValidateValues(coefficients.Coeff1))
                    return false;

                if (coefficients.Coeff2 != null && !ValidateValues(coefficients.Coeff2))
                    return false;

                if (coefficients.Coeff3 != null && !ValidateValues(coefficients.Coeff3))
                    return false;
            }

            return true;
        }

        private static bool ValidateValue(double value)
        {
            return !double.IsNaN(value) && !double.IsInfinity(value);
        }

        private static bool ValidateValues(IEnumerable<double> values)
        {
            // All returns true for an empty sequence, so an empty coefficient array passes.
            return values.All(ValidateValue);
        }
    }
}
