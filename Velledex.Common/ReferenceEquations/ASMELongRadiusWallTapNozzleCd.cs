/*
 * Computes the long radius wall tap nozzle discharge coefficient from the beta ratio read at
 * construction and a Reynolds number. Both Calculate overloads clamp the Reynolds number into 10^4
 * to 10^7 and then evaluate the single correlation in the parameterless Calculate.
 */
using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// ASME long radius wall tap nozzle discharge coefficient (Cd)
    /// calculation according to Recommended Practice ASME MFC 3M-2004.
    /// </summary>
    public class ASMELongRadiusWallTapNozzleCd : ReferenceEquation
    {
        #region Fields

        private double bettaRatio;
        private double reynolds;
      
        #endregion

        #region Constructors

        public ASMELongRadiusWallTapNozzleCd(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            bettaRatio = pe.beta;
            reynolds = pe.reynolds;
        }

        #endregion
 
        #region Public Methods

        /// <summary>
        ///    4.1.3.5-2  For 10^4 â‰¤ R < 10^7, 2/3 < beta â‰¤ 217/280:
        ///               Cd = 0.9965 - 0.00653*[beta*10^6/R]^0.5 
        /// </summary>
        public override void Calculate()
        {
            // Example: beta 0.7 and R 10^6 give sqrt(0.7) = 0.8367, so Cd = 0.9965 - 0.00546 =
            // 0.9910. The clamping in the overloads keeps reynolds nonzero before this division.
            result = 0.9965 - 0.00653 * Math.Sqrt(bettaRatio * 1000000 / reynolds);
        }

        public override double Calculate(double reynoldsNumber)
        {
            reynolds = reynoldsNumber;
            // A value below 10^4 or above 10^7 is replaced by the nearest bound and also written
            // back to pe.reynolds, so the shared parameters hold the Reynolds number actually
            // used. An in-range value leaves pe.reynolds untouched.
            if (reynoldsNumber < 10000.00)
            {
                reynolds = 10000.00;
                pe.reynolds = 10000.00;
            }
            if (reynoldsNumber > 10000000.00)
            {
                reynolds = 10000000.00;
                pe.reynolds = 10000000.00;
            }
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            reynolds = reynoldsNumber;
            if (reynoldsNumber < 10000.00)
            {
                reynolds = 10000.00;
                pe.reynolds = 10000.00;
            }
            if (reynoldsNumber > 10000000.00)
            {
                reynolds = 10000000.00;
                pe.reynolds = 10000000.00;
            }
            Calculate();
            return result;
        }
        #endregion
    }
}
