/*
 * Builds the fluid composition section of the PDF report as a table of component names beside
 * their mole percentages. Paint starts from the base titled table and adds two bold headers. It
 * takes the component list from either the Aga8Dcm or the IsoMolar parameter set, depending on the
 * fluid category, and looks up each component's content by its FID in the fluid's composition
 * data. It then adds the finished table to the page document.
 */
using Velledex.Report.Pdf.Pages;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Tables
{
    internal class AgaDetailCompositionTable : BaseTable, IPaintTable
    {
        private const string Title = "Fluid Composition";

        public AgaDetailCompositionTable(BasePage page)
            : base(page, Title)
        {
        }

        public void Paint()
        {
            PaintDefaultTable();
            table.AddCell(GetCell("Component Name", 12, true), 0, 1);
            table.AddCell(GetCell("Mole %", 12, true), 0, 2);
            EA.Entities.Fluid fluid = page.ReportParams.Fluid;
            // Without the Aga8Dcm parameter list no composition rows can be built, so a missing
            // list stops the report with a ReportException rather than painting a partial table.
            if (fluid.Aga8Dcm == null || fluid.Aga8Dcm.Params == null)
                throw new ReportException("Incorrect Composition params for fluid");

            string[] names = null;
            string[] values = null;
            double val = 0;
            if (fluid.Category == 1)
            {
                names = new string[fluid.Aga8Dcm.Params.Count];
                values = new string[fluid.Aga8Dcm.Params.Count];
                for (int i = 0; i < fluid.Aga8Dcm.Params.Count; i++)
                {
                    names[i] = fluid.Aga8Dcm.Params[i].Name;
                    val = fluid.CompositionData.GetContentById(fluid.Aga8Dcm.Params[i].FID);
                    // A zero content prints as an empty cell instead of a number; any other value
                    // uses four decimals, e.g. 1.5 becomes "1.5000".
                    values[i] = (val != 0) ? val.ToString("F4") : "";
                }
            }
            else if (fluid.Category == 4)
            {
                names = new string[fluid.IsoMolar.Params.Count];
                values = new string[fluid.IsoMolar.Params.Count];
                for (int i = 0; i < fluid.IsoMolar.Params.Count; i++)
                {
                    names[i] = fluid.IsoMolar.Params[i].Name;
                    val = fluid.CompositionData.GetContentById(fluid.IsoMolar.Params[i].FID);
                    values[i] = (val != 0) ? val.ToString("F4") : "";
                }
            }
            // The headers sit in row 0, columns 1 and 2, so names fill column 1 and values column
            // 2 from row 1 down; index i of both arrays must refer to the same component.
            PaintCaptions(names, 1, 1);
            PaintCaptions(values, 2, 1);
            page.Document.Add(table);
        }
    }
}
