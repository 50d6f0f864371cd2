using System;
using Velledex.Report.Pdf.Pages;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Velledex.Report.Pdf.Tables
{
    /// <summary>
    /// Базовый класс для всех таблиц.
    /// </summary>
    internal abstract class BaseTable
    {
        /// <summary>
        /// Показывает, что вывод осуществялется в абсолютных значениях.
        /// </summary>
        public const string Absolute = " (absolute)";

        /// <summary>
        /// Заголовок для таблицы.
        /// </summary>
        protected string titleTable;

        /// <summary>
        /// Страница, на которую нужно выгружать данные.
        /// </summary>
        protected readonly BasePage page;

        /// <summary>
        /// Экземпляре выгружаемой таблицы.
        /// </summary>
        protected Table table;

        /// <summary>
        /// Фонт, для генерации итоговых PDF файлов.
        /// </summary>
        private readonly Font rusFont =
            new Font(
                        BaseFont.CreateFont(
                                                Environment.GetFolderPath(System.Environment.SpecialFolder.Fonts)
                                                + "\\arial.ttf", "Identity-H", false
                                            )
                    );

        /// <summary>
        /// Sets a placeholder title, which is replaced when the two-argument constructor is used.
        /// </summary>
        public BaseTable(BasePage page)
        {
            this.page = page;
            titleTable = "NoName table";
        }

        /// <summary>
        /// Chains to the one-argument constructor first, so the title given here always wins.
        /// </summary>
        public BaseTable(BasePage page, string titleTable)
            : this(page)
        {
            this.titleTable = titleTable;
        }

        /// <summary>
        /// Печатает заголовок таблицы.
        /// </summary>
        /// <param name="title">Сам заголовок.</param>
        protected void TitleTable(string title)
        {
            // The title is added straight to the document as a paragraph, so it must be added
            // before the table it heads.
            Paragraph ptitle = new Paragraph(title, FontFactory.GetFont(FontFactory.HELVETICA, 16, Font.BOLD));
            page.Document.Add(ptitle);
        }

        /// <summary>
        /// Создает новый экземпляр таблицы с заданным количеством стлобцов.
        /// </summary>
        /// <param name="columns">Количество столбцов.</param>
        protected void CreateTable(int columns)
        {
            CreateTable(columns, 0);
        }

        /// <summary>
        /// Создает новый экземпляр таблицы с заданным количеством столбцов и отступом от верхнего края.
        /// </summary>
        /// <param name="columns">Количество столбцов.</param>
        /// <param name="offset">Отступ от верхнего края.</param>
        protected void CreateTable(int columns, int offset)
        {
            // Creates a new table, replacing any previous one. Offset is the space above the
            // table. All tables start with no outer border.
            table = new Table(columns);
            table.Offset = offset;
            table.Alignment = Element.ALIGN_LEFT;
            table.Border = 0;
            table.DefaultHorizontalAlignment = Element.ALIGN_LEFT;
        }

        /// <summary>
        /// Создает новую ячейку без рамок с заданным текстом и кеглем фонта.
        /// </summary>
        /// <param name="text">Текст в ячейке.</param>
        /// <param name="sizeFont">Размер шрифта.</param>
        /// <returns>Новый экземпляр заполненной ячейки таблицы.</returns>
        protected Cell GetCell(string text)
        {
            return GetCell(text, 12, false);
        }

        protected Cell GetCell(string text, int sizeFont)
        {
            return GetCell(text, sizeFont, false);
        }

        /// <summary>
        /// Builds a borderless cell in the Arial font loaded by this class.
        /// </summary>
        protected Cell GetCell(string text, int sizeFont, bool bold)
        {
            Cell c = new Cell(new iTextSharp.text.Phrase(text, rusFont));
            c.Border = 0;
            return c;
        }

        /// <summary>
        /// Создает новую ячейку с рамками с заданным текстом и кеглем фонта.
        /// </summary>
        /// <param name="text">Текст в ячейке.</param>
        /// <param name="sizeFont">Размер шрифта.</param>
        /// <param name="bold">Как написано -- bold или нет?</param>
        /// <returns>Новый экземпляр заполненной ячейки таблицы.</returns>
        protected Cell GetCellWithBorder(string text, int sizeFont, bool bold)
        {
            // Cells built here keep iTextSharp's default border and use the built-in Helvetica
            // font instead of the loaded Arial.
            Font font = FontFactory.GetFont(FontFactory.HELVETICA, sizeFont, (bold) ? Font.BOLD : Font.NORMAL);
            return new Cell(new iTextSharp.text.Phrase(text, font));
        }

        /// <summary>
        /// Default four-column layout: 7 for an empty margin column, 33 for captions, 23 for values
        /// and 37 for units. Relative widths adding up to 100.
        /// </summary>
        protected virtual void SetDefaultWidths()
        {
            if (table == null)
            {
                // CreateTable must have been called first; PaintDefaultTable does this in the
                // right order.
                throw new FieldAccessException("table cannot be a null reference");
            }
            var widths = new float[] { 7, 33, 23, 37 };
            table.Widths = widths;
            table.Width = 100;
        }

        protected void PaintCaptions(string[] captions, int indexColumn)
        {
            PaintCaptions(captions, indexColumn, 0);
        }

        /// <summary>
        /// Writes the strings down one column, starting at startRows, one row per string. A null
        /// array adds nothing.
        /// </summary>
        protected void PaintCaptions(string[] captions, int indexColumn, int startRows)
        {
            if (table == null)
            {
                throw new FieldAccessException("table");
            }
            int indexOfRow = startRows;
            if (captions != null)
            {
                foreach (var caption in captions)
                {
                    table.AddCell(GetCell(caption), indexOfRow++, indexColumn);
                }
            }
        }

        /// <summary>
        /// The same as the overload above, but with an explicit font size passed to GetCell.
        /// </summary>
        protected void PaintCaptions(string[] captions, int indexColumn, int startRows, int sizeFont)
        {
            if (table == null)
            {
                throw new FieldAccessException("table");
            }
            int indexOfRow = startRows;
            if (captions != null)
            {
                foreach (var caption in captions)
                {
                    table.AddCell(GetCell(caption, sizeFont), indexOfRow++, indexColumn);
                }
            }
        }

        /// <summary>
        /// Writes the strings down one column as bordered 9-point Helvetica cells.
        /// </summary>
        protected void PaintCaptionsWithBorder(string[] captions, int indexColumn, int startRows)
        {
            if (table == null)
            {
                throw new FieldAccessException("table");
            }
            int indexOfRow = startRows;
            if (captions != null)
            {
                foreach (var caption in captions)
                {
                    table.AddCell(GetCellWithBorder(caption, 9, false), indexOfRow++, indexColumn);
                }
            }
        }

        /// <summary>
        /// Writes the strings across one row, starting at startColumn, as bordered cells.
        /// </summary>
        protected void PaintCaptionsWithBorder(string[] captions, int indexRow, int startColumn, int sizeFont, bool isBold)
        {
            if (table == null)
            {
                throw new FieldAccessException("table");
            }
            int indexOfCol = startColumn;
            if (captions != null)
            {
                foreach (var caption in captions)
                {
                    table.AddCell(GetCellWithBorder(caption, sizeFont, isBold), indexRow, indexOfCol++);
                }
            }
        }

        /// <summary>
        /// Order matters: a blank line, then the title, then a new table. The caller fills the
        /// table and adds it to the document afterwards.
        /// </summary>
        protected void PaintDefaultTable()
        {
            page.Document.Add(new Paragraph("\n"));
            TitleTable(titleTable);
            CreateTable(4, 5);
            SetDefaultWidths();
        }

        /// <summary>
        /// Three-column variant with widths 7/33/60, with no units column.
        /// </summary>
        protected void PaintPeTable()
        {
            page.Document.Add(new Paragraph("\n"));
            TitleTable(titleTable);
            CreateTable(3, 5);
            var widths = new float[] { 7, 33, 60 };
            table.Widths = widths;
            table.Width = 100;
        }

        /// <summary>
        /// Always returns true, so every table's value and unit columns are always painted.
        /// </summary>
        protected bool OnLine()
        {
            return true;
        }
    }
}
