/*
 * A wizard that makes a device simulate one variable (differential pressure, static pressure or
 * process temperature) at a fixed value and status, and later returns it to normal output. The
 * constructor binds the unit list for that variable and preselects the device's current unit. It
 * also binds the status list used by both device commands. GetNextPage moves from unit choice to
 * value entry to status choice and apply, then to the original-output step. Each device call holds
 * the device communication lock and clears the service's error list first, and any failure writes
 * labelDeviceError and routes to the error page.
 */
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using System;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
	public class FixedVariableValue : WizardBase
	{
		#region Fields
		/// <summary>
		/// Set only by the constructor that takes a code; it selects which variable both device
		/// commands target.
		/// </summary>
		readonly DeviceVariableCode deviceVariableCode;
		System.ComponentModel.IContainer components = null;
		DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
		DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
		DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
		DevExpress.XtraEditors.LabelControl labelControl1;
		DevExpress.XtraEditors.LabelControl labelControl2;
		DevExpress.XtraEditors.LabelControl labelControl3;
		DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
		DevExpress.XtraEditors.LabelControl labelDeviceError;
		DevExpress.XtraEditors.LabelControl labelControl21;
		DevExpress.XtraTab.XtraTabPage xtraTabPageSelectUnit;
		DevExpress.XtraTab.XtraTabPage xtraTabPageEnterValue;
		DevExpress.XtraTab.XtraTabPage xtraTabPageChooseStatus;
		DevExpress.XtraTab.XtraTabPage xtraTabPageShowValue;
		DevExpress.XtraTab.XtraTabPage xtraTabPageOriginalOutput;
		DevExpress.XtraEditors.LabelControl labelControl15;
		DevExpress.XtraEditors.LabelControl labelFixedValueWithUnit;
		WinUIControls.EATextEdit textValue;
		DevExpress.XtraEditors.LabelControl labelUnit;
		DevExpress.XtraEditors.LabelControl labelControl5;
		/// <summary>
		/// Display name of the variable, passed as {0} to the summary label; it stays null if the
		/// code matches none of the three branches.
		/// </summary>
		readonly string deviceVariableCodeString;
		DevExpress.XtraEditors.LabelControl labelControl6;
		DevExpress.XtraEditors.LabelControl labelControl7;
		private System.Windows.Forms.ComboBox comboBoxUnit;
		private System.Windows.Forms.ComboBox comboBoxStatus;
		#endregion Fields

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public FixedVariableValue() : base()
		{
			// Must run before the page lists below, since the page fields are created inside it.
			InitializeComponent();

			// Pages listed here are treated by the base wizard as end pages; the penultimate list
			// includes the value page so the user can stop there.
			FinalPages.Add(xtraTabPageComplete);
			PenultPages.Add(xtraTabPageNote);
			PenultPages.Add(xtraTabPageShowValue);
			PenultPages.Add(xtraTabPageOriginalOutput);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="deviceVariableCode"></param>
		public FixedVariableValue(DeviceVariableCode deviceVariableCode) : this()
		{
			this.deviceVariableCode = deviceVariableCode;

			// Each branch binds the unit list that matches the variable; a code outside the three
			// leaves the unit combo unbound.
			if (deviceVariableCode == DeviceVariableCode.DiffPressure)
			{
				this.comboBoxUnit.DataSource = DeviceGuiHelpers.Instance.DiffPressUnits;
				// Items expose First as the shown text and Second as the selected value passed on
				// to the device command.
				this.comboBoxUnit.DisplayMember = "First";
				this.comboBoxUnit.ValueMember = "Second";

				// The data source is assigned a second time here; the selected value below depends
				// on the display and value members already being set.
				comboBoxUnit.DataSource = DeviceGuiHelpers.Instance.DiffPressUnits;
				if (Device3051SMV.Instance.DiffPressUnitCode.Value == null)
				{
					// With no unit known on the device the list starts with nothing selected, and
					// UseSelectedUnit then rejects the step until the user picks one.
					comboBoxUnit.SelectedIndex = -1;
				} else
				{
					comboBoxUnit.SelectedValue = Device3051SMV.Instance.DiffPressUnitCode.Value;
				}

				this.deviceVariableCodeString = Resources.WizardVariableDiffPressure;
			}
			else if (deviceVariableCode == DeviceVariableCode.StaticPressure)
			{
				// Here the data source is bound once, after which the current static-pressure
				// unit, if known, is preselected.
				this.comboBoxUnit.DataSource = DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits;
				this.comboBoxUnit.DisplayMember = "First";
				this.comboBoxUnit.ValueMember = "Second";

				if (Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value == null)
				{
					comboBoxUnit.SelectedIndex = -1;
				} else
				{
					comboBoxUnit.SelectedValue = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value;
				}

				this.deviceVariableCodeString = Resources.WizardVariableStaticPressure;
			}
			else if (deviceVariableCode == DeviceVariableCode.ProcessTemp)
			{
				// Same pattern for temperature: bind the list, then preselect the device's current
				// unit or clear the selection.
				this.comboBoxUnit.DataSource = DeviceGuiHelpers.Instance.ProcessTempUnits;
				this.comboBoxUnit.DisplayMember = "First";
				this.comboBoxUnit.ValueMember = "Second";

				if (Device3051SMV.Instance.ProcessTempUnitCode.Value == null)
				{
					comboBoxUnit.SelectedIndex = -1;
				} else
				{
					comboBoxUnit.SelectedValue = Device3051SMV.Instance.ProcessTempUnitCode.Value;
				}

				this.deviceVariableCodeString = Resources.WizardVariableProcessTemperature;
			}

			// Bound for every variable; the selected Second value is cast to DeviceVariableStatus
			// in both ApplyFixedValue and SetToOriginalOutput.
			this.comboBoxStatus.DataSource = DeviceGuiHelpers.Instance.DeviceVariableStatuses;
			this.comboBoxStatus.DisplayMember = "First";
			this.comboBoxStatus.ValueMember = "Second";
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Pages not tested here, such as the warning, value and note pages, fall through to the
		/// base implementation to choose what follows.
		/// </summary>
		protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
		{
			// Each step validates or talks to the device before moving on, and any failure routes
			// to the error page, which then leads to the note page so the loop can be returned to
			// control.
			if (tabControl.SelectedTabPage == xtraTabPageSelectUnit)
			{
				if (UseSelectedUnit())
				{
					return xtraTabPageEnterValue;
				} else
				{
					return xtraTabPageDeviceError;
				}
			} else if (tabControl.SelectedTabPage == xtraTabPageEnterValue)
			{
				// On failure the parse message is already in labelDeviceError, so the error page
				// shows why the value was refused.
				bool success = CheckEnteredValue();
				if (success)
				{
					// Focus is set on the value box although the next page is the status page.
					textValue.Focus();
					return xtraTabPageChooseStatus;
				} else
				{
					return xtraTabPageDeviceError;
				}
			} else if (tabControl.SelectedTabPage == xtraTabPageChooseStatus)
			{
				if (ApplyFixedValue())
				{
					return xtraTabPageShowValue;
				} else
				{
					return xtraTabPageDeviceError;
				}
			} else if (tabControl.SelectedTabPage == xtraTabPageOriginalOutput)
			{
				if (SetToOriginalOutput())
				{
					return xtraTabPageNote;
				} else
				{
					return xtraTabPageDeviceError;
				}
			} else if (tabControl.SelectedTabPage == xtraTabPageDeviceError)
			{
				// The error page never leads back into the steps; it always moves on to the note
				// page.
				return xtraTabPageNote;
			}

			return base.GetNextPage();
		}

		/// <summary>
		/// Returns true when a unit item is selected; labelUnit is overwritten even when the check
		/// fails.
		/// </summary>
		private bool UseSelectedUnit()
		{
			// The chosen unit text is copied now because the value and summary pages show it
			// later.
			labelUnit.Text = comboBoxUnit.Text;
			return comboBoxUnit.SelectedValue != null;
		}

		/// <summary>
		/// Only FormatException is caught, so text such as "abc" shows its parse message while
		/// "12.5" passes.
		/// </summary>
		private bool CheckEnteredValue()
		{
			bool success = false;

			try
			{
				// Only the parse is checked here; the number itself is not kept.
				float.Parse(textValue.Text);
				success = true;
			}
			catch (FormatException x)
			{
				labelDeviceError.Text = x.Message;
			}

			return success;
		}

		private bool ApplyFixedValue()
		{
			// The wait cursor covers the device round trip and is reset on every return path
			// below.
			Cursor = Cursors.WaitCursor;

			bool success = false;
			try
			{
				// A missing status stops the apply without showing an error message, but still
				// routes to the error page.
				if (comboBoxStatus.SelectedValue == null)
				{
					// The trailing cursor reset is skipped by this early return, so it is done
					// here first.
					Cursor = Cursors.Default;
					return false;
				}

				// The value is parsed again here as a double so the same number feeds both the
				// device call (cast to float) and the summary label; CheckEnteredValue only proved
				// it parses as a float.
				double value = double.Parse(textValue.Text);
				lock (Device3051SMV.Instance.DeviceCommLock)
				{
					// Errors are cleared inside the lock so the dialog below shows only what this
					// one command reported.
					SystemState.Instance.DeviceSvc.Errors.Clear();
					// The unit combo's value is unboxed as a byte, so the unit list's "Second"
					// member must hold a byte.
					var units = new UnitsCode { Unit = (byte)comboBoxUnit.SelectedValue };

					// SimulateDeviceVariable takes the unit byte, the value narrowed to float and
					// the status; for example 12.5 typed in is sent as 12.5f.
					SystemState.Instance.DeviceSvc.SetDeviceVariable(deviceVariableCode, DeviceVariableCommandCode.SimulateDeviceVariable,
						units, (float)value, (DeviceVariableStatus)comboBoxStatus.SelectedValue);

					success = true;

					// Device-reported errors do not throw; success stays true and the wizard still
					// moves to the value page after the dialog.
					ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
				}
				// Format overwrites the template in place, so {0}, {1} and {2} are gone after the
				// first success; a second pass would show the earlier text unchanged. Example:
				// "{0} fixed at: {1} {2}" becomes the variable name, then 12.5, then the unit
				// text.
				labelFixedValueWithUnit.Text = string.Format(labelFixedValueWithUnit.Text, deviceVariableCodeString, value, labelUnit.Text);
			}
			catch (FormatException x)
			{
				Error = true;
				labelDeviceError.Text = x.Message;
			}
			catch (CommunicationException x)
			{
				Error = true;
				// The error page shows the text GetErrorString builds from the communication
				// exception.
				labelDeviceError.Text = GetErrorString(x);
			}

			Cursor = Cursors.Default;
			// False when any catch ran before success was set, which sends GetNextPage to the
			// error page.
			return success;
		}

		/// <summary>
		/// Sends the CurrentOutput command for the same variable under the same lock, taking the
		/// device out of the simulated value.
		/// </summary>
		private bool SetToOriginalOutput()
		{
			Cursor = Cursors.WaitCursor;
			bool success = false;

			try
			{
				lock (Device3051SMV.Instance.DeviceCommLock)
				{
					SystemState.Instance.DeviceSvc.Errors.Clear();
					// The same status chosen for the simulated value is sent back with the return
					// to normal output; the units and 0.0 are placeholders for this command.
					SystemState.Instance.DeviceSvc.SetDeviceVariable(deviceVariableCode, DeviceVariableCommandCode.CurrentOutput,
						new UnitsCode(), 0.0f, (DeviceVariableStatus)comboBoxStatus.SelectedValue);
					success = true;

					ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
				}
			}
			catch (CommunicationException x)
			{
				// Only communication failures are caught here; the label text feeds the error page
				// that GetNextPage selects on a false result.
				labelDeviceError.Text = GetErrorString(x);
			}

			Cursor = Cursors.Default;
			return success;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on explicit disposal, not when called from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.xtraTabPageSelectUnit = new DevExpress.XtraTab.XtraTabPage();
			this.comboBoxUnit = new System.Windows.Forms.ComboBox();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageEnterValue = new DevExpress.XtraTab.XtraTabPage();
			this.textValue = new Velledex.EA.WinUIControls.EATextEdit();
			this.labelUnit = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageChooseStatus = new DevExpress.XtraTab.XtraTabPage();
			this.comboBoxStatus = new System.Windows.Forms.ComboBox();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageShowValue = new DevExpress.XtraTab.XtraTabPage();
			this.labelFixedValueWithUnit = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPageOriginalOutput = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.xtraTabPageWarn.SuspendLayout();
			this.xtraTabPageNote.SuspendLayout();
			this.xtraTabPageComplete.SuspendLayout();
			this.xtraTabPageDeviceError.SuspendLayout();
			this.xtraTabPageSelectUnit.SuspendLayout();
			this.xtraTabPageEnterValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).BeginInit();
			this.xtraTabPageChooseStatus.SuspendLayout();
			this.xtraTabPageShowValue.SuspendLayout();
			this.xtraTabPageOriginalOutput.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageSelectUnit,
            this.xtraTabPageEnterValue,
            this.xtraTabPageChooseStatus,
            this.xtraTabPageShowValue,
            this.xtraTabPageOriginalOutput,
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
            // xtraTabPageSelectUnit
            // 
            this.xtraTabPageSelectUnit.Controls.Add(this.comboBoxUnit);
            this.xtraTabPageSelectUnit.Controls.Add(this.labelControl15);
            this.xtraTabPageSelectUnit.Name = "xtraTabPageSelectUnit";
            this.xtraTabPageSelectUnit.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSelectUnit.Text = "xtraTabPageSelectUnit";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Location = new System.Drawing.Point(12, 31);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(150, 21);
            this.comboBoxUnit.TabIndex = 11;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(12, 12);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(162, 13);
            this.labelControl15.TabIndex = 9;
            this.labelControl15.Text = "Select the units of the fixed value";
            // 
            // xtraTabPageEnterValue
            // 
            this.xtraTabPageEnterValue.Controls.Add(this.textValue);
            this.xtraTabPageEnterValue.Controls.Add(this.labelUnit);
            this.xtraTabPageEnterValue.Controls.Add(this.labelControl5);
            this.xtraTabPageEnterValue.Name = "xtraTabPageEnterValue";
            this.xtraTabPageEnterValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageEnterValue.Text = "xtraTabPageEnterValue";
            // 
            // textValue
            // 
            this.textValue.Location = new System.Drawing.Point(12, 31);
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(150, 20);
            this.textValue.TabIndex = 16;
            // 
            // labelUnit
            // 
            this.labelUnit.Location = new System.Drawing.Point(168, 34);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(16, 13);
            this.labelUnit.TabIndex = 15;
            this.labelUnit.Text = "n/a";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 12);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(101, 13);
            this.labelControl5.TabIndex = 14;
            this.labelControl5.Text = "Enter the fixed value";
            // 
            // xtraTabPageChooseStatus
            // 
            this.xtraTabPageChooseStatus.Controls.Add(this.comboBoxStatus);
            this.xtraTabPageChooseStatus.Controls.Add(this.labelControl6);
            this.xtraTabPageChooseStatus.Name = "xtraTabPageChooseStatus";
            this.xtraTabPageChooseStatus.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageChooseStatus.Text = "xtraTabPageChooseStatus";
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Location = new System.Drawing.Point(12, 31);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(150, 21);
            this.comboBoxStatus.TabIndex = 12;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(129, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Choose the variable status";
            // 
            // xtraTabPageShowValue
            // 
            this.xtraTabPageShowValue.Controls.Add(this.labelFixedValueWithUnit);
            this.xtraTabPageShowValue.Name = "xtraTabPageShowValue";
            this.xtraTabPageShowValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageShowValue.Text = "xtraTabPageShowValue";
            // 
            // labelFixedValueWithUnit
            // 
            this.labelFixedValueWithUnit.Location = new System.Drawing.Point(12, 12);
            this.labelFixedValueWithUnit.Name = "labelFixedValueWithUnit";
            this.labelFixedValueWithUnit.Size = new System.Drawing.Size(98, 13);
            this.labelFixedValueWithUnit.TabIndex = 11;
            this.labelFixedValueWithUnit.Text = "{0} fixed at: {1} {2}";
            // 
            // xtraTabPageOriginalOutput
            // 
            this.xtraTabPageOriginalOutput.Controls.Add(this.labelControl7);
            this.xtraTabPageOriginalOutput.Name = "xtraTabPageOriginalOutput";
            this.xtraTabPageOriginalOutput.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageOriginalOutput.Text = "xtraTabPageOriginalOutput";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 12);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(253, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "Pushing NEXT will return the device to original output";
            // 
            // FixedVariableValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 298);
            this.Name = "FixedVariableValue";
            this.Text = "Fixed Variable Value";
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
            this.xtraTabPageSelectUnit.ResumeLayout(false);
            this.xtraTabPageSelectUnit.PerformLayout();
            this.xtraTabPageEnterValue.ResumeLayout(false);
            this.xtraTabPageEnterValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).EndInit();
            this.xtraTabPageChooseStatus.ResumeLayout(false);
            this.xtraTabPageChooseStatus.PerformLayout();
            this.xtraTabPageShowValue.ResumeLayout(false);
            this.xtraTabPageShowValue.PerformLayout();
            this.xtraTabPageOriginalOutput.ResumeLayout(false);
            this.xtraTabPageOriginalOutput.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion Methods
	}
}
