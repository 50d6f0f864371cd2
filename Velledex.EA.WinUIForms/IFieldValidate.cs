using Velledex.Common.ConfigLogic;

namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// Extends IValidate, so implementers also supply its members.
  /// </summary>
  internal interface IFieldValidate : IValidate
  {
    /// <summary>
    /// Validates the fields of the page
    /// </summary>
    void ValidateFields();
  }
}
