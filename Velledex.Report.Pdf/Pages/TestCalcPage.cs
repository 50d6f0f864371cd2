/*
 * Paints the test calculation section from the shared TestCalcReportParams row list.
 * TestCalcCoverPage shows the inputs and outputs of one row, picked by its page number, through
 * the normal base-page sequence. TestCalcResultPage lays out its own landscape A4 page. It shows a
 * slice of at most four rows in a results table, with a wider border and with the logos shifted.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using Velledex.EA.Utils;
using Velledex.Report.Pdf.Properties;
using Velledex.Report.Pdf.Tables;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Pages
{
    internal sealed class TestCalcResultPage : BasePage
    {
        public const int MaxRowsOnPage = 4;
        private readonly int numberPage;
        public TestCalcResultPage( ReportParams reportParams , Document document, int numberPage ) : base( reportParams, document )
        {
            titlePage = "Test Calculation";
            this.numberPage = numberPage;
        }

        public override void Paint()
        {
            int maxCount = MaxRowsOnPage;

            // если осталось меньше строк
            if( ( numberPage + 1 ) * MaxRowsOnPage > TestCalcReportParams.Instanse.ListValues.Count )
            {
                // On the last page only the remaining rows are taken. For example, with 10 rows
                // and numberPage 2, 3 * 4 = 12 exceeds 10, so maxCount becomes 10 - 8 = 2,
                // covering rows 8 and 9.
                maxCount = TestCalcReportParams.Instanse.ListValues.Count - numberPage * MaxRowsOnPage;
            }

            List<Dictionary<string, TestCalcValue>> list = TestCalcReportParams.Instanse.ListValues.GetRange( numberPage * MaxRowsOnPage, maxCount );

            // Numbering continues after the cover pages, which take one number per row. With 10
            // rows, result page 0 is labelled 4 - 11.
            footer = "Test Calculation. Page 4 - " + ( TestCalcReportParams.Instanse.ListValues.Count + numberPage + 1 );

            // The footer is set here because this Paint does not call base.Paint, which would
            // otherwise apply it.
            SetFooter( footer );

            document.SetPageSize( PageSize.A4.Rotate() );
            document.NewPage();

            TitlePage( titlePage );

            // Рисуем рамку для страницы
            AddBorder();

            new HeaderTestCalcTable( this ).Paint();

            // Добавляем рамку
            AddBorder();
        
            document.Add( new Paragraph("") );

            new TestCalcResult( this, list ).Paint();

            AddImagesFooter();
        }

        /// <summary>
        /// Добавляет рамку на страницу
        /// </summary>
        protected override void AddBorder()
        {
            Image border = GetInstance( ResourceReport.Border, ImageFormat.Bmp );
            border.ScaleAbsoluteWidth( 750 );
            border.Alignment = Element.ALIGN_CENTER;
            document.Add( border );
        }

        /// <summary>
        /// Добавляет в отчет изображениия логотипов внизу страницы
        /// </summary>
        protected override void AddImagesFooter()
        {
            document.Add( Pelvato );

            float x;
            float y;
            // The version and logo images are shared statics, so each is moved for the landscape
            // page and its old position restored after adding. This keeps the layout of other
            // pages unchanged.
            Image version = GetVersion( ReportParams.RepositoryVersion );
            x = version.AbsoluteX;
            y = version.AbsoluteY;
            version.SetAbsolutePosition( 320, 20 );
            document.Add( version );
            version.SetAbsolutePosition( x, y );

            Image velledex = Velledex;
            x = velledex.AbsoluteX;
            y = velledex.AbsoluteY;
            velledex.SetAbsolutePosition( 665, 22 );
            document.Add( velledex );
            velledex.SetAbsolutePosition( x, y );
        }
    }

    internal sealed class TestCalcCoverPage : BasePage
    {
        private int numberPage;
        public TestCalcCoverPage( ReportParams reportParams, Document document, int numberPage ) : base( reportParams, document )
        {
            titlePage = "Test Calculation";
            this.numberPage = numberPage;
        }

        public override void Paint()
        {
            footer = "Test Calculation. Page 4 - " + (numberPage + 1);
            Dictionary<string, TestCalcValue> values = TestCalcReportParams.Instanse.ListValues[numberPage];
            listTables.Add( new TestCalcInput( this, values) );
            listTables.Add( new TestCalcOutput( this, values ) );
            base.Paint();
        }
    }
}
