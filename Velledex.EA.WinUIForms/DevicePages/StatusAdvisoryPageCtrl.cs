/*
 * The page builds its controls and bindings in the constructor, hides the inherited status
 * picture, and then listens to the device's auxiliary status value. Each change shows or hides
 * four optional groups from status bits. Advisory changes repaint the hosting tab's header.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms.DevicePages
{
    partial class StatusAdvisoryPageCtrl : BasePageCtrl
    {
        public StatusAdvisoryPageCtrl(MainFrame owner)
            : base(owner)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the bindings attach to controls that only
            // exist once it has run.
            InitializeBinding();
            ManualCtor();
        }

        private void ManualCtor()
        {
            Finetune();
            WireConditionals();
        } // ManualCtor

        private void Finetune()
        {
            this.statusPicture.Visible = false;
        } // Finetune

        private void WireConditionals()
        {
            #region Conditional Statements
            // Runs only when the status property changes, so until then the four groups keep the
            // visibility they were created with.
            Device3051SMV.Instance.AuxStatusDataStatus.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) {

                // A group shows when any of its bits is set; with only the calibration bit set,
                // the module temperature group still shows.
                StatusOptions? statusInfo = Device3051SMV.Instance.AuxStatusDataStatus.Value;

                // module temperature
                this.moduleTemperatureGroup.Visible = (statusInfo & (StatusOptions.statusBitMedtempoutoflims |
                                                                     StatusOptions.statusBitMdtempcalibration)) != 0;

                // process temperature
                this.processTemperatureGroup.Visible = (statusInfo & StatusOptions.statusBitPtempoutoflims) != 0;
            
                // energy rate
                this.energyRateGroup.Visible = (statusInfo & StatusOptions.statusBitEnergylmts) != 0;
               
                // static pressure info
                this.staticPressureGroup.Visible = (statusInfo & (StatusOptions.statusBitStaticoutoflims |
                                                                  StatusOptions.statusBitSpstempcalibration)) != 0;
            };
            #endregion
        } // WireConditionals

        /// <summary>
        /// Casts Parent to XtraTabPage, so the page must sit directly in a tab page. The header
        /// turns red when CheckAdvisory returns true and goes back to the control color otherwise.
        /// </summary>
        protected override void AdvisoryBitChanged()
        {
            //Set tab color to red if there is any message
            if (CheckAdvisory())
            {
                ((DevExpress.XtraTab.XtraTabPage)this.Parent).Appearance.Header.BackColor = Color.Red;
            }
            else
            {
                ((DevExpress.XtraTab.XtraTabPage)this.Parent).Appearance.Header.BackColor = System.Drawing.SystemColors.Control;
            }

            base.AdvisoryBitChanged();
        }
    }
}
