namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// Enumeration for differend aplication modes determining way to buiild GUIDED SETUP screens
  /// StandAlone mode builds screens with auxiliary variable pages
  /// Other Modes: SnopOnOnline, SnapOnOffline builds reduced set of screens without auxiliary pages
  /// </summary>
  public enum ApplicationMode
  {
    /// <summary>
    /// Field Communicator with all functionality of Smart Wireless Link
    /// creates GUIDED SCREENS with auxiliary variable pages
    /// </summary>
    StandAlone = 0,
    /// <summary>
    /// EDDL-SnapOn when the Field communicator is connected to the device
    /// reduced version of standalone app
    /// </summary>
    SnapOnOnline = 1,
    /// <summary>
    /// EDDL-SnapOn when the Field comminicator is not connected to the device
    /// very resuced version of SnapOnOline app
    /// </summary>
    SnapOnOffline = 2,
  }

  /// <summary>
  /// Enm FlowPages direction
  /// </summary>
  public enum FlowDirection
  {
    /// <summary>
    /// From current to FlowPage [0]
    /// </summary>
    back = 0,

    /// <summary>
    /// From current forward
    /// </summary>
    next = 1,

    /// <summary>
    /// Outside of the Flow
    /// </summary>
    arbitrary = 2,
  }

} // namespace Velledex.EA.WinUIForms
