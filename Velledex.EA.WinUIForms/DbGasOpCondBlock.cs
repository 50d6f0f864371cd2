/*
 * Drives six DevExpress text editors for nominal, minimum and maximum pressure and temperature on
 * the fluid selection page, each data-bound to nullable user values through the page's FluidBS
 * source. When focus leaves an editor, a Leave handler parses the text and converts it with Units
 * into the shared Fluid state. It then asks UIPManager for a hard-limit check and passes the
 * CheckRangeResult to HandleError, which sets enablement, error tooltips and message boxes. A
 * valid nominal pressure or temperature recalculates the whole operating range, and for Air the
 * ideal gas parameter on idealGasBlock. ManageState recomputes visibility, enablement and the Next
 * button, and each editor's CausesValidation flag gates whether its next Leave runs any checks.
 */
using System;
using System.Windows.Forms;
using Velledex.EA.Entities;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.WinUIControls;
using Velledex.Common.Calc;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Overrides the OpCondDefaultBlock members for layout, reset, error cleanup and validation.
    /// The page passed in must be a FluidSelectionPageCtrl, because the constructor casts it to
    /// reach idealGasBlock and Controller.
    /// </summary>
    public class DbGasOpCondBlock : OpCondDefaultBlock
    {
        #region Fields

        /// <summary>
        /// Result of CheckAccuracy. Valid covers both an uncertainty below the limit and a Cancel
        /// in the dialog, and NonValid means the user pressed OK. Cancel is never produced by
        /// CheckAccuracy. The members keep the default values 0, 1 and 2 and are only compared for
        /// equality, never combined as bits.
        /// </summary>
        [Flags]
        enum AccuracyValidationResults
        {
            Valid,
            NonValid,
            Cancel
        }

        /// <summary>
        /// Owning page. Its Owner gives access to the shared State.Fluid, the UIPManager instance,
        /// the controller and the fluid selection page's Next button.
        /// </summary>
        private IPage page;
        /// <summary>
        /// Raw text that failed double.TryParse in a Validating method. teTextChanged writes it
        /// back into the editor on the next user edit and then empties it, and every Validating
        /// method empties it before parsing.
        /// </summary>
        String lastWrongText = "";

        /// <summary>
        /// The six editors in a fixed order: pressure nominal, high, low, then temperature nominal,
        /// high, low. Used for bulk subscription to EditValueChanged and PreviewKeyDown, and for
        /// the blank-text scan in ManageState.
        /// </summary>
        private TextEdit[] editContols;
        /// <summary>
        /// Snapshot of the Fluid's system range values. It is refreshed after each range
        /// recalculation and taken on first entry into a min/max editor. ResetBlock nulls all six
        /// values, which makes the next Enter handler take a fresh snapshot.
        /// </summary>
        private double? nomPressure;
        private double? minPressure;
        private double? maxPressure;
        private double? nomTemperature;
        private double? minTemperature;
        private double? maxTemperature;

        /// <summary>
        /// Set by each Validating method: false when the string form of EditValue equals that of
        /// OldEditValue, true otherwise, including when OldEditValue is null. The Validated
        /// handlers do no further work while their flag is false, and both nominal handlers clear
        /// all six flags after a recalculation.
        /// </summary>
        private bool nomPressureModified;
        private bool minPressureModified;
        private bool maxPressureModified;
        private bool nomTemperatureModified;
        private bool minTemperatureModified;
        private bool maxTemperatureModified;

        /// <summary>
        /// One-shot flag read by teTextChanged. While it is true, the next user edit on an editor
        /// with validation off is consumed without re-arming validation, and the flag drops back to
        /// false.
        /// </summary>
        private bool disableValidation;
        /// <summary>
        /// Same object as page, held under its concrete type. The cast in the constructor throws
        /// InvalidCastException if any other IPage implementation is passed.
        /// </summary>
        private FluidSelectionPageCtrl fsPage;
        #endregion

        #region Constructor


        /// <summary>
        /// Stores the page, builds the editor array, clears the modified flags and turns validation
        /// off on nominal pressure, so its first Leave does nothing until the user types. Bind runs
        /// before AddHandlers, so the initial push of bound values happens before teTextChanged is
        /// attached.
        /// </summary>
        public DbGasOpCondBlock(IPage page, string fluidType)
            : base(page, fluidType)
        {
            this.page = page;
            fsPage = (FluidSelectionPageCtrl)page;
            editContols = new TextEdit[] { pressNomEdit, pressHighEdit, pressLowEdit, 
                                                    tempNomEdit, tempHighEdit, tempLowEdit};

            nomPressureModified = false;
            minPressureModified = false;
            maxPressureModified = false;
            nomTemperatureModified = false;
            minTemperatureModified = false;
            maxTemperatureModified = false;
            // With CausesValidation false, PressNomEditValidated returns at once. PreviewKeyDown
            // or teTextChanged set it back to true when a real edit happens.
            pressNomEdit.CausesValidation = false;            
            Bind();
            AddHandlers();
        }
        #endregion

        #region Events
        #region Private Handlers

        /// <summary>
        /// Wires the text-change and key handlers, refreshes the unit labels and hooks Leave on
        /// every editor to its ...Validated method. All parsing and range checking therefore runs
        /// when focus leaves an editor, not in the WinForms Validating event. Enter is hooked only
        /// on the four min/max editors, so only they can trigger the first-entry snapshot.
        /// </summary>
        private void AddHandlers()
        {
            SubscribeTextChange();
            SubscribeKeyDown();
            // On every units change the labels are rewritten and the editors redrawn so bound
            // values show in the new unit. CleanErrors(false) then blanks any editor showing an
            // error and nulls its model value, because an error message phrased in the old unit
            // would no longer match.
            Units.UnitsChanged += delegate
            {

                // Pressure labels always carry the absolute qualifier. For example, a current
                // short name of bar is shown as "bar (absolute)", and the nominal and range labels
                // share the same text.
                nominalOperatingPressureUnitLbl.Text = pressureRangeUnitLbl.Text = string.Format("{0} (absolute)", Units.GetCurrentUnit("Pressure").ShortName);
                nominalOperatingTemperatureUnitLbl.Text = temperatureRangeUnitLbl.Text = Units.GetCurrentUnit("Temperature").ShortName;

                RefreshOperatingRange();
                // Refresh is not sufficient. Validations needs to be rechecked
                CleanErrors(false);
            };

            // Same labels set once straight away, because UnitsChanged only covers later unit
            // switches.
            nominalOperatingPressureUnitLbl.Text = pressureRangeUnitLbl.Text = string.Format("{0} (absolute)", Units.GetCurrentUnit("Pressure").ShortName);
            nominalOperatingTemperatureUnitLbl.Text = temperatureRangeUnitLbl.Text = Units.GetCurrentUnit("Temperature").ShortName;

            tempNomEdit.Leave += new EventHandler(TempNomEditValidated);
            tempHighEdit.Leave += new EventHandler(TempHighEditValidated);
            tempHighEdit.Enter += new EventHandler(EnteringHighTemperature);
            tempLowEdit.Leave += new EventHandler(TempLowEditValidated);
            tempLowEdit.Enter += new EventHandler(EnteringLowTemperature);
            pressNomEdit.Leave += new EventHandler(PressNomEditValidated);
            pressHighEdit.Leave += new EventHandler(PressHighEditValidated);
            pressHighEdit.Enter += new EventHandler(EnteringHighPressure);
            pressLowEdit.Leave += new EventHandler(PressLowEditValidated);
            pressLowEdit.Enter += new EventHandler(EnteringLowPressure);
        }
        /// <summary>
        /// Two-way binds each editor's EditValue to the nullable user nominal, minimum or maximum
        /// of the pressure or temperature range on page.FluidBS, with formatting enabled by the
        /// true argument. Because these bindings hold values in display form, the Validating
        /// methods write the converted internal values separately onto the System properties.
        /// </summary>
        private void Bind()
        {
            var bindings = new[]
            {
                this.pressNomEdit.DataBindings.Add("EditValue", page.FluidBS, "PressureRange.NullableUserNominal",true),
                this.pressLowEdit.DataBindings.Add("EditValue", page.FluidBS, "PressureRange.NullableUserMinimum",true),
                this.pressHighEdit.DataBindings.Add("EditValue", page.FluidBS, "PressureRange.NullableUserMaximum",true),

                this.tempNomEdit.DataBindings.Add("EditValue", page.FluidBS, "TemperatureRange.NullableUserNominal",true),
                this.tempLowEdit.DataBindings.Add("EditValue", page.FluidBS, "TemperatureRange.NullableUserMinimum",true),
                this.tempHighEdit.DataBindings.Add("EditValue", page.FluidBS, "TemperatureRange.NullableUserMaximum",true)
            };
        }

        /// <summary>
        /// Adds one teTextChanged subscription per editor. Each call adds another subscription, so
        /// it is paired with UnSubscribeTextChanged around the range recalculations in the nominal
        /// handlers.
        /// </summary>
        private void SubscribeTextChange()
        {
            foreach (TextEdit edit in editContols)
                edit.EditValueChanged += new EventHandler(teTextChanged);
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegates with the same target and
        /// method compare equal. Each call therefore removes one teTextChanged subscription per
        /// editor, and a call with none attached does nothing.
        /// </summary>
        private void UnSubscribeTextChanged()
        {
            foreach (TextEdit edit in editContols)
                edit.EditValueChanged -= new EventHandler(teTextChanged);

        }

        /// <summary>
        /// PreviewKeyDown arrives before the editor handles the key, which lets the block re-arm
        /// validation for ordinary typing and re-run validation on Escape.
        /// </summary>
        private void SubscribeKeyDown()
        {
            foreach (TextEdit edit in editContols)
                edit.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDown);
        }

        /// <summary>
        /// Takes the snapshot only when minPressure is still null. It copies all six system values,
        /// not just the pressure minimum, from page.Owner.State.Fluid. Once set, later entries
        /// leave the snapshot alone until a recalculation or ResetBlock replaces it.
        /// </summary>
        private void EnteringLowPressure(object sender, EventArgs e)
        {
            if (!minPressure.HasValue)
            {
                //to keep previous value until a new Min. Pressure is entered
                minPressure = page.Owner.State.Fluid.PressureRange.SystemMinimum;
                maxPressure = page.Owner.State.Fluid.PressureRange.SystemMaximum;
                nomPressure = page.Owner.State.Fluid.PressureRange.SystemNominal;
                minTemperature = page.Owner.State.Fluid.TemperatureRange.SystemMinimum;
                maxTemperature = page.Owner.State.Fluid.TemperatureRange.SystemMaximum;
                nomTemperature = page.Owner.State.Fluid.TemperatureRange.SystemNominal;
            }
        }

        /// <summary>
        /// Same six-value snapshot as EnteringLowPressure, guarded by maxPressure being null.
        /// </summary>
        private void EnteringHighPressure(object sender, EventArgs e)
        {
            if (!maxPressure.HasValue)
            {
                //to keep previous value until a new Min. Pressure is entered
                minPressure = page.Owner.State.Fluid.PressureRange.SystemMinimum;
                maxPressure = page.Owner.State.Fluid.PressureRange.SystemMaximum;
                nomPressure = page.Owner.State.Fluid.PressureRange.SystemNominal;
                minTemperature = page.Owner.State.Fluid.TemperatureRange.SystemMinimum;
                maxTemperature = page.Owner.State.Fluid.TemperatureRange.SystemMaximum;
                nomTemperature = page.Owner.State.Fluid.TemperatureRange.SystemNominal;
            }
        }

        /// <summary>
        /// Same six-value snapshot, guarded by minTemperature being null.
        /// </summary>
        private void EnteringLowTemperature(object sender, EventArgs e)
        {
            if (!minTemperature.HasValue)
            {
                //to keep previous value until a new Min. Pressure is entered
                minPressure = page.Owner.State.Fluid.PressureRange.SystemMinimum;
                maxPressure = page.Owner.State.Fluid.PressureRange.SystemMaximum;
                nomPressure = page.Owner.State.Fluid.PressureRange.SystemNominal;
                minTemperature = page.Owner.State.Fluid.TemperatureRange.SystemMinimum;
                maxTemperature = page.Owner.State.Fluid.TemperatureRange.SystemMaximum;
                nomTemperature = page.Owner.State.Fluid.TemperatureRange.SystemNominal;
            }
        }

        /// <summary>
        /// Same six-value snapshot, guarded by maxTemperature being null.
        /// </summary>
        private void EnteringHighTemperature(object sender, EventArgs e)
        {
            if (!maxTemperature.HasValue)
            {
                //to keep previous value until a new Min. Pressure is entered
                minPressure = page.Owner.State.Fluid.PressureRange.SystemMinimum;
                maxPressure = page.Owner.State.Fluid.PressureRange.SystemMaximum;
                nomPressure = page.Owner.State.Fluid.PressureRange.SystemNominal;
                minTemperature = page.Owner.State.Fluid.TemperatureRange.SystemMinimum;
                maxTemperature = page.Owner.State.Fluid.TemperatureRange.SystemMaximum;
                nomTemperature = page.Owner.State.Fluid.TemperatureRange.SystemNominal;
            }
        }
        /// <summary>
        /// Clears the error text on all six editors. With errorTextOnly false, each editor that had
        /// an error also gets blank text and a null user value on the Fluid, so a rejected entry
        /// leaves nothing behind in the model. Editors without error text are never touched.
        /// </summary>
        internal void CleanErrors(bool errorTextOnly)
        {
            CleanErrorText(pressHighEdit, errorTextOnly, "PressureMaximum");
            CleanErrorText(pressLowEdit, errorTextOnly, "PressureMinimum");
            CleanErrorText(pressNomEdit, errorTextOnly, "PressureNominal");

            CleanErrorText(tempHighEdit, errorTextOnly, "TemperatureMaximum");
            CleanErrorText(tempLowEdit, errorTextOnly, "TemperatureMinimum");
            CleanErrorText(tempNomEdit, errorTextOnly, "TemperatureNominal");
        }
        /// <summary>
        /// Redraws the six editors without changing any value. After CalculateOperatingRange or a
        /// unit switch, this is the step that makes the bound, recalculated values appear.
        /// </summary>
        internal void RefreshOperatingRange()
        {
            pressHighEdit.Refresh();
            pressLowEdit.Refresh();
            pressNomEdit.Refresh();

            tempNomEdit.Refresh();
            tempHighEdit.Refresh();
            tempLowEdit.Refresh();
        }

        /// <summary>
        /// fieldName selects which Fluid user property gets nulled. A name not in the switch still
        /// clears the error and the text, but leaves the model unchanged.
        /// </summary>
        internal void CleanErrorText(Velledex.EA.WinUIControls.EATextEdit eaTextEdit, bool errorTextOnly, String fieldName)
        {

            // Need to set the text to null only when the error text is present.
            // If the error text is not present not need to null the text
            if (eaTextEdit.ErrorText.Length != 0)
            {
                eaTextEdit.ErrorText = "";

                if (!errorTextOnly)
                {
                    eaTextEdit.Text = "";

                    // Setting to null here
                    switch (fieldName)
                    {
                        case "PressureNominal":
                            page.Owner.State.Fluid.PressureRange.NullableUserNominal = null;
                            break;
                        case "PressureMinimum":
                            page.Owner.State.Fluid.PressureRange.NullableUserMinimum = null;
                            break;
                        case "PressureMaximum":
                            page.Owner.State.Fluid.PressureRange.NullableUserMaximum = null;
                            break;
                        case "TemperatureNominal":
                            page.Owner.State.Fluid.TemperatureRange.NullableUserNominal = null;
                            break;
                        case "TemperatureMinimum":
                            page.Owner.State.Fluid.TemperatureRange.NullableUserMinimum = null;
                            break;
                        case "TemperatureMaximum":
                            page.Owner.State.Fluid.TemperatureRange.NullableUserMaximum = null;
                            break;
                        default:
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Only user edits count: changes made while the editor is not active, such as binding
        /// pushes or EditValue writes from code, return immediately. The first edit after a
        /// rejected entry re-arms validation and refreshes the layout through ManageState. Example:
        /// typing "abc" fails TryParse and sets lastWrongText to "abc"; the next keystroke replaces
        /// the text with "abc" again and sets CausesValidation true.
        /// </summary>
        private void teTextChanged(object sender, EventArgs e)
        {
            TextEdit myTextEdit = sender as TextEdit;
            // sender is always one of the six editors, since only they subscribe to this handler.
            if (!myTextEdit.IsEditorActive)
                return;
            if (myTextEdit != null)
            {
                if (!myTextEdit.CausesValidation)
                {
                    // When disableValidation is set, one edit is swallowed and CausesValidation
                    // stays false, so the next Leave still skips validation.
                    if (disableValidation)
                    {
                        disableValidation = false;
                        return;
                    }

                    // if the previous input was incorrect(alphabets) then text entered was discard and is restored
                    if (!String.IsNullOrEmpty(lastWrongText))
                    {
                        String tmpText = lastWrongText;
                        lastWrongText = "";
                        myTextEdit.Text = tmpText;
                    }
                    myTextEdit.CausesValidation = true;
                }
                // IsEditorActive is known to be true at this point, so ManageState also reports
                // the new state to FlowPagesManager.
                ManageState(myTextEdit.IsEditorActive);
            }
        }

        /// <summary>
        /// Any key other than Enter, Escape, Shift, Tab, Print, Snapshot, Zoom or the Control keys
        /// re-arms validation, so typing makes the next Leave run the checks. Escape on an editor
        /// that shows an error marks it modified and calls DoValidate, which makes the DevExpress
        /// validation pipeline process it again.
        /// </summary>
        private void PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape && e.KeyCode != Keys.ShiftKey &&
                e.KeyCode != Keys.Tab && e.KeyCode != Keys.Print && e.KeyCode != Keys.Snapshot &&
                e.KeyCode != Keys.Zoom && e.KeyCode != Keys.Control && e.KeyCode != Keys.ControlKey)
            {
                TextEdit myTextEdit = sender as TextEdit;
                myTextEdit.CausesValidation = true;
            }
            if (e.KeyCode == Keys.Escape)
            {
                // revert back the current field value to previous and do a validate
                TextEdit myTextEdit = sender as TextEdit;
                if (myTextEdit.ErrorText.Length != 0)
                {
                    myTextEdit.IsModified = true;
                    myTextEdit.CausesValidation = true;
                    myTextEdit.DoValidate();
                }
            }
        }

        /// <summary>
        /// Edit the Sates for all the TextEdit Controls : On/Off
        /// </summary> 
        public override void ManageState(bool isFocused)
        {
            // state is reused by each check below and overwritten by each new assignment, so only
            // the value computed just before a use matters.
            bool state = true;

            // For Air, only the two nominal editors and the ideal gas controls take part. The
            // min/max editors and their labels are hidden, and the Next button depends on the
            // nominal pair plus the three reference fields on idealGasBlock. The branch returns
            // early, so FlowPagesManager is never notified for Air.
            if (page.Owner.State.Fluid.ID == (int)EnumFluid.Air)
            {
                // Hiding all except P/T nominal controls
                pressLowEdit.Visible = false;
                labelControl7.Visible = false;

                pressHighEdit.Visible = false;
                pressureRangeUnitLbl.Visible = false;

                tempLowEdit.Visible = false;
                labelControl6.Visible = false;

                tempHighEdit.Visible = false;
                temperatureRangeUnitLbl.Visible = false;
                labelControl11.Visible = false;

                // The nominal pressure and nominal temperature control are enabled when they contain text and no errors
                // used in ManageState(isFocused) before. The nominal controls are not valid to enable one of 
                // the other controls, so the state of nominal control are used to enable the other control fields.
                state = pressNomEdit.Visible ? (pressNomEdit.Text.Length > 0) && (pressNomEdit.ErrorText.Length == 0) || (tempNomEdit.ErrorText.Length > 0) : true;
                // EnableControl is skipped when the editor is already in the wanted state.
                if (state != tempNomEdit.Enabled)
                {
                    EnableControl(tempNomEdit, state);
                }

                state = pressNomEdit.Visible ? pressNomEdit.Text.Length > 0 && pressNomEdit.ErrorText.Length == 0 : true;
                state =  state && tempNomEdit.Text.Length > 0 && tempNomEdit.ErrorText.Length == 0;
                // The ideal gas controls are toggled only when the nominal state differs from the
                // parameter field's current Enabled. Disabling also turns off viscosity and
                // compressibility, while enabling turns on only the parameter field and its combo
                // box.
                if (state != fsPage.idealGasBlock.refIdealGasParameter.Enabled)
                {
                    if (!state) // the layout is anything but all textboxes filled in.
                    {
                        EnableControl(fsPage.idealGasBlock.refViscosity, state);
                        EnableControl(fsPage.idealGasBlock.refCompressibility, state);
                    }
                    EnableControl(fsPage.idealGasBlock.refIdealGasParameter, state);
                    fsPage.idealGasBlock.cbIGParameter.Enabled = state;
                }

                // Claculate all needed Values
                state = state && fsPage.idealGasBlock.refIdealGasParameter.Text.Length > 0
                    && fsPage.idealGasBlock.refIdealGasParameter.ErrorText.Length == 0;
                // For Air, Next is enabled only when both nominal fields and all three reference
                // fields (parameter, compressibility, viscosity) have text and no error.
                state = state && fsPage.idealGasBlock.refCompressibility.ErrorText.Length == 0 && fsPage.idealGasBlock.refCompressibility.Text.Length > 0;
                state = state && fsPage.idealGasBlock.refViscosity.Text.Length > 0
                    && fsPage.idealGasBlock.refViscosity.ErrorText.Length == 0;
                SetStateForNextBtn(state); 
                return;
            }
            // Displaying all Text controls after Fluid Equals to Any Gas
            pressLowEdit.Visible = true;
            labelControl7.Visible = true;

            pressHighEdit.Visible = true;
            pressureRangeUnitLbl.Visible = true;

            tempLowEdit.Visible = true;
            labelControl6.Visible = true;

            tempHighEdit.Visible = true;
            temperatureRangeUnitLbl.Visible = true;
            labelControl11.Visible = true;



            // Same precedence as in the Air branch: nominal temperature is usable when nominal
            // pressure is filled and clean, or when nominal temperature itself shows an error.
            state = pressNomEdit.Visible ? pressNomEdit.Text.Length > 0 && pressNomEdit.ErrorText.Length == 0 || tempNomEdit.ErrorText.Length > 0 : true;
            if (state != tempNomEdit.Enabled)
            {
                EnableControl(tempNomEdit, state);
            }
            // Range editors are only ever disabled in the steps that follow. They are enabled
            // together only at the end, when every visible editor is filled and clean, so entry
            // goes nominal pressure, then nominal temperature, then the ranges.
            state = pressNomEdit.Text.Length > 0 && pressNomEdit.ErrorText.Length == 0 
                && tempNomEdit.Text.Length > 0 && tempNomEdit.ErrorText.Length == 0;

            if (!state)
            {
                if (state != pressHighEdit.Enabled)
                {
                    EnableControl(pressHighEdit, state);
                }
                if (state != pressLowEdit.Enabled)
                {
                    EnableControl(pressLowEdit, state);
                }
            }

            // For liquid carbon dioxide the four range editors form a chain: if any visible one is
            // empty, the other three are disabled. Example: only minimum pressure empty disables
            // maximum pressure and both temperature ranges, while minimum pressure keeps its
            // current state. Nothing is enabled in this block.
            if (page.Owner.State.Fluid.ID == (int)EnumFluid.CarbonDioxideLiquid)
            {
                state = pressLowEdit.Visible ? (pressLowEdit.Text.Length > 0) : true;
                if (!state)
                {
                    if (state != pressHighEdit.Enabled)
                    {
                        EnableControl(pressHighEdit, state);
                    }
                    if (state != tempHighEdit.Enabled)
                    {
                        EnableControl(tempHighEdit, state);
                    }
                    if (state != tempLowEdit.Enabled)
                    {
                        EnableControl(tempLowEdit, state);
                    }
                }

                state = tempLowEdit.Visible ? (tempLowEdit.Text.Length > 0) : true;
                if (!state)
                {
                    if (state != pressHighEdit.Enabled)
                    {
                        EnableControl(pressHighEdit, state);
                    }
                    if (state != tempHighEdit.Enabled)
                    {
                        EnableControl(tempHighEdit, state);
                    }
                    if (state != pressLowEdit.Enabled)
                    {
                        EnableControl(pressLowEdit, state);
                    }
                }

                state = tempHighEdit.Visible ? (tempHighEdit.Text.Length > 0) : true;
                if (!state)
                {
                    if (state != pressHighEdit.Enabled)
                    {
                        EnableControl(pressHighEdit, state);
                    }
                    if (state != tempLowEdit.Enabled)
                    {
                        EnableControl(tempLowEdit, state);
                    }
                    if (state != pressLowEdit.Enabled)
                    {
                        EnableControl(pressLowEdit, state);
                    }
                }
                
                state = pressHighEdit.Visible ? (pressHighEdit.Text.Length > 0) : true;
                if (!state)
                {
                    if (state != tempLowEdit.Enabled)
                    {
                        EnableControl(tempLowEdit, state);
                    }
                    if (state != tempHighEdit.Enabled)
                    {
                        EnableControl(tempHighEdit, state);
                    }
                    if (state != pressLowEdit.Enabled)
                    {
                        EnableControl(pressLowEdit, state);
                    }
                }
            }

            // Both temperature range editors are disabled while nominal pressure, if visible, or
            // nominal temperature is empty or shows an error.
            state = pressNomEdit.Visible ? (pressNomEdit.Text.Length > 0) && pressNomEdit.ErrorText.Length == 0 : true;
            state = state && tempNomEdit.Text.Length > 0 && tempNomEdit.ErrorText.Length == 0;
            if (!state)
            {
                if (state != tempHighEdit.Enabled)
                {
                    EnableControl(tempHighEdit, state);
                }
                if (state != tempLowEdit.Enabled)
                {
                    EnableControl(tempLowEdit, state);
                }
            }

            foreach (TextEdit edit in editContols)
            {
                // All textbox controls should have a non null text
                if (edit.Visible && edit.Text.Trim().Length == 0)
                {
                    state = false;
                    break;
                }
            }
            // Final verdict for the Next button and FlowPagesManager: every visible editor must
            // have text and no error. Nominal temperature is checked whether or not it is visible.
            state = pressNomEdit.Visible ? (pressNomEdit.Text.Length > 0) && pressNomEdit.ErrorText.Length == 0  : true;
            state = state && tempNomEdit.Text.Length > 0 && tempNomEdit.ErrorText.Length == 0;
            state = state && (pressHighEdit.Visible ? (pressHighEdit.Text.Length > 0) && (pressHighEdit.ErrorText.Length == 0) : true);
            state = state && (pressLowEdit.Visible ? (pressLowEdit.Text.Length > 0) && (pressLowEdit.ErrorText.Length == 0)  : true);
            state = state && (tempLowEdit.Visible ? (tempLowEdit.Text.Length > 0) && (tempLowEdit.ErrorText.Length == 0) : true);
            state = state && (tempHighEdit.Visible ? (tempHighEdit.Text.Length > 0) && (tempHighEdit.ErrorText.Length == 0) : true);
            // Only calls with isFocused true report to FlowPagesManager. Those come from the Leave
            // handlers and teTextChanged, while UpdatePresentation and Validate pass false.
            if(isFocused)
                FlowPagesManager.Instance.ValidateState(state); 

            // Once everything is valid, all four range editors are enabled together. Individual
            // re-enabling after a disable happens only here or through ManageStateFields.
            if(state)
            {
                EnableControl(pressHighEdit, state);
                EnableControl(pressLowEdit, state);
                EnableControl(tempHighEdit, state);
                EnableControl(tempLowEdit, state);
            }
            SetStateForNextBtn(state);            

        }

        /// <summary>
        /// CausesValidation is held false only while Enabled changes and is then put back to its
        /// previous value. This way the toggle itself does not count as a validating focus change
        /// for the editor.
        /// </summary>
        private void EnableControl(Velledex.EA.WinUIControls.EATextEdit eaTextEdit, bool state)
        {
            bool valState = eaTextEdit.CausesValidation;
            eaTextEdit.CausesValidation = false;
            eaTextEdit.Enabled = state;
            eaTextEdit.CausesValidation = valState;
        }

        /// <summary>
        /// Turns validation off on all six editors, so the next Leave of any of them returns at
        /// once until a keystroke or text change re-arms it. It runs after every successful
        /// Validating method and from ResetBlock and AvoidValidation.
        /// </summary>
        private void DisableValidation()
        {
            pressNomEdit.CausesValidation = false;
            pressLowEdit.CausesValidation = false;
            pressHighEdit.CausesValidation = false;

            tempNomEdit.CausesValidation = false;
            tempLowEdit.CausesValidation = false;
            tempHighEdit.CausesValidation = false;
        }

        /// <summary>
        /// Makes DisableValidation available through the base-class override.
        /// </summary>
        public override void AvoidValidation()
        {
            DisableValidation();
        }
        #endregion

        /// <summary>
        /// Does nothing while FlowPagesManager has no current page; otherwise it sets the owner's
        /// Next button directly. ManageState and the three Manage...s passes each call it, so the
        /// last call in a sequence decides the button's state.
        /// </summary>
        private void SetStateForNextBtn(bool state)
        {
            if (FlowPagesManager.Instance.CurrentPage == null)
                return;

            page.Owner.fluidSelectionPageCtrl.nextBtn.Enabled = state;
        }

        /// <summary>
        /// Compares the largest curve-fit uncertainty from UIPManager with the fluid's maximum. At
        /// or above the limit a dialog shows the uncertainty: OK gives NonValid, Cancel gives
        /// Valid. Example: with a limit of 2.0, an evaluated 2.0 already counts as over the limit,
        /// because the test is &gt;=. checkResult is always replaced by the evaluation result.
        /// </summary>
        private AccuracyValidationResults CheckAccuracy(out CheckRangeResult checkResult)
        {
            AccuracyValidationResults result = AccuracyValidationResults.Valid;
            double maxUncertainty = UIPManager.GetMaxUncertainty(SystemState.Instance.Fluid);
            checkResult = UIPManager.EvaluteCurfitUncertainty();

            if (checkResult.MaxUncertainty >= maxUncertainty)
            {
                if (MessageBox.Show(page.Owner, string.Format(Properties.Resources.ErrMessage9, (checkResult.MaxUncertainty)), Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.Cancel)
                {
                    result = AccuracyValidationResults.NonValid;
                }
                else
                    result = AccuracyValidationResults.Valid;
            }
            else
                result = AccuracyValidationResults.Valid;

            return result;
        }

        // Resets all the Operating Ranges fields.
        public override void ResetBlock()
        {
            // Each editor gets its text reset, its error cleared and its snapshot value nulled, so
            // the next Enter on a range editor takes a fresh snapshot. Only nominal pressure is
            // explicitly re-enabled. Validation is switched off at the end, so leaving a
            // just-reset editor runs no checks.
            pressNomEdit.ResetText();
            pressNomEdit.ErrorText = null;
            pressNomEdit.Enabled = true;
            nomPressure = null;

            pressHighEdit.ResetText();
            pressHighEdit.ErrorText = null;
            maxPressure = null;

            pressLowEdit.ResetText();
            pressLowEdit.ErrorText = null;
            minPressure = null;

            tempNomEdit.ResetText();
            tempNomEdit.ErrorText = null;
            nomTemperature = null;

            tempHighEdit.ResetText();
            tempHighEdit.ErrorText = null;
            maxTemperature = null;

            tempLowEdit.ResetText();
            tempLowEdit.ErrorText = null;
            minTemperature = null;

            DisableValidation();
        }

        ///<summary>Resets all the Operating Ranges PageControls back to default state
        ///Removes error and/or eneables fields as per the plan</summary>

        public override void CleanBlockErrors()
        {
            // Base cleanup runs first, then the error text on all six editors is cleared. Values,
            // enablement and the model stay as they are, unlike CleanErrors(false).
            base.CleanBlockErrors();
            pressNomEdit.ErrorText = null;
            pressHighEdit.ErrorText = null;
            pressLowEdit.ErrorText = null;

            tempNomEdit.ErrorText = null;
            tempHighEdit.ErrorText = null;
            tempLowEdit.ErrorText = null;

        }
        /// <summary>
        /// Always returns true. The checks for this block run through Validate, ValidateErrorText
        /// and ValidateFields instead.
        /// </summary>
        public override bool ValidateBlock()
        {
            return true;
        }
        /// <summary>
        /// Recomputes the layout with isFocused false, so FlowPagesManager is not told about the
        /// state.
        /// </summary>
        public override void UpdatePresentation()
        {
            ManageState(false);
        }

        /// <summary>
        /// Returns true only when the nominal pressure text is present, parses and passes the
        /// hard-limit check through HandleError. The converted value is written to SystemNominal
        /// before the check, so the model holds the value even if it is then rejected. On success
        /// DoValidate runs first and DisableValidation second, which switches off pending Leave
        /// checks on all six editors.
        /// </summary>
        private Boolean PressNomEditValidating(Object sender)
        {
            lastWrongText = "";
            TextEdit myTextEdit = sender as TextEdit;
            // A hidden editor is not checked and counts as a failure, so the Leave handler only
            // refreshes the layout.
            if (!myTextEdit.Visible)
            {
                return false;
            }
            myTextEdit.ErrorText = "";

            // Whatever error text is present after CheckEmpty is saved and restored around
            // DoValidate, so the validation pass cannot wipe it.
            if (page.Owner.controller.CheckEmpty(myTextEdit))
            {
                string selectedText = myTextEdit.ErrorText;
                myTextEdit.DoValidate();
                myTextEdit.ErrorText = selectedText;

                return false;
            }

            double result;
            // double.TryParse uses the current culture. On failure the raw text is kept for
            // teTextChanged to restore, validation is turned off so the next Leave is ignored
            // until the user types, and focus returns to the editor.
            if (!double.TryParse(myTextEdit.Text, out result))
            {
                myTextEdit.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = myTextEdit.Text;

                myTextEdit.CausesValidation = false;
                myTextEdit.Focus();
                return false;
            }

            // Comparison is by string form. A null OldEditValue counts as modified, and a null
            // EditValue with a non-null old value would throw here.
            if (myTextEdit.OldEditValue != null && myTextEdit.OldEditValue.ToString().Equals(myTextEdit.EditValue.ToString()))
            {
                nomPressureModified = false;
            }
            else
            {

                nomPressureModified = true;
            }

            // Units.ConvertToInt converts the display-unit value into the internal value. The same
            // converted value is then passed to the hard-limit check.
            page.Owner.State.Fluid.PressureRange.SystemNominal = Units.ConvertToInt("Pressure", result);
            // SHOULD ALWAYS EXPLICITLY CHECK IF ERROR LIST is SET TO TRUE, BECAUSE
            //if chResult is null, it indicates NO ERRORS. Same applies for any metod that returns a list of errors
            CheckRangeResult chResult = UIPManager.CheckPressureHardLimits(Units.ConvertToInt("Pressure", result));
            // On rejection the editor keeps focus with validation off, and ManageState shows the
            // resulting enablement before false is returned.
            if (!HandleError(chResult, true))
            {
                myTextEdit.CausesValidation = false;
                myTextEdit.Focus();
                ManageState(true);

                return false;
            }

            ManageState(true);
            myTextEdit.DoValidate();
            DisableValidation();

            return true;
        }

        // Vaidatin function for Nominal Temperature
        private Boolean TempNomEditValidating(Object sender)
        {
            // Same flow as PressNomEditValidating, for nominal temperature. Its parse-failure path
            // also re-adds the text-change subscriptions and refreshes the layout before
            // returning.
            lastWrongText = "";
            TextEdit myTextEdit = sender as TextEdit;
            if (!myTextEdit.Visible)
            {
                return false;
            }
            myTextEdit.ErrorText = "";

            if (page.Owner.controller.CheckEmpty(myTextEdit))
            {
                string selectedText = myTextEdit.ErrorText;
                myTextEdit.DoValidate();
                myTextEdit.ErrorText = selectedText;

                return false;
            }

            double result;
            if (!double.TryParse(myTextEdit.Text, out result))
            {
                myTextEdit.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = myTextEdit.Text;
                myTextEdit.CausesValidation = false;
                myTextEdit.Focus();
                SubscribeTextChange();
                ManageState(true);
                return false;
            }

            if (myTextEdit.OldEditValue != null && myTextEdit.OldEditValue.ToString().Equals(myTextEdit.EditValue.ToString()))
            {
                nomTemperatureModified = false;
            }
            else
            {

                nomTemperatureModified = true;
            }

            // IsEnteredNominal marks a first entry: true when the editor had no previous value or
            // an empty one, false when the entry replaces an earlier value.
            if (myTextEdit.OldEditValue == null || myTextEdit.OldEditValue.ToString().Length == 0)
            {
                page.Owner.State.Fluid.TemperatureRange.IsEnteredNominal = true;
            }
            else
            {
                page.Owner.State.Fluid.TemperatureRange.IsEnteredNominal = false;
            }

            page.Owner.State.Fluid.TemperatureRange.SystemNominal = Units.ConvertToInt("Temperature", result);

            CheckRangeResult chResult = UIPManager.CheckTemperatureHardLimits(Units.ConvertToInt("Temperature", result));
            if (!HandleError(chResult, true))
            {
                myTextEdit.CausesValidation = false;
                myTextEdit.Focus();
                ManageState(true);

                return false;
            }

            ManageState(true);
            myTextEdit.DoValidate();
            DisableValidation();
            return true;
        }


        /// <summary>
        /// Minimum pressure variant. chResult is null on the empty and parse-failure paths and
        /// holds the CheckMinimumPressureHardLimits result otherwise; PressLowEditValidated uses
        /// that to decide whether ManageState still has to run. Unlike the nominal variants, there
        /// is no visibility check, and a failed range check returns without calling ManageState.
        /// </summary>
        private Boolean PressLowEditValidating(Object sender, out CheckRangeResult chResult)
        {
            lastWrongText = "";
            TextEdit myTextEdit = sender as TextEdit;
            myTextEdit.ErrorText = "";

            if (page.Owner.controller.CheckEmpty(myTextEdit))
            {
                chResult = null;

                string selectedText = myTextEdit.ErrorText;
                myTextEdit.DoValidate();
                myTextEdit.ErrorText = selectedText;

                return false;
            }

            double result;
            if (!double.TryParse(myTextEdit.Text, out result))
            {
                myTextEdit.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = myTextEdit.Text;
                ManageState(true);
                myTextEdit.CausesValidation = false;
                chResult = null;
                return false;
            }

            // Here CausesValidation follows the modified flag: an unchanged value leaves
            // validation on, a changed one turns it off. Both rejection paths turn it off as well.
            if (myTextEdit.OldEditValue != null && myTextEdit.OldEditValue.ToString().Equals(myTextEdit.EditValue.ToString()))
            {
                minPressureModified = false;
                myTextEdit.CausesValidation = true;
            }
            else
            {
                minPressureModified = true;
                myTextEdit.CausesValidation = false;
            }

            page.Owner.State.Fluid.PressureRange.SystemMinimum = Units.ConvertToInt("Pressure", result);
            chResult = page.Owner.UIPManager.CheckMinimumPressureHardLimits(Units.ConvertToInt("Pressure", result));
            if (!HandleError(chResult, true))
            {
                myTextEdit.CausesValidation = false;
                myTextEdit.Focus();
                return false;
            }

            ManageState(true);

            myTextEdit.DoValidate();
            DisableValidation();

            return true;
        }

        /// <summary>
        /// Maximum pressure counterpart of PressLowEditValidating. It writes
        /// PressureRange.SystemMaximum and checks it with CheckMaximumPressureHardLimits, setting
        /// CausesValidation the same way from the modified flag.
        /// </summary>
        private Boolean PressHighEditValidating(Object sender, out CheckRangeResult chResult)
        {
            lastWrongText = "";
            TextEdit myTextEdit = sender as TextEdit;

            myTextEdit.ErrorText = "";
            if (page.Owner.controller.CheckEmpty(myTextEdit))
            {
                chResult = null;

                string selectedText = myTextEdit.ErrorText;
                myTextEdit.DoValidate();
                myTextEdit.ErrorText = selectedText;

                return false;
            }

            double result;
            if (!double.TryParse(myTextEdit.Text, out result))
            {
                myTextEdit.CausesValidation = false;
                myTextEdit.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = myTextEdit.Text;
                ManageState(true);

                chResult = null;
                return false;
            }

            if (myTextEdit.OldEditValue != null && myTextEdit.OldEditValue.ToString().Equals(myTextEdit.EditValue.ToString()))
            {
                maxPressureModified = false;
                myTextEdit.CausesValidation = true;
            }
            else
            {
                maxPressureModified = true;
                myTextEdit.CausesValidation = false;
            }

            page.Owner.State.Fluid.PressureRange.SystemMaximum = Units.ConvertToInt("Pressure", result);
            chResult = page.Owner.UIPManager.CheckMaximumPressureHardLimits(Units.ConvertToInt("Pressure", result));
            if (!HandleError(chResult, true))
            {
                myTextEdit.CausesValidation = false;
                myTextEdit.Focus();
                return false;
            }

            ManageState(true);

            myTextEdit.DoValidate();
            DisableValidation();

            return true;
        }

        /// <summary>
        /// Minimum temperature counterpart. It writes TemperatureRange.SystemMinimum and checks it
        /// with CheckMinimumTemperatureHardLimits.
        /// </summary>
        private Boolean TempLowEditValidating(Object sender, out CheckRangeResult chResult)
        {
            lastWrongText = "";
            TextEdit myTextEdit = sender as TextEdit;
            myTextEdit.ErrorText = "";
            if (page.Owner.controller.CheckEmpty(myTextEdit))
            {
                chResult = null;

                string selectedText = myTextEdit.ErrorText;
                myTextEdit.DoValidate();
                myTextEdit.ErrorText = selectedText;

                return false;
            }

            double result;
            if (!double.TryParse(myTextEdit.Text, out result))
            {
                myTextEdit.CausesValidation = false;
                myTextEdit.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = myTextEdit.Text;
                ManageState(true);

                chResult = null;
                return false;
            }

            if (myTextEdit.OldEditValue != null && myTextEdit.OldEditValue.ToString().Equals(myTextEdit.EditValue.ToString()))
            {

                myTextEdit.CausesValidation = true;
                minTemperatureModified = false;
            }
            else
            {
                myTextEdit.CausesValidation = false;
                minTemperatureModified = true;
            }

            page.Owner.State.Fluid.TemperatureRange.SystemMinimum = Units.ConvertToInt("Temperature", result);
            chResult = page.Owner.UIPManager.CheckMinimumTemperatureHardLimits(Units.ConvertToInt("Temperature", result));
            if (!HandleError(chResult, true))
            {
                myTextEdit.CausesValidation = false;
                myTextEdit.Focus();
                return false;
            }
            ManageState(true);

            myTextEdit.DoValidate();
            DisableValidation();
            return true;
        }

        /// <summary>
        /// Maximum temperature counterpart, checked with CheckMaximumTemperatureHardLimits. On a
        /// failed range check it keeps focus and calls DoValidate instead of turning validation
        /// off.
        /// </summary>
        private Boolean TempHighEditValidating(Object sender, out CheckRangeResult chResult)
        {
            lastWrongText = "";
            TextEdit myTextEdit = sender as TextEdit;
            myTextEdit.ErrorText = null;

            if (page.Owner.controller.CheckEmpty(myTextEdit))
            {
                chResult = null;

                string selectedText = myTextEdit.ErrorText;
                myTextEdit.DoValidate();
                myTextEdit.ErrorText = selectedText;

                return false;
            }

            double result;
            if (!double.TryParse(myTextEdit.Text, out result))
            {
                myTextEdit.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = myTextEdit.Text;
                ManageState(true);

                myTextEdit.CausesValidation = false;
                chResult = null;
                return false;
            }

            if (myTextEdit.OldEditValue != null && myTextEdit.OldEditValue.ToString().Equals(myTextEdit.EditValue.ToString()))
            {
                myTextEdit.CausesValidation = true;
                maxTemperatureModified = false;
            }
            else
            {
                myTextEdit.CausesValidation = false;
                maxTemperatureModified = true;
            }

            page.Owner.State.Fluid.TemperatureRange.SystemMaximum = Units.ConvertToInt("Temperature", result);
            chResult = page.Owner.UIPManager.CheckMaximumTemperatureHardLimits(Units.ConvertToInt("Temperature", result));
            if (!HandleError(chResult, true))
            {
                myTextEdit.Focus();
                myTextEdit.DoValidate();

                return false;
            }

            ManageState(true);

            myTextEdit.DoValidate();
            DisableValidation();

            return true;
        }

        /// <summary>
        /// Applies one CheckRangeResult in three passes: enablement, tooltips, then dialogs. It
        /// returns true only if all three accept it. Each pass runs even after an earlier one
        /// failed, because its result is computed before being combined, so a single check can
        /// disable fields, set tooltips and show dialogs together.
        /// </summary>
        private bool HandleError(CheckRangeResult chResult, bool showMessages)
        {
            bool result = true;
            bool tmpResult = ManageStateFields(chResult);
            result = result && tmpResult;

            tmpResult = ManageTooltipFields(chResult);
            result = result && tmpResult;

            tmpResult = ManageMessageDialogs(chResult);
            result = result && tmpResult;

            return result;
        }

        /// <summary>
        /// Applies each validated item's Enabled verdict: pressure nominal, minimum, maximum, then
        /// the same for temperature. A field counts as failed only when its enablement changed to
        /// false. The combined result also sets the Next button, and chResult must not be null
        /// because every item is read.
        /// </summary>
        public bool ManageStateFields(CheckRangeResult chResult)
        {
            bool result = true;
            bool tmpResult = ManageStateField(pressNomEdit, chResult.PnomValidation.Enabled, chResult.PnomValidation.EnabledChanged);
            result = result && tmpResult;
            tmpResult = ManageStateField(pressLowEdit, chResult.PminValidation.Enabled, chResult.PminValidation.EnabledChanged);
            result = result && tmpResult;
            tmpResult = ManageStateField(pressHighEdit, chResult.PmaxValidation.Enabled, chResult.PmaxValidation.EnabledChanged);
            result = result && tmpResult;

            //NOTE: In temperature checks we do not check for PT chart because it applies only to pressure fields
            tmpResult = ManageStateField(tempNomEdit, chResult.TnomValidation.Enabled, chResult.TnomValidation.EnabledChanged);
            result = result && tmpResult;
            tmpResult = ManageStateField(tempLowEdit, chResult.TminValidation.Enabled, chResult.TminValidation.EnabledChanged);
            result = result && tmpResult;
            tmpResult = ManageStateField(tempHighEdit, chResult.TmaxValidation.Enabled, chResult.TmaxValidation.EnabledChanged);
            result = result && tmpResult;



            SetStateForNextBtn(result);
            return result;
        }
        /// <summary>
        /// Returns true when stateChanged is false. When it changed, the editor is enabled or
        /// disabled through EnableControl and the new state is returned, so a change to disabled
        /// reports failure.
        /// </summary>
        public bool ManageStateField(EATextEdit textEdit, bool state, bool stateChanged)
        {
            if (stateChanged)
            {
                if (state)
                {
                    EnableControl(textEdit, true);
                }
                else
                {
                    EnableControl(textEdit, false);
                }
                return state;
            }
            return true;
        }
        /// <summary>
        /// The field call is placed before &amp;&amp; result, so every field still gets its tooltip
        /// handled after an earlier one failed.
        /// </summary>
        public bool ManageTooltipFields(CheckRangeResult chResult)
        {
            bool result = true;
            result = ManageTooltipField(pressNomEdit, chResult.PnomValidation, "Pressure", "Nominal Pressure") && result;
            result = ManageTooltipField(pressLowEdit, chResult.PminValidation, "Pressure", "Minimum Pressure") && result;
            result = ManageTooltipField(pressHighEdit, chResult.PmaxValidation, "Pressure", "Maximum Pressure") && result;

            result = ManageTooltipField(tempNomEdit, chResult.TnomValidation, "Temperature", "Nominal Temperature") && result;
            result = ManageTooltipField(tempLowEdit, chResult.TminValidation, "Temperature", "Minimum Temperature") && result;
            result = ManageTooltipField(tempHighEdit, chResult.TmaxValidation, "Temperature", "Maximum Temperature") && result;

            SetStateForNextBtn(result);
            return result;
        }
        /// <summary>
        /// If the tooltip flag did not change, the result is just whether no tooltip is in use.
        /// Otherwise a blank non-nominal editor always gets the blank-field error. A tooltip in use
        /// builds its text from the message id, with limits converted to display units by
        /// Units.ConvertFromInt, turns validation off and fails. A cleared tooltip removes the
        /// error text.
        /// </summary>
        public bool ManageTooltipField(EATextEdit textEdit, CheckRangeResult.ValidatedItem validatedItem, string unitName, string fieldName)
        {
            bool result = true;
            if (!validatedItem.TooltipUsedChanged)
            {
                return !validatedItem.TooltipUsed;
            }

            Fluid currentFluid = page.Owner.State.Fluid;
            string unitShortName = Units.GetCurrentUnit(unitName).ShortName;

            // Nominal fields are recognised by the fieldName string, so the literal names passed
            // by ManageTooltipFields must match these two exactly.
            if (!fieldName.Equals("Nominal Pressure") && !fieldName.Equals("Nominal Temperature") && string.IsNullOrEmpty(textEdit.Text))
            {
                //Always show blank-field errors
                textEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                textEdit.CausesValidation = false;
                // Fails only when the blank editor currently has focus; a blank field the user has
                // already left passes here.
                return textEdit.Focused ? false : true; ;
            }
            if (validatedItem.TooltipUsed)
            {
                textEdit.DoValidate();
                String errorMessage;
                // Message_1 and Message_18 use the field's own unit. Message_7 always uses
                // temperature and Message_30 always pressure, and Message_31 and Message_32 also
                // fill a second min/max pair. An unknown id produces a fallback text naming the
                // numeric id.
                switch (validatedItem.TooltipMessageId)
                {
                    case CheckRangeResult.MessageId.Message_1:
                        errorMessage = string.Format(Properties.Resources.ErrMessage1, new Object[] { textEdit.Text, unitShortName, fieldName, Units.ConvertFromInt(unitName, validatedItem.MinValue1), Units.ConvertFromInt(unitName, validatedItem.MaxValue1), unitShortName });
                        break;
                    case CheckRangeResult.MessageId.Message_7:
                        errorMessage = String.Format(Properties.Resources.ErrMessage7, Units.ConvertFromInt("Temperature", validatedItem.MinValue1), Units.ConvertFromInt("Temperature", validatedItem.MaxValue1), Units.GetCurrentUnit("Temperature").ShortName);
                        break;
                    case CheckRangeResult.MessageId.Message_18:
                        errorMessage = string.Format(Properties.Resources.ErrMessage18, Units.ConvertFromInt(unitName, validatedItem.MinValue1), Units.ConvertFromInt(unitName, validatedItem.MaxValue1), unitShortName);
                        break;
                    case CheckRangeResult.MessageId.Message_30:
                        errorMessage = string.Format(Properties.Resources.ErrMessage30, Units.ConvertFromInt("Pressure", validatedItem.MinValue1), Units.ConvertFromInt("Pressure", validatedItem.MaxValue1), Units.GetCurrentUnit("Pressure").ShortName);
                        break;
                    case CheckRangeResult.MessageId.Message_31:
                        errorMessage = String.Format(Properties.Resources.ErrMessage31, Units.ConvertFromInt(unitName, validatedItem.MinValue1), Units.ConvertFromInt(unitName, validatedItem.MaxValue1), Units.GetCurrentUnit(unitName).ShortName, Units.ConvertFromInt(unitName, validatedItem.MinValue2), Units.ConvertFromInt(unitName, validatedItem.MaxValue2), Units.GetCurrentUnit(unitName).ShortName);
                        break;
                    case CheckRangeResult.MessageId.Message_32:
                        errorMessage = String.Format(Properties.Resources.ErrMessage32, Units.ConvertFromInt(unitName, validatedItem.MinValue1), Units.ConvertFromInt(unitName, validatedItem.MaxValue1), Units.GetCurrentUnit(unitName).ShortName, Units.ConvertFromInt(unitName, validatedItem.MinValue2), Units.ConvertFromInt(unitName, validatedItem.MaxValue2), Units.GetCurrentUnit(unitName).ShortName);
                        break;
                    default:
                        errorMessage  = string.Format("Tooltip Message with Id {0} is not supported", ((int)validatedItem.TooltipMessageId).ToString());
                        break;
                }

                textEdit.CausesValidation = false;
                textEdit.ErrorText = errorMessage;
                result = false;
            }
            else
            {
                textEdit.ErrorText = null;
            }
            return result;
        }
        /// <summary>
        /// Dialog pass over all six fields, in the same order as the other passes. Every field is
        /// evaluated, so several message boxes can appear one after another for a single check.
        /// </summary>
        public bool ManageMessageDialogs(CheckRangeResult chResult)
        {
            bool result = true;
            bool tmpResult = ManageMessageDialog(pressNomEdit, chResult.PnomValidation, "Pressure", "Nominal Pressure");
            result = result && tmpResult;
            tmpResult = ManageMessageDialog(pressLowEdit, chResult.PminValidation, "Pressure", "Minimum Pressure");
            result = result && tmpResult;
            tmpResult = ManageMessageDialog(pressHighEdit, chResult.PmaxValidation, "Pressure", "Maximum Pressure");
            result = result && tmpResult;

            tmpResult = ManageMessageDialog(tempNomEdit, chResult.TnomValidation, "Temperature", "Nominal Temperature");
            result = result && tmpResult;
            tmpResult = ManageMessageDialog(tempLowEdit, chResult.TminValidation, "Temperature", "Minimum Temperature");
            result = result && tmpResult;
            tmpResult = ManageMessageDialog(tempHighEdit, chResult.TmaxValidation, "Temperature", "Maximum Temperature");
            result = result && tmpResult;

            SetStateForNextBtn(result);
            return result;
        }
        /// <summary>
        /// With no change to the dialog flag it returns true. When a dialog is in use, the resource
        /// text first goes through ConvertToDisplayFormat once for each argument index that holds a
        /// limit value, for example 3 and 4 for Message_1 where MinValue1 and MaxValue1 sit, and is
        /// then formatted.
        /// </summary>
        public bool ManageMessageDialog(EATextEdit textEdit, CheckRangeResult.ValidatedItem validatedItem, string unitName, string fieldName)
        {
            bool result = true;
            if (!validatedItem.DialogUsedChanged)
            {
                return !validatedItem.DialogUsedChanged; ;
            }

            Fluid currentFluid = page.Owner.State.Fluid;
            string unitShortName = Units.GetCurrentUnit(unitName).ShortName;

            if (validatedItem.DialogUsed)
            {
                String errorMessage;
                switch (validatedItem.DialogMessageId)
                {
                    case CheckRangeResult.MessageId.Message_1:
                        string tmpMsg1 = ConvertToDisplayFormat(Properties.Resources.ErrMessage1, 3, textEdit);
                        tmpMsg1 = ConvertToDisplayFormat(tmpMsg1, 4, textEdit);
                        errorMessage = string.Format(tmpMsg1, new Object[] { textEdit.EditValue, unitShortName, fieldName, Units.ConvertFromInt(unitName, validatedItem.MinValue1), Units.ConvertFromInt(unitName, validatedItem.MaxValue1), unitShortName });
                        break;
                    case CheckRangeResult.MessageId.Message_4:
                        string tmpMsg4 = ConvertToDisplayFormat(Properties.Resources.ErrMessage4, 2, textEdit);
                        tmpMsg4 = ConvertToDisplayFormat(tmpMsg4, 3, textEdit);
                        // Message_4 and Message_34 pass the internal limits without unit
                        // conversion. Message_35 formats its limits with the current density unit.
                        errorMessage = string.Format(tmpMsg4, textEdit.EditValue, fieldName, validatedItem.MinValue1, validatedItem.MaxValue1);
                        break;
                    case CheckRangeResult.MessageId.Message_7:
                        string tmpMsg7 = ConvertToDisplayFormat(Properties.Resources.ErrMessage7, 0, textEdit);
                        tmpMsg7 = ConvertToDisplayFormat(tmpMsg7, 1, textEdit);
                        errorMessage = string.Format(tmpMsg7, Units.ConvertFromInt("Temperature", validatedItem.MinValue1), Units.ConvertFromInt("Temperature", validatedItem.MaxValue1), Units.GetCurrentUnit("Temperature").ShortName);
                        break;
                    case CheckRangeResult.MessageId.Message_18:
                        string tmpMsg18 = ConvertToDisplayFormat(Properties.Resources.ErrMessage18, 0, textEdit);
                        tmpMsg18 = ConvertToDisplayFormat(tmpMsg18, 1, textEdit);
                        errorMessage = string.Format(tmpMsg18, Units.ConvertFromInt(unitName, validatedItem.MinValue1), Units.ConvertFromInt(unitName, validatedItem.MaxValue1), unitShortName);
                        break;
                    case CheckRangeResult.MessageId.Message_20:
                        string tmpMsg20 = ConvertToDisplayFormat(Properties.Resources.ErrMessage20, 3, textEdit);
                        tmpMsg20 = ConvertToDisplayFormat(tmpMsg20, 4, textEdit);
                        errorMessage = string.Format(tmpMsg20, new Object[] { textEdit.EditValue, unitShortName, fieldName, Units.ConvertFromInt(unitName, validatedItem.MinValue1), Units.ConvertFromInt(unitName, validatedItem.MaxValue1), unitShortName });
                        break;
                    case CheckRangeResult.MessageId.Message_30:
                        string tmpMsg30 = ConvertToDisplayFormat(Properties.Resources.ErrMessage30, 0, textEdit);
                        tmpMsg30 = ConvertToDisplayFormat(tmpMsg30, 1, textEdit);
                        errorMessage = string.Format(tmpMsg30, Units.ConvertFromInt("Pressure", validatedItem.MinValue1), Units.ConvertFromInt("Pressure", validatedItem.MaxValue1), Units.GetCurrentUnit("Pressure").ShortName);
                        break;
                    case CheckRangeResult.MessageId.Message_31:
                        string tmpMsg31 = ConvertToDisplayFormat(Properties.Resources.ErrMessage31, 0, textEdit);
                        tmpMsg31 = ConvertToDisplayFormat(tmpMsg31, 1, textEdit);
                        tmpMsg31 = ConvertToDisplayFormat(tmpMsg31, 3, textEdit);
                        tmpMsg31 = ConvertToDisplayFormat(tmpMsg31, 4, textEdit);
                        errorMessage = String.Format(tmpMsg31, Units.ConvertFromInt(unitName, validatedItem.MinValue1), Units.ConvertFromInt(unitName, validatedItem.MaxValue1), Units.GetCurrentUnit(unitName).ShortName, Units.ConvertFromInt(unitName, validatedItem.MinValue2), Units.ConvertFromInt(unitName, validatedItem.MaxValue2), Units.GetCurrentUnit(unitName).ShortName);
                        break;
                    case CheckRangeResult.MessageId.Message_32:
                        string tmpMsg32 = ConvertToDisplayFormat(Properties.Resources.ErrMessage32, 0, textEdit);
                        tmpMsg32 = ConvertToDisplayFormat(tmpMsg32, 1, textEdit);
                        tmpMsg32 = ConvertToDisplayFormat(tmpMsg32, 3, textEdit);
                        tmpMsg32 = ConvertToDisplayFormat(tmpMsg32, 4, textEdit);
                        errorMessage = String.Format(tmpMsg32, Units.ConvertFromInt(unitName, validatedItem.MinValue1), Units.ConvertFromInt(unitName, validatedItem.MaxValue1), Units.GetCurrentUnit(unitName).ShortName, Units.ConvertFromInt(unitName, validatedItem.MinValue2), Units.ConvertFromInt(unitName, validatedItem.MaxValue2), Units.GetCurrentUnit(unitName).ShortName);
                        break;
                    case CheckRangeResult.MessageId.Message_34:
                        string tmpMsg34 = ConvertToDisplayFormat(Properties.Resources.ErrMessage34, 2, textEdit);
                        tmpMsg34 = ConvertToDisplayFormat(tmpMsg34, 3, textEdit);
                        errorMessage = string.Format(tmpMsg34, new Object[] { textEdit.EditValue, fieldName, validatedItem.MinValue1 ,validatedItem.MaxValue1});
                        break;
                    case CheckRangeResult.MessageId.Message_35:
                        errorMessage = string.Format(Properties.Resources.ErrMessage35, validatedItem.MinValue1, validatedItem.MaxValue1, Units.GetCurrentUnit("Density").ShortName);
                        break;
                    default:
                        errorMessage = string.Format("Message with Id {0} is not supported", ((int)validatedItem.DialogMessageId).ToString());
                        break;
                }
                // Message_20 and Message_34 are confirmations: OK accepts, Cancel fails. Every
                // other message is a plain error box and always fails.
                if (validatedItem.DialogMessageId == CheckRangeResult.MessageId.Message_20 || validatedItem.DialogMessageId == CheckRangeResult.MessageId.Message_34)
                {
                    if (MessageBox.Show(page.Owner, errorMessage, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    MessageBox.Show(page.Owner, errorMessage, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    result = false;
                }
            }
            return result;
        }
        #endregion

        #region Events
        #region Private Handlers

        /// <summary>
        /// Leave handler for nominal temperature. It stops unless validation is armed,
        /// TempNomEditValidating accepts the value, the value changed and both nominal editors are
        /// free of errors. It then detaches text handling, clears all modified flags and error
        /// texts, recalculates the operating range, takes a new snapshot, and for Air revalidates
        /// and recalculates the ideal gas parameter. It finishes by redrawing and reattaching text
        /// handling.
        /// </summary>
        private void TempNomEditValidated(object sender, EventArgs e)
        {
            if (!((TextEdit)sender).CausesValidation)
            {
                return;
            }
            // Every exit below resets the cursor to Default, and any new return path has to do the
            // same.
            Cursor = Cursors.WaitCursor;
            if (!TempNomEditValidating(sender))
            {
                ManageState(true);
                Cursor = Cursors.Default;
                return;
            }
            if (!nomTemperatureModified || !string.IsNullOrEmpty(tempNomEdit.ErrorText) || !string.IsNullOrEmpty(pressNomEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }

            if (!string.IsNullOrEmpty(tempNomEdit.ErrorText) && tempNomEdit.CausesValidation)
            {
                Cursor = Cursors.Default;
                return;
            }

            Fluid fluid = page.Owner.State.Fluid;
            UnSubscribeTextChanged();
            nomTemperatureModified = false;
            nomPressureModified = false;
            minPressureModified = false;
            minTemperatureModified = false;
            maxPressureModified = false;
            maxTemperatureModified = false;

            CleanErrors(true);

            // SystemNominal is saved before CalculateOperatingRange and written back after it, so
            // the entered nominal temperature survives the recalculation. For water, seawater and
            // liquid carbon dioxide it also becomes the reference temperature first.
            double valueToPreserve = fluid.TemperatureRange.SystemNominal;
            if (fluid.ID == (int)EnumFluid.Water || fluid.ID == (int)EnumFluid.Seawater || fluid.ID == (int)EnumFluid.CarbonDioxideLiquid)
            {
                fluid.SystemReferenceTemperature = valueToPreserve;
            }



            page.Owner.UIPManager.CalculateOperatingRange();


            fluid.TemperatureRange.SystemNominal = valueToPreserve;


            // The snapshot now holds the recalculated ranges, so the Enter handlers' null guards
            // leave it untouched.
            nomPressure = fluid.PressureRange.SystemNominal;
            minPressure = fluid.PressureRange.SystemMinimum;
            maxPressure = fluid.PressureRange.SystemMaximum;
            nomTemperature = fluid.TemperatureRange.SystemNominal;
            minTemperature = fluid.TemperatureRange.SystemMinimum;
            maxTemperature = fluid.TemperatureRange.SystemMaximum;


            // For Air, the ideal gas parameter is recalculated only when the parameter,
            // compressibility and nominal pressure fields are filled and clean. With the first
            // combo entry selected, the fluid range is checked first. A rejection focuses the
            // parameter field, reattaches text handling and returns without redrawing.
            if (page.Owner.State.Fluid.ID == (int)EnumFluid.Air)
            {
                // Calculate Value only when all fields are filled
                if (fsPage.idealGasBlock.refIdealGasParameter.Text.Length > 0
                    && fsPage.idealGasBlock.refCompressibility.ErrorText.Length == 0
                    && fsPage.idealGasBlock.refCompressibility.Text.Length > 0
                    && pressNomEdit.ErrorText.Length == 0 && pressNomEdit.Text.Length > 0)
                {
                    if (fsPage.idealGasBlock.cbIGParameter.SelectedIndex == 0)
                    {
                        fsPage.idealGasBlock.currentControl = fsPage.idealGasBlock.refIdealGasParameter;
                        fsPage.idealGasBlock.refIdealGasParameter.ErrorText = null;

                        CheckRangeResult chResult = UIPManager.CheckFluidRange();
                        // A density dialog result of Message_1 is shown with Message_35 instead,
                        // which formats its limits in the current density unit.
                        if (chResult.IdealGasParamter.DensityValidation.DialogMessageId == CheckRangeResult.MessageId.Message_1)
                            chResult.IdealGasParamter.DensityValidation.DialogMessageId = CheckRangeResult.MessageId.Message_35;

                        if (!fsPage.idealGasBlock.HandleError(chResult, true))
                        {
                            fsPage.idealGasBlock.refIdealGasParameter.CausesValidation = false;
                            fsPage.idealGasBlock.refIdealGasParameter.Focus();
                            Cursor = Cursors.Default;
                            SubscribeTextChange();

                            return;
                        }
                    }
                    // The combo index plus one is cast to CalcIdealGasParamters. For example,
                    // index 0 maps to enum value 1.
                    fsPage.idealGasBlock.CalculateIdealGasParameter((CalcIdealGasParamters)(fsPage.idealGasBlock.cbIGParameter.SelectedIndex + 1));
                }

                // When the parameter field is enabled, focus moves there with its CausesValidation
                // turned off.
                if (fsPage.idealGasBlock.refIdealGasParameter.Enabled)
                {
                    fsPage.idealGasBlock.refIdealGasParameter.CausesValidation = false;
                    fsPage.idealGasBlock.refIdealGasParameter.Focus();
                }
            }
            // Redraw, then recompute the layout, then reattach text handling last, pairing with
            // the UnSubscribeTextChanged above.
            RefreshOperatingRange();
            ManageState(true);
            Cursor = Cursors.Default;
            SubscribeTextChange();
        }

        /// <summary>
        /// Leave handler for nominal pressure, with the same gating as TempNomEditValidated. For
        /// water, seawater and liquid carbon dioxide the new nominal becomes the reference
        /// pressure. If nominal temperature is still empty, it only updates the layout and moves
        /// focus there. Otherwise it recalculates the range, refreshes, handles the Air ideal gas
        /// parameter and ends on nominal temperature.
        /// </summary>
        private void PressNomEditValidated(object sender, EventArgs e)
        {
            if (!((TextEdit)sender).CausesValidation)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;


            if (!PressNomEditValidating(sender))
            {
                ManageState(true);
                Cursor = Cursors.Default;
                return;
            }
            if (!nomPressureModified || !string.IsNullOrEmpty(pressNomEdit.ErrorText) || !string.IsNullOrEmpty(tempNomEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }

            Fluid fluid = page.Owner.State.Fluid;

            if (fluid.ID == (int)EnumFluid.Water || fluid.ID == (int)EnumFluid.Seawater || fluid.ID == (int)EnumFluid.CarbonDioxideLiquid)
            {
                fluid.SystemReferencePressure = fluid.PressureRange.SystemNominal;
            }

            // This return comes before UnSubscribeTextChanged, so no resubscribe is needed on this
            // path.
            if (tempNomEdit.Text.Length == 0)
            {
                ManageState(true);
                tempNomEdit.Focus();
                Cursor = Cursors.Default;
                return;
            }

            UnSubscribeTextChanged();
            nomTemperatureModified = false;
            nomPressureModified = false;
            minPressureModified = false;
            minTemperatureModified = false;
            maxPressureModified = false;
            maxTemperatureModified = false;

            CleanErrors(true);


            // Unlike the nominal temperature handler, no value is preserved around the
            // recalculation; nominal pressure was already written by PressNomEditValidating.
            page.Owner.UIPManager.CalculateOperatingRange();
            // Any time a field Is changed in one page which could affect another page, it needs to be updated. 
            //Since OperatingRageControl is bound to the actual object and not the text fields, need to explcitly redraw
            nomPressure = fluid.PressureRange.SystemNominal;
            minPressure = fluid.PressureRange.SystemMinimum;
            maxPressure = fluid.PressureRange.SystemMaximum;
            nomTemperature = fluid.TemperatureRange.SystemNominal;
            minTemperature = fluid.TemperatureRange.SystemMinimum;
            maxTemperature = fluid.TemperatureRange.SystemMaximum;

            RefreshOperatingRange();
            // ManageState runs before the Air recalculation here, while TempNomEditValidated runs
            // it at the end.
            ManageState(true);

            // For Air fluid if Nominal P/T was changed the Ideal Gas Parameter shuld be ReCalculated
            if (page.Owner.State.Fluid.ID == (int)EnumFluid.Air && fsPage.idealGasBlock.refIdealGasParameter.Text.Length > 0
                    && fsPage.idealGasBlock.refCompressibility.ErrorText.Length == 0
                    && fsPage.idealGasBlock.refCompressibility.Text.Length > 0
                    && tempNomEdit.ErrorText.Length == 0 && tempNomEdit.Text.Length > 0)
            {
                if (fsPage.idealGasBlock.cbIGParameter.SelectedIndex == 0)
                {
                    fsPage.idealGasBlock.currentControl = fsPage.idealGasBlock.refIdealGasParameter;
                    fsPage.idealGasBlock.refIdealGasParameter.ErrorText = null;
                    CheckRangeResult chResult = UIPManager.CheckFluidRange();
                    if (chResult.IdealGasParamter.DensityValidation.DialogMessageId == CheckRangeResult.MessageId.Message_1)
                        chResult.IdealGasParamter.DensityValidation.DialogMessageId = CheckRangeResult.MessageId.Message_35;

                    if (!fsPage.idealGasBlock.HandleError(chResult, true))
                    {
                        fsPage.idealGasBlock.refIdealGasParameter.CausesValidation = false;
                        fsPage.idealGasBlock.refIdealGasParameter.Focus();
                        Cursor = Cursors.Default;
                        SubscribeTextChange();
                        return;
                    }
                }
                fsPage.idealGasBlock.CalculateIdealGasParameter((CalcIdealGasParamters)(fsPage.idealGasBlock.cbIGParameter.SelectedIndex + 1));
            }

            // After a successful recalculation focus always ends on nominal temperature, whatever
            // the fluid.
            tempNomEdit.Focus();
            Cursor = Cursors.Default;
            SubscribeTextChange();
        }

        /// <summary>
        /// Leave handler for minimum pressure. On failure, ManageState runs only when chResult is
        /// null, meaning empty or unparseable text; after a range-check failure HandleError has
        /// already set enablement. Min and max edits never recalculate the operating range, they
        /// only refresh the layout.
        /// </summary>
        private void PressLowEditValidated(object sender, EventArgs e)
        {
            if (!((TextEdit)sender).CausesValidation)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            CheckRangeResult chResult;
            if (!PressLowEditValidating(sender, out chResult))
            {
                if (chResult == null)
                {
                    ManageState(true);
                }
                Cursor = Cursors.Default;
                return;
            }

            if (!minPressureModified || !string.IsNullOrEmpty(pressLowEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }
            ManageState(true);

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same pattern as PressLowEditValidated, for maximum pressure.
        /// </summary>
        private void PressHighEditValidated(object sender, EventArgs e)
        {
            if (!((TextEdit)sender).CausesValidation)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            CheckRangeResult chResult;
            if (!PressHighEditValidating(sender, out chResult))
            {
                if (chResult == null)
                {
                    ManageState(true);
                }
                Cursor = Cursors.Default;
                return;
            }

            if (!maxPressureModified || !string.IsNullOrEmpty(pressHighEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }



            ManageState(true);

            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Same pattern as PressLowEditValidated, for minimum temperature.
        /// </summary>
        private void TempLowEditValidated(object sender, EventArgs e)
        {
            if (!((TextEdit)sender).CausesValidation)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            CheckRangeResult chResult;
            if (!TempLowEditValidating(sender, out chResult))
            {
                if (chResult == null)
                {
                    ManageState(true);
                }
                Cursor = Cursors.Default;
                return;
            }

            if (!minTemperatureModified || !string.IsNullOrEmpty(tempLowEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }
            ManageState(true);

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same pattern as PressLowEditValidated, for maximum temperature.
        /// </summary>
        private void TempHighEditValidated(object sender, EventArgs e)
        {
            if (!((TextEdit)sender).CausesValidation)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            CheckRangeResult chResult;
            if (!TempHighEditValidating(sender, out chResult))
            {
                if (chResult == null)
                {
                    ManageState(true);
                }
                Cursor = Cursors.Default;
                return;
            }
            if (!maxTemperatureModified || !string.IsNullOrEmpty(tempHighEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }

            ManageState(true);

            Cursor = Cursors.Default;
        }

        #endregion



        #endregion

        #region Public Methods

        /// <summary>
        /// Validates currect state
        /// </summary>
        /// 

        public bool Validate(bool showMessages)
        {
            // UncertaintyFlag is cleared so only this run can set it. The error-text check runs
            // first with visibility respected, and ValidatePt runs only if it passes, with null
            // checking off. A failure recomputes the layout without notifying FlowPagesManager.
            UncertaintyFlag = false;
            bool result = ValidateErrorText(false);
            if (result)
            {
                // need to disable showing messages when validation is occuring dwhen next is clicked.
                result = ValidatePt(showMessages, false);
            }
            if (!result)
                ManageState(false);

            return result;
        }

        /// <summary>
        /// Parameterless override with messages always on. Air skips ValidatePt entirely, so it
        /// passes as long as its visible editors have text and no error.
        /// </summary>
        public override bool Validate()
        {
            Cursor = Cursors.WaitCursor;
            UncertaintyFlag = false;

            // IsShowMessage is switched on before validating. Only the adjusted-range paths in
            // ValidatePt switch it off again.
            if (fsPage.Controller != null)
                fsPage.Controller.IsShowMessage = true;

            bool result = ValidateErrorText(false);
            if (result)
            {
                //Dont hide Messages, see note in Validate(bool showMessages)
                if (page.Owner.State.Fluid.ID != (int)EnumFluid.Air)
                {
                    result = ValidatePt(true, false);
                }
            }

            if (!result)
                ManageState(false);

            Cursor = Cursors.Default;

            return result;
        }

        #endregion


        /// <summary>
        /// With ignoreVisibilityCheck true, any error text on any editor fails and empty text does
        /// not. Otherwise only visible editors count, and an empty one fails too. Example: for Air
        /// the four range editors are hidden, so clean, filled nominal fields give true.
        /// </summary>
        public override bool ValidateErrorText(bool ignoreVisibilityCheck)
        {
            bool result = true;
            if (ignoreVisibilityCheck)
            {
                if (!String.IsNullOrEmpty(tempNomEdit.ErrorText)
                    || !String.IsNullOrEmpty(tempLowEdit.ErrorText)
                    || !String.IsNullOrEmpty(tempHighEdit.ErrorText)
                    || !String.IsNullOrEmpty(pressNomEdit.ErrorText)
                    || !String.IsNullOrEmpty(pressLowEdit.ErrorText)
                    || !String.IsNullOrEmpty(pressHighEdit.ErrorText)
                )
                {
                    result = false;
                }

            }
            else
            {


                if ((tempNomEdit.Visible && (!String.IsNullOrEmpty(tempNomEdit.ErrorText) || (string.IsNullOrEmpty(tempNomEdit.Text))))
                    || (tempLowEdit.Visible && (!String.IsNullOrEmpty(tempLowEdit.ErrorText) || (string.IsNullOrEmpty(tempLowEdit.Text))))
                    || (tempHighEdit.Visible && (!String.IsNullOrEmpty(tempHighEdit.ErrorText) || (string.IsNullOrEmpty(tempHighEdit.Text))))
                    || (pressNomEdit.Visible && (!String.IsNullOrEmpty(pressNomEdit.ErrorText) || (string.IsNullOrEmpty(pressNomEdit.Text))))
                    || (pressLowEdit.Visible && (!String.IsNullOrEmpty(pressLowEdit.ErrorText) || (string.IsNullOrEmpty(pressLowEdit.Text))))
                    || (pressHighEdit.Visible && (!String.IsNullOrEmpty(pressHighEdit.ErrorText) || (string.IsNullOrEmpty(pressHighEdit.Text))))
                   )
                {
                    result = false;
                }

            }
            return result;
        }



        /// <summary>
        /// The curve-fit and uncertainty checks run only when all six user values are set on the
        /// model. Fluids other than the two carbon dioxide types go through saved-range validation
        /// and HandleError, plus an accuracy check; the two carbon dioxide types get only the
        /// uncertainty check. With validateNullValues, every null user value also marks its editor
        /// with the blank-field error.
        /// </summary>
        private bool ValidatePt(bool showMessages, bool validateNullValues)
        {
            bool result = true;
            Fluid currentFluid = page.Owner.State.Fluid;

            UncertaintyFlag = false;

            if (page.Owner.State.Fluid.TemperatureRange.NullableUserMinimum.HasValue && page.Owner.State.Fluid.TemperatureRange.NullableUserMaximum.HasValue && page.Owner.State.Fluid.TemperatureRange.NullableUserNominal.HasValue && page.Owner.State.Fluid.PressureRange.NullableUserMinimum.HasValue && page.Owner.State.Fluid.PressureRange.NullableUserMaximum.HasValue && page.Owner.State.Fluid.PressureRange.NullableUserNominal.HasValue)
            {

                #region Validate P/T only against curve fit
                if (page.Owner.State.Fluid.ID != (int)EnumFluid.CarbonDioxide && page.Owner.State.Fluid.ID != (int)EnumFluid.CarbonDioxideLiquid)
                {
                    page.Owner.State.Fluid.AvoidPropertyChanged = true;
                    // Both range Changed flags are captured before validation and restored
                    // afterwards, so the checks themselves do not leave the ranges marked as
                    // changed. AvoidPropertyChanged is set around the same span and cleared at the
                    // end.
                    bool pressureChanged = page.Owner.State.Fluid.PressureRange.Changed;
                    bool temperatureChanged = page.Owner.State.Fluid.TemperatureRange.Changed;
                    CheckRangeResult chResult = new CheckRangeResult();
                    UIPManager.ValidateSavedOperatingRange(chResult);
                    // Should assign result to a variable and then not to prevent overide of the flag if true.
                    //NOTE: this tells us it is a point off the curve and NO POINTS WERE off the curve
                    bool tmpResult = HandleError(chResult, showMessages);
                    result = tmpResult;

                    // Accuracy is checked only when both EvaluateCurveFitAccuracyChanged and
                    // EvaluateCurveFitAccuracy are true. CheckAccuracy then replaces chResult.
                    if (chResult.EvaluateCurveFitAccuracyChanged && chResult.EvaluateCurveFitAccuracy)
                    {
                        AccuracyValidationResults acResult = CheckAccuracy(out chResult);

                        if (acResult != AccuracyValidationResults.Valid)
                        {
                            switch (acResult)
                            {
                                case AccuracyValidationResults.NonValid:
                                    // The recalculated system ranges are written into the editors
                                    // in display units, the check fails, and UncertaintyFlag is
                                    // set.
                                    page.Owner.UIPManager.CalculateOperatingRange();

                                    pressHighEdit.EditValue = Units.ConvertFromInt("Pressure", page.Owner.State.Fluid.PressureRange.SystemMaximum);
                                    pressLowEdit.EditValue = Units.ConvertFromInt("Pressure", page.Owner.State.Fluid.PressureRange.SystemMinimum);
                                    pressNomEdit.EditValue = Units.ConvertFromInt("Pressure", page.Owner.State.Fluid.PressureRange.SystemNominal);
                                    tempHighEdit.EditValue = Units.ConvertFromInt("Temperature", page.Owner.State.Fluid.TemperatureRange.SystemMaximum);
                                    tempLowEdit.EditValue = Units.ConvertFromInt("Temperature", page.Owner.State.Fluid.TemperatureRange.SystemMinimum);
                                    tempNomEdit.EditValue = Units.ConvertFromInt("Temperature", page.Owner.State.Fluid.TemperatureRange.SystemNominal);
                                    result = false;
                                    UncertaintyFlag = true;
                                    // Fluid.Changed is set here, and the restore below touches
                                    // only the two range Changed flags, so the fluid-level flag
                                    // stays set.
                                    page.Owner.State.Fluid.Changed = true;
                                    //Disable error messages from being shown since we handle it within this page
                                    if (fsPage.Controller != null)
                                        fsPage.Controller.IsShowMessage = false;

                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    page.Owner.State.Fluid.PressureRange.Changed = pressureChanged;
                    page.Owner.State.Fluid.TemperatureRange.Changed = temperatureChanged;

                    page.Owner.State.Fluid.AvoidPropertyChanged = false;
                }
                #endregion 

                #region Validate P/T against curve fit and uncertainty
                else
                {
                    double maxUncertainty = UIPManager.GetMaxUncertainty(currentFluid);

                    page.Owner.State.Fluid.AvoidPropertyChanged = true;
                    bool pressureChanged = page.Owner.State.Fluid.PressureRange.Changed;
                    bool temperatureChanged = page.Owner.State.Fluid.TemperatureRange.Changed;
                    CheckRangeResult chResult = new CheckRangeResult();
                    chResult = UIPManager.EvaluteCurfitUncertainty();
                    // At or above the fluid's maximum uncertainty, OK adopts
                    // GetAdjustedOperatingRange, writes it into the editors and fails with
                    // UncertaintyFlag set. Cancel keeps the entered values and passes.
                    if (chResult.MaxUncertainty >= maxUncertainty)
                    {
                        if (MessageBox.Show(page.Owner, string.Format(Properties.Resources.ErrMessage9, (chResult.MaxUncertainty)), Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            page.Owner.UIPManager.GetAdjustedOperatingRange();


                            pressHighEdit.EditValue = Units.ConvertFromInt("Pressure", page.Owner.State.Fluid.PressureRange.SystemMaximum);
                            pressLowEdit.EditValue = Units.ConvertFromInt("Pressure", page.Owner.State.Fluid.PressureRange.SystemMinimum);
                            pressNomEdit.EditValue = Units.ConvertFromInt("Pressure", page.Owner.State.Fluid.PressureRange.SystemNominal);
                            tempHighEdit.EditValue = Units.ConvertFromInt("Temperature", page.Owner.State.Fluid.TemperatureRange.SystemMaximum);
                            tempLowEdit.EditValue = Units.ConvertFromInt("Temperature", page.Owner.State.Fluid.TemperatureRange.SystemMinimum);
                            tempNomEdit.EditValue = Units.ConvertFromInt("Temperature", page.Owner.State.Fluid.TemperatureRange.SystemNominal);
                            UncertaintyFlag = true;
                            result = false;

                            //Disable error messages from being shown since we handle it within this page
                            if (fsPage.Controller != null)
                                fsPage.Controller.IsShowMessage = false;

                            page.Owner.State.Fluid.Changed = true;
                        }
                        else
                        {
                            result = true;
                        }
                    }

                    page.Owner.State.Fluid.PressureRange.Changed = pressureChanged;
                    page.Owner.State.Fluid.TemperatureRange.Changed = temperatureChanged;

                    page.Owner.State.Fluid.AvoidPropertyChanged = false;
                }
                #endregion
            }
            // The null checks run whatever the earlier result or fluid and can only add failures.
            // For example, with only the maximum pressure null, the checks above are skipped and
            // only pressHighEdit gets the blank-field error.
            if (validateNullValues)
            {
                if (page.Owner.State.Fluid.TemperatureRange.NullableUserMinimum == null)
                {
                    tempLowEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    result = false;
                }
                if (page.Owner.State.Fluid.TemperatureRange.NullableUserMaximum == null)
                {
                    tempHighEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    result = false;
                }
                if (page.Owner.State.Fluid.TemperatureRange.NullableUserNominal == null)
                {
                    tempNomEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    result = false;
                }

                if (page.Owner.State.Fluid.PressureRange.NullableUserMinimum == null)
                {
                    pressLowEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    result = false;
                }
                if (page.Owner.State.Fluid.PressureRange.NullableUserMaximum == null)
                {
                    pressHighEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    result = false;
                }
                if (page.Owner.State.Fluid.PressureRange.NullableUserNominal == null)
                {
                    pressNomEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    result = false;
                }
            }



            return result;
        }

        /// <summary>
        /// Runs ValidatePt with showMessages false and null checking on, under a wait cursor. The
        /// boolean result is not used; what remains afterwards is the error text and the model or
        /// editor changes ValidatePt made.
        /// </summary>
        public override void ValidateFields()
        {
            Cursor = Cursors.WaitCursor;
            ValidatePt(false, true);
            Cursor = Cursors.Default;
        }

    }
}
