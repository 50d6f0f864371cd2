/*
 * Builds the module temperature page, binds its editors to device properties, then adjusts the
 * layout. InitializeComponent must run first, because InitializeBinding and Finetune use the
 * controls it creates.
 */
namespace Velledex.EA.WinUIForms.DevicePages
{
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    using Velledex.EA.Entities;
    using Velledex.EA.WinUIControls;
    using Velledex.EA.WinUIForms.Properties;

    internal partial class ModuleTemperaturePageCtrl : BasePageCtrl
    {
        public ModuleTemperaturePageCtrl(MainFrame owner)
            : base(owner)
        {
            this.InitializeComponent();
            this.InitializeBinding();
            this.ManualCtor();
        }

        private void ManualCtor()
        {
            this.Finetune();
        }

        private void Finetune()
        {
            moduleTemperatureLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            moduleTemperatureStatusLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            // The status editor has no BackColor binding, so this fixed colour stays in place.
            this.moduleTemperatureStatusEdit.BackColor = SystemColors.Control;
        }
    }
}
