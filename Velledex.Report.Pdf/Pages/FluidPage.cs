/*
 * Paints the first flow-configuration page for the selected fluid. The main fluid and operating
 * tables are always listed, and the fluid's category decides whether a reference table and which
 * property table are added before the base page draws them.
 */
using Velledex.EA.Entities;
using Velledex.Report.Pdf.Tables;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Pages
{
    internal sealed class FluidPage : BasePage
    {
        public FluidPage( ReportParams reportParams, Document document ) : base( reportParams, document )
        {
            titlePage = "Flow Configuration";
        }

        public override void Paint()
        {
            footer = "Flow Config. Page 2 - 1";
            listTables.Add( new MainFluidTable( this ) );
            listTables.Add( new OperatingTable( this ) );

            // Steam categories get no reference table; every other category does.
            if( !FluidCategory.IsSteam( reportParams.Fluid.Category ) )
            {
                listTables.Add( new ReferenceTable( this ) );
            }
            // Custom gases and custom liquids each get their own property table. Categories 17 and
            // 11 get no property table, and all other categories get the standard one.
            if( FluidCategory.IsCustomGas( reportParams.Fluid.Category ) )
            {
                listTables.Add( new CustomGasPropTable( this ) );
            }
            else if( FluidCategory.IsCustomLiquid( reportParams.Fluid.Category ) )
            {
                listTables.Add( new CustomLiquidProp( this ) );
            }
            else if( reportParams.Fluid.Category != 17 && 
                reportParams.Fluid.Category != 11)
            {
                listTables.Add( new PropertyTable( this ) );
            }
            base.Paint();
        }
    }
}
