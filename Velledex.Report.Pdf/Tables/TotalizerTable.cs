/*
 * Prints the totalizer section: mode and maximum value in column 2 beside their captions, with the
 * totalizer unit in column 3 next to the maximum only.
 */
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
    /// <summary>
    /// Представляет таблицу totlaizer устройства.
    /// </summary>
    internal class TotalizerTable : BaseTable, IPaintTable
    {
        private const string Title = "Totalizer";

        private readonly string[] captions = { "Mode:", "Maximum Value:" };
        
        public TotalizerTable(BasePage page)
            : base(page, Title)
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

                var values = new string[] {
                    page.ReportParams.DeviceHelpers.TotalizerMode,
                    ReportHelper.GetValue(device.TotalizerMaximum, "F2")};
                PaintCaptions(values, 2);

                var unit = new string[] { page.ReportParams.DeviceHelpers.TotalizerUnit };
                // Start row 1 puts the unit on the Maximum Value row, and the Mode row gets none.
                PaintCaptions(unit, 3, 1);
            }
            page.Document.Add(table);
        }

        #endregion
    }
}
