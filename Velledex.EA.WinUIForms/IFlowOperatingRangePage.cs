using Velledex.Common.ConfigLogic;

namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// Adds CheckAccuracy to IFlowPage; IValidate is already inherited through IFlowPage.
  /// </summary>
  internal interface IFlowOperatingRangePage : IValidate, IFlowPage
  {
    /// <summary>
    /// This should run the Live Accuracy check used by the Rate Verification
    /// FalseResult if the Accuracy was Poor and the Result was not accepted.
    /// Page then should Close the Wizard
    /// True Will should allow user to exit run the Wizard
    /// </summary>
    /// <returns></returns>
    bool CheckAccuracy();
  }
}
