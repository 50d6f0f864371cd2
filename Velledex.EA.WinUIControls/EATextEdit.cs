namespace Velledex.EA.WinUIControls
{
  using System.Windows.Forms;
  using DevExpress.XtraEditors;

  /// <summary>
  /// Extends {DevExpress.XtraEditors.TextEdit}.
  /// </summary>
  public class EATextEdit : DevExpress.XtraEditors.TextEdit
  {
    /// <summary>
    /// Creates a new {EATextEdit}.
    /// </summary>
    public EATextEdit()
      : base()
    {
      // Accessibility tools see this editor as a client area rather than its default role.
      AccessibleRole = AccessibleRole.Client;
    }

  }
}
