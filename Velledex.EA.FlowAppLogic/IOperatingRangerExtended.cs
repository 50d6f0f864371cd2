/*
 * Declares four separate checks on a FluidParams, one each for minimum and maximum pressure and
 * temperature, so each result can be reported on its own.
 */
using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{

    /// <summary>
    /// Interface for evaluating operating ranges.
    /// </summary>
    public interface IOperatingRangerExtended
    {
        CheckRangeResult ValidatePmin(FluidParams f);
        CheckRangeResult ValidatePmax(FluidParams f);
        CheckRangeResult ValidateTmin(FluidParams f);
        CheckRangeResult ValidateTmax(FluidParams f);
    }
}
