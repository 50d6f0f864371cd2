/*
 * Guides a user through a two-point trim of a device's loop current. It fixes the device output at
 * 4 mA and sends the meter reading the user enters as the zero trim, then does the same at 20 mA
 * for the gain trim, and finally sets the fixed current level back to 0. GetNextPage decides each
 * step by looking at the selected tab page and either runs one device helper or redirects to
 * another page. Each helper holds DeviceCommLock, clears the shared DeviceSvc error list, sends
 * one command and shows the collected messages. A CommunicationException sets Error and writes the
 * failure text to a label on the error page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    public class AnalogTrim : WizardBase
    {
        /// <summary>
        /// Outcome of a trim call. PassedParameterTooLarge and PassedParameterTooSmall do not stop
        /// the wizard: it still moves to the check page and shows a warning there. Only Fail sends
        /// the wizard to the device error page.
        /// </summary>
        public enum TrimResult
        {
            Ok                      = 0,
            PassedParameterTooLarge = 1,
            PassedParameterTooSmall = 2,
            Fail                    = 4
        };

        /// <summary>
        /// Stays null when the parameterless constructor is used. The device helpers then skip the
        /// device-status notification.
        /// </summary>
        private readonly MainFrame ownerMainFrame;
        /// <summary>
        /// Makes the error page lead to the set-back page only once. Example: a trim fails, the
        /// error page routes to set-back and sets this flag, and then the restore also fails. The
        /// error page then goes to Complete instead of looping back to set-back.
        /// </summary>
        private bool setBackFlag;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
        private DevExpress.XtraEditors.LabelControl labelDeviceError;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageConnectMeter;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSettingToLow;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLowMeterValue;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLowValueCheck;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSettingToHigh;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageHighMeterValue;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageHighValueCheck;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSetBack;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private Velledex.EA.WinUIControls.EATextEdit textValue;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private Velledex.EA.WinUIControls.EATextEdit textLowValue;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private Velledex.EA.WinUIControls.EATextEdit textHighValue;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonLowCheckNo;
        private System.Windows.Forms.RadioButton radioButtonLowCheckYes;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonHighCheckNo;
        private System.Windows.Forms.RadioButton radioButtonHighCheckYes;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelUnit;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelLoValueError;
        private DevExpress.XtraEditors.LabelControl labelHiValueError;

        public AnalogTrim()
        {
            InitializeComponent();

            // These pages exist only after InitializeComponent has run, so they are registered
            // with the base class's FinalPages and PenultPages lists here.
            FinalPages.Add(this.xtraTabPageComplete);
            PenultPages.Add(this.xtraTabPageSetBack);
            PenultPages.Add(this.xtraTabPageNote);
            PenultPages.Add(xtraTabPageDeviceError);
        }

        public AnalogTrim(MainFrame mainFrame)
            : this()
        {
            this.ownerMainFrame = mainFrame;
        }

        protected override XtraTabPage GetNextPage()
        {
            if (tabControl.SelectedTabPage == xtraTabPageSettingToLow)
            {
                // Moving on from the "setting to low" page sends the 4 mA command. A communication
                // failure sends the user straight to the error page.
                if (!EnterFixedCurrentMode(4f))
                {
                    return xtraTabPageDeviceError;
                }

                // Prefills the meter field with the nominal value as "4.00" in the current
                // culture. If the user accepts it unchanged, 4.00 is sent as the zero trim.
                textLowValue.Text = 4.0.ToString("F2");
            }

            if (tabControl.SelectedTabPage == xtraTabPageLowMeterValue)
            {
                // A reading that does not parse also goes to the error page. TryParseFloat has
                // already put the parse message into labelDeviceError.
                if (!TryParseFloat(textLowValue.Text, out var lowValue))
                {
                    return xtraTabPageDeviceError;
                }

                var result = DoTrimLoopCurrentDacZero(lowValue);
                if (result == TrimResult.Fail)
                {
                    return xtraTabPageDeviceError;
                }

                // Hides the warning when the result is Ok. A later successful retry therefore
                // clears a warning left by an earlier attempt.
                labelLoValueError.Visible = result != TrimResult.Ok;
            }

            // "No" returns to meter entry so the user can enter a new reading, which runs the zero
            // trim again. There is no retry limit. "Yes" is checked by default, so pressing Next
            // without a choice continues forward.
            if (tabControl.SelectedTabPage == xtraTabPageLowValueCheck && radioButtonLowCheckNo.Checked)
            {
                return xtraTabPageLowMeterValue;
            }

            // Same pattern as the low point, but at 20 mA, feeding the gain trim.
            if (tabControl.SelectedTabPage == xtraTabPageSettingToHigh)
            {
                if (!EnterFixedCurrentMode(20f))
                {
                    return xtraTabPageDeviceError;
                }

                textHighValue.Text = 20.0.ToString("F2");
            }

            if (tabControl.SelectedTabPage == xtraTabPageHighMeterValue)
            {
                if (!TryParseFloat(textHighValue.Text, out var highValue))
                {
                    return xtraTabPageDeviceError;
                }

                var result = DoTrimLoopCurrentDacGain(highValue);
                if (result == TrimResult.Fail)
                {
                    return xtraTabPageDeviceError;
                }

                labelHiValueError.Visible = result != TrimResult.Ok;
            }

            if (tabControl.SelectedTabPage == xtraTabPageHighValueCheck && radioButtonHighCheckNo.Checked)
            {
                return xtraTabPageHighMeterValue;
            }

            // The flag is set before the restore is attempted. If the restore fails, the error
            // page then routes to Complete rather than retrying set-back.
            if (tabControl.SelectedTabPage == xtraTabPageSetBack)
            {
                setBackFlag = true;
                return SetDeviceToOriginalCurrent() ? xtraTabPageNote : xtraTabPageDeviceError;
            }

            // The first error visit leads to set-back so the device's fixed current is returned
            // before the wizard ends. Any later visit goes to Complete.
            if (tabControl.SelectedTabPage == xtraTabPageDeviceError)
            {
                if (setBackFlag)
                {
                    return xtraTabPageComplete;
                }

                setBackFlag = true;
                return xtraTabPageSetBack;
            }

            // Every page not handled above, including the setting pages after a successful command
            // and the check pages answered "Yes", defers to base.GetNextPage.
            return base.GetNextPage();
        }

        /// <summary>
        /// Parses with float.Parse in the current culture and catches only FormatException. Its
        /// message goes to labelDeviceError so the error page can display it.
        /// </summary>
        private bool TryParseFloat(string text, out float value)
        {
            try
            {
                value = float.Parse(text);
                return true;
            }
            catch (FormatException exc)
            {
                labelDeviceError.Text = exc.Message;
                value = 0;
                return false;
            }
        }

        /// <summary>
        /// The lock covers clearing Errors, the command, the status notification and showing
        /// messages. This keeps the Errors list tied to this command. Messages left in Errors are
        /// only displayed; the call still returns true. This is the only helper that resets Error
        /// to false.
        /// </summary>
        private bool EnterFixedCurrentMode(float current)
        {
            this.Cursor = Cursors.WaitCursor;
            var result = false;

            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    SystemState.Instance.DeviceSvc.SetFixedCurrentLevel(current);

                    if (ownerMainFrame != null)
                    {
                        ownerMainFrame.OnDevStatusChanged(SystemState.Instance.DeviceSvc.DeviceStatus, null);
                    }

                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                }

                Error = false;
                result = true;
            }
            catch (CommunicationException exception)
            {
                labelDeviceError.Text = GetErrorString(exception);
                Error = true;
            }

            this.Cursor = Cursors.Default;

            return result;
        }

        /// <summary>
        /// Sends the zero trim with the user's reading. ErrorC307IllegalData maps to
        /// PassedParameterTooLarge and ErrorC308TooFewData maps to PassedParameterTooSmall; both
        /// write their text to labelLoValueError, which shows on the low check page. Any other code
        /// writes labelDeviceError and returns Fail. Error is set in every exception case,
        /// including the two non-fatal ones.
        /// </summary>
        private TrimResult DoTrimLoopCurrentDacZero(float current)
        {
            this.Cursor = Cursors.WaitCursor;
            TrimResult result;

            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    SystemState.Instance.DeviceSvc.TrimLoopCurrentDacZero(current);
                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                }

                result = TrimResult.Ok;
            }
            catch (CommunicationException exception)
            {
                Error = true;

                switch (exception.ErrorCode)
                {
                    case CommunicationError.ErrorC307IllegalData:
                        labelLoValueError.Text = "Passed parameter was too large";
                        result = TrimResult.PassedParameterTooLarge;
                        break;

                    case CommunicationError.ErrorC308TooFewData:
                        labelLoValueError.Text = "Passed parameter was too small";
                        result = TrimResult.PassedParameterTooSmall;
                        break;

                    default:
                        labelDeviceError.Text = GetErrorString(exception);
                        result = TrimResult.Fail;
                        break;
                }
            }

            this.Cursor = Cursors.Default;

            return result;
        }

        /// <summary>
        /// Mirrors the zero trim but sends the gain trim and writes the two non-fatal messages to
        /// labelHiValueError. Result starts as Fail, but every path assigns it before returning.
        /// </summary>
        private TrimResult DoTrimLoopCurrentDacGain(float current)
        {
            this.Cursor = Cursors.WaitCursor;
            var result = TrimResult.Fail;

            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    SystemState.Instance.DeviceSvc.TrimLoopCurrentDacGain(current);
                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                }

                result = TrimResult.Ok;
            }
            catch (CommunicationException exception)
            {
                Error = true;

                switch (exception.ErrorCode)
                {
                    case CommunicationError.ErrorC307IllegalData:
                        labelHiValueError.Text = "Passed parameter was too large";
                        result = TrimResult.PassedParameterTooLarge;
                        break;

                    case CommunicationError.ErrorC308TooFewData:
                        labelHiValueError.Text = "Passed parameter was too small";
                        result = TrimResult.PassedParameterTooSmall;
                        break;

                    default:
                        labelDeviceError.Text = GetErrorString(exception);
                        result = TrimResult.Fail;
                        break;
                }
            }

            this.Cursor = Cursors.Default;

            return result;
        }

        /// <summary>
        /// Sets the fixed current level to 0 and resets the configuration-changed flag under one
        /// hold of the lock. If the first command throws, the flag reset is not reached and the
        /// call returns false.
        /// </summary>
        private bool SetDeviceToOriginalCurrent()
        {
            this.Cursor = Cursors.WaitCursor;
            var result = false;

            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    SystemState.Instance.DeviceSvc.SetFixedCurrentLevel(0);
                    SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();

                    if (ownerMainFrame != null)
                    {
                        ownerMainFrame.OnDevStatusChanged(SystemState.Instance.DeviceSvc.DeviceStatus, null);
                    }

                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                }

                result = true;
            }
            catch (CommunicationException exception)
            {
                Error = true;
                labelDeviceError.Text = GetErrorString(exception);
            }

            this.Cursor = Cursors.Default;

            return result;
        }

        /// <summary>
        /// Shared by both meter fields. Blank or non-numeric text sets NumericFieldBlank as the
        /// error and cancels validation, which keeps focus in the field. Valid text clears the
        /// error. The check uses double.TryParse, while GetNextPage later parses with float.Parse.
        /// </summary>
        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            var ctrl = (EATextEdit)sender;

            if (!double.TryParse(ctrl.Text, out var _))
            {
                ctrl.ErrorText = Properties.Resources.NumericFieldBlank;
                e.Cancel = true;
                return;
            }

            ctrl.ErrorText = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the pages to tabControl in wizard order: warning, connect meter, low
        /// set/enter/check, high set/enter/check, set back, error, note, complete. It opens on the
        /// warning page. Both meter fields use the numeric mask "n" and the shared Validating
        /// handler. This must run before the constructor registers the final and penultimate pages.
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
            this.xtraTabPageConnectMeter = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageSettingToLow = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageLowMeterValue = new DevExpress.XtraTab.XtraTabPage();
            this.labelUnit = new DevExpress.XtraEditors.LabelControl();
            this.textLowValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageLowValueCheck = new DevExpress.XtraTab.XtraTabPage();
            this.labelLoValueError = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonLowCheckNo = new System.Windows.Forms.RadioButton();
            this.radioButtonLowCheckYes = new System.Windows.Forms.RadioButton();
            this.xtraTabPageSettingToHigh = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageHighMeterValue = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textHighValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageHighValueCheck = new DevExpress.XtraTab.XtraTabPage();
            this.labelHiValueError = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonHighCheckNo = new System.Windows.Forms.RadioButton();
            this.radioButtonHighCheckYes = new System.Windows.Forms.RadioButton();
            this.xtraTabPageSetBack = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.textValue = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageWarn.SuspendLayout();
            this.xtraTabPageNote.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.xtraTabPageConnectMeter.SuspendLayout();
            this.xtraTabPageSettingToLow.SuspendLayout();
            this.xtraTabPageLowMeterValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textLowValue.Properties)).BeginInit();
            this.xtraTabPageLowValueCheck.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.xtraTabPageSettingToHigh.SuspendLayout();
            this.xtraTabPageHighMeterValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textHighValue.Properties)).BeginInit();
            this.xtraTabPageHighValueCheck.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.xtraTabPageSetBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageConnectMeter,
            this.xtraTabPageSettingToLow,
            this.xtraTabPageLowMeterValue,
            this.xtraTabPageLowValueCheck,
            this.xtraTabPageSettingToHigh,
            this.xtraTabPageHighMeterValue,
            this.xtraTabPageHighValueCheck,
            this.xtraTabPageSetBack,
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
            // xtraTabPageConnectMeter
            // 
            this.xtraTabPageConnectMeter.Controls.Add(this.labelControl4);
            this.xtraTabPageConnectMeter.Name = "xtraTabPageConnectMeter";
            this.xtraTabPageConnectMeter.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageConnectMeter.Text = "xtraTabPageConnectMeter";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(121, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Connect reference meter";
            // 
            // xtraTabPageSettingToLow
            // 
            this.xtraTabPageSettingToLow.Controls.Add(this.labelControl5);
            this.xtraTabPageSettingToLow.Name = "xtraTabPageSettingToLow";
            this.xtraTabPageSettingToLow.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSettingToLow.Text = "xtraTabPageSettingToLow";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 12);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(161, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "Setting fld dev output to <4> mA";
            // 
            // xtraTabPageLowMeterValue
            // 
            this.xtraTabPageLowMeterValue.Controls.Add(this.labelUnit);
            this.xtraTabPageLowMeterValue.Controls.Add(this.textLowValue);
            this.xtraTabPageLowMeterValue.Controls.Add(this.labelControl11);
            this.xtraTabPageLowMeterValue.Name = "xtraTabPageLowMeterValue";
            this.xtraTabPageLowMeterValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageLowMeterValue.Text = "xtraTabPageLowMeterValue";
            // 
            // labelUnit
            // 
            this.labelUnit.Location = new System.Drawing.Point(168, 34);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(15, 13);
            this.labelUnit.TabIndex = 26;
            this.labelUnit.Text = "mA";
            // 
            // textLowValue
            // 
            this.textLowValue.Location = new System.Drawing.Point(12, 31);
            this.textLowValue.Name = "textLowValue";
            this.textLowValue.Properties.Mask.EditMask = "n";
            this.textLowValue.Size = new System.Drawing.Size(150, 20);
            this.textLowValue.TabIndex = 25;
            this.textLowValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(12, 12);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(86, 13);
            this.labelControl11.TabIndex = 24;
            this.labelControl11.Text = "Enter meter value";
            // 
            // xtraTabPageLowValueCheck
            // 
            this.xtraTabPageLowValueCheck.Controls.Add(this.labelLoValueError);
            this.xtraTabPageLowValueCheck.Controls.Add(this.groupBox2);
            this.xtraTabPageLowValueCheck.Name = "xtraTabPageLowValueCheck";
            this.xtraTabPageLowValueCheck.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageLowValueCheck.Text = "xtraTabPageLowValueCheck";
            // 
            // labelLoValueError
            // 
            this.labelLoValueError.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.labelLoValueError.Appearance.Options.UseBackColor = true;
            this.labelLoValueError.Location = new System.Drawing.Point(12, 90);
            this.labelLoValueError.Name = "labelLoValueError";
            this.labelLoValueError.Size = new System.Drawing.Size(159, 13);
            this.labelLoValueError.TabIndex = 31;
            this.labelLoValueError.Text = "Passed parameter was too large.";
            this.labelLoValueError.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonLowCheckNo);
            this.groupBox2.Controls.Add(this.radioButtonLowCheckYes);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(279, 72);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fld dev output <4.00> equal to reference meter?";
            // 
            // radioButtonLowCheckNo
            // 
            this.radioButtonLowCheckNo.AutoSize = true;
            this.radioButtonLowCheckNo.Location = new System.Drawing.Point(16, 41);
            this.radioButtonLowCheckNo.Name = "radioButtonLowCheckNo";
            this.radioButtonLowCheckNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonLowCheckNo.TabIndex = 0;
            this.radioButtonLowCheckNo.TabStop = true;
            this.radioButtonLowCheckNo.Text = "No";
            this.radioButtonLowCheckNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonLowCheckYes
            // 
            this.radioButtonLowCheckYes.AutoSize = true;
            this.radioButtonLowCheckYes.Checked = true;
            this.radioButtonLowCheckYes.Location = new System.Drawing.Point(16, 19);
            this.radioButtonLowCheckYes.Name = "radioButtonLowCheckYes";
            this.radioButtonLowCheckYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonLowCheckYes.TabIndex = 0;
            this.radioButtonLowCheckYes.TabStop = true;
            this.radioButtonLowCheckYes.Text = "Yes";
            this.radioButtonLowCheckYes.UseVisualStyleBackColor = true;
            // 
            // xtraTabPageSettingToHigh
            // 
            this.xtraTabPageSettingToHigh.Controls.Add(this.labelControl6);
            this.xtraTabPageSettingToHigh.Name = "xtraTabPageSettingToHigh";
            this.xtraTabPageSettingToHigh.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSettingToHigh.Text = "xtraTabPageSettingToHigh";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(167, 13);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "Setting fld dev output to <20> mA";
            // 
            // xtraTabPageHighMeterValue
            // 
            this.xtraTabPageHighMeterValue.Controls.Add(this.labelControl9);
            this.xtraTabPageHighMeterValue.Controls.Add(this.textHighValue);
            this.xtraTabPageHighMeterValue.Controls.Add(this.labelControl12);
            this.xtraTabPageHighMeterValue.Name = "xtraTabPageHighMeterValue";
            this.xtraTabPageHighMeterValue.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageHighMeterValue.Text = "xtraTabPageHighMeterValue";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(168, 34);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(15, 13);
            this.labelControl9.TabIndex = 28;
            this.labelControl9.Text = "mA";
            // 
            // textHighValue
            // 
            this.textHighValue.Location = new System.Drawing.Point(12, 31);
            this.textHighValue.Name = "textHighValue";
            this.textHighValue.Properties.Mask.EditMask = "n";
            this.textHighValue.Size = new System.Drawing.Size(150, 20);
            this.textHighValue.TabIndex = 27;
            this.textHighValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_Validating);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(12, 12);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(86, 13);
            this.labelControl12.TabIndex = 26;
            this.labelControl12.Text = "Enter meter value";
            // 
            // xtraTabPageHighValueCheck
            // 
            this.xtraTabPageHighValueCheck.Controls.Add(this.labelHiValueError);
            this.xtraTabPageHighValueCheck.Controls.Add(this.groupBox3);
            this.xtraTabPageHighValueCheck.Name = "xtraTabPageHighValueCheck";
            this.xtraTabPageHighValueCheck.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageHighValueCheck.Text = "xtraTabPageHighValueCheck";
            // 
            // labelHiValueError
            // 
            this.labelHiValueError.Appearance.BackColor = System.Drawing.Color.Yellow;
            this.labelHiValueError.Appearance.Options.UseBackColor = true;
            this.labelHiValueError.Location = new System.Drawing.Point(12, 90);
            this.labelHiValueError.Name = "labelHiValueError";
            this.labelHiValueError.Size = new System.Drawing.Size(160, 13);
            this.labelHiValueError.TabIndex = 30;
            this.labelHiValueError.Text = "Passed parameter was soo large.";
            this.labelHiValueError.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonHighCheckNo);
            this.groupBox3.Controls.Add(this.radioButtonHighCheckYes);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(279, 72);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Fld dev output <20.00> equal to reference meter?";
            // 
            // radioButtonHighCheckNo
            // 
            this.radioButtonHighCheckNo.AutoSize = true;
            this.radioButtonHighCheckNo.Location = new System.Drawing.Point(15, 41);
            this.radioButtonHighCheckNo.Name = "radioButtonHighCheckNo";
            this.radioButtonHighCheckNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonHighCheckNo.TabIndex = 0;
            this.radioButtonHighCheckNo.TabStop = true;
            this.radioButtonHighCheckNo.Text = "No";
            this.radioButtonHighCheckNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonHighCheckYes
            // 
            this.radioButtonHighCheckYes.AutoSize = true;
            this.radioButtonHighCheckYes.Checked = true;
            this.radioButtonHighCheckYes.Location = new System.Drawing.Point(15, 19);
            this.radioButtonHighCheckYes.Name = "radioButtonHighCheckYes";
            this.radioButtonHighCheckYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonHighCheckYes.TabIndex = 0;
            this.radioButtonHighCheckYes.TabStop = true;
            this.radioButtonHighCheckYes.Text = "Yes";
            this.radioButtonHighCheckYes.UseVisualStyleBackColor = true;
            // 
            // xtraTabPageSetBack
            // 
            this.xtraTabPageSetBack.Controls.Add(this.labelControl13);
            this.xtraTabPageSetBack.Name = "xtraTabPageSetBack";
            this.xtraTabPageSetBack.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSetBack.Text = "xtraTabPageSetBack";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(12, 12);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(168, 13);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "Returning fld dev to original output";
            // 
            // textValue
            // 
            this.textValue.Location = new System.Drawing.Point(40, 60);
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(339, 20);
            this.textValue.TabIndex = 19;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(389, 44);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(16, 13);
            this.labelControl7.TabIndex = 18;
            this.labelControl7.Text = "n/a";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 12);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(101, 13);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "Enter the fixed value";
            // 
            // AnalogTrim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 298);
            this.Name = "AnalogTrim";
            this.Text = "Analog Trim";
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
            this.xtraTabPageConnectMeter.ResumeLayout(false);
            this.xtraTabPageConnectMeter.PerformLayout();
            this.xtraTabPageSettingToLow.ResumeLayout(false);
            this.xtraTabPageSettingToLow.PerformLayout();
            this.xtraTabPageLowMeterValue.ResumeLayout(false);
            this.xtraTabPageLowMeterValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textLowValue.Properties)).EndInit();
            this.xtraTabPageLowValueCheck.ResumeLayout(false);
            this.xtraTabPageLowValueCheck.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.xtraTabPageSettingToHigh.ResumeLayout(false);
            this.xtraTabPageSettingToHigh.PerformLayout();
            this.xtraTabPageHighMeterValue.ResumeLayout(false);
            this.xtraTabPageHighMeterValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textHighValue.Properties)).EndInit();
            this.xtraTabPageHighValueCheck.ResumeLayout(false);
            this.xtraTabPageHighValueCheck.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.xtraTabPageSetBack.ResumeLayout(false);
            this.xtraTabPageSetBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textValue.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
