/*
 * Prints the process temperature section, choosing one of two layouts from the device's auxiliary
 * status. When a status is present and its RtdShortCutDetected bit is clear, only the mode, the
 * fixed/backup temperature and its unit are shown. Otherwise, including when no status was read,
 * eleven rows are printed: damping, sensor limits, minimum span and the Ro, A, B, C coefficients.
 * Captions in column 1, values in column 2 and units in column 3 are placed by row index.
 */
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
    internal class ProcessTempTable : BaseTable, IPaintTable
    {
        private const string title = "Process Temperature";

        private string[] captions = {"Damping:", "Temperature Mode:", "Fixed / Backup Temperature:", 
            "Fixed / Backup Units:", "Upper Sensor Limit", "Lower Sensor Limit:",
            "Minimum Span:", "Ro:", "A:", "B:", "C:"};

        public ProcessTempTable(BasePage page)
            : base(page, title)
        {

        }

        #region IPaintTable members

        public void Paint()
        {
            var device = page.ReportParams.Device;
            // The caption list is swapped before PaintDefaultTable so the captions and the values
            // painted below describe the same rows. The same condition is checked again further
            // down.
            if (device.AuxStatusDataStatus.Value != null &&
                (device.AuxStatusDataStatus.Value & StatusOptions.RtdShortCutDetected)
                == 0)
            {
                captions = new string[] {"Temperature Mode:", 
                    "Fixed / Backup Temperature:", "Fixed / Backup Units:"};
            }

            PaintDefaultTable();
            PaintCaptions(captions, 1);

            if (OnLine())
            {
                if (device.AuxStatusDataStatus.Value != null &&
                    (device.AuxStatusDataStatus.Value & StatusOptions.RtdShortCutDetected)
                     == 0)
                {
                    var valuesShortCut = new string[]{
                        page.ReportParams.DeviceHelpers.ProcessTempMode,
                        ReportHelper.GetValue(device.FixedTempValue.Value, FormatString.DevTemperature),
                        page.ReportParams.DeviceHelpers.FixedTempUnit};
                    PaintCaptions(valuesShortCut, 2);

                    // One unit painted at row 1 sits beside Fixed / Backup Temperature.
                    var unitsShortCut = new string[] {page.ReportParams.DeviceHelpers.FixedTempUnit};
                    PaintCaptions(unitsShortCut, 3, 1);
                }
                else
                {
                    // These eleven values match the full caption list. Ro uses format F3, and A, B
                    // and C use E4.
                    var values = new string[] {
                        ReportHelper.GetValue(device.ProcessTempDamping.Value, "F2"),
                        page.ReportParams.DeviceHelpers.ProcessTempMode,
                        ReportHelper.GetValue(device.FixedTempValue.Value, FormatString.DevTemperature),
                        page.ReportParams.DeviceHelpers.FixedTempUnit,
                        ReportHelper.GetValue(device.ProcessTempUSL.Value, FormatString.DevTemperature),
                        ReportHelper.GetValue(device.ProcessTempLSL.Value, FormatString.DevTemperature),
                        ReportHelper.GetValue(device.ProcessTempMinimumSpan.Value, FormatString.DevTemperature),
                        ReportHelper.GetValue(device.ProcessTempR0.Value, "F3"),
                        ReportHelper.GetValue(device.ProcessTempA.Value, "E4"),
                        ReportHelper.GetValue(device.ProcessTempB.Value, "E4"),
                        ReportHelper.GetValue(device.ProcessTempC.Value, "E4")};
                    PaintCaptions(values, 2);

                    var unitsDamping = new string[] { "(Seconds)" };
                    PaintCaptions(unitsDamping, 3, 0);

                    // Units appear only on some rows: seconds at row 0 (Damping), the fixed unit
                    // at row 2, and the process temperature unit at rows 4 to 6 (limits and span).
                    // Rows 1, 3 and 7 to 10 get none.
                    var units = new string[] {page.ReportParams.DeviceHelpers.FixedTempUnit};
                    PaintCaptions(units, 3, 2);
                    units = new string[] {page.ReportParams.DeviceHelpers.ProcessTempUnit,
                        page.ReportParams.DeviceHelpers.ProcessTempUnit, page.ReportParams.DeviceHelpers.ProcessTempUnit};
                    PaintCaptions(units, 3, 4);
                }
            }
            page.Document.Add(table);
        }

        #endregion
    }
}
