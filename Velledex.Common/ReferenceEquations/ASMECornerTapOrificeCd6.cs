using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// For D â‰¥ 71.12 mm (2.8 inch), ASME corner tap calculation 
    /// according to Recommended Practice ASME MFC 3M-2004 
    /// Using Equation 6 page 53.
    /// </summary>
    public class ASMECornerTapOrificeCd6 : ReferenceEquation
    {
        #region Fields

        private double betaRatio;
        private double reynolds;
        private double pipeD;

        #endregion

        #region Constructors

        public ASMECornerTapOrificeCd6(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            betaRatio = pe.beta;
            reynolds = pe.reynolds;
            pipeD = pe.pipeD;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Equation 6:
        /// Cd = 0.5961 + 0.0261*B^2 - 0.216*B^8 + 0.000521(b*10^6 / R)^0.7 
        /// + (0.0188 + 0.0063(19000b/R)^0.8)b^3.5(10^6 / R)^0.3 
        /// - 0.011(0.75-B)(2.8-D)
        /// is valid 10^4 â‰¤ R â‰¤ 33.2 x mÃ—10^6 
        /// where
        /// Z = Actual gas compressibility factor
        /// m = Pipe size adjustment factor
        /// R = Reynolds number
        /// d = Orifice diameter, in (mm)
        /// D = Upstream pipe internal diameter, in (mm)
        /// B = Beta, (d/D)
        /// h = Differential pressure, inH20 at 68Â°F; Please refer to Amendment - Equivalent Pressure
        /// in Section 9.3â€“1.1.4 to 9.3â€“1.1.8 for effects of using dh, wetted
        /// hj, buoyancy slh , and pulsation P factors.
        /// slh = Static line head correction factor = 0 for gas
        /// dh = Range/span correction differential pressure, use zero if not known.
        /// w = Differential pressure gage rate correction factor
        /// hj = Non-zero error for zero differential pressure
        /// P = Pulsation factor
        /// P1 = Allowance for correction for pulsation factor P
        /// H = P1*hj = Combined error for zero hj and pulsation error Pfactor
        /// T = Flowing temperature, degree R 
        /// w = Mass flow, lbm/h
        /// </summary>
        public override void Calculate()
        {
            // b is (19000β/Re)^0.8, the term inside the β^3.5 correction of Equation 6.
            double b = Math.Pow((19000 * betaRatio / reynolds), 0.8);
            result = 0.5961 + 0.0261 *  Math.Pow(betaRatio,2) - 0.216 * Math.Pow(betaRatio,8) +
                     0.000521 * Math.Pow(betaRatio * 1000000 / reynolds, 0.7) + 
                     (0.0188 + 0.0063 * b) * Math.Pow(betaRatio,3.5) * Math.Pow(1000000 / reynolds, 0.3);
            // The small-pipe term applies only when D is under 2.8, compared in inches. It adds
            // 0.011(0.75-β)(2.8-D), which is the negative of the formula in the summary.
            if (pipeD < 2.8)
            {
                result += 0.011 * (0.75 - betaRatio) * (2.8 - pipeD);
            }
        }


        public double CalculateBetaWithTnom(double t)
        {
            // Each diameter is brought back to its reference size at t and then expanded to the
            // nominal temperature fluid.tnom. The ratio is the beta at tnom.
            double EdTR0 = CalcThermalExpansion(t, pe.elementAlpha, pe.elementTRef);
            double EdTFnom = CalcThermalExpansion(fluid.tnom, pe.elementAlpha, pe.elementTRef);
            double De = (pe.elementD / EdTR0) * EdTFnom;
            double DtTR0 = CalcThermalExpansion(t, pe.pipeAlpha, pe.pipeTRef);
            double DtTFnom = CalcThermalExpansion(fluid.tnom, pe.pipeAlpha, pe.pipeTRef);
            double Dt = (pe.pipeD / DtTR0) * DtTFnom;
            return (De / Dt);
        }

        public override double Calculate(double reynoldsNumber)
        {
            this.reynolds = reynoldsNumber;
            // The Reynolds number is given a floor before Cd is evaluated: 5000 for 0.1 ≤ β ≤
            // 0.56, and 16000β² above 0.56. For example, β 0.7 has a floor of 7840. Between those,
            // β below 0.1 gets no floor.
            if (betaRatio >= 0.1 && betaRatio <= 0.56 && reynoldsNumber < 5000.00)
            {
                reynolds = 5000.00;
                pe.reynolds = 5000.00;
            }
            if (betaRatio > 0.56 && reynoldsNumber < (16000.00 * betaRatio * betaRatio))
            {
                reynolds = 16000.00 * betaRatio * betaRatio;
                pe.reynolds = reynolds;
            }
            Calculate();
            return result;
        }

        public override double Calculate(double reynoldsNumber, double temperature)
        {
            // The tnom-corrected beta only selects the Reynolds floor and is then restored, so Cd
            // is computed with the stored pe.beta.
            double tempBeta = betaRatio;
            betaRatio = CalculateBetaWithTnom(temperature);
            this.reynolds = reynoldsNumber;


            if (betaRatio >= 0.1 && betaRatio <= 0.56 && reynoldsNumber < 5000.00)
            {
                reynolds = 5000.00;
                pe.reynolds = 5000.00;
            }
            if (betaRatio > 0.56 && reynoldsNumber < (16000.00 * betaRatio * betaRatio))
            {
                reynolds = 16000.00 * betaRatio * betaRatio;
                pe.reynolds = reynolds;
            }
            betaRatio = tempBeta;
            Calculate();
            return result;
        }
 
        #endregion
    }
}
