/*
 * Renders the custom gas properties section. A titled caption/value table comes first, then a
 * separate two-column table of five temperature/viscosity points. Paint adds the first table to
 * the document, then rebuilds the shared table field for the viscosity points, fills it and adds
 * it as a second element.
 */
using Velledex.Report.Pdf.Pages;
using Velledex.Common.Calc;
using Velledex.EA.Entities;

using iTextSharp.text;

namespace Velledex.Report.Pdf.Tables
{
    internal class CustomGasPropTable : BaseTable, IPaintTable
    {
        private const string title = "Custom Gas Properties";
        /// <summary>
        /// Captions go into column 1 and the values built in Paint into column 2, pairing up by
        /// index.
        /// </summary>
        private string[] captions = new string[] { 
            "Molecular Weight:", 
            "Isentropic Exponent:", 
            "Viscosity:"};

        public CustomGasPropTable(BasePage page) : base(page, title) { }

        public void Paint()
        {
            PaintDefaultTable();
            Fluid fluid = page.ReportParams.Fluid;

            string[] values = new string[] { 
            fluid.MolecularWeight.ToString("F4"), 
            fluid.IsentropicExponent.Value.ToString("F4")
            };

            PaintCaptions(captions, 1);
            PaintCaptions(values, 2);
            page.Document.Add(table);
            // Rebuilding replaces the table field, so the first table has to be added to the
            // document before this point.
            CreateViscosityTable();
            FillViscosityTable();
            page.Document.Add(table);
        }

        private void CreateViscosityTable()
        {
            table = new Table(2);
            table.Alignment = Element.ALIGN_CENTER;
            table.Padding = 1.5f;
            table.BorderWidth = 0.5f;
            table.DefaultHorizontalAlignment = Element.ALIGN_CENTER;

            //set the width of the cells
            float[] widths = new float[] { 50f, 50f };
            table.Widths = widths;
            // Width is a percentage of the available width, shared equally by the two columns.
            table.Width = 60f;
        }

        private void FillViscosityTable()
        {
            table.AddCell(GetCellWithBorder(string.Format("Temperature ({0})", Units.UserTemperatureUnit.ShortName), 9, true), 0, 0);
            table.AddCell(GetCellWithBorder(string.Format("Viscosity ({0})", Units.UserViscosityUnit.ShortName), 9, true), 0, 1);

            Fluid fluid = page.ReportParams.Fluid;
            // The viscosity table always has exactly five rows, so a null list or any other count
            // stops the report with a ReportException.
            if (fluid.CustomGasData.ViscosityData == null || fluid.CustomGasData.ViscosityData.Count != 5)
                throw new ReportException("Incorrect viscosity values for custom gas");
            string[] temperature = new string[5];
            string[] viscosity = new string[5];

            for (int i = 0; i < 5; i++)
            {
                temperature[i] = fluid.CustomGasData.ViscosityData[i].UserTemperature.ToString("F2");
                viscosity[i] = fluid.CustomGasData.ViscosityData[i].UserViscosity.ToString("F5");
            }

            // Data starts at row 1, below the headers; temperatures print with two decimals and
            // viscosities with five, e.g. 0.0123 becomes "0.01230".
            PaintCaptionsWithBorder(temperature, 0, 1);
            PaintCaptionsWithBorder(viscosity, 1, 1);
        }
    }
}
