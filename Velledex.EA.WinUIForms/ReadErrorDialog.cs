using System.Globalization;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Reports a HART command the device did not answer while its configuration was read, and
    /// asks whether to retry it.
    /// </summary>
    public class ReadErrorDialog
    {
        /// <summary>
        /// The HART command that failed.
        /// </summary>
        public int CommandNumber { get; set; }

        /// <summary>
        /// Retry reads the command again; Cancel goes on without it.
        /// </summary>
        public DialogResult ShowDialog()
        {
            return ErrorDialog.MessageBox(null,
                string.Format(CultureInfo.CurrentCulture, "Error reading the device configuration (command {0}).", CommandNumber),
                null, true, true);
        }
    }
}
