/*
 * Builds the cover block as a centered, borderless four-column grid of label/value pairs taken
 * from the report's information values, and adds it straight to the page. It does not call
 * PaintDefaultTable, so it gets no leading blank line and no title.
 */
using Velledex.Report.Pdf.Pages;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Tables
{
    /// <summary>
    /// Представляет таблицу Cover.
    /// </summary>
    internal class CoverTable : BaseTable, IPaintTable
    {
        public CoverTable(BasePage page)
            : base(page)
        {
        }

        #region IPaintTable members

        public void Paint()
        {
            // Uses offset 10 instead of the 5 used by the shared layouts. CreateTable also sets
            // left alignment, which the lines below replace with centered.
            CreateTable(4, 10);
            table.CellsFitPage = true;
            table.Cellspacing = 5;
            table.Alignment = Element.ALIGN_CENTER;
            // Relative widths: 15 for each label column and 35 for each value column. With
            // Width 100 they add up to the full page width.
            var widths = new float[] { 15, 35, 15, 35 };
            table.Widths = widths;
            table.Width = 100;

            table.AddCell(GetCell("Client:", 14), 0, 0);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Client, 14), 0, 1);
            table.AddCell(GetCell("Project:", 14), 0, 2);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Project, 14), 0, 3);

            table.AddCell(GetCell("Unit:", 14), 1, 0);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Unit, 14), 1, 1);
            table.AddCell(GetCell("Location:", 14), 1, 2);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Location, 14), 1, 3);

            table.AddCell(GetCell("Tag:", 14), 2, 0);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Tag, 14), 2, 1);
            table.AddCell(GetCell("Date:", 14), 2, 2);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Date, 14), 2, 3);

            // This last row fills only columns 0 and 1, so columns 2 and 3 of row 3 stay empty.
            table.AddCell(GetCell("Long Tag:", 14), 3, 0);
            table.AddCell(GetCell(page.ReportParams.InformationValues.LongTag, 14), 3, 1);

            page.Document.Add(table);
        }

        #endregion
    }
}
