/*
 * Computes mass flow as the primary element's ed2, cd and y1 times the square roots of fluid
 * density and deltaP, storing it in result; the one-argument overload sets deltaP first, then runs
 * the parameterless form.
 */
using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    public class MassFlow : ReferenceEquation
    {
        #region Constructor

        public MassFlow(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        #endregion

        #region Instance Variables
        /// <summary>
        /// Read by the parameterless Calculate, so it must be set before calling that directly.
        /// </summary>
        public double deltaP;
        #endregion

        #region Public Methods
        public override void Calculate()
        {
            // Example: ed2 1, cd 0.6, y1 1, density 4 and deltaP 9 give 0.6 * 2 * 3 = 3.6. A
            // negative density or deltaP gives NaN.
            result = pe.ed2 * pe.cd * pe.y1 * (Math.Sqrt(fluid.density)) * Math.Sqrt(deltaP);
        }

        public override double Calculate(double deltaP)
        {
            this.deltaP = deltaP;
            Calculate();
            return result;
        }
        #endregion
    }
}
