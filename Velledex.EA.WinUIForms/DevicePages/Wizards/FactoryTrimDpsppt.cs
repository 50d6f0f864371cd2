/*
 * Runs a step wizard that resets the sensor trim of one device variable and then reloads that
 * variable's trim points into the shared Device3051SMV values. The variable chosen at construction
 * fills in the prompt text. It also picks the reset call's target and which lower and upper trim
 * pair gets updated. Advancing from the prompt page calls RestoreTrimValues, which records its
 * outcome in the success field. GetNextPage reads that field to pick the done or error page, and
 * both lead to the note page.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Velledex.EA.Entities;

using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
	public class FactoryTrimDpsppt : WizardBase
	{
		/// <summary>
		/// RestoreTrimValues writes this and GetNextPage reads it straight afterwards, so the call
		/// order there makes sure it is set before it is read.
		/// </summary>
		private bool success;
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
		private DevExpress.XtraEditors.LabelControl labelMethodPrompt;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		/// <summary>
		/// Stays None when the parameterless constructor is used. In that case the switch in
		/// RestoreTrimValues matches no case.
		/// </summary>
		private readonly DeviceVariableCode deviceVariable = DeviceVariableCode.None;

		public FactoryTrimDpsppt()
		{
			InitializeComponent();

			this.FinalPages.Add(this.xtraTabPageComplete);
			this.PenultPages.Add(this.xtraTabPageNote);
		}

		public FactoryTrimDpsppt(DeviceVariableCode deviceVariable) : this()
		{
			this.deviceVariable = deviceVariable;

			// Replaces the {0} slot in "Recall {0} Sensor Trim?" with the matching resource
			// string. Codes outside these three branches leave the placeholder unformatted.
			if (deviceVariable == DeviceVariableCode.DifferentialPressure)
			{
				labelMethodPrompt.Text = string.Format(labelMethodPrompt.Text, Resources.WizardVariableDiffPressure);
			}
			else if (deviceVariable == DeviceVariableCode.StaticPressure || deviceVariable == DeviceVariableCode.StaticPressure2)
			{
				labelMethodPrompt.Text = string.Format(labelMethodPrompt.Text, Resources.WizardVariableStaticPressure);
			}
			else if (deviceVariable == DeviceVariableCode.ProcessTemperature)
			{
				labelMethodPrompt.Text = string.Format(labelMethodPrompt.Text, Resources.WizardVariableProcessTemperature);
			}
		}

		protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
		{
			if (tabControl.SelectedTabPage == this.xtraTabPageStartup)
			{
				this.RestoreTrimValues();

				if (this.success)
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

		private void RestoreTrimValues()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				lock (Device3051SMV.Instance.DeviceCommLock)
				{
					SystemState.Instance.DeviceSvc.Errors.Clear();
					SystemState.Instance.DeviceSvc.ResetDeviceVariableTrim(this.deviceVariable);
					SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();
					ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);

					// Reads the trim points back after the reset, still inside the lock, so the
					// stored lower and upper values come from the device's state right after the
					// reset.
					var limits = SystemState.Instance.DeviceSvc.GetDeviceVariableTrimPoints(this.deviceVariable);
					switch (this.deviceVariable)
					{
						// Both static pressure codes write the same StaticPress lower and upper
						// pair.
						case DeviceVariableCode.StaticPressure:
						case DeviceVariableCode.StaticPressure2:
							Device3051SMV.Instance.StaticPressLowerTrim.Set(limits.LowerTrim);
							Device3051SMV.Instance.StaticPressUpperTrim.Set(limits.UpperTrim);
							break;

						case DeviceVariableCode.DifferentialPressure:
							Device3051SMV.Instance.DiffPressLowerTrim.Set(limits.LowerTrim);
							Device3051SMV.Instance.DiffPressUpperTrim.Set(limits.UpperTrim);
							break;

						case DeviceVariableCode.ProcessTemperature:
							Device3051SMV.Instance.ProcessTempLowerTrim.Set(limits.LowerTrim);
							Device3051SMV.Instance.ProcessTempUpperTrim.Set(limits.UpperTrim);
							break;
					}

					// show any warnings
					ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);

					// Reached only when every call above has completed without a communication
					// failure.
					success = true;
				}
			}
			catch (CommunicationException eMain)
			{
				// show the error view
				this.Error = true;
				success = false;

				this.labelDeviceError.Text = this.GetErrorString(eMain);
			}
			finally
			{
				// Placed in finally so the wait cursor is reset whichever way the method exits.
				this.Cursor = Cursors.Default;
			}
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
			this.labelMethodPrompt = new DevExpress.XtraEditors.LabelControl();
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
			this.xtraTabPageStartup.Controls.Add(this.labelMethodPrompt);
			this.xtraTabPageStartup.Name = "xtraTabPageStartup";
			this.xtraTabPageStartup.Size = new System.Drawing.Size(446, 250);
			this.xtraTabPageStartup.Text = "xtraTabPageStartup";
			// 
			// labelMethodPrompt
			// 
			this.labelMethodPrompt.Location = new System.Drawing.Point(12, 12);
			this.labelMethodPrompt.Name = "labelMethodPrompt";
			this.labelMethodPrompt.Size = new System.Drawing.Size(111, 13);
			this.labelMethodPrompt.TabIndex = 2;
			this.labelMethodPrompt.Text = "Recall {0} Sensor Trim?";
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
			// FactoryTrimDpsppt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(444, 298);
			this.Name = "FactoryTrimDpsppt";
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
