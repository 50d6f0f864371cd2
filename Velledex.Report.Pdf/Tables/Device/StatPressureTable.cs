/*
 * Renders the device's static-pressure settings as a three-column block of row captions, formatted
 * values and units. Paint builds the default table and fills column 1 with the eight captions.
 * Only when OnLine() holds does it read the device from the page's report parameters to fill
 * columns 2 and 3. The table is added to the page's document in either case, so an offline report
 * still shows the captions with empty value and unit columns.
 */
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables.Device
{
    internal class StatPressureTable : BaseTable, IPaintTable
    {
        /// <summary>
        /// Row order here fixes the order of the value and unit arrays in Paint; all three must
        /// stay eight long and aligned index by index.
        /// </summary>
        private string[] captions = { 
                                      "Damping:", 
                                      "Absolute Upper Sensor Limit:", 
                                      "Absolute Lower Sensor Limit:",
                                      "Absolute Minimum Span:",
                                      "Gage Upper Sensor Limit:",
                                      "Gage Lower Sensor Limit:",
                                      "Gage Minimum Span:",
                                      "Atmospheric Pressure:"
                                  };

        private const string title = "Static Pressure";

        public StatPressureTable(BasePage page)
            : base(page, title)
        {
        }

        #region IPaintTable Members

        public void Paint()
        {
            PaintDefaultTable();

            PaintCaptions(captions, 1);

            if (OnLine())
            {
                Device3051SMV device = page.ReportParams.Device;
                // Damping is fixed at two decimals. The three absolute and three gage figures use
                // their own device format strings, and atmospheric pressure goes through the
                // six-digit helper.
                string[] values =
                    {
                        ReportHelper.GetValue(device.StaticPressDamping.Value, "F2"),
                        ReportHelper.GetValue(device.StaticPressAbsoluteUSL.Value, FormatString.DevAbsPressure),
                        ReportHelper.GetValue(device.StaticPressAbsoluteLSL.Value, FormatString.DevAbsPressure),
                        ReportHelper.GetValue(device.StaticPressAbsoluteMinimumSpan.Value, FormatString.DevAbsPressure),
                        ReportHelper.GetValue(device.StaticPressGageUSL.Value, FormatString.DevGagePressure),
                        ReportHelper.GetValue(device.StaticPressGageLSL.Value, FormatString.DevGagePressure),
                        ReportHelper.GetValue(device.StaticPressGageMinimumSpan.Value, FormatString.DevGagePressure),
                        ReportHelper.Get6DigitValue(device.StaticPressAtmosphericValue.Value)
                    };

                PaintCaptions(values, 2);

                // Damping always reads in seconds. The other rows take the absolute, gage or
                // atmospheric unit name from the device helpers, in the same row order as the
                // values above.
                string[] validities =
                    {
                        "(Seconds)",
                        page.ReportParams.DeviceHelpers.StaticPressAbsoluteUnit,
                        page.ReportParams.DeviceHelpers.StaticPressAbsoluteUnit,
                        page.ReportParams.DeviceHelpers.StaticPressAbsoluteUnit,
                        page.ReportParams.DeviceHelpers.StaticPressGageUnit,
                        page.ReportParams.DeviceHelpers.StaticPressGageUnit,
                        page.ReportParams.DeviceHelpers.StaticPressGageUnit,
                        page.ReportParams.DeviceHelpers.StaticPressAtmosphericUnit
                    };

                PaintCaptions(validities, 3);

            }

            page.Document.Add(table);
        }

        #endregion
    }
}
