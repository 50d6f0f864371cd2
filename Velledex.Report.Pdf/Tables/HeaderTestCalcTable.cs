/*
 * Paints the report's header block as a six-column table. The label arrays are passed to
 * PaintCaptions, each followed by an array of the matching InformationValues fields, and then two
 * arrays of abbreviation legends. The second argument steps from 0 to 5, and the finished table is
 * added to the page's document.
 */
namespace Velledex.Report.Pdf.Tables {
    using Velledex.Report.Pdf.Pages;
    
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    
    class HeaderTestCalcTable : BaseTable, IPaintTable {

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="page">The page the table is painted on</param>
        public HeaderTestCalcTable(BasePage page) :
            base(page, string.Empty)
        {
        }

        /// <summary>
        /// Creates, lays out and fills the table, and only the final Document.Add puts it on the
        /// page.
        /// </summary>
        public void Paint() {
            //create a table with 6 Columns and 0 rows.
            CreateTable(6, 0);
            //Set Table Property
            table.CellsFitPage = true;
            table.Cellspacing = -1f;
            table.Alignment = Element.ALIGN_CENTER;
            // These six relative widths sum to 100, so each one is that column's share of the
            // table width.
            float[] widths = new float[] { 8f, 19f, 7f, 22f, 22f, 22f};
            table.Widths = widths;
            table.Width = 95f;
            InformationValues infoVal = page.ReportParams.InformationValues;
           
            string[] firstRow  = new string[] { "Unit: ", "Tag: ", "Long Tag: " };
            PaintCaptions(firstRow, 0, 0, 8);
            // Each value array lists its fields in the same order as the label array before it, so
            // every value stays in step with its label.
            string[] firstRowVal = new string[] { infoVal.Unit, infoVal.Tag, infoVal.LongTag };
            PaintCaptions(firstRowVal, 1, 0, 8); 

            string[] secondRow = new string[] { "Project:", "Location:", "Date:" };
            PaintCaptions(secondRow, 2, 0, 8);
            string[] secondRowVal = new string[] { infoVal.Project, infoVal.Location, infoVal.Date };
            PaintCaptions(secondRowVal, 3, 0, 8);


            // The last two arrays are legend text only, so no value array follows them.
            string[] thirdRow = new string[] { "DP = Differential Pressure", "AP = Absolute Pressure", "PT = Process Temperature" };
            PaintCaptions(thirdRow, 4, 0, 8);

            string[] fourthRow = new string[] { "RD = Reynolds Number (pipe)", "Y1 = Gas Expansion Factor", "Cd = Discharge Coefficient" };
            PaintCaptions(fourthRow, 5, 0, 8);
            // Add it all to the page
            page.Document.Add(table);
        }
    }
}
