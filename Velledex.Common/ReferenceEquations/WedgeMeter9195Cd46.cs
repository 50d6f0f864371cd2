using System;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Represents a 9195 Wedge Meter. RC-46 Calculations.
    /// </summary>
    public class WedgeMeter9195Cd46 : ReferenceEquation
    {
        #region Fields

        private double pipeD;
        private double fc;
        private const double valueOne = 1.0;
        private const double valueTwo = 2.0;
        private const double valueHalf = 0.5;
        private const double valueCoeff1 = 0.77;
        private const double valueCoeff2 = 0.09;
        private double tF;
        private double peTRef;
        private double peD;
        private double[] peAlpha;
        private double[] pipeAlpha;
        private double pipeTRef;
        private double temperature;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="WedgeMeter9195Cd46"/> class.
        /// </summary>
        /// <param name="fluid">The fluid.</param>
        /// <param name="pe">The pe.</param>
        public WedgeMeter9195Cd46(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            this.fc = pe.FC;
            this.peTRef = pe.elementTRef;
            this.pipeTRef = pe.pipeTRef;
            this.pipeD = pe.pipeD;
            this.peD = pe.elementD;
            this.peAlpha = pe.elementAlpha;
            this.pipeAlpha = pe.pipeAlpha;
            temperature = fluid.tnom;
        }

        /// <summary>
        /// Calculates this instance using current parameters.
        /// </summary>
        public override void Calculate()
        {
            double beta = 0.0;

            double angleOut = 0.0;
            
            double beta1;
            beta = peD / pipeD;
            // Beta here is the wedge height over the pipe diameter. This term is the open-area
            // fraction of a circle below a chord at that height, so its square root is an
            // equivalent beta; beta must lie in [0, 1] or Acos and the square root give NaN.
            angleOut = ((1.0 / Math.PI) * (System.Math.Acos(valueOne - valueTwo * beta) - valueTwo * (valueOne - valueTwo * beta) * (Math.Pow(beta - (beta * beta), valueHalf))));
            beta1 = Math.Sqrt(angleOut);
            // The equivalent beta is published through pe.betaCorrected as a side effect of every
            // calculation.
            pe.betaCorrected = beta1;
            // For beta1 = 0.5 the coefficient is (0.77 - 0.045) * fc = 0.725 * fc.
            result = (valueCoeff1 - valueCoeff2 * beta1) * fc;
        }

        #region ReferenceEquation Members

        /// <summary>
        /// Calculates this instance with a specified reynolds number.
        /// </summary>
        /// <param name="reynoldsNumber">The reynolds number.</param>
        /// <returns>The result.</returns>
        public override double Calculate(double reynoldsNumber)
        {
            // tF is stored but not read by Calculate, so the result does not depend on temperature
            // or the Reynolds number.
            tF = temperature;
            Calculate();
            return result;
        }

        #endregion

        #region IReferenceEquation Members

        /// <summary>
        /// Calculates this instance with a specified reynolds number.
        /// </summary>
        /// <param name="reynoldsNumber">The reynolds number.</param>
        /// <param name="temperature">The temperature.</param>
        /// <returns>The result.</returns>
        public override double Calculate(double reynoldsNumber, double temperature)
        {
            // The temperature is treated as Rankine and converted to Fahrenheit.
            tF = temperature - 459.67;
            Calculate();
            return result;
        }

        #endregion
    }

}
