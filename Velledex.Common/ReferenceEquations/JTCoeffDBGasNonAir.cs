using System;
using System.Linq;


namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Class to calculate Joule-Thomson coefficient for a gas
    /// that is not air, based on the Redlich-Kwong equation of state.
    /// In this equation below, the ideal gas heat capacity is
    /// calculated by the Aly-Lee function.
    /// </summary>
    public class JTCoeffDBGasNonAir : JTCoeffBase
    {
        #region Constructors
        /// <summary>
        /// Constructor for Joule-Thomson coefficient for non-air.
        /// </summary>
        /// <param name="fluid"></param>
        /// <param name="pe"></param>
        public JTCoeffDBGasNonAir(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        { }
        #endregion

        #region Protected Methods

        // Override CalculateCd to get corrected CD based on
        // calibration profile data.
        protected override double CalculateCd(double dp, double p, double t)
        {
            ReynoldsNumberFinder rnf = new ReynoldsNumberFinder(fluid, pe);
            rnf.CalcRe(dp, p, t);
            return rnf.cd;
        }
        #endregion


        /// <summary>
        /// Calculates a JT coefficient for the given pressure and temperature.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public override double Calculate(double p, double t)
        {
            RedlichKwong rk = new RedlichKwong(fluid, pe);
            double z = rk.Calculate(p, t);
            double T = t;
            // Absolute temperature in °R; 60 °F gives 519.67.
            double tbar = T + 459.67;
            double eq2top = -(3.5 * rk.A * rk.B + z * (2 * Math.Pow(rk.B, 2) + rk.B -2.5 * rk.A));
            // Tbar times the Z-derivative of the Redlich-Kwong cubic. It is zero at a double root,
            // which makes dZdTbar infinite or NaN.
            double eq2bot = (T + 459.67) * (3 * Math.Pow(z, 2) - 2 * z - (Math.Pow(rk.B, 2) + rk.B - rk.A));
            double dZdTbar = eq2top / eq2bot;
            double eq3 = -(2 * Math.Pow(rk.B, 2) + rk.B - 2.5 * rk.A) * dZdTbar + (4 * Math.Pow(rk.B, 2) + rk.B - 6.25 * rk.A) * (z / (T + 459.67)) + 12.25 * rk.A * rk.B / (T + 459.67);
            double eq5top = z * (3 * z - 2) + Math.Pow(rk.B, 2) - 1.5 * rk.A + 2 * (T + 459.67) * (3 * z - 1) * dZdTbar;
            // Quotient rule on eq2top/eq2bot: eq3 and eq5top are their temperature derivatives, so
            // an edit to one of the three needs matching edits in the others.
            double d2zdtbar2 = (eq2bot * eq3 - eq2top * eq5top) / Math.Pow(eq2bot, 2);
            double part1 = dZdTbar - (dZdTbar + rk.B / (T + 459.67)) / (z - rk.B);
            // Log(1 + B/z) needs z > 0, and z equal to B divides by zero in the (z - B) terms.
            part1 += 1.50 * rk.A / (rk.B * (T + 459.67)) * Math.Log(1 + rk.B / z);
            part1 += (rk.A / z) * ((z / (T + 459.67)) + dZdTbar) / (z + rk.B);
            double part2 = d2zdtbar2;
            double part3 = - (d2zdtbar2 - (2 * rk.B) / Math.Pow(tbar, 2)) / (z - rk.B);
            double part4 = Math.Pow((dZdTbar + rk.B / tbar) / (z - rk.B), 2);
            double part5 = -(3.750 * rk.A) / (rk.B * Math.Pow(tbar, 2)) * Math.Log(1 + rk.B / z);
            double part6 = -1.50 * rk.A / (tbar) * ((z / tbar) + dZdTbar) / (z * (z + rk.B));
            double part7 = -(rk.A / Math.Pow(z, 2)) * ((z / tbar) + dZdTbar) / (rk.B + z) * ((2.5 * z / tbar) + dZdTbar);
            double part8 = (rk.A / z) * ((dZdTbar / tbar) - (z / (Math.Pow(tbar, 2))) + d2zdtbar2) / (rk.B + z);
            double part9 = -(rk.A / z) * ((z / tbar) + dZdTbar) * (dZdTbar - rk.B / tbar) / (Math.Pow((rk.B + z), 2));
            double partD = part2 + part3 + part4 + part5 + part6 + part7 + part8 + part9;
            // Divided by mweight here and multiplied by it again in the return, so mweight cancels
            // but must be non-zero.
            double tterm = (CalculateIdealGasHeatCapacity(T) - 1.98588 * tbar * (tbar * partD + (2 * part1))) / fluid.mweight;
            // A p of zero divides by zero.
            return (1.98588 * Math.Pow(tbar, 2) / (p * tterm * fluid.mweight)) * dZdTbar;
        }

        /// <summary>
        /// Calculate Cp by the Aly-Lee equation.
        /// </summary>
        /// <returns></returns>
        protected virtual double CalculateIdealGasHeatCapacity(double Temp)
        {
            double C;
            // Converts °F to K; 60 °F gives 288.71 K.
            C = ((Temp - 32.0) / 1.8 + 273.15); //K  //Validated with API-14.3 Addendum Feb 1998, p. 199.
            // Aly-Lee form: A + B((C/T)/sinh(C/T))² + D((E/T)/cosh(E/T))² with T in kelvin.
            double tTerm = fluid.ihcCoeffs.A + fluid.ihcCoeffs.B * Math.Pow((fluid.ihcCoeffs.C / C /
                Math.Sinh(fluid.ihcCoeffs.C / C)), 2.0) + fluid.ihcCoeffs.D *
                Math.Pow((fluid.ihcCoeffs.E / C / Math.Cosh(fluid.ihcCoeffs.E / C)), 2.0);
            tTerm /= 4186.8; //kJ/(kg*°C) Machine units convert to KJ/kg*deg K from BTU/lb*F. //Validated with API-14.3 Addendum Feb 1998, p. 199.
            return tTerm;
        }       
    }
}//End of JTCoeffDBGasNonAir
