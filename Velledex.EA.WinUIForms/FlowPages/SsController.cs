/*
 * Builds the text summary shown on the wizard's save-and-send page and saves the configuration to
 * a file. The constructor subscribes to the page manager's page-change and navigation events. When
 * the page named "saveSendPageCtrl" becomes current, UpdatePresentation reads the fluid and
 * primary element from the owner's state and the device singleton, formats them into lines and
 * replaces the items of the page's list boxes. UpdatePeSelection and its Fill helpers share one
 * array and a running index passed by ref, so they must run in the order shown. SaveConfiguration
 * picks or confirms a file name in a save dialog, writes fluid, primary element and device data
 * through a converter, and on success marks fluid and primary element complete.
 */
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.FlowPages
{
    /// <summary>
    /// This class contains the controller methods for the SaveSend page in the flow wizard.
    /// </summary>
    internal class SsController
    {
        #region private fields
        /// <summary>
        /// The page associated with this controller.
        /// </summary>
        private readonly SaveSendPageCtrl page;

        /// <summary>
        /// Text for FileFilter menu for save file dialog.
        /// </summary>
        private readonly string eaFilter = "EA Configuration Files (*.smv)|*.smv";

        #endregion

        #region public properties
        /// <summary>
        /// Initializes a new instance of the <see cref="SsController"/> class.
        /// </summary>
        /// <param name="page">The page this controller interfaces with.</param>
        public SsController(SaveSendPageCtrl page)
        {
            this.page = page;
            // Both handlers filter by page name, so every page change and navigation event reaches
            // this controller but only those naming this page act.
            page.Owner.UIPManager.PageChanged += PageChanged;
            page.Owner.UIPManager.NavEnabledChanged += NavEnabledChanged;
            // The file save button is usable only in test mode; UpdatePresentation never touches
            // it, so this value set once at construction stays in force.
            page.flowSaveBtn.Enabled = SystemState.TestMode;
            // In manufacturing mode the send-to-device option is unchecked and hidden;
            // UpdatePresentation skips its visibility update in that mode, so it stays hidden.
            if (SystemState.ManufacturingMode)
            {
                page.checkBoxSendDev.Checked = false;
                page.checkBoxSendDev.Visible = false;
            }

        }

        #endregion

        #region private methods

        /// <summary>
        /// Called by the UIPage manager when the current page changes.
        /// </summary>
        /// <param name="args">The data to identify the pages.</param>
        private void PageChanged(PageChangedEventArgs args)
        {
            // The target is compared by control name; moving to any other page, or away from this
            // one, does nothing here.
            if (args.To.Equals("saveSendPageCtrl"))
            {
                UpdatePresentation();
            }
        }

        /// <summary>
        /// This method is called whenever this page is selected.
        /// </summary>
        public void UpdatePresentation()
        {
            // The page is re-enabled on every visit, even if NavEnabledChanged disabled it
            // earlier.
            page.Enabled = true;
            if (!SystemState.ManufacturingMode)
            {
                // The send-to-device checkbox shows only while the device is not online.
                page.checkBoxSendDev.Visible = !Device3051SMV.Instance.IsOnline;
            }
            // Snap-on modes always send the flow configuration: the flow checkbox is forced on and
            // hidden. Nothing here reverses these settings for other modes, so they persist on
            // this page if the mode later changes.
            if (SystemState.AppMode == ApplicationMode.SnapOnOnline || SystemState.AppMode == ApplicationMode.SnapOnOffline)
            {
                page.flowSendBtn.Text = @"Send";
                page.checkBoxSendFlow.Visible = false;
                page.checkBoxSendFlow.Checked = true;
                page.DevConfiguration.Visible = false;
            }

            page.csvGenBtn.Visible = SystemState.TestMode;

            Fluid f = page.Owner.State.Fluid;
            // The short names of these current units label every pressure and temperature value
            // below.
            var pu = Units.GetCurrentUnit(Units.UnitCategory.Pressure);
            var tu = Units.GetCurrentUnit(Units.UnitCategory.Temperature);
            bool IsCustom = f.Category == Fluid.Categories.Custom;
            bool IsCustomPreconfigured = f.ID == Fluid.CustomPredef;
            bool IsCustomTable = (f.Category == Fluid.Categories.CustLTable && f.ID == Fluid.NoDetailsTable);
            bool IsHydroCarbon = f.Category == Fluid.Categories.HydroCarbon || f.Category == Fluid.Categories.Refinery || f.Category == Fluid.Categories.LiqHyd;
            bool IsMeasCond = f.Category == Fluid.Categories.MeasCond3;
            // cnt matches the lines written below: a standard fluid gets seven (fluid, nominal and
            // range lines for pressure and temperature, both reference lines), a hydrocarbon five
            // (no reference lines), and a non-preconfigured custom fluid or custom table four (no
            // pressure lines and no reference pressure).
            int cnt = 7;
            if ((IsCustom && !IsCustomPreconfigured) || IsCustomTable)
            {
                cnt = 4;
            }
            else if (IsHydroCarbon)
            {
                cnt = 5;
            }
            string[] fsel = new string[cnt];
            var idx = 0;
            // Pressures go through FormatNullableValue with three decimals, so a missing pressure
            // prints as an empty value; temperatures use the f2 format directly.
            const int fdig = 3;
            // A fluid whose ID is zero or below shows the label with no name.
            fsel[idx++] = "Fluid: " + (f.ID > 0 ? f.Name : "");
            if (!IsCustom && !IsCustomTable)
            {
                fsel[idx++] =
                    $"Nominal Pressure: {FormatNullableValue(f.PressureRange.UserNominal, fdig)} {pu.ShortName}(absolute)";
            }
            fsel[idx++] = $"Nominal Temperature: {f.TemperatureRange.UserNominal:f2} {tu.ShortName}";
            if (!IsCustom && !IsCustomTable)
            {
                fsel[idx++] = $"Pressure Range: {FormatNullableValue(f.PressureRange.UserMinimum, fdig)} to {FormatNullableValue(f.PressureRange.UserMaximum, fdig)} {pu.ShortName}(absolute)";
            }
            fsel[idx++] = $"Temperature Range: {f.TemperatureRange.UserMinimum:f2} to {f.TemperatureRange.UserMaximum:f2} {tu.ShortName}";
            if (IsCustomPreconfigured || (!IsCustom && !IsCustomTable && !IsHydroCarbon))
            {
                fsel[idx++] = $"Reference Pressure: {FormatNullableValue(f.UserReferencePressure, fdig)} {pu.ShortName}(absolute)";
            }
            if (!IsHydroCarbon)
            {
                // The last line is written at idx without advancing it, since nothing follows.
                fsel[idx] = $"Reference Temperature: {f.UserReferenceTemperature:f2} {tu.ShortName}";
            }
            // Clearing before AddRange replaces the lines of the previous visit instead of
            // appending to them.
            page.fluidSelectionBox.Items.Clear();
            page.fluidSelectionBox.Items.AddRange(fsel);

            string[] fp;
            // fp is sized for the property lines that follow: an ordinary fluid reaching the final
            // else gets three (molecular weight, isentropic exponent, reference density), and a
            // hydrocarbon two (molecular weight and isentropic exponent).
            if (f.ID == Fluid.NoDetailsTable || f.ID == Fluid.CustomLiquidT)
            {
                fp = new string[1];
            }
            else if (f.Category == Fluid.Categories.Custom || f.ID == Fluid.CustomPredef)
            {
                fp = new string[2];
            }
            else if (f.Category == Fluid.Categories.HydroCarbon || f.Category == Fluid.Categories.Refinery || f.Category == Fluid.Categories.LiqHyd)
            {
                fp = new string[2];
            }
            else if (f.ID > 0 && f.ID <= 5)
            {
                fp = new string[4];
            }
            else if (IsMeasCond)
            {
                fp = new string[6];
            }
            else
            {
                fp = new string[3];
            }
            var i = 0;
            // Molecular weight and, except for custom fluids, the isentropic exponent open the
            // list; i counts the lines written so the category switch appends after them.
            if (f.ID != Fluid.CustomGasT && f.ID != Fluid.CustomLiquidT && f.Id != Fluid.SteamSubcat)
            {
                fp[i++] = $"Molecular Weight: {f.MolecularWeight:F4}";
                if (f.Category != Fluid.Categories.Custom && f.ID != Fluid.CustomPredef)
                {
                    fp[i++] = $"Isentropic Exponent: {f.IsentropicExponent.Value:F5}";
                }
            }

            // The switch appends the reference density from the source matching the category: the
            // first reference point of custom gas or custom liquid table data, or the fluid's own
            // density otherwise; hydrocarbon categories add nothing.
            switch (f.Category)
            {
                // This case writes six slots by fixed index, overwriting the lines written above,
                // so fp must have six slots, which the IsMeasCond sizing branch provides.
                case Fluid.Categories.MeasCond3:
                    double SG = 28.9625;
                    fp[0] = $"Molecular Weight: {f.MolecularWeight:F4}";
                    // Specific gravity is the molecular weight divided by 28.9625; a molecular
                    // weight of 57.925 prints 2.000000.
                    fp[1] = $"Specific Gravity: {f.MolecularWeight / SG:F6}";
                    fp[2] = $"Nominal Density: {f.NullableUserIdealGasDensity:f6} {Units.GetCurrentUnit(Units.UnitCategory.Density).ShortName}";
                    fp[3] = $"Compressibility: {f.Compressibility.Value:f6}";
                    fp[4] = $"Viscosity: {f.Viscosity.UserValue:f4} {Units.UserViscosityUnit.ShortName}";
                    fp[5] = $"Reference Density: {page.Owner.State.Fluid.Density.UserValue:F6} {Units.GetCurrentUnit(Units.UnitCategory.Density).ShortName}";
                    break;

                case Fluid.Categories.CustGas:
                    fp[i++] = $"Reference Density: {page.Owner.State.Fluid.CustomGasData.ReferenceData[0].UserDensity:F6} {Units.GetCurrentUnit(Units.UnitCategory.Density).ShortName}";
                    break;

                case Fluid.Categories.CustLTable:
                    fp[i++] = $"Reference Density: {page.Owner.State.Fluid.CustomLiquidTData.ReferencePoint[0].UserDensity:F6} {Units.GetCurrentUnit(Units.UnitCategory.Density).ShortName}";
                    break;

                case Fluid.Categories.HydroCarbon:
                case Fluid.Categories.Refinery:
                case Fluid.Categories.LiqHyd:
                    break;

                default:
                    fp[i++] = $"Reference Density: {page.Owner.State.Fluid.Density.UserValue:F6} {Units.GetCurrentUnit(Units.UnitCategory.Density).ShortName}";
                    break;
            }


            // The heating value takes slot i without advancing it, after the reference density:
            // for the AGA gross fluids and hydrogen it comes from the AGA GCM data, for detailed
            // natural gas and refined product from the fluid's enthalpy.
            if (f.ID == Fluid.Hydrogen || f.ID == Fluid.NaturalGasGrossSum || f.ID == Fluid.NaturalGasGrossWint)
            {
                var hu = Units.GetCurrentUnit(Units.UnitCategory.HeatingNaturalGas);
                fp[i] = $"Heating Value: {page.Owner.State.Fluid.AgaGcmData.NullableUserHeatingValue:F2} {hu.ShortName}";
            }
            else if (f.ID == Fluid.NaturalGasDetail || f.ID == Fluid.RefinedProd)
            {
                var hu = Units.GetCurrentUnit(Units.UnitCategory.HeatingNaturalGas);
                fp[i] = $"Heating Value: {page.Owner.State.Fluid.Enthalpy.UserValue:F2} {hu.ShortName}";
            }
            page.fluidPropsBox.Items.Clear();
            page.fluidPropsBox.Items.AddRange(fp);
            // The primary element list is rebuilt on every visit together with the fluid lists.
            UpdatePeSelection();
            // && binds tighter than ||, so the unsent-flow label shows when the fluid or primary
            // element changed, or when the device is offline outside the hello state.
            var SendSettingsChanged = page.Owner.State.Fluid.Changed ||
                                  page.Owner.State.PrimaryElement.Changed ||
                                  !Device3051SMV.Instance.IsOnline && SystemState.Instance.AppState.GetCurrentState() != State.HelloState;
            if (SendSettingsChanged)
            {
                page.labelUnsentFlowCfgChanges.Visible = true;
            }
            else
            {
                page.labelUnsentFlowCfgChanges.Visible = false;
            }
            // In snap-on online mode the no-actuate-select state shows the label whatever the
            // change flags say.
            if (SystemState.AppMode == ApplicationMode.SnapOnOnline && SystemState.Instance.AppState.GetCurrentState() == State.NoActuateSelectState)
            {
                page.labelUnsentFlowCfgChanges.Visible = true;
            }

            if (Device3051SMV.Instance.Changed)
            {
                page.labelUnsentDeviceCfgChanges.Visible = true;
            }
            else
            {
                page.labelUnsentDeviceCfgChanges.Visible = false;
            }

            // Composition lines appear only for these five fluid IDs; every other fluid hides the
            // composition box, its label and both buttons.
            if (f.ID == Fluid.NaturalGasDetail || f.ID == Fluid.NaturalGasGrossSum || f.ID == Fluid.NaturalGasGrossWint ||
                f.ID == Fluid.Hydrogen || f.ID == Fluid.RefinedProd)
            {
                page.agaButton.Visible = true;
                page.fluidCompBox.Visible = page.fluidCompLbl.Visible = page.fluidCompBtn.Visible = true;
                page.fluidCompBox.Items.Clear();
                if (f.ID == Fluid.NaturalGasDetail || f.ID == Fluid.RefinedProd)
                {
                    page.fluidCompLbl.Text = f.ID == Fluid.NaturalGasDetail ? "AGA 8 DCM" : "ISO Molar Composition";
                    // Each composition point is named through the characterization parameter with
                    // the same Fid; points without a match are left out, so the box can hold fewer
                    // lines than the data has points.
                    foreach (var point in f.CompositionData.Data)
                    {
                        CharacterizationParameter c = f.CharacterizationData.GetCharacterizationParameterByFid(point.Fid);
                        if (c != null)
                        {
                            page.fluidCompBox.Items.Add($"{c.Name} ({point.Content:f4}%)");
                        }
                    }
                }
                else
                {
                    // This branch covers the two AGA gross fluids and hydrogen; each starts with
                    // relative density and CO2, then the switch adds lines per fluid ID and sets
                    // the box label.
                    page.fluidCompBox.Items.Add($"Relative Density: {f.AgaGcmData.RelativeDensity:f5}");
                    page.fluidCompBox.Items.Add($"Mole Percent CO2: {f.AgaGcmData.MolePercentCo2:f4} %");
                    switch (f.ID)
                    {
                        case Fluid.NaturalGasGrossSum:
                            page.fluidCompLbl.Text = "AGA 8 GCM 1";
                            page.fluidCompBox.Items.Add($"Mole Percent CO: {f.AgaGcmData.MolePercentCo:f4} %");
                            page.fluidCompBox.Items.Add($"Mole Percent H2: {f.AgaGcmData.MolePercentH2:f4} %");
                            string heatDispGs = $"HV({Units.GetCurrentUnit(Units.UnitCategory.HeatingNaturalGas).ShortName}): {page.Owner.State.Fluid.AgaGcmData.NullableUserHeatingValue:f2}";
                            page.fluidCompBox.Items.Add(heatDispGs);
                            break;
                        case Fluid.NaturalGasGrossWint:
                            page.fluidCompLbl.Text = "AGA 8 GCM 2";
                            string molePercentN2 = $"Mole Percent N2: {f.AgaGcmData.MolePercentN2:f4} %";
                            page.fluidCompBox.Items.Add(molePercentN2);
                            page.fluidCompBox.Items.Add($"Mole Percent CO: {f.AgaGcmData.MolePercentCo:f4} %");
                            page.fluidCompBox.Items.Add($"Mole Percent H2: {f.AgaGcmData.MolePercentH2:f4} %");
                            break;
                        case Fluid.Hydrogen:
                            page.fluidCompLbl.Text = "ISO Physical Properties";
                            page.fluidCompBox.Items.Add($"Mole Percent H2: {f.AgaGcmData.MolePercentH2:f4} %");
                            string heatDispHydrogen = $"HV({Units.GetCurrentUnit(Units.UnitCategory.HeatingNaturalGas).ShortName}): {page.Owner.State.Fluid.AgaGcmData.NullableUserHeatingValue:f2}";
                            page.fluidCompBox.Items.Add(heatDispHydrogen);
                            break;
                    }
                }
            }
            else
            {
                page.fluidCompBox.Visible = page.fluidCompLbl.Visible = page.fluidCompBtn.Visible = page.agaButton.Visible = false;
            }

            // The 4 mA and 20 mA lines keep only their labels unless a primary variable is mapped;
            // the value format follows the mapped variable.
            string[] fpt = new string[2];
            fpt[0] = "4 mA = ";
            fpt[1] = "20 mA = ";
            if (Device3051SMV.Instance.VarMapPrimary.Value != null)
            {
                string format = DevicePages.DeviceGuiHelpers.GetDeviceVariableFormat(Device3051SMV.Instance.VarMapPrimary.Value);
                fpt[0] += FormatNullableValue(Device3051SMV.Instance.AnalogOutputLowerRange.Value, format);
                fpt[1] += FormatNullableValue(Device3051SMV.Instance.AnalogOutputUpperRange.Value, format);
                for (var i2 = 0; i2 < fpt.Length; i2++)
                {
                    try
                    {
                        // A KeyNotFoundException during the unit lookup is swallowed, leaving the
                        // line with its value but no unit.
                        fpt[i2] += " " + DevicePages.DeviceGuiHelpers.Instance.VarMapPrimaryUnit;
                    }
                    catch (System.Collections.Generic.KeyNotFoundException) { }
                }
            }
            page.listBoxBasic.Items.Clear();
            page.listBoxBasic.Items.AddRange(fpt);

            // Page Device Id
            page.listBoxId.Items[0] = "Tag: " + Device3051SMV.Instance.Tag.Value;
            // The identification items are replaced by index, so the list box must already hold at
            // least five entries; assigning an index that does not exist throws.
            page.listBoxId.Items[1] = "Long Tag: " + Device3051SMV.Instance.LongTag.Value;
            // The date uses the current culture's short date format and is left empty when no date
            // is set.
            page.listBoxId.Items[2] = "Date: " + (Device3051SMV.Instance.IdentificationDate.Value != null ? Device3051SMV.Instance.IdentificationDate.Value.Value.ToShortDateString() : "");
            page.listBoxId.Items[3] = "Descriptor: " + Device3051SMV.Instance.IdentificationDescriptor.Value;
            page.listBoxId.Items[4] = "Message: " + Device3051SMV.Instance.IdentificationMessage.Value;
            // Clearing the selection leaves no entry highlighted after the texts change.
            page.listBoxId.SelectedIndex = -1;

            // Page flow configuration
            Array.Resize(ref fpt, 5);
            // fpt has just been resized to five and is reused for the flow lines; all five entries
            // are overwritten, and the calc type keeps only its label when the flow output is
            // unset.
            fpt[0] = "Flow Calc Type: ";
            if (Device3051SMV.Instance.FlowRateOutput.Value != null)
            {
                if (Device3051SMV.Instance.FlowRateOutput.Value == FlowOutput.Mass)
                {
                    fpt[0] += "Mass Flow";
                }
                else
                {
                    fpt[0] += "Volumetric Flow";
                }
            }

            // Limits go through FormatValue6Digit, so a value of a million or more keeps only six
            // significant digits; both limits then get the flow rate unit.
            fpt[1] = "Flow LSL: " + FormatValue6Digit(Device3051SMV.Instance.FlowRateLSL.Value);
            fpt[2] = "Flow USL: " + FormatValue6Digit(Device3051SMV.Instance.FlowRateUSL.Value);
            for (int i2 = 1; i2 <= 2; i2++)
            {
                fpt[i2] += " " + DevicePages.DeviceGuiHelpers.Instance.FlowRateUnit;
            }

            fpt[3] = "Flow Damping: " + FormatNullableValue(Device3051SMV.Instance.FlowRateDamping.Value, "#0.00 sec");
            fpt[4] = "DP Low Flow Cutoff: ";
            // The low cutoff uses the applied-DP variable format when the DP upper limit is known,
            // and the G6 general format otherwise.
            if (Device3051SMV.Instance.DiffPressUSL.Value != null)
            {
                fpt[4] += FormatNullableValue(Device3051SMV.Instance.DiffPressLowCutoff.Value, DevicePages.DeviceGuiHelpers.GetDeviceVariableFormat(DeviceVariableCode.V0AppliedDP));
            }
            else
            {
                fpt[4] += FormatNullableValue(Device3051SMV.Instance.DiffPressLowCutoff.Value, "G6");
            }
            fpt[4] += " " + DevicePages.DeviceGuiHelpers.Instance.DiffPressLowCutoffUnit;
            page.listBoxFlow.Items.Clear();
            page.listBoxFlow.Items.AddRange(fpt);

            // The variable mapping list is rebuilt only when a device service exists; otherwise
            // its items stay as they were.
            if (SystemState.Instance.DeviceSvc != null)
            {
                string[] varItems = new string[4];
                for (int i2 = 0; i2 < varItems.Length; i2++)
                {
                    // Each item keeps its existing text up to and including the first colon, plus
                    // a space, so the label survives and the old value is dropped; without a colon
                    // IndexOf returns -1 and only a space remains. The list must already hold four
                    // entries.
                    varItems[i2] = page.listBoxVars.Items[i2].ToString();
                    varItems[i2] = varItems[i2].Substring(0, varItems[i2].IndexOf(':') + 1) + " ";
                }
                // Variables two to four are filled only when the primary variable is mapped;
                // otherwise all four lines keep just their labels.
                if (Device3051SMV.Instance.VarMapPrimary.Value != null)
                {
                    try
                    {
                        // A code missing from the display map falls back to
                        // DeviceVariableCodeName.Of, so the line still names the variable.
                        varItems[0] += DevicePages.DeviceGuiHelpers.Instance.DeviceVariableMap[Device3051SMV.Instance.VarMapPrimary.Value.Value];
                    }
                    catch (System.Collections.Generic.KeyNotFoundException)
                    {
                        varItems[0] += DeviceVariableCodeName.Of(Device3051SMV.Instance.VarMapPrimary.Value.Value);
                    }
                    try
                    {
                        // The null check sits inside the try, so an unmapped slot keeps only its
                        // label.
                        if (Device3051SMV.Instance.VarMap2.Value != null)
                        {
                            varItems[1] += DevicePages.DeviceGuiHelpers.Instance.DeviceVariableMap[Device3051SMV.Instance.VarMap2.Value.Value];
                        }
                    }
                    catch (System.Collections.Generic.KeyNotFoundException)
                    {
                        varItems[1] += DeviceVariableCodeName.Of(Device3051SMV.Instance.VarMap2.Value.Value);
                    }
                    try
                    {
                        if (Device3051SMV.Instance.VarMap3.Value != null)
                        {
                            varItems[2] += DevicePages.DeviceGuiHelpers.Instance.DeviceVariableMap[Device3051SMV.Instance.VarMap3.Value.Value];
                        }
                    }
                    catch (System.Collections.Generic.KeyNotFoundException)
                    {
                        varItems[2] += DeviceVariableCodeName.Of(Device3051SMV.Instance.VarMap3.Value.Value);
                    }
                    try
                    {
                        if (Device3051SMV.Instance.VarMap4.Value != null)
                        {
                            varItems[3] += DevicePages.DeviceGuiHelpers.Instance.DeviceVariableMap[Device3051SMV.Instance.VarMap4.Value.Value];
                        }
                    }
                    catch (System.Collections.Generic.KeyNotFoundException)
                    {
                        varItems[3] += DeviceVariableCodeName.Of(Device3051SMV.Instance.VarMap4.Value.Value);
                    }
                }
                page.listBoxVars.Items.Clear();
                page.listBoxVars.Items.AddRange(varItems);
            }

            // Page Other Settings
            {
                string[] fotent;
                // The temperature list has one line, or two when the mode is backup or fixed
                // temperature; the second line then shows the value and the fixed temperature
                // unit.
                if (Device3051SMV.Instance.ProcessTempMode.Value == null)
                {
                    fotent = new string[1];
                }
                else
                {
                    switch (Device3051SMV.Instance.ProcessTempMode.Value.Value)
                    {
                        case FixedTemperatureMode.BackupTemp:
                            fotent = new string[2];
                            fotent[1] = "Backup Temperature: ";
                            break;
                        case FixedTemperatureMode.FixedTemp:
                            fotent = new string[2];
                            fotent[1] = "Fixed Temperature: ";
                            break;
                        default:
                            fotent = new string[1];
                            break;
                    }
                    if (fotent.Length > 1)
                    {
                        // With the format "#.00 " a value below one prints without a leading zero,
                        // e.g. 0.5 becomes ".50 ".
                        fotent[1] += FormatNullableValue(Device3051SMV.Instance.FixedTempValue.Value, "#.00 ");
                        fotent[1] += DevicePages.DeviceGuiHelpers.Instance.FixedTempUnit;
                    }
                }
                fotent[0] = "Temperature Mode: " + DevicePages.DeviceGuiHelpers.Instance.ProcessTempMode;
                page.listBoxPT.Items.Clear();
                page.listBoxPT.Items.AddRange(fotent);

                // Totalizer lines are replaced by index, so the list must already hold two
                // entries.
                page.listBoxTotalizer.Items[0] = "Totalizer Mode: " + DevicePages.DeviceGuiHelpers.Instance.TotalizerMode;
                page.listBoxTotalizer.Items[1] = "Totalized Parameter: " + DevicePages.DeviceGuiHelpers.Instance.TotalizerSelection;
                page.listBoxTotalizer.SelectedIndex = -1;


                // The burst configuration line is shown only when a burst option is set and
                // bursting is on; resizing keeps the leading entries, which are overwritten below.
                if (Device3051SMV.Instance.CommBurstOption.Value != null && Device3051SMV.Instance.CommBurstEnable.Value == SwitchState.ON)
                {
                    Array.Resize(ref fpt, 2);
                }
                else
                {
                    Array.Resize(ref fpt, 1);
                }
                fpt[0] = "Burst Enable: " + DevicePages.DeviceGuiHelpers.Instance.CommBurstEnable;
                if (fpt.Length > 1)
                {
                    // The burst option is shown as its numeric enum value, not its name.
                    fpt[1] = "Burst Configuration: " + ((int)Device3051SMV.Instance.CommBurstOption.Value.Value).ToString(CultureInfo.CurrentCulture);
                }
                page.listBoxComm.Items.Clear();
                page.listBoxComm.Items.AddRange(fpt);
            }
        }

        /// <summary>
        /// Retrieve the information for the primary element and present it in the UI.
        /// </summary>
        private void UpdatePeSelection()
        {
            // CreateStrings sizes the array for the lines this element will get; each Fill helper
            // writes at i and advances it only when it adds a line, so their call order sets the
            // line order.
            string[] pesel = CreateStrings();
            PrimaryElement pe = page.Owner.State.PrimaryElement;
            int i = 0;
            pesel[i++] = "Primary Element Type: " + pe.TypeName;

            FillOrificeDiameter(pesel, ref i);

            FillSensorName(pesel, ref i);

            FillBeta(pesel, ref i);
            // Category 7 with type 1 or 2 uses wedge wording for the element material and, below,
            // pipe spool wording for the pipe material.
            if (pe.Category == 7 && (pe.Type == 2 || pe.Type == 1))
            {
                pesel[i++] = "Wedge Element Material: " + (pe.OrificeMaterial == null ? "" : pe.OrificeMaterial.Name);
            }
            else
            {
                pesel[i++] = "Primary Element Material: " + (pe.OrificeMaterial == null ? "" : pe.OrificeMaterial.Name);
            }

            FillTubeDiameter(pesel, ref i);
            if (pe.Category == 7 && (pe.Type == 2 || pe.Type == 1))
            {
                // The pipe material line is written at i without advancing; the optional lines
                // below use ++i so they land after it.
                pesel[i] = "Pipe Spool Material: " + (pe.TubeMaterial == null ? "" : pe.TubeMaterial.Name);
            }
            else
            {
                pesel[i] = "Pipe Material: " + (pe.TubeMaterial == null ? "" : pe.TubeMaterial.Name);
            }

            if ((pe.Category == PrimaryElement.CategoryPitot) && (pe.Type == PrimaryElement.DpTypePitotSanddart))
            {
                // When the length unit's short name is "in", roughness and radius are shown in
                // micro-inches from the user values; otherwise the internal values are converted
                // to the current length unit.
                if (Units.GetCurrentUnit("Length").ShortName.Equals("in"))
                {
                    pesel[++i] = string.Format(CultureInfo.CurrentCulture, "{0}{1:f6} {2}", "Pipe Roughness: ", pe.NullableUserPipeRoughness, Units.LengthMicroIn.ShortName);
                    pesel[++i] = string.Format(CultureInfo.CurrentCulture, "{0}{1:f6} {2}", "Initial Radius: ", pe.NullableUserInitialRadius, Units.LengthMicroIn.ShortName);
                }
                else
                {
                    pesel[++i] = string.Format(CultureInfo.CurrentCulture, "{0}{1:f6} {2}", "Pipe Roughness: ", Units.ConvertFromInt("Length", pe.PipeRoughness), Units.GetCurrentUnit("Length").ShortName);
                    pesel[++i] = string.Format(CultureInfo.CurrentCulture, "{0}{1:f6} {2}", "Initial Radius: ", Units.ConvertFromInt("Length", pe.InitialRadius), Units.GetCurrentUnit("Length").ShortName);
                }

                // The interval is printed with one decimal followed by the fixed word "years".
                pesel[++i] = string.Format(CultureInfo.CurrentCulture, "{0}{1:f1} {2}", "Intercontrol Interval: ", pe.IntercontrolInterval, "years");
            }

            if ((pe.Category == PrimaryElement.CategoryPipe) && (pe.Type == PrimaryElement.DpTypeWedge))
            {
                // Only wedge elements whose Id lies from WedgeIdVCone to WedgeIdVCone45 get the
                // drain hole line; CreateStrings gives these elements six slots.
                if ((pe.Id >= PrimaryElement.WedgeIdVCone) && (pe.Id <= PrimaryElement.WedgeIdVCone45))
                {
                    pesel[++i] = string.Format(CultureInfo.CurrentCulture, "{0}{1:f3} {2}", "Drain Hole Diameter: ", pe.UserDrainHoleDiameter, Units.GetCurrentUnit("Length").ShortName);
                }
            }

            page.peBox.Items.Clear();
            page.peBox.Items.AddRange(pesel);
        }


        /// <summary>
        /// Displays the pipe diameter string, or blank if not needed.
        /// </summary>
        /// <param name="peItems">The string to build the display in.</param>
        /// <param name="index">The index into array for this string; index will be incremented.</param>
        private void FillTubeDiameter(string[] peItems, ref int index)
        {
            // The temperature unit is fetched for the optional " at" part; string.Format ignores
            // the extra arguments when that part is absent.
            Velledex.Common.Calc.Units.Unit tu = Units.GetCurrentUnit(Units.UnitCategory.Temperature);
            PrimaryElement pe = page.Owner.State.PrimaryElement;
            string fstr = "Pipe ID: {0:f4} {1}";
            // Long nozzles in pipe and long-radius calibrated nozzles show the diameter without a
            // temperature; every other element gets the temperature too. A diameter of 4.026 at 20
            // prints "Pipe ID: 4.0260", the length unit, " at 20.00" and the temperature unit.
            if (pe.Category != PrimaryElement.CategoryNozzleInPipe || pe.Type != PrimaryElement.NozzleTypeLong)
            {
                if (pe.Category != PrimaryElement.CategoryCalibratedNozzle || pe.Type != PrimaryElement.CalibratedNozzleLongRadius)
                {
                    fstr += " at {2:f2} {3}";
                }
            }

            // string.Format without a culture argument uses the current culture for the decimal
            // separator.
            peItems[index++] = string.Format(fstr,
                pe.UserTubeDiameter, Units.GetCurrentUnit("Length").ShortName,
                pe.UserTubeTemperature, tu.ShortName);
        }

        /// <summary>
        /// Set the beta string.
        /// </summary>
        /// <param name="peItems">String to set field.</param>
        /// <param name="index">Index of field.</param>
        private void FillBeta(string[] peItems, ref int index)
        {
            PrimaryElement pe = page.Owner.State.PrimaryElement;
            // && binds tighter than ||: this branch covers the design-express calibrated meter and
            // orifice types 1 and 2.
            if (pe.Category == PrimaryElement.CategoryCalibratedMeter && pe.Type == PrimaryElement.CalibratedMeterDesignExpress || (pe.Category == PrimaryElement.CategoryOrifice && (pe.Type == 2 || pe.Type == 1)))
            {
                try
                {
                    // The computed beta is stored on the element as NominalBetaName before
                    // display; when GetBetaByIndex throws IndexOutOfRangeException, the previously
                    // stored name is shown unchanged.
                    pe.NominalBetaName = pe.GetBetaByIndex().ToString("F2");
                }
                catch (IndexOutOfRangeException) { }
                peItems[index++] = "Nominal Beta: " + pe.NominalBetaName;
            }
            else if (pe.Category == PrimaryElement.CategoryOrifice && pe.Type == PrimaryElement.OrificeConcentric && pe.Id == PrimaryElement.ConcentricDeviceUnknown)
            {
                // Concentric orifices of unknown device show the standard beta text, or just the
                // label when none is set; all other elements get no beta line and index stays
                // unchanged.
                if (pe.StandardBeta != null)
                {
                    peItems[index++] = "Nominal Beta: " + pe.StandardBeta.Text;
                }
                else
                {
                    peItems[index++] = "Nominal Beta:";
                }
            }
        }

        /// <summary>
        /// Set the sensor name string.
        /// </summary>
        /// <param name="peItems">String to set field.</param>
        /// <param name="index">Index of field.</param>
        private void FillSensorName(string[] peItems, ref int index)
        {
            PrimaryElement pe = page.Owner.State.PrimaryElement;
            // For Annubar types up to the low-beta type, or the Gen2 wedge type, the sensor name
            // is computed, stored on the element and shown as the element size; other elements add
            // no line.
            if (pe.Category == PrimaryElement.CategoryAnnubarPtot && (pe.Type <= PrimaryElement.DpTypeAnnubarLowBeta || pe.Type == PrimaryElement.DpTypeAnnubarWedgeGen2))
            {
                pe.SensorName = (pe.GetSensorNameForAnnubar());
                if (pe.Type <= PrimaryElement.DpTypeAnnubarHighBeta)
                {
                    peItems[index++] = string.Format("Primary Element Size: {0}", pe.SensorName);
                }
                else
                {
                    peItems[index++] = string.Format("Primary Element Size: {0}", pe.SensorName);
                }
            }
        }

        /// <summary>
        /// Set the orifice diameter string.
        /// </summary>
        /// <param name="peItems">String to set field.</param>
        /// <param name="index">Index of field.</param>
        private void FillOrificeDiameter(string[] peItems, ref int index)
        {
            Velledex.Common.Calc.Units.Unit tu = Units.GetCurrentUnit(Units.UnitCategory.Temperature);
            PrimaryElement pe = page.Owner.State.PrimaryElement;
            // The nested tests skip the diameter line for Annubar elements of types up to the
            // low-beta type, the Gen2 wedge type or type 12, for the design-express calibrated
            // meter, for non-concentric orifices, and for category 6 type 1; in this first test &&
            // binds tighter than ||.
            if (pe.Category != PrimaryElement.CategoryAnnubarPtot || pe.Type > PrimaryElement.DpTypeAnnubarLowBeta && pe.Type != PrimaryElement.DpTypeAnnubarWedgeGen2 && pe.Type != 12)
            {
                if (pe.Category != PrimaryElement.CategoryCalibratedMeter || pe.Type != PrimaryElement.CalibratedMeterDesignExpress)
                {
                    if (pe.Category != PrimaryElement.CategoryOrifice || (pe.Category == PrimaryElement.CategoryOrifice && pe.Type == PrimaryElement.OrificeConcentric))
                    {
                        if (pe.Category != 6 || pe.Type != 1)
                        {
                            string fell;
                            // The label depends on category and, for cones and wedges, on type:
                            // cone types 2 to 4 show a cone diameter, cone type 6 an open segment
                            // height.
                            switch (pe.Category)
                            {
                                case PrimaryElement.CategoryOrifice: fell = "Equivalent Orifice Bore"; break;
                                case PrimaryElement.CategoryVenturi: fell = "Venturi Throat Diameter"; break;
                                case PrimaryElement.CategoryNozzle: fell = "Nozzle Throat Diameter"; break;
                                case PrimaryElement.CategoryCone:
                                    switch (pe.Type)
                                    {
                                        case 2:
                                        case 3:
                                        case 4: fell = "Cone Diameter"; break;
                                        case 6: fell = "Open Segment Height"; break;
                                        default: fell = "Orifice Diameter"; break;
                                    }
                                    break;
                                case PrimaryElement.CategoryWedge:
                                    if (pe.Type == PrimaryElement.DpTypeWedgeVee || pe.Type == PrimaryElement.DpTypeWedgeQuad)
                                    {
                                        fell = "Open Segment Height";
                                    }
                                    else
                                    {
                                        fell = "Orifice Diameter";
                                    }
                                    break;

                                default:
                                    fell = "Orifice Diameter"; break;
                            }

                            // The diameter uses three decimals; the temperature suffix follows the
                            // same nozzle rule as the pipe ID line.
                            fell += ": {0:f3} {1}";
                            if (pe.Category != PrimaryElement.CategoryNozzleInPipe || pe.Type != PrimaryElement.NozzleTypeLong)
                            {
                                if (pe.Category != PrimaryElement.CategoryCalibratedNozzle || pe.Type != PrimaryElement.CalibratedNozzleLongRadius)
                                {
                                    fell += " at {2:f2} {3}";
                                }
                            }


                            peItems[index++] = string.Format(fell,
                                pe.UserOrificeDiameter, Units.GetCurrentUnit("Length").ShortName,
                                pe.UserOrificeTemperature, tu.ShortName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes primary element selection box items.
        /// </summary>
        /// <returns>String array to continue building display fields.</returns>
        private string[] CreateStrings()
        {
            PrimaryElement pe = page.Owner.State.PrimaryElement;
            string[] pesel;
            // The size must match every line UpdatePeSelection writes, including those at ++i. An
            // element that gets a diameter line but no size or beta line fills five: type,
            // diameter, element material, pipe ID and pipe material.
            if (pe.Category == 6 && pe.Type == 1 || pe.Category == PrimaryElement.CategoryOrifice && pe.Type == -1)
            {
                pesel = new string[4];
            }
            else if (pe.Category == PrimaryElement.CategoryPitot && pe.Type == PrimaryElement.DpTypePitotSanddart)
            {
                pesel = new string[8];
            }
            else if (pe.Category == PrimaryElement.CategoryAnnubarPtot && pe.Type == 12)
            {
                pesel = new string[4];
            }
            else if (pe.Category == PrimaryElement.CategoryPipe && pe.Type == PrimaryElement.DpTypeWedge && pe.Id >= PrimaryElement.WedgeIdVCone && pe.Id <= PrimaryElement.WedgeIdVCone45
                || pe.Category == PrimaryElement.CategoryOrifice && pe.Type == PrimaryElement.OrificeConcentric && pe.Id == PrimaryElement.ConcentricDeviceUnknown)
            {
                pesel = new string[6];
            }
            else
            {
                pesel = new string[5];
            }
            return pesel;
        }

        /// <summary>
        /// Helper function to format nullable double values.
        /// </summary>
        /// <param name="value">nullable double value.</param>
        /// <param name="format">format string.</param>
        /// <returns>string for null value or with required format.</returns>
        private string FormatNullableValue(double? value, string format)
        {
            // A missing value prints as an empty string, so callers can still append their labels
            // and units.
            if (value == null)
            {
                return "";
            }

            // The current culture sets the decimal separator.
            return value.Value.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Helper function to format nullable double values to display a fixed number of digits.
        /// </summary>
        /// <param name="value">nullable double value.</param>
        /// <param name="fractionDigit">outputs result with fractionDigits after the decimal separator. To round to integers, this value can be negative.</param>
        /// <returns>string for null value or with required format.</returns>
        private string FormatNullableValue(double? value, int fractionDigit)
        {
            if (value == null)
            {
                return "";
            }

            // A count of zero or more uses fixed-point format: 1013.25 with 3 gives "1013.250".
            if (fractionDigit >= 0)
            {
                return value.Value.ToString("F" + fractionDigit.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture);
            }
            // A negative count rounds to tens, hundreds and so on: the value is truncated to an
            // integer, then RoundIntStringValue zeroes the last -fractionDigit digits. 4267.9 with
            // -2 gives "4267" and digits 2, rounding to "4300". Every call in this class passes 3,
            // so this path is not reached from here.
            string s = ((int)value.Value).ToString(CultureInfo.InvariantCulture);
            return RoundIntStringValue(s, s.Length + fractionDigit);
        }

        /// <summary>
        /// Rounds a string that contains an integer value. "digits+1" refers to the index of the digit that will be checked for "rounding up".
        /// A negative value of "digits+1" can be used to round to a power of ten, e.g. values "99" and "-1" will produce "100". Values from "85"/"0" to "95"/"0" will produce "90".
        /// </summary>
        /// <param name="value">string containing the integer value, eg "4223".</param>
        /// <param name="digits">number of digits to be replaced with '0'. digits cannot be larger than string length.</param>
        /// <returns>updated string, eg "4220" for the values 6/2, 7/2, 8/3, and 9/3. Or for value="99", digits='0' - it will produce "100".</returns>
        private static string RoundIntStringValue(string value, int digits)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value);
            int len = sb.Length;
            // The character at position digits decides the rounding, so digits must be a valid
            // index: at least zero and less than the string length.
            if (sb[digits] >= '5')
            {
                int index;
                // The carry runs leftwards: each 9 becomes 0 and the first other digit is
                // incremented. "4967" with digits 2: index 2 holds '6', so '9' becomes '0' and '4'
                // becomes '5', and zeroing then gives "5000".
                for (index = digits - 1; index >= 0; index--)
                {
                    if (sb[index] == '9')
                    {
                        sb[index] = '0';
                    }
                    else
                    {
                        sb[index]++;
                        break;
                    }
                }
                if (index == -1)
                {
                    sb.Insert(0, '1');
                    len++;
                }
            }
            // Every position from digits to the end is set to '0' whether or not a carry happened;
            // "4223" with digits 2 becomes "4200".
            for (int i = digits; i < len; i++)
            {
                sb[i] = '0';
            }
            return sb.ToString();
        }

        /// <summary>
        /// Formats a nullable double value to contain a maximum of 6 digits before the radix point.
        /// </summary>
        /// <param name="value">Value to be formatted.</param>
        /// <returns>String representation of the value, eg. 1235463.840 will turn into 1235000.</returns>
        public static string FormatValue6Digit(double? value)
        {
            if (value == null)
            {
                return "";
            }

            // From a million upwards the value is rounded to an integer, printed with the
            // invariant "G" format, and everything after the sixth digit is zeroed with rounding:
            // 1235463.84 rounds to "1235464", index 6 holds '4', below 5, so only that digit is
            // zeroed, giving "1235460".
            if (value >= 1000000)
            {
                return RoundIntStringValue(Math.Round(value.Value).ToString("G", CultureInfo.InvariantCulture), 6);
            }

            // Below a million, G6 keeps six significant digits in the current culture, e.g.
            // 12345.678 prints "12345.7".
            return value.Value.ToString("G6", CultureInfo.CurrentCulture);
        }


        /// <summary>
        /// Update whether to send configuration to flow or/and flow configuration to device
        /// </summary>
        public void UpdateSendTo()
        {
            // Nothing changes in the hello and home states. Elsewhere the send button, except in
            // snap-on offline mode, and the "SendTo" bar item are enabled only when at least one
            // of the flow and device checkboxes is checked.
            if (SystemState.Instance.AppState.GetCurrentState() != State.HelloState && SystemState.Instance.AppState.GetCurrentState() != State.HomeState)
            {
                if (SystemState.AppMode != ApplicationMode.SnapOnOffline)
                {
                    page.flowSendBtn.Enabled = page.checkBoxSendFlow.Checked || page.checkBoxSendDev.Checked;
                }
                foreach (DevExpress.XtraBars.BarItem barItem in page.Owner.barManager.Items)
                {
                    // Only the first bar item with that name is updated; the loop stops there.
                    if (barItem.Name.Equals("SendTo"))
                    {
                        barItem.Enabled = page.checkBoxSendFlow.Checked || page.checkBoxSendDev.Checked;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Called by the UI Manager when navigation may change.
        /// </summary>
        /// <param name="args">Navigation arguments.</param>
        private void NavEnabledChanged(NavEnabledChangedEventArgs args)
        {
            // The page's Enabled simply follows args.Enable for events naming the save-send page.
            if (args.NameOfCtrl.Equals(Pages.SaveSend))
            {
                if (args.Enable)
                {
                    page.Enabled = true;
                }
                else
                {
                    page.Enabled = false;
                }
            }
        }
        #endregion
        #region internal methods

        /// <summary>
        /// Get file name and path to save current configuration.
        /// </summary>
        internal void OnSaveAs()
        {
            // The dialog defaults to the .smv extension and filter; a cancelled dialog saves
            // nothing.
            SaveFileDialog fd = new SaveFileDialog();
            fd.DefaultExt = "smv";
            fd.Filter = eaFilter;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                SaveConfiguration(fd.FileName);
            }
        }

        /// <summary>
        /// Shows the save dialog pre-filled with the given file name so the user can confirm or
        /// change it; cancelling saves nothing.
        /// </summary>
        internal void OnSaveOpenedFile(string filename)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.DefaultExt = "smv";
            fd.Filter = eaFilter;
            fd.FileName = filename;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                SaveConfiguration(fd.FileName);
            }
        }

        /// <summary>
        /// Offers the previously saved file name when a configuration is open, and an empty Save As
        /// dialog otherwise.
        /// </summary>
        internal void SaveConfiguration()
        {
            if (Common.AppConfiguration.Instance.IsOpen)
                OnSaveOpenedFile(Common.AppConfiguration.Instance.PreviousSavedFile);
            else
                OnSaveAs();
        }

        /// <summary>
        /// Save the current configuration.
        /// </summary>
        /// <param name="filename">Complete path of configuration file.</param>
        private void SaveConfiguration(string filename)
        {
            // The converter bundles the fluid, primary element, device, service and flow
            // repository that AppConfiguration.Save writes to the file.
            Common.Convert.ParamsConvert paramConverter = new Common.Convert.ParamsConvert(page.Owner.State.Fluid,
                page.Owner.State.PrimaryElement, Device3051SMV.Instance, page.Owner.State.Svc, page.Owner.State.FlowRepository);

            bool saved = true;
            try
            {
                Common.AppConfiguration.Instance.Save(filename, paramConverter);
                // The window title changes only after Save returns without throwing.
                page.Owner.UpdateWindowTitle(filename);
            }
            catch (EAException eex)
            {
                // On failure, the error is shown and the Save As dialog reopens. For the failed
                // attempt, this method then only resets the current directory.
                MessageBox.Show(eex.Message, "Engineering Assistant", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The retry started by OnSaveAs runs its own SaveConfiguration with the new name
                // and does its own post-save work; saved stays false for this call even when that
                // retry succeeds.
                saved = false;
                OnSaveAs();
            }

            // Must reset the current directory since the file dialog changes it.
            string newDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            if (newDir != null)
            {
                System.IO.Directory.SetCurrentDirectory(newDir);
            }
            if (!saved)
            {
                return;
            }

            //After the user saves the configuration the user must not be able to change the Fluid type, PE type, PE size or flow range 
            if ((page.Owner.State.AppState.GetCurrentState() == State.ClassicUpdateState ||
                page.Owner.State.AppState.GetCurrentState() == State.SnapOnUpdateOnlineState ||
                page.Owner.State.AppState.GetCurrentState() == State.SnapOnUpdateOfflineState) &&
                SystemState.AppMode == ApplicationMode.Traditional ||
                SystemState.AppMode == ApplicationMode.SnapOnOffline)
            {
                // && binds tighter than ||, so in snap-on offline mode the freeze happens in any
                // state, while in traditional mode it needs one of the three update states.
                page.Owner.State.PrimaryElement.Freeze();
                page.Owner.State.Fluid.Freeze();
            }

            // These flags are set only after a successful save.
            page.Owner.State.Fluid.Complete = true;
            page.Owner.State.PrimaryElement.Complete = true;

            page.Owner.State.Fluid.ResetFlag = true;
            page.Owner.State.PrimaryElement.ResetFlag = true;
        }
        #endregion
    }
}
