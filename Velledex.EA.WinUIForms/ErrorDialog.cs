/*
 * Shows communication errors, warnings and device prompts in one modal WinForms dialog, usually
 * reached through the shared Instance. ShowMessages loads an error collection and pages through it
 * with the Next button, while DeviceBusy and DeviceNotRespond reuse the same form with an OK
 * button or with Retry and Disconnect buttons. GetCommandDescription and GetDescriptionString turn
 * an exception's command number and error or warning code into the text shown. The static entry
 * points share state on the form (errors, errorCount, errorIndex, connectError), and each sets
 * OkMode or RetryMode before showing, because both properties reconfigure the same buttons. When
 * the form closes, ErrorDialog_FormClosed reads the DialogResult and either clears the error
 * collection or disconnects the device service.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Velledex.EA.WinUIForms.FlowPages;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.Communication;
using System.Globalization;

namespace Velledex.EA.WinUIForms
{
    public class ErrorDialog : Form
    {
        /// <summary>
        /// Shared form used by the static helpers; the constructor also assigns it, so any newly
        /// built ErrorDialog replaces it.
        /// </summary>
        static ErrorDialog instance;
        /// <summary>
        /// Number of errors captured by the last ShowMessages call; ErrorIndex compares against it
        /// to detect the last page.
        /// </summary>
        private int errorCount;
        /// <summary>
        /// The collection currently paged through; after ShowMessages it is the caller's own
        /// object, so clearing it here empties theirs.
        /// </summary>
        private ErrorCollection errors;
        private int errorIndex;
        private bool retryMode;
        private bool warning;
        /// <summary>
        /// Set while a no-response prompt is pending; ShowMessages returns No instead of showing
        /// anything until it is reset.
        /// </summary>
        private bool connectError;
        private bool testCalcMode;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button buttonClear;

        /// <summary>
        /// Signature of the ConnectError handlers on other forms, which TsMessageBox invokes on
        /// their UI thread and whose result it returns.
        /// </summary>
        public delegate DialogResult OnConnectError(CommunicationException exception);

        /// <summary>
        /// Lazily creates the form on first use and sets its caption from Resources.ProgramName;
        /// later calls return the same object until it is replaced or dropped.
        /// </summary>
        public static ErrorDialog Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ErrorDialog();
                    instance.Text = Resources.ProgramName;
                }
                return instance;
            }
        }

        public ErrorDialog()
        {
            InitializeComponent();
            instance = this;
            this.errors = new ErrorCollection();
        }

        /// <summary>
        /// True shows only OK; false hides OK and shows the second button and the clear button. The
        /// getter reads OK's visibility as the mode.
        /// </summary>
        protected bool OkMode
        {
            set
            {
                button2.Visible = !value;
                buttonClear.Visible = !value;
                buttonOK.Visible = value;
            }
            get
            {
                return buttonOK.Visible;
            }
        }

        /// <summary>
        /// Moving to a new page re-renders that error, and reaching the last index switches to OK
        /// mode. For example, with errorCount 3, stepping to index 2 shows OK in place of Next.
        /// </summary>
        protected int ErrorIndex
        {
            set
            {
                // Assigning the current index does nothing, so no re-render happens.
                if (ErrorIndex != value)
                {
                    errorIndex = value;

                    if (value >= errorCount - 1)
                    {
                        OkMode = true;
                    }

                    // A zero error code is treated as a warning, which selects the warning icon.
                    Warning = errors[value].ErrorCode == 0; // Warning; 

                    ShowException(errors[value]);
                }
            }
            get { return errorIndex; }
        }

        public bool TestCalcMode
        {
            get { return testCalcMode; }
            set { testCalcMode = value; }
        }

        /// <summary>
        /// Swaps the two non-OK buttons between Retry/Disconnect and Next/Clear All.
        /// </summary>
        protected bool RetryMode
        {
            set
            {
                // When TestCalcMode is on, the layout is reapplied even if the value is unchanged,
                // so the Disconnect button's visibility follows the current test mode.
                if (RetryMode != value || testCalcMode)
                {
                    if (value)
                    {
                        button2.Text = "Retry";
                        buttonClear.Text = "Disconnect";
                        // Cancel is what ErrorDialog_FormClosed treats as a disconnect request
                        // while in retry mode.
                        buttonClear.DialogResult = DialogResult.Cancel;
                        OkMode = false;
                        buttonClear.Visible = !testCalcMode;
                        // Enter now triggers Retry instead of the designer default, OK.
                        AcceptButton = button2;
                        this.labelDescription.Visible = false;
                    }
                    else
                    {
                        button2.Text = "Next >";
                        buttonClear.Text = "Clear All";
                        // Ignore closes the dialog, and the FormClosed handler clears the errors.
                        buttonClear.DialogResult = DialogResult.Ignore;

                        // Only the field is reset here, not the property, so the icon is left as
                        // it is; the next Warning assignment compares against false.
                        warning = false;
                    }

                    retryMode = value;
                }
            }
            get
            {
                return retryMode;
            }
        }

        /// <summary>
        /// Loads an image only when the value changes: the warning icon for true, the error icon
        /// for false.
        /// </summary>
        protected bool Warning
        {
            set
            {
                if (Warning != value)
                {
                    if (value)
                    {
                        pictureBox1.Image = Resources.warning1.ToBitmap();
                    }
                    else
                    {
                        pictureBox1.Image = Resources.ErrorBig;
                    }
                    warning = value;
                }
            }
            get
            {
                return warning;
            }
        }

        /// <summary>
        /// In retry mode, setting DialogResult ends the modal ShowDialog with Retry. Otherwise it
        /// advances one page through the error list.
        /// </summary>
        void button2_Click(object sender, EventArgs e)
        {
            if (RetryMode)
            {
                DialogResult = DialogResult.Retry;
            }
            else
            {
                ErrorIndex++;
            }
        }

        /// <summary>
        /// Builds a fresh form, which through the constructor also becomes the shared Instance. On
        /// a new form warning and retryMode are both false, so with error true and retryButton
        /// false the designer layout (error icon, OK only) is kept.
        /// </summary>
        public static DialogResult MessageBox(IWin32Window owner, string text, string description, bool error, bool retryButton)
        {
            ErrorDialog dlg = new ErrorDialog();
            dlg.Warning = !error;
            dlg.labelError.Text = text;
            dlg.labelDescription.Text = description;
            // The description label is hidden for a null or empty description.
            dlg.labelDescription.Visible = !string.IsNullOrEmpty(description);
            dlg.RetryMode = retryButton;

            return dlg.ShowDialog(owner);
        }

        /// <summary>
        /// Busy devices get an informational prompt and always yield Cancel. Other communication
        /// failures yield the Retry/Disconnect prompt's result. Every other exception is shown as a
        /// one-item error list and always yields OK, whatever ShowMessages returned.
        /// </summary>
        public static DialogResult MessageBox(IWin32Window owner, CommunicationException exception)
        {
            DialogResult rt;

            if (exception.IsCommunicationError)
            {
                if (exception.ErrorCode == CommunicationError.DeviceBusy)
                {
                    DeviceBusy(owner, exception);
                    rt = DialogResult.Cancel;
                }
                else
                {
                    rt = DeviceNotRespond(owner, exception);
                }
            }
            else
            {
                ErrorCollection errs = new ErrorCollection();
                errs.Add(exception);

                ShowMessages(owner, errs);
                rt = DialogResult.OK;
            }

            return rt;
        }

        public static DialogResult MessageBox(string text, string description, bool error, bool retryButton)
        {
            return MessageBox(null, text, description, error, retryButton);
        }

        /// <summary>
        /// Looks through the open forms for the first SelectDevice, SendToDevice or
        /// FlowProgressForm, matched by exact type only. It runs that form's ConnectError on the
        /// form's own thread through Invoke and returns its result. If no such form is open, it
        /// shows the exception as a one-item list on the calling thread.
        /// </summary>
        internal static DialogResult TsMessageBox(IWin32Window owner, CommunicationException exception)
        {
            ErrorCollection errs = new ErrorCollection();
            errs.Add(exception);
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType() == typeof(SelectDevice))
                {
                    return (DialogResult)f.Invoke(new ErrorDialog.OnConnectError(((SelectDevice)f).ConnectError), exception);
                }
                if (f.GetType() == typeof(SendToDevice))
                {
                    return (DialogResult)f.Invoke(new ErrorDialog.OnConnectError(((SendToDevice)f).ConnectError), exception);
                }
                if (f.GetType() == typeof(FlowProgressForm))
                {
                    return (DialogResult)f.Invoke(new ErrorDialog.OnConnectError(((FlowProgressForm)f).ConnectError), exception);
                }
            }

            return ErrorDialog.ShowMessages(owner, errs);
        }

        /// <summary>
        /// Returns No for an empty list or while a no-response prompt is pending. It returns None
        /// when the form is already visible, since the new data then appears in the open dialog.
        /// Otherwise it blocks in ShowDialog and returns the user's choice.
        /// </summary>
        public static DialogResult ShowMessages(IWin32Window owner, ErrorCollection exceptions)
        {
            if (exceptions.Count == 0)
            {
                return DialogResult.No;
            }

            ErrorDialog dlg = Instance;

            if (dlg.connectError)
                return DialogResult.No;

            // Restores the Next/Clear All captions and the Ignore result on the clear button.
            dlg.RetryMode = false;

            // Reference comparison: passing the same collection object again is treated as the
            // same errors. A new object simply replaces the old one.
            if (exceptions == dlg.errors)
            {
                // If the same collection has grown since it was shown, this falls through, records
                // the new count and restarts at the first error.
                if (exceptions.Count == dlg.errorCount)
                {
                    // same errors are showing, or waiting to show
                    if (dlg.Visible)
                    {
                        return DialogResult.None;
                    }
                }
            }
            else
            {
                // new errors
                dlg.errors = exceptions;
            }

            dlg.errorCount = exceptions.Count;

            // With zero or one error only OK is shown; with two or more, Next and Clear All are
            // shown.
            dlg.OkMode = (exceptions.Count <= 1);
            dlg.ShowException(exceptions[0]);
            // Assigned to the field so the property's change check and re-render are skipped,
            // since the first error was already rendered above.
            dlg.errorIndex = 0;

            if (dlg.Visible)
            {
                return DialogResult.None;       // showing, wait for user action
            }
            else
            {
                return dlg.ShowDialog(owner);   // show dialog and wait for a result
            }
        }

        /// <summary>
        /// Builds the headline from the form caption plus the command phrase. Command 13 gives the
        /// caption followed by "reading Tag, Descriptor, and Date", and the description label is
        /// always shown.
        /// </summary>
        void ShowException(CommunicationException ex)
        {
            Warning = ex.ErrorCode == 0;    // Warning;

            labelError.Text = Text + " " + GetCommandDescription(ex);
            labelDescription.Text = GetDescriptionString(ex);
            labelDescription.Visible = true;
        }

        /// <summary>
        /// Reuses the shared form in OK mode with only the formatted busy message. It leaves the
        /// icon and retry state untouched and returns None if the form is already on screen.
        /// </summary>
        public static DialogResult DeviceBusy(IWin32Window owner, CommunicationException exception)
        {
            ErrorDialog dlg = Instance;
            dlg.OkMode = true;
            dlg.labelError.Text = String.Format(CultureInfo.CurrentCulture, Resources.DeviceBusy, GetCommandDescription(exception));
            dlg.labelDescription.Visible = false;

            if (dlg.Visible)
            {
                return DialogResult.None;
            }

            return dlg.ShowDialog(owner);
        }

        /// <summary>
        /// Shows the Retry/Disconnect prompt on the shared form. Its message resource depends on
        /// the application mode and on TestCalcMode.
        /// </summary>
        public static DialogResult DeviceNotRespond(IWin32Window owner, CommunicationException exception)
        {
            ErrorDialog dlg = Instance;
            dlg.RetryMode = true;
            // This flag blocks ShowMessages until the modal prompt returns. It is cleared when the
            // dialog closes, whichever call opened it.
            dlg.connectError = true;
            if (SystemState.AppMode == ApplicationMode.SnapOnOnline)
            {
                dlg.labelError.Text = String.Format(CultureInfo.CurrentCulture, !dlg.TestCalcMode ? Resources.DeviceNotRespondSnapOn : Resources.DeviceDidNotRespondTestCalc, GetCommandDescription(exception));
                // Only the caption changes; the button still returns Cancel, so closing with it
                // still disconnects.
                dlg.buttonClear.Text = "Exit";
            }
            else
            {
                dlg.labelError.Text = String.Format(CultureInfo.CurrentCulture, !dlg.TestCalcMode ? Resources.DeviceNotRespond : Resources.DeviceDidNotRespondTestCalc, GetCommandDescription(exception));
            }

            // If the form is already open, connectError stays set until ErrorDialog_FormClosed
            // runs.
            if (dlg.Visible)
            {
                return DialogResult.None;
            }
            else
            {
                DialogResult rt = dlg.ShowDialog(owner);
                dlg.connectError = false;
                return rt;
            }
        }

        /// <summary>
        /// Maps a command number to a lower-case activity phrase. Unlisted numbers fall back to the
        /// number itself, so 250 gives "perfoming command 250".
        /// </summary>
        static string GetCommandDescription(CommunicationException exception)
        {

            switch (exception.CommandNumber)
            {
                case 0: return "reading Unique Identifier";
                case 1: return "reading Primary Variable";
                case 2: return "reading Loop Current and Percent of Range";
                case 3: return "reading All Dynamic Variables and Loop Current";
                case 6: return "writing Polling Address";
                case 7: return "reading Loop Configuration";
                case 8: return "reading Dynamic Variable Classifications";
                case 9: return "reading Device Variables with Status";
                case 11: return "reading Unique Identifier Associated With Tag";
                case 12: return "reading Message";
                case 13: return "reading Tag, Descriptor, and Date";
                case 14: return "reading Primary Variable Transducer Information";
                case 15: return "reading Device Information";
                case 16: return "reading Final Assembly Number";
                case 17: return "writing Message";
                case 18: return "writing Tag, Descriptor and Date";
                case 19: return "writing Final Assembly Number";
                case 20: return "reading Long Tag";
                case 21: return "reading Unique Identifier Associated With Long Tag";
                case 22: return "writing Long Tag";
                case 33: return "reading Device Variables";
                case 34: return "writing Primary Variable Damping Value";
                case 35: return "writing Primary Variable Range Values";
                case 38: return "resetting Configuration Changed Flag";
                case 40: return "entering/exiting Fixed Current Mode";
                case 41: return "performing Transmitter Self Test";
                case 42: return "performing Master Reset";
                case 44: return "writing Primary Variable Units";
                case 45: return "trimming Loop Current DAC Zero";
                case 46: return "trimming Loop Current DAC Gain";
                case 48: return "reading Additional Transmitter Status";
                case 50: return "reading Dynamic Variable Assignments";
                case 51: return "writing Dynamic Variable Assignments";
                case 53: return "writing Device Variable Units";
                case 54: return "reading Device Variable Information";
                case 55: return "writing Device Variable Damping Value";
                case 72: return "making Squawk";
                case 79: return "writing Device Variable";
                case 80: return "reading Device Variable Trim Points";
                case 82: return "writing Device Variable Trim Points";
                case 83: return "resetting Device Variable Trim";
                case 105: return "reading Burst Mode Configuration";
                case 107: return "writing Burst Device Variables";
                case 108: return "writing Burst Mode Command Number";
                case 109: return "controlling Burst Mode";
                case 128: return "reading Static Data";
                case 129: return "writing Static Data Set 1";
                case 132: return "writing Static Data Set 2";
                case 133: return "writing Calibration Type Code";
                case 134: return "reading Callendar VanDusen Constants";
                case 135: return "writing Callendar VanDusen Constants";
                case 136: return "recalling Default Callendar VanDusen Constants";
                case 138: return "performing Analog Output Factory Trim Recall";
                case 142: return "reading Alarm and Saturation Levels";
                case 143: return "writing Alarm and Saturation Levels";
                case 145: return "reading Device Variable Process Alert Information";
                case 146: return "writing Device Variable Process Alert Levels";
                case 147: return "writing Device Variable Alert Mode";
                case 148: return "reading Model Number String";
                case 149: return "writing Model Number String";
                case 164: return "reading Totalizer Information";
                case 165: return "controlling Totalizer";
                case 166: return "setting Totalizer Parameter";
                case 167: return "setting Totalizer Maximum";
                case 168: return "reading Flow Output Configuration";
                case 169: return "writing Flow Output Parameter";
                case 170: return "writing Low Flow Cutoff Point";
                case 172: return "reading Fixed Process Temperature Information";
                case 173: return "writing Fixed Process Temperature mode";
                case 174: return "writing Process Temperature Sensor Limits";
                case 175: return "reading Auxiliary Measurement";
                case 176: return "setting Auxiliary Measurement Units";
                case 177: return "reading Atmospheric Pressure Configuration Value";
                case 178: return "writing Atmospheric Pressure Configuration Value";
                case 179: return "reading Flow Intermediate Values";
                case 180: return "reading Flow Primary Element string";
                case 181: return "reading Flow Configuration Information";
                case 186: return "reading Custom Units";
                case 187: return "writing custom units";
                case 188: return "reading LCD Codes";
                case 189: return "writing LCD Codes";
                case 203: return "reading Flow Configuration Data";
                case 204: return "writing Flow Configuration Data";
                case 205: return "reading Flow Configuration Data Block";
                case 206: return "writing Flow Configuration Data Block";
                case 238: return "reading CAN Message";
                case 239: return "writing CAN Message";
                case 244: return "reading Data Direct";
                case 245: return "writing Data Direct";
                case 246: return "reading Transaction Table";
                case 247: return "writing Transaction Table";
                case 248: return "writing DAC Control";
                case 249: return "reading Raw Temperature Counts and Feature Board Temperature";
                default: return "perfoming command " + exception.CommandNumber.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// A code of CommunicationError.Ok means the exception carries only a warning, so the text
        /// then comes from WarningCode. Codes without a fixed sentence are spelled out from their
        /// enum names.
        /// </summary>
        internal static string GetDescriptionString(CommunicationException exception)
        {
            System.Text.StringBuilder str;

            switch (exception.ErrorCode)
            {
                case CommunicationError.Ok:
                    switch (exception.WarningCode)
                    {
                        case CommunicationWarning.CustomUnitByteLowerCase:
                            str = new StringBuilder("Custom Unit contains characters that will display in upper case or asterisks on LCD. The DCS will display as entered.");
                            break;

                        case CommunicationWarning.SensorLimitsWithinRangeLimits:
                            str = new StringBuilder("Sensor Limits are within Range Limits.");
                            break;

                        default:
                            str = EnumToString(exception.WarningCode.ToString());
                            break;
                    }
                    break;
                case CommunicationError.ValueGreaterTotalizeValue:
                    str = new StringBuilder("Requested Maximum is Smaller than current Totalized Value.");
                    break;
                case CommunicationError.Hart7OnlyValue:
                    str = new StringBuilder("Invalid Selection of Mode.");
                    break;
                case CommunicationError.UpperLimitSetSmallerThanLowerLimit:
                    str = new StringBuilder("Upper Sensor Limit must be greater than Lower Sensor Limit.");
                    break;
                case CommunicationError.SpanHasSmallerThanLowerLimit:
                    str = new StringBuilder("Span Too Small – More distance needed between upper and lower limits.");
                    break;
                case CommunicationError.InvalidSelectionVariable:
                    str = new StringBuilder("Invalid Page/Index for this Command.");
                    break;
                case CommunicationError.DeviceBusy:
                    str = new StringBuilder("Error reading Device Status: Field device is busy.");
                    break;
                case CommunicationError.CvConstantOutOfRange:
                    str = new StringBuilder("Callendar-Van Dusen Constant out of Range.");
                    break;
                case CommunicationError.FeatureBoardReadError:
                    str = new StringBuilder("NV Failure");
                    break;
                case CommunicationError.InvalidSelectionDeviceVariable:
                    str = new StringBuilder("Invalid selection of device variable.");
                    break;


                default:
                    str = EnumToString(exception.ErrorCode.ToString());
                    break;
            }

            return str.ToString();
        }

        /// <summary>
        /// Puts a space before each upper-case letter after the first, then adds a period. Tracing
        /// "DeviceBusy": at i=6 'B' gets a space, i skips past it, giving "Device Busy.".
        /// Consecutive capitals are split one by one, so "NVFailure" becomes "N V Failure.".
        /// </summary>
        static StringBuilder EnumToString(string enumString)
        {
            StringBuilder str = new StringBuilder(enumString);

            int len = str.Length;

            for (int i = 1; i < len; i++)
            {
                if (char.IsUpper( str[i]))
                {
                    // The post-increment moves i onto the shifted capital, and the loop's own
                    // increment moves past it, so the same letter is not matched again. len grows
                    // to keep the bound on the longer text.
                    str = str.Insert(i++, " ");
                    len++;
                }
            }

            return str.Append('.');
        }

        /// <summary>
        /// Empties the shared collection, which may be the caller's own object, before the OK
        /// result closes the form.
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            errors.Clear();
        }

        /// <summary>
        /// Cancel comes from the Disconnect/Exit button or from closing the window. In retry mode
        /// it disconnects the device service when one exists; otherwise it discards the errors.
        /// Ignore comes from Clear All. Retry leaves both the errors and the connection as they
        /// are.
        /// </summary>
        private void ErrorDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
            {
                if (RetryMode)
                {
                    if (SystemState.Instance.DeviceSvc != null)
                    {
                        SystemState.Instance.DeviceSvc.Disconnect();
                    }
                }
                else
                {
                    errors.Clear();
                }
            }
            else if (DialogResult == DialogResult.Ignore)
            {
                errors.Clear();
            }
            // Always reset, whichever method opened the dialog, so ShowMessages works again
            // afterwards.
            connectError = false;
        }

        private void ErrorDialog_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The static reference is dropped only when called with disposing false. An explicit
        /// Dispose leaves Instance pointing at this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (!disposing)
            {
                instance = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the second button and the clear button start hidden, OK is the accept
        /// button, and the clear button returns Ignore, so a newly built form starts in OK mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelError = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Resources.ErrorBig;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelError
            // 
            this.labelError.Location = new System.Drawing.Point(80, 12);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(257, 66);
            this.labelError.TabIndex = 1;
            this.labelError.Text = "Error";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(153, 131);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(107, 37);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(257, 91);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "label1";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Location = new System.Drawing.Point(127, 131);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "Next >";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonClear.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.buttonClear.Location = new System.Drawing.Point(208, 131);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 5;
            this.buttonClear.Text = "C&lear All";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Visible = false;
            // 
            // ErrorDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 166);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Engineering Assistant";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ErrorDialog_FormClosed);
            this.Load += new System.EventHandler(this.ErrorDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
