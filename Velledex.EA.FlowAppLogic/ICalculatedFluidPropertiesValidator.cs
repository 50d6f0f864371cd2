/*
 * Declares range checks on a FluidParams at a given pressure, temperature or both, each returning
 * a CheckRangeResult.
 */
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public interface ICalculatedFluidPropertiesValidator
	{
		CheckRangeResult ValidatePprop(FluidParams f, double p);
		CheckRangeResult ValidateTprop(FluidParams f, double t);
		CheckRangeResult ValidatePpropTprop(FluidParams f, double p, double t);
	}
}
