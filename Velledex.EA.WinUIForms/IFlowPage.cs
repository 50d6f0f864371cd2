using Velledex.Common.ConfigLogic;

namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// Visible and Enabled match the Control property names, so a Control subclass satisfies them
  /// through inheritance. IFieldValidate comes along too.
  /// </summary>
  internal interface IFlowPage : IFieldValidate
  {
    /// <summary>
    /// used for back/forward logic and as tag for screen skip logic
    /// string variable from ResourceFile to display Page Name
    /// </summary>
    string PageName { get; }

    /// <summary>
    /// Screen name for Print Form.
    /// </summary>
    string ScreenName { get; }

    /// <summary>
    /// Performed by Page a navigation a onPageActivate
    /// </summary>
    void Activate();

    /// <summary>
    /// Gets or sets the Visible property of the Page
    /// </summary>
    bool Visible { get; set; }

    /// <summary>
    /// Gets or sets the Enbaled property of the Page
    /// </summary>
    bool Enabled { get; set; }
  }
}
