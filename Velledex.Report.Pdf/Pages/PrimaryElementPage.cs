/*
 * Paints the primary-element flow-configuration page. It fills in a missing line size name, queues
 * the main element table and, for four specific category and type combinations, a calibration data
 * table. The base page then draws the page.
 */
using Velledex.Report.Pdf.Tables;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Pages
{
    /// <summary>
    /// Класс для формирования страницы первичного элемента
    /// </summary>
    internal sealed class PrimaryElementPage : BasePage
    {
        private const string title = "Flow Configuration";

        public PrimaryElementPage( ReportParams reportParams,Document document ) : base( reportParams, document )
        {
            titlePage = title;
        }

        public override void Paint()
        {
            footer = "Flow Config. Page 3 - 1";

            // The computed name is stored back on the primary element held by reportParams, so
            // every later table reading it sees the same value.
            if( string.IsNullOrEmpty( reportParams.PrimaryElement.LineSizeName ) )
            {
                reportParams.PrimaryElement.LineSizeName = reportParams.PrimaryElement.GetLineSizeName();
            }

            listTables.Add( new MainElementTable( this ) );

            // Only these combinations get calibration data; category 2 with type 20 also requires
            // id 2.
            if( ( reportParams.PrimaryElement.Category == 2 && reportParams.PrimaryElement.Type == 20 && reportParams.PrimaryElement.Id == 2 ) ||
                ( reportParams.PrimaryElement.Category == 1 && reportParams.PrimaryElement.Type == 3 ) ||
                ( reportParams.PrimaryElement.Category == 6 && reportParams.PrimaryElement.Type == 4 ) ||
                ( reportParams.PrimaryElement.Category == 4 && reportParams.PrimaryElement.Type == 7 ) )
            {
                listTables.Add( new CalibrationDataTable( this ) );
            }

            base.Paint();
        }
    }
}
