using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Reports that the device refused the range values of a send.
    /// </summary>
    public static class RangeValuesError
    {
        public static void ShowError(IWin32Window owner)
        {
            System.Windows.Forms.MessageBox.Show(owner, Properties.Resources.RangeValuerWriteError,
                Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
