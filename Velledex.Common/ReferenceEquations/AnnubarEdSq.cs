using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// The probe constant is a dimensional constant, very similar to the orifice
    /// or nozzle throat diameter, that when combined with other variables,gives the
    /// probe differential from which the flow is calpErroressed.
    /// </summary>
    public class AnnubarEdSq: ReferenceEquation
    {
        #region Fields
        private double tF;
        private double peTRef;

        #endregion

        #region Constructor

        public AnnubarEdSq(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            peTRef = pe.elementTRef;
        }

        #endregion

        #region Public Methods

        public override void Calculate()
        {
            // The pipe diameter is corrected for thermal expansion at the flowing °F temperature.
            // It is then squared and scaled by a fixed constant.
            result = pe.pipeD * (1 + CalcAlpha(tF, pe.pipeAlpha) * (tF - peTRef));
            result = Math.Pow((result),2) * 0.525020782715938;
        }
    

        public override double Calculate(double tR)
        {
            // The input is in degrees Rankine, and 459.67 converts it to °F for the expansion
            // call.
            tF = tR - 459.67;
            Calculate();
            return result;
        }
        #endregion


    }
}
