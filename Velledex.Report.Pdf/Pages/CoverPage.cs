/*
 * Paints the report's title page outside the base page sequence, so it draws no borders or header
 * table and does not call NewPage. It places the logo image scaled to 82 percent, a spacing chunk,
 * the fixed title and the cover table, then only the two logos. The repository version image is
 * left out.
 */
using System.Drawing.Imaging;
using Velledex.EA.Utils;
using Velledex.Report.Pdf.Tables;
using Velledex.Report.Pdf.Properties;
using iTextSharp.text;
using Image = iTextSharp.text.Image;

namespace Velledex.Report.Pdf.Pages
{
    /// <summary>
    /// Класс для формирования титульной страницы
    /// </summary>
    internal class CoverPage : BasePage
    {
        private const string titleCoverPage = "Calculation and Configuration Report";
    
        public CoverPage( ReportParams reportParams, Document document ) : base( reportParams, document )
        {
        }

        /// <summary>
        /// Отрисовывает титульную страницу
        /// </summary>
        public override void Paint()
        {
            Image eaPdfLogo = GetInstance( ResourceReport.LogoNoVersion, ImageFormat.Jpeg );
            eaPdfLogo.ScalePercent( 82.0f );
            document.Add( eaPdfLogo );

            document.Add( new Chunk( "\n\n" ) );
            TitlePage( titleCoverPage );
            var coverTable = new CoverTable( this );
            coverTable.Paint();

            AddImagesFooter();
        }

        /// <summary>
        /// Добавляет в отчет изображения логотипов внизу страницы
        /// </summary>
        protected override void AddImagesFooter()
        {
            // This override drops the version image that the base footer adds; the cover shows
            // only the two logos, at their shared static positions.
            document.Add( Pelvato );
            document.Add( Velledex );
        }
    }
}
