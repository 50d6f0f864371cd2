/*
 * A wizard form that walks the user through changing the device's totalizer maximum. GetNextPage
 * drives every step: read the current values, pick a unit, enter and write the new value, then
 * show the result. Each step helper returns a success flag that chooses between the next page and
 * the shared error page, whose label the failing step fills in. The unit chosen on one page is
 * kept in m_unitCode and used by the later write, so unit selection must come before the write.
 * Closing the form re-reads the maximum from the device unless a write failed.
 */
using Velledex.EA.Entities;
using Velledex.EA.Communication;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    using DevExpress.XtraEditors;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for SetTotalizerMaxValue.
    /// </summary>
    public class SetTotalizerMaxValue : WizardBase
    {
        /// <summary>
        /// The unit that the user selected to configure this device with.
        /// </summary>
        private int m_unitCode;
        /// <summary>
        /// Required designer variable.
        /// </summary>

        #region Controls
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The tab pages are added to tabControl in this order: warn, current values, select unit,
        /// enter value, show value, device error, note, complete. GetNextPage replaces that order
        /// at each branch it handles.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCurrentValues;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSelectUnit;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageEnterValue;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageShowValue;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelCurrentMaxValue;
        private DevExpress.XtraEditors.LabelControl labelCurrentTotalizedValue;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private WinUIControls.EATextEdit textNewMaxValue;
        private DevExpress.XtraEditors.LabelControl labelNewValuesUnit;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelNewValueSet;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Shared by the read, write and refresh steps, which each write the message here before
        /// the wizard moves to the error page.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelDeviceError;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private ComboBox comboBoxUnits;
        #endregion

        /// <summary>
        /// <see cref="SetTotalizerMaxValue"/> constructor.
        /// </summary>
        public SetTotalizerMaxValue()
        {
            InitializeComponent();
            FinalPages.Add(xtraTabPageComplete);
            PenultPages.Add(xtraTabPageNote);

            // The items are bound by their First (display text) and Second (value) properties, and
            // the combo is preselected with the device's current unit code. UseSelectedUnit later
            // rejects a null SelectedValue.
            comboBoxUnits.DataSource = DeviceGuiHelpers.Instance.TotalizerUnits;
            comboBoxUnits.DisplayMember = "First";
            comboBoxUnits.ValueMember = "Second";
            comboBoxUnits.SelectedValue = Device3051SMV.Instance.TotalizerUnitCode.Value;
        }

        /// <summary>
        /// Gets the next page.
        /// </summary>
        /// <returns></returns>
        protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
        {
            // Pages not matched below, such as the current-values page, are left to
            // base.GetNextPage.
            if (tabControl.SelectedTabPage == xtraTabPageWarn)
            {
                if (ReadTotalizerValues())
                {
                    return xtraTabPageCurrentValues;
                }
                return xtraTabPageDeviceError;

            }
            if (tabControl.SelectedTabPage == xtraTabPageSelectUnit)
            {
                if (UseSelectedUnit())
                {
                    textNewMaxValue.Focus();
                    return xtraTabPageEnterValue;
                }
                return xtraTabPageDeviceError;
            }
            if (tabControl.SelectedTabPage == xtraTabPageEnterValue)
            {
                if (SetTotalizerMaximum())
                {
                    // The refresh result is not checked here, so the show-value page follows even
                    // when the refresh reports a communication error.
                    RefreshUsl();
                    return xtraTabPageShowValue;
                }
                return xtraTabPageDeviceError;
            }
            // Both the success path and the error path end on the note page.
            if (tabControl.SelectedTabPage == xtraTabPageShowValue
                || tabControl.SelectedTabPage == xtraTabPageDeviceError)
            {
                return xtraTabPageNote;
            }
            return base.GetNextPage();
        }

        /// <summary>
        /// Reads current totalizer values.
        /// </summary>
        /// <returns></returns>
        private bool ReadTotalizerValues()
        {
            // Reports success only when the device has a totalizer value. When the value is null
            // it returns false without touching labelDeviceError, so the error page keeps whatever
            // text it already had.
            var result = false;

            try
            {
                if (Device3051SMV.Instance.TotalizerValue.Value != null)
                {

                    // Copies the parameter, mode and maximum reported by the device service into
                    // the cached device values before they are displayed.
                    TotalizerInformationDto totalizerInfo = SystemState.Instance.DeviceSvc.TotalizerInformation;
                    Device3051SMV.Instance.TotalizerSelection.Set(totalizerInfo.TotalizerParameter);
                    Device3051SMV.Instance.TotalizerModeCode.Set(totalizerInfo.TotalizerMode);
                    Device3051SMV.Instance.TotalizerMaximum.Set((double)totalizerInfo.TotalizerMaximum);

                    var unit = DeviceGuiHelpers.Instance.TotalizerUnit;
                    var max = Device3051SMV.Instance.TotalizerMaximum.Value;
                    // F2 uses the current culture. For example, a maximum of 1234.5 shows as
                    // "1234.50" plus the unit text. The text box is prefilled with the same
                    // string, and SetTotalizerMaximum's double.Parse reads it back with the same
                    // culture.
                    labelCurrentTotalizedValue.Text = String.Format("{0:F2} {1}", Device3051SMV.Instance.TotalizerValue.Value, unit);
                    labelCurrentMaxValue.Text = String.Format("{0:F2} {1}", max, unit);
                    textNewMaxValue.Text = String.Format("{0:F2}", max);

                    result = true;
                }
            }
            catch (CommunicationException exception)
            {
                labelDeviceError.Text = GetErrorString(exception);
            }
            return result;
        }

        /// <summary>
        /// Uses the unit selected by the user.
        /// </summary>
        /// <returns></returns>
        private bool UseSelectedUnit()
        {
            if (comboBoxUnits.SelectedValue == null)
            {
                return false;
            }

            // The cast requires each item's Second value to be a boxed int.
            labelNewValuesUnit.Text = comboBoxUnits.Text;
            m_unitCode = (int)comboBoxUnits.SelectedValue;

            return true;
        }

        /// <summary>
        /// Sets the totalizer maximum.
        /// </summary>
        /// <returns></returns>
        private bool SetTotalizerMaximum()
        {
            Cursor = Cursors.WaitCursor;
            var value = false;
            double newValue = 0;
            var parsed = false;
            try
            {
                // Any parse failure writes its message to the error label and skips the device
                // write entirely.
                newValue = double.Parse(textNewMaxValue.Text);
                parsed = true;
            }
            catch (FormatException exception)
            {
                labelDeviceError.Text = exception.Message;
            }
            catch (OverflowException exception)
            {
                labelDeviceError.Text = exception.Message;
            }

            if (parsed)
            {
                try
                {
                    UnitsCode unitCode = new UnitsCode();
                    // The byte cast is unchecked and keeps only the low 8 bits, so a code of 300
                    // would be sent as 44.
                    unitCode.Unit = (byte)m_unitCode;

                    // Holding DeviceCommLock keeps the sequence (clear errors, write, reset flag,
                    // show errors, read back) from interleaving with other code that takes the
                    // same lock. Errors are cleared first so the dialog shows only messages raised
                    // by this write.
                    lock (Device3051SMV.Instance.DeviceCommLock)
                    {
                        SystemState.Instance.DeviceSvc.Errors.Clear();
                        // Narrowing to float loses precision. For example, 0.1 is not exactly
                        // representable and values beyond float range become infinity.
                        SystemState.Instance.DeviceSvc.SetTotalizerMaximum((float)newValue, unitCode);
                        SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();

                        ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                        TotalizerInformationDto totalizerInfo = SystemState.Instance.DeviceSvc.TotalizerInformation;
                        Device3051SMV.Instance.TotalizerSelection.Set(totalizerInfo.TotalizerParameter);
                        Device3051SMV.Instance.TotalizerModeCode.Set(totalizerInfo.TotalizerMode);

                        // Built from the user's text and unit label, not from a value read back
                        // from the device.
                        labelNewValueSet.Text = textNewMaxValue.Text + " " + labelNewValuesUnit.Text;

                        value = true;
                    }
                }
                catch (CommunicationException exception)
                {
                    // Setting Error stops the close handler from re-reading the maximum. The
                    // entered value is stored locally through SetAndModifyColor instead.
                    Error = true;
                    Device3051SMV.Instance.TotalizerMaximum.SetAndModifyColor(newValue);
                    labelDeviceError.Text = GetErrorString(exception);
                }
            }
            // Reached after both the parse failures and the communication failure, so the wait
            // cursor is cleared on those paths.
            Cursor = Cursors.Default;
            return value;
        }

        /// <summary>
        /// Wired to FormClosed. In this class, Error is set only by a failed write. Communication
        /// failures here are ignored because the form is already closing.
        /// </summary>
        private void SetTotalizerMaxValue_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!Error)
            {
                try
                {
                    Device3051SMV.Instance.TotalizerMaximum.Read();
                }
                catch (CommunicationException) { }
            }
        }

        /// <summary>
        /// Refreshes the totalizer USL.
        /// </summary>
        /// <returns></returns>
        private bool RefreshUsl()
        {
            // Turns a communication failure from the base refresh into error-label text and a
            // false result instead of an exception.
            try
            {
                RefreshTotalizerUsl();
            }
            catch (CommunicationException exception)
            {
                labelDeviceError.Text = GetErrorString(exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, never from a finalizer
            // path.
            if (disposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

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
            this.xtraTabPageCurrentValues = new DevExpress.XtraTab.XtraTabPage();
            this.labelCurrentMaxValue = new DevExpress.XtraEditors.LabelControl();
            this.labelCurrentTotalizedValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageSelectUnit = new DevExpress.XtraTab.XtraTabPage();
            this.comboBoxUnits = new System.Windows.Forms.ComboBox();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageEnterValue = new DevExpress.XtraTab.XtraTabPage();
            this.textNewMaxValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelNewValuesUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDeviceError = new DevExpress.XtraTab.XtraTabPage();
            this.labelDeviceError = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageShowValue = new DevExpress.XtraTab.XtraTabPage();
            this.labelNewValueSet = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageWarn.SuspendLayout();
            this.xtraTabPageNote.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageCurrentValues.SuspendLayout();
            this.xtraTabPageSelectUnit.SuspendLayout();
            this.xtraTabPageEnterValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textNewMaxValue.Properties)).BeginInit();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.xtraTabPageShowValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            //
            this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageCurrentValues,
            this.xtraTabPageSelectUnit,
            this.xtraTabPageEnterValue,
            this.xtraTabPageShowValue,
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
            // xtraTabPageCurrentValues
            // 
            this.xtraTabPageCurrentValues.Controls.Add(this.labelCurrentMaxValue);
            this.xtraTabPageCurrentValues.Controls.Add(this.labelCurrentTotalizedValue);
            this.xtraTabPageCurrentValues.Controls.Add(this.labelControl6);
            this.xtraTabPageCurrentValues.Controls.Add(this.labelControl4);
            this.xtraTabPageCurrentValues.Name = "xtraTabPageCurrentValues";
            this.xtraTabPageCurrentValues.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageCurrentValues.Text = "xtraTabPageCurrentValues";
            // 
            // labelCurrentMaxValue
            // 
            this.labelCurrentMaxValue.Location = new System.Drawing.Point(142, 35);
            this.labelCurrentMaxValue.Name = "labelCurrentMaxValue";
            this.labelCurrentMaxValue.Size = new System.Drawing.Size(16, 13);
            this.labelCurrentMaxValue.TabIndex = 2;
            this.labelCurrentMaxValue.Text = "n/a";
            // 
            // labelCurrentTotalizedValue
            // 
            this.labelCurrentTotalizedValue.Location = new System.Drawing.Point(139, 12);
            this.labelCurrentTotalizedValue.Name = "labelCurrentTotalizedValue";
            this.labelCurrentTotalizedValue.Size = new System.Drawing.Size(16, 13);
            this.labelCurrentTotalizedValue.TabIndex = 2;
            this.labelCurrentTotalizedValue.Text = "n/a";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 35);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(126, 13);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "Current Maximum Value is ";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(123, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Current Totalizer Value is ";
            // 
            // xtraTabPageSelectUnit
            // 
            this.xtraTabPageSelectUnit.Controls.Add(this.comboBoxUnits);
            this.xtraTabPageSelectUnit.Controls.Add(this.labelControl15);
            this.xtraTabPageSelectUnit.Name = "xtraTabPageSelectUnit";
            this.xtraTabPageSelectUnit.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSelectUnit.Text = "xtraTabPageSelectUnit";
            // 
            // comboBoxUnits
            // 
            this.comboBoxUnits.FormattingEnabled = true;
            this.comboBoxUnits.Location = new System.Drawing.Point(12, 31);
            this.comboBoxUnits.Name = "comboBoxUnits";
            this.comboBoxUnits.Size = new System.Drawing.Size(150, 21);
            this.comboBoxUnits.TabIndex = 9;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(12, 12);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(205, 13);
            this.labelControl15.TabIndex = 7;
            this.labelControl15.Text = "Select the units of the new maximum value";
            // 
            // xtraTabPageEnterValue
            // 
            this.xtraTabPageEnterValue.Controls.Add(this.textNewMaxValue);
            this.xtraTabPageEnterValue.Controls.Add(this.labelNewValuesUnit);
            this.xtraTabPageEnterValue.Controls.Add(this.labelControl17);
            this.xtraTabPageEnterValue.Name = "xtraTabPageEnterValue";
            this.xtraTabPageEnterValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageEnterValue.Text = "xtraTabPageEnterValue";
            // 
            // textNewMaxValue
            // 
            this.textNewMaxValue.Location = new System.Drawing.Point(12, 31);
            this.textNewMaxValue.Name = "textNewMaxValue";
            this.textNewMaxValue.ShowToolTips = false;
            this.textNewMaxValue.Size = new System.Drawing.Size(150, 20);
            this.textNewMaxValue.TabIndex = 10;
            // 
            // labelNewValuesUnit
            // 
            this.labelNewValuesUnit.Location = new System.Drawing.Point(168, 34);
            this.labelNewValuesUnit.Name = "labelNewValuesUnit";
            this.labelNewValuesUnit.Size = new System.Drawing.Size(16, 13);
            this.labelNewValuesUnit.TabIndex = 9;
            this.labelNewValuesUnit.Text = "n/a";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(12, 12);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(144, 13);
            this.labelControl17.TabIndex = 8;
            this.labelControl17.Text = "Enter the new maximum value";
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
            this.labelDeviceError.TabIndex = 8;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(12, 12);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(71, 13);
            this.labelControl21.TabIndex = 7;
            this.labelControl21.Text = "Error Occurred";
            // 
            // xtraTabPageShowValue
            // 
            this.xtraTabPageShowValue.Controls.Add(this.labelNewValueSet);
            this.xtraTabPageShowValue.Controls.Add(this.labelControl8);
            this.xtraTabPageShowValue.Name = "xtraTabPageShowValue";
            this.xtraTabPageShowValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageShowValue.Text = "xtraTabPageShowValue";
            // 
            // labelNewValueSet
            // 
            this.labelNewValueSet.Location = new System.Drawing.Point(168, 12);
            this.labelNewValueSet.Name = "labelNewValueSet";
            this.labelNewValueSet.Size = new System.Drawing.Size(16, 13);
            this.labelNewValueSet.TabIndex = 8;
            this.labelNewValueSet.Text = "n/a";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 12);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(150, 13);
            this.labelControl8.TabIndex = 8;
            this.labelControl8.Text = "Totalizer maximum value is now";
            // 
            // SetTotalizerMaxValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 298);
            this.Name = "SetTotalizerMaxValue";
            this.Text = "Set Totalizer Max Value";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SetTotalizerMaxValue_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPageWarn.ResumeLayout(false);
            this.xtraTabPageWarn.PerformLayout();
            this.xtraTabPageNote.ResumeLayout(false);
            this.xtraTabPageNote.PerformLayout();
            this.xtraTabPageComplete.ResumeLayout(false);
            this.xtraTabPageComplete.PerformLayout();
            this.xtraTabPageCurrentValues.ResumeLayout(false);
            this.xtraTabPageCurrentValues.PerformLayout();
            this.xtraTabPageSelectUnit.ResumeLayout(false);
            this.xtraTabPageSelectUnit.PerformLayout();
            this.xtraTabPageEnterValue.ResumeLayout(false);
            this.xtraTabPageEnterValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textNewMaxValue.Properties)).EndInit();
            this.xtraTabPageDeviceError.ResumeLayout(false);
            this.xtraTabPageDeviceError.PerformLayout();
            this.xtraTabPageShowValue.ResumeLayout(false);
            this.xtraTabPageShowValue.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
