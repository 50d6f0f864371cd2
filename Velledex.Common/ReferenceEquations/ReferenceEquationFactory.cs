/*
 * Builds a ReferenceEquation by passing its short name, fluid and element parameters to the
 * generic base factory.
 */
namespace Velledex.Common.ReferenceEquations
{
	public class ReferenceEquationFactory : BaseFactory<ReferenceEquation>
	{
		public ReferenceEquation Create(string shortRefEqName, FluidParams fluid, PrimaryElementParams pe)
		{
			return Create(new object[] { shortRefEqName, fluid, pe });
		}
	}
}
