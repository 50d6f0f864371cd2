using System;

namespace Velledex.EA.WinUIForms
{
  /// <summary>
  /// Handlers for the Reset, Back, Next and Help navigation commands
  /// </summary>
  internal interface IResetBackNextHelp
  {
    /// <summary>
    /// Signatures match EventHandler, so each method can subscribe directly to a Click event.
    /// </summary>
    void Reset(object sender, EventArgs e);

    void UpdatePresentation(object sender, EventArgs e);

    void Back(object sender, EventArgs e);

    void Next(object sender, EventArgs e);

    void Help(object sender, EventArgs e);
  }
}
