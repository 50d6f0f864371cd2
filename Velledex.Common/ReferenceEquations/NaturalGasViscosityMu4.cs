/*
 * Supplies a fixed natural gas viscosity of 0.010268332. The temperature overload ignores its
 * argument: it runs the parameterless Calculate, which stores the constant in result, and returns
 * it.
 */
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    public class NaturalGasViscosityMu4 : ReferenceEquation
    {
        #region Constructors

        public NaturalGasViscosityMu4(FluidParams fluid, PrimaryElementParams pe) : base(fluid, pe) { }

        #endregion

        #region Public Methods
        public override void Calculate()
        {
            result = 0.010268332;
        }

        public override double Calculate(double Temperature)
        {
            Calculate();
            return result;
        }

        #endregion
    }
}
