/*
 * Walks the user through restoring the device's default Callendar-Van Dusen constants as a
 * tab-page wizard built on WizardBase. GetNextPage handles the Recall, Done and DeviceError pages
 * itself and leaves every other transition to the base class. On the Recall page it asks the
 * device service to recall the defaults under the device communication lock. It then reads the
 * constants back into the shared Device3051SMV entity and shows Done. A communication failure
 * shows DeviceError with the exception text instead, and both Done and DeviceError lead on to the
 * Note page.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    public partial class ResetToDefaults : WizardBase
    {
        public ResetToDefaults()
        {
            InitializeComponent();

            // Registers the closing pages with the base wizard's lists; how they are treated is
            // left to WizardBase.
            this.FinalPages.Add(this.xtraTabPageComplete);
            this.PenultPages.Add(this.xtraTabPageNote);
            this.PenultPages.Add(this.xtraTabPageDone);
        }

        protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
        {
            if (this.tabControl.SelectedTabPage == this.xtraTabPageRecall)
            {
                if (RecallDefaultConstants())
                {
                    // The read-back runs only after a successful recall. If it fails, it only
                    // fills the error label, and the wizard still moves to Done.
                    ReadVanDusenConstants();
                    // The button reads OK only while Done is shown and is set back to its usual
                    // text when the user leaves Done.
                    this.buttonNext.Text = "OK";
                    return this.xtraTabPageDone;
                }
                else
                    return this.xtraTabPageDeviceError;
            }
            else if (this.tabControl.SelectedTabPage == this.xtraTabPageDone || this.tabControl.SelectedTabPage == this.xtraTabPageDeviceError)
            {
                if (this.tabControl.SelectedTabPage == this.xtraTabPageDone)
                {
                    this.buttonNext.Text = "Next >";
                }

                return this.xtraTabPageNote;
            }
            else
                return base.GetNextPage();
        }

        /// <summary>
        /// Recalls the default constants.
        /// </summary>
        /// <returns>True if constants were recalled.</returns>
        private bool RecallDefaultConstants()
        {
            this.Cursor = Cursors.WaitCursor;
            bool retVal = false;

            try
            {
                // The three service calls and the error display run in this order under the shared
                // device communication lock. Clearing first means the dialog lists only messages
                // raised by this recall.
                lock (Entities.Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    SystemState.Instance.DeviceSvc.RecallDefaultCallendarVanDusenConstants();
                    SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();

                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);

                    // Messages the service records are shown but do not change the result; only a
                    // CommunicationException makes this return false.
                    retVal = true;
                }
            }
            catch (Entities.CommunicationException comEx)
			{
				// Sets the base wizard's Error flag and puts the exception text on the DeviceError
				// page that GetNextPage switches to.
				Error = true;
				labelDeviceError.Text = GetErrorString(comEx);
			}

            this.Cursor = Cursors.Default;
            return retVal;
        }

        /// <summary>
        /// Read the device for the updated callendar van dusen constants
        /// </summary>
        private void ReadVanDusenConstants()
        {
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
                }
            }
			catch (Entities.CommunicationException comEx)
			{
				labelDeviceError.Text = GetErrorString(comEx);
			}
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
            this.xtraTabPageWarn = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNote = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageComplete = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDeviceError = new DevExpress.XtraTab.XtraTabPage();
            this.labelDeviceError = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageRecall = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDone = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageWarn.SuspendLayout();
            this.xtraTabPageNote.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.xtraTabPageRecall.SuspendLayout();
            this.xtraTabPageDone.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageRecall,
            this.xtraTabPageDone,
            this.xtraTabPageDeviceError,
            this.xtraTabPageNote,
            this.xtraTabPageComplete});
            // 
            // xtraTabPageWarn
            // 
            this.xtraTabPageWarn.Controls.Add(this.labelControl1);
            this.xtraTabPageWarn.Name = "xtraTabPageWarn";
            this.xtraTabPageWarn.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageWarn.Text = "xtraTabPageWarn";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(263, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "WARN-Loop should be removed from automatic control";
            // 
            // xtraTabPageNote
            // 
            this.xtraTabPageNote.Controls.Add(this.labelControl2);
            this.xtraTabPageNote.Name = "xtraTabPageNote";
            this.xtraTabPageNote.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageNote.Text = "xtraTabPageNote";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(236, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "NOTE-Loop may be returned to automatic control";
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
            labelDeviceError.TabIndex = 12;
            // 
            // labelControl21
            // 
            labelControl21.Location = new System.Drawing.Point(12, 12);
            labelControl21.Name = "labelControl21";
            labelControl21.Size = new System.Drawing.Size(71, 13);
            labelControl21.TabIndex = 11;
            labelControl21.Text = "Error Occurred";
            // 
            // xtraTabPageRecall
            // 
            this.xtraTabPageRecall.Controls.Add(this.labelControl4);
            this.xtraTabPageRecall.Name = "xtraTabPageRecall";
            this.xtraTabPageRecall.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageRecall.Text = "xtraTabPageRecall";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(12, 12);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(223, 13);
            labelControl4.TabIndex = 4;
            labelControl4.Text = "Recall default Callendar-Van Dusen constants?";
            // 
            // xtraTabPageDone
            // 
            this.xtraTabPageDone.Controls.Add(this.labelControl5);
            this.xtraTabPageDone.Name = "xtraTabPageDone";
            this.xtraTabPageDone.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageDone.Text = "xtraTabPageDone";
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(12, 12);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(268, 13);
            labelControl5.TabIndex = 5;
            labelControl5.Text = "Restoration of Callendar-Van Dusen constants complete";
            // 
            // ResetToDefaults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 298);
            this.Name = "ResetToDefaults";
            this.Text = "Reset To IEC 751 Defaults";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPageWarn.ResumeLayout(false);
            this.xtraTabPageWarn.PerformLayout();
            this.xtraTabPageNote.ResumeLayout(false);
            this.xtraTabPageNote.PerformLayout();
            this.xtraTabPageComplete.ResumeLayout(false);
            this.xtraTabPageComplete.PerformLayout();
            this.xtraTabPageDeviceError.ResumeLayout(false);
            this.xtraTabPageDeviceError.PerformLayout();
            this.xtraTabPageRecall.ResumeLayout(false);
            this.xtraTabPageRecall.PerformLayout();
            this.xtraTabPageDone.ResumeLayout(false);
            this.xtraTabPageDone.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
