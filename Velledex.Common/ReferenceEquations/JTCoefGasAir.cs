/*
 * Computes a Joule-Thomson coefficient from pressure and a Fahrenheit temperature. Redlich-Kwong
 * compressibility Z and its first and second derivatives with respect to Rankine temperature give
 * a departure term. That term is subtracted from an Aly-Lee ideal-gas heat capacity. The final
 * slope of Z comes from a central difference of AGA DCM compressibility. Discharge coefficients
 * come from a ReynoldsNumberFinder built with its flag set to true.
 */
using System;
using System.Linq;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    public class JTCoefGasAir : JTCoeffBase
    {
        #region Constructors
        public JTCoefGasAir(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        { }
        #endregion

        #region Instance Variables
        /// <summary>
        /// This must equal the full span between the two temperature offsets used for Zplus and
        /// Zminus (+0.001 and -0.001). Otherwise the difference quotient is scaled wrongly.
        /// </summary>
        private const double DeltaT = 0.002;
        #endregion

        #region Public Methods
        public override double Calculate(double p, double t)
        {
            NaturalGasComponent[] Bv = fluid.agaDcmData.gasComp;
            CriticalParam[] C = fluid.agaDcmData.critParam;
            int ncomp = Bv.Length;
            // rk.A and rk.B are read only after rk.Calculate has run on the same pressure and
            // temperature.
            RedlichKwong rk = new RedlichKwong(fluid, pe);
            double Z = rk.Calculate(p, t);
            double T = t;
            // Rankine temperature; for example, 60 °F gives 519.67.
            double Tbar = T + 459.67;
            double eq2Top = -(3.5 * rk.A * rk.B + Z * (2 * Math.Pow(rk.B, 2) + rk.B - 2.5 * rk.A));
            double eq2Bot = (T + 459.67) * (3 * Math.Pow(Z, 2) - 2 * Z - (Math.Pow(rk.B, 2) + rk.B - rk.A));
            // This is an implicit derivative of the cubic in Z, a ratio of two expressions. It
            // fails when eq2Bot is zero.
            double dZdTbar = eq2Top / eq2Bot;
            double eq3 = -(2 * Math.Pow(rk.B, 2) + rk.B - 2.5 * rk.A) * dZdTbar + (4 * Math.Pow(rk.B, 2) + rk.B - 6.25 * rk.A) * (Z / (T + 459.67)) + 12.25 * rk.A * rk.B / (T + 459.67);
            double eq5Top = Z * (3 * Z - 2) + Math.Pow(rk.B, 2) - 1.5 * rk.A + 2 * (T + 459.67) * (3 * Z - 1) * dZdTbar;
            // Quotient rule applied to eq2Top / eq2Bot, giving the second derivative.
            double d2ZdTbar2 = (eq2Bot * eq3 - eq2Top * eq5Top) / Math.Pow(eq2Bot, 2);
            double a = rk.A;
            double b = rk.B;
            double part1 = dZdTbar - (dZdTbar + b / Tbar) / (Z - b) + 1.50 * a / (b * Tbar) * Math.Log(1 + b / Z) + (a / Z) * ((Z / Tbar) + dZdTbar) / (Z + b);
            double eq6 = d2ZdTbar2;
            double eq7 = -(d2ZdTbar2 - ((2 * rk.B) / Math.Pow(Tbar, 2))) / (Z - b);
            double eq8 = Math.Pow((dZdTbar + rk.B / Tbar) / (Z - b), 2);
            double eq9 = -(3.750 * rk.A) / (rk.B * Math.Pow(Tbar, 2)) * Math.Log(1 + rk.B / Z);
            double eq10 = -(1.50 * rk.A / Tbar) * ((Z / Tbar) + dZdTbar) / (Z * (Z + rk.B));
            double eq11 = -(rk.A / Math.Pow(Z, 2)) * ((Z / Tbar) + dZdTbar) / (rk.B + Z) * ((2.5 * Z / Tbar) + dZdTbar);
            double eq12 = (rk.A / Z) * ((dZdTbar / Tbar) - (Z / (Math.Pow(Tbar, 2))) + d2ZdTbar2) / (b + Z);
            double eq13 = -(rk.A / Z) * ((Z / Tbar) + dZdTbar) * (dZdTbar - rk.B / Tbar) / (Math.Pow((rk.B + Z), 2));
            double partD = eq6 + eq7 + eq8 + eq9 + eq10 + eq11 + eq12 + eq13;
            //Calculate Cp using the Aly-Lee 5-term equation.
            double Temp = (T - 32.0) / 1.8 + 273.15; //K, Validated with API-14.3 Addendum Feb 1998, p. 199.
            double tTerm = fluid.ihcCoeffs.A + fluid.ihcCoeffs.B * Math.Pow((fluid.ihcCoeffs.C / Temp /
                Math.Sinh(fluid.ihcCoeffs.C / Temp)), 2.0) + fluid.ihcCoeffs.D *
                Math.Pow((fluid.ihcCoeffs.E / Temp / Math.Cosh(fluid.ihcCoeffs.E / Temp)), 2.0);
            tTerm /= 4186.8; //kJ/(kg*°C) Machine units convert to KJ/kg*deg K from BTU/lb*F. 
            // The Redlich-Kwong departure built from partD and part1 is subtracted from the
            // ideal-gas term to give the heat capacity used in the denominator.
            tTerm -= 1.98588 * Tbar * (Tbar * partD + (2 * part1));
            //Calculate the compressibility factor at T + 0.001 deg F and T - 0.001 deg F:
            AgaDcm agaVar = new AgaDcm(fluid, pe);
            double Zplus = agaVar.Calculate(p, t + 0.001);
            double Zminus = agaVar.Calculate(p, t - 0.001);
            // The AGA DCM slope is what enters the result; the Redlich-Kwong dZdTbar is used only
            // inside the heat-capacity term.
            double t2 = (Zplus - Zminus) / DeltaT; //Eq. 35 
            // The result grows with Tbar squared and shrinks with pressure; p or tTerm equal to
            // zero would divide by zero.
            return 1.98588 * Math.Pow(Tbar, 2) / (p * tTerm) * t2;
        }
        #endregion

        #region Protected Methods
        // Override CalculateCd to get corrected CD based on
        // calibration profile data.
        protected override double CalculateCd(double dp, double p, double t)
        {
            // The true argument is the only difference from the non-air ReynoldsNumberFinder. cd
            // is read only after CalcRe has run for the same dp, p and t.
            ReynoldsNumberFinder rnf = 
                new ReynoldsNumberFinder(fluid, pe, true);
            rnf.CalcRe(dp, p, t);
            return rnf.cd;
        }
        #endregion
    }
}
