/*
 * Drives a wizard that switches the device between mass and volumetric flow output and handles the
 * totalizer around the switch. GetNextPage looks at the current tab page and picks the next one.
 * Along the way it calls private helpers that talk to SystemState.Instance.DeviceSvc under
 * Device3051SMV.Instance.DeviceCommLock and copy what they read into the Device3051SMV.Instance
 * cache. Each helper returns false on a CommunicationException after putting its text in
 * labelDeviceError, and GetNextPage then routes to the device error page. The totalizerParameter
 * field is filled by ReadTotalizerValues and read later in GetNextPage, so the totalizer read must
 * come before the EnergyRate check.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Velledex.EA.Entities;


namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    public partial class ConfigureFlowCalc : WizardBase
    {
        /// <summary>
        /// Totalizer source as last read by ReadTotalizerValues; when it is EnergyRate, the flow
        /// change skips the warning page and is written at once.
        /// </summary>
        private FlowSelect totalizerParameter;

        #region Constructors

        public ConfigureFlowCalc()
            : base()
        {
            // InitializeComponent must run first, because the page fields are null until it does
            // and the lists below would receive nulls.
            this.InitializeComponent();

            // Complete is registered as a final page, and Note and TurnTotalizerOn as penultimate
            // pages, in lists held by WizardBase.
            FinalPages.Add(xtraTabPageComplete);
            PenultPages.Add(xtraTabPageNote);
            PenultPages.Add(xtraTabPageTurnTotalizerOn);
        }

        /// <summary>
        /// The owner argument is not used, so construction matches the parameterless constructor.
        /// </summary>
        public ConfigureFlowCalc(MainFrame owner)
            : this()
        {

        }
        #endregion


        /// <summary>
        /// Routes: Warn goes to SelectFlow; SelectFlow goes to DeviceError, NoChanges, Note (for an
        /// EnergyRate totalizer) or WarnChanging; NoChanges goes to Note; TurnTotalizerOn goes to
        /// Note or DeviceError. WarnChanging returns DeviceError on failure, and otherwise, like
        /// any page not listed, leaves the choice to WizardBase.
        /// </summary>
        protected override XtraTabPage GetNextPage()
        {
            bool noErrorDetected;

            if (tabControl.SelectedTabPage == xtraTabPageWarn)
            {
                // Preselects the radio button matching the cached output; any value other than
                // Mass checks Volumetric Flow.
                if (Device3051SMV.Instance.FlowRateOutput.OldValue == FlowOutput.Mass)
                    radioButtonMassFlow.Checked = true;
                else
                    radioButtonVolFlow.Checked = true;

                // Refreshes the cached flow output configuration from the device before the
                // selection page is shown.
                this.ReadFlowOutput();

                return xtraTabPageSelectFlow;
            }
            else if (tabControl.SelectedTabPage == xtraTabPageSelectFlow)
            {
                // Read Totalizer related settings
                noErrorDetected = ReadTotalizerValues();

                // A failed totalizer read leaves its message in labelDeviceError, which the error
                // page displays.
                if (!noErrorDetected)
                {
                    return xtraTabPageDeviceError;
                }

                // Check if flow rate is set to the same setting
                if (((Device3051SMV.Instance.FlowRateOutput.OldValue == FlowOutput.Mass) && (radioButtonMassFlow.Checked)) ||
                    ((Device3051SMV.Instance.FlowRateOutput.OldValue == FlowOutput.Volumetric) && (radioButtonVolFlow.Checked)))
                {
                    // Example: cached Mass with Mass Flow checked ends here, so nothing is written
                    // to the device.
                    return xtraTabPageNoChanges;
                }

                // totalizerParameter was just set by ReadTotalizerValues above. With an EnergyRate
                // totalizer the change is written straight away, without the page warning that the
                // totalizer value will be cleared.
                if (totalizerParameter == FlowSelect.EnergyRate)
                {
                    FlowOutput flowOutputParameter = radioButtonVolFlow.Checked ? FlowOutput.Volumetric : FlowOutput.Mass;

                    // Only this write decides between the note page and the error page; the reads
                    // after it run in order and stop at the first one that fails.
                    if (ChangeFlowRateParameter(flowOutputParameter))
                    {
                        // Updates the cache with the requested value before ReadFlowOutput reloads
                        // it from the device.
                        Device3051SMV.Instance.FlowRateOutput.Set(flowOutputParameter);

                        // Read Flowrate related settings
                        noErrorDetected = ReadFlowOutput();
                        if (noErrorDetected)
                        {
                            // Read Totalizer related settings
                            noErrorDetected = ReadTotalizerValues();
                        }
                        if (noErrorDetected)
                        {
                            noErrorDetected = RefreshUsl();
                        }
                        if (noErrorDetected)
                        {
                            noErrorDetected = RefreshCustomUnit();
                        }
                        if (noErrorDetected)
                        {
                            noErrorDetected = ReadFlowValue();
                        }
                        if (noErrorDetected)
                        {
                            // Last read of the chain; it runs only when every earlier read
                            // succeeded.
                            this.ReadFlowConfiguration();
                        }

                        return xtraTabPageNote;
                    }
                    else
                    {
                        return xtraTabPageDeviceError;
                    }
                }

                // Any other totalizer parameter needs the warning page, which shows the totalizer
                // value placed in labelValue by ReadTotalizerValues.
                return xtraTabPageWarnChanging;
            }
            else if (tabControl.SelectedTabPage == xtraTabPageNoChanges)
            {
                // skip save flow output
                return xtraTabPageNote;
            }
            else if (tabControl.SelectedTabPage == xtraTabPageWarnChanging)
            {
                // Volumetric when that button is checked, otherwise Mass.
                FlowOutput FlowOutputParameter = radioButtonVolFlow.Checked ? FlowOutput.Volumetric : FlowOutput.Mass;
                // Cached totalizer mode before the change; only OnLine leads to a reset below.
                var OldTotalizerMode = Device3051SMV.Instance.TotalizerModeCode.OldValue.Value;

                // Starts true so the chain runs even when no reset is needed.
                noErrorDetected = true;

                // Reset the totalizer of the old flow rate setting before changing the parameter
                if (OldTotalizerMode == TotalFlowControl.OnLine)
                    noErrorDetected = ControlTotalizer(TotalFlowControl.Reset, false);
                // The totalizer is reset only when it was on line, then sent Holdstop in every
                // case, all before the flow parameter changes; neither call clears the
                // configuration changed flag.
                if (noErrorDetected)
                    noErrorDetected = ControlTotalizer(TotalFlowControl.Holdstop, false);

                // Change flow rate parameter (usually delete totalizer)
                if (noErrorDetected)
                    noErrorDetected = ChangeFlowRateParameter(FlowOutputParameter);
                // After the change, the flow output, the totalizer values and the sensor limit are
                // reread in that order, each only if the step before it succeeded.
                if (noErrorDetected)
                    noErrorDetected = this.ReadFlowOutput();
                if (noErrorDetected)
                    noErrorDetected = ReadTotalizerValues();
                if (noErrorDetected)
                    noErrorDetected = RefreshUsl();

                // On success no page is returned here, and WizardBase chooses the next page.
                if (!noErrorDetected)
                    return xtraTabPageDeviceError;
            }
            else if (tabControl.SelectedTabPage == xtraTabPageTurnTotalizerOn)
            {
                // Custom units are refreshed before the totalizer is switched on.
                noErrorDetected = RefreshCustomUnit();

                if (noErrorDetected)
                {
                    // Yes is checked by default in the designer; passing true also clears the
                    // configuration changed flag after the OnLine command.
                    if (radioButtonYes.Checked) // Turn the totalizer on
                        noErrorDetected = ControlTotalizer(TotalFlowControl.OnLine, true);
                }

                if (noErrorDetected)
                    noErrorDetected = ReadFlowValue();

                if (noErrorDetected)
                    noErrorDetected = this.ReadFlowConfiguration();

                // A failing step skips the remaining ones and routes to the error page with that
                // step's message.
                if (!noErrorDetected)
                    return xtraTabPageDeviceError;

                return xtraTabPageNote;
            }

            // Pages not handled above, and a successful WarnChanging step, fall through to the
            // base wizard.
            return base.GetNextPage();
        }

        /// <summary>
        /// Caches the flow output parameter, the low cutoff unit and the low cutoff point. Returns
        /// true when the reads finish, or false with the message in labelDeviceError on a
        /// CommunicationException.
        /// </summary>
        private bool ReadFlowOutput()
        {
            this.Cursor = Cursors.WaitCursor;
            bool noError = false;

            try
            {
                // Holding DeviceCommLock keeps these reads from interleaving with other code that
                // takes the same lock.
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    Communication.FlowOutputConfigurationDto LocalFlowOutputConfiguration = SystemState.Instance.DeviceSvc.FlowOutputConfiguration;
                    Device3051SMV.Instance.FlowRateOutput.Set(LocalFlowOutputConfiguration.FlowOutputParameter);
                    Device3051SMV.Instance.DiffPressLowCutoffUnitCode.Set(LocalFlowOutputConfiguration.Units);
                    Device3051SMV.Instance.DiffPressLowCutoff.Set(LocalFlowOutputConfiguration.LowFlowCutoffPoint);
                    // The analog output range and sensor limits of the primary variable are reread
                    // only when that variable is mapped to flow rate.
                    if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.FlowRate)
                    {
                        // ResetDeviceInformation runs before the range and limit reads below.
                        SystemState.Instance.DeviceSvc.ResetDeviceInformation();

                        var currentValueRange = SystemState.Instance.DeviceSvc.PrimaryVariableRanges;

                        Device3051SMV.Instance.AnalogOutputLowerRange.Set(currentValueRange.MinimumValue);
                        Device3051SMV.Instance.AnalogOutputUpperRange.Set(currentValueRange.MaximumValue);
                        var vInfo = SystemState.Instance.DeviceSvc.GetPrimaryVariableInformation();
                        Device3051SMV.Instance.VarMapPrimaryLSL.Set(vInfo.LowerSensorLimit);
                        Device3051SMV.Instance.VarMapPrimaryUSL.Set(vInfo.UpperSensorLimit);
                        Device3051SMV.Instance.VarMapPrimaryMinimumSpan.Set(vInfo.MinimumSpan);
                    }
                }
                // Reached only when no exception left the lock block.
                noError = true;
            }
            catch (CommunicationException exc)
            {
                labelDeviceError.Text = GetErrorString(exc);
            }

            this.Cursor = Cursors.Default;
            return noError;
        }

        /// <summary>
        /// Reads the live flow rate value, unit and status into the cache, with the same error
        /// handling as the other readers.
        /// </summary>
        private bool ReadFlowValue()
        {
            this.Cursor = Cursors.WaitCursor;
            bool noError = false;
            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    DeviceVariableCode[] DeviceVariableCode = new DeviceVariableCode[4];
                    float[] DeviceVariableValue = new float[4];
                    UnitsCode[] DeviceVariableUnit = new UnitsCode[4];
                    DeviceVariableStatus[] DeviceVariableStatus = new DeviceVariableStatus[4];

                    // All four request slots ask for FlowRate, and only slot 0 of each result
                    // array is stored below.
                    for (int i = 0; i < 4; i++)
                    {
                        DeviceVariableCode[i] = Entities.DeviceVariableCode.FlowRate;
                    }

                    SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(DeviceVariableCode, DeviceVariableUnit, DeviceVariableValue, DeviceVariableStatus);

                    Device3051SMV.Instance.FlowRateValue.Set(DeviceVariableValue[0]);
                    // The unit is stored as the int cast of its Unit member.
                    Device3051SMV.Instance.FlowRateUnitCode.Set((int)DeviceVariableUnit[0].Unit);
                    Device3051SMV.Instance.FlowRateStatusCode.Set(DeviceVariableStatus[0]);

                }
                noError = true;
            }
            catch (CommunicationException exc)
            {
                labelDeviceError.Text = GetErrorString(exc);
            }

            this.Cursor = Cursors.Default;
            return noError;
        }

        /// <summary>
        /// Reads totalizer settings into the cache and into totalizerParameter; the totalized value
        /// itself is read only when the totalizer follows the flow rate.
        /// </summary>
        private bool ReadTotalizerValues()
        {
            this.Cursor = Cursors.WaitCursor;
            bool noError = false;
            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    Communication.TotalizerInformationDto TotalizerInformation = SystemState.Instance.DeviceSvc.TotalizerInformation;

                    totalizerParameter = TotalizerInformation.TotalizerParameter;
                    Device3051SMV.Instance.TotalizerModeCode.Set(TotalizerInformation.TotalizerMode);
                    Device3051SMV.Instance.TotalizerCustomUnitCode.Set((int)TotalizerInformation.TotalizerUnits.Unit);
                    Device3051SMV.Instance.TotalizerMaximum.Set(TotalizerInformation.TotalizerMaximum);

                    // With any other parameter, such as EnergyRate, TotalizerValue and labelValue
                    // keep their earlier contents.
                    if (TotalizerInformation.TotalizerParameter == FlowSelect.FlowRate)
                    {
                        DeviceVariableCode[] DeviceVariableCode = new DeviceVariableCode[4];
                        float[] DeviceVariableValue = new float[4];
                        UnitsCode[] DeviceVariableUnit = new UnitsCode[4];
                        DeviceVariableStatus[] DeviceVariableStatus = new DeviceVariableStatus[4];

                        for (int i = 0; i < 4; i++)
                        {
                            DeviceVariableCode[i] = Entities.DeviceVariableCode.TotalizedFlow;
                        }

                        SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(DeviceVariableCode, DeviceVariableUnit, DeviceVariableValue, DeviceVariableStatus);

                        Device3051SMV.Instance.TotalizerValue.Set(DeviceVariableValue[0]);
                        Device3051SMV.Instance.TotalizerUnitCode.Set((int)DeviceVariableUnit[0].Unit);
                        Device3051SMV.Instance.TotalizerStatusCode.Set(DeviceVariableStatus[0]);
                        // Two decimals, then a space and the unit; for example, 12.3456 becomes
                        // "12.35" followed by the totalizer unit text.
                        this.labelValue.Text = string.Format("{0:F2}", Device3051SMV.Instance.TotalizerValue.Value) + " " + DeviceGuiHelpers.Instance.TotalizerUnit;
                    }

                    noError = true;
                }
            }
            catch (CommunicationException exc)
            {
                labelDeviceError.Text = GetErrorString(exc);
            }

            this.Cursor = Cursors.Default;
            return noError;
        }

        /// <summary>
        /// Writes the flow output parameter and clears the configuration changed flag. On failure
        /// it sets Error and still stores the requested value through SetAndModifyColor.
        /// </summary>
        private bool ChangeFlowRateParameter(FlowOutput flowOutputParameter)
        {
            this.Cursor = Cursors.WaitCursor;

            bool noError = false;

            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    // The flag reset follows the write, so it runs only after the write call
                    // returns without an exception.
                    SystemState.Instance.DeviceSvc.SetFlowOutputParameter(flowOutputParameter);

                    // Reset Conf. Changed Flag
                    SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();

                    noError = true;
                }
            }
            catch (CommunicationException exc)
            {
                Error = true;
                Device3051SMV.Instance.FlowRateOutput.SetAndModifyColor(flowOutputParameter);
                labelDeviceError.Text = GetErrorString(exc);
            }
            this.Cursor = Cursors.Default;
            return noError;
        }

        /// <summary>
        /// Sends a totalizer command and, when asked, clears the configuration changed flag.
        /// Success mirrors Reset and OnLine into TotalizerModeCode; any other command, such as
        /// Holdstop, leaves the cached mode unchanged.
        /// </summary>
        private bool ControlTotalizer(TotalFlowControl totalizerControl, bool resetCfgChangedFlag)
        {
            this.Cursor = Cursors.WaitCursor;

            bool noError = false;

            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    SystemState.Instance.DeviceSvc.ControlTotalizer(totalizerControl);

                    if (resetCfgChangedFlag)
                        SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();

                    noError = true;

                    if ((totalizerControl == TotalFlowControl.Reset) || (totalizerControl == TotalFlowControl.OnLine))
                        Device3051SMV.Instance.TotalizerModeCode.Set(totalizerControl);

                    // Shows DeviceSvc.Errors through ErrorDialog once the command has gone
                    // through.
                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                }
            }
            catch (CommunicationException exc)
            {
                Error = true;
                // On failure the requested command is still stored, through SetAndModifyColor.
                Device3051SMV.Instance.TotalizerModeCode.SetAndModifyColor(totalizerControl);

                labelDeviceError.Text = GetErrorString(exc);
            }
            this.Cursor = Cursors.Default;
            return noError;
        }

        /// <summary>
        /// Caches the upper and lower sensor limits and the minimum span of the flow rate variable.
        /// </summary>
        private bool ReadFlowConfiguration()
        {
            this.Cursor = Cursors.WaitCursor;
            bool noError = false;

            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    Communication.VariableInformation vInfo = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.FlowRate);

                    Device3051SMV.Instance.FlowRateUSL.Set(vInfo.UpperSensorLimit);
                    Device3051SMV.Instance.FlowRateLSL.Set(vInfo.LowerSensorLimit);
                    Device3051SMV.Instance.FlowRateMinimumSpan.Set(vInfo.MinimumSpan);

                    noError = true;
                }
            }
            catch (CommunicationException exc)
            {
                labelDeviceError.Text = GetErrorString(exc);
            }

            this.Cursor = Cursors.Default;
            return noError;
        }

        /// <summary>
        /// Refreshes the custom unit settings for totalized flow and then for flow rate, and sets
        /// Error on failure.
        /// </summary>
        private bool RefreshCustomUnit()
        {
            this.Cursor = Cursors.WaitCursor;
            bool noError = false;

            try
            {
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    Communication.CustomUnitDto CustomUnit = SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.TotalizedFlow);
                    Device3051SMV.Instance.TotalizerCustomUnitCode.Set((int)CustomUnit.BaseUnit.Unit);

                    // No custom unit is taken to be set when the label is null or empty and the
                    // base unit is Not_Used; then the factor is cleared to null, otherwise the
                    // scaling factor is stored. The label is stored either way.
                    if ((string.IsNullOrEmpty(CustomUnit.UnitString)) && (CustomUnit.BaseUnit.Unit == UnitsCode.Not_Used))
                    {
                        Device3051SMV.Instance.TotalizerCustomFactor.Set(null);
                    }
                    else
                    {
                        Device3051SMV.Instance.TotalizerCustomFactor.Set(CustomUnit.ScalingFactor);
                    }
                    
                    Device3051SMV.Instance.TotalizerCustomUnitLabel.Set(CustomUnit.UnitString);

                    // The same variable is reused for the flow rate query, so the totalizer values
                    // must be stored before this line.
                    CustomUnit = SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.FlowRate);
                    Device3051SMV.Instance.FlowRateCustomUnitCode.Set((int)CustomUnit.BaseUnit.Unit);

                    if ((string.IsNullOrEmpty(CustomUnit.UnitString)) && (CustomUnit.BaseUnit.Unit == UnitsCode.Not_Used))
                    {
                        Device3051SMV.Instance.FlowRateCustomFactor.Set(null);
                    }
                    else
                    {
                        Device3051SMV.Instance.FlowRateCustomFactor.Set(CustomUnit.ScalingFactor);
                    }
                    Device3051SMV.Instance.FlowRateCustomUnitLabel.Set(CustomUnit.UnitString);

                    // Errors are shown only after both queries have finished.
                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                    noError = true;
                }
            }
            catch (CommunicationException exc)
            {
                Error = true;

                labelDeviceError.Text = GetErrorString(exc);
            }

            this.Cursor = Cursors.Default;
            return noError;
        }

        /// <summary>
        /// Wraps RefreshTotalizerUsl so that a CommunicationException becomes false, with its text
        /// in labelDeviceError; unlike the other helpers, it leaves the cursor and Error untouched.
        /// </summary>
        private bool RefreshUsl()
        {
            try
            {
                this.RefreshTotalizerUsl();
            }
            catch (CommunicationException exc)
            {
                labelDeviceError.Text = GetErrorString(exc);
                return false;
            }

            return true;
        }

    }
}
