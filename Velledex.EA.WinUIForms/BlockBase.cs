using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.FlowPages.PEBlocks;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Base for the blocks on the primary element page. Each std_GroupType field stays null unless
    /// a derived block supplies that group, so every step checks for null before it touches a
    /// group. All values go through page.Owner.State.PrimaryElement.
    /// </summary>
    public class BlockBase : XtraUserControl, IResetable, IViewBlock
    {
        /// <summary>
        /// The owning page. Values are read and written through page.Owner.State, and page.PEBS and
        /// page.FBS are the binding sources. It is null when the parameterless constructor is used,
        /// and any member that dereferences it then throws a NullReferenceException.
        /// </summary>
        protected readonly PrimaryElementPageCtrl page;

        /// <summary>
        /// Holds the cbNPS and cbPS combos, filled from pe.PipeSizes and pe.PipeSchedules.
        /// PipeScheduleChanged reads this group without a null check, whichever combo pair raised
        /// the event.
        /// </summary>
        protected GroupType1 std_GroupType1;
        /// <summary>
        /// Holds cbLineSize. A user pick sets PipeLineSize and SystemTubeDiameter. Its handler
        /// touches std_GroupType3 unguarded, so this group needs GroupType3 as well.
        /// </summary>
        protected GroupType2 std_GroupType2;
        /// <summary>
        /// Holds the tube diameter and temperature editors. Most other groups are enabled only once
        /// tbMTDiameter has text, and ValidateBlock reads its label without a null check.
        /// </summary>
        protected GroupType3 std_GroupType3;
        /// <summary>
        /// Holds cbSensorSize. SensorSizeChanged also uses std_GroupType1, std_GroupType5 and
        /// std_GroupType7 without null checks.
        /// </summary>
        protected GroupType4 std_GroupType4;
        /// <summary>
        /// Holds the tube material combo, which lists names from AllTubeMaterials.
        /// </summary>
        protected GroupType5 std_GroupType5;
        /// <summary>
        /// Holds cbElemSize and cbBeta. The beta list has two fixed entries added in OnLoad.
        /// </summary>
        protected GroupType6 std_GroupType6;
        /// <summary>
        /// Holds the orifice material combo, which lists names from AllPeMaterials.
        /// </summary>
        protected GroupType7 std_GroupType7;
        /// <summary>
        /// Holds a bore combo of LineSizeInfo items and a bore editor bound to
        /// NullableUserOrificeDiameter.
        /// </summary>
        protected GroupType8 std_GroupType8;
        /// <summary>
        /// Holds the calibration factor editor. Its accepted range is fixed in
        /// ValidateCalibrationFactor.
        /// </summary>
        protected GroupType9 std_GroupType9;
        /// <summary>
        /// Holds the orifice diameter and temperature editors. GroupType14 to GroupType17 read this
        /// group unguarded, both for their Enabled state and for the drain-hole limit.
        /// </summary>
        protected GroupType10 std_GroupType10;
        /// <summary>
        /// Holds the JT check box and coefficient editor. Unlike the other editors, the coefficient
        /// is bound to page.FBS.
        /// </summary>
        protected GroupType11 std_GroupType11;
        /// <summary>
        /// Holds the calibration grid. Its presence makes ManageState and ValidateBlock check the
        /// element's CalibrationData.
        /// </summary>
        protected GroupType13 std_GroupType13;
        /// <summary>
        /// Holds the pipe roughness editor.
        /// </summary>
        protected GroupType14 std_GroupType14;
        /// <summary>
        /// Holds the initial radius editor.
        /// </summary>
        protected GroupType15 std_GroupType15;
        /// <summary>
        /// Holds the intercontrol interval editor.
        /// </summary>
        protected GroupType16 std_GroupType16;
        /// <summary>
        /// Holds the drain hole editor. Its limits are derived from the GroupType10 orifice
        /// diameter text.
        /// </summary>
        protected GroupType17 std_GroupType17;
        /// <summary>
        /// Holds an equivalent bore editor that is bound to the same NullableUserOrificeDiameter as
        /// the GroupType8 and GroupType10 bore editors.
        /// </summary>
        protected GroupType18 std_GroupType18;
        /// <summary>
        /// Holds cbStandardBeta and an equivalent bore editor. ManageState reads std_GroupType20
        /// and std_GroupType9 unguarded whenever this group exists.
        /// </summary>
        protected GroupType19 std_GroupType19;
        /// <summary>
        /// A second NPS and schedule pair. It shares PipeSizeChanged and PipeScheduleChanged with
        /// GroupType1, so a block with this group also needs GroupType1.
        /// </summary>
        protected GroupType20 std_GroupType20;
        /// <summary>
        /// Holds the discharge coefficient editor, which has the same 0.75 to 1.25 range as the
        /// calibration factor.
        /// </summary>
        protected GroupType21 std_GroupType21;

        /// <summary>
        /// Set once the user types a tube diameter. A later line size or schedule choice then asks
        /// for confirmation before overwriting it.
        /// </summary>
        public bool tbMTDiameterManualInput = false;
        /// <summary>
        /// Set to true only inside SensorSizeChanged, around the element reload. While it is true,
        /// UpdatePresentation returns at once and the tube and orifice Validating and Validated
        /// handlers skip their checks.
        /// </summary>
        protected bool ignoreUpdatePresentation;
        /// <summary>
        /// Holds the text that failed to parse in the latest calibration factor, discharge
        /// coefficient or drain hole check. A single field serves all three editors, and each of
        /// those validators empties it before checking.
        /// </summary>
        private string lastWrongText = "";

        /// <summary>
        /// The values combine as bits: ErrorsAndWarningsCheck equals OnlyErrorsCheck |
        /// OnlyWarningsCheck. Only the *WarningsBase methods test the bits. The base
        /// ValidateMeterTubeDiameter and ValidateOrificeDiameter ignore the mode they are given.
        /// </summary>
        [Flags]
        public enum ValidationMode
        {
            None = 0,
            OnlyErrorsCheck = 1,
            OnlyWarningsCheck = 2,
            /// <summary>
            /// Equal to 1 | 2, so a method testing each bit separately runs both its error and its
            /// warning section.
            /// </summary>
            ErrorsAndWarningsCheck = 3,
        };

        /// <summary>
        /// Only stores the page. No controls are created here: derived blocks assign the
        /// std_GroupType fields before OnLoad wires them.
        /// </summary>
        public BlockBase(PrimaryElementPageCtrl owner)
        {
            page = owner;
        }

        public BlockBase()
            : this(null)
        {
        }

        /// <summary>
        /// It takes no parameters, so it can be attached directly to Units.UnitsChanged. Every
        /// handler routes through it into the virtual ManageState, so a derived override takes
        /// effect everywhere.
        /// </summary>
        protected void RequestManageState()
        {
            ManageState();
        }

        /// <summary>
        /// Only fields that currently show an error are blanked. For some of them the stored
        /// nullable values are reset as well.
        /// </summary>
        protected void CleanError()
        {
            // Subscribed to Units.UnitsChanged in OnLoad. Text is emptied together with the error,
            // so ManageState afterwards sees an empty field and keeps Next disabled until the user
            // enters a value in the new unit.
            if (std_GroupType3 != null)
            {
                if (std_GroupType3.tbMTDiameter.ErrorText.Length != 0)
                {
                    std_GroupType3.tbMTDiameter.ErrorText = "";
                    std_GroupType3.tbMTDiameter.Text = "";
                }

                if (std_GroupType3.tbMTTemp.ErrorText.Length != 0)
                {
                    std_GroupType3.tbMTTemp.ErrorText = "";
                    std_GroupType3.tbMTTemp.Text = "";
                }
            }

            if (std_GroupType9 != null)
            {
                if (std_GroupType9.tbCalibrationFactor.ErrorText.Length != 0)
                {
                    // A bad calibration factor clears both the calibration factor and the K
                    // constant.
                    page.Owner.State.PrimaryElement.NullableCalibrationFactor = null;
                    page.Owner.State.PrimaryElement.NullableConstantK = null;
                    std_GroupType9.tbCalibrationFactor.ErrorText = string.Empty;
                    std_GroupType9.tbCalibrationFactor.Text = string.Empty;
                }

            }

            // The GroupType10 editors are cleaned only when GroupType3 is present too. A block
            // with GroupType10 alone keeps its error texts through a unit change.
            if ((std_GroupType10 != null) && (std_GroupType3 != null))
            {
                if (std_GroupType10.tbOrificeDiameter.ErrorText.Length != 0)
                {
                    std_GroupType10.tbOrificeDiameter.ErrorText = "";
                    std_GroupType10.tbOrificeDiameter.Text = "";
                }

                if (std_GroupType10.tbOrificeTemp.ErrorText.Length != 0)
                {
                    std_GroupType10.tbOrificeTemp.ErrorText = "";
                    std_GroupType10.tbOrificeTemp.Text = "";
                }
            }

            if ((std_GroupType17 != null) && (std_GroupType17 != null))
            {
                if (std_GroupType17.tbOrificeDrainHole.ErrorText.Length != 0)
                {
                    // The stored drain hole diameter is emptied as well as the editor, so the
                    // element and the field agree after the unit change.
                    page.Owner.State.PrimaryElement.NullableDrainHoleDiameter = null;

                    std_GroupType17.tbOrificeDrainHole.ErrorText = "";
                    std_GroupType17.tbOrificeDrainHole.Text = "";
                }
            }

            if ((std_GroupType18 != null) && (std_GroupType18 != null))
            {
                if (std_GroupType18.tbEquivalentOrificeBore.ErrorText.Length != 0)
                {
                    // For the equivalent bore only the stored value and the error text are
                    // cleared. The editor's Text is left as it is.
                    page.Owner.State.PrimaryElement.NullableUserOrificeDiameter = null;

                    std_GroupType18.tbEquivalentOrificeBore.ErrorText = "";
                }
            }

            if ((std_GroupType19 != null) && (std_GroupType19 != null))
            {
                if (std_GroupType19.tbEquivalentOrificeBore.ErrorText.Length != 0)
                {
                    // GroupType18 and GroupType19 share NullableUserOrificeDiameter with the
                    // GroupType8 and GroupType10 bore editors, so this also empties the bore that
                    // those editors show.
                    page.Owner.State.PrimaryElement.NullableUserOrificeDiameter = null;

                    std_GroupType19.tbEquivalentOrificeBore.ErrorText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Each data binding is added only if the editor has none. Event and UnitsChanged handlers
        /// are added unguarded, so every call adds another subscription.
        /// </summary>
        protected void OnLoad(object sender, EventArgs args)
        {
            // The lambdas below capture pe, so they keep writing to the element instance that was
            // read here at load time.
            PrimaryElement pe = page.Owner.State.PrimaryElement;
            if (std_GroupType1 != null)
            {
                std_GroupType1.cbNPS.DataSource = pe.PipeSizes;
                // PipeSizeChanged and PipeScheduleChanged are virtual, so a derived block can
                // change how it reacts while keeping these subscriptions.
                std_GroupType1.cbNPS.SelectedIndexChanged += PipeSizeChanged;

                std_GroupType1.cbPS.DataSource = pe.PipeSchedules;
                std_GroupType1.cbPS.SelectedIndexChanged += PipeScheduleChanged;
            }

            if (std_GroupType2 != null)
            {
                // Setting SelectedIndex in code also raises this event. The Focused test limits
                // the reaction to the user, and the SelectedIndex test stops the re-entry caused
                // by the -1 assignment in the else branch.
                std_GroupType2.cbLineSize.SelectedIndexChanged += (senderComBox, e) =>
                {
                    // Only reacts to a selection made by the user (combo focused). Index changes
                    // made by UpdatePresentation or ResetBlock do not recompute the diameter.
                    if (std_GroupType2.cbLineSize.SelectedIndex >= 0 && ((ComboBox)senderComBox).Focused)
                    {
                        // If the tube diameter was typed by hand, the user must confirm before the
                        // line size overwrites it. Cancel clears the selection instead.
                        if (!tbMTDiameterManualInput ||
                            System.Windows.Forms.DialogResult.OK == MessageBox.Show(page.Owner,
                                    string.Format(CultureInfo.InvariantCulture,
                                        Properties.Resources.ManualMTDiameter2,
                                        page.Owner.State.PrimaryElement.UserTubeDiameter,
                                        Units.GetCurrentUnit(Units.CategoryLength)),
                                    Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                        {
                            // Accepting the prompt, or having no manual diameter, returns control
                            // to the combos. The next line-size or schedule pick will not ask
                            // again until the user types a diameter.
                            tbMTDiameterManualInput = false;
                            // The combo index is 0-based, while PipeLineSize and
                            // CalculatePipeDiameter1195 are 1-based. Example: index 0 gives line
                            // size 1.
                            pe.PipeLineSize = std_GroupType2.cbLineSize.SelectedIndex + 1;
                            pe.SystemTubeDiameter = pe.CalculatePipeDiameter1195(std_GroupType2.cbLineSize.SelectedIndex + 1);
                            // CalculatedPipeDiameter is kept equal to the SystemTubeDiameter just
                            // computed from the line size.
                            pe.CalculatedPipeDiameter = pe.SystemTubeDiameter;
                            // std_GroupType3 is needed here. Refresh repaints the tube editor
                            // after the model has changed underneath it.
                            std_GroupType3.tbMTDiameter.Refresh();
                        }
                        else
                        {
                            // This programmatic -1 raises SelectedIndexChanged again, and the
                            // SelectedIndex >= 0 test ends that second call at once.
                            std_GroupType2.cbLineSize.SelectedIndex = -1;
                        }
                        // Runs on both branches, so any focused line-size pick, accepted or
                        // declined, marks the application state incomplete.
                        SystemState.Instance.AppState.SetToIncomplete();

                        RequestManageState();
                    }
                };

                // The unit label is set now and kept current through Units.UnitsChanged. The
                // lambda keeps a reference to this block for as long as the subscription exists.
                std_GroupType2.lblLineSizeUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                Units.UnitsChanged += delegate { std_GroupType2.lblLineSizeUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName; };
            }

            if (std_GroupType3 != null)
            {
                // The Count guard keeps a single binding. Validating removes it on failure and
                // puts it back on success, and ResetBlock and CleanAfterPeReset re-add it with the
                // same property name and formatting flag.
                if (std_GroupType3.tbMTDiameter.DataBindings.Count == 0)
                {
                    // formattingEnabled is true, so the binding parses and formats between the
                    // editor's value and the nullable double property.
                    std_GroupType3.tbMTDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserTubeDiameter", true);
                }

                std_GroupType3.tbMTDiameter.EditValueChanged += (senderCtrl, e) =>
                {
                    // IsModified is true only for user edits, so values filled in by binding do
                    // not count as manual input.
                    if (std_GroupType3.tbMTDiameter.IsModified)
                    {
                        tbMTDiameterManualInput = true;

                        // A typed diameter no longer matches a size/schedule entry, so both combos
                        // are cleared unless "Custom" is selected.
                        if (std_GroupType1 != null && std_GroupType1.cbNPS.Text != "Custom")
                        {
                            // Schedule is cleared first, then size. The two resulting
                            // SelectedIndexChanged calls stop at their -1 tests in
                            // PipeScheduleChanged and PipeSizeChanged.
                            std_GroupType1.cbPS.SelectedIndex = std_GroupType1.cbNPS.SelectedIndex = -1;
                            // The size combo is taken out of the tab order. ResetBlock puts it
                            // back.
                            std_GroupType1.cbNPS.TabStop = false;
                        }
                    }

                    // Runs for every value change, including values pushed in by the binding, so
                    // the Next state always follows the editor.
                    RequestManageState();
                    return;
                };

                std_GroupType3.tbMTDiameter.Validating += (senderCtrl, e) =>
                {
                    // Hidden editors skip validation, so a block that hides this field never holds
                    // focus on it.
                    if (!((TextEdit)senderCtrl).Visible)
                    {
                        return;
                    }

                    // ignoreUpdatePresentation is true while SensorSizeChanged reloads the
                    // element. Validation is skipped during that window.
                    if (ignoreUpdatePresentation) return;
                    // Only when CheckEmpty returns false is the value checked or rebound.
                    // Otherwise the handler goes straight to RequestManageState.
                    if (!page.Owner.controller.CheckEmpty(std_GroupType3.tbMTDiameter))
                    {
                        // ValidationMode.None is passed, but the base ValidateMeterTubeDiameter
                        // does not read the mode and applies only its converted 0.1 minimum.
                        if (!ValidateMeterTubeDiameter((TextEdit)senderCtrl, ValidationMode.None, true))
                        {
                            // On failure the binding is removed, so invalid text is never written
                            // into the PrimaryElement. e.Cancel keeps focus in the editor.
                            // CausesValidation is switched back on by TextChanged.
                            std_GroupType3.tbMTDiameter.CausesValidation = false;
                            std_GroupType3.tbMTDiameter.DataBindings.Clear();
                            e.Cancel = true;
                        }
                        else
                        {
                            // A missing binding means an earlier pass failed. The text is parsed
                            // before rebinding because Add reads the bound property back into the
                            // editor and would replace what was typed. The parsed value is then
                            // assigned directly.
                            if (std_GroupType3.tbMTDiameter.DataBindings.Count == 0)
                            {
                                var num = double.Parse(std_GroupType3.tbMTDiameter.Text);
                                std_GroupType3.tbMTDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserTubeDiameter", true);

                                // With the base validator this parse cannot fail, because
                                // ValidateTextEdit already parsed the same text with TryParse
                                // under the same current culture.
                                pe.NullableUserTubeDiameter = num;
                            }
                        }
                    }

                    RequestManageState();
                    return;
                };

                // WinForms raises Validated only after Validating completes without Cancel, so
                // warnings are shown only for values that passed the hard check.
                std_GroupType3.tbMTDiameter.Validated += (senderCtrl, e) =>
                {
                    if (!((TextEdit)senderCtrl).Visible)
                    {
                        return;
                    }

                    if (ignoreUpdatePresentation) return;
                    // Only a Cancel on a warning (false) sends focus back to the field. True needs
                    // no action.
                    switch (ValidateMeterTubeDiameterWarnings((TextEdit)senderCtrl, ValidationMode.OnlyWarningsCheck))
                    {
                        case false:
                            // Focus goes back to the editor. Leaving it again raises Validating
                            // and Validated again, so the warning can appear once more.
                            std_GroupType3.tbMTDiameter.Focus();
                            break;
                    }

                    RequestManageState();
                    return;
                };

                std_GroupType3.tbMTDiameter.TextChanged += (senderCtrl, e) =>
                {
                    std_GroupType3.tbMTDiameter.CausesValidation = true;

                    // IsEditorActive is true only while the editor is being edited in place, so
                    // text set by the binding or by code does not mark the state incomplete.
                    if (((senderCtrl as TextEdit)).IsEditorActive)
                    {
                        SystemState.Instance.AppState.SetToIncomplete();

                        RequestManageState();
                    }
                    return;
                };

                // The tube temperature is bound to the nullable property with formatting on, just
                // like the diameter.
                if (std_GroupType3.tbMTTemp.DataBindings.Count == 0)
                {
                    std_GroupType3.tbMTTemp.DataBindings.Add("EditValue", page.PEBS, "NullableUserTubeTemperature", true);
                }

                std_GroupType3.tbMTTemp.Validating += (senderCtrl, e) =>
                {
                    // Skipped while SensorSizeChanged reloads the element.
                    if (ignoreUpdatePresentation) return;
                    if (!page.Owner.controller.CheckEmpty(std_GroupType3.tbMTTemp))
                    {
                        // The resource label is passed as the field name because
                        // ValidateMeterTubeTemperature serves the tube and the orifice temperature
                        // alike.
                        if (!ValidateMeterTubeTemperature((TextEdit)senderCtrl, Properties.Resources.LblMeterTubeTemperature, true))
                        {
                            std_GroupType3.tbMTTemp.CausesValidation = false;
                            std_GroupType3.tbMTTemp.DataBindings.Clear();
                            e.Cancel = true;
                        }
                        else
                        {
                            if (std_GroupType3.tbMTTemp.DataBindings.Count == 0)
                            {
                                // Parsed before rebinding for the same reason as the tube
                                // diameter: Add would pull the old stored value into the editor.
                                var num = double.Parse(std_GroupType3.tbMTTemp.Text);
                                std_GroupType3.tbMTTemp.DataBindings.Add("EditValue", page.PEBS, "NullableUserTubeTemperature", true);
                                pe.UserTubeTemperature = num;
                            }
                        }
                    }
                    else
                    {
                        // An empty temperature re-enables validation at once. The TextChanged
                        // handler below does so only for non-empty text.
                        std_GroupType3.tbMTTemp.CausesValidation = true;
                    }
                    RequestManageState();
                    return;
                };

                std_GroupType3.tbMTTemp.TextChanged += (senderCtrl, e) =>
                {
                    // Empty text does not switch validation back on. Only a non-empty entry does.
                    if (std_GroupType3.tbMTTemp.Text != String.Empty)
                    {
                        std_GroupType3.tbMTTemp.CausesValidation = true;
                    }

                    if (((senderCtrl as TextEdit)).IsEditorActive)
                    {
                        SystemState.Instance.AppState.SetToIncomplete();

                        RequestManageState();
                    }
                    return;
                };

                // Both unit labels are set now and refreshed together on every unit change.
                std_GroupType3.lblMTTemp.Text = Units.GetCurrentUnit(Units.CategoryTemperature).ShortName;
                std_GroupType3.lblMTDiameterUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                Units.UnitsChanged += delegate
                {
                    std_GroupType3.lblMTTemp.Text = Units.GetCurrentUnit(Units.CategoryTemperature).ShortName;
                    std_GroupType3.lblMTDiameterUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                };
            }

            if (std_GroupType4 != null)
            {
                // SelectionChangeCommitted is raised for user selections, not for SelectedIndex
                // set in code, so SensorSizeChanged and ResetBlock can change this combo without
                // re-entering the handler.
                std_GroupType4.cbSensorSize.SelectionChangeCommitted += SensorSizeChanged;
            }

            if (std_GroupType5 != null)
            {
                // The list is cleared before it is refilled, so a repeated call leaves one copy of
                // each material name.
                if (std_GroupType5.cbMTMatl.Items.Count > 0)
                {
                    std_GroupType5.cbMTMatl.Items.Clear();
                }

                // The combo holds names only. MeterTubeMaterialChanged stores the selected name,
                // and UpdatePresentation finds the index again by exact name.
                for (var i = 0; i < page.Owner.State.PrimaryElement.AllTubeMaterials.Count; i++)
                {
                    std_GroupType5.cbMTMatl.Items.Add(page.Owner.State.PrimaryElement.AllTubeMaterials[i].Name);
                }

                std_GroupType5.cbMTMatl.SelectedIndexChanged += MeterTubeMaterialChanged;
            }

            if (std_GroupType6 != null)
            {
                // LineSizeChanged stores the 1-based element size index as OrificeLineSize.
                std_GroupType6.cbElemSize.SelectedIndexChanged += LineSizeChanged;

                // Formatted with the current culture and the "f" format, so the text follows the
                // culture's decimal separator and default decimal count. UpdatePresentation
                // selects these items by NominalBetaSize - 1: 1 picks the first item and 2 the
                // second.
                std_GroupType6.cbBeta.Items.Add($"{0.4:f}");
                std_GroupType6.cbBeta.Items.Add($"{0.65:f}");
                // A focused pick only marks the state incomplete and refreshes Enabled states. The
                // chosen beta is not written to the element here.
                std_GroupType6.cbBeta.SelectedIndexChanged += (senderComBox, e) =>
                {
                    if (((ComboBox)senderComBox).Focused)
                    {
                        SystemState.Instance.AppState.SetToIncomplete();

                        RequestManageState();
                    }
                };

                std_GroupType6.lblElemSizeUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                Units.UnitsChanged += delegate { std_GroupType6.lblElemSizeUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName; };
            }

            if (std_GroupType7 != null)
            {
                // ResetBlock and UpdatePresentation later clear and refill this list and set its
                // selection.
                for (var i = 0; i < page.Owner.State.PrimaryElement.AllPeMaterials.Count; i++)
                {
                    std_GroupType7.cbOrificeMatl.Items.Add(page.Owner.State.PrimaryElement.AllPeMaterials[i].Name);
                }

                std_GroupType7.cbOrificeMatl.SelectedIndexChanged += OrificeMaterialChanged;
            }

            if (std_GroupType8 != null)
            {
                std_GroupType8.cbOrificeDiameter.SelectedIndexChanged += (senderComBox, e) =>
                {
                    // Only a user pick of a real item reacts. Programmatic changes and the -1 that
                    // ManageState sets on a disabled combo are ignored.
                    if (std_GroupType8.cbOrificeDiameter.SelectedIndex >= 0 && ((ComboBox)senderComBox).Focused)
                    {
                        if (std_GroupType8.tbOrificeDiameter.DataBindings.Count == 0)
                        {
                            std_GroupType8.tbOrificeDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserOrificeDiameter", true);
                        }

                        // Choosing a standard bore clears any typed-bore error and restores the
                        // binding before the value is stored.
                        std_GroupType8.tbOrificeDiameter.CausesValidation = true;
                        std_GroupType8.tbOrificeDiameter.ErrorText = string.Empty;

                        // The chosen item's UserValue becomes the orifice diameter. The rebound
                        // editor then shows it.
                        page.Owner.State.PrimaryElement.UserOrificeDiameter = (double)((LineSizeInfo)std_GroupType8.cbOrificeDiameter.SelectedItem).UserValue;
                        std_GroupType8.tbOrificeDiameter.Refresh();

                        SystemState.Instance.AppState.SetToIncomplete();

                        RequestManageState();
                    }
                };

                // Bound to the same NullableUserOrificeDiameter that the combo handler above
                // writes through UserOrificeDiameter.
                if (std_GroupType8.tbOrificeDiameter.DataBindings.Count == 0)
                {
                    std_GroupType8.tbOrificeDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserOrificeDiameter", true);
                }

                // ValidateOrificeDiameter reads std_GroupType10's label unguarded, so a block that
                // uses this GroupType8 editor needs GroupType10 too.
                std_GroupType8.tbOrificeDiameter.Validating += (senderCtrl, e) =>
                {
                    if (ignoreUpdatePresentation) return;
                    if (!page.Owner.controller.CheckEmpty(std_GroupType8.tbOrificeDiameter))
                    {
                        // ErrorsAndWarningsCheck is passed, but the base ValidateOrificeDiameter
                        // does not read the mode.
                        if (!ValidateOrificeDiameter((TextEdit)senderCtrl, ValidationMode.ErrorsAndWarningsCheck, true))
                        {
                            std_GroupType8.tbOrificeDiameter.CausesValidation = false;
                            std_GroupType8.tbOrificeDiameter.DataBindings.Clear();
                            e.Cancel = true;
                        }
                        else
                        {
                            if (std_GroupType8.tbOrificeDiameter.DataBindings.Count == 0)
                            {
                                // Parsed before rebinding so the typed value, not the stored one,
                                // reaches the PrimaryElement.
                                var num = double.Parse(std_GroupType8.tbOrificeDiameter.Text);
                                std_GroupType8.tbOrificeDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserOrificeDiameter", true);
                                pe.NullableUserOrificeDiameter = num;
                            }
                        }
                    }

                    RequestManageState();
                    return;
                };

                // Unlike the other editors, this TextChanged does not call RequestManageState.
                // Next is updated on validation or on a combo pick.
                std_GroupType8.tbOrificeDiameter.TextChanged += (senderCtrl, e) =>
                {
                    std_GroupType8.tbOrificeDiameter.CausesValidation = true;

                    if (((senderCtrl as TextEdit)).IsEditorActive)
                    {
                        SystemState.Instance.AppState.SetToIncomplete();
                    }
                    return;
                };

                // The bore unit label follows the current length unit.
                std_GroupType8.lblOrificeDiameterUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                Units.UnitsChanged += delegate { std_GroupType8.lblOrificeDiameterUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName; };
            }

            if (std_GroupType9 != null)
            {
                // The calibration factor is bound with formatting on, so empty text maps to null
                // on the nullable property.
                if (std_GroupType9.tbCalibrationFactor.DataBindings.Count == 0)
                {
                    std_GroupType9.tbCalibrationFactor.DataBindings.Add("EditValue", page.PEBS, "NullableCalibrationFactor", true);
                }

                // This handler has no ignoreUpdatePresentation check and removes no binding, so an
                // invalid calibration factor stays bound and only focus is held.
                std_GroupType9.tbCalibrationFactor.Validating += (senderCtrl, e) =>
                {
                    if (!page.Owner.controller.CheckEmpty(std_GroupType9.tbCalibrationFactor))
                    {
                        // The label control supplies the field name that is used in the messages.
                        if (!ValidateCalibrationFactor((TextEdit)senderCtrl, std_GroupType9.lblCalibrationFactor, true))
                        {
                            // With CausesValidation off, the next attempt to leave raises no
                            // Validating, so focus can leave. CalibrationFactorTextChanged relies
                            // on this false value to restore the rejected text.
                            std_GroupType9.tbCalibrationFactor.CausesValidation = false;
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // An empty calibration factor is written through so the bound nullable
                        // property becomes empty. The page is marked incomplete and focus stays in
                        // the field.
                        if (std_GroupType9.tbCalibrationFactor.DataBindings.Count > 0)
                        {
                            std_GroupType9.tbCalibrationFactor.DataBindings[0].WriteValue();
                        }

                        SystemState.Instance.AppState.SetToIncomplete();
                        e.Cancel = true;
                    }
                    RequestManageState();
                    return;
                };

                // The handler is virtual, so a derived block can replace the
                // restore-and-revalidate behaviour.
                std_GroupType9.tbCalibrationFactor.TextChanged += CalibrationFactorTextChanged;
            }

            if (std_GroupType10 != null)
            {
                // Bound to the same nullable orifice diameter property as the GroupType8 editor.
                if (std_GroupType10.tbOrificeDiameter.DataBindings.Count == 0)
                {
                    std_GroupType10.tbOrificeDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserOrificeDiameter", true);
                }

                // Same pattern as the tube diameter: a failure removes the binding and holds
                // focus, and a later success parses the text, rebinds and assigns the value.
                std_GroupType10.tbOrificeDiameter.Validating += (senderCtrl, e) =>
                {
                    if (ignoreUpdatePresentation) return;
                    if (!page.Owner.controller.CheckEmpty(std_GroupType10.tbOrificeDiameter))
                    {
                        if (!ValidateOrificeDiameter((TextEdit)senderCtrl, ValidationMode.ErrorsAndWarningsCheck, true))
                        {
                            std_GroupType10.tbOrificeDiameter.CausesValidation = false;
                            std_GroupType10.tbOrificeDiameter.DataBindings.Clear();
                            // An invalid bore also disables the calibration grid until it is
                            // corrected.
                            if (std_GroupType13 != null)
                            {
                                std_GroupType13.gridCalibrationData.Enabled = false;
                            }

                            e.Cancel = true;
                        }
                        else
                        {
                            if (std_GroupType10.tbOrificeDiameter.DataBindings.Count == 0)
                            {
                                // Parsed before rebinding so the typed value, not the stored one,
                                // reaches the PrimaryElement.
                                var num = double.Parse(std_GroupType10.tbOrificeDiameter.Text);
                                std_GroupType10.tbOrificeDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserOrificeDiameter", true);
                                pe.NullableUserOrificeDiameter = num;
                            }
                        }
                    }
                    RequestManageState();
                    return;
                };

                // Runs only after Validating succeeded. With the base
                // ValidateOrificeDiameterWarnings, which returns true, it never refocuses.
                std_GroupType10.tbOrificeDiameter.Validated += (senderCtrl, e) =>
                {
                    if (ignoreUpdatePresentation) return;
                    if (!ValidateOrificeDiameterWarnings((TextEdit)senderCtrl, ValidationMode.OnlyWarningsCheck))
                    {
                        std_GroupType10.tbOrificeDiameter.Focus();
                    }
                    return;
                };

                std_GroupType10.tbOrificeDiameter.TextChanged += (senderCtrl, e) =>
                {
                    // Any text change re-arms validation that a failed check turned off.
                    std_GroupType10.tbOrificeDiameter.CausesValidation = true;

                    if (((senderCtrl as TextEdit)).IsEditorActive)
                    {
                        SystemState.Instance.AppState.SetToIncomplete();

                        RequestManageState();
                    }
                    return;
                };

                if (std_GroupType10.tbOrificeTemp.DataBindings.Count == 0)
                {
                    // This binding has no formatting flag and targets the non-nullable
                    // UserOrificeTemperature, unlike the nullable tube temperature.
                    std_GroupType10.tbOrificeTemp.DataBindings.Add("EditValue", page.PEBS, "UserOrificeTemperature");
                }

                std_GroupType10.tbOrificeTemp.Validating += (senderCtrl, e) =>
                {
                    if (ignoreUpdatePresentation) return;
                    if (!page.Owner.controller.CheckEmpty(std_GroupType10.tbOrificeTemp))
                    {
                        // The orifice temperature has the same converted 14 to 122 range as the
                        // tube temperature and is named by its own resource label.
                        if (!ValidateMeterTubeTemperature((TextEdit)senderCtrl, Properties.Resources.LblOrificeTemperature, true))
                        {
                            std_GroupType10.tbOrificeTemp.CausesValidation = false;
                            std_GroupType10.tbOrificeTemp.DataBindings.Clear();
                            e.Cancel = true;
                        }
                        else
                        {
                            if (std_GroupType10.tbOrificeTemp.DataBindings.Count == 0)
                            {
                                // Same parse-then-rebind order as the tube temperature, so the
                                // typed value survives the rebinding.
                                var num = double.Parse(std_GroupType10.tbOrificeTemp.Text);
                                std_GroupType10.tbOrificeTemp.DataBindings.Add("EditValue", page.PEBS, "UserOrificeTemperature");
                                pe.UserOrificeTemperature = num;
                            }
                        }
                    }
                    RequestManageState();
                    return;
                };

                std_GroupType10.tbOrificeTemp.TextChanged += (senderCtrl, e) =>
                {
                    if (std_GroupType10.tbOrificeTemp.Text != String.Empty)
                    {
                        std_GroupType10.tbOrificeTemp.CausesValidation = true;
                    }

                    var senderTextEdit = senderCtrl as TextEdit;
                    // A null text turns validation off for this editor.
                    if (((senderCtrl as TextEdit)).Text == null)
                    {
                        std_GroupType10.tbOrificeTemp.CausesValidation = false;
                    }

                    // An in-place edit only marks the state incomplete. ManageState is not
                    // requested from here.
                    if (senderTextEdit.IsEditorActive)
                    {
                        SystemState.Instance.AppState.SetToIncomplete();
                    }
                    return;
                };

                // Both unit labels are refreshed together on a unit change.
                std_GroupType10.lblOrificeDiameterUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                std_GroupType10.lblOrificeTemp.Text = Units.GetCurrentUnit(Units.CategoryTemperature).ShortName;
                Units.UnitsChanged += delegate
                {
                    std_GroupType10.lblOrificeDiameterUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                    std_GroupType10.lblOrificeTemp.Text = Units.GetCurrentUnit(Units.CategoryTemperature).ShortName;
                };
            }

            if (std_GroupType11 != null)
            {
                if (std_GroupType11.tbJTCoeff.DataBindings.Count == 0)
                {
                    // Bound to page.FBS, not PEBS, and no validation handler is attached to this
                    // editor.
                    std_GroupType11.tbJTCoeff.DataBindings.Add("EditValue", page.FBS, "UserJouleThomsonCoefficient");
                }

                // Toggling JT only re-runs ManageState, which greys the JT controls while the box
                // is unchecked.
                std_GroupType11.chbUseJT.CheckedChanged += delegate (object a, EventArgs e) { RequestManageState(); };

                // The JT unit pairs the current temperature unit with psi when Fahrenheit is
                // active and with kPa otherwise. For example, with Fahrenheit active the label is
                // the Fahrenheit short name, a slash, then the psi short name.
                if (Units.GetCurrentUnit(Units.CategoryTemperature).ShortName == Units.DegreesFahrenheit.ShortName)
                {
                    std_GroupType11.lblJTUnit.Text = Units.GetCurrentUnit(Units.CategoryTemperature).ShortName + @"/" + Units.PressurePsi.ShortName;
                }
                else
                {
                    std_GroupType11.lblJTUnit.Text = Units.GetCurrentUnit(Units.CategoryTemperature).ShortName + @"/" + Units.PressureKPa.ShortName;
                }

                // The same rule is applied again on every unit change.
                Units.UnitsChanged += delegate
                {
                    if (Units.GetCurrentUnit(Units.CategoryTemperature).ShortName == Units.DegreesFahrenheit.ShortName)
                    {
                        std_GroupType11.lblJTUnit.Text = Units.GetCurrentUnit(Units.CategoryTemperature).ShortName + @"/" + Units.PressurePsi.ShortName;
                    }
                    else
                    {
                        std_GroupType11.lblJTUnit.Text = Units.GetCurrentUnit(Units.CategoryTemperature).ShortName + @"/" + Units.PressureKPa.ShortName;
                    }
                };
            }

            if (std_GroupType14 != null)
            {
                if (std_GroupType14.tbPipeRoughness.DataBindings.Count == 0)
                {
                    // Bound with formatting on to the nullable roughness property.
                    std_GroupType14.tbPipeRoughness.DataBindings.Add("EditValue", page.PEBS, "NullableUserPipeRoughness", true);
                }

                // No initial label is written here, so the roughness unit label changes only on a
                // unit change. When the length unit's short name is "in", micro-inches are shown
                // instead of inches.
                Units.UnitsChanged += delegate
                {
                    if (Units.GetCurrentUnit(Units.CategoryLength).ShortName.Equals("in"))
                    {
                        std_GroupType14.lblPipeRoughnessUnit.Text = Units.LengthMicroIn.ShortName;
                    }
                    else
                    {
                        std_GroupType14.lblPipeRoughnessUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                    }
                };
            }

            if (std_GroupType15 != null)
            {
                if (std_GroupType15.tbInitialRadius.DataBindings.Count == 0)
                {
                    // Bound with formatting on to the nullable initial radius property.
                    std_GroupType15.tbInitialRadius.DataBindings.Add("EditValue", page.PEBS, "NullableUserInitialRadius", true);
                }

                // Same rule as the roughness label: "in" becomes micro-inches, and the label is
                // written only when units change.
                Units.UnitsChanged += delegate
                {
                    if (Units.GetCurrentUnit(Units.CategoryLength).ShortName.Equals("in"))
                    {
                        std_GroupType15.lblInitialRadiusUnit.Text = Units.LengthMicroIn.ShortName;
                    }
                    else
                    {
                        std_GroupType15.lblInitialRadiusUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                    }
                };
            }

            if (std_GroupType16 != null)
            {
                if (std_GroupType16.tbIntercontrolInterval.DataBindings.Count == 0)
                {
                    // This editor gets a binding only: no validation handler and no unit label.
                    std_GroupType16.tbIntercontrolInterval.DataBindings.Add("EditValue", page.PEBS, "NullableIntercontrolInterval", true);
                }
            }

            if (std_GroupType17 != null)
            {
                if (std_GroupType17.tbOrificeDrainHole.DataBindings.Count == 0)
                {
                    // Bound with formatting on, so an empty drain hole maps to null.
                    std_GroupType17.tbOrificeDrainHole.DataBindings.Add("EditValue", page.PEBS, "NullableUserDrainHoleDiameter", true);
                }

                std_GroupType17.tbOrificeDrainHole.Validating += (senderCtrl, e) =>
                {
                    if (!page.Owner.controller.CheckEmpty(std_GroupType17.tbOrificeDrainHole))
                    {
                        // ValidateOrificeDrainHole derives its limit from std_GroupType10's
                        // orifice text, so this group needs GroupType10.
                        if (!ValidateOrificeDrainHole((TextEdit)senderCtrl, std_GroupType17.lblOrificeDrainHole, true))
                        {
                            std_GroupType17.tbOrificeDrainHole.CausesValidation = false;
                            std_GroupType17.tbOrificeDrainHole.DataBindings.Clear();
                            e.Cancel = true;
                        }
                        else
                        {
                            if (std_GroupType17.tbOrificeDrainHole.DataBindings.Count == 0)
                            {
                                // Parsed before rebinding so the typed value, not the stored one,
                                // reaches the PrimaryElement.
                                var num = double.Parse(std_GroupType17.tbOrificeDrainHole.Text);
                                std_GroupType17.tbOrificeDrainHole.DataBindings.Add("EditValue", page.PEBS, "NullableUserDrainHoleDiameter", true);
                                pe.UserDrainHoleDiameter = num;
                            }
                        }
                    }
                    else
                    {
                        // An empty drain hole is written through to the bound property. The page
                        // is marked incomplete and focus stays in the field.
                        if (std_GroupType17.tbOrificeDrainHole.DataBindings.Count > 0)
                        {
                            std_GroupType17.tbOrificeDrainHole.DataBindings[0].WriteValue();
                        }

                        SystemState.Instance.AppState.SetToIncomplete();
                        e.Cancel = true;
                    }
                    RequestManageState();
                    return;
                };

                std_GroupType17.tbOrificeDrainHole.TextChanged += (a, e) =>
                {
                    // Same rule as CalibrationFactorTextChanged: the rejected text is restored
                    // once after a parse failure, then the controller re-evaluates the field.
                    if (!std_GroupType17.tbOrificeDrainHole.CausesValidation && !string.IsNullOrEmpty(lastWrongText))
                    {
                        var n = lastWrongText;
                        lastWrongText = "";
                        std_GroupType17.tbOrificeDrainHole.Text = n;
                    }

                    // UpdateValidation runs on every text change, including the change caused by
                    // restoring the rejected text.
                    page.Owner.controller.UpdateValidation(std_GroupType17.tbOrificeDrainHole);
                };

                std_GroupType17.lblOrificeDrainHoleUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                Units.UnitsChanged += delegate { std_GroupType17.lblOrificeDrainHoleUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName; };
            }

            if (std_GroupType18 != null)
            {
                if (std_GroupType18.tbEquivalentOrificeBore.DataBindings.Count == 0)
                {
                    // Shares NullableUserOrificeDiameter with the orifice diameter editors, so all
                    // of them show the same stored bore.
                    std_GroupType18.tbEquivalentOrificeBore.DataBindings.Add("EditValue", page.PEBS, "NullableUserOrificeDiameter", true);
                }

                // No initial unit text is set, so the label changes only on a unit change.
                Units.UnitsChanged += delegate { std_GroupType18.lblEquivalentOrificeBoreUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName; };
            }

            if (std_GroupType19 != null)
            {
                // GroupType19 gets no binding or handler here. Only its unit label follows unit
                // changes.
                Units.UnitsChanged += delegate { std_GroupType19.lblEquivalentOrificeBoreUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName; };
            }

            if (std_GroupType20 != null)
            {
                // The shared handlers reach std_GroupType1 unguarded, so GroupType20 works only
                // alongside GroupType1.
                std_GroupType20.cbNPS.SelectedIndexChanged += PipeSizeChanged;
                std_GroupType20.cbPS.SelectedIndexChanged += PipeScheduleChanged;

                // The size unit label follows the current length unit.
                std_GroupType20.lblNPSUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName;
                Units.UnitsChanged += delegate { std_GroupType20.lblNPSUnit.Text = Units.GetCurrentUnit(Units.CategoryLength).ShortName; };
            }

            if (std_GroupType21 != null)
            {
                if (std_GroupType21.tbDischargeCoeff.DataBindings.Count == 0)
                {
                    // Bound with formatting on to the nullable discharge coefficient.
                    std_GroupType21.tbDischargeCoeff.DataBindings.Add("EditValue", page.PEBS, "NullableDischargeCoefficient", true);
                }

                std_GroupType21.tbDischargeCoeff.Validating += (senderCtrl, e) =>
                {
                    if (!page.Owner.controller.CheckEmpty(std_GroupType21.tbDischargeCoeff))
                    {
                        if (!ValidateDischargeCoefficient((TextEdit)senderCtrl, std_GroupType21.lblDischargeCoefficient, true))
                        {
                            // The binding is kept and only validation is turned off, so the next
                            // attempt to leave the editor is not blocked.
                            std_GroupType21.tbDischargeCoeff.CausesValidation = false;
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // An empty discharge coefficient is written through to the bound property.
                        // The page is marked incomplete and focus stays in the field.
                        if (std_GroupType21.tbDischargeCoeff.DataBindings.Count > 0)
                        {
                            std_GroupType21.tbDischargeCoeff.DataBindings[0].WriteValue();
                        }

                        SystemState.Instance.AppState.SetToIncomplete();
                        e.Cancel = true;
                    }
                    RequestManageState();
                    return;
                };

                // The handler is virtual, so a derived block can replace the
                // restore-and-revalidate behaviour.
                std_GroupType21.tbDischargeCoeff.TextChanged += DischargeCoefficientTextChanged;
            }

            // On a unit change the state is recomputed first, then fields showing an error are
            // cleared.
            Units.UnitsChanged += RequestManageState;
            Units.UnitsChanged += CleanError;

            // Computes the initial Enabled states and Next once all bindings and handlers are in
            // place.
            RequestManageState();

            // Styling comes last, once the block's controls exist.
            SetFontToGroupBox();
        }

        /// <summary>
        /// Reacts only to a user pick of a real entry on a visible block. Picking a size clears the
        /// schedule so that a matching one must be chosen, moves the tab stop from the tube
        /// diameter to the schedule, and leaves the stored diameter unchanged.
        /// </summary>
        protected virtual void PipeSizeChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Focused && this.Visible && ((ComboBox)sender).SelectedIndex != -1)
            {
                // The pick is compared with the position of "Custom" in GroupType1's size list. If
                // "Custom" is absent, IndexOf gives -1, which never equals a real index, so every
                // pick clears the schedule.
                if (std_GroupType1 != null && ((ComboBox)sender).SelectedIndex != std_GroupType1.cbNPS.Items.IndexOf("Custom"))
                {
                    std_GroupType1.cbPS.SelectedIndex = -1;
                    std_GroupType1.cbPS.TabStop = true;
                }

                // GroupType20's schedule is cleared on any pick, whether "Custom" or not.
                if (std_GroupType20 != null)
                {
                    std_GroupType20.cbPS.SelectedIndex = -1;
                    std_GroupType20.cbPS.TabStop = true;
                }

                if (std_GroupType3 != null)
                {
                    std_GroupType3.tbMTDiameter.TabStop = false;
                }

                SystemState.Instance.AppState.SetToIncomplete();

                RequestManageState();
            }
        }

        /// <summary>
        /// Serves both size and schedule pairs but reads only GroupType1's combos. After an
        /// optional confirmation it looks up the size and schedule pair in pe.PipeScheduleInfo and
        /// writes the matching diameter into SystemTubeDiameter.
        /// </summary>
        protected virtual void PipeScheduleChanged(object sender, EventArgs e)
        {
            PrimaryElement pe = SystemState.Instance.PrimaryElement;
            // Reads std_GroupType1 and std_GroupType3 directly, so both must exist whenever this
            // handler is attached.
            if (std_GroupType1.cbPS.SelectedIndex >= 0 && ((ComboBox)sender).Focused)
            {
                double userEnteredDiameter;
                // The typed diameter is used only if it parses. Otherwise the stored
                // UserTubeDiameter is shown in the prompt.
                if (double.TryParse(std_GroupType3.tbMTDiameter.Text, out userEnteredDiameter))
                {
                    if (userEnteredDiameter == page.Owner.State.PrimaryElement.UserTubeDiameter)
                    {
                        userEnteredDiameter = page.Owner.State.PrimaryElement.UserTubeDiameter;
                    }
                }
                else
                {
                    userEnteredDiameter = page.Owner.State.PrimaryElement.UserTubeDiameter;
                }

                // A zero diameter has nothing to overwrite, so no confirmation is asked.
                if (userEnteredDiameter == 0)
                {
                    tbMTDiameterManualInput = false;
                }
                // The prompt shows the diameter with the length unit's USShortName. OK continues
                // to the lookup, and Cancel clears both combos in the else branch.
                if (!tbMTDiameterManualInput ||
                    System.Windows.Forms.DialogResult.OK == MessageBox.Show(page.Owner,
                                    string.Format(CultureInfo.InvariantCulture,
                                    Properties.Resources.ErrMessage23,
                                    userEnteredDiameter,
                                    Units.GetCurrentUnit(Units.CategoryLength).USShortName),
                                    Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                {
                    tbMTDiameterManualInput = false;
                    // Looks up the diameter for the chosen size and schedule. If no entry matches,
                    // SystemTubeDiameter is left unchanged.
                    foreach (var items in pe.PipeScheduleInfo)
                    {
                        // The selected items are cast to string, so both combos must hold strings.
                        // A cast from any other item type throws InvalidCastException.
                        if (items.Size == (string)std_GroupType1.cbNPS.SelectedItem && items.Schedule == (string)std_GroupType1.cbPS.SelectedItem)
                        {
                            // Every matching entry overwrites SystemTubeDiameter, so if the table
                            // holds duplicates the last match wins.
                            pe.SystemTubeDiameter = items.Diameter;
                            std_GroupType3.tbMTDiameter.Refresh();
                            std_GroupType1.cbNPS.TabStop = false;
                            std_GroupType1.cbPS.TabStop = false;
                            if (std_GroupType3 != null)
                            {
                                std_GroupType3.tbMTDiameter.TabStop = true;
                                std_GroupType3.tbMTDiameter.ErrorText = string.Empty;
                            }

                            // Rebinding reloads the editor and may change the combos, so the
                            // matched size and schedule are selected again afterwards.
                            if (std_GroupType3.tbMTDiameter.DataBindings.Count == 0)
                            {
                                std_GroupType3.tbMTDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserTubeDiameter", true);
                                std_GroupType1.cbNPS.SelectedItem = items.Size;
                                std_GroupType1.cbPS.SelectedItem = items.Schedule;
                            }
                        }
                    }
                }
                else
                {
                    // Declining the overwrite clears both combos, so no stale pair remains.
                    std_GroupType1.cbPS.SelectedIndex = -1;
                    std_GroupType1.cbNPS.SelectedIndex = -1;
                }

                // Runs whether the prompt was accepted or declined.
                SystemState.Instance.AppState.SetToIncomplete();

                RequestManageState();
            }
        }

        /// <summary>
        /// Called for committed sensor-size picks. It saves the user's entries, reloads the element
        /// for the new size, restores the entries and refreshes state, and it requires GroupType1,
        /// GroupType5 and GroupType7 along with GroupType4.
        /// </summary>
        protected virtual void SensorSizeChanged(object sender, EventArgs e)
        {
            PrimaryElement pe = SystemState.Instance.PrimaryElement;
            if (std_GroupType4.cbSensorSize.Focused)
            {
                // The stored size is 1-based. For example, the third entry (index 2) stores
                // SensorSize 3.
                pe.SensorSize = std_GroupType4.cbSensorSize.SelectedIndex + 1;
                // GetPrimaryElement reloads the element and overwrites what the user entered.
                // Those entries are saved first and restored afterwards, and presentation updates
                // are suppressed during the reload.
                ignoreUpdatePresentation = true;

                int PipeSizeSave = std_GroupType1.cbNPS.SelectedIndex;
                int ScheduleSave = std_GroupType1.cbPS.SelectedIndex;
                double MeterTubeTempSave = pe.UserTubeTemperature;
                double OrificeTempSave = pe.UserOrificeTemperature;
                double? MeterTubeDiameterSave = pe.NullableUserTubeDiameter;
                int MaterialSave = std_GroupType5.cbMTMatl.SelectedIndex;
                int OrificeMaterialSave = std_GroupType7.cbOrificeMatl.SelectedIndex;

                string OrificeMaterialNameSave = pe.OrificeMaterialName;
                string TubeMaterialNameSave = pe.TubeMaterialName;

                int SensorSizeSave = pe.SensorSize;
                double? FlowCoeffSave = pe.NullableFlowCoefficient;
                double? KFactorSave = pe.NullableConstantK;
                string NameSave = pe.FullName;
                // The element Id is the 1-based sensor size index.
                pe.Id = std_GroupType4.cbSensorSize.SelectedIndex + 1;
                // Category and Type are read from pe before the call and passed in unchanged, so
                // the reload stays within the current element kind.
                page.Owner.State.Svc.GetPrimaryElement(pe, pe.Category, pe.Type, pe.Id, page.Owner.State.FlowRepository, SystemState.FlowRepCulture);
                // The flag is cleared before the combo indices are restored. Their handlers ignore
                // the change because the combos are not focused.
                ignoreUpdatePresentation = false;

                // Selections are restored by index rather than by value, so they point to the same
                // entries only if the reload kept the lists in the same order.
                std_GroupType1.cbPS.SelectedIndex = ScheduleSave;
                std_GroupType1.cbNPS.SelectedIndex = PipeSizeSave;
                // The saved temperatures, diameter, material names, flow coefficient, K constant
                // and name replace whatever the reload put there.
                pe.UserTubeTemperature = MeterTubeTempSave;
                pe.UserOrificeTemperature = OrificeTempSave;
                pe.NullableUserTubeDiameter = MeterTubeDiameterSave;
                std_GroupType5.cbMTMatl.SelectedIndex = MaterialSave;
                std_GroupType7.cbOrificeMatl.SelectedIndex = OrificeMaterialSave;

                pe.OrificeMaterialName = OrificeMaterialNameSave;
                pe.TubeMaterialName = TubeMaterialNameSave;
                pe.NullableFlowCoefficient = FlowCoeffSave;
                pe.NullableConstantK = KFactorSave;
                pe.FullName = NameSave;

                // Set again because the reload may have changed SensorSize.
                pe.SensorSize = std_GroupType4.cbSensorSize.SelectedIndex + 1;
                // SensorName takes the combo's display text.
                pe.SensorName = std_GroupType4.cbSensorSize.Text;

                // Focus returns to the sensor combo after the other controls were changed.
                std_GroupType4.cbSensorSize.Focus();

                SystemState.Instance.AppState.SetToIncomplete();

                RequestManageState();
            }
        }

        /// <summary>
        /// Stores the chosen name, not the index. UpdatePresentation later finds the index again by
        /// exact name.
        /// </summary>
        protected virtual void MeterTubeMaterialChanged(object senderComBox, EventArgs e)
        {
            if (std_GroupType5.cbMTMatl.SelectedIndex >= 0 && ((ComboBox)senderComBox).Focused)
            {
                page.Owner.State.PrimaryElement.TubeMaterialName = (string)std_GroupType5.cbMTMatl.SelectedItem;

                SystemState.Instance.AppState.SetToIncomplete();

                RequestManageState();
            }
        }

        /// <summary>
        /// Stores the chosen name. UpdatePresentation finds it again with Contains, so any item
        /// that contains the name can be reselected.
        /// </summary>
        protected virtual void OrificeMaterialChanged(object senderComBox, EventArgs e)
        {
            if (std_GroupType7.cbOrificeMatl.SelectedIndex >= 0 && ((ComboBox)senderComBox).Focused)
            {
                page.Owner.State.PrimaryElement.OrificeMaterialName = (string)std_GroupType7.cbOrificeMatl.SelectedItem;

                SystemState.Instance.AppState.SetToIncomplete();

                RequestManageState();
            }
        }

        /// <summary>
        /// Stores the 1-based index. For example, index 0 gives OrificeLineSize 1, and a focused
        /// combo with no selection (-1) stores 0, which UpdatePresentation maps back to no
        /// selection.
        /// </summary>
        protected virtual void LineSizeChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Focused)
            {
                SystemState.Instance.PrimaryElement.OrificeLineSize = std_GroupType6.cbElemSize.SelectedIndex + 1;

                SystemState.Instance.AppState.SetToIncomplete();

                RequestManageState();
            }
        }

        protected virtual void CalibrationFactorTextChanged(object sender, EventArgs e)
        {
            // After a parse failure, validation for this editor is switched off and the rejected
            // text is written back once. lastWrongText is emptied before the write, so the
            // TextChanged call that the write causes does not repeat it.
            if (!std_GroupType9.tbCalibrationFactor.CausesValidation && !string.IsNullOrEmpty(lastWrongText))
            {
                var n = lastWrongText;
                lastWrongText = "";
                std_GroupType9.tbCalibrationFactor.Text = n;
            }

            // The controller re-evaluates the editor on every text change, including the change
            // caused by the restore above.
            page.Owner.controller.UpdateValidation(std_GroupType9.tbCalibrationFactor);
        }

        protected virtual void DischargeCoefficientTextChanged(object sender, EventArgs e)
        {
            // Same rule as CalibrationFactorTextChanged, applied to the discharge coefficient.
            if (!std_GroupType21.tbDischargeCoeff.CausesValidation && !string.IsNullOrEmpty(lastWrongText))
            {
                var n = lastWrongText;
                lastWrongText = "";
                std_GroupType21.tbDischargeCoeff.Text = n;
            }

            // The controller re-evaluates the discharge coefficient on every text change.
            page.Owner.controller.UpdateValidation(std_GroupType21.tbDischargeCoeff);
        }

        //------------------------------------------------------------------------------

        public virtual bool ValidateTextEdit(TextEdit te, string teName, string teUnit, double? loLimit, double? hiLimit, bool isShowMsgbox, bool isDrainHole = false)
        {
            // Returns false for empty, unparsable or out-of-range text, and always leaves the last
            // message in te.ErrorText, which is empty after a pass.
            var ret = true;
            double numberValue;
            var message = string.Empty;

            // In this variant empty text is an error and returns false. The WithLimits and
            // HardLimits variants treat empty text as valid and only set the message.
            if (string.IsNullOrEmpty(te.Text))
            {
                message = Properties.Resources.ErrMessage5;
                ret = false;

                te.ErrorText = message;

                return ret;
            }

            // TryParse uses the current culture, so the decimal separator follows the user's
            // settings.
            ret = double.TryParse(te.Text, out numberValue);

            if (!ret)
            {
                // Unparsable text returns false with only InvalidCaracters in ErrorText. No
                // message box is shown for this case.
                message = Properties.Resources.InvalidCaracters;
            }
            else
            {
                // The one-sided checks use strict comparisons, so a value equal to the single
                // limit passes. Example: with lo 0.1 and no upper limit, 0.1 passes and 0.09
                // fails.
                if ((!hiLimit.HasValue) && (loLimit.HasValue) && (numberValue < loLimit))
                {
                    ret = false;
                    message = string.Format(Properties.Resources.ErrMessage2, numberValue, teUnit, teName, loLimit);

                    if (isShowMsgbox)
                    {
                        System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }

                if ((!loLimit.HasValue) && (hiLimit.HasValue) && (numberValue > hiLimit))
                {
                    ret = false;
                    message = string.Format(Properties.Resources.ErrMessage3, numberValue, teUnit, teName, hiLimit);

                    if (isShowMsgbox)
                    {
                        System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }

                // This runs whenever the text parses. ValidateLimits returns true if either limit
                // is missing, so one-sided ranges are decided only by the checks above. Each
                // failing check overwrites message, so the last failure is the text that ends up
                // in ErrorText.
                if (!ValidateLimits(numberValue, loLimit, hiLimit, teName, isDrainHole))
                {
                    ret = false;
                    message = string.Format(Properties.Resources.ErrMessage1, numberValue, teUnit, teName, loLimit, hiLimit);

                    if (isShowMsgbox)
                    {
                        System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }

            // ErrorText is empty exactly when every check passed, and ManageState relies on that.
            te.ErrorText = message;

            return ret;
        }

        /// <summary>
        /// Returns true when either limit is missing, which leaves one-sided ranges to the caller.
        /// With both limits, a value fails when it lies below loLimit or above hiLimit.
        /// </summary>
        private bool ValidateLimits(double value, double? loLimit, double? hiLimit, string teName, bool isDrainHole)
        {
            var ret = true;

            if (loLimit.HasValue && hiLimit.HasValue)
            {
                // When both limits are set, this first test only counts for drain holes and for
                // the field named "Initial radius (rH)". For those two, a value equal to the upper
                // limit also fails. Every other field is judged by the second test, which fails
                // only strictly above hiLimit or below loLimit.
                if (Calculator.MoreOrEqualD(value, hiLimit.Value)
                    ||
                    (value < loLimit)
                    )
                {
                    if (isDrainHole || teName == "Initial radius (rH)")
                    {
                        ret = false;
                    }
                }

                // Example with lo 0.75 and hi 1.25: 1.25 passes, 1.26 fails, and 0.74 fails.
                if ((value > hiLimit)
                         ||
                         (value < loLimit)
                         )
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Used by ValidateOrificeDiameter. It returns true for empty text and false for unparsable
        /// or out-of-range text. ErrorText always holds the last message, and when isShowMsgbox is
        /// set a box appears for each failed range test.
        /// </summary>
        public virtual bool ValidateTextEditWithLimits(TextEdit te, string teName, string teUnit, double? loLimit, double? hiLimit, bool isShowMsgbox)
        {
            var ret = true;
            double numberValue;
            var message = string.Empty;

            // Empty input returns true but still puts the "empty" message into ErrorText.
            // ManageState looks at ErrorText and text length, so Next stays disabled anyway.
            if (string.IsNullOrEmpty(te.Text))
            {
                message = Properties.Resources.ErrMessage5;
                te.ErrorText = message;
                return true;
            }

            // Same culture-dependent parse as ValidateTextEdit. Unparsable text gets
            // InvalidCaracters and no box.
            ret = double.TryParse(te.Text, out numberValue);

            if (!ret)
            {
                message = Properties.Resources.InvalidCaracters;
            }
            else
            {
                // The lower bound is exclusive here and the upper bound inclusive. Example with lo
                // 0 and hi 4: 0 fails, 4 passes, 4.01 fails.
                if ((!hiLimit.HasValue) && (loLimit.HasValue) && (numberValue <= loLimit))
                {
                    ret = false;
                    message = string.Format(Properties.Resources.ErrMessage2, numberValue, teUnit, teName, loLimit);

                    if (isShowMsgbox)
                    {
                        System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }

                // This case only has an upper limit, and it reports ErrorMessage29 with no values.
                if ((!loLimit.HasValue) && (hiLimit.HasValue) && (numberValue > hiLimit))
                {
                    ret = false;
                    message = string.Format(Properties.Resources.ErrMessage29);

                    if (isShowMsgbox)
                    {
                        System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                // When both limits are present, this test alone decides, because each one-sided
                // test above needs a missing limit.
                if (loLimit.HasValue && hiLimit.HasValue && ((numberValue > hiLimit) || (numberValue <= loLimit)))
                {
                    ret = false;
                    message = string.Format(Properties.Resources.ErrMessage1, numberValue, teUnit, teName, loLimit, hiLimit);

                    if (isShowMsgbox)
                    {
                        System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }

            // ErrorText is written on every non-empty path, so a passing value clears an earlier
            // error.
            te.ErrorText = message;

            return ret;
        }

        /// <summary>
        /// Same flow and messages as ValidateTextEditWithLimits, but the upper bound is exclusive
        /// too. Empty text returns true with the empty message in ErrorText.
        /// </summary>
        public virtual bool ValidateTextEditWithHardLimits(TextEdit te, string teName, string teUnit, double? loLimit, double? hiLimit, bool isShowMsgbox)
        {
            var ret = true;
            double numberValue;
            var message = string.Empty;

            if (string.IsNullOrEmpty(te.Text))
            {
                message = Properties.Resources.ErrMessage5;
                te.ErrorText = message;
                return true;
            }

            ret = double.TryParse(te.Text, out numberValue);

            if (!ret)
            {
                message = Properties.Resources.InvalidCaracters;
            }
            else
            {
                // A lone lower limit is exclusive here, as in the WithLimits variant.
                if ((!hiLimit.HasValue) && (loLimit.HasValue) && (numberValue <= loLimit))
                {
                    ret = false;
                    message = string.Format(Properties.Resources.ErrMessage2, numberValue, teUnit, teName, loLimit);

                    if (isShowMsgbox)
                    {
                        System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }

                // Hard limits are exclusive at both ends. Example with lo 0 and hi 4: both 0 and 4
                // fail.
                if ((!loLimit.HasValue) && (hiLimit.HasValue) && (numberValue >= hiLimit))
                {
                    ret = false;
                    message = string.Format(Properties.Resources.ErrMessage29);

                    if (isShowMsgbox)
                    {
                        System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }

                // The two-sided test rejects both ends. For example, with lo 0.75 and hi 1.25,
                // 0.75 and 1.25 both fail, while 1.0 passes.
                if (loLimit.HasValue && hiLimit.HasValue && ((numberValue >= hiLimit) || (numberValue <= loLimit)))
                {
                    ret = false;
                    message = string.Format(Properties.Resources.ErrMessage1, numberValue, teUnit, teName, loLimit, hiLimit);

                    if (isShowMsgbox)
                    {
                        System.Windows.Forms.MessageBox.Show(message, Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }

            // The last failing message, or empty on a pass, ends up in ErrorText.
            te.ErrorText = message;

            return ret;
        }

        /// <summary>
        /// Returns ValidateTextEdit's result, so empty text is an error here. The field is named by
        /// the tube label without its trailing colon.
        /// </summary>
        public virtual bool ValidateMeterTubeDiameter(TextEdit te, ValidationMode vm, bool showMessage)
        {
            // The minimum tube diameter is 0.1 in internal length units, converted to the current
            // unit. There is no upper limit here.
            double? minTubeDiameter = Units.ConvertFromInt(Units.CategoryLength, 0.1);

            // TrimEnd removes every trailing colon. For example, "Diameter:" becomes "Diameter".
            var lblString = std_GroupType3.lblMTDiameter.Text.TrimEnd(new char[] { ':' });

            // With only a lower limit, the strict one-sided test decides: a value equal to the
            // converted 0.1 passes, and anything below it fails.
            var ret = ValidateTextEdit(te, lblString, Units.GetCurrentUnit(Units.CategoryLength).ShortName, minTubeDiameter, null, showMessage);

            return ret;
        }

        /// <summary>
        /// The base check accepts everything. A derived block can override it and call
        /// ValidateMeterTubeDiameterWarningsBase.
        /// </summary>
        public virtual bool ValidateMeterTubeDiameterWarnings(TextEdit te, ValidationMode vm)
        {
            return true;
        }

        /// <summary>
        /// Works from the flags returned by pe.ValidateTubeDim, not from the editor text, which is
        /// only tested for emptiness. Errors rerun ValidateTextEdit with the element's error
        /// limits, so the editor shows a range message and a box. Warnings ask OK or Cancel, and
        /// Cancel returns false.
        /// </summary>
        public bool ValidateMeterTubeDiameterWarningsBase(TextEdit te, ValidationMode vm)
        {
            var pe = page.Owner.State.PrimaryElement;
            // vr is a flag set. Each test below masks one or two of its bits.
            var vr = pe.ValidateTubeDim();
            var u = Units.GetCurrentUnit(Units.CategoryLength);
            var m = string.Empty;

            var lblString = std_GroupType3.lblMTDiameter.Text.TrimEnd(new char[] { ':' });

            // Empty text counts as valid here but leaves the empty message in ErrorText.
            if (string.IsNullOrEmpty(te.Text))
            {
                m = Properties.Resources.ErrMessage5;
                te.ErrorText = m;
                return true;
            }

            // ValidationMode is a set of flags: ErrorsAndWarningsCheck (3) runs both sections and
            // None runs neither.
            if ((vm & ValidationMode.OnlyErrorsCheck) != 0)
            {
                var min = pe.UserMeterDiameterMinimumError;
                var max = pe.UserMeterDiameterMaximumError;

                // The first matching error writes its message into the editor and stops. The order
                // decides which message is shown.
                if ((vr & PrimaryElement.ValidationResult.ErrorTubeDimTooSmall) != 0)
                {
                    // The element's error minimum and maximum become the range that
                    // ValidateTextEdit reports in the editor and in a message box.
                    ValidateTextEdit(te, lblString, Units.GetCurrentUnit(Units.CategoryLength).ShortName, min, max, true);
                    return false;
                }

                if ((vr & PrimaryElement.ValidationResult.TubeDimLess0) != 0 ||
                    (vr & PrimaryElement.ValidationResult.BetaGreater1) != 0)
                {
                    // Only the error minimum is passed, so the lower-limit message is the one
                    // used.
                    ValidateTextEdit(te, lblString, Units.GetCurrentUnit(Units.CategoryLength).ShortName, min, null, true);
                    return false;
                }

                if ((vr & PrimaryElement.ValidationResult.ErrorTubeDimTooLarge) != 0)
                {
                    // Only the error maximum is passed, so the upper-limit message is the one
                    // used.
                    ValidateTextEdit(te, lblString, Units.GetCurrentUnit(Units.CategoryLength).ShortName, null, max, true);
                    return false;
                }
            }

            if ((vm & ValidationMode.OnlyWarningsCheck) != 0)
            {
                bool needShowMessageBox = true;

                lblString = std_GroupType3.lblMTDiameter.Text.TrimEnd(new char[] { ':' });

                var minValue = pe.UserMeterDiameterMinimum;
                var maxValue = pe.UserMeterDiameterMaximum;

                // Once the user accepts the "too low" warning, the NPS warnings are skipped, so
                // only one box appears.
                if ((vr & PrimaryElement.ValidationResult.WarnTubeDimOutOfRange) != 0)
                {
                    // The message names both the warning minimum and the warning maximum of the
                    // tube diameter.
                    m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage20, pe.UserTubeDiameter, u.ShortName, lblString, pe.UserMeterDiameterMinimum, pe.UserMeterDiameterMaximum);

                    if (MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return false;
                    }
                    else
                    {
                        needShowMessageBox = false;
                    }
                }

                if (needShowMessageBox && (vr & PrimaryElement.ValidationResult.WarnTubeDimTooSmall) != 0)
                {
                    // Names only the warning minimum. OK falls through to the too-large test.
                    m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage21, pe.UserTubeDiameter, u.ShortName, lblString, pe.UserMeterDiameterMinimum);

                    if (MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return false;
                    }
                }

                if (needShowMessageBox && (vr & PrimaryElement.ValidationResult.WarnTubeDimTooLarge) != 0)
                {
                    // Names only the warning maximum. Cancel returns false, and OK reaches the
                    // final true.
                    m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage22, pe.UserTubeDiameter, u.ShortName, lblString, pe.UserMeterDiameterMaximum);

                    if (MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Chooses limits from the tube diameter. While the tube field is error-free, the bore must
        /// lie above the minimum and at most at UserTubeDiameter. Example with UserTubeDiameter 4
        /// and a minimum of 0: 4 passes both passes, 4.1 fails the first, and 0 fails the second.
        /// </summary>
        public virtual bool ValidateOrificeDiameter(TextEdit te, ValidationMode vm, bool showMessage)
        {
            var ret = true;
            var pe = page.Owner.State.PrimaryElement;
            // The default floor is zero converted into the current length unit.
            double? minValue = Units.ConvertFromInt(Units.CategoryLength, 0);

            var lblString = std_GroupType10.lblOrificeDiameter.Text.TrimEnd(new char[] { ':' });

            // The tube diameter is used as the upper bound only while the tube field has no error.
            // Otherwise only the lower bound applies.
            if (std_GroupType3 != null && std_GroupType3.tbMTDiameter.ErrorText == String.Empty)
            {
                if (((pe.Category == 5 && pe.Type == 6) || //Multipoint360 
                     (pe.Category == 2 && pe.Type == 1) || //Quarter Circle
                     (pe.Category == 2 && pe.Type == 6) || //Quarter Circle EN
                     (pe.Category == 2 && pe.Type == 20 && pe.Id == 1) || //Quarter Circle GOST
                     (pe.Category == 2 && pe.Type == 3))	// Nozzle
                   )
                {
                    double userOrificeDiameter;
                    ret = double.TryParse(te.Text, out userOrificeDiameter);
                    // For these element kinds, a bore that parses and is below the tube diameter
                    // is accepted at once, without the minimum check. Otherwise the minimum
                    // becomes UserPeDiameterMinimum.
                    if (ret && (userOrificeDiameter < pe.UserTubeDiameter))
                    {
                        return true;
                    }
                    minValue = pe.UserPeDiameterMinimum;
                }
                // The first pass checks only the upper bound, so an oversized bore gets the
                // upper-limit message. The two-sided pass runs only if that succeeds.
                ret = ValidateTextEditWithLimits(te, lblString, Units.GetCurrentUnit(Units.CategoryLength).ShortName, null, pe.UserTubeDiameter, showMessage);
                if (ret)
                {
                    // The second pass uses the same upper bound with the lower one added, so an
                    // undersized bore gets the two-sided range message.
                    ret = ValidateTextEditWithLimits(te, lblString, Units.GetCurrentUnit(Units.CategoryLength).ShortName, minValue, pe.UserTubeDiameter, showMessage);
                }
            }
            else
            {
                // When the tube diameter has an error there is no upper bound, only the converted
                // zero minimum.
                ret = ValidateTextEditWithLimits(te, lblString, Units.GetCurrentUnit(Units.CategoryLength).ShortName, minValue, null, showMessage);
            }
            return ret;
        }

        /// <summary>
        /// The base accepts everything. A derived block can override it and call
        /// ValidateOrificeDiameterWarningsBase, and the GroupType10 Validated handler refocuses the
        /// editor when it returns false.
        /// </summary>
        public virtual bool ValidateOrificeDiameterWarnings(TextEdit te, ValidationMode vm)
        {
            return true;
        }

        /// <summary>
        /// Works from the flags returned by pe.ValidateOrificeDim, while the editor text is only
        /// tested for emptiness. The error check shows a box and returns false, and the warning
        /// asks OK or Cancel, where Cancel returns false.
        /// </summary>
        public bool ValidateOrificeDiameterWarningsBase(TextEdit te, ValidationMode vm)
        {
            var pe = page.Owner.State.PrimaryElement;
            var vr = pe.ValidateOrificeDim();
            var u = Units.GetCurrentUnit(Units.CategoryLength);
            var m = string.Empty;

            var lblString = std_GroupType10.lblOrificeDiameter.Text.TrimEnd(new char[] { ':' });

            if (string.IsNullOrEmpty(te.Text))
            {
                m = Properties.Resources.ErrMessage5;
                te.ErrorText = m;
                return true;
            }

            // Only OrificeDimTooHigh is an error here, reported as a range from 0 to the tube
            // diameter.
            if ((vm & ValidationMode.OnlyErrorsCheck) != 0)
            {
                if ((vr & PrimaryElement.ValidationResult.ErrorOrificeDimAboveTube) != 0)
                {
                    // The message range is fixed at 0 to the tube diameter, and the field is named
                    // by the resource label, not by the editor's label.
                    m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage1, pe.UserOrificeDiameter, u.ShortName, Properties.Resources.LblOrificeDiameter, 0, pe.UserTubeDiameter);
                    MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }

            if ((vm & ValidationMode.OnlyWarningsCheck) != 0)
            {
                if ((vr & PrimaryElement.ValidationResult.WarnOrificeDimTooSmall) != 0)
                {
                    // The warning names the element's UserPeDiameterMinimum as the lower bound.
                    m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage21, pe.UserOrificeDiameter, u.ShortName, Properties.Resources.LblOrificeDiameter, pe.UserPeDiameterMinimum);

                    if (MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The base returns false. Blocks with a bore combo supply their own check.
        /// </summary>
        public virtual bool ValidateOrificeDiameterCombo(ComboBox cb, bool isShowMsgbox)
        {
            return false;
        }

        /// <summary>
        /// Serves both the tube and the orifice temperature editors, with teName naming the field
        /// in messages. It returns ValidateTextEdit's result, so empty text fails.
        /// </summary>
        public virtual bool ValidateMeterTubeTemperature(TextEdit te, string teName, bool showMessage)
        {
            // Temperature bounds are 14 and 122 in internal units, converted to the current unit.
            // Both ends are inclusive.
            double? minValue = Units.ConvertFromInt(Units.CategoryTemperature, 14);
            double? maxValue = Units.ConvertFromInt(Units.CategoryTemperature, 122);

            return ValidateTextEdit(te, teName, Units.GetCurrentUnit(Units.CategoryTemperature).ShortName, minValue, maxValue, showMessage);
        }

        /// <summary>
        /// A fixed-range check plus bookkeeping for lastWrongText, which
        /// CalibrationFactorTextChanged uses to put rejected text back.
        /// </summary>
        public virtual bool ValidateCalibrationFactor(TextEdit te, Label lbl, bool showMessage)
        {
            // The accepted range is 0.75 to 1.25, both inclusive, with no unit conversion.
            double loLimit = 0.75;
            double hiLimit = 1.25;

            var lblString = lbl.Text.TrimEnd(new char[] { ':' });
            // lastWrongText is cleared before each check. That way the TextChanged handlers only
            // restore text that failed to parse in this pass.
            lastWrongText = "";

            // The unit is empty, so messages show no unit. Example: 1.3 fails with the range
            // message and is not remembered, while "abc" fails with InvalidCaracters and is
            // remembered.
            var ret = ValidateTextEdit(te, lblString, string.Empty, loLimit, hiLimit, showMessage);

            // Only text that failed to parse is remembered. Out-of-range numbers are not.
            if (!ret && te.ErrorText == Properties.Resources.InvalidCaracters)
            {
                lastWrongText = te.Text;
            }

            return ret;
        }

        /// <summary>
        /// Same check as ValidateCalibrationFactor. Its remembered text is restored by
        /// DischargeCoefficientTextChanged.
        /// </summary>
        public virtual bool ValidateDischargeCoefficient(TextEdit te, Label lbl, bool showMessage)
        {
            // Same inclusive range of 0.75 to 1.25 as the calibration factor.
            double loLimit = 0.75;
            double hiLimit = 1.25;

            var lblString = lbl.Text.TrimEnd(new char[] { ':' });
            lastWrongText = "";

            var ret = ValidateTextEdit(te, lblString, string.Empty, loLimit, hiLimit, showMessage);

            // Only a parse failure is remembered, never an out-of-range number.
            if (!ret && te.ErrorText == Properties.Resources.InvalidCaracters)
            {
                lastWrongText = te.Text;
            }

            return ret;
        }

        /// <summary>
        /// Two stages: a hard check against 20 % of the orifice bore, then a 10 % warning that
        /// never changes the result.
        /// </summary>
        public virtual bool ValidateOrificeDrainHole(TextEdit te, Label lbl, bool showMessage)
        {
            var ret = true;

            double loLimitTemp = 0;
            // std_GroupType10 is read without a null check, so a block with a drain hole needs
            // GroupType10.
            double.TryParse(std_GroupType10.tbOrificeDiameter.Text, out loLimitTemp);
            double loLimit = 0;
            // The drain hole limits come from the orifice diameter text: an error above 20 % of
            // the bore, and a warning above 10 %. Example: a bore of 2.0 gives an error above 0.4
            // and a warning above 0.2, so 0.3 only warns. If the orifice text does not parse, the
            // bore counts as 0 and every positive drain hole fails.
            double hiLimit = 0.2 * loLimitTemp;

            var lblString = lbl.Text.TrimEnd(new char[] { ':' });
            lastWrongText = "";

            // isDrainHole is true, so a value exactly at 20 % of the bore is rejected too.
            ret = ValidateTextEdit(te, lblString, string.Empty, loLimit, hiLimit, showMessage, true);

            if (!ret && te.ErrorText == Properties.Resources.InvalidCaracters)
            {
                lastWrongText = te.Text;
            }
            // The warning stage runs only when the hard check passed.
            if (ret)
            {
                loLimit = 0;
                hiLimit = 0.1 * loLimitTemp;

                double drainHoleDiameter = 0;
                // The drain hole text already parsed in the first stage, so this TryParse
                // succeeds.
                double.TryParse(te.Text, out drainHoleDiameter);

                var pe = page.Owner.State.PrimaryElement;
                var u = Units.GetCurrentUnit(Units.CategoryLength);
                var m = string.Empty;

                // Only values strictly above 10 % warn. For example, with a bore of 2.0, a drain
                // hole of 0.2 gives no warning and 0.25 does.
                if (drainHoleDiameter > hiLimit)
                {
                    // ErrMessage20 receives 0 and the 10 % value as its range.
                    m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage20,
                        drainHoleDiameter, u.ShortName, lblString, loLimit, hiLimit);

                    // Cancel only moves focus back to the field. ret stays true, so the value is
                    // kept as valid.
                    if (DialogResult.Cancel == MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        te.Focus();
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The base accepts any input and leaves ErrorText untouched.
        /// </summary>
        public virtual bool ValidateEquivalentOrifice(TextEdit te, Label lbl, bool showMessage)
        {
            return true;
        }

        /// <summary>
        /// Check block validation, that must be valid to flowpage to change.
        /// return true to mark block as valid.
        /// to mark block as invalid return false
        /// </summary>
        /// <returns>true if valid, false if invalid.</returns>
        public virtual bool ValidateBlock()
        {
            //Validate MTD limits
            var pe = page.Owner.State.PrimaryElement;
            // Errors are checked first, in a fixed order. The first one shows a message and blocks
            // the page. Warnings follow, and Cancel on any of them blocks the page as well.
            var vr = pe.Validate();
            // vr is a flag set. Each test masks specific bits, and the first error found returns
            // false.
            var u = Units.GetCurrentUnit(Units.CategoryLength);
            var m = string.Empty;

            // std_GroupType3 is read unguarded, so any block that uses this base check must have
            // GroupType3.
            var lblString = std_GroupType3.lblMTDiameter.Text.TrimEnd(new char[] { ':' });

            var lblStringPE = Properties.Resources.LblOrificeDiameter;
            // Falls back to the resource label when the block has no GroupType10.
            if (std_GroupType10 != null)
            {
                lblStringPE = std_GroupType10.lblOrificeDiameter.Text.TrimEnd(new char[] { ':' });
            }

            if ((vr & PrimaryElement.ValidationResult.ErrorTubeDimTooSmall) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage1, pe.UserTubeDiameter, u.ShortName, lblString, pe.UserMeterDiameterMinimumError, pe.UserMeterDiameterMaximumError);
                MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The tube errors also write the message into the tube editor, so ManageState
                // keeps Next disabled until the field is cleared or changed.
                std_GroupType3.tbMTDiameter.ErrorText = m;
                return false;
            }

            // BetaGreater1 is tested here with the tube errors, so a beta above 1 gets the tube
            // message and never reaches the beta range check below.
            if ((vr & PrimaryElement.ValidationResult.TubeDimLess0) != 0 ||
                (vr & PrimaryElement.ValidationResult.BetaGreater1) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage2, pe.UserTubeDiameter, u.ShortName, lblString, pe.UserMeterDiameterMinimumError);
                MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                std_GroupType3.tbMTDiameter.ErrorText = m;
                return false;
            }

            if ((vr & PrimaryElement.ValidationResult.ErrorTubeDimTooLarge) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage3, pe.UserTubeDiameter, u.ShortName, lblString, pe.UserMeterDiameterMaximumError);
                MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                std_GroupType3.tbMTDiameter.ErrorText = m;
                return false;
            }

            // Orifice and beta errors only show a box. No editor receives the error text.
            if ((vr & PrimaryElement.ValidationResult.ErrorOrificeDimAboveTube) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage1, pe.UserOrificeDiameter, u.ShortName, lblStringPE, 0, pe.UserTubeDiameter);
                MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // BetaLess0 gets its own message before the combined beta range check.
            if ((vr & PrimaryElement.ValidationResult.BetaLess0) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage26, pe.Beta);
                MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (
                ((vr & PrimaryElement.ValidationResult.ErrorBetaTooLarge) != 0) ||
                ((vr & PrimaryElement.ValidationResult.ErrorBetaTooSmall) != 0) ||
                ((vr & PrimaryElement.ValidationResult.BetaGreater1) != 0)
                )
            {
                // ToString("F4") gives four decimals under the current culture before the
                // invariant formatting is applied. For example, 0.5 becomes 0.5000 in a culture
                // with a point separator.
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage24, pe.Beta.ToString("F4"),
                    pe.BetaMinimumError.ToString("F4"), pe.BetaMaximumError.ToString("F4"));
                MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if ((vr & PrimaryElement.ValidationResult.ErrorConstantKOutsideLimits) != 0)
            {
                // The K constant and its error limits are shown with two decimals.
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage4,
                    pe.ConstantK, Properties.Resources.LblConstantK, pe.ConstantKMinimumError.ToString("F2"), pe.ConstantKMaximumError.ToString("F2"));

                //Exception for Turbine K Factor
                if (pe.Category == 1 && pe.Type == 12)
                {
                    // For this element kind the message uses fixed bounds of 0.3 to 1 instead of
                    // the element's own limits.
                    m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage4,
                                      pe.ConstantK, "K value", 0.3, 1d);
                }

                MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            bool needShowMessageBox = true;
            // Diameter warnings are skipped for the element kinds excluded by
            // isNeedShowWarningForNextButton.
            bool needShowWarningDiamMsg = isNeedShowWarningForNextButton();

            lblString = std_GroupType3.lblMTDiameter.Text.TrimEnd(new char[] { ':' });

            if (needShowWarningDiamMsg && (vr & PrimaryElement.ValidationResult.WarnTubeDimOutOfRange) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage20, pe.UserTubeDiameter, u.ShortName, lblString, pe.UserMeterDiameterMinimum, pe.UserMeterDiameterMaximum);
                if (MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
                else
                {
                    needShowMessageBox = false;
                }
            }

            if (needShowWarningDiamMsg && needShowMessageBox && (vr & PrimaryElement.ValidationResult.WarnTubeDimTooSmall) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage21, pe.UserTubeDiameter, u.ShortName, lblString, pe.UserMeterDiameterMinimum);
                if (MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
            }

            if (needShowWarningDiamMsg && needShowMessageBox && (vr & PrimaryElement.ValidationResult.WarnTubeDimTooLarge) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage22, pe.UserTubeDiameter, u.ShortName, lblString, pe.UserMeterDiameterMaximum);
                if (MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
            }

            // This orifice warning does not read needShowMessageBox, so it can follow an accepted
            // tube warning.
            if (needShowWarningDiamMsg && (vr & PrimaryElement.ValidationResult.WarnOrificeDimTooSmall) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage21, pe.UserOrificeDiameter, u.ShortName, Properties.Resources.LblOrificeDiameter, pe.UserPeDiameterMinimum);
                if (MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
            }

            // This beta warning is shown for every element kind, whatever needShowWarningDiamMsg
            // says.
            if ((vr & PrimaryElement.ValidationResult.WarnBetaTooLarge) != 0 ||
                (vr & PrimaryElement.ValidationResult.WarnBetaTooSmall) != 0)
            {
                m = string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage25, pe.Beta.ToString("F4"),
                                  pe.BetaMinimumWarn.ToString("F4"), pe.BetaMaximumWarn.ToString("F4"));
                if (MessageBox.Show(page.Owner, m, Properties.Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
            }

            // Distinct Reynolds numbers are counted, not rows, so three rows with only two
            // distinct numbers still fail.
            if (std_GroupType13 != null)
            {
                // Calibrated elements need at least three different Reynolds numbers.
                if (SystemState.Instance.PrimaryElement.CalibrationData.GetNumberOfUniqueReynoldsNumbers() < 3)
                {
                    MessageBox.Show(page.Owner, Properties.Resources.ErrorCalibratedNeed3UniquePairs, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (std_GroupType17 != null)
            {
                // std_GroupType10 is needed here as well, for the bore text that sets the limit.
                var lblStringDrainHole = std_GroupType17.lblOrificeDrainHole.Text.TrimEnd(new char[] { ':' });
                double loLimitTemp = 0;
                double.TryParse(std_GroupType10.tbOrificeDiameter.Text, out loLimitTemp);

                // The drain hole is checked again with the 20 % limit, and that result decides the
                // block.
                return ValidateTextEdit
                            (
                                std_GroupType17.tbOrificeDrainHole,
                                lblStringDrainHole,
                                string.Empty,
                                0,
                                0.2 * loLimitTemp,
                                true
                            );
            }

            return true;
        }

        /// <summary>
        /// Does nothing in the base. As an internal virtual method, it can be overridden by derived
        /// blocks in the same assembly.
        /// </summary>
        internal virtual void ValidateFields()
        {
        }

        /// <summary>
        /// Manage state of visible controls
        /// </summary>
        protected virtual void ManageState()
            {
            // nextPageState collects all conditions. Several groups only test it while it is still
            // true, but every group still has its Enabled state updated.
            var nextPageState = true;
            // The length unit's Standard decides whether the NPS and schedule combos are shown.
            var u = Units.GetCurrentUnit(Units.CategoryLength);

            if (std_GroupType1 != null)
            {
                // NPS and schedule are shown only for US units, except for one element kind that
                // keeps its own layout.
                if (page.Owner.State.PrimaryElement.Category != 3 || page.Owner.State.PrimaryElement.Type != 3)
                {
                    std_GroupType1.cbNPS.Visible = u.Standard == "US";
                    std_GroupType1.lblNPS.Visible = u.Standard == "US";
                    std_GroupType1.cbPS.Visible = u.Standard == "US";
                    std_GroupType1.lblPS.Visible = u.Standard == "US";
                    // The schedule is enabled only after a size other than "Custom" is chosen.
                    std_GroupType1.cbPS.Enabled = std_GroupType1.cbNPS.SelectedIndex > -1 && std_GroupType1.cbNPS.Text != "Custom";
                }
            }

            if (std_GroupType3 != null)
            {
                // The temperature editor unlocks once a tube diameter is typed. Most later groups
                // use the same non-empty test.
                std_GroupType3.tbMTTemp.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0;
                // The tube diameter and the temperature must both be non-empty and free of errors.
                nextPageState &= std_GroupType3.tbMTDiameter.ErrorText.Length == 0 && std_GroupType3.tbMTDiameter.Text.Length > 0;
                nextPageState &= std_GroupType3.tbMTTemp.ErrorText.Length == 0 && std_GroupType3.tbMTTemp.Text.Length > 0;
            }

            if (std_GroupType4 != null)
            {
                if (std_GroupType3 != null)
                {
                    // The sensor size can be picked only after a tube diameter is entered.
                    std_GroupType4.cbSensorSize.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0;
                }

                if (nextPageState)
                {
                    nextPageState &= std_GroupType4.cbSensorSize.SelectedIndex >= 0;
                }
            }

            if (std_GroupType5 != null)
            {
                if (std_GroupType3 != null)
                {
                    std_GroupType5.cbMTMatl.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0;
                }

                if (nextPageState)
                {
                    nextPageState &= std_GroupType5.cbMTMatl.SelectedIndex >= 0;
                }
            }

            // These virtual hooks run between the tube material and bore checks and receive
            // nextPageState by reference. Their base versions can only narrow it, because they use
            // &=.
            LineSizeBehaviour(ref nextPageState);
            OrificeMaterialBehaviour(ref nextPageState);

            if (std_GroupType8 != null)
            {
                if (std_GroupType2 != null && std_GroupType3 != null)
                {
                    std_GroupType8.cbOrificeDiameter.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0;

                    // A disabled bore combo also loses its selection. Its SelectedIndexChanged
                    // handler ignores the resulting -1.
                    if (!std_GroupType8.cbOrificeDiameter.Enabled)
                    {
                        std_GroupType8.cbOrificeDiameter.SelectedIndex = -1;
                    }
                }

                // The bore editor follows the combo's Enabled state.
                std_GroupType8.tbOrificeDiameter.Enabled = std_GroupType8.cbOrificeDiameter.Enabled;

                if (nextPageState)
                {
                    nextPageState &= std_GroupType8.tbOrificeDiameter.Text.Length > 0 && std_GroupType8.tbOrificeDiameter.ErrorText.Length == 0;
                }
            }

            CalibrationFactorOrKValueBehaviour(ref nextPageState);

            if (std_GroupType10 != null)
            {
                if (std_GroupType3 != null)
                {
                    std_GroupType10.tbOrificeDiameter.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0;
                    std_GroupType10.tbOrificeTemp.Enabled = std_GroupType10.tbOrificeDiameter.Text.Length > 0 && std_GroupType10.tbOrificeDiameter.Enabled;

                    // std_GroupType7 is read unguarded here, so GroupType10 with GroupType3
                    // requires GroupType7. This branch only ever enables the orifice material
                    // combo, never disables it.
                    if (std_GroupType10.tbOrificeTemp.Enabled && !std_GroupType7.cbOrificeMatl.Enabled)
                    {
                        std_GroupType7.cbOrificeMatl.Enabled = std_GroupType10.tbOrificeDiameter.Enabled && std_GroupType10.tbOrificeDiameter.Text.Length > 0;
                    }
                }

                if (nextPageState)
                {
                    nextPageState &= std_GroupType10.tbOrificeDiameter.ErrorText.Length == 0 && std_GroupType10.tbOrificeDiameter.Text.Length > 0;
                    nextPageState &= std_GroupType10.tbOrificeTemp.ErrorText.Length == 0 && std_GroupType10.tbOrificeTemp.Text.Length > 0;
                }
            }

            if (std_GroupType11 != null)
            {
                // Only the colour changes. The JT editor stays enabled whether or not the box is
                // checked.
                var color = std_GroupType11.chbUseJT.Checked ? Color.Black : Color.Gray;
                std_GroupType11.tbJTCoeff.ForeColor = color;
                std_GroupType11.lblJTUnit.ForeColor = color;
                std_GroupType11.lblJtNominal.ForeColor = color;

                // JT can be toggled only once an orifice diameter is entered, and only on blocks
                // with GroupType10.
                std_GroupType11.chbUseJT.Enabled = std_GroupType10 != null && std_GroupType10.tbOrificeDiameter.Text.Length > 0;
            }

            if (std_GroupType13 != null)
            {
                // Fewer than three calibration rows blocks Next and marks the page incomplete.
                if (SystemState.Instance.PrimaryElement.CalibrationData.ActualSize < 3)
                {
                    nextPageState = false;
                    SystemState.Instance.AppState.SetToIncomplete();
                }

                foreach (var item in SystemState.Instance.PrimaryElement.CalibrationData.Data)
                {
                    // Any column error in any row blocks Next.
                    if (item.GetColumnError("NullablePipeReynoldsNumber") != string.Empty) nextPageState = false;
                    if (item.GetColumnError("NullableFlowCoefficient") != string.Empty) nextPageState = false;

                    // A row must have both values or neither. A half-filled row blocks Next.
                    if ((item.NullableFlowCoefficient == null && item.NullablePipeReynoldsNumber == null)
                        || (item.NullableFlowCoefficient != null && item.NullablePipeReynoldsNumber != null)
                        )
                    {
                        continue;
                    }

                    nextPageState = false;
                }
            }

            if (std_GroupType14 != null)
            {
                // GroupType14, GroupType15, GroupType16 and GroupType17 each read std_GroupType10
                // unguarded and unlock only for an error-free orifice diameter.
                std_GroupType14.tbPipeRoughness.Enabled = std_GroupType10.tbOrificeDiameter.Text.Length > 0 && std_GroupType10.tbOrificeDiameter.ErrorText.Length == 0;

                if (nextPageState)
                {
                    nextPageState &= std_GroupType14.tbPipeRoughness.Text.Length > 0 && std_GroupType14.tbPipeRoughness.ErrorText.Length == 0;
                }
            }

            if (std_GroupType15 != null)
            {
                std_GroupType15.tbInitialRadius.Enabled = std_GroupType10.tbOrificeDiameter.Text.Length > 0 && std_GroupType10.tbOrificeDiameter.ErrorText.Length == 0;

                if (nextPageState)
                {
                    nextPageState &= std_GroupType15.tbInitialRadius.Text.Length > 0 && std_GroupType15.tbInitialRadius.ErrorText.Length == 0;
                }
            }

            if (std_GroupType16 != null)
            {
                std_GroupType16.tbIntercontrolInterval.Enabled = std_GroupType10.tbOrificeDiameter.Text.Length > 0 && std_GroupType10.tbOrificeDiameter.ErrorText.Length == 0;

                if (nextPageState)
                {
                    nextPageState &= std_GroupType16.tbIntercontrolInterval.Text.Length > 0 && std_GroupType16.tbIntercontrolInterval.ErrorText.Length == 0;
                }
            }

            if (std_GroupType17 != null)
            {
                std_GroupType17.tbOrificeDrainHole.Enabled = (std_GroupType10.tbOrificeDiameter.Text.Length > 0) && (std_GroupType10.tbOrificeDiameter.ErrorText.Length == 0);

                if (nextPageState)
                {
                    nextPageState &= std_GroupType17.tbOrificeDrainHole.Text.Length > 0 && std_GroupType17.tbOrificeDrainHole.ErrorText.Length == 0;
                }
            }

            if (std_GroupType18 != null)
            {
                // Reads std_GroupType3 unguarded, and unlocks for an error-free tube diameter.
                std_GroupType18.tbEquivalentOrificeBore.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0 && std_GroupType3.tbMTDiameter.ErrorText.Length == 0;

                if (nextPageState)
                {
                    nextPageState &= std_GroupType18.tbEquivalentOrificeBore.Text.Length > 0 && std_GroupType18.tbEquivalentOrificeBore.ErrorText.Length == 0;
                }
            }

            // Next is set here and again at the end, because GroupType19, GroupType20 and the
            // discharge coefficient can still change the result.
            page.nextBtn.Enabled = nextPageState;

            if (std_GroupType19 != null)
            {
                // Reads std_GroupType20 and std_GroupType9 directly, so both must exist whenever
                // std_GroupType19 does.
                if (std_GroupType20.cbNPS.SelectedIndex == -1 || std_GroupType20.cbPS.SelectedIndex == -1)
                {
                    std_GroupType19.cbStandardBeta.SelectedIndex = -1;
                    std_GroupType19.cbStandardBeta.Enabled = false;
                    std_GroupType20.cbPS.Enabled = false;
                    // This runs after CalibrationFactorOrKValueBehaviour, so a missing size or
                    // schedule disables the calibration factor whatever that method set.
                    std_GroupType9.tbCalibrationFactor.Enabled = false;
                }
                else
                {
                    std_GroupType19.cbStandardBeta.Enabled = true;
                }

                if (nextPageState)
                {
                    nextPageState &= std_GroupType19.tbEquivalentOrificeBore.Text.Length > 0 && std_GroupType19.tbEquivalentOrificeBore.ErrorText.Length == 0;
                }
            }

            // Applies when the element Type is 3, whatever its Category.
            if (std_GroupType20 != null && page.Owner.State.PrimaryElement.Type == 3)
            {
                // The schedule is enabled only for a chosen size whose XMLEnumeration is non-zero.
                std_GroupType20.cbPS.Enabled = std_GroupType20.cbNPS.SelectedIndex > -1 && (std_GroupType20.cbNPS.SelectedItem != null && ((Velledex.EA.Entities.LineSizeInfo)std_GroupType20.cbNPS.SelectedItem).XMLEnumeration != 0);

                if (std_GroupType20.cbPS.SelectedIndex == -1 || std_GroupType20.cbNPS.SelectedIndex == -1)
                {
                    // A size with XMLEnumeration 0 has no schedule, so the tube diameter is typed
                    // by hand.
                    if (std_GroupType20.cbNPS.SelectedItem != null && ((Velledex.EA.Entities.LineSizeInfo)std_GroupType20.cbNPS.SelectedItem).XMLEnumeration == 0)
                    {
                        std_GroupType3.tbMTDiameter.Enabled = true;

                        if (std_GroupType3.tbMTDiameter.Text.Length > 0)
                        {
                            std_GroupType5.cbMTMatl.Enabled = true;
                        }
                    }
                    else
                    {
                        std_GroupType3.tbMTDiameter.Enabled = false;
                        std_GroupType5.cbMTMatl.Enabled = false;
                    }

                    // Whenever size or schedule is missing, the orifice material is disabled.
                    // OrificeMaterialBehaviour ran earlier, so this setting wins.
                    std_GroupType7.cbOrificeMatl.Enabled = false;
                }
            }

            DischargeCoefficientBehaviour(ref nextPageState);

            // The final write overwrites the earlier one with the result that includes GroupType19
            // and the discharge coefficient.
            page.nextBtn.Enabled = nextPageState;
        }

        /// <summary>
        /// The first matching case sets Enabled: a chosen beta, else a typed tube diameter and
        /// bore, else a picked sensor size, else a typed orifice diameter. Without any of these
        /// groups, Enabled keeps its previous value.
        /// </summary>
        protected virtual void OrificeMaterialBehaviour(ref bool nextPageState)
        {
            if (std_GroupType7 != null)
            {
                if (std_GroupType6 != null)
                {
                    std_GroupType7.cbOrificeMatl.Enabled = std_GroupType6.cbBeta.SelectedIndex > -1 && std_GroupType6.cbBeta.Enabled;
                }
                else if (std_GroupType2 != null && std_GroupType3 != null && std_GroupType8 != null)
                {
                    std_GroupType7.cbOrificeMatl.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0 && std_GroupType8.tbOrificeDiameter.Text.Length > 0;
                }
                else if (std_GroupType4 != null)
                {
                    std_GroupType7.cbOrificeMatl.Enabled = std_GroupType4.cbSensorSize.SelectedIndex > -1;
                }
                else if (std_GroupType10 != null)
                {
                    std_GroupType7.cbOrificeMatl.Enabled = std_GroupType10.tbOrificeDiameter.Enabled && std_GroupType10.tbOrificeDiameter.Text.Length > 0;
                }

                if (nextPageState)
                {
                    nextPageState &= std_GroupType7.cbOrificeMatl.SelectedIndex >= 0;
                }
            }
        }

        /// <summary>
        /// Forms a chain: a typed tube diameter enables the element size, and a picked size enables
        /// beta. Next needs both selections.
        /// </summary>
        protected virtual void LineSizeBehaviour(ref bool nextPageState)
        {
            if (std_GroupType6 != null)
            {
                if (std_GroupType3 != null)
                {
                    std_GroupType6.cbElemSize.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0;
                }
                std_GroupType6.cbBeta.Enabled = std_GroupType6.cbElemSize.SelectedIndex > -1 && std_GroupType6.cbElemSize.Enabled;

                if (nextPageState)
                {
                    nextPageState &= std_GroupType6.cbElemSize.SelectedIndex >= 0;
                    nextPageState &= std_GroupType6.cbBeta.SelectedIndex >= 0;
                }
            }
        }

        /// <summary>
        /// Sets the calibration factor editor's Enabled from whichever groups exist, and requires a
        /// non-empty, error-free factor for Next.
        /// </summary>
        protected virtual void CalibrationFactorOrKValueBehaviour(ref bool nextPageState)
        {
            if (std_GroupType9 != null)
            {
                // These checks run in order and each one overwrites the last. The last group that
                // applies decides, and GroupType10 takes precedence.
                if (std_GroupType6 != null)
                {
                    std_GroupType9.tbCalibrationFactor.Enabled = std_GroupType6.cbBeta.SelectedIndex > -1;
                }

                if (std_GroupType7 != null && std_GroupType4 != null)
                {
                    std_GroupType9.tbCalibrationFactor.Enabled = std_GroupType4.cbSensorSize.Enabled && std_GroupType4.cbSensorSize.SelectedIndex > -1;
                }

                if (std_GroupType8 != null)
                {
                    std_GroupType9.tbCalibrationFactor.Enabled = std_GroupType8.tbOrificeDiameter.Enabled && std_GroupType8.tbOrificeDiameter.Text.Length > 0;
                }

                if (std_GroupType10 != null)
                {
                    // Reads std_GroupType3 unguarded whenever GroupType10 exists.
                    std_GroupType9.tbCalibrationFactor.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0 && std_GroupType10.tbOrificeDiameter.Text.Length > 0;
                }

                if (nextPageState)
                {
                    nextPageState &= std_GroupType9.tbCalibrationFactor.ErrorText.Length == 0 && std_GroupType9.tbCalibrationFactor.Text.Length > 0;
                }
            }
        }

        /// <summary>
        /// Sets the discharge coefficient editor's Enabled from the bore groups, and requires a
        /// non-empty, error-free coefficient for Next.
        /// </summary>
        protected virtual void DischargeCoefficientBehaviour(ref bool nextPageState)
        {
            if (std_GroupType21 != null)
            {
                // As with the calibration factor, the GroupType10 rule overrides the GroupType8
                // one when both exist.
                if (std_GroupType8 != null)
                {
                    std_GroupType21.tbDischargeCoeff.Enabled = std_GroupType8.tbOrificeDiameter.Enabled && std_GroupType8.tbOrificeDiameter.Text.Length > 0;
                }

                if (std_GroupType10 != null)
                {
                    // Reads std_GroupType3 unguarded whenever GroupType10 exists.
                    std_GroupType21.tbDischargeCoeff.Enabled = std_GroupType3.tbMTDiameter.Text.Length > 0 && std_GroupType10.tbOrificeDiameter.Text.Length > 0;
                }

                if (nextPageState)
                {
                    nextPageState &= std_GroupType21.tbDischargeCoeff.ErrorText.Length == 0 && std_GroupType21.tbDischargeCoeff.Text.Length > 0;
                }
            }
        }

        /// <summary>
        /// Shows the JT controls only when JouleThomson.IsApplicableToFluid accepts the state's
        /// fluid. It updates page.blockJT and page.blockGOST with the same visibility.
        /// </summary>
        private void UpdateJTBlock()
        {
            if (std_GroupType11 != null)
            {
                var b = JouleThomson.IsApplicableToFluid(page.Owner.State.Fluid);
                if (b)
                {
                    // The Changed flag is saved and restored, so recalculating the coefficient
                    // does not mark the element as edited.
                    var old = SystemState.Instance.PrimaryElement.Changed;

                    // The coefficient is calculated first, then the check box mirrors
                    // JouleThomsonSpecified.
                    page.Owner.State.CalculateJouleThomsonCoefficient();

                    std_GroupType11.chbUseJT.Checked = SystemState.Instance.PrimaryElement.JouleThomsonSpecified;

                    SystemState.Instance.PrimaryElement.Changed = old;
                }
                else
                {
                    std_GroupType11.chbUseJT.Checked = false;

                    // The JT flag is cleared only on a complete page, and the state is then set
                    // back to Complete.
                    if (page.Owner.State.AppState.GetCurrentState() == AppState.AppMode.Complete)
                    {
                        SystemState.Instance.PrimaryElement.JouleThomsonSpecified = false;

                        page.Owner.State.AppState.SetState(AppState.AppMode.Complete);
                    }
                }

                std_GroupType11.chbUseJT.Visible = b;
                std_GroupType11.lblJTUnit.Visible = b;
                std_GroupType11.lblUseJT.Visible = b;
                std_GroupType11.tbJTCoeff.Visible = b;
                std_GroupType11.lblJtNominal.Visible = b;

                // Both page blocks get the same visibility, whichever block this one is.
                page.blockJT.SetGroupBox4Visibility(b);
                page.blockGOST.SetGroupBox4Visibility(b);
            }
        }

        /// <summary>
        /// Reset block to initial state.
        /// </summary>
        public virtual void ResetBlock()
        {
            // The size and schedule selections are cleared, and both combos return to the tab
            // order.
            if (std_GroupType1 !=null)
            {
                std_GroupType1.cbNPS.SelectedIndex = -1;
                std_GroupType1.cbPS.SelectedIndex = -1;
                std_GroupType1.cbNPS.TabStop = true;
                std_GroupType1.cbPS.TabStop = true;
            }

            if (std_GroupType3 != null)
            {
                std_GroupType3.tbMTDiameter.TabStop = true;
            }

            if (std_GroupType2 != null)
            {
                std_GroupType2.cbLineSize.SelectedIndex = -1;
                // PipeLineSize 0 is the value that UpdatePresentation maps back to no selection.
                page.Owner.State.PrimaryElement.PipeLineSize = 0;
            }

            if (std_GroupType3 != null)
            {
                if (std_GroupType3.tbMTDiameter.ErrorText != "")
                {
                    if (std_GroupType3.tbMTDiameter.Text == string.Empty)
                        std_GroupType3.tbMTDiameter.ErrorText = "";

                    std_GroupType3.tbMTDiameter.Text = string.Empty;
                }

                std_GroupType3.tbMTDiameter.ErrorText = string.Empty;
                // Restores a tube diameter binding that a failed Validating removed.
                if (std_GroupType3.tbMTDiameter.DataBindings.Count == 0)
                {
                    std_GroupType3.tbMTDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserTubeDiameter", true);
                }

                if (std_GroupType3.tbMTTemp.ErrorText != "")
                {
                    std_GroupType3.tbMTTemp.ErrorText = "";
                }

                // Restores a temperature binding that a failed Validating removed.
                if (std_GroupType3.tbMTTemp.DataBindings.Count == 0)
                {
                    std_GroupType3.tbMTTemp.DataBindings.Add("EditValue", page.PEBS, "NullableUserTubeTemperature", true);
                }
            }

            if (std_GroupType4 != null)
            {
                // This -1 does not reach SensorSizeChanged, which listens to
                // SelectionChangeCommitted.
                std_GroupType4.cbSensorSize.SelectedIndex = -1;
            }

            if (std_GroupType5 != null)
            {
                // The lists of the element in state: a block shown again keeps those it was last
                // filled with, which may be another element's or none.
                std_GroupType5.cbMTMatl.Items.Clear();
                for (var i = 0; i < page.Owner.State.PrimaryElement.AllTubeMaterials.Count; i++)
                {
                    std_GroupType5.cbMTMatl.Items.Add(page.Owner.State.PrimaryElement.AllTubeMaterials[i].Name);
                }
                // The default materials are the first items that start with these strings. If none
                // matches, the material name becomes empty.
                std_GroupType5.cbMTMatl.SelectedIndex = std_GroupType5.cbMTMatl.FindString("Carbon");
                // The ?? covers the null SelectedItem that index -1 gives when no name starts with
                // the search text.
                page.Owner.State.PrimaryElement.TubeMaterialName = (string)std_GroupType5.cbMTMatl.SelectedItem ?? string.Empty;
            }

            if (std_GroupType6 != null)
            {
                std_GroupType6.cbElemSize.SelectedIndex = -1;
                std_GroupType6.cbBeta.SelectedIndex = -1;
            }

            if (std_GroupType7 != null)
            {
                std_GroupType7.cbOrificeMatl.Items.Clear();
                for (var i = 0; i < page.Owner.State.PrimaryElement.AllPeMaterials.Count; i++)
                {
                    std_GroupType7.cbOrificeMatl.Items.Add(page.Owner.State.PrimaryElement.AllPeMaterials[i].Name);
                }
                // FindString is a case-insensitive prefix search, and the first item that matches
                // is selected.
                std_GroupType7.cbOrificeMatl.SelectedIndex = std_GroupType7.cbOrificeMatl.FindString("316");
                page.Owner.State.PrimaryElement.OrificeMaterialName = (string)std_GroupType7.cbOrificeMatl.SelectedItem ?? string.Empty;
            }

            if (std_GroupType8 != null)
            {
                std_GroupType8.cbOrificeDiameter.SelectedIndex = -1;
                // After clearing the selection, a null SelectedValue resets the orifice diameter
                // to 0.
                if (std_GroupType8.cbOrificeDiameter.SelectedValue == null)
                {
                    // The orifice diameter becomes 0, not null.
                    page.Owner.State.PrimaryElement.UserOrificeDiameter = 0;
                }
                else
                {
                    page.Owner.State.PrimaryElement.UserOrificeDiameter = (double)((LineSizeInfo)std_GroupType8.cbOrificeDiameter.SelectedValue).UserValue;
                }
            }

            if (std_GroupType9 != null)
            {
                std_GroupType9.tbCalibrationFactor.ErrorText = string.Empty;
            }

            // The orifice temperature is reset to the tube temperature.
            page.Owner.State.PrimaryElement.SystemOrificeTemperature = page.Owner.State.PrimaryElement.SystemTubeTemperature;

            if (std_GroupType10 != null)
            {
                // Orifice errors are cleared and any binding removed by a failed check is
                // restored.
                std_GroupType10.tbOrificeDiameter.ErrorText = string.Empty;
                std_GroupType10.tbOrificeTemp.ErrorText = string.Empty;

                if (std_GroupType10.tbOrificeDiameter.DataBindings.Count == 0)
                {
                    std_GroupType10.tbOrificeDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserOrificeDiameter", true);
                }

                if (std_GroupType10.tbOrificeTemp.DataBindings.Count == 0)
                {
                    std_GroupType10.tbOrificeTemp.DataBindings.Add("EditValue", page.PEBS, "UserOrificeTemperature");
                }
            }

            if (std_GroupType11 != null)
            {
                // UpdateJTBlock may check the box from JouleThomsonSpecified. The next line
                // unchecks it regardless.
                UpdateJTBlock();
                std_GroupType11.chbUseJT.Checked = false;
            }

            if (std_GroupType14 != null)
            {
                if (std_GroupType14.tbPipeRoughness.DataBindings.Count == 0)
                {
                    std_GroupType14.tbPipeRoughness.DataBindings.Add("EditValue", page.PEBS, "NullableUserPipeRoughness", true);
                }

                std_GroupType14.tbPipeRoughness.ErrorText = null;
            }

            if (std_GroupType15 != null)
            {
                if (std_GroupType15.tbInitialRadius.DataBindings.Count == 0)
                {
                    std_GroupType15.tbInitialRadius.DataBindings.Add("EditValue", page.PEBS, "NullableUserInitialRadius", true);
                }

                std_GroupType15.tbInitialRadius.ErrorText = null;
            }

            if (std_GroupType16 != null)
            {
                if (std_GroupType16.tbIntercontrolInterval.DataBindings.Count == 0)
                {
                    std_GroupType16.tbIntercontrolInterval.DataBindings.Add("EditValue", page.PEBS, "NullableIntercontrolInterval", true);
                }

                std_GroupType16.tbIntercontrolInterval.ErrorText = null;
            }

            if (std_GroupType17 != null)
            {
                std_GroupType17.tbOrificeDrainHole.ErrorText = string.Empty;
                // The drain hole is emptied to null, unlike the GroupType8 orifice diameter, which
                // is set to 0.
                page.Owner.State.PrimaryElement.NullableUserDrainHoleDiameter = null;
            }

            if (std_GroupType18 != null)
            {
                std_GroupType18.tbEquivalentOrificeBore.ErrorText = string.Empty;
                // Clears the bore that is shared with the other orifice diameter editors.
                page.Owner.State.PrimaryElement.NullableUserOrificeDiameter = null;
            }

            if (std_GroupType19 != null)
            {
                std_GroupType19.tbEquivalentOrificeBore.ErrorText = string.Empty;
                // Same shared bore as GroupType18, so either group empties it.
                page.Owner.State.PrimaryElement.NullableUserOrificeDiameter = null;
            }

            if (std_GroupType20 != null)
            {
                // The second size and schedule pair is cleared and returns to the tab order.
                std_GroupType20.cbNPS.SelectedIndex = -1;
                std_GroupType20.cbPS.SelectedIndex = -1;
                std_GroupType20.cbNPS.TabStop = true;
                std_GroupType20.cbPS.TabStop = true;
            }

            if (std_GroupType21 != null)
            {
                std_GroupType21.tbDischargeCoeff.ErrorText = string.Empty;
            }

            // Runs last so that Enabled states and the Next button reflect the cleared values.
            ManageState();
        }

        /// <summary>
        /// Updates values on the page controls.
        /// </summary>
        public virtual void UpdatePresentation()
        {
            // Does nothing while SensorSizeChanged has ignoreUpdatePresentation set.
            if (ignoreUpdatePresentation) return;

            // The Changed flag is saved and restored, so refreshing the controls does not count as
            // an edit.
            var changed = page.Owner.State.PrimaryElement.Changed;

            if (std_GroupType1 != null)
            {
                // The NPS and schedule selection is always cleared here and is not restored from
                // the element.
                std_GroupType1.cbPS.SelectedIndex = -1;
                std_GroupType1.cbPS.Enabled = true;
                std_GroupType1.cbNPS.SelectedIndex = -1;
            }

            if (std_GroupType2 != null)
            {
                try
                {
                    // PipeLineSize 0 maps to -1, which means no selection. Out-of-range values are
                    // ignored and keep the current selection.
                    std_GroupType2.cbLineSize.SelectedIndex = page.Owner.State.PrimaryElement.PipeLineSize - 1;
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }

            if (std_GroupType3 != null && std_GroupType2 == null)
            {
                // Without a line-size group, the tube editors are enabled here. ManageState may
                // change that afterwards.
                std_GroupType3.tbMTDiameter.Enabled = true;
                std_GroupType3.tbMTTemp.Enabled = true;
            }

            if (std_GroupType4 != null)
            {
                try
                {
                    // Same 1-based mapping: SensorSize 0 clears the selection, and too large a
                    // value is swallowed.
                    std_GroupType4.cbSensorSize.SelectedIndex = page.Owner.State.PrimaryElement.SensorSize - 1;
                }
                catch (ArgumentOutOfRangeException)
                {
                }
            }

            if (std_GroupType5 != null)
            {
                var selectIndex_cbMTMatl = -1;
                std_GroupType5.cbMTMatl.Enabled = true;

                std_GroupType5.cbMTMatl.Items.Clear();
                for (var i = 0; i < page.Owner.State.PrimaryElement.AllTubeMaterials.Count; i++)
                {
                    std_GroupType5.cbMTMatl.Items.Add(page.Owner.State.PrimaryElement.AllTubeMaterials[i].Name);

                    // Exact name match. With no match the index stays -1, and the combo shows no
                    // selection.
                    if (page.Owner.State.PrimaryElement.AllTubeMaterials[i].Name == page.Owner.State.PrimaryElement.TubeMaterialName)
                    {
                        selectIndex_cbMTMatl = i;
                    }
                }
                std_GroupType5.cbMTMatl.SelectedIndex = selectIndex_cbMTMatl;
            }

            if (std_GroupType6 != null)
            {
                // The element size is selected only if the list is long enough.
                if (std_GroupType6.cbElemSize.Items.Count > page.Owner.State.PrimaryElement.OrificeLineSize - 1)
                {
                    std_GroupType6.cbElemSize.SelectedIndex = page.Owner.State.PrimaryElement.OrificeLineSize - 1;
                }
                // For one element kind, a nominal beta beyond the list first calls
                // page.block1595.UpdateBigBeta, and the test below reads Items.Count again
                // afterwards.
                if (SystemState.Instance.PrimaryElement.Category == 3 && SystemState.Instance.PrimaryElement.Type == 2 && SystemState.Instance.PrimaryElement.NominalBetaSize > std_GroupType6.cbBeta.Items.Count)
                    page.block1595.UpdateBigBeta();

                // A nominal beta beyond the list selects the last item. A value of 0 leaves the
                // selection unchanged.
                if (page.Owner.State.PrimaryElement.NominalBetaSize > std_GroupType6.cbBeta.Items.Count)
                {
                    std_GroupType6.cbBeta.SelectedIndex = std_GroupType6.cbBeta.Items.Count - 1;
                }
                else if (page.Owner.State.PrimaryElement.NominalBetaSize != 0)
                {
                    std_GroupType6.cbBeta.SelectedIndex = page.Owner.State.PrimaryElement.NominalBetaSize - 1;
                }
            }

            if (std_GroupType7 != null)
            {
                var selectIndex_cbOrificeMatl = -1;
                std_GroupType7.cbOrificeMatl.Enabled = true;

                std_GroupType7.cbOrificeMatl.Items.Clear();
                for (var i = 0; i < page.Owner.State.PrimaryElement.AllPeMaterials.Count; i++)
                {
                    std_GroupType7.cbOrificeMatl.Items.Add(page.Owner.State.PrimaryElement.AllPeMaterials[i].Name);

                    // Matches with Contains, so a partial name also matches, and the last match
                    // wins.
                    if (page.Owner.State.PrimaryElement.AllPeMaterials[i].Name.Contains(page.Owner.State.PrimaryElement.OrificeMaterialName))
                    {
                        // An empty OrificeMaterialName is contained in every name, so the last
                        // material is selected. A null name makes Contains throw
                        // ArgumentNullException.
                        selectIndex_cbOrificeMatl = i;
                    }
                }

                std_GroupType7.cbOrificeMatl.SelectedIndex = selectIndex_cbOrificeMatl;
            }

            if (std_GroupType11 != null)
            {
                UpdateJTBlock();
            }

            if (std_GroupType20 != null)
            {
                std_GroupType20.cbPS.Enabled = true;
            }

            // Restored before ManageState, so only the control refresh is kept out of Changed.
            page.Owner.State.PrimaryElement.Changed = changed;

            ManageState();
        }

        /// <summary>
        /// ValidateBlock uses it to gate the diameter and orifice warnings. Examples: Category 2
        /// with Type 22 gives true, Category 2 with Type 1 gives false, and Category 3 gives true
        /// for any type.
        /// </summary>
        public bool isNeedShowWarningForNextButton()
        {
            bool ret = true;
            var pe = SystemState.Instance.PrimaryElement;
            // Diameter warnings are off for categories 5 and 4, and for category 2 unless the type
            // is 22.
            if (pe.Category == 5 ||
                pe.Category == 4 ||
                (pe.Category == 2 && pe.Type != 22))
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Finds the first descendant named "group0" and gives it a bold font in its own colour.
        /// Each of its direct children gets black text in a regular font of the same name and size.
        /// </summary>
        protected void SetFontToGroupBox()
        {
            // Styles only the first control named "group0", searched through all descendants. Its
            // children get black regular text.
            var currentControl = Controls.Find("group0", true);
            if (currentControl.Length > 0)
            {
                var label = currentControl[0];
                label.ForeColor = Color.FromArgb(108, 121, 173);
                label.Font = new Font(label.Font.Name, label.Font.Size, FontStyle.Bold);
                foreach (Control cont in label.Controls)
                {
                    cont.ForeColor = Color.Black;
                    // Each child gets a regular font built from the group's font name and size.
                    cont.Font = new Font(label.Font.Name, label.Font.Size, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Clears error texts and restores any bindings removed by failed validation. Values are
        /// left untouched.
        /// </summary>
        public virtual void CleanAfterPeReset()
        {
            // Unlike ResetBlock, this changes no selection or element value and does not call
            // ManageState.
            if (std_GroupType3 != null)
            {
                std_GroupType3.tbMTDiameter.ErrorText = "";
                std_GroupType3.tbMTTemp.ErrorText = "";
                if (std_GroupType3.tbMTDiameter.DataBindings.Count == 0)
                {
                    std_GroupType3.tbMTDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserTubeDiameter", true);
                }
                if (std_GroupType3.tbMTTemp.DataBindings.Count == 0)
                {
                    std_GroupType3.tbMTTemp.DataBindings.Add("EditValue", page.PEBS, "NullableUserTubeTemperature", true);
                }
            }

            // For GroupType8 the binding is restored before the error is cleared.
            if (std_GroupType8 != null)
            {
                if (std_GroupType8.tbOrificeDiameter.DataBindings.Count == 0)
                {
                    std_GroupType8.tbOrificeDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserOrificeDiameter", true);
                }
                std_GroupType8.tbOrificeDiameter.ErrorText = string.Empty;
            }

            if (std_GroupType9 != null)
            {
                std_GroupType9.tbCalibrationFactor.ErrorText = string.Empty;
            }

            if (std_GroupType10 != null)
            {
                // Both orifice errors are cleared, then any binding removed by a failed check is
                // restored.
                std_GroupType10.tbOrificeDiameter.ErrorText = string.Empty;
                std_GroupType10.tbOrificeTemp.ErrorText = string.Empty;

                if (std_GroupType10.tbOrificeDiameter.DataBindings.Count == 0)
                {
                    std_GroupType10.tbOrificeDiameter.DataBindings.Add("EditValue", page.PEBS, "NullableUserOrificeDiameter", true);
                }

                if (std_GroupType10.tbOrificeTemp.DataBindings.Count == 0)
                {
                    std_GroupType10.tbOrificeTemp.DataBindings.Add("EditValue", page.PEBS, "UserOrificeTemperature");
                }
            }

            if (std_GroupType17 != null)
            {
                std_GroupType17.tbOrificeDrainHole.ErrorText = string.Empty;
            }
            if (std_GroupType18 != null)
            {
                std_GroupType18.tbEquivalentOrificeBore.ErrorText = string.Empty;
            }
            if (std_GroupType19 != null)
            {
                std_GroupType19.tbEquivalentOrificeBore.ErrorText = string.Empty;
            }
            if (std_GroupType21 != null)
            {
                std_GroupType21.tbDischargeCoeff.ErrorText = string.Empty;
            }
        }
    }
}
