/*
 * Runs a step wizard that recalls the device's analog output factory trim. Its pages run in the
 * order warning, prompt, done, error, note, complete, starting on the warning page. Advancing from
 * the prompt page calls RestoreTrimValues, which sends the recall while holding the shared device
 * lock and reports whether a communication failure occurred. GetNextPage uses that result to
 * choose the done or error page, and both of those lead to the note page.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
	public class FactoryTrimAo : WizardBase
	{
		private IContainer components = null;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
		private DevExpress.XtraEditors.LabelControl labelDeviceError;
		private DevExpress.XtraEditors.LabelControl labelControl21;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageStartup;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageDone;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;

		public FactoryTrimAo()
		{
			InitializeComponent();

			// The complete page goes into the base FinalPages list and the note page into
			// PenultPages. GetNextPage below sends both outcome pages to the note page.
			this.FinalPages.Add(this.xtraTabPageComplete);
			this.PenultPages.Add(this.xtraTabPageNote);
		}

		protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
		{
			// The recall only runs when the user moves forward off the prompt page, and it runs
			// again on each such forward step.
			if (tabControl.SelectedTabPage == this.xtraTabPageStartup)
			{
				if (this.RestoreTrimValues())
				{
					return this.xtraTabPageDone;
				}
				else
				{
					return this.xtraTabPageDeviceError;
				}
			}
			else if (tabControl.SelectedTabPage == this.xtraTabPageDone ||
				     tabControl.SelectedTabPage == this.xtraTabPageDeviceError)
			{
				return this.xtraTabPageNote;
			}
			else
			{
				return base.GetNextPage();
			}
		}

		/// <summary>
		/// Returns false only when a CommunicationException is caught. Messages the device reports
		/// go to the dialog but still count as success.
		/// </summary>
		private bool RestoreTrimValues()
		{
			this.Cursor = Cursors.WaitCursor;
			bool success = true;
			try
			{
				lock (Device3051SMV.Instance.DeviceCommLock)
				{
					// The error list is emptied first so the dialog below lists only messages
					// gathered during this recall.
					SystemState.Instance.DeviceSvc.Errors.Clear();
					SystemState.Instance.DeviceSvc.PerformAnalogOutputFactoryTrimRecall();
					SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();
					ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
				}
			}
			catch (CommunicationException eMain)
			{
				// show the error view
				success = false;

				this.Error = true;
				// The error page shows the formatted exception text in this label, which starts
				// out empty.
				this.labelDeviceError.Text = this.GetErrorString(eMain);
			}

			this.Cursor = Cursors.Default;

			return success;
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}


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
			this.xtraTabPageStartup = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageDone = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.xtraTabPageWarn.SuspendLayout();
			this.xtraTabPageNote.SuspendLayout();
			this.xtraTabPageComplete.SuspendLayout();
			this.xtraTabPageDeviceError.SuspendLayout();
			this.xtraTabPageStartup.SuspendLayout();
			this.xtraTabPageDone.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageStartup,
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
			this.labelControl3.Location = new System.Drawing.Point(12, 12);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(88, 13);
			this.labelControl3.TabIndex = 3;
			this.labelControl3.Text = "Method Complete.";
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
			this.labelDeviceError.Location = new System.Drawing.Point(12, 36);
			this.labelDeviceError.Name = "labelDeviceError";
			this.labelDeviceError.Size = new System.Drawing.Size(0, 13);
			this.labelDeviceError.TabIndex = 12;
			// 
			// labelControl21
			// 
			this.labelControl21.Location = new System.Drawing.Point(12, 12);
			this.labelControl21.Name = "labelControl21";
			this.labelControl21.Size = new System.Drawing.Size(71, 13);
			this.labelControl21.TabIndex = 11;
			this.labelControl21.Text = "Error Occurred";
			// 
			// xtraTabPageStartup
			// 
			this.xtraTabPageStartup.Controls.Add(this.labelControl4);
			this.xtraTabPageStartup.Name = "xtraTabPageStartup";
			this.xtraTabPageStartup.Size = new System.Drawing.Size(446, 250);
			this.xtraTabPageStartup.Text = "xtraTabPageStartup";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(12, 12);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(92, 13);
			this.labelControl4.TabIndex = 2;
			this.labelControl4.Text = "Recall Analog Trim?";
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
			this.labelControl5.Location = new System.Drawing.Point(12, 12);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(170, 13);
			this.labelControl5.TabIndex = 2;
			this.labelControl5.Text = "Restoration of trim values complete";
			// 
			// FactoryTrimAo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(444, 298);
			this.Name = "FactoryTrimAo";
			this.Text = "Recall Factory Trim";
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
			this.xtraTabPageStartup.ResumeLayout(false);
			this.xtraTabPageStartup.PerformLayout();
			this.xtraTabPageDone.ResumeLayout(false);
			this.xtraTabPageDone.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
