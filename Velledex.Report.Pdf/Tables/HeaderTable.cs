/*
 * Builds the report's identification header: a centered, full-width, three-row grid where label
 * cells in columns 0 and 2 sit beside the unit, project, tag, location, long tag and date from the
 * report's information values.
 */
using iTextSharp.text;

namespace Velledex.Report.Pdf.Tables
{
    internal class HeaderTable : BaseTable, IPaintTable
    {
        public HeaderTable(Pages.BasePage page)
            : base(page)
        {
        }

        #region IPaintTable Members

        public void Paint()
        {
            const int spacer = 10;
            const int cellMargin = 10;

            CreateTable(4, 0);
            table.CellsFitPage = true;

            table.Cellspacing = -1;
            table.Alignment = Element.ALIGN_CENTER;
            // The label columns get 10 percent each and the value columns split the rest: (100 -
            // 10 - 10) / 2 = 40. That gives 10, 40, 10, 40, a total of 100.
            float[] widths = { spacer, (100 - spacer - cellMargin) / 2f, spacer, (100 - spacer - cellMargin) / 2f };
            table.Widths = widths;
            table.Width = 100;

            // Cells are placed by explicit row and column, so each row pairs a label with its
            // value on the left and again on the right.
            table.AddCell(GetCell("Unit:", 10), 0, 0);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Unit, 10), 0, 1);
            table.AddCell(GetCell("Project:", 10), 0, 2);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Project, 10), 0, 3);

            table.AddCell(GetCell("Tag:", 10), 1, 0);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Tag,10), 1, 1);
            table.AddCell(GetCell("Location:", 10), 1, 2);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Location, 10), 1, 3);

            table.AddCell(GetCell("Long Tag:", 10), 2, 0);
            table.AddCell(GetCell(page.ReportParams.InformationValues.LongTag, 10), 2, 1);
            table.AddCell(GetCell("Date:", 10), 2, 2);
            table.AddCell(GetCell(page.ReportParams.InformationValues.Date, 10), 2, 3);

            page.Document.Add(table);
        }

        #endregion
    }
}
