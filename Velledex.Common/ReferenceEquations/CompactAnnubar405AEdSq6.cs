using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Calculations for Compact Annubar 405A EdSq (RC-6). Partial Cd.
    /// </summary>
    public class CompactAnnubar405AEdSq6 : ReferenceEquation
    {
        #region Fields
            
        private double tF;
        private double[] dimensions = new double [] {1.939, 2.900, 3.826, 5.761, 7.625, 9.562, 11.374};

        private double constantReferenceTemperature = 68.0;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CompactAnnubar405AEdSq6"/> class.
        /// </summary>
        /// <param name="fluid">The fluid.</param>
        /// <param name="pe">The pe.</param>
        public CompactAnnubar405AEdSq6(FluidParams fluid,PrimaryElementParams pe):
            base(fluid,pe)
        {

        }

        /// <summary>
        /// Calculates this instance using current parameters.
        /// </summary>
        public override void Calculate()
        {
            double d1;
            // orificeLineSize is a 1-based index into dimensions, so only values 1 to 7 are valid;
            // anything else throws IndexOutOfRangeException.
            d1 = dimensions[pe.orificeLineSize - 1];
            // The diameter is expanded from the fixed 68 °F reference to tF before it is squared.
            result = d1 * (1.0 + CalcAlpha(this.tF, pe.elementAlpha) * (this.tF - constantReferenceTemperature));
            result = Math.Pow(result, 2) * 0.52502078271593800;
        }

        /// <summary>
        /// Calculates this instance with a specified temperature.
        /// </summary>
        /// <param name="tR">The temperature in Rankine.</param>
        /// <returns>The result.</returns>
        public override double Calculate(double tR)
        {
            // The incoming temperature is Rankine; tF must be set before Calculate, since the
            // parameterless call uses whatever tF was last stored.
            this.tF = tR - 459.67;
            this.Calculate();
            return result;
        }
    }

}
