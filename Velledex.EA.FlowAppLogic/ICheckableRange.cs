using Velledex.Common;
using Velledex.EA.Entities;

namespace Velledex.EA.FlowAppLogic
{
	/// <summary>
	/// interface for classes that can check range of FluidParams
	/// objects
	/// </summary>
	public interface ICheckableRange
	{
        /// <summary>
        /// Returns the range check result for the whole FluidParams.
        /// </summary>
        CheckRangeResult ValidateRange(FluidParams f);
	}
}
