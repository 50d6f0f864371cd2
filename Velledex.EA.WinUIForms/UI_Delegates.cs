using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// Callback delegate to Check if Fluid Type is possible for Primary Element Type
  /// </summary>
  public delegate bool IsPossibleDelegate(Fluid f, PrimaryElement pe);

  #region Page Change Events and Delegates

  /// <summary>
  /// Event Args for Navigation Page Change Event
  /// </summary>
  public delegate void PageChangedEventHandler(PageChangedEventArgs args);

  /// <summary>
  /// Event Args for Navigation Page Changing Event
  /// </summary>
  public delegate void PageChangingEventHandler(PageChangingEventArgs args);

  /// <summary>
  /// delegate holding args for NavEnabledChangedEvent
  /// </summary>
  /// <param name="args"></param>
  public delegate void NavEnabledChangedEventHandler(NavEnabledChangedEventArgs args);

  /// <summary>
  /// delegate holding args for NavVisibleChangedEvent
  /// </summary>
  /// <param name="args"></param>
  public delegate void NavVisibleChangedEventHandler(NavVisibleChangedEventArgs args);
  #endregion Page Change Events and Delegates
}
