/*
 * Drives the fluid properties wizard page by moving values between the shared SystemState.Instance
 * singleton and the page's editors and labels. The constructor subscribes to the owner's
 * page-change event and registers with FlowPagesManager. When this page becomes the target,
 * PageChanged sets captions and visibility for the current fluid, then CalculateAndUpdate
 * recalculates reference values and UpdatePresentation writes them out. CalculateClick stores the
 * user's temperature and pressure and refreshes the page. The two field validators set error text
 * and the Calculate button state, and each also disables the button while the other field shows an
 * error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.Common.ConfigLogic;
using System.Drawing;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Serves as navigation, flow-page and validation handler for the page; it keeps no fluid data
    /// of its own and reads everything from SystemState.Instance or page.Owner.
    /// </summary>
    class FPController : IResetBackNextHelp, IFlowPage, IFieldValidate, IValidate
    {
        /// <summary>
        /// Page whose controls are read and written; its Owner gives access to UIPManager, the
        /// other pages, the main controller and State.
        /// </summary>
        private readonly FluidPropsPageCtrl page;
        /// <summary>
        /// Designer position of refTempLbl, captured in the constructor. UpdatePresentation
        /// restores it first because the liquid branch moves refTempLbl onto refPressLbl's spot,
        /// and without the restore the label would stay moved after switching to a gas.
        /// </summary>
        private Point locationOfRefTemp = new Point();

        /// <summary>
        /// Leaves page null, so any member that touches page would throw NullReferenceException on
        /// an instance built this way.
        /// </summary>
        protected FPController() { }

        #region IResetBackNextHelp members

        /// <summary>
        /// Returned by ScreenName.
        /// </summary>
        private const string name = "Fluid Properties";

        /// <summary>
        /// The PageChanged handler fires for every page change and filters by target name. The
        /// location is captured here, before any UpdatePresentation call can move the label.
        /// </summary>
        public FPController(FluidPropsPageCtrl page)
        {
            this.page = page;

            page.Owner.UIPManager.PageChanged += PageChanged;

            FlowPagesManager.Instance.AddPage(this);

            locationOfRefTemp = page.refTempLbl.Location;
        }

        /// <summary>
        /// Resets the flow configuration, then clears block errors on the primary element page.
        /// </summary>
        public void Reset(object sender, EventArgs e)
        {
            page.Owner.UIPManager.ResetFlowConfiguration();
            page.Owner.primaryElementPageCtrl.Controller.CleanBlockErrors();
        }

        public void Back(object sender, EventArgs e)
        {
            page.Owner.GoBackPage();
        }

        public void Next(object sender, EventArgs e)
        {
            page.Owner.GoNextPage();
        }

        /// <summary>
        /// The order of tests decides the key. The first branch matches by category, and the
        /// category 17 test comes before the ID 35 test. IDs 1 to 4 are matched one by one before
        /// "ID &lt;= 5", so that branch catches ID 5 and any ID of zero or below. For ID 36 or 94
        /// the key depends on whether pressureEdit is enabled, FP6 if so and FP7 if not. Anything
        /// unmatched gets FP9.
        /// </summary>
        public virtual void Help(object sender, EventArgs e)
        {
            string key;

            if (FluidCategory.IsNist14(SystemState.Instance.Fluid.ID, (FluidCategoryId)SystemState.Instance.Fluid.Category)
                || SystemState.Instance.Fluid.Category == 8 || SystemState.Instance.Fluid.Category == 6 || SystemState.Instance.Fluid.Category == 7
                || SystemState.Instance.Fluid.Category == 18) // Refprop or ISO 20765 (ISO-8xxx)
            {
                key = "FP1";
            }
            else if (SystemState.Instance.Fluid.ID == 1)
            {
                key = "FP2A";
            }
            else if (SystemState.Instance.Fluid.ID == 2)
            {
                key = "FP2B";
            }
            else if (SystemState.Instance.Fluid.ID == 3)
            {
                key = "FP2C";
            }
            else if (SystemState.Instance.Fluid.ID == 4)
            {
                key = "FP2D";
            }
            else if (SystemState.Instance.Fluid.ID <= 5)
                key = "FP2E";

            else if (SystemState.Instance.Fluid.ID == 17)
                key = "FP3";
            else if (SystemState.Instance.Fluid.Category == 17)
                key = "FP4";		// nist 2013 Pure and blend category
            else if (SystemState.Instance.Fluid.ID == 35)
                key = "FP5";
            else if ((SystemState.Instance.Fluid.ID == 36) || (SystemState.Instance.Fluid.ID == 94))
            {
                if (page.pressureEdit.Enabled)
                    key = "FP6";
                else
                    key = "FP7";
            }
            else if (SystemState.Instance.Fluid.ID == 16)
                key = "FP8";
            else if (SystemState.Instance.Fluid.ID == 145)
                key = "FP10";
            else
                key = "FP9";

            // Opens help for the chosen key through UIPManager.
            page.Owner.UIPManager.Help(key);
        }


        /// <summary>
        /// Event-handler overload that does nothing; the parameterless overload does the refresh.
        /// </summary>
        public void UpdatePresentation(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reacts only when the target page is "fluidPropsPageCtrl" and ignores every other
        /// transition.
        /// </summary>
        void PageChanged(PageChangedEventArgs args)
        {
            if (args.To.Equals("fluidPropsPageCtrl"))
            {
                // Phase is compared as the exact string "LIQUID"; any other value counts as a gas.
                bool isLiquid = SystemState.Instance.Fluid.Phase.Equals("LIQUID");

                // compressibility bit should only show if we have a gas

                List<string> bits = new List<string>();

                bits.Add(Properties.Resources.Density);
                if (!isLiquid)
                    bits.Add(Properties.Resources.Compressibility);

                // Matches only when category and ID are the same number from 1 to 5. Those fluids
                // get the "Heating Value" caption: 4 and 5 show the SI conditions text, and 1 to 3
                // show the imperial text. All other fluids get "Energy (Enthalpy)" with an empty
                // conditions line.
                if (SystemState.Instance.Fluid.Category == 1 && SystemState.Instance.Fluid.ID == 1
                    || SystemState.Instance.Fluid.Category == 2 && SystemState.Instance.Fluid.ID == 2
                    || SystemState.Instance.Fluid.Category == 3 && SystemState.Instance.Fluid.ID == 3
                    || SystemState.Instance.Fluid.Category == 4 && SystemState.Instance.Fluid.ID == 4
                    || SystemState.Instance.Fluid.Category == 5 && SystemState.Instance.Fluid.ID == 5)
                {
                    page.heatLbl.Text = "Heating Value";
                    if (SystemState.Instance.Fluid.Category == 4 && SystemState.Instance.Fluid.ID == 4
                        || SystemState.Instance.Fluid.Category == 5 && SystemState.Instance.Fluid.ID == 5)
                    {
                        page.heatCondLbl.Text = "at 25 C, 0 C, 101.325 kPa";
                    }
                    else
                    {
                        page.heatCondLbl.Text = "at 60 F, 14.73 psia";
                    }
                }
                else
                {
                    page.heatLbl.Text = "Energy (Enthalpy)";
                    page.heatCondLbl.Text = "";
                }

                // Hides the isentropic exponent caption and value for liquids and shows them
                // otherwise.
                if (SystemState.Instance.Fluid.Phase == "LIQUID")
                {
                    page.isentLbl.Visible = false;
                    page.isentropicLbl.Visible = false;
                }
                else
                {
                    page.isentLbl.Visible = true;
                    page.isentropicLbl.Visible = true;
                }

                // These unit labels must be set before CalculateAndUpdate runs, because
                // UpdatePresentation reuses their text as the unit suffix for pressure and
                // temperature values.
                page.pressUnitsLbl.Text = Units.GetCurrentUnit("Pressure").ShortName;
                page.tempUnitsLbl.Text = Units.GetCurrentUnit("Temperature").ShortName;

                // Drops any earlier error and re-enables Calculate so stale errors do not block a
                // new visit; the validators set these again on the next edit.
                page.temperatureEdit.ErrorText = null;
                page.pressureEdit.ErrorText = null;
                page.CalculateBtn.Enabled = true;

                FluidSelectionPageCtrl fluidSelPage = page.Owner.fluidSelectionPageCtrl;

                // The title combines the selected tree node's parent text with the fluid name. It
                // is blank when nothing is selected or when the selected node has no parent.
                if (fluidSelPage.fluidTree.SelectedNode != null && fluidSelPage.fluidTree.SelectedNode.Parent != null)
                {
                    page.fpGroup.Text = String.Format("Fluid Properties for {0} - {1}", fluidSelPage.fluidTree.SelectedNode.Parent.Text, SystemState.Instance.Fluid.Name);
                }
                else
                {
                    page.fpGroup.Text = "";
                }

                // Only fluid ID 36 makes the temperature editor read-only.
                page.temperatureEdit.Properties.ReadOnly = (SystemState.Instance.Fluid.ID == 36);

                // Navigation to the primary element page is enabled after the values are
                // recalculated and shown.
                CalculateAndUpdate();
                page.Owner.UIPManager.NavEnabledChange("primaryElementPageCtrl", true);
            }
        }

        /// <summary>
        /// Any exception from CalculateFluidRefValues or ResetCfp is swallowed, so the page still
        /// refreshes with whatever SystemState holds. If the calculation throws, ResetCfp is
        /// skipped.
        /// </summary>
        public void CalculateAndUpdate()
        {
            try
            {
                page.Owner.UIPManager.CalculateFluidRefValues();

                // Let's reset this here because the reference temp unit can have changed in the help dialog 
                page.Owner.UIPManager.ResetCfp();
            }
            catch (Exception /*ex*/) { }

            UpdatePresentation();
        }

        /// <summary>
        /// True for fluid IDs 35 and 17 and for database gas categories. These fluids have their
        /// inputs checked by the service's saturation checks instead of the fixed UserMinimum and
        /// UserMaximum range.
        /// </summary>
        private static bool FluidNeedCheckSaturationLine
        {
            get
            {
                return SystemState.Instance.Fluid.ID == 35
                       || SystemState.Instance.Fluid.ID == 17
                       || FluidCategory.IsDbGas(SystemState.Instance.Fluid.Category);
            }
        }

        /// <summary>
        /// For saturation-checked fluids, both texts are converted to internal units and checked by
        /// the service. If temperature validation reports DialogUsed, an error box shows the
        /// allowed range converted back to user units, Calculate is disabled and nothing is stored.
        /// Parse errors in this block reach the caller, unlike those in the try block below.
        /// </summary>
        public void CalculateClick()
        {
            if (FluidNeedCheckSaturationLine)
            {
                var pressure = Units.ConvertToInt("Pressure", double.Parse(page.pressureEdit.Text));
                var temperature = Units.ConvertToInt("Temperature", double.Parse(page.temperatureEdit.Text));

                var ranges = page.Owner.State.Svc.CheckPpropTprop(page.Owner.State.Fluid, pressure, temperature);

                if (ranges.TpropValidation.DialogUsed)
                {
                    var min = Units.ConvertFromInt("Temperature", ranges.TpropValidation.MinValue1);
                    var max = Units.ConvertFromInt("Temperature", ranges.TpropValidation.MaxValue1);
                    var message = string.Format(Properties.Resources.ErrMessage7, min, max, Units.UserTemperatureUnit.ShortName);
                    MessageBox.Show(page.Owner, message, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    page.CalculateBtn.Enabled = false;
                    return;
                }
            }

            // Stores the editor values as the user temperature and pressure. If the temperature
            // parse fails, the pressure is not stored either. The finally block always runs
            // UpdateCfp and UpdatePresentation, so after a failed parse the editors show the last
            // stored values again.
            try
            {
                var v = double.Parse(page.temperatureEdit.EditValue.ToString());
                SystemState.Instance.CalculatedFluidProperties.UserTemperature = v; //User value TEMPERATURE!!!

                v = double.Parse(page.pressureEdit.EditValue.ToString());
                SystemState.Instance.CalculatedFluidProperties.UserPressure = v; //User value PRESSURE!!!
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("FPController.CalculateClick() exception: {0}", ex));
            }
            finally
            {
                page.Owner.UIPManager.UpdateCfp();
                UpdatePresentation();
            }
        }

        /// <summary>
        /// Copies stored values into editors and labels. It relies on pressUnitsLbl and
        /// tempUnitsLbl having been set by PageChanged.
        /// </summary>
        public void UpdatePresentation()
        {
            // Restores the designer position before the liquid branch below may move the label
            // again.
            page.refTempLbl.Location = locationOfRefTemp;

            // Both tooltips use the format string held in temperatureEdit.Tag, filled with the
            // range minimum, the range maximum and the current unit's short name.
            page.pressureEdit.ToolTip = string.Format((string)page.temperatureEdit.Tag, SystemState.Instance.Fluid.PressureRange.UserMinimum, SystemState.Instance.Fluid.PressureRange.UserMaximum, Units.GetCurrentUnit("Pressure").ShortName);
            page.temperatureEdit.ToolTip = string.Format((string)page.temperatureEdit.Tag, SystemState.Instance.Fluid.TemperatureRange.UserMinimum, SystemState.Instance.Fluid.TemperatureRange.UserMaximum, Units.GetCurrentUnit("Temperature").ShortName);

            page.pressureEdit.EditValue = SystemState.Instance.CalculatedFluidProperties.UserPressure;
            // Pressure is shown with three decimals plus "(absolute)", and temperature with two
            // decimals. For example, 101.325 with kPa gives "101.325 kPa (absolute)".
            page.pressLbl.Text = string.Format("{0:F3} {1} (absolute)", SystemState.Instance.CalculatedFluidProperties.UserPressure, page.pressUnitsLbl.Text);
            page.temperatureEdit.EditValue = SystemState.Instance.CalculatedFluidProperties.UserTemperature;
            page.tempLbl.Text = string.Format("{0:F2} {1}", SystemState.Instance.CalculatedFluidProperties.UserTemperature, page.tempUnitsLbl.Text);

            // Uses fixed four decimals when the current viscosity unit's short name equals the
            // centipoise unit's, and scientific format otherwise. For example, 0.0001234 in
            // another unit prints as "1.2340E-004".
            page.viscLabel.Text = string.Format( ! string.Equals( Units.GetCurrentUnit( "Viscosity" ).ShortName, Units.ViscosityCp.ShortName ) ? "{0:E4} {1}" : "{0:F4} {1}", SystemState.Instance.CalculatedFluidProperties.UserViscosity, Units.GetCurrentUnit( "Viscosity" ).ShortName );
            page.densityLbl.Text = string.Format("{0:N7} {1}", SystemState.Instance.CalculatedFluidProperties.UserDensity, Units.GetCurrentUnit("Density").ShortName);

			// For fluid ID 145 the fluid's own compressibility value is shown instead of the
			// calculated one.
			if (page.Owner.State.Fluid.ID == 145)
			{
				page.CompressibilityLbl.Text = String.Format("{0:N7}", SystemState.Instance.Fluid.Compressibility.Value);
			}
			else
			{
				page.CompressibilityLbl.Text = string.Format("{0:N7}", SystemState.Instance.CalculatedFluidProperties.Compressibility);
			}

            // Liquids other than ID 17 show only a reference temperature, placed where refPressLbl
            // sits. All other fluids show a pressure line plus an "and" temperature line, for
            // example "101.325 kPa (absolute)" and "and 15.00 C".
            if (SystemState.Instance.Fluid.ID != 17 && SystemState.Instance.Fluid.Phase == "LIQUID")
            {
                page.refTempLbl.Text = string.Format("{0:F2} {1}", SystemState.Instance.Fluid.UserReferenceTemperature, page.tempUnitsLbl.Text);
                page.refTempLbl.Location = page.refPressLbl.Location;
            }
            else
            {
                page.refPressLbl.Text = string.Format("{0:F3} {1} (absolute)", SystemState.Instance.Fluid.UserReferencePressure, page.pressUnitsLbl.Text);
                page.refTempLbl.Text = string.Format("and {0:F2} {1}", SystemState.Instance.Fluid.UserReferenceTemperature, page.tempUnitsLbl.Text);
            }

            page.isentropicLbl.Text = string.Format("{0:F5}", SystemState.Instance.Fluid.IsentropicExponent.Value);
            page.molWeightLbl.Text = string.Format("{0:F4}", SystemState.Instance.Fluid.MolecularWeight);
            page.refDensityLbl.Text = string.Format("{0:N7} {1}", SystemState.Instance.Fluid.Density.UserValue, Units.GetCurrentUnit("Density").ShortName);
            page.refCompressLbl.Text = string.Format("{0:N7}", SystemState.Instance.Fluid.Compressibility.Value);

            // Fluid ID 35 hides all reference rows, shows heating value and compressibility, and
            // shifts the isentropic and molecular weight labels right by 30 onto rows 67 and 101.
            if (SystemState.Instance.Fluid.ID == 35)
            {
                page.refCondLbl.Visible = page.refTempLbl.Visible = page.refPressLbl.Visible =
                page.refDenLbl.Visible = page.refDensityLbl.Visible = page.refCompressibilityLbl.Visible =
                page.refCompressLbl.Visible = page.labelControl1.Visible = false;

                page.heatLbl.Visible = page.heatValLbl.Visible =
                    page.CompressLbl.Visible = page.CompressibilityLbl.Visible = true;

                page.refHeatLbl.Visible = page.refHeatValueLbl.Visible = false;

                int Adjustment = 30; // Reg # 1710000

                page.isentLbl.Location = new Point(6 + Adjustment, 67);  // Reg # 1710000
                page.molWtLbl.Location = new Point(136 + Adjustment, 67); // Reg # 1710000

                page.isentropicLbl.Location = new Point(6 + Adjustment, 101); // Reg # 1710000
                page.molWeightLbl.Location = new Point(136 + Adjustment, 101); // Reg # 1710000

                // The unit text is chosen from the unit's Standard, "MJ/kg" for SI and "Btu/lbm"
                // otherwise, and is not read from ShortName.
                string unitName = Units.GetCurrentUnit("HeatingValueSteam").Standard == "SI" ? "MJ/kg" : "Btu/lbm";
                page.heatValLbl.Text = string.Format("{0:F2} {1}", Units.ConvertFromInt("HeatingValueSteam", SystemState.Instance.CalculatedFluidProperties.HeatingValue), unitName);

            }
            else
            {
                // Heating value stays hidden here unless the fluid is a liquid with ID 17.
                page.heatValLbl.Visible = page.heatLbl.Visible = false;

                // Writes to the static Units.ReferenceDensity, so this display step also changes
                // shared unit state for every fluid outside the natural gas categories.
                if (!FluidCategory.IsNaturalGas(SystemState.Instance.Fluid.Category))
                {
                    Units.ReferenceDensity = SystemState.Instance.Fluid.Density.SystemValue;
                }

                if (SystemState.Instance.Fluid.Phase == "LIQUID" && (SystemState.Instance.Fluid.ID == 17))
                {
                    page.heatLbl.Visible = page.heatValLbl.Visible = true;
                    string unitName = Units.GetCurrentUnit("HeatingValueSteam").Standard == "SI" ? "MJ/kg" : "Btu/lbm";
                    page.heatValLbl.Text = string.Format("{0:F2} {1}", Units.ConvertFromInt("HeatingValueSteam", SystemState.Instance.CalculatedFluidProperties.HeatingValue), unitName);
                }

                // IDs 2, 3 and 5 take the heating value from the AGA GCM data, and reading Value
                // throws InvalidOperationException if that nullable has no value. Other fluids
                // show their enthalpy converted to the natural-gas heating value unit.
                if (SystemState.Instance.Fluid.ID == 2 || SystemState.Instance.Fluid.ID == 3 || SystemState.Instance.Fluid.ID == 5)
                {
                    page.refHeatValueLbl.Text = string.Format("{0:F2} {1}", SystemState.Instance.Fluid.AgaGcmData.NullableUserHeatingValue.Value, Units.GetCurrentUnit("HeatingValueNaturalGas").ShortName);
                }
                else
                {
                    page.refHeatValueLbl.Text = string.Format("{0:F2} {1}", Units.ConvertFromInt("HeatingValueNaturalGas", SystemState.Instance.Fluid.Enthalpy.SystemValue), Units.GetCurrentUnit("HeatingValueNaturalGas").ShortName);
                }
                page.refCondLbl.Visible = page.refTempLbl.Visible = page.refPressLbl.Visible =
                 page.refDenLbl.Visible = page.refDensityLbl.Visible = page.refCompressibilityLbl.Visible =
                 page.refCompressLbl.Visible = page.CompressLbl.Visible = page.CompressibilityLbl.Visible = true;

                // The reference heating value row is visible only for fluid IDs 1 to 5.
                page.refHeatLbl.Visible = page.refHeatValueLbl.Visible = ((SystemState.Instance.Fluid.ID == 1) || (SystemState.Instance.Fluid.ID == 2) || (SystemState.Instance.Fluid.ID == 3) || (SystemState.Instance.Fluid.ID == 4) || (SystemState.Instance.Fluid.ID == 5));

                // Returns these labels to the base layout at x 6 and 136 on rows 102 and 146,
                // undoing the shift applied for ID 35.
                page.isentLbl.Location = new Point(6, 102); // Reg # 1710000
                page.molWtLbl.Location = new Point(136, 102); // Reg # 1710000

                page.isentropicLbl.Location = new Point(6, 146); // Reg # 1710000
                page.molWeightLbl.Location = new Point(136, 146); // Reg # 1710000

                // Traced cases: a gas gives false and true, so compressibility is shown. Liquid 33
                // gives false and true, so it is shown. Liquid 17 gives true and true, so
                // compressibility is hidden but the reference pressure stays. Any other liquid
                // gives true and false, so both are hidden.
                bool unignoreCompressibility = (SystemState.Instance.Fluid.Phase == "LIQUID") && !(SystemState.Instance.Fluid.ID == 33);
                bool reference = !(SystemState.Instance.Fluid.Phase == "LIQUID") || SystemState.Instance.Fluid.ID == 33 || SystemState.Instance.Fluid.ID == 17;

                if ((unignoreCompressibility) || !reference)
                {
                    page.refCompressLbl.Visible = page.refCompressibilityLbl.Visible = page.CompressLbl.Visible = page.CompressibilityLbl.Visible = false;
                }

                // Hiding refPressLbl for most liquids matters because refTempLbl was just placed
                // on its location.
                page.labelControl1.Visible = reference;
                page.refPressLbl.Visible = reference;
                page.refDenLbl.Text = "Reference Density";
                page.refCompressibilityLbl.Text = "Reference Compressibility";
            }
        }

        public string ScreenName
        {
            get { return FPController.name; }
        }

        /// <summary>
        /// Fixed page name, separate from the display name in ScreenName.
        /// </summary>
        public string PageName
        {
            get { return "FluidPropertiesPage"; }
        }

        #endregion

        #region IFlowPage Members

        public void Activate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Visible
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Reads the owner's enabled state for this page. The setter notifies UIPManager only when
        /// the value actually changes.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return page.Owner.PageIsEnabled(Pages.FluidProperties);
            }
            set
            {
                if (Enabled != value)
                {
                    page.Owner.UIPManager.NavEnabledChange(Pages.FluidProperties, value);
                }
            }
        }

        #endregion

        #region IFieldValidate Members

        /// <summary>
        /// Runs both validators with throwaway CancelEventArgs, so their cancel result is
        /// discarded. Temperature runs second and sees the pressure error just set: with bad
        /// pressure and good temperature, temperature first enables Calculate and then disables it
        /// again on the cross-check.
        /// </summary>
        public void ValidateFields()
        {
            ValidatePressure(page.pressureEdit, page.Owner.controller, page.CalculateBtn, page.Owner.UIPManager, page.temperatureEdit, new CancelEventArgs());
            ValidateTemparature(page.temperatureEdit, page.Owner.controller, page.CalculateBtn, page.Owner.UIPManager, page.pressureEdit, new CancelEventArgs());
        }

        #endregion

        #region IValidate Members

        /// <summary>
        /// Always passes with an empty message; field errors go through the validators instead.
        /// </summary>
        public bool Validate()
        {
            return true;
        }

        public string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        public bool IsShowMessage
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Field validation

        /// <summary>
        /// Empty or unparsable text gets ErrMessage5 and disables Calculate. Saturation-checked
        /// fluids are judged by the service's tooltip result, and that branch leaves e.Cancel and
        /// ErrorIcon unchanged. Other fluids must lie within UserMinimum and UserMaximum inclusive,
        /// so a value equal to either bound passes.
        /// </summary>
        internal virtual void ValidatePressure(TextEdit te, MainFrameController controller, SimpleButton calculateButton, UIPManager manager, TextEdit teTemperature, CancelEventArgs e)
        {
            if (controller.CheckEmpty(te))
            {
                te.ErrorText = Properties.Resources.ErrMessage5;
                te.ErrorIcon = TextEdit.DefaultErrorIcon;

                calculateButton.Enabled = false;
                e.Cancel = true;
            }
            else
            {
                double pressure = 0;
                try
                {
                    // The value is parsed in user units for the range test. For saturation-checked
                    // fluids it is parsed again and converted to internal units before the service
                    // check.
                    pressure = double.Parse(te.Text);

                    if (FluidNeedCheckSaturationLine)
                    {
                        pressure = Units.ConvertToInt("Pressure", double.Parse(te.Text));
                        var ranges = page.Owner.State.Svc.CheckPprop(page.Owner.State.Fluid, pressure);

                        if (ranges.PpropValidation.TooltipUsed)
                        {
                            var unit = Units.GetCurrentUnit("Pressure").ShortName;
                            string message = string.Format(Properties.Resources.ErrMessage18, Units.ConvertFromInt("Pressure", ranges.PpropValidation.MinValue1), Units.ConvertFromInt("Pressure", ranges.PpropValidation.MaxValue1), unit);
                            te.ErrorText = message;
                            page.CalculateBtn.Enabled = false;
                        }
                        else
                        {
                            page.CalculateBtn.Enabled = true;
                            te.ErrorText = null;
                        }
                    }
                    else if ((pressure < SystemState.Instance.Fluid.PressureRange.UserMinimum) || (pressure > SystemState.Instance.Fluid.PressureRange.UserMaximum))
                    {
                        te.ErrorText = string.Format(Properties.Resources.ErrMessage17, SystemState.Instance.Fluid.PressureRange.UserMinimum, SystemState.Instance.Fluid.PressureRange.UserMaximum, Units.UserPressureUnit.ShortName);
                        te.ErrorIcon = TextEdit.DefaultErrorIcon;
                        te.CausesValidation = false;

                        calculateButton.Enabled = false;
                        e.Cancel = true;
                    }
                    else
                    {
                        calculateButton.Enabled = true;
                        e.Cancel = false;
                        te.ErrorText = null;
                    }
                }
                catch (Exception /*ex*/)
                {
                    te.ErrorText = Properties.Resources.ErrMessage5;
                    te.ErrorIcon = TextEdit.DefaultErrorIcon;

                    te.CausesValidation = false;

                    calculateButton.Enabled = false;
                    e.Cancel = true;
                }
            }

            // Even a valid pressure leaves Calculate disabled while the temperature editor shows
            // any error text.
            if (!string.IsNullOrEmpty(teTemperature.ErrorText))
            {
                calculateButton.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors ValidatePressure for temperature: it uses CheckTprop and the temperature range,
        /// and checks the pressure editor's error text at the end.
        /// </summary>
        internal virtual void ValidateTemparature(TextEdit te, MainFrameController controller, SimpleButton calculateButton, UIPManager manager, TextEdit tePressure, CancelEventArgs e)
        {
            if (controller.CheckEmpty(te))
            {
                te.ErrorText = Properties.Resources.ErrMessage5;
                te.ErrorIcon = TextEdit.DefaultErrorIcon;

                e.Cancel = true;

                calculateButton.Enabled = false;
            }
            else
            {
                double temperature = 0;
                try
                {
                    temperature = double.Parse(te.Text);

                    if (FluidNeedCheckSaturationLine)
                    {
                        temperature = Units.ConvertToInt("Temperature", double.Parse(te.Text));
                        // Only the temperature result's TooltipUsed flag is used; its min and max
                        // are converted back to user units for the message.
                        var ranges = page.Owner.State.Svc.CheckTprop(page.Owner.State.Fluid, temperature);

                        if (ranges.TpropValidation.TooltipUsed)
                        {
                            var unit = Units.GetCurrentUnit("Temperature").ShortName;
                            string message = string.Format(Properties.Resources.ErrMessage18, Units.ConvertFromInt("Temperature", ranges.TpropValidation.MinValue1), Units.ConvertFromInt("Temperature", ranges.TpropValidation.MaxValue1), unit);
                            te.ErrorText = message;
                            page.CalculateBtn.Enabled = false;
                        }
                        else
                        {
                            page.CalculateBtn.Enabled = true;
                            te.ErrorText = null;
                        }
                    }
                    else if ((temperature < SystemState.Instance.Fluid.TemperatureRange.UserMinimum) || (temperature > SystemState.Instance.Fluid.TemperatureRange.UserMaximum))
                    {
                        te.ErrorText = string.Format(Properties.Resources.ErrMessage17, SystemState.Instance.Fluid.TemperatureRange.UserMinimum, SystemState.Instance.Fluid.TemperatureRange.UserMaximum, Units.UserTemperatureUnit.ShortName);
                        te.ErrorIcon = TextEdit.DefaultErrorIcon;
                        te.CausesValidation = false;

                        calculateButton.Enabled = false;
                        e.Cancel = true;
                    }
                    else
                    {
                        calculateButton.Enabled = true;
                        e.Cancel = false;
                        te.ErrorText = null;
                    }
                }
                catch (Exception /*ex*/)
                {
                    te.ErrorText = Properties.Resources.ErrMessage5;
                    te.ErrorIcon = TextEdit.DefaultErrorIcon;

                    calculateButton.Enabled = false;
                    te.CausesValidation = false;

                    e.Cancel = true;
                }
            }

            // Even a valid temperature leaves Calculate disabled while the pressure editor shows
            // any error text.
            if (!string.IsNullOrEmpty(tePressure.ErrorText))
            {
                calculateButton.Enabled = false;
            }
        }

        #endregion
    }

}
