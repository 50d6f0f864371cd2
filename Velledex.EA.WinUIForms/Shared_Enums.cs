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
    /// <summary>
    /// The names some call sites use for the stand-alone (HART modem) mode
    /// </summary>
    HART = StandAlone,
    Online = StandAlone,
    Configuration = StandAlone,
    Traditional = StandAlone,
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

  /// <summary>
  /// Bits of the additional transmitter status (command 48) read after a connect; the main frame
  /// reads the same bits of DeviceDetailedStatus
  /// </summary>
  public enum ExceptionStatus : long
  {
    /// <summary>
    /// Non volatile memory error
    /// </summary>
    SpireError = 0x08000000,
    /// <summary>
    /// The flow configuration download failed
    /// </summary>
    FlowcfgDownloadError = 0x20000000,
  }

  /// <summary>
  /// The same bits as ExceptionStatus, as DetailedStatus values
  /// </summary>
  public static class AdditionalDeviceStatus
  {
    public const Velledex.EA.Entities.DetailedStatus NonVolitileMemoryFailed = (Velledex.EA.Entities.DetailedStatus)ExceptionStatus.SpireError;
    public const Velledex.EA.Entities.DetailedStatus FlowApplicationMemoryError = (Velledex.EA.Entities.DetailedStatus)ExceptionStatus.FlowcfgDownloadError;
  }

  /// <summary>
  /// Bits of the field device status byte
  /// </summary>
  public static class DeviceStatuses
  {
    /// <summary>
    /// More (additional) status is available
    /// </summary>
    public const Velledex.EA.Entities.StatusCodes Supplementary = Velledex.EA.Entities.StatusCodes.MoreDevStatusAvailable;
  }

  /// <summary>
  /// Orifice line sizes of the US default table; the sizes count from 1
  /// </summary>
  public static class UsDefaultOrificeLineSizes
  {
    /// <summary>
    /// No line size chosen
    /// </summary>
    public const int OrificeLineSize_None = 0;
  }

} // namespace Velledex.EA.WinUIForms
