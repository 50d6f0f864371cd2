using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Velledex.Report.Pdf.Properties;
using Velledex.Report.Pdf.Tables;
using iTextSharp.text;
using Image = iTextSharp.text.Image;
using Font = iTextSharp.text.Font;
using Rectangle = iTextSharp.text.Rectangle;

namespace Velledex.Report.Pdf.Pages
{
    /// <summary>
    /// Абстрактный класс для формирования страницы
    /// </summary>
    internal abstract class BasePage : IPaintPage
    {
        /// <summary>
        /// Set in the subclass constructors and read by Paint as the page heading.
        /// </summary>
        protected string titlePage;
        /// <summary>
        /// Subclasses assign this inside Paint before calling base.Paint, because base.Paint reads
        /// it first. A null or empty value keeps whatever footer the document already had.
        /// </summary>
        protected string footer;

        /// <summary>
        /// Объект класса ReportParams, содержащий данные в виде
        /// необходимом для формирования отчета
        /// </summary>
        protected readonly ReportParams reportParams;

        /// <summary>
        /// Объект типа Document для формирования отчета
        /// </summary>
        protected readonly Document document;

        /// <summary>
        /// Subclasses fill this before base.Paint. The tables are painted in list order after the
        /// header table and its second border.
        /// </summary>
        protected List<IPaintTable> listTables = new List<IPaintTable>();

        /// <summary>
        /// Объект класса ReportParams, содержащий данные в виде 
        /// необходимом для формирования отчета
        /// </summary>
        public ReportParams ReportParams
        {
            get { return reportParams; }
        }

        /// <summary>
        /// Объект типа Document для формирования отчета
        /// </summary>
        public Document Document
        {
            get { return document; }
        }

        public BasePage( ReportParams reportParams, Document document)
        {
            this.reportParams = reportParams;
            this.document = document;
        }

        /// <summary>
        /// Добавляет в документ изображения логотипа фирмы,
        /// логотипа Pelvato и номер версии файла настроек
        /// </summary>
        protected virtual void AddImagesFooter()
        {
            // These images are cached and placed at absolute positions, so the order of these Add
            // calls does not change where they appear.
            document.Add( Pelvato );
            document.Add( Velledex );
            document.Add( GetVersion( ReportParams.RepositoryVersion ) );
        }

        /// <summary>
        /// Encodes the bitmap in the given format and hands the bytes to iTextSharp, which takes
        /// images as encoded bytes.
        /// </summary>
        protected static Image GetInstance( System.Drawing.Image bitmap, ImageFormat format )
        {
            using( var stream = new System.IO.MemoryStream() )
            {
                bitmap.Save( stream, format );
                return Image.GetInstance( stream.ToArray() );
            }
        }

        /// <summary>
        /// This is built once per process. The repository version passed on the first call is the
        /// one drawn on every later page.
        /// </summary>
        private static Image version;

        /// <summary>
        /// Изображение номера версии файла настроек
        /// </summary>
        protected static Image GetVersion( string repositoryVersion )
        {
            if( version == null )
            {
                Image image = GetInstance( ResourceReport.Version, ImageFormat.Png );
                Bitmap bitmap = ResourceReport.Version;
                var font = new System.Drawing.Font( "Tahoma", 8 );

                Graphics graphics = Graphics.FromImage( bitmap );
                // Both lines start 7 px from the left edge of the bitmap and are 19 px apart (y 2
                // and y 21), so they stack inside it.
                graphics.DrawString( "Engineering Assistant Version: 6.6", font, Brushes.Black, new PointF( 7, 2 ) );
                graphics.DrawString( "Flow Repository Version: " + repositoryVersion, font, Brushes.Black, new PointF( 7, 21 ) );
                graphics.Dispose();

                // The image is encoded only after the text is drawn, so the PDF copy carries the
                // text.
                version = GetInstance( bitmap, ImageFormat.Bmp );
                version.Alignment = Element.ALIGN_CENTER;
                // iText measures absolute positions in points from the lower-left corner of the
                // page. This puts the version image near the bottom.
                version.SetAbsolutePosition( 200, 20 );
            }
            return version;
        }

        private static Image velledex;

        /// <summary>
        /// Изображение логотипа фирмы
        /// </summary>
        protected static Image Velledex
        {
            get
            {
                if( velledex == null )
                {
                    velledex = GetInstance( ResourceReport.Velledex, ImageFormat.Png );
                    velledex.Alignment = Image.ALIGN_RIGHT;
                    // This is the lower-right spot on a portrait page. The landscape result page
                    // moves it only for its own Add.
                    velledex.SetAbsolutePosition( 420, 22 );
                }
                return velledex;
            }
        }

        private static Image pelvato;
        /// <summary>
        /// Изображение логотипа Pelvato
        /// </summary>        
        protected static Image Pelvato
        {
            get
            {
                if( pelvato == null )
                {
                    pelvato = GetInstance( ResourceReport.Pelvato, ImageFormat.Png );
                    pelvato.Alignment = Image.ALIGN_LEFT;
                    // Lower-left logo. It is the only footer image that keeps the same spot on
                    // both the portrait and landscape layouts.
                    pelvato.SetAbsolutePosition( 28, 30 );
                }
                return pelvato;
            }
        }

        /// <summary>
        /// Добавляет рамку на страницу
        /// </summary>
        protected virtual void AddBorder()
        {
            // A new image is made on every call because a page adds two borders. It has no
            // absolute position, so it flows inline as a divider.
            var border = GetInstance( ResourceReport.Border, ImageFormat.Png );
            border.Alignment = Image.ALIGN_CENTER;
            document.Add( border );
        }

        /// <summary>
        /// Метод создает название страницы
        /// </summary>
        /// <param name="text">Текст, который необходимо разместить вкачестве названия страницы</param>
        protected virtual void TitlePage( string text )
        {
            var paragraph = new Paragraph( text, FontFactory.GetFont( FontFactory.HELVETICA, 24, Font.BOLD ) );
            paragraph.Alignment = Element.ALIGN_CENTER;
            document.Add( paragraph );
        }

        /// <summary>
        /// Создание в низу страницы строки
        /// </summary>
        /// <param name="text">Текст, отображаемый снизу страницы</param>
        protected virtual void SetFooter( string text )
        {
            var phaseFooter = new Phrase( text, FontFactory.GetFont( FontFactory.HELVETICA, 10 ) );
            // false means iText appends no page number, so the text passed in is the whole footer.
            var footer = new HeaderFooter( phaseFooter, false );
            footer.Border = Rectangle.NO_BORDER;
            // Paint calls this before NewPage, so the footer is in place when the new page is
            // started.
            document.Footer = footer;
        }

        /// <summary>
        /// Метод, заполняющий данными страницу документа
        /// </summary>
        public virtual void Paint()
        {
        
            if( !string.IsNullOrEmpty( footer ) )
            {
                SetFooter( footer );
            }

            // The footer must already be set before this call. The cover page never calls this, so
            // every other page starts a fresh page here.
            document.NewPage();

            TitlePage( titlePage );

            AddBorder();

            // The header table sits between two borders, and the page's own tables come after the
            // second one.
            var headerTable = new HeaderTable( this );
            headerTable.Paint();
            AddBorder();

            if( listTables != null && listTables.Count > 0 )
            {
                foreach( IPaintTable paintTable in listTables )
                {
                    paintTable.Paint();
                }
            }
            // This runs last so the footer images go in after all tables.
            AddImagesFooter();
        }
    }
}
