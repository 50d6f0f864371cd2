/*
 * A wizard that shows the device's current totalizer value and selection and lets the operator
 * choose to totalize either energy or flow rate. GetNextPage drives the flow: leaving the warning
 * page reads the device, an unchanged choice goes through xtraTabPageNoChanges, and a new choice
 * pauses a running totalizer, resets it, writes the selection, re-reads the values and refreshes
 * the units. The operator can then restart the totalizer. The helpers share the
 * Device3051SMV.Instance store, the DeviceSvc connection and labelDeviceError, which each failing
 * helper fills before it returns false.
 */
using System;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages.Wizards
{
    /// <summary>
    /// This is a wizard that reads the device totalizer and optionally changes the totalized
    /// quantity, which resets the total to zero. It can then restart totalizing. Every device
    /// failure ends on xtraTabPageDeviceError.
    /// </summary>
    public class ConfigureTotalizer : WizardBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The page fields follow the designer's tab order, but GetNextPage overrides that order
        /// wherever it returns a page directly.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPageWarn;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNote;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageComplete;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCurrentValues;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSelectVar;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageSetToZeroWarn;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNoChanges;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTurnTotalizerOn;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDeviceError;
        /// <summary>
        /// The one place a failing helper leaves its message, so the text always comes from the
        /// most recent failure.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelDeviceError;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Enabled or disabled by the constructor from the device's aux status. Checked is also set
        /// from the device selection in ReadTotalizerValues.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonEnergy;
        private System.Windows.Forms.RadioButton radioButtonFlow;
        private DevExpress.XtraEditors.LabelControl labelValue;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelSelection;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonNo;
        /// <summary>
        /// Checked by default in the designer, so the restart step runs unless the operator picks
        /// No.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonYes;

        /// <summary>
        /// Needs Device3051SMV.Instance and its aux status to be in place before the wizard is
        /// built, because the Energy choice is decided here.
        /// </summary>
        public ConfigureTotalizer()
            : base()
        {
            // Has to run first, because the page and radio button fields are null until it creates
            // them.
            InitializeComponent();

            // Set the final page by default. The subclass can change this.
            FinalPages.Add(this.xtraTabPageComplete);
            // xtraTabPageNote is the page shown before the final page, and the wizard routes there
            // from both the no-change path and the restart path.
            PenultPages.Add(this.xtraTabPageNote);

            // Energy Flow can only be totalized in xLE mode (or when the mode is unknown)
            if (!Velledex.EA.Entities.Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                (((Velledex.EA.Entities.StatusAux1Code)Velledex.EA.Entities.Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & Velledex.EA.Entities.StatusAux1Code.xLE) != 0))
            {
                this.radioButtonEnergy.Enabled = true;
            }
            else
            {
                // Reached only when the aux status has a value and its xLE bit is clear.
                this.radioButtonEnergy.Enabled = false;
            }
        }

        /// <summary>
        /// Chooses the page after the current one. Device failures on the way always lead to
        /// xtraTabPageDeviceError. Pages not handled here use the base class's default next page.
        /// </summary>
        protected override DevExpress.XtraTab.XtraTabPage GetNextPage()
        {
            // Reused by each branch to hold the outcome of the most recent helper call.
            bool result = false;
            if (this.tabControl.SelectedTabPage == this.xtraTabPageWarn)
            {
                // The read runs when the operator leaves the warning page, so the current values
                // page shows fresh data rather than cached values.
                result = ReadTotalizerValues();
                if (result)
                {
                    return this.xtraTabPageCurrentValues;
                }
                else
                {
                    return this.xtraTabPageDeviceError;
                }
            }
            else if (this.tabControl.SelectedTabPage == this.xtraTabPageSelectVar)
            {
                // If selection is the same as the currently set one 
                // Check against current setting
                Velledex.EA.Entities.FlowSelect selection;
                // Any state other than Energy checked counts as FlowRate, including when neither
                // button is checked.
                if (this.radioButtonEnergy.Checked)
                {
                    selection = Velledex.EA.Entities.FlowSelect.Energy;
                }
                else
                {
                    selection = Velledex.EA.Entities.FlowSelect.FlowRate;
                }

                // If selection is not the same as on device, then change it, 
                // else proceed
                if (Velledex.EA.Entities.Device3051SMV.Instance.TotalizerSelection.Value == selection)
                {
                    // When the selections differ, this branch returns nothing and control reaches
                    // base.GetNextPage at the end.
                    return this.xtraTabPageNoChanges;
                }
            }
            else if (this.tabControl.SelectedTabPage == this.xtraTabPageNoChanges)
            {
                // Goes straight to the note page and skips the zero warning and restart pages, so
                // nothing is written to the device.
                return this.xtraTabPageNote;
            }
            else if (this.tabControl.SelectedTabPage == this.xtraTabPageSetToZeroWarn)
            {
                // If old mode is on (Options.Start) then turn it off before changing it (Options.Pause)
                if (Velledex.EA.Entities.Device3051SMV.Instance.TotalizerModeCode.OldValue.Value ==
                    Velledex.EA.Entities.TotalFlowControl.Run)
                {
                    // Passes false so the configuration-changed flag is kept until the write later
                    // in this sequence clears it. If the pause fails, the sequence stops before
                    // the reset.
                    result = ControlTotalizer(Velledex.EA.Entities.TotalFlowControl.Pause, false);
                    if (!result)
                    {
                        return this.xtraTabPageDeviceError;
                    }
                }

                // Reset to zero and modify status to zero 
                result = ControlTotalizer(Velledex.EA.Entities.TotalFlowControl.Reset, false);
                // A failed reset stops the sequence before the new selection is written, so the
                // device keeps its old selection.
                if (!result)
                {
                    return this.xtraTabPageDeviceError;
                }

                // Set new variable selection
                if (this.radioButtonEnergy.Checked)
                {
                    // The selection is written only after the pause and reset have both succeeded.
                    result = ChangeTotalizerParameter(Velledex.EA.Entities.FlowSelect.Energy);
                }
                else
                {
                    result = ChangeTotalizerParameter(Velledex.EA.Entities.FlowSelect.FlowRate);
                }
                // Failure here can leave the totalizer reset and paused with its old selection.
                if (!result)
                {
                    return this.xtraTabPageDeviceError;
                }

                // This re-reads the device after the change, so the stored selection, mode, value
                // and unit match the new setting before units are refreshed.
                result = ReadTotalizerValues();
                // Reached only after every write has succeeded.
                if (!result)
                {
                    return this.xtraTabPageDeviceError;
                }

                // refresh the totalizer units and factors now that it's been changed
                bool success = RefreshUsl();
                // The units are refreshed only after the re-read has updated the stored selection.
                if (!success)
                {
                    return this.xtraTabPageDeviceError;
                }
            }
            else if (this.tabControl.SelectedTabPage == this.xtraTabPageTurnTotalizerOn)
            {
                // refresh the custom unit strings
                result = RefreshCustomUnit();

                // The totalizer is only started if the custom units refreshed without error and
                // the operator chose Yes. Passing true also clears the configuration-changed flag
                // after the start.
                if (result && this.radioButtonYes.Checked)
                {
                    // Passing Run also sets the stored TotalizerModeCode to Run inside
                    // ControlTotalizer.
                    result = ControlTotalizer(Velledex.EA.Entities.TotalFlowControl.Run, true);
                }
                // When the refresh succeeds and No is chosen, result is still true, so the wizard
                // moves on to the note page without starting the totalizer.
                if (!result)
                {
                    return this.xtraTabPageDeviceError;
                }

                // Both outcomes that succeed on this page end on the same note page that the
                // no-change path reaches.
                return this.xtraTabPageNote;
            }
       
            // Handles every other page, including xtraTabPageSelectVar with a changed choice and
            // xtraTabPageSetToZeroWarn after the whole sequence has succeeded.
            return base.GetNextPage();
        }

        /// <summary>
        /// Read the totalizer value, unit, status and settings from the device.
        /// </summary>
        private bool ReadTotalizerValues()
        {
            // The wait cursor stays on for the whole device exchange and is put back before the
            // method returns.
            this.Cursor = Cursors.WaitCursor;
            // Stays false unless every read and store below completes.
            bool retVal = false;
            try
            {
                // Nothing is read while the stored totalizer value is null. In that case the
                // method returns false and the wizard shows the error page, and labelDeviceError
                // keeps whatever text it had before.
                if (Velledex.EA.Entities.Device3051SMV.Instance.TotalizerValue.Value != null)
                {
                    // Read variable
                    Velledex.EA.Entities.DeviceVariableCode[] deviceVariableCodes = new Velledex.EA.Entities.DeviceVariableCode[4];
                    // Four slots are passed because GetDeviceVariablesWithStatus fills parallel
                    // arrays of that length.
                    float[] fValues = new float[4];
                    Velledex.EA.Entities.UnitsCode[] wukcs = new Velledex.EA.Entities.UnitsCode[4];
                    Velledex.EA.Entities.DeviceVariableStatus[] statuses = new Velledex.EA.Entities.DeviceVariableStatus[4];

                    // All four slots ask for the same variable. Only index 0 of each result array
                    // is used below.
                    for (int i = 0; i < 4; i++)
                    {
                        deviceVariableCodes[i] = Velledex.EA.Entities.DeviceVariableCode.TotalizerValue;
                    }

                    // Fills wukcs, fValues and statuses in place, one entry for each requested
                    // code.
                    SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(deviceVariableCodes, wukcs, fValues, statuses);

                    // Save parameters in activity table
                    Velledex.EA.Entities.Device3051SMV.Instance.TotalizerValue.Set((double)fValues[0]);
                    // Stores the unit's integer code. The unit text shown in labelValue comes from
                    // DeviceGuiHelpers.Instance.TotalizerUnit.
                    Velledex.EA.Entities.Device3051SMV.Instance.TotalizerUnitCode.Set((int)wukcs[0].Unit);
                    Velledex.EA.Entities.Device3051SMV.Instance.TotalizerStatusCode.Set((Velledex.EA.Entities.DeviceVariableStatus)statuses[0]);

                    // Read in other totallizer variables
                    Velledex.EA.Communication.TotalizerInformationDto info = SystemState.Instance.DeviceSvc.TotalizerInformation;

                    // This stored selection is what GetNextPage later compares the operator's
                    // choice against.
                    Velledex.EA.Entities.Device3051SMV.Instance.TotalizerSelection.Set(info.TotalizerParameter);

                    // Also makes the stored mode available to the Run check on the zero-warning
                    // page.
                    Velledex.EA.Entities.Device3051SMV.Instance.TotalizerModeCode.Set(info.TotalizerMode);
                    // Read and stored from the same info object but not shown on any page of this
                    // wizard.
                    Velledex.EA.Entities.Device3051SMV.Instance.TotalizerMaximum.Set((double)info.TotalizerMaximum);
                    // Any selection other than Energy is shown as flow, and the radio buttons are
                    // preset from the device so the next page starts on the current setting.
                    if (info.TotalizerParameter == Velledex.EA.Entities.FlowSelect.Energy)
                    {
                        this.labelSelection.Text = "Energy Flow";
                        this.radioButtonEnergy.Checked = true;
                    }
                    else
                    {
                        this.labelSelection.Text = "Flow Output";
                        this.radioButtonFlow.Checked = true;
                    }
                    // The value is shown with two decimals and the unit text, e.g. 1234.5 becomes
                    // "1234.50" plus the unit.
                    this.labelValue.Text = String.Format("{0:F2}", Velledex.EA.Entities.Device3051SMV.Instance.TotalizerValue.Value) +
                        " " + DeviceGuiHelpers.Instance.TotalizerUnit;

                    // Sets the status again from statuses[0], after the labels have been updated.
                    Velledex.EA.Entities.Device3051SMV.Instance.TotalizerStatusCode.Set((Velledex.EA.Entities.DeviceVariableStatus)statuses[0]);
                    // Set last, so a failure part way through the reads still returns false.
                    retVal = true;
                }
            }
            catch (Velledex.EA.Entities.CommunicationException e)
            {
                // Only CommunicationException is caught here. The message is kept for the error
                // page, and the method returns false.
                this.labelDeviceError.Text = GetErrorString(e);
            }
            // Not in a finally block, so this line runs only when no exception escapes the try.
            this.Cursor = Cursors.Default;
            // A false result means either a CommunicationException, with the message in
            // labelDeviceError, or a null stored totalizer value.
            return retVal;
        }

        /// <summary>
        /// Writes the totalized quantity and clears the configuration-changed flag. Returns true
        /// only when both calls succeed.
        /// </summary>
        private bool ChangeTotalizerParameter(Velledex.EA.Entities.FlowSelect totalizerParameter)
        {
            // The cursor is handled the same way as in ReadTotalizerValues.
            this.Cursor = Cursors.WaitCursor;
            bool retVal = false;
            try
            {
                // The device lock is held for the write and the flag reset together, so no other
                // device traffic runs between them.
                lock (Velledex.EA.Entities.Device3051SMV.Instance.DeviceCommLock)
                {
                    // If this write throws, the flag reset below is skipped.
                    SystemState.Instance.DeviceSvc.SetTotalizerParameter(totalizerParameter);
                    // Runs only after the write has succeeded, inside the same lock.
                    SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();
                    retVal = true;
                }
            }
            catch (Velledex.EA.Entities.CommunicationException e)
            {
                // On failure, the requested selection is still stored and marked through
                // SetAndModifyColor. The Error flag is also raised.
                Velledex.EA.Entities.Device3051SMV.Instance.TotalizerSelection.SetAndModifyColor(totalizerParameter);
                // The Error flag is raised by the device-writing helpers on failure.
                // ReadTotalizerValues and RefreshUsl leave it unchanged.
                Error = true;
                this.labelDeviceError.Text = GetErrorString(e);
            }
            this.Cursor = Cursors.Default;
            return retVal;
        }

        /// <summary>
        /// Sends one Pause, Reset or Run command. resetCfgChangedFlag is true only for the final
        /// Run, which clears the configuration-changed flag.
        /// </summary>
        private bool ControlTotalizer(Velledex.EA.Entities.TotalFlowControl totalizerControl, bool resetCfgChangedFlag)
        {
            this.Cursor = Cursors.WaitCursor;
            // Stays false if the command or the flag reset throws.
            bool retVal = false;
            try
            {
                // The command and the optional flag reset run under one lock, so they reach the
                // device as a pair.
                lock (Velledex.EA.Entities.Device3051SMV.Instance.DeviceCommLock)
                {
                    // If this call throws, the stored mode is left unchanged.
                    SystemState.Instance.DeviceSvc.ControlTotalizer(totalizerControl);

                    // The pause and reset before the write pass false, so the flag is cleared only
                    // once the new selection has been written.
                    if (resetCfgChangedFlag)
                    {
                        // Reset configuration changed flag.
                        SystemState.Instance.DeviceSvc.ResetConfigurationChangedFlag();
                    }

                    // Set once the device calls have returned, before the stored mode is updated
                    // and the device messages are shown.
                    retVal = true;
                    // Only Pause and Run change the stored mode. A Reset leaves TotalizerModeCode
                    // as it was.
                    if (totalizerControl == Velledex.EA.Entities.TotalFlowControl.Pause ||
                        totalizerControl == Velledex.EA.Entities.TotalFlowControl.Run)
                    {
                        // TotalizerModeCode stores the TotalFlowControl value itself, so later Run
                        // checks compare against this.
                        Velledex.EA.Entities.Device3051SMV.Instance.TotalizerModeCode.Set(totalizerControl);
                    }

                    // Show any device messages
                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                }
            }
            catch (Velledex.EA.Entities.CommunicationException e)
            {
                // The stored mode keeps its old value because the exception skipped the Set above.
                Error = true;
                this.labelDeviceError.Text = GetErrorString(e);
            }
            this.Cursor = Cursors.Default;
            return retVal;
        }

        /// <summary>
        /// Reads the custom unit settings for both the totalizer and the flow rate into the device
        /// store, so the displayed units match the new selection.
        /// </summary>
        private bool RefreshCustomUnit()
        {
            this.Cursor = Cursors.WaitCursor;
            bool retVal = false;
            try
            {
                // Both custom-unit reads run under one lock. The totalizer reading is applied
                // before the flow rate reading reuses inDto.
                lock (Velledex.EA.Entities.Device3051SMV.Instance.DeviceCommLock)
                {
                    // Only the totalizer variable's custom unit settings are requested here.
                    Velledex.EA.Communication.CustomUnitDto inDto = SystemState.Instance.DeviceSvc.GetCustomUnits(Velledex.EA.Entities.DeviceVariableCode.TotalizerValue);
                    // The base unit is stored as an integer code, in the same form as
                    // TotalizerUnitCode.
                    Velledex.EA.Entities.Device3051SMV.Instance.TotalizerCustomUnitCode.Set((int)inDto.BaseUnit.Unit);
                    // if the dto unit string is empty and the unit is 'other' then show blanks for the factor
                    if (String.IsNullOrEmpty(inDto.UnitString) && inDto.BaseUnit.Unit == 250) // other
                    {
                        // A null factor makes the factor show as blank instead of a stale number.
                        Velledex.EA.Entities.Device3051SMV.Instance.TotalizerCustomFactor.Set(null);
                    }
                    else
                    {
                        // Any other combination stores the device's scaling factor, even when the
                        // unit string is empty.
                        Velledex.EA.Entities.Device3051SMV.Instance.TotalizerCustomFactor.Set(inDto.ScalingFactor);
                    }

                    // Stored whether or not it is empty.
                    Velledex.EA.Entities.Device3051SMV.Instance.TotalizerCustomUnitLabel.Set(inDto.UnitString);
                    // Reuses inDto, so every totalizer field must already be stored above.
                    inDto = SystemState.Instance.DeviceSvc.GetCustomUnits(Velledex.EA.Entities.DeviceVariableCode.FlowRate);
                    // The flow rate fields follow the same rules as the totalizer fields above.
                    Velledex.EA.Entities.Device3051SMV.Instance.FlowRateCustomUnitCode.Set((int)inDto.BaseUnit.Unit);
                    // if the dto unit string is empty and the unit is 'other' then show blanks for the factor
                    if (String.IsNullOrEmpty(inDto.UnitString) && inDto.BaseUnit.Unit == 250) // other
                    {
                        // Blank for the same reason as the totalizer factor.
                        Velledex.EA.Entities.Device3051SMV.Instance.FlowRateCustomFactor.Set(null);
                    }
                    else
                    {
                        // Any other combination stores the flow rate's scaling factor from the
                        // device.
                        Velledex.EA.Entities.Device3051SMV.Instance.FlowRateCustomFactor.Set(inDto.ScalingFactor);
                    }
                    // Stored whether or not it is empty.
                    Velledex.EA.Entities.Device3051SMV.Instance.FlowRateCustomUnitLabel.Set(inDto.UnitString);

                    // Show any device messages
                    ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                    // Set only after both reads and the message display, so a failure in the
                    // second read still returns false.
                    retVal = true;
                }
            }
            catch (Velledex.EA.Entities.CommunicationException e)
            {
                Error = true;
                this.labelDeviceError.Text = GetErrorString(e);
            }
            this.Cursor = Cursors.Default;
            return retVal;
        }

        /// <summary>
        /// This does not change the cursor or the Error flag. It only records the message and
        /// returns false, so the caller can route to the error page.
        /// </summary>
        private bool RefreshUsl()
        {
            // Only CommunicationException is mapped to false. Any other exception from
            // RefreshTotalizerUsl leaves this method.
            try
            {
                RefreshTotalizerUsl();
            }
            catch (Velledex.EA.Entities.CommunicationException e)
            {
                // Overwrites any earlier message in labelDeviceError.
                this.labelDeviceError.Text = GetErrorString(e);
                return false;
            }
            // Reached only when RefreshTotalizerUsl returns without an exception.
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, so the base class releases its own resources whether or not components
            // existed.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.labelValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelSelection = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageSelectVar = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonEnergy = new System.Windows.Forms.RadioButton();
            this.radioButtonFlow = new System.Windows.Forms.RadioButton();
            this.xtraTabPageSetToZeroWarn = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageNoChanges = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageDeviceError = new DevExpress.XtraTab.XtraTabPage();
            this.labelDeviceError = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPageTurnTotalizerOn = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.xtraTabPageWarn.SuspendLayout();
            this.xtraTabPageNote.SuspendLayout();
            this.xtraTabPageComplete.SuspendLayout();
            this.xtraTabPageCurrentValues.SuspendLayout();
            this.xtraTabPageSelectVar.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.xtraTabPageSetToZeroWarn.SuspendLayout();
            this.xtraTabPageNoChanges.SuspendLayout();
            this.xtraTabPageDeviceError.SuspendLayout();
            this.xtraTabPageTurnTotalizerOn.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.xtraTabPageWarn;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageWarn,
            this.xtraTabPageCurrentValues,
            this.xtraTabPageSelectVar,
            this.xtraTabPageSetToZeroWarn,
            this.xtraTabPageTurnTotalizerOn,
            this.xtraTabPageNoChanges,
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
            this.xtraTabPageCurrentValues.Controls.Add(this.labelValue);
            this.xtraTabPageCurrentValues.Controls.Add(this.labelControl4);
            this.xtraTabPageCurrentValues.Controls.Add(this.labelSelection);
            this.xtraTabPageCurrentValues.Controls.Add(this.labelControl5);
            this.xtraTabPageCurrentValues.Name = "xtraTabPageCurrentValues";
            this.xtraTabPageCurrentValues.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageCurrentValues.Text = "xtraTabPageCurrentValues";
            // 
            // labelValue
            // 
            this.labelValue.Location = new System.Drawing.Point(138, 29);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(6, 13);
            this.labelValue.TabIndex = 7;
            this.labelValue.Text = "0";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 29);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(120, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Current Totalizer Value is";
            // 
            // labelSelection
            // 
            this.labelSelection.Location = new System.Drawing.Point(154, 10);
            this.labelSelection.Name = "labelSelection";
            this.labelSelection.Size = new System.Drawing.Size(59, 13);
            this.labelSelection.TabIndex = 5;
            this.labelSelection.Text = "Energy Flow";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(12, 10);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(136, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Current Totalizer selection is";
            // 
            // xtraTabPageSelectVar
            // 
            this.xtraTabPageSelectVar.Controls.Add(this.groupBox1);
            this.xtraTabPageSelectVar.Name = "xtraTabPageSelectVar";
            this.xtraTabPageSelectVar.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSelectVar.Text = "Select a varariable to totalize";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonEnergy);
            this.groupBox1.Controls.Add(this.radioButtonFlow);
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 71);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select a variable to totalize: ";
            // 
            // radioButtonEnergy
            // 
            this.radioButtonEnergy.AutoSize = true;
            this.radioButtonEnergy.Location = new System.Drawing.Point(25, 42);
            this.radioButtonEnergy.Name = "radioButtonEnergy";
            this.radioButtonEnergy.Size = new System.Drawing.Size(84, 17);
            this.radioButtonEnergy.TabIndex = 1;
            this.radioButtonEnergy.TabStop = true;
            this.radioButtonEnergy.Text = "Energy Rate";
            this.radioButtonEnergy.UseVisualStyleBackColor = true;
            // 
            // radioButtonFlow
            // 
            this.radioButtonFlow.AutoSize = true;
            this.radioButtonFlow.Location = new System.Drawing.Point(25, 19);
            this.radioButtonFlow.Name = "radioButtonFlow";
            this.radioButtonFlow.Size = new System.Drawing.Size(73, 17);
            this.radioButtonFlow.TabIndex = 0;
            this.radioButtonFlow.TabStop = true;
            this.radioButtonFlow.Text = "Flow Rate";
            this.radioButtonFlow.UseVisualStyleBackColor = true;
            // 
            // xtraTabPageSetToZeroWarn
            // 
            this.xtraTabPageSetToZeroWarn.Controls.Add(this.labelControl6);
            this.xtraTabPageSetToZeroWarn.Name = "xtraTabPageSetToZeroWarn";
            this.xtraTabPageSetToZeroWarn.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageSetToZeroWarn.Text = "xtraTabPage1";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(12, 10);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(216, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "The current Totalizer value will be set to zero";
            // 
            // xtraTabPageNoChanges
            // 
            this.xtraTabPageNoChanges.Controls.Add(this.labelControl7);
            this.xtraTabPageNoChanges.Name = "xtraTabPageNoChanges";
            this.xtraTabPageNoChanges.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageNoChanges.Text = "xtraTabPage1";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(12, 10);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(300, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "The new Totalized selection is the same as the current setting.";
            // 
            // xtraTabPageDeviceError
            // 
            this.xtraTabPageDeviceError.Controls.Add(this.labelDeviceError);
            this.xtraTabPageDeviceError.Controls.Add(this.labelControl21);
            this.xtraTabPageDeviceError.Name = "xtraTabPageDeviceError";
            this.xtraTabPageDeviceError.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageDeviceError.Text = "xtraTabPage1";
            // 
            // labelDeviceError
            // 
            this.labelDeviceError.Location = new System.Drawing.Point(12, 34);
            this.labelDeviceError.Name = "labelDeviceError";
            this.labelDeviceError.Size = new System.Drawing.Size(0, 13);
            this.labelDeviceError.TabIndex = 10;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(12, 10);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(71, 13);
            this.labelControl21.TabIndex = 9;
            this.labelControl21.Text = "Error Occurred";
            // 
            // xtraTabPageTurnTotalizerOn
            // 
            this.xtraTabPageTurnTotalizerOn.Controls.Add(this.groupBox2);
            this.xtraTabPageTurnTotalizerOn.Name = "xtraTabPageTurnTotalizerOn";
            this.xtraTabPageTurnTotalizerOn.Size = new System.Drawing.Size(446, 250);
            this.xtraTabPageTurnTotalizerOn.Text = "xtraTabPage1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonNo);
            this.groupBox2.Controls.Add(this.radioButtonYes);
            this.groupBox2.Location = new System.Drawing.Point(12, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(420, 71);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Turn On Totalizer?";
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Location = new System.Drawing.Point(25, 42);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonNo.TabIndex = 1;
            this.radioButtonNo.Text = "No";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonYes
            // 
            this.radioButtonYes.AutoSize = true;
            this.radioButtonYes.Checked = true;
            this.radioButtonYes.Location = new System.Drawing.Point(25, 19);
            this.radioButtonYes.Name = "radioButtonYes";
            this.radioButtonYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonYes.TabIndex = 0;
            this.radioButtonYes.TabStop = true;
            this.radioButtonYes.Text = "Yes";
            this.radioButtonYes.UseVisualStyleBackColor = true;
            // 
            // ConfigureTotalizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.ClientSize = new System.Drawing.Size(444, 298);
            this.Name = "ConfigureTotalizer";
            this.Text = "Configure Totalizer";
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
            this.xtraTabPageSelectVar.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.xtraTabPageSetToZeroWarn.ResumeLayout(false);
            this.xtraTabPageSetToZeroWarn.PerformLayout();
            this.xtraTabPageNoChanges.ResumeLayout(false);
            this.xtraTabPageNoChanges.PerformLayout();
            this.xtraTabPageDeviceError.ResumeLayout(false);
            this.xtraTabPageDeviceError.PerformLayout();
            this.xtraTabPageTurnTotalizerOn.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
