using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Tells the user that the page being left holds values that are not valid; the page stays.
    /// </summary>
    public class FormValidationFails
    {
        public DialogResult ShowDialog()
        {
            return ErrorDialog.MessageBox(null, "One or more values on this page are not valid.",
                "Correct the values marked on the page, or reset the page, before leaving it.", true, false);
        }
    }
}
