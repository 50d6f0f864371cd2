/*
 * A wizard that loads the Callendar-Van Dusen coefficients (R0, A, B, C) from the device and lets
 * the user edit them, either directly or as α, β and δ. GetNextPage is the state machine: it picks
 * the next tab from the current one and sends any parse or communication failure to the error
 * page, with the message already placed in labelDeviceError. The nullable fields carry values from
 * step to step. The Greek entries are converted to A, B and C before writing. After writing, the
 * device is read again, and on close the entity properties get the final values if a write
 * succeeded.
 */
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.WinUIControls;
using Device = Velledex.EA.Entities.Device3051SMV;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    public partial class CallendarVanDusenSetup : WizardBase
    {
        /// <summary>
        /// Set only after WriteVanDusenConstants finishes its device write; the FormClosed handler
        /// needs it before copying values to the entity.
        /// </summary>
        bool levelsSet;
        /// <summary>
        /// R0 and A/B/C are what gets written to the device; m_Alpha, m_Beta and m_Delta exist only
        /// when the Greek option is chosen.
        /// </summary>
        double? r0 = 0.0, m_A = 0.0, m_B = 0.0, m_C = 0.0,
                m_Alpha = 0.0, m_Beta = 0.0, m_Delta = 0.0;


        // *******************
        //    Constructor
        // *******************

        public CallendarVanDusenSetup()
        {
            // The completion page goes into FinalPages, and the note and show-values pages go into
            // PenultPages, lists kept by WizardBase.
            InitializeComponent();
            FinalPages.Add( xtraTabPageComplete );
            PenultPages.Add( xtraTabPageNote );
            PenultPages.Add( xtraTabPageShowValues );
        }


        /// <summary>Overridden method to supply the next definite tab page </summary>
        protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
        {
            bool success;
            if( tabControl.SelectedTabPage == xtraTabPageWarn )
            {
                // The device is read before any entry page is shown, so a communication failure
                // stops the wizard at the error page.
                success = ReadVanDusenConstants( );
                if( success ) return xtraTabPageSelect;
                else return xtraTabPageDeviceError;
            }

            if( tabControl.SelectedTabPage == xtraTabPageSelect )
            {
                // Fills the entry boxes here, after the naming choice is known, so each box shows
                // the value in the chosen form.
                AdjustLabelTexts( );
                return xtraTabPageEnterR0;
            }

            if( tabControl.SelectedTabPage == xtraTabPageEnterR0 )
            {
                // Each entry page parses its box when Next is pressed; text that is not a number,
                // including empty text, leads to the error page.
                if( CheckR0( ) ) return xtraTabPageEnterAorAlpha;
                else return xtraTabPageDeviceError;
            }

            if( tabControl.SelectedTabPage == xtraTabPageEnterAorAlpha )
            {
                if( CheckAorAlpha( ) ) return xtraTabPageEnterBorBeta;
                else return xtraTabPageDeviceError;
            }

            if( tabControl.SelectedTabPage == xtraTabPageEnterBorBeta )
            {
                if( CheckBorBeta( ) ) return xtraTabPageEnterCorDelta;
                else return xtraTabPageDeviceError;
            }

            if( tabControl.SelectedTabPage == xtraTabPageEnterCorDelta )
            {
                if( CheckCorDelta( ) )
                {
                    // On the Greek path, α/β/δ are turned into A/B/C before writing. On the Latin
                    // path, A, B and C were already parsed directly into m_A, m_B and m_C.
                    if( radioButtonGreekNames.Checked ) success = CalculateVanDusenConstants( );
                    else success = true;

                    if( success ) success = WriteVanDusenConstants( );

                    if( success )
                    {
                        AdjustValuesSent( );
                        // The button reads "OK" only while the values that were sent are shown,
                        // and the next step puts back "Next >".
                        buttonNext.Text = "OK";
                        return xtraTabPageShowValues;
                    }
                }
                return xtraTabPageDeviceError;
            }

            if( tabControl.SelectedTabPage == xtraTabPageShowValues )
            {
                buttonNext.Text = "Next >";
                // Reads the device again after the write, so what follows reflects the stored
                // coefficients.
                success = ReadVanDusenConstants( );
                if( success ) return xtraTabPageNote;
                else return xtraTabPageDeviceError;
            }

            return base.GetNextPage( );
        }


        private void AdjustLabelTexts()
        {
            // Here r0 and A/B/C come from the device entity's properties, which replaces what
            // ReadVanDusenConstants stored.
            r0 = Device.Instance.ProcessTempR0.Value;
            m_A = Device.Instance.ProcessTempA.Value;
            m_B = Device.Instance.ProcessTempB.Value;
            m_C = Device.Instance.ProcessTempC.Value;

            // R0 is shown with three decimals; the coefficients use E4, four mantissa digits with
            // an exponent.
            textR0Value.Text = string.Format( "{0:F3}", r0 );
            if( radioButtonGreekNames.Checked )
            {
                labelEnterAorAlpha.Text = Resources.WizardVariableEnterAlpha;
                labelEnterBorBeta.Text = Resources.WizardVariableEnterBeta;
                labelEnterCorDelta.Text = Resources.WizardVariableEnterDelta;

                // Forward conversion: α = A + 100B, δ = −10⁴B/α, β = −10⁸C/α. For example, A =
                // 3.9083E-3 and B = −5.775E-7 give α = 3.85055E-3 and δ ≈ 1.4998; C = 0 gives β =
                // 0.
                m_Alpha = m_A + ( 100.0 * m_B );
                m_Beta = ( -1.0E8 * m_C ) / m_Alpha;
                m_Delta = ( -1.0E4 * m_B ) / m_Alpha;

                textAorAlphaValue.Text = string.Format( "{0:E4}", m_Alpha );
                textBorBetaValue.Text = string.Format( "{0:E4}", m_Beta );
                textCorDeltaValue.Text = string.Format( "{0:E4}", m_Delta );
            }
            else
            {
                labelEnterAorAlpha.Text = Resources.WizardVariableEnterA;
                labelEnterBorBeta.Text = Resources.WizardVariableEnterB;
                labelEnterCorDelta.Text = Resources.WizardVariableEnterC;

                textAorAlphaValue.Text = string.Format( "{0:E4}", m_A );
                textBorBetaValue.Text = string.Format( "{0:E4}", m_B );
                textCorDeltaValue.Text = string.Format( "{0:E4}", m_C );
            }
        }


        private void AdjustValuesSent()
        {
            labelR0Value.Text = string.Format( "{0:F3}", r0 );
            if( radioButtonGreekNames.Checked )
            {
                // Recomputes α/β/δ from the A/B/C just derived, so the shown Greek values are
                // those implied by what was written.
                m_Alpha = m_A + ( 100.0 * m_B );
                m_Beta = ( -1.0E8 * m_C ) / m_Alpha;
                m_Delta = ( -1.0E4 * m_B ) / m_Alpha;

                labelAValue.Text = string.Format( "{0:E4}", m_Alpha );
                labelBValue.Text = string.Format( "{0:E4}", m_Beta );
                labelCValue.Text = string.Format( "{0:E4}", m_Delta );

                // Row captions change to Greek symbols only on this path; otherwise they keep the
                // A:, B:, C: set by the designer.
                labelSentAorAlpha.Text = "α:";
                labelSentBorBeta.Text = "β:";
                labelSentCorDelta.Text = "δ:";
            }
            else
            {
                labelR0Value.Text = string.Format( "{0:F3}", r0 );
                labelAValue.Text = string.Format( "{0:E4}", m_A );
                labelBValue.Text = string.Format( "{0:E4}", m_B );
                labelCValue.Text = string.Format( "{0:E4}", m_C );
            }
        }


        private bool CheckR0()
        {
            bool successful = true;
            try
            {
                // double.Parse follows the current culture's number format; only FormatException
                // is caught, and its message is shown on the error page.
                r0 = double.Parse( textR0Value.Text );
            }
            catch( System.FormatException fe )
            {
                successful = false;
                labelDeviceError.Text = fe.Message;
            }
            return successful;
        }


        private bool CheckAorAlpha()
        {
            bool successful = true;
            try
            {
                // The same box feeds α or A depending on the radio choice, and the other field
                // keeps its earlier value.
                if( radioButtonGreekNames.Checked ) m_Alpha = double.Parse( textAorAlphaValue.Text );
                else m_A = double.Parse( textAorAlphaValue.Text );
            }
            catch( System.FormatException fe )
            {
                successful = false;
                labelDeviceError.Text = fe.Message;
            }
            return successful;
        }


        private bool CheckBorBeta()
        {
            bool successful = true;
            try
            {
                if( radioButtonGreekNames.Checked ) m_Beta = double.Parse( textBorBetaValue.Text );
                else m_B = double.Parse( textBorBetaValue.Text );
            }
            catch( System.FormatException fe )
            {
                successful = false;
                labelDeviceError.Text = fe.Message;
            }
            return successful;
        }


        private bool CheckCorDelta()
        {
            bool successful = true;
            try
            {
                if( radioButtonGreekNames.Checked ) m_Delta = double.Parse( textCorDeltaValue.Text );
                else m_C = double.Parse( textCorDeltaValue.Text );
            }
            catch( System.FormatException fe )
            {
                successful = false;
                labelDeviceError.Text = fe.Message;
            }
            return successful;
        }


        private bool WriteVanDusenConstants()
        {
            bool successful = true;
            try
            {
                // Holding DeviceCommLock keeps other users of the device service from talking to
                // the device during this exchange.
                lock( Device.Instance.DeviceCommLock )
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear( );
                    // The values are narrowed from double to float and passed in the order A, B,
                    // C, R0; assigning the property performs the write.
                    SystemState.Instance.DeviceSvc.CallendarVanDusenConstants = new Communication.VanDusenConstantsDto( (float)m_A.Value, (float)m_B.Value, (float)m_C.Value, (float)r0.Value );
                    // Clears the configuration-changed flag after this write.
                    SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag( );
                    ErrorDialog.ShowMessages( this, SystemState.Instance.DeviceSvc.Errors );
                    levelsSet = true;
                }
            }
            catch( CommunicationException ce )
            {
                successful = false;
                // Error stops the close handler from copying, and SetAndModifyColor pushes the
                // attempted values into the entity instead.
                Error = true;
                labelDeviceError.Text = GetErrorString( ce );
                Device.Instance.ProcessTempR0.SetAndModifyColor( r0 );
                Device.Instance.ProcessTempA.SetAndModifyColor( m_A );
                Device.Instance.ProcessTempB.SetAndModifyColor( m_B );
                Device.Instance.ProcessTempC.SetAndModifyColor( m_C );
            }
            return successful;
        }


        private bool ReadVanDusenConstants()
        {
            // Stays false unless the whole read finishes; on a CommunicationException the fields
            // keep their earlier values.
            bool successful = false;
            try
            {
                lock( Device.Instance.DeviceCommLock )
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear( );
                    Communication.VanDusenConstantsDto driscollDto = SystemState.Instance.DeviceSvc.CallendarVanDusenConstants;

                    r0 = driscollDto.R0;
                    m_A = driscollDto.A;
                    m_B = driscollDto.B;
                    m_C = driscollDto.C;

                    ErrorDialog.ShowMessages( this, SystemState.Instance.DeviceSvc.Errors );
                    successful = true;
                }
            }
            catch( CommunicationException ce )
            {
                labelDeviceError.Text = GetErrorString( ce );
            }
            return successful;
        }


        private bool CalculateVanDusenConstants()
        {
            bool successful = false;
            try
            {
                // Inverse of the forward conversion: A = α(1 + δ/100), B = −αδ/10⁴, C = −αβ/10⁸.
                // With α = 3.85055E-3 and δ = 1.4998, this gives A ≈ 3.9083E-3 and B ≈ −5.775E-7.
                m_A = m_Alpha + ( 0.01 * m_Alpha * m_Delta );
                m_B = -0.0001 * m_Alpha * m_Delta;
                m_C = -1e-8 * m_Alpha * m_Beta;
                successful = true;
            }
            catch( CommunicationException ce )
            {
                labelDeviceError.Text = GetErrorString( ce );
            }
            return successful;
        }


        private void CallendarVanDusenSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Copies the final values into the entity only when a write succeeded and no error was
            // flagged; cancelling earlier leaves the entity unchanged.
            if( !Error && levelsSet )
            {
                Device.Instance.ProcessTempR0.Set( r0 );
                Device.Instance.ProcessTempA.Set( m_A );
                Device.Instance.ProcessTempB.Set( m_B );
                Device.Instance.ProcessTempC.Set( m_C );
            }
        }
    }
}
