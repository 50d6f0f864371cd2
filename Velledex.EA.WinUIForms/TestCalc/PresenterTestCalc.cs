/*
 * Runs a test calculation on a connected flow device for a form that implements ITestCalcView: it
 * fixes the device's pressure and temperature inputs to values the user entered, waits, then reads
 * back flow, energy and intermediate flow values and converts them into the view's units. The
 * constructor subscribes to the view's Calculate, AddToReport and ClosingForm events, saves the
 * device's damping values and sets them to zero. Each Calculate writes the inputs and reads the
 * outputs into private fields, and AddToReport copies those fields, formatted, into a new row of
 * the shared PDF report parameters. Closing releases the fixed variables, restores damping and the
 * totalizer, and runs only once per presenter through the isClose flag. Communication failures go
 * through ErrorDialog, whose Retry answer re-enters the same method recursively.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Velledex.Common.Calc;
using Velledex.Common.SvcLogic;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.TestCalc;

namespace Velledex.EA.WinUIForms.TestCalc
{
    class PresenterTestCalc : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Upper bound for countRetry in ResetConnectionToDevice; because the loop runs while
        /// countRetry is less than or equal to it, a run starting from zero makes up to 10
        /// connection attempts.
        /// </summary>
        private const int maxRetryAllowed = 9;
        
        /// <summary>
        /// Operating range converted from the fluid's system range into the view's temperature
        /// unit; set once in the constructor.
        /// </summary>
        private Limits temperatureLimit;
        /// <summary>
        /// Stays at the default (0, 0) when the view has no AbsPressure parameter, because
        /// SetLowAndUpperLimitsForOperRanges only assigns it in that case.
        /// </summary>
        private Limits pressureLimit;

        /// <summary>
        /// Counts failed reconnect attempts; a successful connect leaves it unchanged, so failures
        /// add up across calculations until HandleException sets it back to zero on Retry in online
        /// mode.
        /// </summary>
        private int countRetry = 0;
        
        private readonly ITestCalcView view;
        
        /// <summary>
        /// Set when the last calculation failed; the next Calculating reads it in
        /// ResetConnectionToDevice to decide whether to reconnect before writing inputs.
        /// </summary>
        private bool deviceError;

        private float flowRate;
        private float density;
        private float gasExpansion;
        private float dischargeCoeff;
        private float thermalExpansion;
        private float reynoldNumber;
        private float viscosity;
        private float energyFlow;
        private float heatingValue;

        /// <summary>
        /// Backing field for EnabledCreateReport; it becomes true after the first row has been
        /// added to the report.
        /// </summary>
        private bool enabledCreateReport = false;

        /// <summary>
        /// Taken from the view's parameter keys in the constructor; decides whether static pressure
        /// is written, converted and reported at all.
        /// </summary>
        private readonly bool isExistAbsPressure;
        /// <summary>
        /// True when the view has an EnergyFlow parameter; enables the energy damping, energy rate
        /// and heating value steps in every method that checks it.
        /// </summary>
        private readonly bool isSteamOrNaturalGas;
        
        /// <summary>
        /// Damping values read before they are set to zero, kept so RestoreDampingValues can write
        /// them back on exit.
        /// </summary>
        private float flowRateDamping;
        private float energyRateDamping;

        private readonly IDeviceService device;
        private TemperatureInformationDto temperatureMode;
        /// <summary>
        /// Set once the test mode has been left, or when the user cancels a calculation error, so
        /// ClosingForm does not try to restore the device again.
        /// </summary>
        private bool isClose;

        /// <summary>
        /// Starts at double.MinValue; the constructor copies it into AbsPressure when there is no
        /// absolute pressure input, and each successful calculation overwrites it with the
        /// AbsPressure that was used.
        /// </summary>
        private double absPressureOld = double.MinValue;

        #endregion

        #region Structures

        /// <summary>
        /// Immutable pair of bounds in the view's display units; both bounds are inclusive in the
        /// range checks.
        /// </summary>
        internal struct Limits
        {
            internal readonly double Min;
            internal readonly double Max;

            public Limits(double min, double max)
            {
                Min = min;
                Max = max;
            }
        }

        #endregion

        #region Properties

        internal Limits PressureLimit
        {
            get { return pressureLimit; }
        }

        internal Limits TemperatureLimit
        {
            get{ return temperatureLimit; }
        }


        public bool DeviceError
        {
            get { return deviceError; }
        }

        public double? DiffPressure { get; set; }
        public double? AbsPressure { get; set; }
        public double? ProcTemperature { get; set; }

        public float FlowRate
        {
            get { return flowRate; }
        }

        public float Density
        {
            get { return density; }
        }

        public float GasExpansion
        {
            get { return gasExpansion; }
        }

        public float DischargeCoeff
        {
            get { return dischargeCoeff; }
        }

        public float ThermalExpansion
        {
            get { return thermalExpansion; }
        }

        public float ReynoldNumber
        {
            get { return reynoldNumber; }
        }

        public float Viscosity
        {
            get { return viscosity; }
        }

        public float EnergyFlow
        {
            get { return energyFlow; }
        }

        public float HeatingValue
        {
            get { return heatingValue; }
        }

        /// <summary>
        /// The setter raises both notifications on every assignment, even when the value does not
        /// change.
        /// </summary>
        public bool EnabledCreateReport
        {
            get { return enabledCreateReport; }
            set
            {
                enabledCreateReport = value;
                if (PropertyChanged != null)
                {
                    // Notifies bindings that listen to INotifyPropertyChanged.
                    PropertyChanged(this, new PropertyChangedEventArgs("EnabledCreateReport"));
                }
                EnabledCreateReportChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with PropertyChanged: the PropertyNameChanged event through which a simple binding that does not
        /// listen to INotifyPropertyChanged (Mono's) enables the Generate Report and Close button.
        /// </summary>
        public event EventHandler EnabledCreateReportChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Wires the view's events to this presenter, then prepares the device; isSteamOrNaturalGas
        /// has to be set before SaveAndResetDamping, which reads it.
        /// </summary>
        public PresenterTestCalc(ITestCalcView initialView)
        {
            view = initialView;
            view.Calculate += Calculating;
            view.AddToReport += AddToReporting;
            view.ClosingForm += ClosingForm;
            isExistAbsPressure = view.Parameters.ContainsKey("AbsPressure");
            if (!isExistAbsPressure)
            {
                // Gives AbsPressure a value when there is no absolute pressure input, so the cast
                // to double at the end of Calculating does not fail on null.
                AbsPressure = absPressureOld;
            }
            
            isSteamOrNaturalGas = view.Parameters.ContainsKey("EnergyFlow");

            device = SystemState.Instance.DeviceSvc;
            // Called with the current fluid before any input is written; SetInputDeviceVariables
            // later reads Fluid.Cann when it builds the static pressure.
            device.GetCann(SystemState.Instance.Fluid);
            SetDisplayPresion();
            SetLowAndUpperLimitsForOperRanges();
            SaveAndResetDamping();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Converts the fluid's system minimum and maximum from degrees Fahrenheit, and from psi
        /// for pressure, into the units chosen in the view, so the range checks can compare the
        /// user's input directly.
        /// </summary>
        private void SetLowAndUpperLimitsForOperRanges()
        {
            var minTemperatureSI = Units.Convert(Units.DegreesFahrenheit, view.Parameters["Temperature"].Unit,
                SystemState.Instance.Fluid.TemperatureRange.SystemMinimum);
            var maxTemperatureSI = Units.Convert(Units.DegreesFahrenheit, view.Parameters["Temperature"].Unit,
                SystemState.Instance.Fluid.TemperatureRange.SystemMaximum);
            temperatureLimit = new Limits(minTemperatureSI, maxTemperatureSI);

            if (view.Parameters.ContainsKey("AbsPressure"))
            {
                var minPressureSI = Units.Convert(Units.PressurePsi, view.Parameters["AbsPressure"].Unit,
                                                  SystemState.Instance.Fluid.PressureRange.SystemMinimum);
                var maxPressureSI = Units.Convert(Units.PressurePsi, view.Parameters["AbsPressure"].Unit,
                                                  SystemState.Instance.Fluid.PressureRange.SystemMaximum);
                pressureLimit = new Limits(minPressureSI, maxPressureSI);
            }
        }

        /// <summary>
        /// Fixes the report's number formats: the three input values use seven significant digits,
        /// and flow and energy take the format the device pages use for those device variables.
        /// </summary>
        private void SetDisplayPresion()
        {
            Report.Pdf.FormatString.DevDiffPressure = "G7";
            Report.Pdf.FormatString.DevAbsPressure = "G7";
            Report.Pdf.FormatString.DevTemperature = "G7";

            Report.Pdf.FormatString.FlowRate =
                DevicePages.DeviceGuiHelpers.GetDeviceVariableFormat(DeviceVariableCode.FlowRate);

            Report.Pdf.FormatString.EnergyFlow =
                DevicePages.DeviceGuiHelpers.GetDeviceVariableFormat(DeviceVariableCode.EnergyRate);
        }

        /// <summary>
        /// Handles the view's Calculate event: reconnects if the previous run failed, fixes the
        /// inputs, waits one second on the calling thread and reads the outputs.
        /// </summary>
        private void Calculating(object sender, EventArgs e)
        {
            try
            {
                ResetConnectionToDevice();
                deviceError = false;

                SetInputDeviceVariables();
                System.Threading.Thread.Sleep(1000); // Inputs to output lag
                
                GetOutputValues();
                // Only reached when reading succeeded; a null AbsPressure throws here and ends in
                // the general catch below.
                absPressureOld = (double)AbsPressure;
            }
            catch (CommunicationException ex)
            {
                // Marking the error first makes the recursive call below go through
                // ResetConnectionToDevice and reconnect in online mode.
                deviceError = true;
                if (ex.ErrorCode == CommunicationError.FixModeProcVarValues
                    && SystemState.AppMode == ApplicationMode.Online)
                {
                    // For this error code in online mode, ErrorDialog's test calc flag is cleared
                    // and the calculation is repeated at once without asking the user.
                    ErrorDialog.Instance.TestCalcMode = false;
                    Calculating(this, EventArgs.Empty);
                }
                else
                {
                    // Any other communication error is shown to the user, who can retry, cancel or
                    // dismiss it.
                    HandleException(ex);
                }
            }
            catch (Exception ex)
            {
                // As for a device error, the results are blanked and not added to the report.
                deviceError = true;
                // Shows only the message text of the exception.
                MessageBox.Show(ex.Message, Properties.Resources.ProgramName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles AddToReport by turning the latest inputs and results into one row of the shared
        /// report. The nullable inputs are cast to double, so an input left empty throws here.
        /// Results without a unit, such as the Reynolds number, get a null unit name.
        /// </summary>
        private void AddToReporting(object sender, EventArgs e)
        {
            var reportCalcValues = Report.Pdf.TestCalcReportParams.Instanse.NewTestCalcValues();
            
            // Without an absolute pressure input no AbsPressure entry is added to the row.
            if (isExistAbsPressure)
            {
                reportCalcValues["AbsPressure"] =
                    new Report.Pdf.TestCalcValue(((double)AbsPressure).ToString(Report.Pdf.FormatString.DevAbsPressure),
                                                 view.Parameters["AbsPressure"].Unit.ShortName);
            }

            reportCalcValues["DiffPressure"] = new Report.Pdf.TestCalcValue(
                ((double)DiffPressure).ToString(Report.Pdf.FormatString.DevDiffPressure),
                view.Parameters["DiffPressure"].Unit.ShortName);
            reportCalcValues["Temperature"] =
                new Report.Pdf.TestCalcValue(((double) ProcTemperature).ToString(Report.Pdf.FormatString.DevTemperature),
                                             view.Parameters["Temperature"].Unit.ShortName);

            // Fixed formats apply to each result except flow and energy, which use the formats
            // chosen in SetDisplayPresion; for example a density of 1.234567 becomes "1.2346" with
            // G5.
            reportCalcValues["FlowRate"] = new Report.Pdf.TestCalcValue(flowRate.ToString(Report.Pdf.FormatString.FlowRate),
                                                                        view.Parameters["FlowRate"].Unit.ShortName);
            reportCalcValues["Density"] = new Report.Pdf.TestCalcValue(density.ToString("G5"), view.Parameters["Density"].Unit.ShortName);
            reportCalcValues["GasExpansion"] = new Report.Pdf.TestCalcValue(gasExpansion.ToString("F5"), null);
            reportCalcValues["DischargeCoeff"] = new Report.Pdf.TestCalcValue(dischargeCoeff.ToString("F6"), null);
            reportCalcValues["Thermal"] = new Report.Pdf.TestCalcValue(thermalExpansion.ToString("F5"), view.Parameters["Thermal"].Unit.ShortName);
            reportCalcValues["Reynolds"] = new Report.Pdf.TestCalcValue(reynoldNumber.ToString("G5"), null);
            reportCalcValues["Viscosity"] = new Report.Pdf.TestCalcValue(viscosity.ToString("F5"), view.Parameters["Viscosity"].Unit.ShortName);

            if (isSteamOrNaturalGas)
            {
                reportCalcValues[TestCalcKeys.Heating] = new Report.Pdf.TestCalcValue(heatingValue.ToString("F1"), view.Parameters[TestCalcKeys.Heating].Unit.ShortName);
                reportCalcValues["EnergyFlow"] = new Report.Pdf.TestCalcValue(energyFlow.ToString(Report.Pdf.FormatString.EnergyFlow),
                                                                              view.Parameters["EnergyFlow"].Unit.ShortName);
            }
            // Appends the row to the singleton's list and flags the report for generation before
            // enabling the report button through the property setter.
            Report.Pdf.TestCalcReportParams.Instanse.ListValues.Add(reportCalcValues);
            Report.Pdf.TestCalcReportParams.Instanse.AssignToGenerateReport = true;
            EnabledCreateReport = true;
        }

        /// <summary>
        /// Handles the view's ClosingForm event and shows a wait cursor while the device is
        /// restored.
        /// </summary>
        private void ClosingForm(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                deviceError = false;
                if (!isClose)
                {
                    ExitFromTestCalcMode();
                    // Set only after ExitFromTestCalcMode returns, so a failed exit leaves the
                    // flag clear and a retry runs the whole exit again.
                    isClose = true;
                }
            }
            catch (CommunicationException ex)
            {
                deviceError = true;
                DialogResult answer = ErrorDialog.MessageBox(null, ex);
                
                // Both Cancel and Retry try the exit again through a recursive call; any other
                // answer gives up and leaves the device as it is.
                if (answer == DialogResult.Cancel || answer == DialogResult.Retry)
                {
                    ClosingForm(this, EventArgs.Empty);
                }
            }
            finally
            {
                // Runs on every path, including each nested retry, so the cursor goes back to
                // default even when an exception escapes.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reconnects only after a failed calculation in online mode, disconnecting before each
        /// attempt. Connect returning -1 counts as a failure. Example: with countRetry at 0 and
        /// every attempt failing, it tries 10 times, ends at 10 and throws DeviceOffLine; while
        /// countRetry stays above 9, later calls skip the loop and throw at once.
        /// </summary>
        private void ResetConnectionToDevice()
        {
            if (deviceError && (SystemState.AppMode == ApplicationMode.Online))
            {
                while (countRetry <= maxRetryAllowed)
                {
                    device.Disconnect();
                    if (device.Connect(device.CommunicationSettings.PollingAddress) != -1)
                    {
                        break;
                    }
                    countRetry++;
                }
                if (countRetry > maxRetryAllowed)
                {
                    throw new CommunicationException(CommunicationError.DeviceOffLine, 0);
                }
            }
        }

        /// <summary>
        /// Shows the communication error and acts on the answer. Retry in online mode also clears
        /// the reconnect counter, so the next ResetConnectionToDevice gets a full set of attempts.
        /// Any answer other than Retry or Cancel just returns and leaves the results blank.
        /// </summary>
        private void HandleException(CommunicationException cex)
        {
            DialogResult answer = ErrorDialog.MessageBox(null, cex);
            if (answer != DialogResult.Cancel)
            {
                if (answer == DialogResult.Retry)
                {
                    if (SystemState.AppMode == ApplicationMode.Online)
                    {
                        countRetry = 0;
                    }
                    Cursor.Current = Cursors.WaitCursor;
                    // Recursive retry; the wait cursor is restored after it returns but not if it
                    // throws.
                    Calculating(this, EventArgs.Empty);
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                // Cancel marks the form as closed, so ClosingForm will not try to restore the
                // device, and throws an Ignore warning. It is thrown from inside Calculating's
                // catch block, so it passes to the code that raised the Calculate event.
                isClose = true;
                throw new CommunicationException(CommunicationWarning.Ignore, 0);
            }
        }

        /// <summary>
        /// Reads the current damping before anything else so that it can be restored on exit, then
        /// writes zero to both the device service and the device instance.
        /// </summary>
        private void SaveAndResetDamping()
        {
            try
            {
                flowRateDamping = SystemState.Instance.DeviceSvc.FlowDampingValue;
                if (isSteamOrNaturalGas)
                {
                    energyRateDamping = SystemState.Instance.DeviceSvc.EnergyRateDampingValue;
                }
                // When the first recorded error is NoDeviceFound, the saved values are kept but
                // nothing is written to the device.
                if (SystemState.Instance.DeviceSvc.Errors.Count > 0
                    && SystemState.Instance.DeviceSvc.Errors[0].ErrorCode == CommunicationError.NoDeviceFound)
                {
                    return;
                }

                SystemState.Instance.DeviceSvc.FlowDampingValue = 0;
                Device3051SMV.Instance.FlowRateDamping.Set(0);
                if (isSteamOrNaturalGas)
                {
                    SystemState.Instance.DeviceSvc.EnergyRateDampingValue = 0;
                    Device3051SMV.Instance.EnergyRateDamping.Set(0);
                }
            }
            catch (CommunicationException ex)
            {
                ErrorDialog.MessageBox(null, ex);
            }
        }

        /// <summary>
        /// Writes the three inputs as fixed device variables. Temperature goes through the fixed
        /// temperature mode when the device reports Calculated mode, and through the quaternary
        /// variable otherwise. Differential pressure is fixed as the primary variable.
        /// </summary>
        private void SetInputDeviceVariables()
        {
            temperatureMode = device.FixedProcessTemperatureMode;
            //Fixed
            if (temperatureMode.Mode == FixedTemperatureMode.Calculated)
            {
                var tempValue = new TemperatureInformationDto(FixedTemperatureMode.Calculated, (float)ProcTemperature,
                    view.Parameters["Temperature"].UnitCode.TemperatureUnits);
                device.FixedProcessTemperatureMode = tempValue;
            }
            else
            {
                device.SetDeviceVariable(DeviceVariableCode.QuaternaryVariable,
                    DeviceVariableCommandCode.Fixed, view.Parameters["Temperature"].UnitCode, 
                    (float)(double)ProcTemperature, DeviceVariableStatus.Normal);
            }

            device.SetDeviceVariable(DeviceVariableCode.PrimaryVariable, DeviceVariableCommandCode.Fixed, 
                view.Parameters["DiffPressure"].UnitCode, (float)(double)DiffPressure, DeviceVariableStatus.Changed); 
            
            if (isExistAbsPressure)
            {
                // Static pressure sent to the device is the absolute pressure plus Fluid.Cann
                // times the differential pressure, both first converted to psi. Example: 100 psi
                // absolute, 2 psi differential and a Cann of 0.5 give 101 psi, which is then
                // converted back to the view's AbsPressure unit.
                double pressureInPsi = Units.Convert(view.Parameters["AbsPressure"].Unit, Units.PressurePsi, (double)AbsPressure) +
                    SystemState.Instance.Fluid.Cann * Units.Convert(view.Parameters["DiffPressure"].Unit, Units.PressurePsi, (double)DiffPressure);
                pressureInPsi = Units.Convert(Units.PressurePsi, view.Parameters["AbsPressure"].Unit, pressureInPsi);

                device.SetDeviceVariable(DeviceVariableCode.StaticPressure, DeviceVariableCommandCode.Fixed, 
                    view.Parameters["AbsPressure"].UnitCode, (float)pressureInPsi, DeviceVariableStatus.Changed);
            }
        }

        /// <summary>
        /// Flow and energy are read before the intermediate values; the intermediate step also
        /// changes Units.ReferenceDensity.
        /// </summary>
        private void GetOutputValues()
        {
            GetFlowAndEnery();
            GetFlowIntermediateValues();
        }

        /// <summary>
        /// Requests flow rate and energy rate in one call and reads unit codes and values back from
        /// the arrays passed in; the two NotUsed codes only fill the other two slots.
        /// </summary>
        private void GetFlowAndEnery()
        {
            var remoteUnitCodes = new UnitsCode[4];
            var remoteCodes = new[] {DeviceVariableCode.FlowRate, DeviceVariableCode.EnergyRate,
                DeviceVariableCode.NotUsed, DeviceVariableCode.NotUsed};
            var deviceValues = new float[4];
            SystemState.Instance.DeviceSvc.GetDeviceVariables(remoteCodes, remoteUnitCodes, deviceValues);

            flowRate = ConvertToFlowRate(remoteUnitCodes[0], deviceValues[0]);
            // Energy rate is read in every case but converted only when the view shows energy
            // flow.
            if (isSteamOrNaturalGas)
            {
                energyFlow = ConvertToEnergyRate(remoteUnitCodes[1], deviceValues[1]);
            }
        }

        /// <summary>
        /// Finds the device's unit for the value and the view's target unit. Codes 248 and 249 on
        /// either side take the custom unit built from the device's custom flow settings; other
        /// codes go through the device's own unit conversion with the fluid's reference density.
        /// </summary>
        private float ConvertToFlowRate(UnitsCode flowRateUnitCode, float value)
        {
            Units.Unit source;
            if (flowRateUnitCode.Unit == 248
                || flowRateUnitCode.Unit == 249)
            {
                source = GetFlowCustomUnit();
            }
            else
            {
                source = Device3051SMV.ConvertUnits(flowRateUnitCode,
                    SystemState.Instance.Fluid.GetSystemReferenceDensity());
            }

            Units.Unit target;
            if (view.Parameters["FlowRate"].UnitCode.Unit == 248
                || view.Parameters["FlowRate"].UnitCode.Unit == 249)
            {
                target = GetFlowCustomUnit();
            }
            else
            {
                target = view.Parameters["FlowRate"].Unit;
            }

            return (float) Units.Convert(source, target, (double)value);
        }

        /// <summary>
        /// Builds a custom flow unit only when the custom factor, the custom unit code and a
        /// matching base unit are all available, and returns null otherwise. Its scale is the base
        /// unit's scale divided by the custom factor; for example a base scale of 2 with a factor
        /// of 4 gives 0.5. The device's custom label is used for both cultures in the label string.
        /// </summary>
        private Units.Unit GetFlowCustomUnit()
        {
            Units.Unit unit = null;
            if (Device3051SMV.Instance.FlowRateCustomFactor.Value.HasValue)
            {
                if (Device3051SMV.Instance.FlowRateCustomUnitCode.Value.HasValue)
                {
                    unit = Device3051SMV.ConvertUnits(
                        new UnitsCode {Unit = (byte) Device3051SMV.Instance.FlowRateCustomUnitCode.Value.Value},
                        SystemState.Instance.Fluid.GetSystemReferenceDensity());
                    if (unit != null)
                    {
                        var label =
                            string.Format("en-US={0};ru={0}", Device3051SMV.Instance.FlowRateCustomUnitLabel.Value);
                        unit = new Units.Unit(label, label, string.Empty,
                            Device3051SMV.Instance.FlowRateOutput.Value == FlowOutput.Volume ? "Volume Flow" : "Mass Flow",
                            unit.ScaleFactor/Device3051SMV.Instance.FlowRateCustomFactor.Value.Value, 0.0, null, null, false);
                    }
                }
            }
            return unit;
        }

        /// <summary>
        /// Works like ConvertToFlowRate for energy rate, with the same two codes choosing the
        /// custom energy unit.
        /// </summary>
        private float ConvertToEnergyRate(UnitsCode energyRateUnitCode, float value)
        {
            Units.Unit source;
            if (energyRateUnitCode.Unit == 248 || energyRateUnitCode.Unit == 249)
            {
                source = GetEnergyCustomUnit();
            }
            else
            {
                source = Device3051SMV.ConvertUnits(energyRateUnitCode,
                    SystemState.Instance.Fluid.GetSystemReferenceDensity());
            }

            Units.Unit target;
            if (view.Parameters["EnergyFlow"].UnitCode.Unit == 248 || view.Parameters["EnergyFlow"].UnitCode.Unit == 249)
            {
                target = GetEnergyCustomUnit();
            }
            else
            {
                target = view.Parameters["EnergyFlow"].Unit;
            }

            return (float)Units.Convert(source, target, (double)value);
        }

        /// <summary>
        /// Same rules as GetFlowCustomUnit, but the base unit comes from the energy flow unit code
        /// and the category is always "Energy Flow".
        /// </summary>
        private Units.Unit GetEnergyCustomUnit()
        {
            Units.Unit unit = null;
            if (Device3051SMV.Instance.EnergyRateCustomFactor.Value.HasValue)
            {
                if (Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.HasValue)
                {
                    unit = Device3051SMV.ConvertUnits(
                        new UnitsCode { EnergyFlowUnits = Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value },
                        SystemState.Instance.Fluid.GetSystemReferenceDensity());
                    if (unit != null)
                    {
                        string label = string.Format("en-US={0};ru={0}", Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value);

                        unit = new Units.Unit(label, label, string.Empty, "Energy Flow", unit.ScaleFactor / Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, 0.0, null, null, false);
                    }
                }
            }
            return unit;
        }

        /// <summary>
        /// Reads the intermediate values and converts each from the unit the code treats as its
        /// source (square inches, US density, centipoise, Btu/lb) into the unit chosen in the view.
        /// Discharge coefficient, expansion factor and Reynolds number are kept as read.
        /// </summary>
        private void GetFlowIntermediateValues()
        {
            var values = device.GetFlowIntermediateValues();
            dischargeCoeff = values.DischargeCoefficient;
            gasExpansion = values.GetExpansionFactor;
            reynoldNumber = values.ReynoldsNumber;
            thermalExpansion = (float)Units.Convert(Units.LengthIn2, view.Parameters["Thermal"].Unit, values.ThermalExpansionEffects / 0.525020782715938);
            density = (float)Units.Convert(Units.DensityUS, view.Parameters["Density"].Unit, values.Density);
            viscosity = (float)Units.Convert(Units.ViscosityCp, view.Parameters["Viscosity"].Unit, values.Viscosity);

            if (isSteamOrNaturalGas)
            {
                // It is necessary to return initial value of reference density
                if (!(FluidCategory.IsNaturalGas(SystemState.Instance.Fluid.Category)))
                {
                    // For steam, meaning any energy-capable fluid that is not in the natural gas
                    // category, the global reference density is set back to the fluid's own
                    // density.
                    Units.ReferenceDensity = SystemState.Instance.Fluid.Density.SystemValue;
                }

                if (4 == SystemState.Instance.Fluid.ID) //"Natural Gas (ISO 6976)"
                {
                    var currFluid = SystemState.Instance.Fluid;
                    var currPrimaryElement = SystemState.Instance.PrimaryElement;
                    // For this fluid the global reference density becomes the molar density
                    // computed for the current fluid and primary element.
                    Units.ReferenceDensity = SystemState.Instance.Svc.GetISOMolarDensity(currFluid, currPrimaryElement);
                }
                // Runs after Units.ReferenceDensity has been assigned above.
                heatingValue = (float)Units.Convert(Units.HeatingValueBtuLb, view.Parameters[TestCalcKeys.Heating].Unit, values.Enthalpy);
            }
        }

        /// <summary>
        /// Undoes the test setup: releases the fixed pressure variables by sending the Default
        /// command, handles temperature, restores damping and the totalizer, and clears the
        /// device's configuration changed flag last. A communication error at any step stops the
        /// remaining steps and goes to ClosingForm.
        /// </summary>
        private void ExitFromTestCalcMode()
        {
            device.SetDeviceVariable(DeviceVariableCode.PrimaryVariable, DeviceVariableCommandCode.Default, 
                new UnitsCode(), 0, DeviceVariableStatus.Normal);
            if (isExistAbsPressure)
            {
                device.SetDeviceVariable(DeviceVariableCode.StaticPressure, DeviceVariableCommandCode.Default, 
                    new UnitsCode(), 0, DeviceVariableStatus.Normal);
            }
            // The process temperature is released only when the device reports the
            // process-temperature command and its mode is not Calculated. Otherwise the stored
            // fixed temperature is written back in Calculated mode, but only when both the value
            // and its unit code are known.
            if (Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue
                && Device3051SMV.Instance.ProcessTempMode.Value.HasValue
                && (Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & StatusOptions.ProcessTemp) != 0 
                && Device3051SMV.Instance.ProcessTempMode.Value.Value != FixedTemperatureMode.Calculated)
            {
                device.SetDeviceVariable(DeviceVariableCode.QuaternaryVariable, DeviceVariableCommandCode.Default, 
                    new UnitsCode(), 0, DeviceVariableStatus.Normal);
            }
            else
            {
                if (Device3051SMV.Instance.FixedTempValue.Value.HasValue)
                {
                    if (Device3051SMV.Instance.FixedTempUnitCode.Value.HasValue)
                    {
                        var temperature = new TemperatureInformationDto(FixedTemperatureMode.Calculated,
                            (float) Device3051SMV.Instance.FixedTempValue.Value.Value,
                            Device3051SMV.Instance.FixedTempUnitCode.Value.Value);
                        device.FixedProcessTemperatureMode = temperature;
                    }
                }
            }
            // Damping is written back only after the inputs have been released.
            RestoreDampingValues();
            RestoreTotalizerMode();
            SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();
        }

        /// <summary>
        /// Writes the values saved in SaveAndResetDamping to both the service and the device
        /// instance. If saving failed, the fields keep their default of zero.
        /// </summary>
        private void RestoreDampingValues()
        {
            SystemState.Instance.DeviceSvc.FlowDampingValue = flowRateDamping;
            Device3051SMV.Instance.FlowRateDamping.Set(flowRateDamping);
            if (isSteamOrNaturalGas)
            {
                SystemState.Instance.DeviceSvc.EnergyRateDampingValue = energyRateDamping;
                Device3051SMV.Instance.EnergyRateDamping.Set(energyRateDamping);
            }
        }

        /// <summary>
        /// Starts the totalizer again only if the device's cached mode says Running while the
        /// service reports Reset. Notifications are turned on before Set, so the change is
        /// published.
        /// </summary>
        private void RestoreTotalizerMode()
        {
            if (Device3051SMV.Instance.TotalizerModeCode.Value.HasValue)
            {
                if (Device3051SMV.Instance.TotalizerModeCode.Value.Value == TotalFlowControl.Running 
                    && SystemState.Instance.DeviceSvc.TotalizerInformation.TotalizerMode == TotalFlowControl.Reset)
                {
                    SystemState.Instance.DeviceSvc.ControlTotalizer(TotalFlowControl.Running);
                    if (!Device3051SMV.Instance.TotalizerModeCode.AllowNotifications)
                    {
                        Device3051SMV.Instance.TotalizerModeCode.AllowNotifications = true;
                    }
                    Device3051SMV.Instance.TotalizerModeCode.Set(TotalFlowControl.Running);
                }
            }
        }
        
        /// <summary>
        /// Returns true when AbsPressure lies inside the pressure limits, bounds included; a null
        /// value compares false and gives false.
        /// </summary>
        internal bool CheckForOutsidePressureRange()
        {
            return ((AbsPressure >= pressureLimit.Min) && (AbsPressure <= pressureLimit.Max));
        }

        /// <summary>
        /// Returns true when ProcTemperature lies inside the temperature limits, bounds included,
        /// and false when it is null or outside them.
        /// </summary>
        internal bool CheckForOutsideTemperatureRange()
        {
            return ((ProcTemperature >= temperatureLimit.Min) && (ProcTemperature <= temperatureLimit.Max));
        }
        
        /// <summary>
        /// Device Write Jumper
        /// </summary>
        internal bool IsWriteInProtectMode()
        {
            bool isWriteProtectMode = false;
            try
            {
                // Device information is reset before WriteProtect is read, so the switch state is
                // read again from the device and not taken from earlier information.
                SystemState.Instance.DeviceSvc.ResetDeviceInformation();
                if (SystemState.Instance.DeviceSvc.WriteProtect == SwitchState.On)
                {
                    MessageBox.Show(Properties.Resources.DeviceInWriteProtectModeTestCalc, Properties.Resources.ProgramName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isWriteProtectMode = true;
                }
            }
            catch (CommunicationException ex)
            {
                // A communication failure makes the method return true; Cancel and Retry first
                // call it again, but that call's own result is not used.
                DialogResult answer = ErrorDialog.MessageBox(null, ex);

                if (answer == DialogResult.Cancel || answer == DialogResult.Retry)
                {
                    IsWriteInProtectMode();
                }
                isWriteProtectMode = true;
            }
            return isWriteProtectMode;
        }
        #endregion
    }
}
