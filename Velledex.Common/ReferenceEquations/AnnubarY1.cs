/*
 * Computes the Annubar expansion factor Y1. It is 1 for a liquid; otherwise it is a correction
 * that falls linearly with the differential-to-static pressure ratio divided by fluid.kappa,
 * weighted by a term in the probe blockage ratio.
 */
using Velledex.Common.Calc;
using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// The ratio between density upstream and density downstream is so high across an
    /// Annubar that compressible factor (Y1) can not be neglected.
    /// </summary>
    public class AnnubarY1 : ReferenceEquation
    {
        #region Fields
        private double dpOverP;
        private string phase;
        private double probeWidth;
        private double[] elementAlpha;
        private double elementTRef;


        #endregion

        #region Constructors

        public AnnubarY1(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            phase = fluid.phase;
            elementAlpha = pe.elementAlpha;
            elementTRef = pe.elementTRef;
        }

        #endregion

        #region Public Methods

        public override void Calculate()
        {
            // Only the exact string LIQUID counts as liquid; any other phase value takes the gas
            // branch.
            if (phase == "LIQUID")
            {
                result = 1;
            }
            else
            {
                result = 4 * probeWidth  / (Math.PI * pe.pipeD);
                // With a blockage ratio of 0.2 the bracket is 0.011332·0.64 - 0.00342 = 0.00383.
                result = (1 - (0.011332 * Math.Pow((1 - result), 2) - 0.00342) *
                           dpOverP / fluid.kappa * 27.729760644665586);
            }
        }

        public override double Calculate(double dpOverPressure)
        {
            dpOverP = dpOverPressure;
            probeWidth = pe.probeWidth;
            Calculate();
            return result;
        }

        public override double Calculate(double dpOverPressure, double temperature)
        {
            // The probe width grows with the element's expansion from elementTRef to the given
            // temperature. The one-argument overload uses pe.probeWidth unscaled.
            probeWidth = pe.probeWidth * (1 + CalcAlpha(temperature, elementAlpha) * (temperature - elementTRef));
            dpOverP = dpOverPressure;
            Calculate();
            return result;
        }

        #endregion
    }
}
