using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// The warning shown before values that drive the analog loop are written to the device: the
    /// loop should be removed from automatic control. Yes goes on.
    /// </summary>
    public class LoopWarningDialog
    {
        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            return MessageBox.Show(owner,
                "WARNING: The loop should be removed from automatic control before values are sent to the device.\n\nContinue?",
                Properties.Resources.ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }
    }
}
