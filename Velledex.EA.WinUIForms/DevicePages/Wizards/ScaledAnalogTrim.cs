/*
 * Runs a scaled analog output trim as a multi-page wizard. GetNextPage looks at the current tab
 * page and chooses the next page: confirm or change the Lo/Hi scale, drive the field device to a
 * fixed 4 mA, trim the DAC zero from the user's meter reading, then repeat at 20 mA with a DAC
 * gain trim, and finally set the output back. The device helpers hold DeviceCommLock, clear
 * DeviceSvc.Errors, make one call and map CommunicationException codes onto the wizard's labels
 * and Error flag. m_Lo and m_Hi are shared by the range pages and both trim formulas.
 */
using DevExpress.XtraTab;
using Velledex.EA.Entities;
using System;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    public partial class ScaledAnalogTrim : WizardBase
    {
        public enum TrimResult { Ok = 0, PassedParameterTooLarge = 1, PassedParameterTooSmall = 2, Fail = 4 };

        /// <summary>
        /// Scale endpoints in the user's units. They start at 4 and 20, matching the initial
        /// labelRange text. m_Lo is overwritten on the low-value page and m_Hi on the high-value
        /// page.
        /// </summary>
        private float m_Hi = 20.00f, m_Lo = 4.00f;
        private MainFrame m_ownerMainFrame = null;
        /// <summary>
        /// Stops the wizard from looping between the error and set-back pages. The first visit to
        /// the error page leads to set-back. Once set-back has been tried, the error page leads to
        /// Complete instead.
        /// </summary>
        bool setBackFlag = false;

        public ScaledAnalogTrim() : base()
        {
            InitializeComponent();
            FinalPages.Add(xtraTabPageComplete);
            PenultPages.Add(xtraTabPageSetBack);
            PenultPages.Add(xtraTabPageNote);
            PenultPages.Add(xtraTabPageDeviceError);
        }

        /// <summary>
        /// mainFrame may be null, as with the parameterless constructor. In that case no
        /// device-status refresh is sent after setting a fixed current.
        /// </summary>
        public ScaledAnalogTrim(MainFrame mainFrame)
            : this()
        {
            m_ownerMainFrame = mainFrame;
        }

        protected override XtraTabPage GetNextPage()
        {
            //////////////////////
            // Analyze Selection and proceed to next appropriate page
            // Set Next Page Appropriately
            //////////////////////
            if (tabControl.SelectedTabPage == xtraTabPageSelectRange)
            {
                // Proceed keeps the current scale and goes straight to connecting the meter.
                // Change sends the user to enter a new Lo value. If neither button is checked,
                // control falls through to base.GetNextPage.
                if (radioButton0.Checked)//Proceed
                {
                    return xtraTabPageConnectMeter;
                }
                else if (radioButton1.Checked)//Change scaled parameters
                {
                    return xtraTabPageLowValue;
                }
            }
            else if (tabControl.SelectedTabPage == xtraTabPageLowValue)
            {
                //Check whether or not value of textEditLow is valid number
                try
                {
                    // Only FormatException is caught, and it sends the user to the error page. On
                    // success, control falls through to base ordering for the next page.
                    m_Lo = float.Parse(textEditLow.Text);
                }
                catch (FormatException ex)
                {
                    labelDeviceError.Text = ex.Message;
                    return xtraTabPageDeviceError;
                }
            }
            else if (tabControl.SelectedTabPage == xtraTabPageHighValue)
            {
                //Check whether or not value of textEditHigh is valid number
                try
                {
                    m_Hi = float.Parse(textEditHigh.Text);
                }
                catch (FormatException ex)
                {
                    labelDeviceError.Text = ex.Message;
                    return xtraTabPageDeviceError;
                }

                // Equal endpoints would make the scaling factor 16/(m_Hi - m_Lo) divide by zero.
                // The user is kept on this page with the warning shown.
                if (m_Lo == m_Hi)
                {
                    labelScaleHiValueError.Visible = true;
                    return xtraTabPageHighValue;
                }

                // After a valid range is entered, the user returns to the range page to confirm
                // it. For example, Lo 0 and Hi 100 display as "[ 0 - 100 ]".
                string rangeString = "[ " + m_Lo.ToString() + " - " + m_Hi.ToString() + " ]";
                labelRange.Text = rangeString;
                return xtraTabPageSelectRange;
            }
            else if (tabControl.SelectedTabPage == xtraTabPageSettingToLow)
            {
                // Drives the output to a fixed 4 mA. The meter box is pre-filled with m_Lo, the
                // reading expected at that level.
                if (!EnterFixedCurrentMode(4f, false)) return xtraTabPageDeviceError;
                textLowValue.Text = m_Lo.ToString();
            }
            else if (tabControl.SelectedTabPage == xtraTabPageLowMeterValue)
            {
                //Check whether or not value of textLowValue is valid number
                float meter_value;
                try
                {
                    meter_value = float.Parse(textLowValue.Text);
                }
                catch (FormatException ex)
                {
                    labelDeviceError.Text = ex.Message;
                    return xtraTabPageDeviceError;
                }
                //DO TRIM
                //CALCULATE LO VALUE - IN MA 
                float lo = 16f / (m_Hi - m_Lo) * (meter_value - m_Lo) + 4f;
                // The lo value computed above converts the meter reading from scaled units to mA
                // using 16/(Hi-Lo)*(meter-Lo)+4. With Lo 0, Hi 100 and a meter reading of 1.5, it
                // gives 0.16*1.5+4 = 4.24 mA. With the default 4 to 20 scale, the reading passes
                // through unchanged.
                TrimResult trimResult = DoTrimLoopCurrentDacZero(lo);
                // Only Fail leaves the normal sequence. Too-large or too-small results continue
                // through base ordering, with labelLoValueError made visible.
                if (trimResult == TrimResult.Fail)
                {
                    return xtraTabPageDeviceError;
                }

                labelLoValueError.Visible = trimResult != TrimResult.Ok;

            }
            else if (tabControl.SelectedTabPage == xtraTabPageLowValueCheck && radioButtonLowCheckNo.Checked)
            {
                // Answering No returns to meter entry so the zero trim can be repeated. Answering
                // Yes falls through to base ordering.
                return xtraTabPageLowMeterValue;
            }
            else if (tabControl.SelectedTabPage == xtraTabPageSettingToHigh)
            {
                // Same as the low step, but at 20 mA, with the box pre-filled with m_Hi.
                if (!EnterFixedCurrentMode(20f, false)) return xtraTabPageDeviceError;
                textHighValue.Text = m_Hi.ToString();
            }
            else if (tabControl.SelectedTabPage == xtraTabPageHighMeterValue)
            {
                //Check whether or not value of textHighValue is valid number
                float meter_value;
                try
                {
                    meter_value = float.Parse(textHighValue.Text);
                }
                catch (FormatException ex)
                {
                    labelDeviceError.Text = ex.Message;
                    return xtraTabPageDeviceError;
                }

                //DO TRIM
                //CALCULATE HI VALUE - IN MA 
                float hi = 16f / (m_Hi - m_Lo) * (meter_value - m_Lo) + 4f;
                // Uses the same mapping as the zero trim. With Lo 0, Hi 100 and a meter reading of
                // 99, hi = 0.16*99+4 = 19.84 mA.
                TrimResult trimResult = DoTrimLoopCurrentDacGain(hi);
                if (trimResult == TrimResult.Fail)
                {
                    return xtraTabPageDeviceError;
                }

                labelHiValueError.Visible = trimResult != TrimResult.Ok;
            }
            else if (tabControl.SelectedTabPage == xtraTabPageHighValueCheck && radioButtonHighCheckNo.Checked)
            {
                return xtraTabPageHighMeterValue;
            }
            // Returning fld dev to original output
            else if (tabControl.SelectedTabPage == xtraTabPageSetBack)
            {
                // The flag is set before the device call. If this call fails, the error page then
                // leads to Complete rather than back to set-back.
                setBackFlag = true;
                // Passes true so the device's configuration-changed flag is reset as part of
                // setting the output back.
                if (!EnterFixedCurrentMode(0f, true)) return xtraTabPageDeviceError;
                return xtraTabPageNote;
            }
            else if (tabControl.SelectedTabPage == xtraTabPageDeviceError)
            {
                if (setBackFlag)
                {
                    return xtraTabPageComplete;
                }
                else
                {
                    setBackFlag = true;
                    return xtraTabPageSetBack;
                }
            }

            // All other pages, and Yes answers on the check pages, follow the base class's page
            // order.
            return base.GetNextPage();
        }
        /// <summary>
        /// Returns true and clears Error when the device calls complete. On CommunicationException
        /// it puts the message in labelDeviceError, sets Error and returns false. Errors is cleared
        /// first so ErrorDialog shows only the messages from this call.
        /// </summary>
        private bool EnterFixedCurrentMode(float current, bool isNeedReset)
        {
            this.Cursor = Cursors.WaitCursor;
            bool bRC = false;

            try
            {
                lock (Entities.Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    SystemState.Instance.DeviceSvc.SetFixedCurrentLevel(current);
                    if (m_ownerMainFrame != null)
                    {
                        m_ownerMainFrame.OnDevStatusChanged(SystemState.Instance.DeviceSvc.DeviceStatus, null);
                    }

                    if (isNeedReset)//for SetBack sheet, reset config flag
                    {
                        SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();
                    }

                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                }

                Error = false;
                bRC = true;
            }
            catch (CommunicationException ex)
            {
                labelDeviceError.Text = this.GetErrorString(ex);
                Error = true;
            }
            Cursor = Cursors.Default;
            return bRC;
        }
        /// <summary>
        /// Starts as Ok, so any path without an exception reports success. Parameter-range errors
        /// write their text into labelLoValueError and stay recoverable. Any other communication
        /// error becomes Fail, with its text in labelDeviceError. Error is set for every caught
        /// exception, including the recoverable ones.
        /// </summary>
        private TrimResult DoTrimLoopCurrentDacZero(float current)
        {
            this.Cursor = Cursors.WaitCursor;
            TrimResult trimResult = TrimResult.Ok;
            try
            {
                lock (Entities.Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    SystemState.Instance.DeviceSvc.TrimLoopCurrentDacZero(current);//value in mA

                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                }
            }
            catch (CommunicationException ex)
            {
                Error = true;

                switch (ex.ErrorCode)
                {
                    case CommunicationError.PassedParameterTooLarge:
                        labelLoValueError.Text = "Passed parameter was too large";
                        trimResult = TrimResult.PassedParameterTooLarge;
                        break;
                    case CommunicationError.PassedParameterTooSmall:
                        labelLoValueError.Text = "Passed parameter was too small";
                        trimResult = TrimResult.PassedParameterTooSmall;
                        break;

                    default:
                        labelDeviceError.Text = this.GetErrorString(ex);
                        trimResult = TrimResult.Fail;
                        break;
                }
            }
            Cursor = Cursors.Default;
            return trimResult;
        }
        /// <summary>
        /// Starts as Fail and becomes Ok only after the device calls return. The outcome is the
        /// same as the zero trim. Range errors write their text into labelHiValueError instead.
        /// </summary>
        private TrimResult DoTrimLoopCurrentDacGain(float current)
        {
            this.Cursor = Cursors.WaitCursor;
            TrimResult trimResult = TrimResult.Fail;
            try
            {
                lock (Entities.Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.Errors.Clear();
                    SystemState.Instance.DeviceSvc.TrimLoopCurrentDacGain(current);//value in mA
                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                }
                trimResult = TrimResult.Ok;
            }
            catch (CommunicationException ex)
            {
                Error = true;

                switch (ex.ErrorCode)
                {
                    case CommunicationError.PassedParameterTooLarge:
                        labelHiValueError.Text = "Passed parameter was too large";
                        trimResult = TrimResult.PassedParameterTooLarge;
                        break;
                    case CommunicationError.PassedParameterTooSmall:
                        labelHiValueError.Text = "Passed parameter was too small";
                        trimResult = TrimResult.PassedParameterTooSmall;
                        break;
                    default:
                        labelDeviceError.Text = this.GetErrorString(ex);
                        trimResult = TrimResult.Fail;
                        break;
                }
            }
            Cursor = Cursors.Default;
            return trimResult;
        }

        /// <summary>
        /// Shared Validating handler for the four numeric editors. Text that Double.TryParse
        /// rejects, including blank text, cancels validation and shows the resource error message.
        /// GetNextPage parses the text again separately with float.Parse.
        /// </summary>
        private void textBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var textBox = (DevExpress.XtraEditors.TextEdit)sender;
            double dblValue;
            bool isOK = System.Double.TryParse(textBox.Text, out dblValue);
            if (!isOK)
            {
                textBox.ErrorText = Properties.Resources.NumericFieldBlank;
                e.Cancel = true;
            }
            else
            {
                textBox.ErrorText = string.Empty;
            }
        }
    }
}
