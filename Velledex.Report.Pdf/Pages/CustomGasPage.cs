/*
 * Paints a flow-configuration page holding the custom gas table. The gasNumber given at
 * construction chooses the footer, "Page 2 - 2" for First and "Page 2 - 3" for Continued, and is
 * passed on to the table. The base page then draws the rest of the page.
 */
using Velledex.Report.Pdf.Tables;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Pages
{
    internal enum CustomGasNumber
    {
        First,
        Continued
    }

    internal sealed class CustomGasPage : BasePage
    {
        private CustomGasNumber gasNumber;
        public CustomGasPage( ReportParams reportParams,Document document, CustomGasNumber gasNumber ) : base( reportParams, document )
        {
            titlePage = "Flow Configuration";
            this.gasNumber = gasNumber;
        }

        public override void Paint()
        {
            switch( gasNumber )
            {
            case CustomGasNumber.First:
                footer = "Flow Config. Page 2 - 2";
                break;
            case CustomGasNumber.Continued:
                footer = "Flow Config. Page 2 - 3";
                break;
            }

            listTables.Add( new CustomGasTable( this, gasNumber ) );
            base.Paint();
        }
    }
}
