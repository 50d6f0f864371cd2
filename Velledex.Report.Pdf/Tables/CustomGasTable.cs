/*
 * Renders the custom gas density/compressibility data as a four-column table of pressure,
 * temperature, density and compressibility. The 63 stored points are split into slices by the
 * CustomGasNumber given to the constructor: First covers points 0 to 30 and Continued covers
 * points 31 to 62. Paint adds the section title, then builds and fills the table. It adds a bold
 * subheading naming the slice ahead of the table itself.
 */
using iTextSharp.text;

using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;

namespace Velledex.Report.Pdf.Tables
{
    internal class CustomGasTable : BaseTable, IPaintTable
    {
        private const string title = "Custom Gas Properties";
        /// <summary>
        /// Selects which slice of the 63 points this instance prints and which subheading precedes
        /// it.
        /// </summary>
        private CustomGasNumber gasNumber;

        public CustomGasTable(BasePage page, CustomGasNumber gasNumber)
            : base(page)
        {
            this.gasNumber = gasNumber;
        }

        public void Paint()
        {
            // The base was built without a title, so the section title is passed to TitleTable
            // here instead.
            TitleTable(title);
            CreateDensityTable();
            FillDensityTable();
            // The leading spaces in the heading text indent it; any gasNumber value other than the
            // two handled below leaves an empty heading.
            string forTitle = string.Empty;
            switch (gasNumber)
            {
                case CustomGasNumber.First:
                    forTitle = "            Density / Compressibility";
                    break;
                case CustomGasNumber.Continued:
                    forTitle = "            Density / Compressibility (continued)";
                    break;
            }

            page.Document.Add(new Paragraph(forTitle, FontFactory.GetFont("Helvetica", 12, Font.BOLD)));
            page.Document.Add(table);
        }

        public void CreateDensityTable()
        {
            table = new Table(4);
            // Offset 5 leaves a small gap after the subheading paragraph; Width 80 is a percentage
            // of the available width, shared equally by the four columns.
            table.Offset = 5;
            table.Alignment = Element.ALIGN_CENTER;
            table.Padding = 1.2f;
            table.BorderWidth = 0.5f;
            table.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
            table.DefaultVerticalAlignment = Element.ALIGN_MIDDLE;

            //set the width of the cells
            float[] widths = new float[] { 25f,25f,25f,25f };
            table.Widths = widths;
            table.Width = 80f;
        }

        private void FillDensityTable()
        {
            table.AddCell(GetCellWithBorder(string.Format("Pressure ({0})", Units.UserPressureUnit.ShortName), 9, true), 0, 0);
            table.AddCell(GetCellWithBorder(string.Format("Temperature ({0})", Units.UserTemperatureUnit.ShortName), 9, true), 0, 1);
            table.AddCell(GetCellWithBorder(string.Format("Density ({0})", Units.UserDensityUnit.ShortName), 9, true), 0, 2);
            table.AddCell(GetCellWithBorder("Compressibility", 9, true), 0, 3);

            Fluid fluid = page.ReportParams.Fluid;
            // The slicing below assumes exactly 63 points, so a null list or any other count stops
            // the report with a ReportException.
            if (fluid.CustomGasData.Data == null || fluid.CustomGasData.Data.Count != 63)
                throw new ReportException("Incorrect density/compressibility values for custom gas");

            int first = 0;
            int last = 0;
            // Example: First gives first 0 and last 31, so 31 rows; Continued gives first 31 and
            // last 63, so 32 rows. Any other value leaves both at 0 and the table holds only its
            // headers.
            switch (gasNumber)
            {
                case CustomGasNumber.First:
                    first = 0;
                    last = 31;
                    break;
                case CustomGasNumber.Continued:
                    first = 31;
                    last = 63;
                    break;
            }
             string[] P = new string[last - first];
             string[] t = new string[last - first];
             string[] den = new string[last - first];
             string[] Z = new string[last - first];
             for (int i = 0; i < last - first; i++)
             {
                 P[i] = fluid.CustomGasData.Data[first + i].UserPressure.ToString("F3");
                     t[i] = fluid.CustomGasData.Data[first + i].UserTemperature.ToString("F2");
                     // G5 keeps five significant digits and switches to exponent form for large
                     // values, e.g. 1234567 prints as "1.2346E+06"; compressibility uses six, e.g.
                     // 0.99876543 becomes "0.998765".
                     den[i] = fluid.CustomGasData.Data[first + i].UserDensity.ToString("G5");
                     Z[i] = fluid.CustomGasData.Data[first + i].Compressibility.ToString("G6");
                 }
            // Each array fills one column starting at row 1, just below the headers, so index i of
            // every array forms one row.
            PaintCaptionsWithBorder(P, 0, 1);
            PaintCaptionsWithBorder(t, 1, 1);
            PaintCaptionsWithBorder(den, 2, 1);
            PaintCaptionsWithBorder(Z, 3, 1);
        }
    }
}
