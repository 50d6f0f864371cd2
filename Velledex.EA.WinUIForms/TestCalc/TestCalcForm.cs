/*
 * Runs the flow test calculation dialog. The user enters differential pressure, process
 * temperature and, when configured, absolute pressure, and two-way bindings push each value into a
 * PresenterTestCalc built over this form. The calculate buttons enable only once every visible
 * input holds text. A click raises Calculate, reads nine results back from the presenter and
 * blanks all of them when it reports a device error; the add-to-report path also raises
 * AddToReport and shows the shared point count. A communication failure marks the owner's
 * controller offline and may close the dialog, and every close is cancelled in write-protect mode
 * or on a device error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velledex.Common;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;
using Velledex.Report.Pdf;
using Velledex.TestCalc;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FluidCategory = Velledex.EA.Entities.FluidCategory;


namespace Velledex.EA.WinUIForms.TestCalc
{
    /// <summary>
    /// View for the flow test calculation. It raises Calculate, AddToReport and ClosingForm, then
    /// reads the results and limits back from its presenter.
    /// </summary>
    internal class TestCalcForm : Form, ITestCalcView
    {
        #region Constructor
        /// <summary>
        /// Every key read here except AbsPressure, Heating and EnergyFlow must be present, or the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public TestCalcForm(Dictionary<string, TestCalcDecoratorUnit> initialParameters, MainFrame owner)
        {
            InitializeComponent();

            // Stored before the presenter is created, so Parameters already returns this
            // dictionary when the presenter is handed this form.
            this.parameters = initialParameters;
            presenter = new PresenterTestCalc(this);
            this.owner = owner;
            // The designer forbids a minus sign in all three inputs. Only temperature may be
            // negative; the pressures stay non-negative.
            txtProcTemp.CanInputMinus = true;

            // Each display format comes from a FormatString constant and only affects how a value
            // is shown, not what is bound.
            SetPrecision(txtDiffPress, FormatString.DevDiffPressure);
            SetPrecision(txtAbsPress, FormatString.DevAbsPressure);
            SetPrecision(txtProcTemp, FormatString.DevTemperature);

            lblDiffPressUnit.Text = parameters["DiffPressure"].Unit.ShortName;
            lblProcTempUnit.Text = parameters["Temperature"].Unit.ShortName;

            // Without AbsPressure the row is hidden and the input group shrinks to two rows. The
            // calculate buttons then stop requiring that field.
            if (parameters.ContainsKey("AbsPressure"))
                lblAbsPressUnit.Text = parameters["AbsPressure"].Unit.ShortName;
            else
            {
                // The designer height is 104 with rows 26 pixels apart (y 22, 48, 74), so 78 drops
                // one row. The temperature label, editor and unit are anchored to the bottom, so
                // they move up 26 pixels into the gap the hidden row leaves.
                groupBoxInput.Height = 78;
                lblAbsStaticPressure.Visible = false;
                txtAbsPress.Visible = false;
                lblAbsPressUnit.Visible = false;
            }

            // The output unit labels read their keys unconditionally, so these four keys are
            // required for every fluid.
            lblFlowRateUnit.Text = parameters["FlowRate"].Unit.ShortName;
            lblDensityUnit.Text = parameters["Density"].Unit.ShortName;
            lblViscosityUnit.Text = parameters["Viscosity"].Unit.ShortName;
            lblThermalUnit.Text = parameters["Thermal"].Unit.ShortName;

            // For these primary-element codes the label text already carries D², so the separate
            // superscript "2" label is hidden.
            if (SystemState.Instance.PrimaryElement.Category == 1 ||
                (SystemState.Instance.PrimaryElement.Category == 6 && SystemState.Instance.PrimaryElement.Type == 1))
            {
                lblExpansion.Text = @"Thermal Expansion Effects(D²):";
                lblExpansion2.Visible = false;
            }

            // Runs before DataBind, so its layout changes are in place before any value is bound.
            SetFormForNaturalGasSteamWater();

            // Bindings need the presenter created above. The change and validation handlers are
            // attached afterwards, so values pushed in by the bindings do not run them.
            DataBind();

            // Valid user input into textEdit fields.
            txtDiffPress.EditValueChanging += TextEditEditValueChanging;
            txtAbsPress.EditValueChanging += TextEditEditValueChanging;
            txtProcTemp.EditValueChanging += TextEditEditValueChanging;
            // Only absolute pressure and temperature get range checks; differential pressure has
            // no Validated handler here.
            txtAbsPress.Validated += AbsPressureValidated;
            txtProcTemp.Validated += ProcTemperatureValidated;
            // Every close, from the X button, Close or a DialogResult button, passes through this
            // handler.
            FormClosing += TestCalcFormClosing;
        }

        /// <summary>
        /// A field that is blank after trimming turns off validation and both calculate buttons,
        /// then returns before the all-fields check, so a single blank field keeps both buttons
        /// off. With the absolute row hidden, a differential value of 5 and a temperature of -10
        /// are enough to enable them.
        /// </summary>
        private void TextEditEditValueChanging(object sender, ChangingEventArgs e)
        {
            if (sender is TextEdit edit)
            {
                if (string.IsNullOrEmpty(edit.Text.Trim()))
                {
                    edit.CausesValidation = false;
                    btnCalculate.Enabled = false;
                    btnCalculateAddToReport.Enabled = false;
                    return;
                }
                edit.CausesValidation = true;
            }

            if (!string.IsNullOrEmpty(txtDiffPress.Text.Trim()) && !string.IsNullOrEmpty(txtProcTemp.Text.Trim()))
            {
                // Absolute pressure is required only while its row is visible.
                if (txtAbsPress.Visible && string.IsNullOrEmpty(txtAbsPress.Text.Trim()))
                    return;

                btnCalculate.Enabled = true;
                btnCalculateAddToReport.Enabled = true;
            }
        }

        private void SetFormForNaturalGasSteamWater()
        {
            // Energy rows are shown, and their parameter keys read, only for natural gas, steam or
            // fluid ID 17. Otherwise those keys may be absent.
            if (FluidCategory.IsNaturalGas(SystemState.Instance.Fluid.Category) ||
                FluidCategory.IsSteam(SystemState.Instance.Fluid.Category) ||
                SystemState.Instance.Fluid.ID == 17)
            {
                // Heating value and energy flow units are read only inside this branch, so other
                // fluids need neither key.
                lblHeatingValueUnit.Text = parameters[TestCalcKeys.Heating].Unit.ShortName;
                lblEnergyFlowUnit.Text = parameters["EnergyFlow"].Unit.ShortName;
                if (FluidCategory.IsSteam(SystemState.Instance.Fluid.Category) || SystemState.Instance.Fluid.ID == 17)
                {
                    // Natural gas keeps the designer caption for heating value; steam and fluid ID
                    // 17 show the enthalpy caption instead.
                    lblHeating.Text = Resources.EnthalpyLabel;
                }
            }
            else
            {
                // The Outputs group is anchored top and bottom, so it shrinks with the form, and
                // Help and Close, anchored to the bottom, move up with it.
                txtHeatingValue.Visible = false;
                lblHeatingValueUnit.Visible = false;
                txtEnergyFlowRate.Visible = false;
                lblEnergyFlowUnit.Visible = false;
                lblEnergy.Visible = false;
                lblEnergyE.Visible = false;
                // Shrinks the dialog once the energy rows are hidden.
                this.Height = 280;
            }
        }

        private void SetPrecision(TextEdit txtEdit, string format)
        {
            // A Custom format type makes the editor apply the given format string as a custom
            // pattern when the value is displayed.
            txtEdit.Properties.DisplayFormat.FormatString = format;
            txtEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
        }
        #endregion Constructor

        #region Events handling
        private void BtnCalculateClick(object sender, EventArgs e)
        {
            try
            {
                RunCalculate();

                // Both buttons come back on after a calculation whether or not the device reported
                // an error.
                btnCalculate.Enabled = btnCalculateAddToReport.Enabled = true;
            }
            catch (CommunicationException ex)
            {
                owner.controller.SetOffline(); // The connection has been interrupted, we must signal the loss of communications;

                // Every communication failure marks the link offline. The dialog closes only on a
                // timeout or when the error carries no warning; with a warning it stays open.
                if (ex.ErrorCode == CommunicationError.CommunicationTimeout || (ex.WarningCode == CommunicationWarning.None))
                {
                    Close();
                }
            }
        }

        private void BtnCalculateAddToReportClick(object sender, EventArgs e)
        {
            try
            {
                RunCalculate();

                // A point is added only when the device reported no error, so the report never
                // gets the blank results shown on error.
                if (!presenter.DeviceError)
                {
                    RunAddToReport();

                    // The count is read from the shared report list after the AddToReport handlers
                    // have run, so it shows however many points the list holds at that moment.
                    lblCountReport.Text = TestCalcReportParams.Instanse.ListValues.Count.ToString();
                }
                else
                {
                    // After a device error Add to Report is turned back on, so the same inputs can
                    // be tried again.
                    btnCalculateAddToReport.Enabled = true;
                }

                // Only Calculate is turned back on after a successful add. Add to Report stays off
                // until an input is edited, so one set of inputs is added once.
                btnCalculate.Enabled = true;
            }
            catch (CommunicationException ex)
            {
                // Same handling as BtnCalculateClick: go offline, then close on a timeout or a
                // warning-free error.
                owner.controller.SetOffline(); // The connection has been interrupted, we must signal the loss of communications;

                if (ex.ErrorCode == CommunicationError.CommunicationTimeout || (ex.WarningCode == CommunicationWarning.None))
                {
                    Close();
                }
            }
        }

        private void RunCalculate()
        {
            try
            {
                // Calculation stops here whenever Calculate is disabled, including when this is
                // reached through the add-to-report button, so incomplete inputs never reach the
                // device.
                if (!btnCalculate.Enabled)
                {
                    return;
                }

                // The Enabled guard above also turns away any re-entry that could arrive while
                // DoEvents pumps messages, because both buttons are already off.
                btnCalculate.Enabled = btnCalculateAddToReport.Enabled = false;
                // Pumps pending messages so the buttons redraw as disabled before the device call
                // blocks the UI thread.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                // The results are read from the presenter as soon as this returns, so Calculate
                // handlers must finish their work synchronously.
                Calculate?.Invoke(this, EventArgs.Empty);

                // Every result passes through GetResultOrError, so one device error blanks all
                // nine output fields together.
                txtFlowRate.Text = GetResultOrError(presenter.FlowRate.ToString(FormatString.FlowRate));
                // G5 keeps five significant digits, e.g. 1234567 shows as 1.2346E+06 and 998.2071
                // as 998.21.
                txtDensity.Text = GetResultOrError(presenter.Density.ToString("G5"));
                // F5 gives five fixed decimals, e.g. 0.998734 shows as 0.99873, using the current
                // culture's decimal separator.
                txtGasExpansion.Text = GetResultOrError(presenter.GasExpansion.ToString("F5"));
                // F6 gives fixed six decimals, e.g. 0.6 shows as 0.600000.
                txtDischargeCoeff.Text = GetResultOrError(presenter.DischargeCoeff.ToString("F6"));
                txtThermal.Text = GetResultOrError(presenter.ThermalExpansion.ToString("F5"));
                txtReynoldsNumber.Text = GetResultOrError(presenter.ReynoldNumber.ToString("G5"));
                txtViscosity.Text = GetResultOrError(presenter.Viscosity.ToString("F5"));
                txtEnergyFlowRate.Text = GetResultOrError(presenter.EnergyFlow.ToString(FormatString.EnergyFlow));
                // F1 rounds to one decimal, e.g. 1012.36 shows as 1012.4.
                txtHeatingValue.Text = GetResultOrError(presenter.HeatingValue.ToString("F1"));

                // Focus returns to the first input, ready for the next test point.
                txtDiffPress.Focus();
            }
            catch (CommunicationException)
            {
                // The click handlers catch this and mark the link offline.
                throw new CommunicationException();
            }
            finally
            {
                // Runs on every exit, including the early return while Calculate is disabled.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// This method will check to see if a Device (Transmitter) error was being return from PresenterTestCalc. If not, 
        /// the value returned from PresenterTestCalc should be displayed; else the TextBox (Result) should be left blank.
        /// </summary>
        private string GetResultOrError(string formattedValue)
        {
            string returnValue = formattedValue;

            // DeviceError reflects the last Calculate run, because it is read right after the
            // event handlers return.
            if (presenter.DeviceError)
            {
                returnValue = string.Empty;
            }

            return returnValue;
        }

        private void RunAddToReport()
        {
            try
            {
                // Unlike RunCalculate this has no button-state guard; its only caller reaches it
                // after a calculation with no device error.
                Cursor.Current = Cursors.WaitCursor;
                AddToReport?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// FormClosing event handler.  Perform clean up operations before closing TestCalc form and
        /// cancel closing if the device is write protected or reports an error.
        /// </summary>
        private void TestCalcFormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs for every close, including Close() from the error paths and after report
            // generation, so those closes are also cancelled in write-protect mode.
            if (presenter.IsWriteInProtectMode())
            {
                e.Cancel = true;
            }
            else
            {
                ClosingForm?.Invoke(this, EventArgs.Empty);

                // DeviceError is read after the ClosingForm handlers run, so an error raised
                // during their clean-up keeps the dialog open.
                if (presenter.DeviceError)
                {
                    e.Cancel = true;
                }
            }
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Close raises FormClosing, so TestCalcFormClosing can still keep the dialog open.
            Close();
        }

        private void BtnGenerateAndCloseClick(object sender, EventArgs e)
        {
            // The report is always built with the device in offline mode, whatever the connection
            // state.
            const DeviceState DeviceMode = DeviceState.Offline;
            // The repository version looked up for the current flow repository goes into the
            // report parameters; the last argument is true only in the two snap-on modes.
            string repositoryVersion = AppConfiguration.Instance.GetRepositoryVersion(SystemState.Instance.FlowRepository);
            using frmReport frm = new frmReport(new ReportParams(SystemState.Instance.Fluid,
                                                           SystemState.Instance.PrimaryElement,
                                                           Device3051SMV.Instance,
                                                           repositoryVersion,
                                                           DeviceMode,
                                                           SystemState.AppMode == ApplicationMode.SnapOnOnline || SystemState.AppMode == ApplicationMode.SnapOnOffline));

            // The using declaration disposes the report form when this method returns, after any
            // Close below.
            DialogResult result = frm.ShowDialog();
            // The dialog stays open if the report dialog is cancelled or the file name fails, so
            // the user can try again.
            if ((result == DialogResult.OK) && (!frm.FileNameError))
            {
                Close();
            }
        }

        private void BtnHelpClick(object sender, EventArgs e)
        {
            EaHelp.ShowHelp(this, @"TestCalc.htm");
        }

        /// <summary>
        /// Method responsible for validating the AbsPress field.
        /// </summary>
        private void AbsPressureValidated(object sender, EventArgs e)
        {
            // Runs after focus leaves the field. The binding has already pushed the typed value
            // into the presenter, so its range check sees the new value, and the message shows the
            // presenter's PressureLimit minimum and maximum.
            if (!presenter.CheckForOutsidePressureRange())
            {
                txtAbsPress.ErrorText = string.Format(Resources.ErrMessage16, presenter.PressureLimit.Min, presenter.PressureLimit.Max);
                txtAbsPress.ErrorIcon = Resources.WarningHS;
            }
            else
            {
                txtAbsPress.ErrorText = string.Empty;
            }
        }

        /// <summary>
        /// Method responsible for validating the ProcTemp field.
        /// </summary>
        private void ProcTemperatureValidated(object sender, EventArgs e)
        {
            // Mirrors AbsPressureValidated, checked against TemperatureLimit.
            if (!presenter.CheckForOutsideTemperatureRange())
            {
                txtProcTemp.ErrorText = string.Format(Resources.ErrMessage16, presenter.TemperatureLimit.Min, presenter.TemperatureLimit.Max);
                txtProcTemp.ErrorIcon = Resources.WarningHS;
            }
            else
            {
                txtProcTemp.ErrorText = string.Empty;
            }
        }
        #endregion Events handling

        #region ITestCalcView Members
        public Dictionary<string, TestCalcDecoratorUnit> Parameters
        {
            // Returns the constructor's dictionary itself, not a copy.
            get { return parameters; }
        }

        /// <summary>
        /// Method responsible for setting the funcionality of the databinding for the Diff. Pressure, Abs. Pressure and Proc, Temperature controls
        /// </summary>
        public void DataBind()
        {
            // An empty data member binds each control to properties of the presenter object
            // itself.
            BindingSource presenterBindingSource = new BindingSource(presenter, string.Empty);

            // OnPropertyChanged pushes each edit into the presenter at once, so it holds the
            // current inputs when Calculate is raised.
            txtDiffPress.DataBindings.Add("EditValue", presenterBindingSource, "DiffPressure", true, DataSourceUpdateMode.OnPropertyChanged);
            // Bound even when the absolute row is hidden.
            txtAbsPress.DataBindings.Add("EditValue", presenterBindingSource, "AbsPressure", true, DataSourceUpdateMode.OnPropertyChanged);
            txtProcTemp.DataBindings.Add("EditValue", presenterBindingSource, "ProcTemperature", true, DataSourceUpdateMode.OnPropertyChanged);

            // Report generation is enabled only while the presenter's EnabledCreateReport is true.
            btnGenerateAndClose.DataBindings.Add("Enabled", presenter, "EnabledCreateReport");
        }
        #endregion

        #region Fields
        /// <summary>
        /// RunCalculate, RunAddToReport and TestCalcFormClosing raise these synchronously on the UI
        /// thread and read presenter state right after.
        /// </summary>
        public event EventHandler Calculate;
        public event EventHandler AddToReport;
        public event EventHandler ClosingForm;

        private readonly PresenterTestCalc presenter;
        private readonly Dictionary<string, TestCalcDecoratorUnit> parameters;
        /// <summary>
        /// Used only to reach the controller and mark it offline when communication fails.
        /// </summary>
        private MainFrame owner;
        #endregion

        #region Windows Form Designer generated code
        private IContainer components;
        private GroupBox groupBox1;
        private Label label7;
        private Label lblExpansion;
        private Label label6;
        private Button btnClose;
        private Button btnHelp;
        private GroupBox groupBoxInput;
        private Label label3;
        private Label lblAbsStaticPressure;
        private Label label1;
        /// <summary>
        /// Read-only output editors that RunCalculate fills as plain text.
        /// </summary>
        private EATextEdit txtFlowRate;
        private EATextEdit txtReynoldsNumber;
        private Label label11;
        private EATextEdit txtThermal;
        private EATextEdit txtDischargeCoeff;
        private Label label10;
        private EATextEdit txtGasExpansion;
        private Label label9;
        private Label label8;
        private EATextEdit txtDensity;
        private Label lblHeating;
        private EATextEdit txtHeatingValue;
        private EATextEdit txtViscosity;
        private Label label13;
        private Button btnCalculate;
        private Label label16;
        private Label label15;
        private Label label14;
        private EATextEdit txtEnergyFlowRate;
        private Label lblEnergy;
        private Label lblEnergyE;
        private Label lblExpansion2;
        private TextEditNumeric txtProcTemp;
        private TextEditNumeric txtAbsPress;
        private GroupBox groupBox2;
        private LabelControl labelControl1;
        /// <summary>
        /// Shows the report point count; it starts at "0" and is updated only after a successful
        /// add.
        /// </summary>
        private LabelControl lblCountReport;
        private Button btnGenerateAndClose;
        private Button btnCalculateAddToReport;
        private GroupBox groupBox3;
        private TextEditNumeric txtDiffPress;
        private Label lblProcTempUnit;
        private Label lblDiffPressUnit;
        private Label lblAbsPressUnit;
        private Label lblFlowRateUnit;
        private Label lblViscosityUnit;
        private Label lblThermalUnit;
        private Label lblDensityUnit;
        private Label lblEnergyFlowUnit;
        private Label lblHeatingValueUnit;

        /// <summary>
        /// base.Dispose disposes the form's child controls along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and each DevExpress editor's properties are in BeginInit until all
        /// settings are applied. Both calculate buttons start disabled, so
        /// TextEditEditValueChanging gives them their first enable. The three inputs start with
        /// minus entry off, and the output editors are read-only and out of the tab order. Close
        /// carries a Cancel DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.lblHeatingValueUnit = new Label();
            this.lblFlowRateUnit = new Label();
            this.lblViscosityUnit = new Label();
            this.lblThermalUnit = new Label();
            this.lblDensityUnit = new Label();
            this.lblEnergyFlowUnit = new Label();
            this.lblEnergyE = new Label();
            this.lblExpansion2 = new Label();
            this.txtEnergyFlowRate = new EATextEdit();
            this.label16 = new Label();
            this.lblEnergy = new Label();
            this.label15 = new Label();
            this.label14 = new Label();
            this.lblHeating = new Label();
            this.txtHeatingValue = new EATextEdit();
            this.txtViscosity = new EATextEdit();
            this.label13 = new Label();
            this.txtReynoldsNumber = new EATextEdit();
            this.label11 = new Label();
            this.txtThermal = new EATextEdit();
            this.txtDischargeCoeff = new EATextEdit();
            this.label10 = new Label();
            this.txtGasExpansion = new EATextEdit();
            this.label9 = new Label();
            this.label8 = new Label();
            this.txtDensity = new EATextEdit();
            this.txtFlowRate = new EATextEdit();
            this.label7 = new Label();
            this.lblExpansion = new Label();
            this.label6 = new Label();
            this.btnClose = new Button();
            this.btnHelp = new Button();
            this.groupBoxInput = new GroupBox();
            this.lblProcTempUnit = new Label();
            this.lblDiffPressUnit = new Label();
            this.lblAbsPressUnit = new Label();
            this.txtProcTemp = new TextEditNumeric();
            this.txtAbsPress = new TextEditNumeric();
            this.txtDiffPress = new TextEditNumeric();
            this.label3 = new Label();
            this.lblAbsStaticPressure = new Label();
            this.label1 = new Label();
            this.btnCalculate = new Button();
            this.groupBox2 = new GroupBox();
            this.labelControl1 = new LabelControl();
            this.lblCountReport = new LabelControl();
            this.btnGenerateAndClose = new Button();
            this.btnCalculateAddToReport = new Button();
            this.groupBox3 = new GroupBox();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.txtEnergyFlowRate.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtHeatingValue.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtViscosity.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtReynoldsNumber.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtThermal.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDischargeCoeff.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtGasExpansion.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDensity.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtFlowRate.Properties)).BeginInit();
            this.groupBoxInput.SuspendLayout();
            ((ISupportInitialize)(this.txtProcTemp.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtAbsPress.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDiffPress.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.lblHeatingValueUnit);
            this.groupBox1.Controls.Add(this.lblFlowRateUnit);
            this.groupBox1.Controls.Add(this.lblViscosityUnit);
            this.groupBox1.Controls.Add(this.lblThermalUnit);
            this.groupBox1.Controls.Add(this.lblDensityUnit);
            this.groupBox1.Controls.Add(this.lblEnergyFlowUnit);
            this.groupBox1.Controls.Add(this.lblEnergyE);
            this.groupBox1.Controls.Add(this.lblExpansion2);
            this.groupBox1.Controls.Add(this.txtEnergyFlowRate);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.lblEnergy);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.lblHeating);
            this.groupBox1.Controls.Add(this.txtHeatingValue);
            this.groupBox1.Controls.Add(this.txtViscosity);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtReynoldsNumber);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtThermal);
            this.groupBox1.Controls.Add(this.txtDischargeCoeff);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtGasExpansion);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtDensity);
            this.groupBox1.Controls.Add(this.txtFlowRate);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblExpansion);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.ForeColor = Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.groupBox1.Location = new Point(337, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(349, 258);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Outputs";
            // 
            // lblHeatingValueUnit
            // 
            this.lblHeatingValueUnit.AccessibleName = "tc_HeatingValueUnits";
            this.lblHeatingValueUnit.AutoSize = true;
            this.lblHeatingValueUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblHeatingValueUnit.ForeColor = Color.Black;
            this.lblHeatingValueUnit.Location = new Point(268, 230);
            this.lblHeatingValueUnit.Name = "lblHeatingValueUnit";
            this.lblHeatingValueUnit.Size = new Size(26, 13);
            this.lblHeatingValueUnit.TabIndex = 42;
            this.lblHeatingValueUnit.Text = "Unit";
            // 
            // lblFlowRateUnit
            // 
            this.lblFlowRateUnit.AccessibleName = "tc_FlowRateUnits";
            this.lblFlowRateUnit.AutoSize = true;
            this.lblFlowRateUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblFlowRateUnit.ForeColor = Color.Black;
            this.lblFlowRateUnit.Location = new Point(268, 22);
            this.lblFlowRateUnit.Name = "lblFlowRateUnit";
            this.lblFlowRateUnit.Size = new Size(26, 13);
            this.lblFlowRateUnit.TabIndex = 41;
            this.lblFlowRateUnit.Text = "Unit";
            // 
            // lblViscosityUnit
            // 
            this.lblViscosityUnit.AccessibleName = "tc_ViscosityUnits";
            this.lblViscosityUnit.AutoSize = true;
            this.lblViscosityUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblViscosityUnit.ForeColor = Color.Black;
            this.lblViscosityUnit.Location = new Point(268, 178);
            this.lblViscosityUnit.Name = "lblViscosityUnit";
            this.lblViscosityUnit.Size = new Size(26, 13);
            this.lblViscosityUnit.TabIndex = 40;
            this.lblViscosityUnit.Text = "Unit";
            // 
            // lblThermalUnit
            // 
            this.lblThermalUnit.AccessibleName = "tc_ThermalExpansionEffectsUnits";
            this.lblThermalUnit.AutoSize = true;
            this.lblThermalUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblThermalUnit.ForeColor = Color.Black;
            this.lblThermalUnit.Location = new Point(268, 126);
            this.lblThermalUnit.Name = "lblThermalUnit";
            this.lblThermalUnit.Size = new Size(26, 13);
            this.lblThermalUnit.TabIndex = 39;
            this.lblThermalUnit.Text = "Unit";
            // 
            // lblDensityUnit
            // 
            this.lblDensityUnit.AccessibleName = "tc_DensityUnits";
            this.lblDensityUnit.AutoSize = true;
            this.lblDensityUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDensityUnit.ForeColor = Color.Black;
            this.lblDensityUnit.Location = new Point(268, 48);
            this.lblDensityUnit.Name = "lblDensityUnit";
            this.lblDensityUnit.Size = new Size(26, 13);
            this.lblDensityUnit.TabIndex = 38;
            this.lblDensityUnit.Text = "Unit";
            // 
            // lblEnergyFlowUnit
            // 
            this.lblEnergyFlowUnit.AccessibleName = "tc_EnergyRateUnits";
            this.lblEnergyFlowUnit.AutoSize = true;
            this.lblEnergyFlowUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblEnergyFlowUnit.ForeColor = Color.Black;
            this.lblEnergyFlowUnit.Location = new Point(268, 204);
            this.lblEnergyFlowUnit.Name = "lblEnergyFlowUnit";
            this.lblEnergyFlowUnit.Size = new Size(26, 13);
            this.lblEnergyFlowUnit.TabIndex = 6;
            this.lblEnergyFlowUnit.Text = "Unit";
            // 
            // lblEnergyE
            // 
            this.lblEnergyE.AutoSize = true;
            this.lblEnergyE.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblEnergyE.ForeColor = Color.Black;
            this.lblEnergyE.Location = new Point(106, 211);
            this.lblEnergyE.Name = "lblEnergyE";
            this.lblEnergyE.Size = new Size(11, 11);
            this.lblEnergyE.TabIndex = 37;
            this.lblEnergyE.Text = "E";
            // 
            // lblExpansion2
            // 
            this.lblExpansion2.AutoSize = true;
            this.lblExpansion2.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblExpansion2.ForeColor = Color.Black;
            this.lblExpansion2.Location = new Point(155, 122);
            this.lblExpansion2.Name = "lblExpansion2";
            this.lblExpansion2.Size = new Size(10, 11);
            this.lblExpansion2.TabIndex = 36;
            this.lblExpansion2.Text = "2";
            // 
            // txtEnergyFlowRate
            // 
            this.txtEnergyFlowRate.Location = new Point(178, 201);
            this.txtEnergyFlowRate.Name = "txtEnergyFlowRate";
            this.txtEnergyFlowRate.Properties.AccessibleName = "tc_EnergyRate";
            this.txtEnergyFlowRate.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtEnergyFlowRate.Properties.Appearance.BackColor = SystemColors.Control;
            this.txtEnergyFlowRate.Properties.Appearance.Options.UseBackColor = true;
            this.txtEnergyFlowRate.Properties.ReadOnly = true;
            this.txtEnergyFlowRate.ShowToolTips = false;
            this.txtEnergyFlowRate.Size = new Size(75, 20);
            this.txtEnergyFlowRate.TabIndex = 7;
            this.txtEnergyFlowRate.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(123, 106);
            this.label16.Name = "label16";
            this.label16.Size = new Size(10, 11);
            this.label16.TabIndex = 35;
            this.label16.Text = "d";
            // 
            // lblEnergy
            // 
            this.lblEnergy.AutoSize = true;
            this.lblEnergy.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblEnergy.ForeColor = Color.Black;
            this.lblEnergy.Location = new Point(7, 204);
            this.lblEnergy.Name = "lblEnergy";
            this.lblEnergy.Size = new Size(121, 13);
            this.lblEnergy.TabIndex = 18;
            this.lblEnergy.Text = "Energy Flow Rate(Q   ):";
            // 
            // label15
            // 
            this.label15.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label15.ForeColor = Color.Black;
            this.label15.Location = new Point(138, 160);
            this.label15.Name = "label15";
            this.label15.Size = new Size(9, 9);
            this.label15.TabIndex = 34;
            this.label15.Text = "D";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(123, 80);
            this.label14.Name = "label14";
            this.label14.Size = new Size(10, 11);
            this.label14.TabIndex = 20;
            this.label14.Text = "1";
            // 
            // lblHeating
            // 
            this.lblHeating.AutoSize = true;
            this.lblHeating.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblHeating.ForeColor = Color.Black;
            this.lblHeating.Location = new Point(7, 230);
            this.lblHeating.Name = "lblHeating";
            this.lblHeating.Size = new Size(101, 13);
            this.lblHeating.TabIndex = 33;
            this.lblHeating.Text = "Heating Value (HV):";
            // 
            // txtHeatingValue
            // 
            this.txtHeatingValue.Location = new Point(178, 227);
            this.txtHeatingValue.Name = "txtHeatingValue";
            this.txtHeatingValue.Properties.AccessibleName = "tc_HeatingValue";
            this.txtHeatingValue.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtHeatingValue.Properties.Appearance.BackColor = SystemColors.Control;
            this.txtHeatingValue.Properties.Appearance.Options.UseBackColor = true;
            this.txtHeatingValue.Properties.DisplayFormat.FormatString = "F1";
            this.txtHeatingValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtHeatingValue.Properties.ReadOnly = true;
            this.txtHeatingValue.ShowToolTips = false;
            this.txtHeatingValue.Size = new Size(75, 20);
            this.txtHeatingValue.TabIndex = 8;
            this.txtHeatingValue.TabStop = false;
            // 
            // txtViscosity
            // 
            this.txtViscosity.Location = new Point(178, 175);
            this.txtViscosity.Name = "txtViscosity";
            this.txtViscosity.Properties.AccessibleName = "tc_Viscosity";
            this.txtViscosity.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtViscosity.Properties.Appearance.BackColor = SystemColors.Control;
            this.txtViscosity.Properties.Appearance.Options.UseBackColor = true;
            this.txtViscosity.Properties.ReadOnly = true;
            this.txtViscosity.ShowToolTips = false;
            this.txtViscosity.Size = new Size(75, 20);
            this.txtViscosity.TabIndex = 6;
            this.txtViscosity.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(7, 178);
            this.label13.Name = "label13";
            this.label13.Size = new Size(69, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "Viscosity (µ):";
            // 
            // txtReynoldsNumber
            // 
            this.txtReynoldsNumber.Location = new Point(178, 149);
            this.txtReynoldsNumber.Name = "txtReynoldsNumber";
            this.txtReynoldsNumber.Properties.AccessibleName = "tc_ReynoldsNumber";
            this.txtReynoldsNumber.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtReynoldsNumber.Properties.Appearance.BackColor = SystemColors.Control;
            this.txtReynoldsNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txtReynoldsNumber.Properties.ReadOnly = true;
            this.txtReynoldsNumber.ShowToolTips = false;
            this.txtReynoldsNumber.Size = new Size(75, 20);
            this.txtReynoldsNumber.TabIndex = 5;
            this.txtReynoldsNumber.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(7, 152);
            this.label11.Name = "label11";
            this.label11.Size = new Size(153, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "Reynolds Number (pipe) (R   ):";
            // 
            // txtThermal
            // 
            this.txtThermal.Location = new Point(178, 123);
            this.txtThermal.Name = "txtThermal";
            this.txtThermal.Properties.AccessibleName = "tc_ThermalExpansionEffects";
            this.txtThermal.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtThermal.Properties.Appearance.BackColor = SystemColors.Control;
            this.txtThermal.Properties.Appearance.Options.UseBackColor = true;
            this.txtThermal.Properties.ReadOnly = true;
            this.txtThermal.ShowToolTips = false;
            this.txtThermal.Size = new Size(75, 20);
            this.txtThermal.TabIndex = 4;
            this.txtThermal.TabStop = false;
            // 
            // txtDischargeCoeff
            // 
            this.txtDischargeCoeff.Location = new Point(178, 97);
            this.txtDischargeCoeff.Name = "txtDischargeCoeff";
            this.txtDischargeCoeff.Properties.AccessibleName = "tc_DischargeCoefficient";
            this.txtDischargeCoeff.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtDischargeCoeff.Properties.Appearance.BackColor = SystemColors.Control;
            this.txtDischargeCoeff.Properties.Appearance.Options.UseBackColor = true;
            this.txtDischargeCoeff.Properties.ReadOnly = true;
            this.txtDischargeCoeff.ShowToolTips = false;
            this.txtDischargeCoeff.Size = new Size(75, 20);
            this.txtDischargeCoeff.TabIndex = 3;
            this.txtDischargeCoeff.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(7, 100);
            this.label10.Name = "label10";
            this.label10.Size = new Size(137, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "Discharge Coefficient (C  ):";
            // 
            // txtGasExpansion
            // 
            this.txtGasExpansion.Location = new Point(178, 71);
            this.txtGasExpansion.Name = "txtGasExpansion";
            this.txtGasExpansion.Properties.AccessibleName = "tc_GasExpansion";
            this.txtGasExpansion.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtGasExpansion.Properties.Appearance.BackColor = SystemColors.Control;
            this.txtGasExpansion.Properties.Appearance.Options.UseBackColor = true;
            this.txtGasExpansion.Properties.ReadOnly = true;
            this.txtGasExpansion.ShowToolTips = false;
            this.txtGasExpansion.Size = new Size(75, 20);
            this.txtGasExpansion.TabIndex = 2;
            this.txtGasExpansion.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(7, 74);
            this.label9.Name = "label9";
            this.label9.Size = new Size(138, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Gas Expansion Factor(Y   ):";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(7, 48);
            this.label8.Name = "label8";
            this.label8.Size = new Size(64, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Density (p):";
            // 
            // txtDensity
            // 
            this.txtDensity.Location = new Point(178, 45);
            this.txtDensity.Name = "txtDensity";
            this.txtDensity.Properties.AccessibleName = "tc_Density";
            this.txtDensity.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtDensity.Properties.Appearance.BackColor = SystemColors.Control;
            this.txtDensity.Properties.Appearance.Options.UseBackColor = true;
            this.txtDensity.Properties.DisplayFormat.FormatString = "G5";
            this.txtDensity.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtDensity.Properties.EditFormat.FormatString = "G5";
            this.txtDensity.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtDensity.Properties.ReadOnly = true;
            this.txtDensity.ShowToolTips = false;
            this.txtDensity.Size = new Size(75, 20);
            this.txtDensity.TabIndex = 1;
            this.txtDensity.TabStop = false;
            // 
            // txtFlowRate
            // 
            this.txtFlowRate.Location = new Point(178, 19);
            this.txtFlowRate.Name = "txtFlowRate";
            this.txtFlowRate.Properties.AccessibleName = "tc_FlowRate";
            this.txtFlowRate.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtFlowRate.Properties.Appearance.BackColor = SystemColors.Control;
            this.txtFlowRate.Properties.Appearance.Options.UseBackColor = true;
            this.txtFlowRate.Properties.ReadOnly = true;
            this.txtFlowRate.ShowToolTips = false;
            this.txtFlowRate.Size = new Size(75, 20);
            this.txtFlowRate.TabIndex = 0;
            this.txtFlowRate.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(154, 151);
            this.label7.Name = "label7";
            this.label7.Size = new Size(10, 11);
            this.label7.TabIndex = 7;
            this.label7.Text = "2";
            // 
            // lblExpansion
            // 
            this.lblExpansion.AutoSize = true;
            this.lblExpansion.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblExpansion.ForeColor = Color.Black;
            this.lblExpansion.Location = new Point(6, 126);
            this.lblExpansion.Name = "lblExpansion";
            this.lblExpansion.Size = new Size(170, 13);
            this.lblExpansion.TabIndex = 7;
            this.lblExpansion.Text = "Thermal Expansion Effects (Ed   ):";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(7, 22);
            this.label6.Name = "label6";
            this.label6.Size = new Size(75, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Flow Rate(Q):";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleName = "tc_Close";
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(62, 246);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(52, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.BtnCloseClick);
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleName = "tc_Help";
            this.btnHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnHelp.Location = new Point(6, 246);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(52, 24);
            this.btnHelp.TabIndex = 3;
            this.btnHelp.TabStop = false;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new EventHandler(this.BtnHelpClick);
            // 
            // groupBoxInput
            // 
            this.groupBoxInput.Controls.Add(this.lblProcTempUnit);
            this.groupBoxInput.Controls.Add(this.lblDiffPressUnit);
            this.groupBoxInput.Controls.Add(this.lblAbsPressUnit);
            this.groupBoxInput.Controls.Add(this.txtProcTemp);
            this.groupBoxInput.Controls.Add(this.txtAbsPress);
            this.groupBoxInput.Controls.Add(this.txtDiffPress);
            this.groupBoxInput.Controls.Add(this.label3);
            this.groupBoxInput.Controls.Add(this.lblAbsStaticPressure);
            this.groupBoxInput.Controls.Add(this.label1);
            this.groupBoxInput.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxInput.ForeColor = Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.groupBoxInput.Location = new Point(10, 12);
            this.groupBoxInput.Name = "groupBoxInput";
            this.groupBoxInput.Size = new Size(319, 104);
            this.groupBoxInput.TabIndex = 0;
            this.groupBoxInput.TabStop = false;
            this.groupBoxInput.Text = "Inputs";
            // 
            // lblProcTempUnit
            // 
            this.lblProcTempUnit.AccessibleName = "tc_ProcTempUnits";
            this.lblProcTempUnit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblProcTempUnit.AutoSize = true;
            this.lblProcTempUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblProcTempUnit.ForeColor = Color.Black;
            this.lblProcTempUnit.Location = new Point(240, 74);
            this.lblProcTempUnit.Name = "lblProcTempUnit";
            this.lblProcTempUnit.Size = new Size(26, 13);
            this.lblProcTempUnit.TabIndex = 7;
            this.lblProcTempUnit.Text = "Unit";
            // 
            // lblDiffPressUnit
            // 
            this.lblDiffPressUnit.AccessibleName = "tc_DiffPressureUnits";
            this.lblDiffPressUnit.AutoSize = true;
            this.lblDiffPressUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblDiffPressUnit.ForeColor = Color.Black;
            this.lblDiffPressUnit.Location = new Point(240, 22);
            this.lblDiffPressUnit.Name = "lblDiffPressUnit";
            this.lblDiffPressUnit.Size = new Size(26, 13);
            this.lblDiffPressUnit.TabIndex = 5;
            this.lblDiffPressUnit.Text = "Unit";
            // 
            // lblAbsPressUnit
            // 
            this.lblAbsPressUnit.AccessibleName = "tc_AbsPressureUnits";
            this.lblAbsPressUnit.AutoSize = true;
            this.lblAbsPressUnit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblAbsPressUnit.ForeColor = Color.Black;
            this.lblAbsPressUnit.Location = new Point(240, 48);
            this.lblAbsPressUnit.Name = "lblAbsPressUnit";
            this.lblAbsPressUnit.Size = new Size(26, 13);
            this.lblAbsPressUnit.TabIndex = 6;
            this.lblAbsPressUnit.Text = "Unit";
            // 
            // txtProcTemp
            // 
            this.txtProcTemp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.txtProcTemp.CanInputMinus = false;
            this.txtProcTemp.EnterMoveNextControl = true;
            this.txtProcTemp.Location = new Point(150, 71);
            this.txtProcTemp.Name = "txtProcTemp";
            this.txtProcTemp.Properties.AccessibleName = "tc_ProcTemp";
            this.txtProcTemp.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtProcTemp.Size = new Size(75, 20);
            this.txtProcTemp.TabIndex = 2;
            // 
            // txtAbsPress
            // 
            this.txtAbsPress.CanInputMinus = false;
            this.txtAbsPress.EnterMoveNextControl = true;
            this.txtAbsPress.Location = new Point(150, 46);
            this.txtAbsPress.Name = "txtAbsPress";
            this.txtAbsPress.Properties.AccessibleName = "tc_AbsPressure";
            this.txtAbsPress.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtAbsPress.Size = new Size(75, 20);
            this.txtAbsPress.TabIndex = 1;
            // 
            // txtDiffPress
            // 
            this.txtDiffPress.CanInputMinus = false;
            this.txtDiffPress.EnterMoveNextControl = true;
            this.txtDiffPress.Location = new Point(150, 20);
            this.txtDiffPress.Name = "txtDiffPress";
            this.txtDiffPress.Properties.AccessibleName = "tc_DiffPressure";
            this.txtDiffPress.Properties.AccessibleRole = AccessibleRole.Client;
            this.txtDiffPress.Size = new Size(75, 20);
            this.txtDiffPress.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(6, 74);
            this.label3.Name = "label3";
            this.label3.Size = new Size(113, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Process Temperature:";
            // 
            // lblAbsStaticPressure
            // 
            this.lblAbsStaticPressure.AutoSize = true;
            this.lblAbsStaticPressure.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblAbsStaticPressure.ForeColor = Color.Black;
            this.lblAbsStaticPressure.Location = new Point(6, 48);
            this.lblAbsStaticPressure.Name = "lblAbsStaticPressure";
            this.lblAbsStaticPressure.Size = new Size(128, 13);
            this.lblAbsStaticPressure.TabIndex = 6;
            this.lblAbsStaticPressure.Text = "Absolute Static Pressure:";
            this.lblAbsStaticPressure.TextAlign = ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(7, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(109, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Differential Pressure:";
            // 
            // btnCalculate
            // 
            this.btnCalculate.AccessibleName = "tc_Calculate";
            this.btnCalculate.Enabled = false;
            this.btnCalculate.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnCalculate.ForeColor = SystemColors.ControlText;
            this.btnCalculate.Location = new Point(7, 20);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new Size(83, 37);
            this.btnCalculate.TabIndex = 0;
            this.btnCalculate.TabStop = false;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.Click += new EventHandler(this.BtnCalculateClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelControl1);
            this.groupBox2.Controls.Add(this.lblCountReport);
            this.groupBox2.Controls.Add(this.btnGenerateAndClose);
            this.groupBox2.Controls.Add(this.btnCalculateAddToReport);
            this.groupBox2.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.ForeColor = Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.groupBox2.Location = new Point(112, 122);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(217, 85);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Display and Add to Report";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleName = "tc_OutputTextMessage";
            this.labelControl1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.labelControl1.Location = new Point(33, 63);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(148, 13);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "point(s) will be added to report";
            // 
            // lblCountReport
            // 
            this.lblCountReport.AccessibleName = "tc_PointCount";
            this.lblCountReport.Location = new Point(15, 63);
            this.lblCountReport.Name = "lblCountReport";
            this.lblCountReport.Size = new Size(6, 13);
            this.lblCountReport.TabIndex = 13;
            this.lblCountReport.Text = "0";
            // 
            // btnGenerateAndClose
            // 
            this.btnGenerateAndClose.AccessibleName = "tc_GenerateAndClose";
            this.btnGenerateAndClose.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnGenerateAndClose.ForeColor = SystemColors.ControlText;
            this.btnGenerateAndClose.Location = new Point(112, 20);
            this.btnGenerateAndClose.Name = "btnGenerateAndClose";
            this.btnGenerateAndClose.Size = new Size(99, 37);
            this.btnGenerateAndClose.TabIndex = 1;
            this.btnGenerateAndClose.TabStop = false;
            this.btnGenerateAndClose.Text = "Generate Report \r\nand Close";
            this.btnGenerateAndClose.Click += new EventHandler(this.BtnGenerateAndCloseClick);
            // 
            // btnCalculateAddToReport
            // 
            this.btnCalculateAddToReport.AccessibleName = "tc_CalculateAddtoReport";
            this.btnCalculateAddToReport.Enabled = false;
            this.btnCalculateAddToReport.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btnCalculateAddToReport.ForeColor = SystemColors.ControlText;
            this.btnCalculateAddToReport.Location = new Point(7, 20);
            this.btnCalculateAddToReport.Name = "btnCalculateAddToReport";
            this.btnCalculateAddToReport.Size = new Size(99, 37);
            this.btnCalculateAddToReport.TabIndex = 0;
            this.btnCalculateAddToReport.Text = "Calculate and \nAdd to Report";
            this.btnCalculateAddToReport.Click += new EventHandler(this.BtnCalculateAddToReportClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnCalculate);
            this.groupBox3.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.ForeColor = Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.groupBox3.Location = new Point(10, 122);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(96, 85);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Display ";
            // 
            // TestCalcForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(696, 281);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.groupBoxInput);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestCalcForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Flow Test Calculation";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.txtEnergyFlowRate.Properties)).EndInit();
            ((ISupportInitialize)(this.txtHeatingValue.Properties)).EndInit();
            ((ISupportInitialize)(this.txtViscosity.Properties)).EndInit();
            ((ISupportInitialize)(this.txtReynoldsNumber.Properties)).EndInit();
            ((ISupportInitialize)(this.txtThermal.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDischargeCoeff.Properties)).EndInit();
            ((ISupportInitialize)(this.txtGasExpansion.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDensity.Properties)).EndInit();
            ((ISupportInitialize)(this.txtFlowRate.Properties)).EndInit();
            this.groupBoxInput.ResumeLayout(false);
            this.groupBoxInput.PerformLayout();
            ((ISupportInitialize)(this.txtProcTemp.Properties)).EndInit();
            ((ISupportInitialize)(this.txtAbsPress.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDiffPress.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
