/*
 * Prints a one-row fluid selection block naming the chosen fluid or calculation method. Paint adds
 * a blank line, paints the title table and builds a three-column table. It then has
 * GetCaptionValue fill a one-element caption array and value array from the fluid's category,
 * paints them into columns 1 and 2, and adds the table to the document.
 */
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Pages;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Tables
{
    internal class MainFluidTable : BaseTable, IPaintTable
    {
        private const string title = "Fluid Selection";

        public MainFluidTable(BasePage page)
            : base(page, title)
        {
        }

        #region IPaintTable Members

        public void Paint()
        {
            // A paragraph holding only a newline puts vertical space between this block and
            // whatever was added before it.
            page.Document.Add(new Paragraph("\n"));

            TitleTable(titleTable);

            CreateTable(3, 5);

            // Column widths are percentages of the full-width table: 7 + 33 + 60 = 100.
            float[] widths = { 7f, 33f, 60f };
            table.Widths = widths;
            table.Width = 100;

            // Single-element arrays fit the shared PaintCaptions call while this table carries
            // only one row.
            string[] captions = new string[1];
            string[] value = new string[1];

            var fluid = page.ReportParams.Fluid;
            GetCaptionValue(fluid, captions, value);

            PaintCaptions(captions, 1);
            PaintCaptions(value, 2);
            page.Document.Add(table);
        }

        #endregion

        /// <summary>
        /// Writes index 0 of both arrays in place, so callers must pass arrays of at least one
        /// element. Database, custom and ideal gases and database liquids show the fluid's own
        /// name, while steam and natural-gas categories show a fixed description of the method.
        /// </summary>
        private void GetCaptionValue(Fluid fluid, string[] captions, string[] values)
        {
            switch (fluid.Category)
            {
                case FluidCategory.CoolPropGasCustomGas:
                case FluidCategory.CoolPropGasIdealGas:
                case FluidCategory.CoolPropGasSimpleBinaryMixture:
                case FluidCategory.RefPropGasCustomGas:
                case FluidCategory.RefPropGasIdealGas:
                case FluidCategory.RefPropGasSimpleBinaryMixture:
                    captions[0] = "Database Gas:";
                    values[0] = fluid.Name;
                    break;
                case FluidCategory.CoolPropLiquidPure:
                case FluidCategory.RefPropLiquidPure:
                    captions[0] = "Database Liquid:";
                    values[0] = fluid.Name;
                    break;
                // Steam entries never use the fluid name; the category alone picks the text.
                case FluidCategory.SuperHeatedSteam:
                    captions[0] = "Steam:";
                    values[0] = "Superheated";
                    break;
                case FluidCategory.SteamSaturatedPT:
                    captions[0] = "Steam:";
                    values[0] = "Saturated Steam Tracking (DP,SP)";
                    break;
                case FluidCategory.SteamSaturatedDP:
                    captions[0] = "Steam:";
                    values[0] = "Saturated Steam Tracking (DP,PT)";
                    break;
                // Natural-gas categories show the AGA or ISO method, so several categories share
                // the caption "Natural Gas:".
                case FluidCategory.GasDetail:
                    captions[0] = "Natural Gas:";
                    values[0] = "AGA Report No. 8 Detail Characterization Method";
                    break;
                case FluidCategory.AgaGcmGross1:
                    captions[0] = "Natural Gas:";
                    values[0] = "AGA Report No. 8 Gross Characterization Method 1";
                    break;
                case FluidCategory.AgaGcmGross2:
                    captions[0] = "Natural Gas:";
                    values[0] = "AGA Report No. 8 Gross Characterization Method 2";
                    break;
                case FluidCategory.CustomGas:
                    captions[0] = "Custom Gas:";
                    values[0] = fluid.Name;
                    break;
                case FluidCategory.CustomLiquidT:
                    captions[0] = "Custom Liquid(T):";
                    values[0] = fluid.Name;
                    break;
                case FluidCategory.Iso12213MolarComposition:
                    captions[0] = "Natural Gas:";
                    values[0] = "ISO 12213, Molar Composition Method";
                    break;
                case FluidCategory.Iso12213Sger:
                    captions[0] = "Natural Gas:";
                    values[0] = "ISO 12213, Physical Properties Method (SGERG 91)";
                    break;
                case FluidCategory.IdealGas:
                    captions[0] = "Ideal Gas:";
                    values[0] = fluid.Name;
                    break;
                // A category not listed here still yields a row, with placeholder text rather than
                // an empty cell.
                default:
                    captions[0] = "Name:";
                    values[0] = "NoName";
                    break;
            }
        }
    }
}
