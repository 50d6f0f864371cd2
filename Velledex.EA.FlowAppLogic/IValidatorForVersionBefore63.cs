/*
 * Declares three temperature checks on a FluidParams (nominal, minimum and maximum), each
 * returning its own CheckRangeResult for callers to combine or report.
 */
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	/// <summary>
	/// validates temperatures for versions before 63
	/// </summary>
	public interface IValidatorForVersionBefore63
	{
		CheckRangeResult ValidateTnomForVersionBefore63(FluidParams f);
		CheckRangeResult ValidateTminForVersionBefore63(FluidParams f);
		CheckRangeResult ValidateTmaxForVersionBefore63(FluidParams f);
	}
}
