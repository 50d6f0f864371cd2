using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Represents a Orifice with a Single Drain Hole EdSq (RC-7). Partial Cd.
    /// </summary>
    public class OrificeDrainHoleEdSq7 : ReferenceEquation
    {
        #region Fields

        private double tF;
        private double peTRef;
        private double pipeTRef;
        private double pipeD;
        private double peD;
        private double drainHoleDiameter;
        private double[] peAlpha;
        private double[] pipeAlpha;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="OrificeDrainHoleEdSq7"/> class.
        /// </summary>
        /// <param name="fluid">The fluid.</param>
        /// <param name="pe">The pe.</param>
        public OrificeDrainHoleEdSq7(FluidParams fluid,PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.peTRef = pe.elementTRef;
            this.pipeTRef = pe.pipeTRef;
            this.pipeD = pe.pipeD;
            this.peD = pe.elementD;
            drainHoleDiameter = pe.drainHoleDiameter;
            this.peAlpha = pe.elementAlpha;
            this.pipeAlpha = pe.pipeAlpha;
        }

        #region ReferenceEquation Members

        /// <summary>
        /// Calculates this instance using current parameters.
        /// </summary>
        public override void Calculate()
        {
            double peAvgD = 0.0, delta = 0.0;

            // The drain hole widens the bore to an equivalent diameter; with d = 2 and h = 0.2
            // this gives 2 * (1 + 0.55 * 0.01) = 2.011.
            peAvgD = this.peD * (1.0 + 0.55 * Math.Pow(this.drainHoleDiameter/this.peD, 2.0));
            result = (Math.Pow(peAvgD * (1 + CalcAlpha(tF, peAlpha) * (tF - peTRef)), 2) * 0.52502078271593800);
            // Delta is 1 - beta^4 with both the bore and the pipe thermally expanded from their
            // own reference temperatures, so the result is area over the velocity-of-approach
            // factor.
            delta = 1.0 - Math.Pow(peAvgD * (1 + CalcAlpha(tF, peAlpha) * (tF - peTRef)) / (this.pipeD * (1 + CalcAlpha(this.tF, pipeAlpha) * (this.tF - this.pipeTRef))), 4.0);
            result = result / Math.Sqrt(delta);
        }

        /// <summary>
        /// Calculates this instance with a specified temperature.
        /// </summary>
        /// <param name="tR">The temperature in Rankine.</param>
        /// <returns>The result.</returns>
        public override double Calculate(double tR)
        {
            tF = tR - 459.67;
            Calculate();
            return result;
        }
        
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return "OrificeDrainHoleEdSq7";
        }

        #endregion
    }

}
