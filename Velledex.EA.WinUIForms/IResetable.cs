namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// Interface to implement for components supporting procesor block commands ID_Setup_Reset Block, Validate Block
  /// </summary>
  public interface IResetable
  {
    /// <summary>
    /// implements Reset Block command
    /// </summary>
    void ResetBlock();

    /// <summary>
    /// Implements Validate Block command
    /// Return true if block is Valid
    /// </summary>
    /// <returns></returns>
    bool ValidateBlock();

    /// <summary>
    /// Implements functionality to update UI after exceung reset or validate block commands
    /// </summary>
    void UpdatePresentation();
  }
}
