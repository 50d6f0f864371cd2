using System;
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    /// <summary>
    /// Expansibility factor (Y1), or expansibility factor,is required only for gas
    /// and steam flow applications, therefore different equations are used and must be
    /// equally applicable for both the nominal flow range and the square-root
    /// differential pressure method.
    /// </summary>
    public class Buckingham : ReferenceEquation
    {
        #region Fields
        private double dpOverP;
        private string phase;

        #endregion

        
        #region Constructors
        public Buckingham(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
            Phase = fluid.phase;
        }
        #endregion

        #region Public Methods

        public override void Calculate()
        {
            // Phase is matched against the upper-case "LIQUID" only. Any other text is treated as
            // gas.
            if (Phase == "LIQUID")
            {
                result = 1;
            }
            else
            {
                // Y1 = 1 - (0.41 + 0.35β⁴)(ΔP/P)/κ. For example, β 0.5, ΔP/P 0.02 and κ 1.3 give
                // about 0.9934.
                result = 1.0 - ((0.41 + 0.35 * Math.Pow(pe.beta,4)) * DpOverP /
                    fluid.kappa);
            }
        }

        public override double Calculate(double dpOverPressure)
        {
            DpOverP = dpOverPressure;
            Calculate();
            return result;
        }

        public override double Calculate(double dpOverPressure, double temperature)
        {
            // There is no temperature correction, because beta comes straight from pe.beta.
            return Calculate(dpOverPressure);
        }

        public double DpOverP
        {
            get { return dpOverP; }
            set { dpOverP = value; }
        }

        public string Phase
        {
            get { return phase; }
            set { phase = value; }
        }


        public override string ToString()
        {
            return "Buckingham";
        }
        #endregion
    }
}
