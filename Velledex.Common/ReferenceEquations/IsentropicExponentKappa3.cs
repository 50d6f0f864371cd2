/*
 * Supplies a fixed isentropic exponent of 1.3. The argument of the one-parameter overload has no
 * effect, because that overload only stores the constant in result and returns it.
 */
namespace Velledex.Common.ReferenceEquations
{
    public class IsentropicExponentKappa3 : ReferenceEquation
    {
        #region Constructor

        public IsentropicExponentKappa3(FluidParams fluid, PrimaryElementParams pe)
            : base(fluid, pe)
        {

        }
        #endregion

        #region Public Methods
        public override void Calculate()
        {
            result = 1.3;
        }

        public override double Calculate(double t)
        {
            Calculate();
            return result;
        }
        #endregion
    }
}
