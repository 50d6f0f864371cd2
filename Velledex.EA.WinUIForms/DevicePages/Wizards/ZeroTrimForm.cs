/*
 * Runs a wizard that zero-trims one device variable. Pages step through warnings to an apply-zero
 * page. Pressing Next there writes a lower trim point of 0 in the variable's cached units, then
 * reads both trim points back into the cached device properties. GetNextPage overrides the base
 * page order at three points: it sends the secondary variable to a refusal page, sends a failed
 * trim to an error page, and leads every ending page to the note page. The constructor stores the
 * variable and hands the note and complete pages to the base class's page lists.
 */
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraTab;

using Velledex.EA.Communication;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    /// <summary>
    /// Extends WizardBase, which supplies tabControl, the FinalPages and PenultPages lists, the
    /// Error flag and GetErrorString. This class only picks the page branches and carries out the
    /// trim.
    /// </summary>
    public class ZeroTrimForm : WizardBase
    {
        /// <summary>
        /// The variable passed here is fixed for the form's lifetime. It decides the refusal branch
        /// in GetNextPage and which cached unit and trim properties DoTrim reads and writes.
        /// </summary>
        public ZeroTrimForm(DeviceVariableCode deviceVariable)
        {
            this.deviceVariable = deviceVariable;

            InitializeComponent();

            // The completion page goes into FinalPages and the note page into PenultPages. The
            // note page is also where every ending page in GetNextPage leads.
            FinalPages.Add(xtraTabPageComplete);
            PenultPages.Add(xtraTabPageNote);
        }

        /// <summary>
        /// The checks run in order and the first match returns. As a result, DoTrim is called only
        /// when the current page is xtraTabPageApply0 and the secondary-variable refusal was not
        /// taken earlier.
        /// </summary>
        protected override XtraTabPage GetNextPage()
        {
            // The secondary variable reads its units from the absolute static-pressure code, and
            // the wizard branches to a page stating that zero trim cannot be performed on it.
            if (tabControl.SelectedTabPage == xtraTabPageWarnCalibration && deviceVariable == DeviceVariableCode.SecondaryDeviceVariable)
            {
                return xtraTabPageCant;
            }

            // DoTrim runs only when leaving the apply-zero page, so the device write happens after
            // the technician has applied zero input and pressed Next.
            if (tabControl.SelectedTabPage == xtraTabPageApply0 && !DoTrim())
            {
                return xtraTabPageDeviceError;
            }

            // Every ending page (success, refusal, error) leads to the note about returning the
            // loop to automatic control before the final page.
            if (tabControl.SelectedTabPage == xtraTabPageDone
             || tabControl.SelectedTabPage == xtraTabPageCant
             || tabControl.SelectedTabPage == xtraTabPageDeviceError)
            {
                return xtraTabPageNote;
            }

            // Pages not matched above follow the base class order. This includes the apply-zero
            // page after DoTrim returns true.
            return base.GetNextPage();
        }

        /// <summary>
        /// Returns true only when the write, the configuration-flag reset, the read-back and the
        /// cache updates all finish without a CommunicationException. GetNextPage treats false as a
        /// move to the device-error page.
        /// </summary>
        private bool DoTrim()
        {
            bool retVal = false;

            // The wait cursor covers the blocking device calls that follow.
            this.Cursor = Cursors.WaitCursor;

            VariableTrim variableTrim = new VariableTrim();
            // Only the lower trim point is written, with a value of 0 in the sensor's current
            // units.
            variableTrim.TrimType = TrimPoint.Lower;

            // Get pressure or temperature units from cached values
            UnitsCode unitsCode = new UnitsCode();
            // Units come from the cached OldValue of each unit code; a null cached value will
            // throw here, before the try block, so it is not reported as a device error.
            switch (deviceVariable)
            {
                case DeviceVariableCode.PrimaryDeviceVariable:
                    unitsCode.PressureUnits = Device3051SMV.Instance.DiffPressUnitCode.OldValue.Value;
                    break;
                case DeviceVariableCode.TertiaryDeviceVariable:
                    unitsCode.PressureUnits = Device3051SMV.Instance.StaticPressGageUnitCode.OldValue.Value;
                    break;
                case DeviceVariableCode.SecondaryDeviceVariable:
                    unitsCode.PressureUnits = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.OldValue.Value;
                    break;
                case DeviceVariableCode.QuaternaryDeviceVariable:
                    unitsCode.TemperatureUnits = Device3051SMV.Instance.ProcessTempUnitCode.OldValue.Value;
                    break;
                default:
                    // An unknown variable returns false before the try block, so the cursor is
                    // never changed and the wizard moves to the error page with the error label
                    // left empty.
                    return false;
            }

            variableTrim.Unit = unitsCode;
            // The 0 value combined with TrimPoint.Lower is what makes this a zero trim. It is
            // expressed in the units chosen above.
            variableTrim.Value = 0f;

            try
            {
                // Holding the device communication lock keeps other device traffic from
                // interleaving between the trim write and the trim read-back below.
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    // Errors are cleared first so the dialog that follows reports only what this
                    // trim produced.
                    SystemState.Instance.DeviceSvc.Errors.Clear();

                    SystemState.Instance.DeviceSvc.SetDeviceVariableTrimPoint(deviceVariable, variableTrim);
                    // The device flags the configuration as changed after a trim write, and the
                    // flag is reset here as part of the same locked sequence.
                    SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();

                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);

                    // The device is read back rather than cached from the written value, because
                    // writing the lower point can also change the upper trim; both cached values
                    // are refreshed together.
                    TrimPoints trimPoints = SystemState.Instance.DeviceSvc.GetDeviceVariableTrimPoints(deviceVariable);
                    switch (deviceVariable)
                    {
                        case DeviceVariableCode.PrimaryDeviceVariable:
                            // Set is used on success, while the catch block below uses
                            // SetAndModifyColor, so only a failed attempt changes the display
                            // color.
                            Device3051SMV.Instance.DiffPressLowerTrim.Set(trimPoints.LowerTrim);
                            Device3051SMV.Instance.DiffPressUpperTrim.Set(trimPoints.UpperTrim);
                            break;
                        case DeviceVariableCode.SecondaryDeviceVariable:
                        // Secondary and tertiary share one pair of static-pressure trim
                        // properties.
                        case DeviceVariableCode.TertiaryDeviceVariable:
                            Device3051SMV.Instance.StaticPressLowerTrim.Set(trimPoints.LowerTrim);
                            Device3051SMV.Instance.StaticPressUpperTrim.Set(trimPoints.UpperTrim);
                            break;
                        case DeviceVariableCode.QuaternaryDeviceVariable:
                            Device3051SMV.Instance.ProcessTempLowerTrim.Set(trimPoints.LowerTrim);
                            Device3051SMV.Instance.ProcessTempUpperTrim.Set(trimPoints.UpperTrim);
                            break;
                    }
                    // The Errors collection is cleared only once, before the write, so this second
                    // dialog runs on the same list after the read-back steps.
                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);

                    // Reached only after every device call inside the lock has returned. Any
                    // CommunicationException thrown earlier leaves retVal false.
                    retVal = true;
                }
            }
            catch (CommunicationException ex)
            {
                // Error is set only on communication failure; returning false without an exception
                // leaves it unchanged.
                this.Error = true;

                // Both start as null, so the default case below leaves them unassigned.
                DeviceProperty<double?> lowerTrim = null;
                DeviceProperty<double?> upperTrim = null;

                // This switch mirrors the read-back switch. Secondary and tertiary both map to the
                // static-pressure pair.
                switch (deviceVariable)
                {
                    case DeviceVariableCode.PrimaryDeviceVariable:
                        lowerTrim = Device3051SMV.Instance.DiffPressLowerTrim;
                        upperTrim = Device3051SMV.Instance.DiffPressUpperTrim;
                        break;
                    case DeviceVariableCode.TertiaryDeviceVariable:
                        lowerTrim = Device3051SMV.Instance.StaticPressLowerTrim;
                        upperTrim = Device3051SMV.Instance.StaticPressUpperTrim;
                        break;
                    case DeviceVariableCode.SecondaryDeviceVariable:
                        lowerTrim = Device3051SMV.Instance.StaticPressLowerTrim;
                        upperTrim = Device3051SMV.Instance.StaticPressUpperTrim;
                        break;
                    case DeviceVariableCode.QuaternaryDeviceVariable:
                        lowerTrim = Device3051SMV.Instance.ProcessTempLowerTrim;
                        upperTrim = Device3051SMV.Instance.ProcessTempUpperTrim;
                        break;
                    default:
                        break;
                }

                // On AccessRestricted the cached trim is left untouched; for other communication
                // errors the attempted value is written into the cache with a changed display
                // color.
                if (ex.ErrorCode != CommunicationError.AccessRestricted)
                {
                    // The branch follows the trim object's TrimType, which DoTrim set to Lower.
                    if (variableTrim.TrimType == TrimPoint.Lower)
                    {
                        // The null-conditional call covers the default branch, where neither
                        // property was assigned.
                        lowerTrim?.SetAndModifyColor(variableTrim.Value);
                    }
                    else
                    {
                        upperTrim?.SetAndModifyColor(variableTrim.Value);
                    }
                }

                // The message goes onto the device-error page. GetNextPage shows that page next
                // because DoTrim returns false here.
                labelDeviceError.Text = GetErrorString(ex);
            }

            // The cursor is restored only when execution gets past the try block; an exception
            // other than CommunicationException leaves the wait cursor showing.
            this.Cursor = Cursors.Default;

            // False is returned both after a caught communication error and when no device call
            // completed.
            return retVal;
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose call, when disposing is
        /// true. The base class then releases the rest of the form.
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

        private System.ComponentModel.IContainer components = null;
        private XtraTabPage xtraTabPageWarn;
        private XtraTabPage xtraTabPageComplete;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonVolume;
        private System.Windows.Forms.RadioButton radioButtonMass;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private XtraTabPage xtraTabPageApply0;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private XtraTabPage xtraTabPageCant;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private XtraTabPage xtraTabPageWarnCalibration;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private XtraTabPage xtraTabPageDeviceError;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelDeviceError;
        private XtraTabPage xtraTabPageNote;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private XtraTabPage xtraTabPageDone;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// Set once in the constructor and read by both GetNextPage and DoTrim.
        /// </summary>
        private readonly DeviceVariableCode deviceVariable;

        /// <summary>
        /// Builds eight tab pages in the order Warn, WarnCalibration, Apply0, Done, Cant,
        /// DeviceError, Note, Complete, and starts on Warn. labelDeviceError has no text until
        /// DoTrim fills it after a communication error. The group box, the radio buttons and
        /// labelControl1 to labelControl4 are added to the form itself rather than to a page, and
        /// the last SetChildIndex call brings tabControl in front of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabPageWarn = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageWarnCalibration = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageApply0 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageComplete = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageCant = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDeviceError = new DevExpress.XtraTab.XtraTabPage();
            this.labelDeviceError = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonVolume = new System.Windows.Forms.RadioButton();
            this.radioButtonMass = new System.Windows.Forms.RadioButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNote = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDone = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageWarn.SuspendLayout();
            this.xtraTabPageWarnCalibration.SuspendLayout();
            this.xtraTabPageApply0.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageCant.SuspendLayout();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.xtraTabPageNote.SuspendLayout();
            this.xtraTabPageDone.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Location = new System.Drawing.Point(-1, -1);
            this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
            this.tabControl.Size = new System.Drawing.Size(451, 254);
            this.tabControl.TabIndex = 11;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageWarnCalibration,
            this.xtraTabPageApply0,
            this.xtraTabPageDone,
            this.xtraTabPageCant,
            this.xtraTabPageDeviceError,
            this.xtraTabPageNote,
            this.xtraTabPageComplete});
            this.tabControl.Text = "xtraTabControl1";
            // 
            // xtraTabPageWarn
            // 
            this.xtraTabPageWarn.Controls.Add(this.labelControl5);
            this.xtraTabPageWarn.Name = "xtraTabPageWarn";
            this.xtraTabPageWarn.Size = new System.Drawing.Size(447, 250);
            this.xtraTabPageWarn.Text = "WARN-Loop";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 10);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(263, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "WARN-Loop should be removed from automatic control";
            //
            // xtraTabPageWarnCalibration
            //
            this.xtraTabPageWarnCalibration.Controls.Add(this.labelControl9);
            this.xtraTabPageWarnCalibration.Name = "xtraTabPageWarnCalibration";
            this.xtraTabPageWarnCalibration.Size = new System.Drawing.Size(447, 250);
            this.xtraTabPageWarnCalibration.Text = "xtraTabPage1";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(15, 10);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(190, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "WARN-This will affect sensor calibration";
            //
            // xtraTabPageApply0
            //
            this.xtraTabPageApply0.Controls.Add(this.labelControl6);
            this.xtraTabPageApply0.Name = "xtraTabPageApply0";
            this.xtraTabPageApply0.Size = new System.Drawing.Size(447, 250);
            this.xtraTabPageApply0.Text = "xtraTabPage2";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 10);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(238, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "Apply 0 input to sensor.  Press Next when stable.";
            //
            // xtraTabPageComplete
            //
            this.xtraTabPageComplete.Controls.Add(this.labelControl13);
            this.xtraTabPageComplete.Name = "xtraTabPageComplete";
            this.xtraTabPageComplete.Size = new System.Drawing.Size(447, 250);
            this.xtraTabPageComplete.Text = "xtraTabPage4";
            // 
            // xtraTabPageCant
            // 
            this.xtraTabPageCant.Controls.Add(this.labelControl8);
            this.xtraTabPageCant.Name = "xtraTabPageCant";
            this.xtraTabPageCant.Size = new System.Drawing.Size(447, 250);
            this.xtraTabPageCant.Text = "xtraTabPage1";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(15, 10);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(223, 13);
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = "Zero trim can not be performed on AP sensor. ";
            // 
            // xtraTabPageDeviceError
            // 
            this.xtraTabPageDeviceError.Controls.Add(this.labelDeviceError);
            this.xtraTabPageDeviceError.Controls.Add(this.labelControl10);
            this.xtraTabPageDeviceError.Name = "xtraTabPageDeviceError";
            this.xtraTabPageDeviceError.Size = new System.Drawing.Size(447, 250);
            this.xtraTabPageDeviceError.Text = "xtraTabPage3";
            // 
            // labelDeviceError
            // 
            this.labelDeviceError.Location = new System.Drawing.Point(16, 35);
            this.labelDeviceError.Name = "labelDeviceError";
            this.labelDeviceError.Size = new System.Drawing.Size(0, 13);
            this.labelDeviceError.TabIndex = 11;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(15, 10);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(75, 13);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "Error Occurred.";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(263, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "WARN-Loop should be removed from automatic control";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonVolume);
            this.groupBox1.Controls.Add(this.radioButtonMass);
            this.groupBox1.Location = new System.Drawing.Point(11, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(422, 71);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select Flow Rate";
            // 
            // radioButtonVolume
            // 
            this.radioButtonVolume.AutoSize = true;
            this.radioButtonVolume.Location = new System.Drawing.Point(25, 42);
            this.radioButtonVolume.Name = "radioButtonVolume";
            this.radioButtonVolume.Size = new System.Drawing.Size(85, 17);
            this.radioButtonVolume.TabIndex = 1;
            this.radioButtonVolume.TabStop = true;
            this.radioButtonVolume.Text = "Volume Flow";
            this.radioButtonVolume.UseVisualStyleBackColor = true;
            // 
            // radioButtonMass
            // 
            this.radioButtonMass.AutoSize = true;
            this.radioButtonMass.Location = new System.Drawing.Point(25, 19);
            this.radioButtonMass.Name = "radioButtonMass";
            this.radioButtonMass.Size = new System.Drawing.Size(75, 17);
            this.radioButtonMass.TabIndex = 0;
            this.radioButtonMass.TabStop = true;
            this.radioButtonMass.Text = "Mass Flow";
            this.radioButtonMass.UseVisualStyleBackColor = true;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(11, 17);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(236, 13);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "NOTE-Loop may be returned to automatic control";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(11, 17);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(86, 13);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "Method complete.";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(11, 17);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(305, 13);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "The new Flow Rate selection is the same as the current setting.";
            //
            // xtraTabPageNote
            //
            this.xtraTabPageNote.Controls.Add(this.labelControl11);
            this.xtraTabPageNote.Name = "xtraTabPageNote";
            this.xtraTabPageNote.Size = new System.Drawing.Size(447, 250);
            this.xtraTabPageNote.Text = "xtraTabPage1";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(16, 11);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(236, 13);
            this.labelControl11.TabIndex = 3;
            this.labelControl11.Text = "NOTE-Loop may be returned to automatic control";
            //
            // xtraTabPageDone
            //
            this.xtraTabPageDone.Controls.Add(this.labelControl12);
            this.xtraTabPageDone.Name = "xtraTabPageDone";
            this.xtraTabPageDone.Size = new System.Drawing.Size(447, 250);
            this.xtraTabPageDone.Text = "xtraTabPage1";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(11, 11);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(115, 13);
            this.labelControl12.TabIndex = 1;
            this.labelControl12.Text = "Sensor zero succeeded.";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(11, 11);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(88, 13);
            this.labelControl13.TabIndex = 4;
            this.labelControl13.Text = "Method Complete.";
            // 
            // ZeroTrimForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 304);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl4);
            this.Name = "ZeroTrimForm";
            this.Text = "Zero Trim";
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.xtraTabPageWarn.ResumeLayout(false);
            this.xtraTabPageWarn.PerformLayout();
            this.xtraTabPageWarnCalibration.ResumeLayout(false);
            this.xtraTabPageWarnCalibration.PerformLayout();
            this.xtraTabPageApply0.ResumeLayout(false);
            this.xtraTabPageApply0.PerformLayout();
            this.xtraTabPageComplete.ResumeLayout(false);
            this.xtraTabPageComplete.PerformLayout();
            this.xtraTabPageCant.ResumeLayout(false);
            this.xtraTabPageCant.PerformLayout();
            this.xtraTabPageDeviceError.ResumeLayout(false);
            this.xtraTabPageDeviceError.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.xtraTabPageNote.ResumeLayout(false);
            this.xtraTabPageNote.PerformLayout();
            this.xtraTabPageDone.ResumeLayout(false);
            this.xtraTabPageDone.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
