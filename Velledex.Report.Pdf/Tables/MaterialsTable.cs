/*
 * Prints the materials-of-construction section. Column 1 holds sixteen captions, and column 2
 * holds the matching preformatted strings from the report's device helpers. No unit column is
 * filled, so the table keeps the default 7/33/23/37 widths with column 3 left empty.
 */
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
    /// <summary>
    /// Представляет таблицу Materials of Construction устройства.
    /// </summary>
    internal class MaterialsTable : BaseTable, IPaintTable
    {
        private const string title = "Materials of Construction";

        /// <summary>
        /// Row i of this list pairs with element i of the values array in Paint, so adding or
        /// reordering a caption needs the same change there.
        /// </summary>
        private string[] captions = {"Sensor Module Type:", "Module Configuration:",
            "Isolator Material:", "Fill Fluid:", "Process Connector", "Process Connector Material",
            "O-Ring Material", "Drain Vent Material", "Number Remote Seals", "Remote Seal Type",
            "Diaphragm Material", "Seal Fill Fluid", "Differential Pressure Sensor",
            "Absolute Pressure Sensor", "Gage Pressure Sensor", "Process Temperature Sensor"};

        public MaterialsTable(BasePage page)
            : base(page, title)
        {

        }

        #region IPaintTable members

        public void Paint()
        {
            // PaintDefaultTable must run first, because it creates the table; PaintCaptions throws
            // if the table is still null.
            PaintDefaultTable();
            PaintCaptions(captions, 1);
            if (OnLine())
            {
                var device = page.ReportParams.Device;

                var values = new string[] {
                    page.ReportParams.DeviceHelpers.MatlSensorType,
                    page.ReportParams.DeviceHelpers.MatlSensorConfig,
                    page.ReportParams.DeviceHelpers.MatlIsolatorMaterial,
                    page.ReportParams.DeviceHelpers.MatlFillFluid,
                    page.ReportParams.DeviceHelpers.MatlProcessConn,
                    page.ReportParams.DeviceHelpers.MatlProcessConnMaterial,
                    page.ReportParams.DeviceHelpers.MatlORing,
                    page.ReportParams.DeviceHelpers.MatlDrainVent,
                    page.ReportParams.DeviceHelpers.MatlNumberRemote,
                    page.ReportParams.DeviceHelpers.MatlRemoteSeal,
                    page.ReportParams.DeviceHelpers.MatlDiaphragm,
                    page.ReportParams.DeviceHelpers.MatlSealFillFluid,
                    page.ReportParams.DeviceHelpers.MatlDPSensor,
                    page.ReportParams.DeviceHelpers.MatlAPSensor,
                    page.ReportParams.DeviceHelpers.MatlGPSensor,
                    page.ReportParams.DeviceHelpers.MatlPTSensor};
                // Values go into column 2 from row 0, beside the captions painted in column 1
                // above.
                PaintCaptions(values, 2);
            }
            page.Document.Add(table);
        }

        #endregion
    }
}
