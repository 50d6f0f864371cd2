/*
 * Paints one of five device-configuration pages, chosen by the DevicePageView given at
 * construction. Paint fills the table list with that view's tables in a fixed order and sets the
 * matching footer, "Page 1 - 1" through "Page 1 - 5". The base page then draws the title, borders,
 * header, these tables and the logos.
 */
using Velledex.Report.Pdf.Tables;
using Velledex.Report.Pdf.Tables.Device;
using iTextSharp.text;

namespace Velledex.Report.Pdf.Pages
{
    internal enum DevicePageView
    {
        GeneralInformation,
        VariableLCDComm,
        MaterialsFlow,
        EnergyTotalizerPressure,
        Temperature
    }
    
    internal sealed class DevicePage : BasePage
    {
        private readonly DevicePageView pageView;
        public DevicePage( ReportParams reportParams, Document document,DevicePageView pageView ) : base( reportParams, document )
        {
            this.pageView = pageView;
            titlePage = "Device Configuration";
        }

        public override void Paint()
        {
            // Clearing first means repeated Paint calls on the same instance draw each table once
            // rather than adding to the tables queued by an earlier call.
            listTables.Clear();
            // A value outside the enum matches no case, which leaves the list empty and the footer
            // null. The base page then draws only the title, borders, header and logos, and the
            // document keeps whatever footer it already had.
            switch( pageView )
            {
            case DevicePageView.GeneralInformation:
                footer = "Device Config. Page 1 - 1";
                listTables.Add( new DevGeneralInfo( this ) );
                listTables.Add( new AlarmTable( this ) );
                break;
            case DevicePageView.VariableLCDComm:
                footer = "Device Config. Page 1 - 2";
                listTables.Add( new VariableTable( this ) );
                listTables.Add( new LCDTable( this ) );
                listTables.Add( new CommSetupTable( this ) );
                break;
            case DevicePageView.MaterialsFlow:
                footer = "Device Config. Page 1 - 3";
                listTables.Add( new MaterialsTable( this ) );
                listTables.Add( new FlowTable( this ) );
                break;
            case DevicePageView.EnergyTotalizerPressure:
                footer = "Device Config. Page 1 - 4";
                listTables.Add( new EnergyTable( this ) );
                listTables.Add( new TotalizerTable( this ) );
                listTables.Add( new DiffPressureTable( this ) );
                listTables.Add( new StatPressureTable( this ) );
                break;
            case DevicePageView.Temperature:
                footer = "Device Config. Page 1 - 5";
                listTables.Add( new ProcessTempTable( this ) );
                listTables.Add( new ModuleTempTable( this ) );
                listTables.Add( new AnalogTable( this ) );
                break;
            }
            base.Paint();
        }
    }
}
