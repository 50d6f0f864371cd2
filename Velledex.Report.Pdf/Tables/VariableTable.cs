/*
 * Prints the variable mapping section: captions for the primary to fourth variable in column 1 and
 * the matching helper strings in column 2, with no units.
 */
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
    /// <summary>
    /// Представляет таблицу Variable устройства.
    /// </summary>
    internal class VariableTable : BaseTable, IPaintTable
    {
        private const string title = "Variable Mapping";

        private string[] captions = { "Primary Variable:", "Second Variable:", "Third Variable:", "Fourth Variable:" };

        public VariableTable(BasePage page)
            : base(page, title)
        {

        }

        #region IPaintTable members

        public void Paint()
        {
            PaintDefaultTable();
            PaintCaptions(captions, 1);
            if (OnLine())
            {
                var device = page.ReportParams.Device;

                // Each entry is a display string already prepared by DeviceHelpers. The entries
                // follow the caption order, so row 0 is the primary variable.
                var values = new string[] {
                    page.ReportParams.DeviceHelpers.VarMapPrimaryValue,
                    page.ReportParams.DeviceHelpers.VarMapSecondValue,
                    page.ReportParams.DeviceHelpers.VarMapThirdValue,
                    page.ReportParams.DeviceHelpers.VarMapFourthValue};
                PaintCaptions(values, 2);
            }
            page.Document.Add(table);
        }

        #endregion
    }
}
