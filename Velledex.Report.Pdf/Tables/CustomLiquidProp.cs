/*
 * Renders the custom liquid properties section as four stacked tables: a titled "Viscosity:"
 * caption, a two-column table of five temperature/viscosity points, a "Density:" caption table and
 * a two-column table of seven temperature/density points. Every step reuses the shared table
 * field. Each table must therefore be added to the page document before the next one is created.
 * Both data tables read the fluid's CustomLiquidTData.
 */
using iTextSharp.text;

using Velledex.Report.Pdf.Pages;
using Velledex.EA.Entities;
using Velledex.Common.Calc;

namespace Velledex.Report.Pdf.Tables
{
    internal class CustomLiquidProp : BaseTable, IPaintTable
    {
        private const string title = "Custom Liquid Properties";
        private string[] captions = new string[] { 
            "Viscosity:"};

        public CustomLiquidProp(BasePage page) : base(page, title) { }

        public void Paint()
        {
            PaintDefaultTable();
            Fluid fluid = page.ReportParams.Fluid;

            // Only the caption is painted here; the viscosity values themselves go into the next
            // table.
            PaintCaptions(captions, 1);
            page.Document.Add(table);
            CreateAdditionalTable();
            FillViscosityTable();
            page.Document.Add(table);
            // A fresh caption-only table for the density heading replaces the viscosity data table
            // that was just added.
            CreateTable(4, -1);
            SetDefaultWidths();
            string[] captions1 = new string[] { 
            "Density:"};

            PaintCaptions(captions1, 1);
            page.Document.Add(table);
            CreateAdditionalTable();
            FillDensityTable();
            page.Document.Add(table);
        }
        private void CreateAdditionalTable() 
        {
            table = new Table(2);
            // A negative Offset pulls this table up against the caption table before it, so
            // heading and data read as one block; Width 60 is a percentage of the available width.
            table.Offset = -1;
            table.Alignment = Element.ALIGN_CENTER;
            table.Padding = 1.5f;
            table.BorderWidth = 0.5f;
            table.DefaultHorizontalAlignment = Element.ALIGN_CENTER;
            table.DefaultVerticalAlignment = Element.ALIGN_CENTER;

            //set the width of the cells
            float[] widths = new float[] { 50f, 50f };
            table.Widths = widths;
            table.Width = 60f;       
        }
        private void FillViscosityTable()
        {
            table.AddCell(GetCellWithBorder(string.Format("Temperature ({0})", Units.UserTemperatureUnit.ShortName), 9, true), 0, 0);
            table.AddCell(GetCellWithBorder(string.Format("Viscosity ({0})", Units.UserViscosityUnit.ShortName), 9, true), 0, 1);

            Fluid fluid = page.ReportParams.Fluid;
            // Exactly five viscosity points are required; a null list or any other count aborts
            // the report with a ReportException.
            if (fluid.CustomLiquidTData.ViscosityPoints == null || fluid.CustomLiquidTData.ViscosityPoints.Count != 5)
                throw new ReportException("Incorrect viscosity values for custom liquid");
            string[] temperature = new string[5];
            string[] viscosity = new string[5];

            for (int i = 0; i < 5; i++)
            {
                // Temperatures use two decimals and viscosities five, e.g. 1.2 becomes "1.20000".
                temperature[i] = fluid.CustomLiquidTData.ViscosityPoints[i].UserTemperature.ToString("F2");
                viscosity[i] = fluid.CustomLiquidTData.ViscosityPoints[i].UserViscosity.ToString("F5");
            }

            PaintCaptionsWithBorder(temperature, 0, 1);
            PaintCaptionsWithBorder(viscosity, 1, 1);
        }
        private void FillDensityTable()
        {
            table.AddCell(GetCellWithBorder(string.Format("Temperature ({0})", Units.UserTemperatureUnit.ShortName), 9, true), 0, 0);
            table.AddCell(GetCellWithBorder(string.Format("Density ({0})", Units.UserDensityUnit.ShortName), 9, true), 0, 1);

            Fluid fluid = page.ReportParams.Fluid;
            // The density table is fixed at seven rows, so a null list or any count other than
            // seven aborts the report.
            if (fluid.CustomLiquidTData.DensityPoints == null || fluid.CustomLiquidTData.DensityPoints.Count != 7)
                throw new ReportException("Incorrect density values for custom liquid");
            string[] temperature = new string[7];
            string[] density = new string[7];

            for (int i = 0; i < 7; i++)
            {
                temperature[i] = fluid.CustomLiquidTData.DensityPoints[i].UserTemperature.ToString("F2");
                // G5 keeps five significant digits, e.g. 998.2071 becomes "998.21".
                density[i] = fluid.CustomLiquidTData.DensityPoints[i].UserDensity.ToString("G5");
            }

            // Both columns start at row 1, below the headers, pairing each temperature with its
            // density by index.
            PaintCaptionsWithBorder(temperature, 0, 1);
            PaintCaptionsWithBorder(density, 1, 1);
        }
    }
}
