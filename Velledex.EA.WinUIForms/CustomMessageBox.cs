using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// The warning that asks the user to confirm a step that drops or changes the current
    /// configuration (a new or opened file, a connect, a send, closing the program).
    /// </summary>
    public static class CustomMessageBox
    {
        /// <summary>
        /// Shows the warning with OK and Cancel; OK confirms.
        /// </summary>
        public static DialogResult MessageBox(IWin32Window owner, string text)
        {
            return System.Windows.Forms.MessageBox.Show(owner, text, Properties.Resources.ProgramName,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }
    }
}
