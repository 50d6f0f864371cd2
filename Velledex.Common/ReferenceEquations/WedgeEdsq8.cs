using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Calculations for Wedge Meter EdSq. Partial Cd.
    /// </summary>
    public class WedgeEdsq8 : ReferenceEquation
    {
        #region Fields

        private double tF;
        private double peTRef;
        private double pipeD;
        private double peD;
        private double[] peAlpha;
        private double[] pipeAlpha;
        private double pipeTRef;
        private const double valueOne = 1.0;
        private const double valueTwo = 2.0;
        private const double valueFour = 4.0;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="WedgeEdsq8"/> class.
        /// </summary>
        /// <param name="fluid">The fluid.</param>
        /// <param name="pe">The pe.</param>
        public WedgeEdsq8(FluidParams fluid,PrimaryElementParams pe):
            base(fluid,pe)
        {
            this.peTRef = pe.elementTRef;
            this.pipeTRef = pe.pipeTRef;
            this.pipeD = pe.pipeD;
            this.peD = pe.elementD;
            this.peAlpha = pe.elementAlpha;
            this.pipeAlpha = pe.pipeAlpha;
        }
        
        #region ReferenceEquation Members

        /// <summary>
        /// Calculates this instance using current parameters.
        /// </summary>
        public override void Calculate()
        {
            double Ges, pipeD;
            double m, beta1, angle;

            // Ges is the thermally corrected wedge height. It combines actualPipeD times the
            // difference in expansion between pipe and element with actualElementD times the
            // element's own expansion. Convert.ToInt32(valueOne) is 1.
            Ges = pe.actualPipeD * (this.CalcAlpha(this.tF, pipeAlpha) * (this.tF - this.pipeTRef) - this.CalcAlpha(this.tF, peAlpha) * (this.tF - this.peTRef)) + pe.actualElementD *
                (System.Convert.ToInt32(valueOne) + this.CalcAlpha(this.tF, peAlpha) * (this.tF - this.peTRef));
            pipeD = this.pipeD * (1 + this.CalcAlpha(this.tF, pipeAlpha) * (this.tF - pipeTRef));
            // Ges is divided by the nominal pipeD expanded from its reference temperature, so m
            // mixes actual and nominal diameters. m must lie in [0, 1].
            m = Ges / pipeD;
            angle = Math.Acos(1 - 2 * m) - 2 * (1 - 2 * m) * Math.Sqrt(m - m * m);
            beta1 = Math.Sqrt(angle / (Math.PI));
            pipeD = pipeD * beta1;
            result = Math.Pow(pipeD,2) * 0.52502078271593800;
            // Beta1 of 1 divides by zero here; beta1 near 1 makes the result very large.
            result /= Math.Sqrt(valueOne - Math.Pow(beta1,4));
        }

        /// <summary>
        /// Calculates this instance with a specified temperature.
        /// </summary>
        /// <param name="temperature">The temperature in Rankine.</param>
        /// <returns>The result.</returns>
        public override double Calculate(double temperature)
        {
            // The incoming temperature is Rankine; every expansion term above depends on tF being
            // set here.
            tF = temperature - 459.67;
            Calculate();
            return result;
        }

        #endregion

    }
}
