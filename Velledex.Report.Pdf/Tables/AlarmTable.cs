/*
 * Renders the alarm and saturation section as a four-column table. Paint adds the title, puts
 * captions in column 1, formatted device currents in column 2 and units in column 3, then appends
 * the table to the page document.
 */
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
    /// <summary>
    /// Представляет таблицу Alarm/Saturation Levels устройства.
    /// </summary>
    internal class AlarmTable : BaseTable, IPaintTable
    {
        private const string title = "Alarm / Saturation Levels";

        private string[] captions = {"Alarm Direction:", "High Alarm:", 
            "High Saturation:", "Low Alarm:", "Low Saturation:"};
        /// <summary>
        /// There are four units for five captions. They are painted from row 1, so they sit beside
        /// the four current rows and Alarm Direction has no unit.
        /// </summary>
        private string[] units = { "(mA)", "(mA)", "(mA)", "(mA)" };

        public AlarmTable(BasePage page)
            : base(page, title)
        {

        }

        #region IPaintTable members

        public void Paint()
        {
            PaintDefaultTable();
            PaintCaptions(captions, 1);
            // OnLine in BaseTable always returns true, so this branch runs on every call.
            if (OnLine())
            {
                var device = page.ReportParams.Device;
                var values = new string[]{
                    page.ReportParams.DeviceHelpers.AlarmDirectionMode,
                    ReportHelper.GetValue(device.AlarmHighCurrent.Value, "F3"),
                    ReportHelper.GetValue(device.AlarmHighSaturation.Value, "F3"),
                    ReportHelper.GetValue(device.AlarmLowCurrent.Value, "F3"),
                    ReportHelper.GetValue(device.AlarmLowSaturation.Value, "F3")};
                PaintCaptions(values, 2);
                PaintCaptions(units, 3, 1);
            }
            page.Document.Add(table);
        }

        #endregion
    }
}
