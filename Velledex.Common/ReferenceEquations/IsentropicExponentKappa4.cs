/*
 * Supplies a fixed isentropic exponent of 1. The one-parameter overload ignores its argument: it
 * runs the parameterless Calculate, which stores the constant in result, and returns that.
 */
using Velledex.Common.Calc;

namespace Velledex.Common.ReferenceEquations
{
    public class IsentropicExponentKappa4 : ReferenceEquation
    {
        #region Constructors

        public IsentropicExponentKappa4(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {
        }
        #endregion

        #region Public Methods
        public override void Calculate()
        {
            result = 1;
        }

        public override double Calculate(double t)
        {
            Calculate();
            return result;
        }
        #endregion
    }
}
