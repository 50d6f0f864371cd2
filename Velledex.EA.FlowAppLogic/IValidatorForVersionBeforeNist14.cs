/*
 * Declares general pressure and temperature checks on a FluidParams, plus separate nominal
 * pressure and temperature checks for the case with no operating range.
 */
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	public interface IValidatorForVersionBeforeNist14
	{
		CheckRangeResult ValidatePressureForVersionBeforeNist14(FluidParams fp);
		CheckRangeResult ValidateTemperatureForVersionBeforeNist14(FluidParams fp);
		CheckRangeResult ValidatePnomIfNoOperatingRange(FluidParams fp);
		CheckRangeResult ValidateTnomIfNoOperatingRange(FluidParams fp);
	}
}
