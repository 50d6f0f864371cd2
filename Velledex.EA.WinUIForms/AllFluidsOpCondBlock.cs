/*
 * Runs the operating-conditions block of the fluid page. It holds six DevExpress text edits for
 * nominal, minimum and maximum pressure and temperature, each bound to the fluid's nullable
 * user-unit range values. Leaving a nominal edit parses the value, checks it against hard limits
 * and recalculates the whole fluid range through the owner's UIPManager. The edits are then
 * refreshed from the model. Leaving a minimum or maximum edit checks the entered range and puts
 * any error on the first edit that is out of range. Each edit's CausesValidation flag serves as an
 * "armed" switch: key presses and text changes set it, the validators clear it, and every Leave
 * handler does nothing while it is off. ManageState, run after nearly every step, derives from the
 * fluid ID and the edits' text and error state which edits are visible and enabled, and whether
 * the Next button is enabled.
 */
using System;
using System.Windows.Forms;
using Velledex.Common;
using Velledex.EA.Entities;
using Velledex.Common.Calc;
using Velledex.EA.WinUIControls;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using static Velledex.EA.FlowAppLogic.OperatingRanger;
using Velledex.EA.FlowAppLogic;
using Velledex.Common.ReferenceEquations;
using Velledex.EA.WinUIForms.FlowPages;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Most state here is per-edit UI state on the six edits (Text, ErrorText, CausesValidation).
    /// The fields below add one-shot flags that link the text-changed handler to the validators, so
    /// the order in which handlers run matters.
    /// </summary>
    public class AllFluidsOpCondBlock : OpCondDefaultBlock
    {
        /// <summary>
        /// Supplies the FluidBS binding source used by Bind, and the Owner through which the code
        /// reaches the shared State, the UIPManager instance, the empty-field controller and the
        /// other flow pages.
        /// </summary>
        private readonly IPage page;
        /// <summary>
        /// The order is nominal, high and low pressure, then nominal, high and low temperature. The
        /// subscribe loops, the Next-button check and the binding refresh after a recalculation all
        /// iterate this array. The refresh reads DataBindings[0], so each edit must keep exactly
        /// the one binding that Bind gives it.
        /// </summary>
        private readonly TextEdit[] editContols;
        /// <summary>
        /// System-unit copies of the range, taken after each successful nominal recalculation. For
        /// fluids 16 and 33 the minimum and maximum are set to fixed bounds instead of the
        /// calculated ones. ResetBlock sets them back to zero.
        /// </summary>
        private double nomPressure;
        private double minPressure;
        private double maxPressure;
        private double nomTemperature;
        private double minTemperature;
        private double maxTemperature;
        /// <summary>
        /// Set by each validating method when EditValue differs from OldEditValue as strings. A
        /// Validated handler stops before any range check or recalculation when its flag is false,
        /// so leaving an edit without a real change does no work. Each nominal recalculation resets
        /// all six.
        /// </summary>
        private bool nomPressureModified;
        private bool minPressureModified;
        private bool maxPressureModified;
        private bool nomTemperatureModified;
        private bool minTemperatureModified;
        private bool maxTemperatureModified;
        /// <summary>
        /// Filled from the edit's OldEditValue before a minimum or maximum value is validated.
        /// CheckChangesForCustomFluids puts it back when the user declines to reset custom fluid
        /// data. double.TryParse writes 0 here when the old value is not numeric, and the field
        /// keeps its previous value when OldEditValue is null.
        /// </summary>
        private double oldEditValue;
        /// <summary>
        /// A one-shot flag, set by HandleError and by the NonValid branch of CheckAccuracy. The
        /// next text change on an unarmed edit consumes it and returns without arming that edit, so
        /// the edit that just received an error is not validated again by its own Leave.
        /// </summary>
        private bool disableValidation;
        /// <summary>
        /// Set whenever a nominal recalculation or return code marks the nominal values as
        /// unusable. It is cleared only when TempNomEditValidating passes. While it is set,
        /// ValidateErrorText fails even if every edit's error text is empty.
        /// </summary>
        private bool tNomInvalid;
        /// <summary>
        /// Text that failed to parse in a validator. teTextChanged writes it back into the edit
        /// once, on the next change while the edit is unarmed. Every validator clears it on entry.
        /// </summary>
        private string lastWrongText = "";
        /// <summary>
        /// Outcome of the private CheckAccuracy. It returns Valid when the evaluated uncertainty is
        /// below the allowed value or the user cancels the warning. It returns
        /// MaxUncertaintyProblem when the user confirms the warning with OK.
        /// </summary>
        [Flags]
        private enum AccuracyValidationResults
        {
            Valid = 0,
            NonValid = 1,
            ReturnOldValue = 2,
            MaxUncertaintyProblem = 3
        }
        /// <summary>
        /// The edit controls come from the base block, so the array can be built right after the
        /// base constructor runs. It must exist before Bind and AddHandlers, because the subscribe
        /// loops iterate it.
        /// </summary>
        public AllFluidsOpCondBlock(IPage page, string fluidType) : base(page, fluidType)
        {
            this.page = page;
            editContols = new TextEdit[6] { pressNomEdit, pressHighEdit, pressLowEdit, tempNomEdit, tempHighEdit, tempLowEdit };
            nomPressureModified = false;
            minPressureModified = false;
            maxPressureModified = false;
            nomTemperatureModified = false;
            minTemperatureModified = false;
            maxTemperatureModified = false;
            // Only the nominal pressure edit starts unarmed: its Leave handler returns at once
            // until a key press or a text change sets CausesValidation.
            pressNomEdit.CausesValidation = false;
            Bind();
            AddHandlers();
        }

        /// <summary>
        /// Creates two-way bindings with formatting enabled, from each edit's EditValue to the
        /// nullable user-unit Nominal, Minimum and Maximum of the fluid's pressure and temperature
        /// ranges. Each edit gets exactly one binding, which later code reaches as DataBindings[0]
        /// for ReadValue and WriteValue.
        /// </summary>
        private void Bind()
        {
            Binding[] binds = new Binding[]
             {
                pressNomEdit.DataBindings.Add("EditValue", page.FluidBS, "PressureRange.NullableUserNominal", true),
                pressLowEdit.DataBindings.Add("EditValue", page.FluidBS, "PressureRange.NullableUserMinimum", true),
                pressHighEdit.DataBindings.Add("EditValue", page.FluidBS, "PressureRange.NullableUserMaximum", true),

                tempNomEdit.DataBindings.Add("EditValue", page.FluidBS, "TemperatureRange.NullableUserNominal", true),
                tempLowEdit.DataBindings.Add("EditValue", page.FluidBS, "TemperatureRange.NullableUserMinimum", true),
                tempHighEdit.DataBindings.Add("EditValue", page.FluidBS, "TemperatureRange.NullableUserMaximum", true)

             };
        }

        /// <summary>
        /// Adds teTextChanged to the EditValueChanged event of each of the six edits.
        /// UnSubscribeTextChanged removes one such handler per edit. The nominal handlers remove
        /// the handlers around a recalculation and add them again on each exit they handle, so
        /// refreshing the bindings does not run ManageState halfway through.
        /// </summary>
        private void SubscribeTextChange()
        {
            foreach (TextEdit tb in editContols)
            {
                tb.EditValueChanged += new EventHandler(teTextChanged);
            }
        }

        /// <summary>
        /// Removal works with a new delegate because delegates with the same target and method
        /// compare equal, so it detaches a handler that an earlier SubscribeTextChange added.
        /// </summary>
        private void UnSubscribeTextChanged()
        {
            foreach (TextEdit tb in editContols)
            {
                tb.EditValueChanged -= new EventHandler(teTextChanged);
            }
        }

        /// <summary>
        /// Subscribed once, from AddHandlers, so every edit gets its arming and Escape behavior
        /// from PreviewKeyDown.
        /// </summary>
        private void SubscribeKeyDown()
        {
            foreach (TextEdit tb in editContols)
            {
                tb.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDown);
            }
        }

        /// <summary>
        /// Wires everything the block needs after binding: text-change and key handlers, unit
        /// labels that follow unit changes, and the six Leave handlers that drive validation.
        /// </summary>
        private void AddHandlers()
        {
            SubscribeTextChange();

            SubscribeKeyDown();

            // When units change, values with an error may be in a unit that no longer applies.
            // CleanErrors(false) therefore blanks those edits and nulls their model values,
            // besides relabelling the units. Edits without an error keep their values.
            Units.UnitsChanged += delegate
            {
                // Both pressure labels share one text. With a pressure short name S they read "S
                // (absolute)", while both temperature labels show only the temperature short name.
                nominalOperatingPressureUnitLbl.Text = pressureRangeUnitLbl.Text = string.Format("{0} (absolute)", Units.GetCurrentUnit("Pressure").ShortName);
                nominalOperatingTemperatureUnitLbl.Text = temperatureRangeUnitLbl.Text = Units.GetCurrentUnit("Temperature").ShortName;
                CleanErrors(false);
            };

            // The labels are also set here, because UnitsChanged covers only later unit changes
            // and the labels would otherwise stay blank until the first one.
            nominalOperatingPressureUnitLbl.Text = pressureRangeUnitLbl.Text = string.Format("{0} (absolute)", Units.GetCurrentUnit("Pressure").ShortName);
            nominalOperatingTemperatureUnitLbl.Text = temperatureRangeUnitLbl.Text = Units.GetCurrentUnit("Temperature").ShortName;

            // The handlers named ...Validated are wired to Leave, not to Validated. Each one
            // checks its edit's CausesValidation itself, so an edit the code has disarmed can lose
            // focus without running any check.
            tempNomEdit.Leave += TempNomEditValidated;
            tempHighEdit.Leave += TempHighEditValidated;
            tempLowEdit.Leave += TempLowEditValidated;
            pressNomEdit.Leave += PressNomEditValidated;
            pressHighEdit.Leave += PressHighEditValidated;
            pressLowEdit.Leave += PressLowEditValidated;
        }

        /// <summary>
        /// With errorTextOnly true, only the error marks are removed. With false, each edit that
        /// has an error is also blanked and its model value set to null. Edits without error text
        /// are left alone in both modes.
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
        /// Does nothing when the edit has no error text. The fieldName string picks which nullable
        /// user value is nulled. A name not listed in the switch blanks the text but changes
        /// nothing in the model.
        /// </summary>
        internal void CleanErrorText(EATextEdit eaTextEdit, bool errorTextOnly, string fieldName)
        {
            if (eaTextEdit.ErrorText.Length != 0)
            {
                eaTextEdit.ErrorText = "";
                if (!errorTextOnly)
                {
                    eaTextEdit.Text = "";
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
                    }
                }
            }
        }
        /// <summary>
        /// Returns true without any check for fluids 16, 33, 36 and 94. For other fluids,
        /// MaxUncertaintyProblem (the user pressed OK on the uncertainty warning) makes the owner's
        /// UIPManager adjust the operating range and marks the fluid changed. The method then
        /// returns false, so the caller does not go on with the old range.
        /// </summary>
        public override bool CheckAccuracy()
        {
            if (page.Owner.State.Fluid.ID != 16 && page.Owner.State.Fluid.ID != 33 && page.Owner.State.Fluid.ID != 36 && page.Owner.State.Fluid.ID != 94)
            {
                bool valid = true;
                Cursor = Cursors.WaitCursor;
                CheckRangeResult chResult;
                // The wait cursor stays on while the uncertainty is evaluated and while the
                // warning box is open, and it is reset before returning whichever branch ran.
                switch (CheckAccuracy(out chResult))
			    {
				    case AccuracyValidationResults.NonValid:
					    disableValidation = true;
					    valid = false;
					    break;
				    case AccuracyValidationResults.MaxUncertaintyProblem:
					    AdjustOperatingRange();
                        page.Owner.State.Fluid.Changed = true;
					    valid = false;
					    break;
			    }				
                Cursor = Cursors.Default;
                return valid;
            }
            else
                return true;
        }

        /// <summary>
        /// Runs only for fluids 16 and 33, and only when the given edit has no error text. It tests
        /// whether the system range no longer spans the custom data's first and last points. For
        /// fluid 16 both temperature and pressure are tested; for fluid 33 only temperature. If the
        /// range moved and custom data exist, the user chooses between clearing that data and
        /// undoing the edit.
        /// </summary>
        private void CheckChangesForCustomFluids(TextEdit textEdit)
        {
            if (SystemState.Instance.Fluid.ID == 16 || SystemState.Instance.Fluid.ID == 33)
            {
                bool wasChanged = false;
                if (!textEdit.ErrorText.IsEmpty())
                    return;
                if (SystemState.Instance.Fluid.ID == 16)
                {
                    // With NumberOfDensityPoints equal to N, the range counts as unchanged only
                    // when its minimum equals Data[0] and its maximum equals Data[N-1], for both
                    // temperature and pressure. Any single mismatch leads on to the check for
                    // existing custom data.
                    if ((SystemState.Instance.Fluid.TemperatureRange.SystemMinimum != SystemState.Instance.Fluid.CustomGasData.Data[0].SystemTemperature ||
                        SystemState.Instance.Fluid.TemperatureRange.SystemMaximum != SystemState.Instance.Fluid.CustomGasData.Data[ CustomGasData.NumberOfDensityPoints - 1].SystemTemperature ||
                        SystemState.Instance.Fluid.PressureRange.SystemMinimum != SystemState.Instance.Fluid.CustomGasData.Data[0].SystemPressure ||
                        SystemState.Instance.Fluid.PressureRange.SystemMaximum != SystemState.Instance.Fluid.CustomGasData.Data[ CustomGasData.NumberOfDensityPoints - 1].SystemPressure))
                    {
                        // For fluid 16, a nonzero molecular weight counts as existing custom data,
                        // just as changes reported by CustomGasData do.
                        if (SystemState.Instance.Fluid.MolecularWeight != 0d || 
                            SystemState.Instance.Fluid.CustomGasData.IsExistChanges())
                            wasChanged = true;
                    }
                }
                else
                {
                    if (SystemState.Instance.Fluid.TemperatureRange.SystemMinimum != SystemState.Instance.Fluid.CustomLiquidTData.DensityPoints[0].SystemTemperature ||
                        SystemState.Instance.Fluid.TemperatureRange.SystemMaximum != SystemState.Instance.Fluid.CustomLiquidTData.DensityPoints[ CustomLiquidTData.NumberOfDensityPoints - 1].SystemTemperature)
                    {
                        if (SystemState.Instance.Fluid.CustomLiquidTData.IsExistChanges())
                            wasChanged = true;
                    }
                }
                if (wasChanged)
                {
                    // OK clears the custom data, so it has to be entered again for the new range.
                    // For fluid 16 this also nulls the molecular weight and the isentropic
                    // exponent.
                    if (MessageBox.Show(page.Owner, Properties.Resources.CustomFluidResetProperty, Properties.Resources.WarningTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        if (SystemState.Instance.Fluid.ID == 16)
                        {
                            SystemState.Instance.Fluid.NullableMolecularWeight = null;
                            SystemState.Instance.Fluid.IsentropicExponent.NullableValue = null;
                            SystemState.Instance.Fluid.CustomGasData.SetAllToEmpty();
                        }
                        else
                        {
                            SystemState.Instance.Fluid.CustomLiquidTData.SetAllToEmpty();
                        }
                    }
                    else
                    {
                        // Cancel undoes the edit. The edit gets oldEditValue back and loses its
                        // error mark, and WriteValue pushes the restored value through the binding
                        // so the fluid's range matches the edit again.
                        textEdit.EditValue = oldEditValue;
                        textEdit.ErrorText = "";
                        if (textEdit.DataBindings.Count > 0)
                        {
                            textEdit.DataBindings[0].WriteValue();
                        }
                    }
                }
            }
        }

        #region teHandlers
        /// <summary>
        /// Runs on every EditValueChanged of the six edits. Only changes made while the editor is
        /// active go on. An unarmed edit is armed here, except when disableValidation is pending,
        /// which consumes this one change instead. ManageState(true) then updates the enabled
        /// states and the Next button on each change.
        /// </summary>
        private void teTextChanged(object sender, EventArgs e)
        {
            TextEdit ateObj = sender as TextEdit;
            if (!ateObj.IsEditorActive)
                return;
            if (ateObj != null)
            {
                if (ateObj.CausesValidation == false)
                {
                    if (disableValidation)
                    {
                        disableValidation = false;
                        return;
                    }
                    // lastWrongText is cleared before Text is assigned. The assignment raises
                    // EditValueChanged again, and that nested call finds nothing to restore, arms
                    // the edit and runs ManageState, so the restore cannot loop.
                    if (!string.IsNullOrEmpty(lastWrongText))
                    {
                        string val = lastWrongText;
                        lastWrongText = "";
                        ateObj.Text = val;
                    }
                    ateObj.CausesValidation = true;
                }
                ManageState(ateObj.IsEditorActive);
            }
        }

        /// <summary>
        /// Any key other than Return, Escape, Shift, Tab, the print and zoom keys and Control arms
        /// the edit, so its Leave handler will validate. Escape on an edit that shows an error
        /// marks it modified and arms it, then forces DoValidate, so the error value is checked
        /// again instead of being left behind.
        /// </summary>
        private void PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape &&
               e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Print && e.KeyCode != Keys.Snapshot && e.KeyCode != Keys.Zoom && e.KeyCode != Keys.Control && e.KeyCode != Keys.ControlKey)
            {
                (sender as TextEdit).CausesValidation = true;
            }

            if (e.KeyCode == Keys.Escape)
            {
                TextEdit te = sender as TextEdit;
                if (te.ErrorText.Length != 0)
                {
                    te.IsModified = true;
                    te.CausesValidation = true;
                    te.DoValidate();
                }
            }
        }
        #endregion

        /// <summary>
        /// Recomputes, from the fluid ID and the edits' text and error state, the labels, which
        /// edits are visible and enabled, and whether the Next button is enabled. labelsVisibility
        /// is reused as a scratch flag for each step in turn. isFocused true also reports the
        /// result to FlowPagesManager.
        /// </summary>
        public override void ManageState(bool isFocused)
        {
            bool labelsVisibility;

            // Fluid 36 relabels the nominal temperature as a saturation temperature, and fluid 94
            // relabels the nominal pressure as a saturation pressure. Every other fluid gets the
            // nominal operating wording.
            labelsVisibility = page.Owner.State.Fluid.ID == 36;
            labelControl4.Text = labelsVisibility ? "Saturation temperature:" : "Nominal operating temperature:";

            labelsVisibility = page.Owner.State.Fluid.ID == 94;
            labelControl8.Text = labelsVisibility ? "Saturation pressure:" : "Nominal operating pressure:";

            // The whole pressure group is shown only when the fluid reports IsWaterOrNotLiquid. A
            // WinForms child reports Visible false while its parent is hidden. So while the block
            // is hidden every property is written; otherwise a property is written only when it
            // differs.
            labelsVisibility = page.Owner.State.Fluid.IsWaterOrNotLiquid;

            if (!Visible || labelsVisibility != labelControl8.Visible)
                labelControl8.Visible = labelsVisibility;
            if (!Visible || labelsVisibility != pressNomEdit.Visible)
                pressNomEdit.Visible = labelsVisibility;
            if (!Visible || labelsVisibility != nominalOperatingPressureUnitLbl.Visible)
                nominalOperatingPressureUnitLbl.Visible = labelsVisibility;
            if (!Visible || labelsVisibility != pressLowEdit.Visible)
                pressLowEdit.Visible = labelsVisibility;
            if (!Visible || labelsVisibility != labelControl7.Visible)
                labelControl7.Visible = labelsVisibility;
            if (!Visible || labelsVisibility != pressHighEdit.Visible)
                pressHighEdit.Visible = labelsVisibility;
            if (!Visible || labelsVisibility != pressureRangeUnitLbl.Visible)
                pressureRangeUnitLbl.Visible = labelsVisibility;

            // Fluid 94 keeps its pressure nominal edit visible but disabled.
            labelsVisibility = page.Owner.State.Fluid.ID != 94;
            if (labelsVisibility != pressNomEdit.Enabled)
                pressNomEdit.Enabled = labelsVisibility;


            // The temperature nominal edit needs a filled, error-free pressure nominal, or a
            // hidden pressure group. Fluid 36 forces it off and fluid 94 forces it on. Example:
            // for a gas with an empty pressure nominal, the temperature nominal edit is disabled
            // until a pressure is entered.
            labelsVisibility = pressNomEdit.Visible ?
                              pressNomEdit.Text.Length > 0 && pressNomEdit.ErrorText.Length == 0 : true;

            if (page.Owner.State.Fluid.ID == 36)
                labelsVisibility = false;

            if (page.Owner.State.Fluid.ID == 94)
                labelsVisibility = true;

            if (labelsVisibility != tempNomEdit.Enabled) tempNomEdit.Enabled = labelsVisibility;

            // Pressure minimum and maximum open only after both nominals are filled without error,
            // and they stay closed for fluid 94.
            labelsVisibility = pressNomEdit.Text.Length > 0 && pressNomEdit.ErrorText.Length == 0 &&
                                    tempNomEdit.Text.Length > 0 && tempNomEdit.ErrorText.Length == 0;

            if (page.Owner.State.Fluid.ID == 94)
                labelsVisibility = false;

            if (labelsVisibility != pressHighEdit.Enabled) pressHighEdit.Enabled = labelsVisibility;
            if (labelsVisibility != pressLowEdit.Enabled) pressLowEdit.Enabled = labelsVisibility;

            // Temperature minimum and maximum need the temperature nominal and, when visible, the
            // pressure nominal, and fluid 36 closes them. For fluid 33 or category 17, a filled,
            // error-free temperature nominal alone decides, whatever the lines before set.
            labelsVisibility = pressNomEdit.Visible ?
                                    pressNomEdit.Text.Length > 0 && pressNomEdit.ErrorText.Length == 0 : true;

            labelsVisibility = labelsVisibility && tempNomEdit.Text.Length > 0 && tempNomEdit.ErrorText.Length == 0;

            if (labelsVisibility != tempHighEdit.Enabled) tempHighEdit.Enabled = labelsVisibility;
            if (labelsVisibility != tempLowEdit.Enabled) tempLowEdit.Enabled = labelsVisibility;
            if (page.Owner.State.Fluid.ID == 36)
                tempHighEdit.Enabled = tempLowEdit.Enabled = false;

            if (page.Owner.State.Fluid.ID == 33 || page.Owner.State.Fluid.Category == 17)
            {
                labelsVisibility = tempNomEdit.Text.Length > 0 && tempNomEdit.ErrorText.Length == 0;
                tempLowEdit.Enabled = labelsVisibility;
                tempHighEdit.Enabled = labelsVisibility;
            }

            // if any edit is empty then next button should be disabled
            foreach (TextEdit textEdit in editContols)
            {
                if (textEdit.Visible && textEdit.Text.Trim().Length == 0)
                {
                    labelsVisibility = false;
                    break;
                }
            }

            // The Next button needs every visible edit filled and error-free, and hidden edits
            // count as filled. Example: when the pressure group is hidden, only the three
            // temperature edits decide.
            labelsVisibility = pressNomEdit.Visible ?
                                    pressNomEdit.Text.Length > 0 && pressNomEdit.ErrorText.Length == 0 : true;

            labelsVisibility = labelsVisibility && tempNomEdit.Text.Length > 0 && tempNomEdit.ErrorText.Length == 0;

            labelsVisibility = labelsVisibility && (pressHighEdit.Visible ?
                                    pressHighEdit.Text.Length > 0 && pressHighEdit.ErrorText.Length == 0 : true);

            labelsVisibility = labelsVisibility && (pressLowEdit.Visible ?
                                    pressLowEdit.Text.Length > 0 && pressLowEdit.ErrorText.Length == 0 : true);

            labelsVisibility = labelsVisibility && (tempLowEdit.Visible ?
                                     tempLowEdit.Text.Length > 0 && tempLowEdit.ErrorText.Length == 0 : true);

            labelsVisibility = labelsVisibility && (tempHighEdit.Visible ?
                                     tempHighEdit.Text.Length > 0 && tempHighEdit.ErrorText.Length == 0 : true);


            // Only focus-driven calls (isFocused true) update the flow manager's page state.
            // UpdatePresentation passes false and changes only this block's controls and the Next
            // button.
            if (isFocused)
                FlowPagesManager.Instance.ValidateState(labelsVisibility);

            SetStateForNextBtn(labelsVisibility);
        }

        /// <summary>
        /// Does nothing when the flow has no current page. Otherwise fluid ID 2, 3 or 5 targets the
        /// Next button of its own natural-gas input page, 1 and 4 the composition page, and any
        /// other ID the fluid selection page.
        /// </summary>
        private void SetStateForNextBtn(bool state)
        {
            if (FlowPagesManager.Instance.CurrentPage == null)
                return;
            switch (SystemState.Instance.Fluid.ID)
            {
                case 2:
                    page.Owner.agaGcm1PageCtrl.nextBtn.Enabled = state;
                    break;
                case 3:
                    page.Owner.agaGcm2PageCtrl.nextBtn.Enabled = state;
                    break;
                case 5:
                    page.Owner.isoPhysPropPageCtrl.nextBtn.Enabled = state;
                    break;
                case 1:
                case 4:
                    page.Owner.fluidCompositionPageCtrl.nextBtn.Enabled = state;
                    break;
                default:
                    page.Owner.fluidSelectionPageCtrl.nextBtn.Enabled = state;
                    break;
            }
        }
        /// <summary>
        /// Blanks each edit, removes its error, disarms it and zeros the stored system copy. The
        /// modified flags, tNomInvalid and lastWrongText keep their values.
        /// </summary>
        public override void ResetBlock()
        {
            this.pressNomEdit.ResetText();
            this.pressNomEdit.ErrorText = null;
            this.pressNomEdit.CausesValidation = false;
            this.nomPressure = 0;

            this.pressHighEdit.ResetText();
            this.pressHighEdit.ErrorText = null;
            this.pressHighEdit.CausesValidation = false;
            this.maxPressure = 0;

            this.pressLowEdit.ResetText();
            this.pressLowEdit.ErrorText = null;
            this.pressLowEdit.CausesValidation = false;
            this.minPressure = 0;

            this.tempNomEdit.ResetText();
            this.tempNomEdit.ErrorText = null;
            this.tempNomEdit.CausesValidation = false;
            this.nomTemperature = 0;

            this.tempHighEdit.ResetText();
            this.tempHighEdit.ErrorText = null;
            this.tempHighEdit.CausesValidation = false;
            this.maxTemperature = 0;

            this.tempLowEdit.ResetText();
            this.tempLowEdit.ErrorText = null;
            this.tempLowEdit.CausesValidation = false;
            this.minTemperature = 0;
        }

        /// <summary>
        /// Unlike CleanErrors(false), this keeps the entered text and the model values. It removes
        /// only tooltips and error marks, after the base block has cleaned its own controls.
        /// </summary>
        public override void CleanBlockErrors()
        {
            base.CleanBlockErrors();

            pressNomEdit.ToolTip = null;
            pressNomEdit.ErrorText = null;

            pressHighEdit.ToolTip = null;
            pressHighEdit.ErrorText = null;

            pressLowEdit.ToolTip = null;
            pressLowEdit.ErrorText = null;

            tempNomEdit.ToolTip = null;
            tempNomEdit.ErrorText = null;

            tempHighEdit.ToolTip = null;
            tempHighEdit.ErrorText = null;

            tempLowEdit.ToolTip = null;
            tempLowEdit.ErrorText = null;
        }
        /// <summary>
        /// This block checks its values in its Leave handlers and in Validate instead, so the base
        /// block's check always passes here.
        /// </summary>
        public override bool ValidateBlock()
        {
            return true;
        }
        /// <summary>
        /// Disarms all six edits, so a coming focus change does not run any field validation.
        /// </summary>
        public override void AvoidValidation()
        {
            DisableValidation();
        }

        /// <summary>
        /// Each property is written only when set, so an edit that is already disarmed is not
        /// touched.
        /// </summary>
        private void DisableValidation()
        {
            if (pressHighEdit.CausesValidation) 
                pressHighEdit.CausesValidation = false;
            if (pressLowEdit.CausesValidation) 
                pressLowEdit.CausesValidation = false;
            if (pressNomEdit.CausesValidation) 
                pressNomEdit.CausesValidation = false;
            if (tempHighEdit.CausesValidation) 
                tempHighEdit.CausesValidation = false;
            if (tempLowEdit.CausesValidation) 
                tempLowEdit.CausesValidation = false;
            if (tempNomEdit.CausesValidation) 
                tempNomEdit.CausesValidation = false;
        }
        /// <summary>
        /// Passes false, so only the block's controls and the Next button are refreshed and
        /// FlowPagesManager is not told.
        /// </summary>
        public override void UpdatePresentation()
        {
            ManageState(false);
        }

        /// <summary>
        /// Turns a return code from the range calculation into an error message, shows it and
        /// returns it. It returns null, showing nothing, for codes it does not handle. The calling
        /// Validated handler uses the code to decide which nominal edit receives the message.
        /// </summary>
        private string HandleReturnCode(ReturnCode retCode)
        {
            string msg = null;
            Fluid fluid = SystemState.Instance.Fluid;
            double min, max;
            // This branch runs for three codes, but only when the service can supply a temperature
            // range or, failing that, a pressure range. The two remaining messages fetch their
            // range again explicitly, which gives them the right quantity.
            if ((retCode == ReturnCode.TnomMustBeIncreasedInLiquidPhase ||
                retCode == ReturnCode.TnomNotInTheLiquidPhase ||
                retCode == ReturnCode.PnomMustBeDecreased) && 
                (page.Owner.State.Svc.GetTemperatureRange(page.Owner.State.Fluid, out min, out max) || 
                 page.Owner.State.Svc.GetPressureRange(page.Owner.State.Fluid, out min, out max)))
            {
                if (retCode == ReturnCode.TnomNotInTheLiquidPhase)
                {
                    msg = string.Format(Properties.Resources.ErrMessage1, fluid.TemperatureRange.UserNominal,
                        nominalOperatingTemperatureUnitLbl.Text, labelControl4.Text.TrimEnd(':'),
                        Units.ConvertFromInt("Temperature", min),
                        Units.ConvertFromInt("Temperature", max));
                }
                if (retCode == ReturnCode.TnomMustBeIncreasedInLiquidPhase)
                {
                    page.Owner.State.Svc.GetTemperatureRange(page.Owner.State.Fluid, out min, out max);
                    msg = string.Format(Properties.Resources.ErrMessage7, Units.ConvertFromInt("Temperature", min),
                       Units.ConvertFromInt("Temperature", max), nominalOperatingTemperatureUnitLbl.Text);
                }
                if (retCode == ReturnCode.PnomMustBeDecreased)
                {
                    page.Owner.State.Svc.GetPressureRange(page.Owner.State.Fluid, out min, out max);
                    msg = string.Format(Properties.Resources.ErrMessage1, fluid.PressureRange.UserNominal, Units.UserPressureUnit.ShortName, "Nominal pressure",
                                Units.ConvertFromInt("Pressure", min),
                                Units.ConvertFromInt("Pressure", max));
                }
                // In this branch the range edits are disabled and tNomInvalid is set, so
                // ValidateErrorText fails until the temperature nominal is validated again.
                pressHighEdit.Enabled = false;
                pressLowEdit.Enabled = false;
                tempLowEdit.Enabled = false;
                tempHighEdit.Enabled = false;
                tNomInvalid = true;
                Cursor = Cursors.Default;
            }
            else
                switch (retCode)
                {
                    case ReturnCode.TnomInLiquidPhaseButMustBeDecreased:
                        msg = Properties.Resources.TnomInLiquidPhaseButMustBeDecreased;
                        break;

                    case ReturnCode.TnomNotInTheLiquidPhase:
                        msg = Properties.Resources.TnomNotInTheLiquidPhase;
                        break;

                    case ReturnCode.TnomInTheLiquidPhase:
                        msg = Properties.Resources.TnomInTheLiquidPhase;
                        break;

                    case ReturnCode.TnomInTheSuperheatedSteamPhaseButMustBeIncreased:
                        msg = Properties.Resources.TnomInTheSuperheatedSteamPhaseButMustBeIncreased;
                        break;

                    case ReturnCode.TnomMustBeIncreasedInLiquidPhase:
                        page.Owner.State.Svc.GetTemperatureRange(page.Owner.State.Fluid, out min, out max);
                        msg = string.Format(Properties.Resources.ErrMessage7, Units.ConvertFromInt("Temperature", min),
                           Units.ConvertFromInt("Temperature", max), nominalOperatingTemperatureUnitLbl.Text);
                        break;

                    case ReturnCode.PnomIsTooLarge:
                        msg = Properties.Resources.PnomIsTooLarge;
                        break;

                    case ReturnCode.TnomMustBeDecreased:
                        page.Owner.State.Svc.GetTemperatureRange(page.Owner.State.Fluid, out min, out max);
                        msg = string.Format(Properties.Resources.ErrMessage7, Units.ConvertFromInt("Temperature", min),
                           Units.ConvertFromInt("Temperature", max), nominalOperatingTemperatureUnitLbl.Text);
                        break;

                    case ReturnCode.TnomNotInLiquidPhase2:
                        msg = string.Format(Properties.Resources.ErrMessage1, fluid.TemperatureRange.UserNominal, nominalOperatingTemperatureUnitLbl.Text, labelControl4.Text.TrimEnd(':'),
                            Units.ConvertFromInt("Temperature", fluid.TemperatureRange.SystemMinimum),
                            Units.ConvertFromInt("Temperature", fluid.TemperatureRange.SystemMaximum));
                        tNomInvalid = true;
                        Cursor = Cursors.Default;
                        break;

                    case ReturnCode.PnomNotInSuperheatedSteamPhase:
                        msg = string.Format(Properties.Resources.ErrMessage1, fluid.PressureRange.UserNominal, Units.UserPressureUnit.ShortName, labelControl8.Text.TrimEnd(':'),
                                Units.ConvertFromInt("Pressure", fluid.PressureRange.SystemMinimum),
                                Units.ConvertFromInt("Pressure", fluid.PressureRange.SystemMaximum));
                        tNomInvalid = true;
                        Cursor = Cursors.Default;
                        break;
                }
            // Each message is shown as an error box titled with the program name before it is
            // returned, so callers only need to place it on an edit.
            if (msg != null)
            {
                MessageBox.Show(page.Owner, msg, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return msg;
            }
            return msg;
        }

        /// <summary>
        /// Compares the curve-fit uncertainty evaluated for the current fluid with the fluid's
        /// allowed maximum, and asks the user when the limit is reached. Equality counts as
        /// reached: an allowed 0.5 with an evaluated 0.5 shows the warning. The out parameter is
        /// assigned on every path.
        /// </summary>
        private AccuracyValidationResults CheckAccuracy(out CheckRangeResult checkResult)
        {
            var result = AccuracyValidationResults.Valid;
            double maxAllowableUncertainty;

            Fluid fluid = SystemState.Instance.Fluid;
            maxAllowableUncertainty = UIPManager.GetMaxUncertainty(fluid);
            checkResult = UIPManager.EvaluteCurfitUncertainty();
            if (checkResult.MaxUncertainty >= maxAllowableUncertainty)
            {
                // Fluids 1 to 5 get ErrMessage8, all others ErrMessage9, each given the evaluated
                // maximum uncertainty. In both, Cancel keeps the current range as valid and OK
                // asks for it to be adjusted.
                if (fluid.ID == 1 || fluid.ID == 2 || 
                    fluid.ID == 3 || fluid.ID == 4 || fluid.ID == 5)
                {
                    if (MessageBox.Show(page.Owner, string.Format(Properties.Resources.ErrMessage8, checkResult.MaxUncertainty),
                        Properties.Resources.ProgramName,
						MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                        result = AccuracyValidationResults.Valid;
                    else
						result = AccuracyValidationResults.MaxUncertaintyProblem;
					
                }
                else
                {
                    if (MessageBox.Show(page.Owner, string.Format(Properties.Resources.ErrMessage9, checkResult.MaxUncertainty),
                        Properties.Resources.ProgramName,
						MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                        result = AccuracyValidationResults.Valid;
                    else
                        result = AccuracyValidationResults.MaxUncertaintyProblem;
					
                }
            }
            else
                result = AccuracyValidationResults.Valid;
            return result;
        }

        /// <summary>
        /// Delegates to the owner's UIPManager instance, which changes the fluid's operating range.
        /// Callers mark the fluid changed themselves after this call.
        /// </summary>
        private void AdjustOperatingRange()
        {
            page.Owner.UIPManager.GetAdjustedOperatingRange();
        }

        /// <summary>
        /// Checks a nominal pressure before any recalculation. It returns false for a hidden or
        /// empty edit, text that does not parse, and a value outside the hard pressure limits. For
        /// fluid 17 it also rejects a temperature nominal that the new pressure puts out of limits.
        /// It returns true after storing the value and disarming all edits.
        /// </summary>
        private bool PressNomEditValidating(object sender)
        {
            lastWrongText = "";
            TextEdit te = sender as TextEdit;
            if (!te.Visible)
                return false;
            te.ErrorText = "";

            // CheckEmpty's message is saved before DoValidate and put back afterwards, so the edit
            // ends with that message whatever DoValidate does to ErrorText.
            if (page.Owner.controller.CheckEmpty(te))
            {
                string msgToShow = te.ErrorText;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return false;
            }

            double res;
            CheckRangeResult chResult;

            // Parsing uses the current culture. In a culture with a comma as decimal separator
            // "1,5" is 1.5, while in en-US the comma is a group separator and "1,5" parses as 15.
            // Failed text is kept in lastWrongText, and the disarmed edit takes focus back.
            if (!double.TryParse(te.Text, out res))
            {
                te.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = te.Text;
                te.CausesValidation = false;
                te.Focus();
                return false;
            }

            // Compares the two values as strings. An old value of 10 and a new entry of "10"
            // match, so nothing is recalculated. A null OldEditValue, as on the first entry,
            // always counts as modified.
            if (te.OldEditValue != null && te.OldEditValue.ToString().Equals(te.EditValue.ToString()))
            {
                nomPressureModified = false;
            }
            else
            {
                nomPressureModified = true;
            }

            // The nominal is written in internal units before the hard-limit check. An
            // out-of-range entry therefore stays in the model while its error is shown.
            page.Owner.State.Fluid.PressureRange.SystemNominal = Units.ConvertToInt("Pressure", res);
            chResult = UIPManager.CheckPressureHardLimits(Units.ConvertToInt("Pressure", res));

            // Any nonzero delta means the value is outside the limits. The message receives the
            // entered value, the user unit, the field name, and the limits converted back to user
            // units.
            if (chResult.DeltaPmax != 0 || chResult.DeltaPmin != 0)
            {
                te.ErrorText = string.Format(Properties.Resources.ErrMessage1, res, Units.UserPressureUnit.ShortName, "Nominal pressure",
                            Units.ConvertFromInt("Pressure", chResult.Pmin),
                            Units.ConvertFromInt("Pressure", chResult.Pmax), Units.UserPressureUnit.ShortName);
                MessageBox.Show(page.Owner, te.ErrorText, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                te.CausesValidation = false;
                te.Focus();
                return false;
            }

            // For fluid 17 a changed pressure can move the temperature nominal out of its limits.
            // The temperature is therefore checked again and gets the error and the focus if it
            // fails, and an old temperature error is removed if it now passes.
            if (page.Owner.State.Fluid.ID == 17 && te.Text.Length != 0)
            {
                if (page.Owner.State.AppState.GetCurrentState() == EAStateConst.EAOfflineComplete)
                {
                    page.Owner.State.Fluid.PressureRange.SystemNominal = Units.ConvertToInt("Pressure", res);
                    page.Owner.State.AppState.SetState(EAStateConst.EAOfflineComplete);
                }
                else
                {
                    page.Owner.State.Fluid.PressureRange.SystemNominal = Units.ConvertToInt("Pressure", res);
                }

                if (tempNomEdit.Text.Length != 0)
                {
                    chResult = UIPManager.CheckTemperatureHardLimits(page.Owner.State.Fluid.TemperatureRange.SystemNominal);
                    if (chResult.DeltaTmax != 0 || chResult.DeltaTmin != 0)
                    {
                        tempNomEdit.ErrorText = string.Format(Properties.Resources.ErrMessage1, page.Owner.State.Fluid.TemperatureRange.UserNominal, Units.UserTemperatureUnit.ShortName, "Nominal temperature",
                                    Units.ConvertFromInt("Temperature", chResult.Tmin),
                                    Units.ConvertFromInt("Temperature", chResult.Tmax), Units.UserTemperatureUnit.ShortName);
                        MessageBox.Show(page.Owner, tempNomEdit.ErrorText, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        te.CausesValidation = false;
                        tempNomEdit.Focus();
                        return false;
                    }
                    else if (tempNomEdit.ErrorText.Length > 0)
                    {
                        tempNomEdit.ErrorText = "";
                    }
                }
            }

            // On success, ManageState runs before DoValidate. DisableValidation then disarms all
            // six edits, so the focus changes that follow cannot start a second validation round.
            ManageState(true);
            te.DoValidate();
            DisableValidation();
            return true;
        }

        /// <summary>
        /// Same steps as PressNomEditValidating, for the temperature nominal and without the
        /// fluid-17 cross-check. A parse failure also re-adds the text-change handlers and
        /// refreshes the state. Passing clears tNomInvalid.
        /// </summary>
        private bool TempNomEditValidating(object sender)
        {
            lastWrongText = "";
            TextEdit te = sender as TextEdit;
            if (!te.Visible)
                return false;
            te.ErrorText = "";

            if (page.Owner.controller.CheckEmpty(te))
            {
                string msgToShow = te.ErrorText;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return false;
            }

            double res;
            CheckRangeResult chResult;

            if (!double.TryParse(te.Text, out res))
            {
                te.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = te.Text;
                te.CausesValidation = false;
                te.Focus();
                SubscribeTextChange();
                ManageState(true);
                return false;
            }

            if (te.OldEditValue != null && te.OldEditValue.ToString().Equals(te.EditValue.ToString()))
            {
                nomTemperatureModified = false;
            }
            else
            {
                nomTemperatureModified = true;
            }

            page.Owner.State.Fluid.TemperatureRange.SystemNominal = Units.ConvertToInt("Temperature", res);
            chResult = UIPManager.CheckTemperatureHardLimits(Units.ConvertToInt("Temperature", res));

            if (chResult.DeltaTmax != 0 || chResult.DeltaTmin != 0)
            {
                te.ErrorText = string.Format(Properties.Resources.ErrMessage1, res, Units.UserTemperatureUnit.ShortName, "Nominal temperature",
                            Units.ConvertFromInt("Temperature", chResult.Tmin),
                            Units.ConvertFromInt("Temperature", chResult.Tmax), Units.UserTemperatureUnit.ShortName);
                // When the hard limits collapse to one value (Tmin equal to Tmax, for example both
                // 32), the error text is set but no message box appears.
                if (chResult.Tmax != chResult.Tmin)
                {
                    MessageBox.Show(page.Owner, te.ErrorText, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                te.CausesValidation = false;
                te.Focus();
                ManageState(true);
                return false;
            }

            tNomInvalid = false;
            ManageState(true);
            te.DoValidate();
            DisableValidation();
            return true;
        }
        /// <summary>
        /// Checks a minimum-pressure entry for emptiness and parseability only. The range itself is
        /// checked by PressLowEditValidated through CheckFluidRange after this returns true.
        /// oldEditValue is captured first so that CheckChangesForCustomFluids can undo the entry
        /// later.
        /// </summary>
        private bool PressLowEditValidating(object sender)
        {
            lastWrongText = "";
            TextEdit te = sender as TextEdit;
            if (te.OldEditValue != null)
                double.TryParse(te.OldEditValue.ToString(), out oldEditValue);
            if (page.Owner.controller.CheckEmpty(te))
            {
                string msgToShow = te.ErrorText;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return false;
            }

            double res;
            if (!double.TryParse(te.Text, out res))
            {
                te.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = te.Text;
                ManageState(true);
                te.CausesValidation = false;
                return false;
            }

            // An unchanged value is accepted at once: the edit is disarmed, and its error text
            // survives DoValidate as in the empty case.
            if (te.OldEditValue != null && te.OldEditValue.ToString().Equals(te.EditValue.ToString()))
            {
                string msgToShow = te.ErrorText;
                maxPressureModified = false;
                te.CausesValidation = false;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return true;
            }
            else
            {
                minPressureModified = true;
            }

            if (page.Owner.State.Fluid.ID != 16 && page.Owner.State.Fluid.ID != 33)
                te.CausesValidation = false;

            ManageState(true);
            te.DoValidate();
            DisableValidation();
            return true;
        }
        /// <summary>
        /// Same steps as PressLowEditValidating, for the maximum pressure, and it sets
        /// maxPressureModified when the value changed.
        /// </summary>
        private bool PressHighEditValidating(object sender)
        {
            lastWrongText = "";
            TextEdit te = sender as TextEdit;
            if (te.OldEditValue != null)
                double.TryParse(te.OldEditValue.ToString(), out oldEditValue);
            if (page.Owner.controller.CheckEmpty(te))
            {
                string msgToShow = te.ErrorText;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return false;
            }

            double res;
            if (!double.TryParse(te.Text, out res))
            {
                te.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = te.Text;
                ManageState(true);
                te.CausesValidation = false;
                return false;
            }

            if (te.OldEditValue != null && te.OldEditValue.ToString().Equals(te.EditValue.ToString()))
            {
                string msgToShow = te.ErrorText;
                maxPressureModified = false;
                te.CausesValidation = false;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return true;
            }
            else
            {
                maxPressureModified = true;
            }

            if (page.Owner.State.Fluid.ID != 16 && page.Owner.State.Fluid.ID != 33)
                te.CausesValidation = false;

            ManageState(true);
            te.DoValidate();
            DisableValidation();
            return true;
        }
        /// <summary>
        /// Same steps as PressLowEditValidating, for the minimum temperature, and it sets
        /// minTemperatureModified when the value changed.
        /// </summary>
        private bool TempLowEditValidating(object sender)
        {
            lastWrongText = "";
            TextEdit te = sender as TextEdit;
            if (te.OldEditValue != null)
                double.TryParse(te.OldEditValue.ToString(), out oldEditValue);
            if (page.Owner.controller.CheckEmpty(te))
            {
                string msgToShow = te.ErrorText;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return false;
            }

            double res;
            if (!double.TryParse(te.Text, out res))
            {
                te.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = te.Text;
                ManageState(true);
                te.CausesValidation = false;
                return false;
            }

            if (te.OldEditValue != null && te.OldEditValue.ToString().Equals(te.EditValue.ToString()))
            {
                string msgToShow = te.ErrorText;
                maxPressureModified = false;
                te.CausesValidation = false;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return true;
            }
            else
            {
                minTemperatureModified = true;
            }

            if (page.Owner.State.Fluid.ID != 16 && page.Owner.State.Fluid.ID != 33)
                te.CausesValidation = false;

            ManageState(true);
            te.DoValidate();
            DisableValidation();
            return true;
        }
        /// <summary>
        /// Same steps as PressLowEditValidating, for the maximum temperature, and it sets
        /// maxTemperatureModified when the value changed.
        /// </summary>
        private bool TempHighEditValidating(object sender)
        {
            lastWrongText = "";
            TextEdit te = sender as TextEdit;
            if (te.OldEditValue != null)
                double.TryParse(te.OldEditValue.ToString(), out oldEditValue);
            if (page.Owner.controller.CheckEmpty(te))
            {
                string msgToShow = te.ErrorText;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return false;
            }

            double res;
            if (!double.TryParse(te.Text, out res))
            {
                te.ErrorText = Properties.Resources.InvalidCaracters;
                lastWrongText = te.Text;
                ManageState(true);
                te.CausesValidation = false;
                return false;
            }

            if (te.OldEditValue != null && te.OldEditValue.ToString().Equals(te.EditValue.ToString()))
            {
                string msgToShow = te.ErrorText;
                maxPressureModified = false;
                te.CausesValidation = false;
                te.DoValidate();
                te.ErrorText = msgToShow;
                return true;
            }
            else
            {
                maxTemperatureModified = true;
            }

            if (page.Owner.State.Fluid.ID != 16 && page.Owner.State.Fluid.ID != 33)
                te.CausesValidation = false;

            ManageState(true);
            te.DoValidate();
            DisableValidation();
            return true;
        }

        /// <summary>
        /// Reports a range-check result, and does nothing when all four deltas are zero. Otherwise
        /// only the first offending bound, in the order maximum pressure, minimum pressure, minimum
        /// temperature, maximum temperature, gets the message and the focus. The message box
        /// appears only when showMessages is true.
        /// </summary>
        private void HandleError(CheckRangeResult chResult, bool showMessages, object sender)
        {
            TextEdit te;
            if (sender != null)
                te = sender as TextEdit;
            else
            {
                te = null;
            }

            if (chResult.DeltaPmax != 0 || chResult.DeltaPmin != 0 || chResult.DeltaTmax != 0 || chResult.DeltaTmin != 0)
            {
                // These defaults are always replaced. The enclosing condition guarantees at least
                // one nonzero delta, and the chain below has a branch for each of the four.
                string fName = "FieldName";
                string type = "Temperature";
                string uom = "F";
                double userValue = 0;
                double min = 0;
                double max = 0;
                if (chResult.DeltaPmax != 0)
                {
                    fName = "Maximum Pressure";
                    userValue = page.Owner.State.Fluid.PressureRange.UserMaximum;
                    min = chResult.Pmin;
                    max = chResult.Pmax;
                    type = "Pressure";
                    uom = Units.UserPressureUnit.ShortName;
                }
                else if (chResult.DeltaPmin != 0)
                {
                    fName = "Minimum Pressure";
                    userValue = page.Owner.State.Fluid.PressureRange.UserMinimum;
                    min = chResult.Pmin;
                    max = chResult.Pmax;
                    type = "Pressure";
                    uom = Units.UserPressureUnit.ShortName;
                }
                else if (chResult.DeltaTmin != 0)
                {
                    fName = "Minimum Temperature";
                    userValue = page.Owner.State.Fluid.TemperatureRange.UserMinimum;
                    min = chResult.Tmin;
                    max = chResult.Tmax;
                    type = "Temperature";
                    uom = Units.UserTemperatureUnit.ShortName;
                }
                else if (chResult.DeltaTmax != 0)
                {
                    fName = "Maximum Temperature";
                    userValue = page.Owner.State.Fluid.TemperatureRange.UserMaximum;
                    min = chResult.Tmin;
                    max = chResult.Tmax;
                    type = "Temperature";
                    uom = Units.UserTemperatureUnit.ShortName;
                }
                // Example: a maximum pressure entered as 7000 against system limits of 0.5 and
                // 6170 yields a message with 7000, the user pressure unit, "Maximum Pressure", and
                // both limits converted to user units.
                string msg = string.Format(Properties.Resources.ErrMessage1, userValue, uom, fName,
                            Units.ConvertFromInt(type, min),
                            Units.ConvertFromInt(type, max), uom);
                if (showMessages)
                {
                    MessageBox.Show(page.Owner, msg, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The sender is disarmed while focus moves to the offending edit. Focusing another
                // edit makes the sender leave, and its Leave handler would otherwise validate it
                // again. Its previous arming is restored afterwards.
                bool controlCausesValidation;
                if (te != null)
                {
                    controlCausesValidation = te.CausesValidation;
                    te.CausesValidation = false;
                }
                else
                {
                    controlCausesValidation = false;
                }
                if (chResult.DeltaPmax != 0)
                {
                    pressHighEdit.Focus();
                    pressHighEdit.ErrorText = msg;
                }
                else if (chResult.DeltaPmin != 0)
                {
                    pressLowEdit.Focus();
                    pressLowEdit.ErrorText = msg;
                } 
                else if (chResult.DeltaTmin != 0)
                {
                    tempLowEdit.Focus();
                    tempLowEdit.ErrorText = msg;
                }
                else if (chResult.DeltaTmax != 0)
                {
                    tempHighEdit.Focus();
                    tempHighEdit.ErrorText = msg;
                }
                if (te != null)
                {
                    te.CausesValidation = controlCausesValidation;
                }
                // Set so the next text change on an unarmed edit is absorbed instead of arming it,
                // which keeps the edit just flagged from being validated again at once.
                disableValidation = true;
                ManageState(true);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared ending when the fluid calculation throws. It shows ErrMessage19, refreshes the
        /// state and re-adds the text-change handlers that the calling Validated handler removed
        /// before calculating.
        /// </summary>
        private void NominalEditValidatedError19()
        {
            MessageBox.Show(page.Owner, Properties.Resources.ErrMessage19, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            ManageState(true);
            Cursor = Cursors.Default;
            SubscribeTextChange();
        }

        #region Validation Events
        /// <summary>
        /// Leave handler of the temperature nominal. After TempNomEditValidating passes and the
        /// value really changed, it recalculates the fluid's whole range and places any return-code
        /// message on the right nominal edit. It then stores the new range, sets reference
        /// conditions for some fluids and reloads all six edits from the model.
        /// </summary>
        private void TempNomEditValidated(object sender, EventArgs e)
        {
            // Chosen before the arming check, but used only when the calculation throws: on the
            // natural-gas page of fluid 2 or 5 the relative density edit gets the error and the
            // focus. For other fluids it stays null.
            NaturalGasInputDataPageCtrl activePage = null;
            switch (SystemState.Instance.Fluid.ID)
            {
                case 2:
                    activePage = page.Owner.agaGcm1PageCtrl;
                    break;
                case 5:
                    activePage = page.Owner.isoPhysPropPageCtrl;
                    break;
            }

            if (!tempNomEdit.CausesValidation)
                return;

            Cursor = Cursors.WaitCursor;
            if (!TempNomEditValidating(sender))
            {
                ManageState(true);
                Cursor = Cursors.Default;
                return;
            }
            // Nothing is recalculated when the value is unchanged or either nominal edit still
            // shows an error. Those cases only reset the cursor.
            if (!nomTemperatureModified || !string.IsNullOrEmpty(tempNomEdit.ErrorText) ||
                                           !string.IsNullOrEmpty(pressNomEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }
            if (!string.IsNullOrEmpty(tempNomEdit.ErrorText) && tempNomEdit.CausesValidation == true)
            {
                Cursor = Cursors.Default;
                return;
            }
            Fluid fluid = page.Owner.State.Fluid;
            // The text-change handlers are removed while the calculation and the binding refresh
            // change the edits. Each path handled below adds them back: error return, exception,
            // or success.
            UnSubscribeTextChanged();

            // Fluids that report IsWaterOrNotLiquid false get the pressure nominal, minimum and
            // maximum seeded with fixed system values of 14.696, 0.5 and 6170 before the range is
            // calculated.
            if (!page.Owner.State.Fluid.IsWaterOrNotLiquid)
            {
                fluid.PressureRange.SystemNominal = 14.696;
                fluid.PressureRange.SystemMinimum = 0.5;
                fluid.PressureRange.SystemMaximum = 6170d;
            }
            // All six flags are reset, so leaving a range edit whose value was only refreshed by
            // the recalculation does not trigger a range check.
            nomTemperatureModified = false;
            nomPressureModified = false;
            minPressureModified = false;
            minTemperatureModified = false;
            maxPressureModified = false;
            maxTemperatureModified = false;
            CleanErrors(true);
            try
            {
                ReturnCode retCode;
                // The temperature nominal from before the calculation is written back afterwards,
                // so whatever the calculation left there, the model keeps the user's entry.
                double oldng = fluid.TemperatureRange.SystemNominal;
                page.Owner.UIPManager.CalculateFluidRange(out retCode);

                // && binds tighter than ||, so fluids 2 and 3 always have their natural-gas
                // composition validated, and fluid 5 only when the code is PnomNotInGasPhase.
                if (page.Owner.State.Fluid.ID == 2 || page.Owner.State.Fluid.ID == 3 || page.Owner.State.Fluid.ID == 5 && retCode == ReturnCode.PnomNotInGasPhase)
                {
                    ReturnCode retCodeComposition;
                    page.Owner.UIPManager.ValidateNaturalGasComposition(page.Owner.State.Fluid, out retCodeComposition);
                }
                fluid.TemperatureRange.SystemNominal = oldng;

                // Pressure-related codes put the message on the pressure nominal edit. The
                // temperature edit is disarmed first, so that moving focus away from it does not
                // run this handler again. Every other code marks the temperature nominal.
                string errorMessage = HandleReturnCode(retCode);
                if (errorMessage != null)
                {
                    switch (retCode)
                    {
                        case ReturnCode.PnomIsTooLarge:
                        case ReturnCode.PnomNotInSuperheatedSteamPhase:
                        case ReturnCode.PnomMustBeDecreased:
                            tempNomEdit.CausesValidation = false;
                            pressNomEdit.Focus();
                            pressNomEdit.ErrorText = errorMessage;
                            break;
                        default:
                            tempNomEdit.Focus();
                            tempNomEdit.ErrorText = errorMessage;
                            break;
                    }
                    tNomInvalid = true;
                    ManageState(true);
                    Cursor = Cursors.Default;
                    SubscribeTextChange();
                    return;
                }
                else
                {
                    // For fluids 1 to 5 and database gases, expg_NotWithinUserDefinedProtocol is
                    // not shown as an error. The operating range is adjusted instead.
                    if (fluid.ID == 1 || fluid.ID == 2 || fluid.ID == 3 || fluid.ID == 4 || fluid.ID == 5 || FluidCategory.IsDbGas(fluid.Category))
                    {
                        if (retCode == ReturnCode.expg_NotWithinUserDefinedProtocol)
                        {
                            AdjustOperatingRange();
                        }
                    }
                }
            }
            catch (Velledex.Common.ReferenceEquations.AgaGcmISOPhysPropsCalculationException)
            {
                // After the error message, the natural-gas page's relative density edit receives
                // the error, and all six edits here are blanked or disabled until the gas data is
                // corrected.
                NominalEditValidatedError19();
                if (activePage != null)
                {
                    activePage.tbRelativeDensity.ErrorText = Properties.Resources.ErrMessage19;
                    activePage.tbRelativeDensity.CausesValidation = false;
                    activePage.tbRelativeDensity.Focus();
                }
                tempNomEdit.Text = string.Empty;
                tempNomEdit.Enabled = false;
                tempLowEdit.Enabled = false;
                tempHighEdit.Enabled = false;
                pressNomEdit.Text = string.Empty;
                pressNomEdit.Enabled = false;
                pressLowEdit.Enabled = false;
                pressHighEdit.Enabled = false;
                return;
            }
            catch (AgaDcmException)
            {
                // Errors from this calculation and general application errors only show the shared
                // message. The edits keep their values and states.
                NominalEditValidatedError19();
                Cursor = Cursors.Default;
                return;
            }
            catch (ApplicationException)
            {
                NominalEditValidatedError19();
                Cursor = Cursors.Default;
                return;
            }

            // Fluids 16 and 33 keep fixed bounds in the stored copies, and their user temperature
            // minimum and maximum are nulled so the user enters them fresh. All other fluids copy
            // the calculated system range.
            if (fluid.ID == 16 || fluid.ID == 33)
            {
                nomPressure = page.Owner.State.Fluid.PressureRange.SystemNominal;
                minPressure = 0.5;
                maxPressure = 6170d;

                nomTemperature = page.Owner.State.Fluid.TemperatureRange.SystemNominal;
                minTemperature = -459.67;
                maxTemperature = 3500d;

                fluid.TemperatureRange.NullableUserMaximum = null;
                fluid.TemperatureRange.NullableUserMinimum = null;
            }
            else
            {
                nomPressure = fluid.PressureRange.SystemNominal;
                minPressure = fluid.PressureRange.SystemMinimum;
                maxPressure = fluid.PressureRange.SystemMaximum;

                nomTemperature = fluid.TemperatureRange.SystemNominal;
                minTemperature = fluid.TemperatureRange.SystemMinimum;
                maxTemperature = fluid.TemperatureRange.SystemMaximum;
            }

            // For liquids other than fluids 33 and 17 the reference temperature follows the new
            // nominal. Fluids 35, 36 and 94 also take both nominals as their reference pressure
            // and temperature.
            if (page.Owner.State.Fluid.Phase == "LIQUID" && page.Owner.State.Fluid.ID != 33 && page.Owner.State.Fluid.ID != 17)
            {
                fluid.SystemReferenceTemperature = fluid.TemperatureRange.SystemNominal;
            }

            if (page.Owner.State.Fluid.ID == 35
                || page.Owner.State.Fluid.ID == 36
                || page.Owner.State.Fluid.ID == 94)
            {
                fluid.SystemReferencePressure = fluid.PressureRange.SystemNominal;
                fluid.SystemReferenceTemperature = fluid.TemperatureRange.SystemNominal;
            }

            // Old range errors no longer apply after a recalculation, so they are removed before
            // the edits are reloaded.
            tempLowEdit.ErrorText = null;
            tempHighEdit.ErrorText = null;
            pressLowEdit.ErrorText = null;
            pressHighEdit.ErrorText = null;
            // The edits read the range just calculated: their bindings do not follow the range's own notifications.
            Array.ForEach(editContols, edit => edit.DataBindings[0].ReadValue());
            // When the pressure nominal is hidden or disabled, focus goes straight to the
            // temperature minimum. That edit is enabled by hand, because ManageState has not yet
            // run after the recalculation.
            if (!pressNomEdit.Visible || !pressNomEdit.Enabled)
            {
                tempLowEdit.Enabled = true;
                tempLowEdit.Focus();
            }
            ManageState(true);
            Cursor = Cursors.Default;
            SubscribeTextChange();
        }

        /// <summary>
        /// Leave handler of the pressure nominal, following the same path as TempNomEditValidated
        /// with these differences: it waits for a temperature nominal except for fluid 36, and it
        /// seeds no pressures. It routes liquid-phase and temperature codes to the temperature
        /// edit, clears the user pressure bounds of fluids 16 and 33, and moves focus to the
        /// pressure minimum.
        /// </summary>
        private void PressNomEditValidated(object sender, EventArgs e)
        {
            NaturalGasInputDataPageCtrl activePage = null;
            switch (SystemState.Instance.Fluid.ID)
            {
                case 2:
                    activePage = page.Owner.agaGcm1PageCtrl;
                    break;
                case 5:
                    activePage = page.Owner.isoPhysPropPageCtrl;
                    break;
            }

            if (!pressNomEdit.CausesValidation)
                return;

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
            // Example: for fluid 36, which ManageState shows with a saturation-temperature label
            // and a disabled temperature nominal, a pressure alone starts the recalculation.
            if (tempNomEdit.Text.Length == 0 && fluid.ID != 36)
            {
                ManageState(true);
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
            try
            {
                ReturnCode retCode;
                page.Owner.UIPManager.CalculateFluidRange(out retCode);

                if (page.Owner.State.Fluid.ID == 2 || page.Owner.State.Fluid.ID == 3 || page.Owner.State.Fluid.ID == 5 && retCode == ReturnCode.PnomNotInGasPhase)
                {
                    ReturnCode retCodeComposition;
                    page.Owner.UIPManager.ValidateNaturalGasComposition(page.Owner.State.Fluid, out retCodeComposition);
                }

                string errorMessage = HandleReturnCode(retCode);
                if (errorMessage != null)
                {
                    // These codes are about the temperature, so the pressure edit is disarmed and
                    // the temperature nominal gets the message and focus. Any other code stays on
                    // the pressure edit.
                    if (retCode == ReturnCode.PnomNotInLiquidPhase ||
                       retCode == ReturnCode.TnomNotInTheLiquidPhase ||
                       retCode == ReturnCode.TnomNotInLiquidPhase2 ||
                       retCode == ReturnCode.TnomInTheLiquidPhase)
                    {
                        pressNomEdit.CausesValidation = false;
                        tempNomEdit.Focus();
                        tempNomEdit.ErrorText = errorMessage;
                    }
                    else
                    {
                        pressNomEdit.Focus();
                        pressNomEdit.ErrorText = errorMessage;
                    }
                    ManageState(true);
                    Cursor = Cursors.Default;
                    SubscribeTextChange();
                    return;
                }
                else
                {
                    if (fluid.ID == 1 || fluid.ID == 2 || fluid.ID == 3 || fluid.ID == 4 || fluid.ID == 5 || FluidCategory.IsDbGas(fluid.Category))
                    {
                        if (retCode == ReturnCode.expg_NotWithinUserDefinedProtocol)
                        {
                            AdjustOperatingRange();
                        }
                    }
                }
            }
            catch (Velledex.Common.ReferenceEquations.AgaGcmISOPhysPropsCalculationException)
            {
                NominalEditValidatedError19();
                if (activePage != null)
                {
                    activePage.tbRelativeDensity.ErrorText = Properties.Resources.ErrMessage19;
                    activePage.tbRelativeDensity.CausesValidation = false;
                    activePage.tbRelativeDensity.Focus();
                }
                tempNomEdit.Text = string.Empty;
                tempNomEdit.Enabled = false;
                tempLowEdit.Enabled = false;
                tempHighEdit.Enabled = false;
                pressNomEdit.Text = string.Empty;
                pressNomEdit.Enabled = false;
                pressLowEdit.Enabled = false;
                pressHighEdit.Enabled = false;
                return;
            }
            catch (AgaDcmException)
            {
                NominalEditValidatedError19();
                Cursor = Cursors.Default;
                return;
            }
            catch (ApplicationException)
            {
                NominalEditValidatedError19();
                Cursor = Cursors.Default;
                return;
            }

            // Same storing of copies as in TempNomEditValidated, except that for fluids 16 and 33
            // the user pressure minimum and maximum are nulled here.
            if (fluid.ID == 16 || fluid.ID == 33)
            {
                nomPressure = page.Owner.State.Fluid.PressureRange.SystemNominal;
                minPressure = 0.5;
                maxPressure = 6170d;

                nomTemperature = page.Owner.State.Fluid.TemperatureRange.SystemNominal;
                minTemperature = -459.67;
                maxTemperature = 3500d;

                fluid.PressureRange.NullableUserMaximum = null;
                fluid.PressureRange.NullableUserMinimum = null;
            }
            else
            {
                nomPressure = fluid.PressureRange.SystemNominal;
                minPressure = fluid.PressureRange.SystemMinimum;
                maxPressure = fluid.PressureRange.SystemMaximum;

                nomTemperature = fluid.TemperatureRange.SystemNominal;
                minTemperature = fluid.TemperatureRange.SystemMinimum;
                maxTemperature = fluid.TemperatureRange.SystemMaximum;
            }

            // For fluids that report IsWaterOrNotLiquid false, the system minimum pressure is
            // raised to at least one atmosphere, converted to the internal pressure unit. This
            // happens after minPressure was copied, so the stored copy keeps the calculated
            // minimum.
            if (!page.Owner.State.Fluid.IsWaterOrNotLiquid)
            {
                fluid.PressureRange.SystemMinimum = Math.Max(fluid.PressureRange.SystemMinimum,
                    Units.Convert(Units.PressureAtm, Units.GetInternalUnit("Pressure"), 1.0));
            }
            if (page.Owner.State.Fluid.Phase == "LIQUID" && page.Owner.State.Fluid.ID != 33 && page.Owner.State.Fluid.ID != 17)
            {
                fluid.SystemReferenceTemperature = fluid.TemperatureRange.SystemNominal;
            }

            if (page.Owner.State.Fluid.ID == 35
                || page.Owner.State.Fluid.ID == 36
                || page.Owner.State.Fluid.ID == 94)
            {
                fluid.SystemReferencePressure = fluid.PressureRange.SystemNominal;
                fluid.SystemReferenceTemperature = fluid.TemperatureRange.SystemNominal;
            }

            tempLowEdit.ErrorText = null;
            tempHighEdit.ErrorText = null;
            pressLowEdit.ErrorText = null;
            pressHighEdit.ErrorText = null;
            Array.ForEach(editContols, edit => edit.DataBindings[0].ReadValue());
            ManageState(true);
            Cursor = Cursors.Default;
            pressLowEdit.Focus();
            SubscribeTextChange();
        }

        /// <summary>
        /// Leave handler of the minimum pressure. After the field check passes and the value
        /// changed, it clears the edit's error and checks the full fluid range. It reports the
        /// first offending bound with a message box, then offers the custom-fluid reset.
        /// CheckChangesForCustomFluids skips the reset when HandleError left an error on this edit.
        /// </summary>
        private void PressLowEditValidated(object sender, EventArgs e)
        {
            if (!pressLowEdit.CausesValidation)
                return;

            Cursor = Cursors.WaitCursor;
            if (!PressLowEditValidating(sender))
            {
                ManageState(true);
                Cursor = Cursors.Default;
                return;
            }
            if (!minPressureModified || !string.IsNullOrEmpty(pressLowEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }
            // now we can check hard and soft limits for this field
            (sender as TextEdit).ErrorText = "";


            Cursor = Cursors.WaitCursor;
            CheckRangeResult chResult = UIPManager.CheckFluidRange();
            HandleError(chResult, true, sender);
            CheckChangesForCustomFluids(this.pressLowEdit);
            ManageState(true);
            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Same flow as PressLowEditValidated, for the maximum pressure.
        /// </summary>
        private void PressHighEditValidated(object sender, EventArgs e)
        {
            if (!pressHighEdit.CausesValidation)
                return;
            Cursor = Cursors.WaitCursor;
            if (!PressHighEditValidating(sender))
            {
                ManageState(true);
                Cursor = Cursors.Default;
                return;
            }
            if (!maxPressureModified || !string.IsNullOrEmpty(pressHighEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }
            (sender as TextEdit).ErrorText = "";

            // now we can check hard and soft limits for this field
            CheckRangeResult chResult = UIPManager.CheckFluidRange();
            HandleError(chResult, true, sender);
            CheckChangesForCustomFluids(this.pressHighEdit);

            ManageState(true);
            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Same flow as PressLowEditValidated for the minimum temperature, except that fluid 35 is
        /// checked with the temperature operating-range check instead of the full range check.
        /// </summary>
        private void TempLowEditValidated(object sender, EventArgs e)
        {
            if (!tempLowEdit.CausesValidation)
                return;
            Cursor = Cursors.WaitCursor;
            if (!TempLowEditValidating(sender))
            {
                ManageState(true);
                Cursor = Cursors.Default;
                return;
            }
            if (!minTemperatureModified || !string.IsNullOrEmpty(tempLowEdit.ErrorText))
            {
                Cursor = Cursors.Default;
                return;
            }
            // now we can check hard and soft limits for this field
            (sender as TextEdit).ErrorText = "";

            CheckRangeResult chResult;

            // For fluid 35 a failed check stops here after reporting. When the check passes, the
            // second HandleError call below gets an all-zero result and does nothing.
            if (page.Owner.State.Fluid.ID == 35)
            {
                chResult = page.Owner.UIPManager.CheckTemperatureOperatingRange();
                HandleError(chResult, true, sender);
                if (chResult.DeltaPmax != 0 || chResult.DeltaPmin != 0 || chResult.DeltaTmax != 0 || chResult.DeltaTmin != 0)
                {
                    CheckChangesForCustomFluids(this.tempLowEdit);
                    ManageState(true);
                    Cursor = Cursors.Default;
                    return;
                }
            }
            else
            {
                chResult = UIPManager.CheckFluidRange();
            }
            HandleError(chResult, true, sender);
            CheckChangesForCustomFluids(this.tempLowEdit);
            ManageState(true);
            Cursor = Cursors.Default;

        }

        /// <summary>
        /// Same flow as TempLowEditValidated for the maximum temperature. Here the wait cursor is
        /// set only after the field check and the modified check have passed, so those early
        /// returns leave the cursor alone.
        /// </summary>
        private void TempHighEditValidated(object sender, EventArgs e)
        {
            if (!tempHighEdit.CausesValidation)
                return;

            if (!TempHighEditValidating(sender))
            {
                ManageState(true);
                return;
            }

            if (!maxTemperatureModified || !string.IsNullOrEmpty(tempHighEdit.ErrorText))
            {
                return;
            }

            (sender as TextEdit).ErrorText = "";

            Cursor = Cursors.WaitCursor;

            CheckRangeResult chResult;

            // now we can check hard and soft limits for this field
            if (page.Owner.State.Fluid.ID == 35)
            {
                chResult = page.Owner.UIPManager.CheckTemperatureOperatingRange();
                HandleError(chResult, true, sender);
                if (chResult.DeltaPmax != 0 || chResult.DeltaPmin != 0 || chResult.DeltaTmax != 0 || chResult.DeltaTmin != 0)
                {
                    CheckChangesForCustomFluids(this.tempLowEdit);
                    ManageState(true);
                    Cursor = Cursors.Default;
                    return;
                }
            }
            else
            {
                chResult = UIPManager.CheckFluidRange();
            }
            HandleError(chResult, true, sender);
            CheckChangesForCustomFluids(this.tempHighEdit);
            ManageState(true);
            Cursor = Cursors.Default;

        }
        #endregion

        /// <summary>
        /// Checks the block in three steps, stopping at the first failure: error marks and empty
        /// visible edits, then the ordering and range of the six values, then the uncertainty
        /// check. The uncertainty check always shows its warning box, so it runs only when
        /// showMessages is true. A failure refreshes the block's state without notifying
        /// FlowPagesManager.
        /// </summary>
        public bool Validate(bool showMessages)
        {
            Cursor = Cursors.WaitCursor;
            // Cleared first, so a caller sees the flag set only when this run's uncertainty check
            // fails.
            UncertaintyFlag = false;
            bool valid = ValidateErrorText(false);
            if (valid)
                valid = ValidatePt(showMessages, false);
            if (valid && showMessages)
                valid = ValidateAccuracy();
            if (!valid)
            {
                ManageState(false);
            }
            Cursor = Cursors.Default;
            return valid;
        }

        /// <summary>
        /// Same as Validate(true), and the uncertainty check always runs.
        /// </summary>
        public override bool Validate()
        {
            Cursor = Cursors.WaitCursor;
            UncertaintyFlag = false;
            // No fluid (ID 0, as File > New leaves it, the block hidden) has no conditions to check or fit.
            bool valid = page.Owner.State.Fluid.ID != 0 && ValidateErrorText(false);
            if (valid)
                valid = ValidatePt(true, false);
            if (valid)
                valid = ValidateAccuracy();
            if (!valid)
                ManageState(false);
            Cursor = Cursors.Default;
            return valid;
        }

        /// <summary>
        /// Fluids 16 and 33 skip the uncertainty check. Unlike CheckAccuracy, this one does not
        /// skip 36 and 94. A confirmed uncertainty warning adjusts the range, marks the fluid
        /// changed, sets UncertaintyFlag and returns false. Cancel keeps the block valid.
        /// </summary>
        private bool ValidateAccuracy()
        {
            Cursor = Cursors.WaitCursor;
            CheckRangeResult chResult;
            bool valid = true;
            UncertaintyFlag = false;
            if (page.Owner.State.Fluid.ID != 16 && page.Owner.State.Fluid.ID != 33)
            {
                switch (CheckAccuracy(out chResult))
                {
                    case AccuracyValidationResults.NonValid:
                        valid = false;
                        UncertaintyFlag = true;
                        break;
                    case AccuracyValidationResults.MaxUncertaintyProblem:
                        AdjustOperatingRange();
                        page.Owner.State.Fluid.Changed = true;
                        valid = false;
                        UncertaintyFlag = true;
                        break;
                }

            }
            Cursor = Cursors.Default;
            return valid;
        }

        /// <summary>
        /// tNomInvalid makes the result false whatever the edits show. With ignoreVisibilityCheck
        /// true, only error text on any of the six edits counts and blanks are allowed. Otherwise
        /// each visible edit must be filled and error-free. Example: a hidden pressure group with
        /// leftover errors fails only in the true mode.
        /// </summary>
        public override bool ValidateErrorText(bool ignoreVisibilityCheck)
        {
            bool valid = true;
            if (tNomInvalid)
                valid = false;

            if (ignoreVisibilityCheck)
            {
                if (!string.IsNullOrEmpty(tempNomEdit.ErrorText) || !string.IsNullOrEmpty(tempLowEdit.ErrorText) ||
                   !string.IsNullOrEmpty(tempHighEdit.ErrorText) || !string.IsNullOrEmpty(pressNomEdit.ErrorText) ||
                   !string.IsNullOrEmpty(pressLowEdit.ErrorText) || !string.IsNullOrEmpty(pressHighEdit.ErrorText))
                {
                    valid = false;
                }
            }
            else if ((tempNomEdit.Visible && (!string.IsNullOrEmpty(tempNomEdit.ErrorText) || string.IsNullOrEmpty(tempNomEdit.Text)))
                 || (tempLowEdit.Visible && (!string.IsNullOrEmpty(tempLowEdit.ErrorText) || string.IsNullOrEmpty(tempLowEdit.Text)))
                 || (tempHighEdit.Visible && (!string.IsNullOrEmpty(tempHighEdit.ErrorText) || string.IsNullOrEmpty(tempHighEdit.Text)))
                 || (pressNomEdit.Visible && (!string.IsNullOrEmpty(pressNomEdit.ErrorText) || string.IsNullOrEmpty(pressNomEdit.Text)))
                 || (pressLowEdit.Visible && (!string.IsNullOrEmpty(pressLowEdit.ErrorText) || string.IsNullOrEmpty(pressLowEdit.Text)))
                 || (pressHighEdit.Visible && (!string.IsNullOrEmpty(pressHighEdit.ErrorText) || string.IsNullOrEmpty(pressHighEdit.Text))))
                valid = false;
            return valid;
        }

        /// <summary>
        /// First, when all six user values are set, the whole range is checked with notifications
        /// suppressed, and any error ends the method. Then each nominal must lie strictly between
        /// its minimum and maximum. Example: nominal 100 and minimum 100 fail. Temperature and
        /// pressure each report at most one bound. validateNullValues also marks every blank model
        /// value.
        /// </summary>
        private bool ValidatePt(bool showMessages, bool validateNullValues)
        {
            bool valid = true;
            bool pressChanged = false;
            bool tempChanged = false;

            if (page.Owner.State.Fluid.TemperatureRange.NullableUserMinimum != null &&
                page.Owner.State.Fluid.TemperatureRange.NullableUserMaximum != null &&
                page.Owner.State.Fluid.TemperatureRange.NullableUserNominal != null &&
                page.Owner.State.Fluid.PressureRange.NullableUserMinimum != null &&
                page.Owner.State.Fluid.PressureRange.NullableUserMaximum != null &&
                page.Owner.State.Fluid.PressureRange.NullableUserNominal != null)
            {
                // The range check must not leave the ranges looking edited, so the Changed flags
                // saved beforehand are written back, and notifications are switched back on, on
                // both the failing and the passing path.
                page.Owner.State.Fluid.AvoidPropertyChanged = true;
                pressChanged = page.Owner.State.Fluid.PressureRange.Changed;
                tempChanged = page.Owner.State.Fluid.TemperatureRange.Changed;
                CheckRangeResult chResult = UIPManager.CheckFluidRange();
                HandleError(chResult, showMessages, null);
                if (chResult.DeltaPmax != 0 || chResult.DeltaPmin != 0 || chResult.DeltaTmax != 0 || chResult.DeltaTmin != 0)
                {
                    valid = false;
                    page.Owner.State.Fluid.PressureRange.Changed = pressChanged;
                    page.Owner.State.Fluid.TemperatureRange.Changed = tempChanged;
                    page.Owner.State.Fluid.AvoidPropertyChanged = false;
                    return valid;
                }
                page.Owner.State.Fluid.PressureRange.Changed = pressChanged;
                page.Owner.State.Fluid.TemperatureRange.Changed = tempChanged;
                page.Owner.State.Fluid.AvoidPropertyChanged = false;
            }


            string msg;
            // A bound is compared only when both it and the nominal have a user value, so blank
            // fields are never reported as out of order.
            if (page.Owner.State.Fluid.TemperatureRange.SystemNominal <= page.Owner.State.Fluid.TemperatureRange.SystemMinimum &&
                page.Owner.State.Fluid.TemperatureRange.NullableUserMinimum != null &&
                page.Owner.State.Fluid.TemperatureRange.NullableSystemNominal != null)
            {
                // ErrMessage3 reports a minimum that is not below the nominal and ErrMessage2 a
                // maximum that is not above it. Each message receives the bound, the unit, the
                // field name, the nominal and the unit again.
                msg = string.Format(Properties.Resources.ErrMessage3, page.Owner.State.Fluid.TemperatureRange.SystemMinimum, Units.UserTemperatureUnit.ShortName,
                                    "Minimum temperature", page.Owner.State.Fluid.TemperatureRange.UserNominal, Units.UserTemperatureUnit.ShortName);
                if (showMessages)
                {
                    MessageBox.Show(page.Owner, msg, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                tempLowEdit.ErrorText = msg;
                valid = false;
            }

            else if (page.Owner.State.Fluid.TemperatureRange.SystemNominal >= page.Owner.State.Fluid.TemperatureRange.SystemMaximum &&
                 page.Owner.State.Fluid.TemperatureRange.NullableUserMaximum != null &&
                 page.Owner.State.Fluid.TemperatureRange.NullableSystemNominal != null)
            {
                msg = string.Format(Properties.Resources.ErrMessage2, page.Owner.State.Fluid.TemperatureRange.SystemMaximum, Units.UserTemperatureUnit.ShortName,
                                    "Maximum temperature", page.Owner.State.Fluid.TemperatureRange.UserNominal, Units.UserTemperatureUnit.ShortName);
                if (showMessages)
                {
                    MessageBox.Show(page.Owner, msg, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                tempHighEdit.ErrorText = msg;
                valid = false;
            }

            if (page.Owner.State.Fluid.PressureRange.SystemNominal <= page.Owner.State.Fluid.PressureRange.SystemMinimum &&
                 page.Owner.State.Fluid.PressureRange.NullableUserMinimum != null && page.Owner.State.Fluid.PressureRange.NullableSystemNominal != null)
            {
                msg = string.Format(Properties.Resources.ErrMessage3, page.Owner.State.Fluid.PressureRange.UserMinimum, Units.UserPressureUnit.ShortName,
                                    "Minimum pressure", page.Owner.State.Fluid.PressureRange.UserNominal, Units.UserPressureUnit.ShortName);
                if (showMessages)
                {
                    MessageBox.Show(page.Owner, msg, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                pressLowEdit.ErrorText = msg;
                valid = false;
            }
            else if (page.Owner.State.Fluid.PressureRange.SystemNominal >= page.Owner.State.Fluid.PressureRange.SystemMaximum &&
                 page.Owner.State.Fluid.PressureRange.NullableUserMaximum != null && page.Owner.State.Fluid.PressureRange.NullableSystemNominal != null)
            {
                msg = string.Format(Properties.Resources.ErrMessage2, page.Owner.State.Fluid.PressureRange.UserMaximum, Units.UserPressureUnit.ShortName,
                                    "Maximum pressure", page.Owner.State.Fluid.PressureRange.UserNominal, Units.UserPressureUnit.ShortName);
                if (showMessages)
                {
                    MessageBox.Show(page.Owner, msg, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                pressHighEdit.ErrorText = msg;
                valid = false;
            }

            // Blank checks read the model's nullable user values rather than the edit text, so an
            // edit that shows text which has not reached the model is still marked blank.
            if (validateNullValues)
            {
                if (!page.Owner.State.Fluid.TemperatureRange.NullableUserMinimum.HasValue)
                {
                    tempLowEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    valid = false;
                }
                if (!page.Owner.State.Fluid.TemperatureRange.NullableUserMaximum.HasValue)
                {
                    tempHighEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    valid = false;
                }
                if (!page.Owner.State.Fluid.TemperatureRange.NullableUserNominal.HasValue)
                {
                    tempNomEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    valid = false;
                }

                if (!page.Owner.State.Fluid.PressureRange.NullableUserMinimum.HasValue)
                {
                    pressLowEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    valid = false;
                }
                if (!page.Owner.State.Fluid.PressureRange.NullableUserMaximum.HasValue)
                {
                    pressHighEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    valid = false;
                }
                if (!page.Owner.State.Fluid.PressureRange.NullableUserNominal.HasValue)
                {
                    pressNomEdit.ErrorText = Properties.Resources.NumericFieldBlank;
                    valid = false;
                }
            }
            return valid;
        }

        /// <summary>
        /// Marks range-order errors and blank values on the edits without any message box. The
        /// result is discarded, and callers read the outcome from the edits' error text.
        /// </summary>
        public override void ValidateFields()
        {
            ValidatePt(false, true);
        }
    }
}
