/*
 * Renders the calibration section of the report as a two-column table of pipe Reynolds numbers and
 * their coefficients. Paint first adds the base table built for the empty title. It then replaces
 * the shared table field with a fresh two-column table, fills it from the primary element's
 * calibration points and adds it as a second element. The heading of the coefficient column
 * depends on the primary element's category and type.
 */
using Velledex.Report.Pdf.Pages;
using Velledex.EA.Entities;
using Velledex.Common.Calc;

using iTextSharp.text;

namespace Velledex.Report.Pdf.Tables
{
    internal class CalibrationDataTable : BaseTable, IPaintTable
    {
        private const string title = "";

        public CalibrationDataTable(BasePage page) : base(page, title) { }

        public void Paint()
        {
            PaintDefaultTable();
            Fluid fluid = page.ReportParams.Fluid;
            page.Document.Add(table);
            // The shared table field is overwritten here, so the first table has to be added to
            // the document before this call.
            CreateAdditionalTable();
            FillCalibrationTable();
            page.Document.Add(table);
           
        }

        private void CreateAdditionalTable()
        {
            table = new Table(2);
            // A negative Offset (the space iTextSharp leaves before a table) pulls this table up
            // against the one added just before it; Width 60 is a percentage of the available
            // width, split evenly by the relative column widths.
            table.Offset = -1;
            table.Alignment = Element.ALIGN_CENTER;
            table.Padding = 1.5f;
            table.BorderWidth = 0.5f;
            table.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
            table.DefaultVerticalAlignment = Element.ALIGN_CENTER;

            //set the width of the cells
            float[] widths = new float[] { 50f, 50f };
            table.Widths = widths;
            table.Width = 60f;
        }

        private void FillCalibrationTable() 
        {
            Font helv = FontFactory.GetFont("Helvetica", 12, Font.BOLD);
            Cell c = new Cell(new Phrase("Calibration Data", helv));
            c.Colspan = 2;
            table.AddCell(c);

            table.AddCell(GetCellWithBorder(string.Format("Pipe Reynolds Number (RD)"), 9, true), 1, 0);
            // && binds tighter than ||, so the "Discharge Coefficient (Cd)" heading appears for
            // category 2 type 20 or for category 4 type 7; every other element gets "Flow
            // Coefficient (K)".
            if (page.ReportParams.PrimaryElement.Category == 2 && page.ReportParams.PrimaryElement.Type == 20 || page.ReportParams.PrimaryElement.Category == 4 && page.ReportParams.PrimaryElement.Type == 7)
                table.AddCell(GetCellWithBorder(string.Format("Discharge Coefficient (Cd)"), 9, true), 1, 1);
            else
                table.AddCell(GetCellWithBorder(string.Format("Flow Coefficient (K)"), 9, true), 1, 1);
            PrimaryElement pe = page.ReportParams.PrimaryElement;
            if (pe.CalibrationData.Data == null)
                throw new ReportException("Incorrect calibration data");
            // Only the first ActualSize entries of Data are printed, one row per point.
            string[] PipeReynoldsNumber = new string[pe.CalibrationData.ActualSize];
            string[] FlowCoefficient = new string[pe.CalibrationData.ActualSize];
            for (int i = 0; i < pe.CalibrationData.ActualSize; i++)
            {
                PipeReynoldsNumber[i] = pe.CalibrationData.Data[i].PipeReynoldsNumber.ToString("F2");
                FlowCoefficient[i] = pe.CalibrationData.Data[i].FlowCoefficient.ToString("F4");
            }

            // Row 0 holds the spanning title and row 1 the headers, so the points start at row 2;
            // Reynolds numbers use two decimals and coefficients four.
            PaintCaptionsWithBorder(PipeReynoldsNumber, 0, 2);
            PaintCaptionsWithBorder(FlowCoefficient, 1, 2);
        }
    }
}
