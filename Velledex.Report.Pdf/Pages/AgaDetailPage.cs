/*
 * Builds the second flow-configuration page, which queues the main fluid table and the composition
 * table under the footer "Page 2 - 2". The base page then draws the title, borders, header, these
 * tables and the footer images.
 */
using Velledex.Report.Pdf.Tables;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Pages
{
    internal sealed class AgaDetailPage : BasePage
    {
        public AgaDetailPage( ReportParams reportParams,Document document ) : base( reportParams, document )
        {
            titlePage = "Flow Configuration";
        }

        public override void Paint()
        {
            footer = "Flow Config. Page 2 - 2";
            listTables.Add( new MainFluidTable( this ) );
            listTables.Add( new AgaDetailCompositionTable( this ) );
            base.Paint();
        }
    }
}
