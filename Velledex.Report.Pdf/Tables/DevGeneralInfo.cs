/*
 * Prints the device identification section: eighteen captions in column 1 and matching values in
 * column 2, taken from the device object and its helper strings, with no unit column. The class
 * overrides the base widths so the value column takes most of the row. PaintDefaultTable calls
 * that override because SetDefaultWidths is virtual.
 */
using Velledex.Report.Pdf.Pages;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Tables
{
    /// <summary>
    /// Представляет таблицу General Information устройства.
    /// </summary>
    internal class DevGeneralInfo : BaseTable, IPaintTable
    {
        private const string title = "General Information";

        /// <summary>
        /// The order must match the values array in Paint row for row, since both lists are painted
        /// from row 0 downward.
        /// </summary>
        private string[] captions = {"Tag:", "Long Tag:", "Manufacturer:", "Device Type:", 
            "Transmitter S/N:", "Module S/N:", "Feature Board S/N:", "Date:", 
            "Descriptor:", "Message", "Model Number I:", "Model Number II:", "Model Number III:",
            "Model Number IV:", "Universal Revision:", "Field Device Revision:", "Software Revision:",
            "Hardware Revision:"};

        public DevGeneralInfo(BasePage page)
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
                string date = string.Empty;
                // The date is nullable. When it is absent, the Date row shows an empty string
                // instead of reading .Value.Value.
                if (device.IdentificationDate.Value != null)
                {
                    date = device.IdentificationDate.Value.Value.ToShortDateString();
                }
                // Serial numbers and revisions are passed as whole objects to
                // ReportHelper.GetValue, while the text fields are read directly through .Value.
                var values = new string[] {
                    device.Tag.Value,
                    device.LongTag.Value,
                    page.ReportParams.DeviceHelpers.Manafucturer,
                    page.ReportParams.DeviceHelpers.DeviceType,
                    ReportHelper.GetValue(device.IdentificationTransmitterSerialNumber),
                    ReportHelper.GetValue(device.IdentificationModuleSerialNumber),
                    ReportHelper.GetValue(device.IdentificationFeatureboardSerialNumber), 
                    date,
                    device.IdentificationDescriptor.Value,
                    device.IdentificationMessage.Value,
                    device.IdentificationModelNumber1.Value,
                    device.IdentificationModelNumber2.Value,
                    device.IdentificationModelNumber3.Value,
                    device.IdentificationModelNumber4.Value,
                    ReportHelper.GetValue(device.IdentificationUniversalRev),
                    ReportHelper.GetValue(device.IdentificationDeviceRev),
                    ReportHelper.GetValue(device.IdentificationSoftwareRev),
                    ReportHelper.GetValue(device.IdentificationHardwareRev)};
                PaintCaptions(values, 2);
            }
            page.Document.Add(table);
        }

        #endregion

        protected override void SetDefaultWidths()
        {
            if (table == null)
            {
                throw new System.ArgumentNullException("table");
            }
            // Column 0 stays an empty 7% indent, captions get 33%, values get 59%, and the unused
            // column 3 is squeezed to 1%.
            var widths = new float[] { 7, 33, 59, 1 };
            table.Widths = widths;
            table.Width = 100;
        }
    }
}
