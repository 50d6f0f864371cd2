using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Represents a wedge meter. RC-25 Calculations: the discharge coefficient of ISO 5167-6,
    /// C = 0.77 - 0.09 * beta, with beta the equivalent beta of the wedge height ratio.
    /// </summary>
    public class WedgeMeterCd25 : ReferenceEquation
    {
        #region Fields

        private double pipeD;
        private double peD;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="WedgeMeterCd25"/> class.
        /// </summary>
        /// <param name="fluid">The fluid.</param>
        /// <param name="pe">The pe.</param>
        public WedgeMeterCd25(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.pipeD = pe.pipeD;
            this.peD = pe.elementD;
        }

        /// <summary>
        /// Calculates this instance using current parameters.
        /// </summary>
        public override void Calculate()
        {
            double ratio = peD / pipeD;
            double term = 1.0 - 2.0 * ratio;
            double beta = Math.Sqrt((Math.Acos(term) - 2.0 * term * Math.Sqrt(ratio - ratio * ratio)) / Math.PI);
            pe.betaCorrected = beta;
            result = 0.77 - 0.09 * beta;
        }

        #region ReferenceEquation Members

        /// <summary>
        /// Calculates this instance with a specified reynolds number.
        /// </summary>
        /// <param name="reynoldsNumber">The reynolds number.</param>
        /// <returns>The result.</returns>
        public override double Calculate(double reynoldsNumber)
        {
            Calculate();
            return result;
        }

        /// <summary>
        /// Calculates this instance with a specified reynolds number.
        /// </summary>
        /// <param name="reynoldsNumber">The reynolds number.</param>
        /// <param name="temperature">The temperature.</param>
        /// <returns>The result.</returns>
        public override double Calculate(double reynoldsNumber, double temperature)
        {
            Calculate();
            return result;
        }

        #endregion
    }
}
