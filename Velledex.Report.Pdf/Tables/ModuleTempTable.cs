/*
 * Prints the module temperature section: upper and lower sensor limits in column 2 beside their
 * captions, with the module temperature unit in column 3 for both rows.
 */
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
    /// <summary>
    /// Представляет таблицу Module Tepmerature устройства.
    /// </summary>
    internal class ModuleTempTable : BaseTable, IPaintTable
    {
        private const string title = "Module Temperature";

        private string[] captions = {"Upper Sensor Limit:", "Lower Sensor Limit:"};

        public ModuleTempTable(BasePage page)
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

                // Each limit is passed to ReportHelper.GetValue with format F1 (fixed-point, one
                // decimal).
                var values = new string[] {
                    ReportHelper.GetValue(device.ModuleTempUSL.Value, "F1"),
                    ReportHelper.GetValue(device.ModuleTempLSL.Value, "F1")};
                PaintCaptions(values, 2);

                // Both rows share one unit, so the same helper string is listed twice to fill rows
                // 0 and 1.
                var tempunits = new string[] {
                    page.ReportParams.DeviceHelpers.ModuleTempUnit, 
                    page.ReportParams.DeviceHelpers.ModuleTempUnit};
                PaintCaptions(tempunits, 3);
            }
            page.Document.Add(table);
        }

        #endregion
    }
}
