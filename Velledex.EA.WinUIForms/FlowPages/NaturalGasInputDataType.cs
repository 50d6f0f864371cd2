namespace Velledex.EA.WinUIForms.FlowPages
{
  /// <summary>
  /// describes the kind of natural gas input data being displayed / sent to gcm.
  /// </summary>
  public enum NaturalGasInputDataType
  {
    /// <summary>
    /// The default gcm input data.
    /// </summary>
    Default,

    /// <summary>
    /// The 3051SFx2 input data for aga gcm ed.1.
    /// </summary>
    AgaGcm1,

    /// <summary>
    /// The 3051SFx2 input data for aga gcm ed.2.
    /// </summary>
    AgaGcm2,

    /// <summary>
    /// The 3051SFx2 input data for iso-phys.-prop.
    /// </summary>
    IsoPhysProp
  }
}
