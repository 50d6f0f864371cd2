/*
 * Reads the Callendar-Van Dusen constants from the device and shows R0 together with alpha, beta
 * and delta derived from them, as a short wizard. Once the form is shown it leaves the Reading
 * page without user input. ReadVanDusenConstants copies the device values into the shared
 * Device3051SMV entity, and CalculateAlphaBetaDelta reads them back from there to fill the
 * ShowValues labels. If either step hits a communication failure, the DeviceError page shows the
 * exception text and the next step leads to Complete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    public partial class ViewCoefficients : WizardBase
    {
        public ViewCoefficients()
        {
            InitializeComponent();

            this.FinalPages.Add(this.xtraTabPageComplete);
            this.FinalPages.Add(this.xtraTabPageShowValues);
        }

        protected override void OnShown(EventArgs e)
        {
            // Update paints the form synchronously, so the Reading page's note is visible before
            // the blocking device read in GetNextPage.
            Update();
            tabControl.SelectedTabPage = GetNextPage();
        }

        protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
        {
            if (this.tabControl.SelectedTabPage == this.xtraTabPageReading)
            {
                // The && means the calculation runs only when the read succeeded.
                if (ReadVanDusenConstants() && CalculateAlphaBetaDelta())
                    return this.xtraTabPageShowValues;
                else
                    return this.xtraTabPageDeviceError;
            }
            else if (this.tabControl.SelectedTabPage == this.xtraTabPageDeviceError)
            {
                return this.xtraTabPageComplete;
            }
            else
                return base.GetNextPage();
        }

        /// <summary>
        /// Calculates alpha, beta and delta from the Callendar-Van Dusen constants.
        /// </summary>
        private bool CalculateAlphaBetaDelta()
        {
            bool retVal = false;
            try
            {
                double? R0 = Entities.Device3051SMV.Instance.ProcessTempR0.Value;
                double? A = Entities.Device3051SMV.Instance.ProcessTempA.Value;
                double? B = Entities.Device3051SMV.Instance.ProcessTempB.Value;
                double? C = Entities.Device3051SMV.Instance.ProcessTempC.Value;

                // Calculate Alpha, Beta, Delta
                double? alpha = A + 100 * B;
                // alpha = A + 100B, beta = -1e8·C/alpha, delta = -1e4·B/alpha. For example A =
                // 3.9083e-3, B = -5.775e-7 and C = -4.183e-12 give alpha = 3.85055e-3, beta ≈
                // 0.108634 and delta ≈ 1.499786. A null input makes every result that uses it
                // null. An alpha of 0 yields infinity or NaN rather than an exception.
                double? beta = -100000000 * C / alpha;
                double? delta = -10000 * B / alpha;

                // show the values; display them in a more friendly format
                this.labelR0Value.Text = String.Format("{0:F3}", R0);
                // E keeps the default six decimals, so the example alpha shows as 3.850550E-003; a
                // null value formats as an empty string.
                this.labelAlphaValue.Text = String.Format("{0:E}", alpha);
                this.labelBetaValue.Text = String.Format("{0:F6}", beta);
                this.labelDeltaValue.Text = String.Format("{0:F6}", delta);

                // Reaching here counts as success even when some values were null.
                retVal = true;
            }
            catch (Entities.CommunicationException comEx)
            {
                labelDeviceError.Text = GetErrorString(comEx);
            }

            return retVal;
        }


        /// <summary>
        /// Read the device for the updated callendar van dusen constants
        /// </summary>
        private bool ReadVanDusenConstants()
        {
            bool retVal = false;
            try
            {
                lock (Entities.Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    Communication.VanDusenConstantsDto consts = SystemState.Instance.DeviceSvc.CallendarVanDusenConstants;
                    Entities.Device3051SMV.Instance.ProcessTempR0.Set(consts.R0);
                    Entities.Device3051SMV.Instance.ProcessTempA.Set(consts.A);
                    Entities.Device3051SMV.Instance.ProcessTempB.Set(consts.B);
                    Entities.Device3051SMV.Instance.ProcessTempC.Set(consts.C);

                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                    // Errors collected by the service are only displayed; success here just means
                    // no CommunicationException was thrown.
                    retVal = true;
                }
            }
			catch (Entities.CommunicationException comEx)
			{
				labelDeviceError.Text = GetErrorString(comEx);
			}

            return retVal;
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabPageComplete = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDeviceError = new DevExpress.XtraTab.XtraTabPage();
            this.labelDeviceError = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageShowValues = new DevExpress.XtraTab.XtraTabPage();
            this.labelDeltaValue = new DevExpress.XtraEditors.LabelControl();
            this.labelDelta = new DevExpress.XtraEditors.LabelControl();
            this.labelBetaValue = new DevExpress.XtraEditors.LabelControl();
            this.labelBeta = new DevExpress.XtraEditors.LabelControl();
            this.labelAlphaValue = new DevExpress.XtraEditors.LabelControl();
            this.labelAlpha = new DevExpress.XtraEditors.LabelControl();
            this.labelR0Value = new DevExpress.XtraEditors.LabelControl();
            this.labelR0 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageReading = new DevExpress.XtraTab.XtraTabPage();
            this.labelNote = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.xtraTabPageShowValues.SuspendLayout();
            this.xtraTabPageReading.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.xtraTabPageReading;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageReading,
            this.xtraTabPageShowValues,
            this.xtraTabPageDeviceError,
            this.xtraTabPageComplete});
            // 
            // xtraTabPageComplete
            // 
            this.xtraTabPageComplete.Controls.Add(this.labelControl3);
            this.xtraTabPageComplete.Name = "xtraTabPageComplete";
            this.xtraTabPageComplete.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageComplete.Text = "xtraTabPageComplete";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(12, 12);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(88, 13);
            labelControl3.TabIndex = 3;
            labelControl3.Text = "Method Complete.";
            // 
            // xtraTabPageDeviceError
            // 
            this.xtraTabPageDeviceError.Controls.Add(this.labelDeviceError);
            this.xtraTabPageDeviceError.Controls.Add(this.labelControl21);
            this.xtraTabPageDeviceError.Name = "xtraTabPageDeviceError";
            this.xtraTabPageDeviceError.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageDeviceError.Text = "xtraTabPageDeviceError";
            // 
            // labelDeviceError
            // 
            labelDeviceError.Location = new System.Drawing.Point(12, 36);
            labelDeviceError.Name = "labelDeviceError";
            labelDeviceError.Size = new System.Drawing.Size(0, 13);
            labelDeviceError.TabIndex = 10;
            // 
            // labelControl21
            // 
            labelControl21.Location = new System.Drawing.Point(12, 12);
            labelControl21.Name = "labelControl21";
            labelControl21.Size = new System.Drawing.Size(71, 13);
            labelControl21.TabIndex = 9;
            labelControl21.Text = "Error Occurred";
            // 
            // xtraTabPageShowValues
            // 
            this.xtraTabPageShowValues.Controls.Add(this.labelDeltaValue);
            this.xtraTabPageShowValues.Controls.Add(this.labelDelta);
            this.xtraTabPageShowValues.Controls.Add(this.labelBetaValue);
            this.xtraTabPageShowValues.Controls.Add(this.labelBeta);
            this.xtraTabPageShowValues.Controls.Add(this.labelAlphaValue);
            this.xtraTabPageShowValues.Controls.Add(this.labelAlpha);
            this.xtraTabPageShowValues.Controls.Add(this.labelR0Value);
            this.xtraTabPageShowValues.Controls.Add(this.labelR0);
            this.xtraTabPageShowValues.Name = "xtraTabPageShowValues";
            this.xtraTabPageShowValues.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageShowValues.Text = "xtraTabPageShowValues";
            // 
            // labelDeltaValue
            // 
            this.labelDeltaValue.Location = new System.Drawing.Point(48, 67);
            this.labelDeltaValue.Name = "labelDeltaValue";
            this.labelDeltaValue.Size = new System.Drawing.Size(16, 13);
            this.labelDeltaValue.TabIndex = 10;
            this.labelDeltaValue.Text = "n/a";
            // 
            // labelDelta
            // 
            this.labelDelta.Location = new System.Drawing.Point(12, 67);
            this.labelDelta.Name = "labelDelta";
            this.labelDelta.Size = new System.Drawing.Size(10, 13);
            this.labelDelta.TabIndex = 9;
            this.labelDelta.Text = "δ:";
            // 
            // labelBetaValue
            // 
            this.labelBetaValue.Location = new System.Drawing.Point(48, 48);
            this.labelBetaValue.Name = "labelBetaValue";
            this.labelBetaValue.Size = new System.Drawing.Size(16, 13);
            this.labelBetaValue.TabIndex = 10;
            this.labelBetaValue.Text = "n/a";
            // 
            // labelBeta
            // 
            this.labelBeta.Location = new System.Drawing.Point(12, 48);
            this.labelBeta.Name = "labelBeta";
            this.labelBeta.Size = new System.Drawing.Size(10, 13);
            this.labelBeta.TabIndex = 9;
            this.labelBeta.Text = "β:";
            // 
            // labelAlphaValue
            // 
            this.labelAlphaValue.Location = new System.Drawing.Point(48, 29);
            this.labelAlphaValue.Name = "labelAlphaValue";
            this.labelAlphaValue.Size = new System.Drawing.Size(16, 13);
            this.labelAlphaValue.TabIndex = 10;
            this.labelAlphaValue.Text = "n/a";
            // 
            // labelAlpha
            // 
            labelAlpha.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelAlpha.Location = new System.Drawing.Point(12, 29);
            this.labelAlpha.Name = "labelAlpha";
            this.labelAlpha.Size = new System.Drawing.Size(10, 13);
            this.labelAlpha.TabIndex = 9;
            this.labelAlpha.Text = "α:";
            // 
            // labelR0Value
            // 
            this.labelR0Value.Location = new System.Drawing.Point(48, 10);
            this.labelR0Value.Name = "labelR0Value";
            this.labelR0Value.Size = new System.Drawing.Size(16, 13);
            this.labelR0Value.TabIndex = 10;
            this.labelR0Value.Text = "n/a";
            // 
            // labelR0
            // 
            this.labelR0.Location = new System.Drawing.Point(12, 10);
            this.labelR0.Name = "labelR0";
            this.labelR0.Size = new System.Drawing.Size(17, 13);
            this.labelR0.TabIndex = 9;
            this.labelR0.Text = "R0:";
            // 
            // xtraTabPageReading
            // 
            this.xtraTabPageReading.Controls.Add(this.labelNote);
            this.xtraTabPageReading.Name = "xtraTabPageReading";
            this.xtraTabPageReading.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageReading.Text = "xtraTabPage1";
            // 
            // labelNote
            // 
            this.labelNote.Location = new System.Drawing.Point(12, 10);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(176, 13);
            this.labelNote.TabIndex = 12;
            this.labelNote.Text = "Reading actual values from device...";
            // 
            // ViewCoefficients
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 298);
            this.Name = "ViewCoefficients";
            this.Text = "View Alpha, beta, Delta Values";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPageComplete.ResumeLayout(false);
            this.xtraTabPageComplete.PerformLayout();
            this.xtraTabPageDeviceError.ResumeLayout(false);
            this.xtraTabPageDeviceError.PerformLayout();
            this.xtraTabPageShowValues.ResumeLayout(false);
            this.xtraTabPageShowValues.PerformLayout();
            this.xtraTabPageReading.ResumeLayout(false);
            this.xtraTabPageReading.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
