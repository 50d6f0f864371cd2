/*
 * Ties a WinForms main frame to page navigation, help display and the flow service that computes
 * and checks the current fluid and primary element. A page change runs through PageChange and
 * FirePageChanged. These raise PageChanged and then PageChanging, and they commit CurrentPage only
 * when both handlers return; an ArithmeticException sends the user back to the old page with a
 * warning. Navigation enable and visibility requests become one event per page control, and
 * fluid-ID switches choose which pages are involved. The static check methods read
 * SystemState.Instance and can clear invalid values; ResetFlowConfiguration runs them after
 * reloading reference data. Any property change on the fluid or primary element clears the
 * report-generation flag.
 */
using System;
using System.Windows.Forms;
using Velledex.EA.FlowAppLogic;
using static Velledex.EA.FlowAppLogic.OperatingRanger;
using Velledex.EA.WinUIForms.Properties;
using Velledex.Common;
using Velledex.Common.SvcLogic;
using Velledex.EA.Utils;
using Velledex.Common.ConfigLogic;
using Velledex.Common.FluidRules;
using Velledex.Common.PrimaryElementRules;
using Velledex.EA.DataAccess;
using Velledex.EA.Entities;
using Velledex.Report.Pdf;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Instance members work through owner.State, while the static members read
    /// SystemState.Instance directly, so the static ones can be called without a UIPManager.
    /// </summary>
    public class UIPManager
    {
        #region Class members

        /// <summary>
        /// Name of the page control currently shown. It starts at the start page and is updated
        /// only at the end of a FirePageChanged call that succeeds.
        /// </summary>
        public string CurrentPage = "startPageCtrl";
        /// <summary>
        /// THIS VARIABLE MUST BE REFATORED AWAY!!!!!
        /// </summary>
        [Obsolete("This variable must be refactored away.")]
        public string FluidPropsScreenName;

        /// <summary>
        /// Main frame that supplies State (fluid, primary element, service and repository), the
        /// right-to-left setting for message boxes and the screen activation used after a reset.
        /// </summary>
        private readonly MainFrame owner;
        private readonly EaHelp helpManager;

        /// <summary>
        /// Requires ownerWindow.State.Fluid and State.PrimaryElement to be non-null, because both
        /// are dereferenced here. The handlers attach to the objects present now, so an object
        /// assigned to State later is not observed.
        /// </summary>
        public UIPManager(MainFrame ownerWindow)
        {
            owner = ownerWindow;
            helpManager = new EaHelp();
            owner.State.Fluid.PropertyChanged += Fluid_PropertyChanged;
            owner.State.PrimaryElement.PropertyChanged += PrimaryElement_PropertyChanged;
        }

        private void PrimaryElement_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ResetReport();
        }

        private void Fluid_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ResetReport();
        }

        /// <summary>
        /// Called on every property change of either object, so any edit to the fluid or primary
        /// element drops the request to generate the test calculation report.
        /// </summary>
        private void ResetReport()
        {
            TestCalcReportParams.Instanse.AssignToGenerateReport = false;
        }

        #endregion

        #region Page visibility and location change

        public event PageChangedEventHandler PageChanged;

        public event PageChangingEventHandler PageChanging;

        /// <summary>
        /// Does nothing when PageChanged has no subscribers, so HideHelp also runs only when the
        /// change is raised. From is taken from CurrentPage before the change, so handlers see both
        /// the old and the new page.
        /// </summary>
        public void PageChange(string nameOfPageCtrl)
        {
            if (PageChanged != null)
            {
                var args = new PageChangedEventArgs { To = nameOfPageCtrl, From = CurrentPage };
                FirePageChanged(args);
                HideHelp();
            }
        }

        public void HideHelp()
        {
            helpManager.HideHelp();
        }

        /// <summary>
        /// Raises only PageChanging and does not touch CurrentPage. The caller gets back the same
        /// args object the handlers received, so it can read whatever the handlers set on it.
        /// </summary>
        public PageChangingEventArgs FirePageChanging(string nameOfPageCtrl)
        {
            var args = new PageChangingEventArgs { From = CurrentPage, To = nameOfPageCtrl };      
            if (PageChanging != null)
            {
                PageChanging(args);
            }
            return args;
        }

        /// <summary>
        /// Raises PageChanged first and PageChanging second; both need subscribers, because neither
        /// event is null-checked here.
        /// </summary>
        public void FirePageChanged(PageChangedEventArgs arguments)
        {
            // The captured From page is the target for the recovery call in the
            // ArithmeticException handler. That call goes through PageChange, which raises the
            // events again with From still equal to CurrentPage.
            string oldPage = arguments.From;
            try
            {
                PageChanged(arguments);
                // PageChanging gets a new args object that copies From and To, so changes a
                // PageChanged handler made to its own args do not carry over.
                var changingargs = new PageChangingEventArgs { From = arguments.From, To = arguments.To };
                PageChanging(changingargs);

                // CurrentPage is assigned only after both handlers return. An ArithmeticException
                // thrown by either handler therefore leaves it on the old page; other exception
                // types are not caught and propagate.
                CurrentPage = arguments.To;
            }
            catch (ArithmeticException arex)
            {
                // Report error and stay on current page
                PageChange(oldPage);
                // Zero means no extra options. Right-alignment and right-to-left reading are added
                // only when the main frame is laid out right to left.
                MessageBoxOptions options = 0;
                if (owner.RightToLeft == RightToLeft.Yes)
                {
                    options = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                }

                // The exception text is matched exactly, including case. The two VIRGS messages
                // map to one shared fluid-parameter hint and the CHARGS message to its own hint.
                // Any other text is shown unchanged, and a null message falls back to the generic
                // "Arithmetic error.".
                string arexMsg = arex.Message;
                string resultMsg = "Arithmetic error.";
                if (arexMsg != null)
                {
                    resultMsg = arexMsg;
                    if (arexMsg == "VIRGS: SQRT NEGATIVE")
                    {
                        resultMsg = "A calculation error has occurred based on the entered fluid parameters. Please recheck and correct the fluid parameters.";
                    }
                    else if (arexMsg == "VIRGS: Invalid TERM in VIRGS")
                    {
                        resultMsg = "A calculation error has occurred based on the entered fluid parameters. Please recheck and correct the fluid parameters.";
                    }
                    else if (arexMsg == "CHARGS: CONFLICTING VALUES OF RELATIVE DENSITY, HEATING VALUE, AND CARBON DIOXIDE CONTENT.")
                    {
                        resultMsg = "Conflicting values of Relative Density, Heating Value, and Carbon Dioxide Percent. Please recheck and correct the fluid parameters.";
                    }
                    else {
                        resultMsg = arexMsg;
                    }
                }
                // The warning is shown after the recovery navigation has already been raised,
                // using the application's product name as the caption.
                MessageBox.Show(resultMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, options);
            }
        }

        public event NavEnabledChangedEventHandler NavEnabledChanged;

        public event NavVisibleChangedEventHandler NavVisibleChanged;

        /// <summary>
        /// Does nothing when nobody subscribes to NavEnabledChanged. Note the argument order here
        /// (page, flag) is the reverse of the params overload below.
        /// </summary>
        public void NavEnabledChange(string nameOfPageCtrl, bool enable)
        {
            if (NavEnabledChanged != null)
            {
                var args = new NavEnabledChangedEventArgs { Enable = enable, NameOfCtrl = nameOfPageCtrl };
                NavEnabledChanged(args);
            }
        }

        /// <summary>
        /// Raises one NavEnabledChanged event per name in the order given; an empty list raises
        /// nothing.
        /// </summary>
        public void NavEnabledChange(bool enable, params string[] controls)
        {
            foreach (string s in controls)
            {
                NavEnabledChange(s, enable);
            }
        }

        /// <summary>
        /// Only ever makes pages visible; it never hides a page, so pages shown for a previously
        /// selected fluid stay visible unless something else hides them. The pe argument is not
        /// read.
        /// </summary>
        public void NavVisibleChangeForFluid(Fluid fl, PrimaryElement pe)
        {
            switch (fl.ID)
            {
                // ID -1 shows only the fluid selection page; IDs 1 and 4 share one list below.
                case -1:
                    {
                        NavVisibleChange(true, Pages.FluidSelection);
                        break;
                    }
                case 1:
                case 4:
                {
                        NavVisibleChange(true, Pages.FluidSelection, Pages.FluidComposition, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                case Constants.FLUID_ID_AGA8_GCM_1:
                    {
                        NavVisibleChange(true, Pages.FluidSelection, Pages.AgaGcm1PageCtrl, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                case Constants.FLUID_ID_AGA8_GCM_2:
                    {
                        NavVisibleChange(true, Pages.FluidSelection, Pages.AgaGcm2PageCtrl, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                case Constants.FLUID_ID_METHANE:
                    {
                        NavVisibleChange(true, Pages.FluidSelection, Pages.IsoPhysPropPageCtrl, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                // ID 16 gets the custom gas page but, unlike most branches, not the fluid
                // properties page.
                case 16:
                    {
                        NavVisibleChange(true, Pages.FluidSelection, Pages.CustomGasPageCtrl, Pages.PrimaryElementSelection);
                        break;
                    }
                case Constants.FLUID_ID_CUSTOM_LIQ_T:
                    {
                        NavVisibleChange(true, Pages.FluidSelection, Pages.CustomLiquidTPageCtrl, Pages.PrimaryElementSelection);
                        break;
                    }
                // Both steam IDs share the saturated steam properties page and skip the fluid
                // properties page in the visibility list.
                case Constants.FLUID_ID_SAT_STEAM:
                case Constants.FLUID_ID_SUPER_HEATED_STEAM:
                {
                        NavVisibleChange(true, Pages.FluidSelection, Pages.SaturatedSteamProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                // Any ID not matched above gets only the selection, properties and primary element
                // selection pages.
                default:
                    {
                        NavVisibleChange(true, Pages.FluidSelection, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
            }
        }

        /// <summary>
        /// Sends one enable or disable request for each of the twelve flow configuration pages
        /// listed, including the calibration page, one event at a time.
        /// </summary>
        public void NavEnabledChangeAllFlow(bool enabled)
        {
            NavEnabledChange(Pages.AgaGcm1PageCtrl, enabled);
            NavEnabledChange(Pages.AgaGcm2PageCtrl, enabled);
            NavEnabledChange(Pages.CalibrationPageCtrl, enabled);
            NavEnabledChange(Pages.CustomGasPageCtrl, enabled);
            NavEnabledChange(Pages.CustomLiquidTPageCtrl, enabled);
            NavEnabledChange(Pages.FluidComposition, enabled);
            NavEnabledChange(Pages.FluidProperties, enabled);
            NavEnabledChange(Pages.FluidSelection, enabled);
            NavEnabledChange(Pages.IsoPhysPropPageCtrl, enabled);
            NavEnabledChange(Pages.PrimaryElementCalibration, enabled);
            NavEnabledChange(Pages.PrimaryElementSelection, enabled);
            NavEnabledChange(Pages.SaturatedSteamProperties, enabled);
        }

        /// <summary>
        /// Uses the same fluid-ID switch as NavVisibleChangeForFluid, but the page lists are not
        /// identical; pe is not read here either.
        /// </summary>
        public void NavEnabledChangeForFluid(Fluid fl, PrimaryElement pe, bool enabled)
        {
            switch (fl.ID)
            {
                case -1:
                    {
                        NavEnabledChange(enabled, Pages.FluidSelection);
                        break;
                    }
                case 1:
                case 4:
                {
                        NavEnabledChange(enabled, Pages.FluidSelection, Pages.FluidComposition, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                case Constants.FLUID_ID_AGA8_GCM_1:
                    {
                        NavEnabledChange(enabled, Pages.FluidSelection, Pages.AgaGcm1PageCtrl, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                case Constants.FLUID_ID_AGA8_GCM_2:
                    {
                        NavEnabledChange(enabled, Pages.FluidSelection, Pages.AgaGcm2PageCtrl, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                case Constants.FLUID_ID_METHANE:
                    {
                        NavEnabledChange(enabled, Pages.FluidSelection, Pages.IsoPhysPropPageCtrl, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                // Unlike the visibility list for ID 16, this list also includes the fluid
                // properties page.
                case 16:
                    {
                        NavEnabledChange(enabled, Pages.FluidSelection, Pages.CustomGasPageCtrl, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                case Constants.FLUID_ID_CUSTOM_LIQ_T:
                    {
                        NavEnabledChange(enabled, Pages.FluidSelection, Pages.CustomLiquidTPageCtrl, Pages.PrimaryElementSelection);
                        break;
                    }
                // Both steam IDs also enable the fluid properties page here, which their
                // visibility list leaves out.
                case Constants.FLUID_ID_SAT_STEAM:
                case Constants.FLUID_ID_SUPER_HEATED_STEAM:
                {
                        NavEnabledChange(enabled, Pages.FluidSelection, Pages.SaturatedSteamProperties, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
                default:
                    {
                        NavEnabledChange(enabled, Pages.FluidSelection, Pages.FluidProperties, Pages.PrimaryElementSelection);
                        break;
                    }
            }
        }

        /// <summary>
        /// Does nothing when NavVisibleChanged has no subscribers.
        /// </summary>
        public void NavVisibleChange(bool visible, string nameOfPageCtrl)
        {
            if (NavVisibleChanged != null)
            {
                var args = new NavVisibleChangedEventArgs { Visible = visible, NameOfCtrl = nameOfPageCtrl };
                NavVisibleChanged(args);
            }
        }

        /// <summary>
        /// Raises one NavVisibleChanged event per name, in order.
        /// </summary>
        public void NavVisibleChange(bool visible, params string[] controls)
        {
            foreach (string s in controls)
            {
                NavVisibleChange(visible, s);
            }
        }

        #endregion
        
        #region Fluid methods

        /// <summary>
        /// Passes the arguments to the service in the order phase, fluid ID, category ID.
        /// FluidDac.GetFluidById in ResetFlowConfiguration takes category before ID, so keep the
        /// two orders apart when editing.
        /// </summary>
        public void ChangeFluidById(string phase, int fluidId, int catId, System.Globalization.CultureInfo info)
        {
            owner.State.Svc.GetFluidById(owner.State.Fluid, phase, fluidId, catId, owner.State.FlowRepository, info);
        }

        /// <summary>
        /// The service reports its outcome through retCode instead of throwing.
        /// </summary>
        public void CalculateFluidRange(out ReturnCode retCode)
        {
            owner.State.Svc.GetOperatingRangesForNonDBGasDBGasAirIdealGasSHSteamWater(owner.State.Fluid, out retCode);
        }

        public void CalculateIdealGasParameter(CalcIdealGasParamters calcIdealGasParams)
        {
            owner.State.Svc.CalculateIdealGasParamters(owner.State.Fluid, calcIdealGasParams);
        }

        /// <summary>
        /// Only FlowConfigurationNotValidException is turned into an error box owned by the main
        /// frame; any other exception from the service reaches the caller.
        /// </summary>
        public void CalculateOperatingRange()
        {
            try
            {
                owner.State.Svc.CalculateOperatingRange(owner.State.Fluid);
            }
            catch (FlowConfigurationNotValidException)
            {
                System.Windows.Forms.MessageBox.Show(owner, Velledex.EA.WinUIForms.Properties.Resources.FlowConfigurationNotValid,
                Velledex.EA.WinUIForms.Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public void GetAdjustedOperatingRange()
        {
            owner.State.Svc.GetAdjustedOperatingRange(owner.State.Fluid);
        }

        /// <summary>
        /// The service's boolean result is passed through unchanged, and tMin and tMax are always
        /// assigned because they are out parameters.
        /// </summary>
        public bool GetTemperatureRange(out double tMin, out double tMax)
        {
            return owner.State.Svc.GetTemperatureRange(owner.State.Fluid, out tMin, out tMax);
        }

        public void ValidateNaturalGasComposition(Fluid f, out ReturnCode retCode)
        {
            owner.State.Svc.ValidateNaturalGasComposition(owner.State.Fluid, out retCode);
        }

        /// <summary>
        /// Two strategies: NGC9 natural gas, fluid ID 17 and database gases are checked against
        /// their saved ranges, and every other fluid has its ranges recomputed and checked.
        /// </summary>
        public static CheckRangeResult CheckFluidRange()
        {
            CheckRangeResult checkFinal;

            if (SystemState.Instance.Fluid.ID == Constants.FLUID_ID_NGC9_NAT_GAS || SystemState.Instance.Fluid.ID == 17 ||
                FluidCategory.IsDbGas(SystemState.Instance.Fluid.Category))
            {
                checkFinal = new CheckRangeResult();
                // The boolean that CheckSavedOperatingRanges returns is ignored here; the caller
                // gets only the result object the service filled.
                SystemState.Instance.Svc.CheckSavedOperatingRanges(SystemState.Instance.Fluid, checkFinal);
            }
            else
            {
                checkFinal = SystemState.Instance.Svc.CheckOperatingRangesForNonDBGasDBGasAirSHSteamWater(SystemState.Instance.Fluid);
            }

            return checkFinal;
        }

        public static CheckRangeResult EvaluteCurfitUncertainty()
        {
            return SystemState.Instance.Svc.EvaluateCurveFitUncertainty(SystemState.Instance.Fluid);
        }

        public static double GetMaxUncertainty(Fluid f)
        {
            return SystemState.Instance.Svc.GetMaxUncertainty(f);
        }

        public CheckRangeResult CheckTemperatureOperatingRange()
        {
            return owner.State.Svc.CheckTemperatureOperatingRange(owner.State.Fluid);
        }

        /// <summary>
        /// TargetInvocationException is swallowed, so the leave entry is still logged. Any other
        /// exception skips the leave log and propagates.
        /// </summary>
        public void CalculateFluidRefValues()
        {
            Logger.WriteInfo("UIPManager.CalculateFluidRefValues enter", null);

            try
            {
                owner.State.Svc.GetRefFluidProps(owner.State.Fluid, owner.State.PrimaryElement);
            }
            catch (System.Reflection.TargetInvocationException)
            {
                // Calculation error: not something to do here
                // Values should be null and will be left blank in the database
            }

            Logger.WriteInfo("UIPManager.CalculateFluidRefValues leave", null);
        }

        /// <summary>
        /// Checks a given nominal temperature against the hard limits of
        /// SystemState.Instance.Fluid; the min and max variants below use owner.State instead.
        /// </summary>
        public static CheckRangeResult CheckTemperatureHardLimits(double value)
        {
            return SystemState.Instance.Svc.CheckTnom(SystemState.Instance.Fluid, value);
        }

        public CheckRangeResult CheckMinimumTemperatureHardLimits(double value)
        {
            return owner.State.Svc.CheckTmin(owner.State.Fluid, value);
        }

        public CheckRangeResult CheckMaximumTemperatureHardLimits(double value)
        {
            return owner.State.Svc.CheckTmax(owner.State.Fluid, value);
        }

        /// <summary>
        /// Callers pass in an empty result object and afterwards read its per-value validations, as
        /// CheckFluidAndDeleteWrongValues does. The boolean return gives the overall outcome.
        /// </summary>
        public static bool ValidateSavedOperatingRange(CheckRangeResult checkFinal)
        {
            return SystemState.Instance.Svc.CheckSavedOperatingRanges(SystemState.Instance.Fluid, checkFinal);
        }

        /// <summary>
        /// Has no try block, so a service exception skips the leave log entry.
        /// </summary>
        public double CalculateMolecularWeightAGADCM()
        {
            Logger.WriteInfo("UIPManager.CalculateMolecularWeigthAGADCM enter", null);

            double result = owner.State.Svc.CalculateAgaDcmMW(owner.State.Fluid);

            Logger.WriteInfo("UIPManager.CalculateMolecularWeightAGADCM leave", null);
            return result;
        }

        /// <summary>
        /// Static check of a nominal pressure against the hard limits of
        /// SystemState.Instance.Fluid, used by CheckFluid and CheckFluidAndDeleteWrongValues.
        /// </summary>
        public static CheckRangeResult CheckPressureHardLimits(double value)
        {
            return SystemState.Instance.Svc.CheckPnom(SystemState.Instance.Fluid, value);
        }

        public CheckRangeResult CheckMaximumPressureHardLimits(double value)
        {
            return owner.State.Svc.CheckPmax(owner.State.Fluid, value);
        }

        public CheckRangeResult CheckMinimumPressureHardLimits(double value)
        {
            return owner.State.Svc.CheckPmin(owner.State.Fluid, value);
        }

        /// <summary>
        /// Runs every rule in sequence whatever the fluid type, with no early exit, so one call
        /// sees all failures. Any failing rule makes the result false. When deleteWrongValues is
        /// true, rules that point to one field clear it, while range-level rules only report.
        /// </summary>
        internal static bool CheckCommonFluidParams(bool deleteWrongValues)
        {
            Fluid fluid = SystemState.Instance.Fluid;
            bool result = true;
            IValidate rule;

            // Check phase
            if (!fluid.CheckPhase())
            {
                // With deleteWrongValues false this method only reads; CheckFluid depends on that
                // to validate without changing the fluid.
                if (deleteWrongValues)
                {
                    fluid.Phase = string.Empty;
                }
                result = false;
            }

            // Check reference temperature and pressure
            rule = new ReferenceTemperatureRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.NullableUserReferenceTemperature = null;
                }
            }

            rule = new ReferencePressureRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.NullableUserReferencePressure = null;
                }
            }

            // Check AGA GCM 8 fluid with composition
            rule = new FluidCompositionRule(fluid);
            // Composition failures are only reported; no single field is cleared for them.
            if (!rule.Validate())
            {
                result = false;
            }

            // Check AGA GCM Report 8 Detailed fluid data
            rule = new AgaGcmMolePercentCoRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableMolePercentCo = null;
                }
            }

            rule = new AgaGcmMolePercentCo2Rule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableMolePercentCo2 = null;
                }
            }

            rule = new AgaGcmMolePercentH2Rule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableMolePercentH2 = null;
                }
            }

            rule = new AgaGcmHeatingValueRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableUserHeatingValue = null;
                }
            }

            rule = new AgaGcmRelativeDensityRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableRelativeDensity = null;
                }
            }

            // Check AGA GCM 2 Detailed fluid data
            rule = new AgaGcm2MolePercentCoRule(fluid);
            // The GCM 2 rules clear the same AgaGcmData fields as the GCM 1 rules above, so a
            // value flagged by either rule set is removed.
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableMolePercentCo = null;
                }
            }

            rule = new AgaGcm2MolePercentCo2Rule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableMolePercentCo2 = null;
                }
            }

            rule = new AgaGcm2MolePercentH2Rule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableMolePercentH2 = null;
                }
            }

            rule = new AgaGcmMolePercentN2Rule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableMolePercentN2 = null;
                }
            }

            rule = new AgaGcm2RelativeDensityRule(fluid);
            if (!rule.Validate())
            {
                result = false; 
                if (deleteWrongValues)
                {
                    fluid.AgaGcmData.NullableRelativeDensity = null;
                }
            }

            // Check custom fluids
            rule = new CustomGasCompressibilityListRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    string[] temp = null;
                    // Finds the failing row from the rule's message. The search for "in" starts at
                    // position 1, the text after it is split on spaces and the first piece is
                    // parsed as a zero-based index. For example, "xin7 y" gives indx 1,
                    // Substring(3) is "7 y" and idx is 7.
                    int indx = rule.ErrorMessage.IndexOf("in", 1);

                    // The upper bound makes sure at least one character follows "in". With a
                    // message of length 10, indx must be below 8, so Substring(indx + 2) starts at
                    // position 9 or earlier and is never empty.
                    if (indx > 0 && indx < rule.ErrorMessage.Length - 2)
                    {
                        temp = rule.ErrorMessage.Substring(indx + 2).Split(' ');
                    }

                    if (temp != null && temp.Length > 0)
                    {
                        try
                        {
                            // Text that is not an integer or is out of Int32 range throws, and
                            // both cases are caught below and clear nothing.
                            int idx = Convert.ToInt32(temp[0]);

                            // An index outside the data list is ignored, so a message whose number
                            // does not match a row leaves the data untouched.
                            if (idx >= 0 && idx < fluid.CustomGasData.Data.Count)
                            {
                                fluid.CustomGasData.Data[idx].NullableCompressibility = null;
                            }
                        }
                        catch (FormatException)
                        {
                        }
                        catch (OverflowException)
                        {
                        }
                    }
                }
            }

            // The range, value and reference data rules for custom gas only lower the result; no
            // value is cleared for them.
            rule = new CustomGasPressureRangeRule(fluid);
            if (!rule.Validate())
            {
                result = false;
            }

            rule = new CustomGasPressureValuesRule(fluid);
            if (!rule.Validate())
            {
                result = false;
            }

            rule = new CustomGasReferenceDataRule(fluid);
            if (!rule.Validate())
            {
                result = false;
            }

            rule = new CustomGasReferenceDensityRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                // The reference density rule clears both compressibility and density of the first
                // reference entry, and only when the ReferenceData list exists.
                if (deleteWrongValues && fluid.CustomGasData.ReferenceData != null)
                {
                    fluid.CustomGasData.ReferenceData[0].NullableCompressibility = null;
                    fluid.CustomGasData.ReferenceData[0].NullableDensity = null;
                }
            }

            rule = new CustomGasTemperatureRangeRule(fluid);
            if (!rule.Validate())
            {
                result = false;
            }

            rule = new CustomGasTemperatureValuesRule(fluid);
            if (!rule.Validate())
            {
                result = false;
            }

            rule = new CustomGasDensityListRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    string[] temp = null;
                    // Same message parsing as the compressibility list above, here clearing a
                    // density instead.
                    int indx = rule.ErrorMessage.IndexOf("in", 1);

                    if (indx > 0 && indx < rule.ErrorMessage.Length - 2)
                    {
                        temp = rule.ErrorMessage.Substring(indx + 2).Split(' ');
                    }

                    if (temp != null && temp.Length > 0)
                    {
                        try
                        {
                            int idx = Convert.ToInt32(temp[0]);

                            if (idx >= 0 && idx < fluid.CustomGasData.Data.Count)
                            {
                                fluid.CustomGasData.Data[idx].NullableDensity = null;
                            }
                        }
                        catch (FormatException)
                        {
                        }
                        catch (OverflowException)
                        {
                        }
                    }
                }
            }

            rule = new CustomGasViscosityValuesRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    string[] temp = null;
                    // Same message parsing again; the index is then used on ViscosityData.
                    int indx = rule.ErrorMessage.IndexOf("in", 1);

                    if (indx > 0 && indx < rule.ErrorMessage.Length - 2)
                    {
                        temp = rule.ErrorMessage.Substring(indx + 2).Split(' ');
                    }

                    if (temp != null && temp.Length > 0)
                    {
                        try
                        {
                            int idx = Convert.ToInt32(temp[0]);

                            if (idx >= 0 && idx < fluid.CustomGasData.Data.Count)
                            {
                                fluid.CustomGasData.ViscosityData[idx].NullableViscosity = null;
                            }
                        }
                        catch (FormatException)
                        {
                        }
                        catch (OverflowException)
                        {
                        }
                    }
                }
            }

            // Check ideal gas
            rule = new IsentropicExponentRule(fluid);
            if (!rule.Validate())
            {
                result = false;
            }

            // MolecularWeightRule and IdealGasMolecularWeightRule both clear the same molecular
            // weight field, so either one failing removes it.
            rule = new MolecularWeightRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.NullableMolecularWeight = null;
                }
            }

            rule = new IdealGasCompressibilityRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.NullableCompressibility = null;
                }
            }

            rule = new IdealGasMolecularWeightRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.NullableMolecularWeight = null;
                }
            }

            rule = new IdealGasViscosityRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    fluid.NullableViscosity = null;
                }
            }

            // Custom Temperature Liquid
            rule = new FluidCompositionRule(fluid);
            if (!rule.Validate())
            {
                result = false;
            }

            rule = new CustomLiquidDensityPointsRule(fluid);
            if (!rule.Validate())
            {
                result = false;

                if (deleteWrongValues)
                {
                    string[] temp = null;
                    // Same message parsing, applied to the custom liquid density points.
                    int indx = rule.ErrorMessage.IndexOf("in", 1);

                    if (indx > 0 && indx < rule.ErrorMessage.Length - 2)
                    {
                        temp = rule.ErrorMessage.Substring(indx + 2).Split(' ');
                    }

                    if (temp != null && temp.Length > 0)
                    {
                        try
                        {
                            int idx = Convert.ToInt32(temp[0]);

                            if (idx >= 0 && idx < fluid.CustomGasData.Data.Count)
                            {
                                fluid.CustomLiquidTData.DensityPoints[idx].NullableDensity = null;
                            }
                        }
                        catch (FormatException)
                        {
                        }
                        catch (OverflowException)
                        {
                        }
                    }
                }
            }

            rule = new CustomLiquidTemperatureValuesRule(fluid);
            if (!rule.Validate())
            {
                result = false;
            }

            rule = new CustomLiquidViscosityListRule(fluid);
            if (!rule.Validate())
            {
                result = false;
                if (deleteWrongValues)
                {
                    string[] temp = null;
                    // Same message parsing, applied to the custom liquid viscosity points.
                    int indx = rule.ErrorMessage.IndexOf("in", 1);

                    if (indx > 0 && indx < rule.ErrorMessage.Length - 2)
                    {
                        temp = rule.ErrorMessage.Substring(indx + 2).Split(' ');
                    }

                    if (temp != null && temp.Length > 0)
                    {
                        try
                        {
                            int idx = Convert.ToInt32(temp[0]);

                            if (idx >= 0 && idx < fluid.CustomGasData.Data.Count)
                            {
                                fluid.CustomLiquidTData.ViscosityPoints[idx].NullableViscosity = null;
                            }
                        }
                        catch (FormatException)
                        {
                        }
                        catch (OverflowException)
                        {
                        }
                    }
                }
            }

            // True only when no rule failed; with deleteWrongValues true the fluid may already
            // have been changed even though false is returned.
            return result;
        }

        /// <summary>
        /// Read-only counterpart of CheckFluidAndDeleteWrongValues that returns false at the first
        /// failing group. Unlike that method, it also runs the pre-Nist14 pressure and temperature
        /// fix-ups for database gases.
        /// </summary>
        internal static bool CheckFluid(bool isVersionOlderThan650)
        {
            Fluid fluid = SystemState.Instance.Fluid;

            // Read fluid from database and check it agains fluid id and common parameters
            bool invalid = new FluidDac().CheckFluidId(fluid.ID, SystemState.Instance.FlowRepository) && !CheckCommonFluidParams(false);

            // invalid is true only when CheckFluidId returns true and the common check fails.
            // Because && short-circuits, the common parameters are not checked at all when
            // CheckFluidId returns false.
            if (invalid) { return false; }

            // Database gases and NGC9 natural gas are judged by their saved operating range; every
            // other fluid goes through the hard-limit and range checks in the else branch.
            if (FluidCategory.IsDbGas(fluid.Category) || fluid.ID == Constants.FLUID_ID_NGC9_NAT_GAS)
            {
                // Check temperature and pressure for nominal ANSI B93.1 fluids to be legacy BR14 series
                if (FluidCategory.IsDbGas(fluid.Category))
                {
                    ((IFlowAppSvc)SystemState.Instance.Svc).CheckAndFixPressureForVersionBeforeNist14(fluid);
                    ((IFlowAppSvc)SystemState.Instance.Svc).CheckAndFixTemperatureForVersionBeforeNist14(fluid);
                }

                // Then we need to check the Operating Range
                CheckRangeResult check = new CheckRangeResult();

                if (!ValidateSavedOperatingRange(check))
                {
                    return false;
                }
            }
            else
            {
                CheckRangeResult check;

                // Saturated steam skips the nominal temperature hard-limit check.
                if (fluid.ID != Constants.FLUID_ID_SAT_STEAM)
                {
                    check = CheckTemperatureHardLimits(fluid.TemperatureRange.SystemNominal);

                    if (check.DeltaTmax != 0 || check.DeltaTmin != 0)
                    {
                        return false;
                    }
                }

                // The custom category, custom liquid T and superheated steam skip the nominal
                // pressure hard-limit check.
                if (fluid.Category != Constants.FLUID_CAT_CUSTOM && fluid.ID != Constants.FLUID_ID_CUSTOM_LIQ_T && fluid.ID != Constants.FLUID_ID_SUPER_HEATED_STEAM)
                {
                    check = CheckPressureHardLimits(fluid.PressureRange.SystemNominal);

                    if (check.DeltaTmax != 0 || check.DeltaTmin != 0)
                    {
                        return false;
                    }
                }

                int idealGasParameter = 0;

                // For the ideal gas the parameter is switched to the MW setting only for the range
                // check and restored afterwards. The restore is not in a finally block, so an
                // exception from CheckFluidRange leaves it at MW.
                if (fluid.ID == Constants.FLUID_ID_IDEAL_GAS)
                {
                    idealGasParameter = fluid.IdealGasParameter;
                    fluid.IdealGasParameter = Constants.IDEAL_GAS_PARAMETER_MW;
                }
                
                check = CheckFluidRange();

                if (fluid.ID == Constants.FLUID_ID_IDEAL_GAS)
                {
                    fluid.IdealGasParameter = idealGasParameter;
                }

                // Any non-zero delta on the minimum or maximum temperature or pressure counts as
                // out of range. For example, DeltaTmin 0 and DeltaPmax 1 fails.
                if (check.DeltaTmin != 0 || check.DeltaTmax != 0 || check.DeltaPmin != 0 || check.DeltaPmax != 0)
                {
                    return false;
                }

                if (fluid.ID == Constants.FLUID_ID_IDEAL_GAS)
                {
                    // The ideal gas fails on a density error, or when compressibility is invalid
                    // together with a viscosity error; a compressibility problem alone is
                    // accepted.
                    if ((check.IdealGasParamter.DensityValidation.Invalid && check.IdealGasParamter.DensityValidation.DialogMessageType == CheckRangeResult.MessageType.Error) ||
                        (check.IdealGasParamter.CompressibilityValidation.Invalid && check.IdealGasParamter.ViscosityValidation.Invalid && check.IdealGasParamter.ViscosityValidation.DialogMessageType == CheckRangeResult.MessageType.Error))
                    {
                        return false;
                    }
                }
            }

            // Reached only when invalid is false, so this returns true.
            return !invalid;
        }

        /// <summary>
        /// Runs the same checks as CheckFluid but clears each failing value instead of stopping. A
        /// false return means at least one value failed and may have been removed; true means the
        /// fluid passed everything.
        /// </summary>
        internal static bool CheckFluidAndDeleteWrongValues()
        {
            Fluid fluid = SystemState.Instance.Fluid;

            // Read fluid from database and check it agains fluid id and common parameters
            bool whitelistValueRemoved = new FluidDac().CheckFluidId(fluid.ID, SystemState.Instance.FlowRepository) && !CheckCommonFluidParams(true);

            // If the fluid ID check and the common check fail, this returns before any range value
            // is deleted; by then the common check has already cleared the fields it could.
            if (whitelistValueRemoved) { return false; }

            if (FluidCategory.IsDbGas(fluid.Category) || fluid.ID == Constants.FLUID_ID_NGC9_NAT_GAS)
            {
                // The result object is filled by the saved-range check, and each invalid flag then
                // deletes the matching minimum, maximum or nominal temperature or pressure value.
                CheckRangeResult check = new CheckRangeResult();
                if (!ValidateSavedOperatingRange(check))
                {
                    whitelistValueRemoved = true;
                    if (check.TminValidation.Invalid) { fluid.TemperatureRange.DeleteMinimumValue(); }
                    if (check.TmaxValidation.Invalid) { fluid.TemperatureRange.DeleteMaximumValue(); }
                    if (check.TnomValidation.Invalid) { fluid.TemperatureRange.DeleteNominalValue(); }
                    if (check.PminValidation.Invalid) { fluid.PressureRange.DeleteMinimumValue(); }
                    if (check.PmaxValidation.Invalid) { fluid.PressureRange.DeleteMaximumValue(); }
                    if (check.PnomValidation.Invalid) { fluid.PressureRange.DeleteNominalValue(); }
                }
            }
            else
            {
                CheckRangeResult check;

                // Same exemptions as in CheckFluid; a failing nominal value is deleted rather than
                // reported.
                if (fluid.ID != Constants.FLUID_ID_SAT_STEAM)
                {
                    check = CheckTemperatureHardLimits(fluid.TemperatureRange.SystemNominal);

                    if (check.DeltaTmax != 0 || check.DeltaTmin != 0)
                    {
                        whitelistValueRemoved = true;
                        fluid.TemperatureRange.DeleteNominalValue();
                    }
                }

                if (fluid.Category != Constants.FLUID_CAT_CUSTOM && fluid.ID != Constants.FLUID_ID_CUSTOM_LIQ_T && fluid.ID != Constants.FLUID_ID_SUPER_HEATED_STEAM)
                {
                    check = CheckPressureHardLimits(fluid.PressureRange.SystemNominal);

                    if (check.DeltaTmax != 0 || check.DeltaTmin != 0)
                    {
                        whitelistValueRemoved = true;
                        fluid.PressureRange.DeleteNominalValue();
                    }
                }

                int idealGasParameter = 0;

                // Same temporary MW switch around the range check as in CheckFluid.
                if (fluid.ID == Constants.FLUID_ID_IDEAL_GAS)
                {
                    idealGasParameter = fluid.IdealGasParameter;
                    fluid.IdealGasParameter = Constants.IDEAL_GAS_PARAMETER_MW;
                }

                check = CheckFluidRange();

                if (fluid.ID == Constants.FLUID_ID_IDEAL_GAS)
                {
                    fluid.IdealGasParameter = idealGasParameter;
                }

                // Each delta is tested on its own, so several range values can be deleted in one
                // call.
                if (check.DeltaTmin != 0)
                {
                    whitelistValueRemoved = true;
                    fluid.TemperatureRange.DeleteMinimumValue();
                }

                if (check.DeltaTmax != 0)
                {
                    whitelistValueRemoved = true;
                    fluid.TemperatureRange.DeleteMaximumValue();
                }

                if (check.DeltaPmin != 0)
                {
                    whitelistValueRemoved = true;
                    fluid.PressureRange.DeleteMinimumValue();
                }

                if (check.DeltaPmax != 0)
                {
                    whitelistValueRemoved = true;
                    fluid.PressureRange.DeleteMaximumValue();
                }
                                
                if (fluid.ID == Constants.FLUID_ID_IDEAL_GAS)
                {
                    // The ideal gas values are reset to zero rather than null, and only for
                    // findings of Error type; warnings leave the values alone.
                    if (check.IdealGasParamter.DensityValidation.Invalid && check.IdealGasParamter.DensityValidation.DialogMessageType == CheckRangeResult.MessageType.Error)
                    {
                        whitelistValueRemoved = true;
                        fluid.IdealGasDensity = 0;
                    }

                    if (check.IdealGasParamter.CompressibilityValidation.Invalid && check.IdealGasParamter.CompressibilityValidation.DialogMessageType == CheckRangeResult.MessageType.Error)
                    {
                        whitelistValueRemoved = true;
                        fluid.Compressibility.Value = 0;
                    }

                    if (check.IdealGasParamter.ViscosityValidation.Invalid && check.IdealGasParamter.ViscosityValidation.DialogMessageType == CheckRangeResult.MessageType.Error)
                    {
                        whitelistValueRemoved = true;
                        fluid.Viscosity.SystemValue = 0;
                    }
                }
            }

            // Returns false when anything was found invalid, even if the fluid ID check stopped
            // the method before any value could be deleted.
            return !whitelistValueRemoved;
        }

        /// <summary>
        /// Runs all checks on primary element.
        /// </summary>
        /// <param name="deleteWrongValues">If set to true then invalid data and values will be discarded from SystemState</param>
        /// <returns>True if the element is OK and false otherwise.</returns>
        internal static bool CheckPe(bool deleteWrongValues)
        {
            // result works as a failure flag: it becomes true on any failed check and the method
            // returns its negation.
            PrimaryElement pe = SystemState.Instance.PrimaryElement;
            bool result = false;

            // An unknown primary element ID fails at once and skips every other check; with
            // deleteWrongValues true, category, type and ID are all reset to UNSPECIFIED.
            if (!pe.CheckPrimaryId())
            {
                result = true;
                if (deleteWrongValues)
                {
                    pe.Category = Constants.UNSPECIFIED;
                    pe.Type = Constants.UNSPECIFIED;
                    pe.Id = Constants.UNSPECIFIED;
                }
            }
            else
            {
                // Check PE data

                // Orifice
                PrimaryElement.ValidationResult vr = pe.ValidateOrificeDim();

                // The enum values are compared by order, so any result at or above
                // ErrorBetaTooSmall, the first error flag, counts as failure; only an orifice-dimension bit also clears
                // the user orifice diameter.
                if (vr >= PrimaryElement.ValidationResult.ErrorBetaTooSmall)
                {
                    result = true;

                    if ((vr & PrimaryElement.ValidationResult.ErrorOrificeDimAboveTube) != 0 && deleteWrongValues)
                    {
                        pe.NullableUserOrificeDiameter = null;
                    }
                }

                // The two line-size rules both reset the orifice line size to None, so either one
                // failing clears it.
                IValidate rule = new LineSize405PRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if ( deleteWrongValues)
                    {
                        pe.OrificeLineSize = UsDefaultOrificeLineSizes.OrificeLineSize_None;
                    }

                }

                rule = new LineSize405ARule(pe);
                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.OrificeLineSize = UsDefaultOrificeLineSizes.OrificeLineSize_None;
                    }
                }

                // A failed nominal beta rule clears only the beta name.
                rule = new NominalBeta1595Rule(pe);
                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NominalBetaName = null;
                    }
                }

                // The tube dimensions are validated only while nothing has failed yet. When the
                // check is skipped, vr still holds the orifice result for the comparison below.
                if (!result)
                {
                    vr = pe.ValidateTubeDim();

                    if (vr >= PrimaryElement.ValidationResult.ErrorBetaTooSmall)
                    {
                        result = true;

                        if (deleteWrongValues)
                        {
                            pe.NullableUserTubeDiameter = null;
                        }
                    }
                }

                // An orifice wider than the tube is rejected only when the last dimension check
                // returned Ok, so the comparison never runs on dimensions already known to be
                // invalid.
                if (vr == PrimaryElement.ValidationResult.Ok && pe.SystemOrificeDiameter > pe.SystemTubeDiameter)
                {
                    result = true;

                    if (deleteWrongValues)
                    {
                        pe.NullableUserOrificeDiameter = null;
                    }
                }

                // A beta outside 0 to 1 or flagged too small or too large fails, but no value is
                // cleared for it.
                vr = pe.ValidateBeta();

                if ((vr & (PrimaryElement.ValidationResult.BetaLess0 | PrimaryElement.ValidationResult.BetaGreater1)) != 0 || (vr & (PrimaryElement.ValidationResult.ErrorBetaTooSmall | PrimaryElement.ValidationResult.ErrorBetaTooLarge)) != 0)
                {
                    result = true;
                }

                // The explicit NaN test is needed because every comparison with NaN is false, so a
                // NaN temperature would otherwise pass the 14 to 122 bounds. Both bounds are
                // inclusive: 14 and 122 pass.
                if (pe.SystemTubeTemperature < 14 || pe.SystemTubeTemperature > 122 || Double.IsNaN(pe.SystemTubeTemperature))
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullableUserTubeTemperature = null;
                    }
                }

                // The orifice temperature uses the same bounds but is only reported, never
                // cleared.
                if (pe.SystemOrificeTemperature < 14 || pe.SystemOrificeTemperature > 122 || Double.IsNaN(pe.SystemOrificeTemperature))
                {
                    result = true;
                }

                rule = new ReferenceTemperaturePeRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                }

                // Any result other than Ok fails here, which is stricter than the orifice and tube
                // checks that test only from ErrorBetaTooSmall upward.
                vr = pe.ValidateKValue();
                
                if (vr != PrimaryElement.ValidationResult.Ok)
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullableConstantK = null;
                    }
                }

                // Both flow coefficient rules clear the same field, so either failure removes the
                // user coefficient.
                rule = new ConstantCdRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullableFlowCoefficient = null;
                    }
                }

                rule = new FlowCoeffRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullableFlowCoefficient = null;
                    }
                }

                if (pe.Category == Constants.PE_CAT_FP && pe.Type == 5) // Flow profiler Cd is changed to 0.3 < CdFact < 1.0 by default. Cd values can be overwritten by user (up to is 1.0 and no min value).
                {
                    // Bounds are inclusive. For example, 0.3 and 1.0 pass, while 0.29 fails and is
                    // cleared when deleteWrongValues is true.
                    if (pe.FlowCoefficient < 0.3 || pe.FlowCoefficient > 1.0)
                    {
                        result = true;
                        if (deleteWrongValues)
                        {
                            pe.NullableFlowCoefficient = null;
                        }
                    }
                }
                else if ((pe.Category == Constants.PE_CAT_MAG && pe.Type == Constants.PE_TYPE_METER_TUBE_2022) // magmeter 2022Cd changed to factored: 0.6 < CdFact < 1.2 by default. Cd values can be overwritten by user.
                    || (pe.Category == Constants.PE_CAT_ANNUBAR && pe.Type == Constants.PE_TYPE_ANNUBAR_485))
                {
                    // The 0.6 to 1.2 range applies only when the element ID is UNSPECIFIED;
                    // catalogue elements of these types are not range-checked here.
                    if (pe.Id == Constants.UNSPECIFIED)
                    {
                        //For "factored Cd" range is  0.6 <= Cd <= 1.2                            
                        if (pe.FlowCoefficient < 0.6 || pe.FlowCoefficient > 1.2)
                        {
                            result = true;
                            if (deleteWrongValues)
                            {
                                pe.NullableFlowCoefficient = null;
                            }
                        }
                    }
                }
                else if (pe.Category == Constants.PE_CAT_CONE && pe.Type <= Constants.PE_TYPE_REVERSE_CONE) // Cone:  0 < Cd < 1
                {
                    // Despite the inline comment, both ends are accepted: 0 and 1.0 pass, while
                    // 1.1 fails.
                    if (pe.FlowCoefficient < 0 || pe.FlowCoefficient > 1.0)
                    {
                        result = true;
                        if (deleteWrongValues)
                        {
                            pe.NullableFlowCoefficient = null;
                        }
                    }
                }

                // An invalid calibration factor is set back to the default value rather than
                // cleared to null.
                rule = new CalibrationFactorRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.CalibrationFactor = Constants.DEFAULT_CAL_FACTOR;
                    }
                }

                rule = new MtDiameterRangeRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullableUserTubeDiameter = null;
                    }
                }

                rule = new MeterTubeMaterialRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.TubeMaterialName = null;
                    }
                }

                rule = new UsdefKForAnnubarsRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullableConstantK = null;
                    }
                }

                // This rule's failure clears the flow coefficient, and the Annubar585 rule below
                // clears the tube material name.
                rule = new UsdefKForAnnubarDiamondIIPlusRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullableFlowCoefficient = null;
                    }
                }

                rule = new Annubar585Rule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.TubeMaterialName = null;
                    }
                }

                // Calibrated orifice failures are only reported; nothing is cleared.
                rule = new CalibratedOrificeRule(pe);
                
                if (!rule.Validate())
                {
                    result = true;
                }

                rule = new GostPipeRoughnessRule(pe);

                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullablePipeRoughness = null;
                    }
                }

                rule = new GostInitialRadiusRule(pe);
                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullableInitialRadius = null;
                    }
                }

                rule = new GostIntercontrolIntervalRule(pe);
                if (!rule.Validate())
                {
                    result = true;
                    if (deleteWrongValues)
                    {
                        pe.NullableIntercontrolInterval = null;
                    }
                }
            }

            // Returns true only when every check passed; with deleteWrongValues true the element
            // may have been changed even when false is returned.
            return !result;
        }

        public void CalculateFluidRefHeatingValue()
        {
            owner.State.Svc.GetRefFluidHeatingValue(owner.State.Fluid, owner.State.PrimaryElement);
        }

        /// <summary>
        /// Resets calculated fluid properties, but maintains the User Nominal Values and Error codes
        /// </summary>
        public void ResetCfpFluidOnly()
        {
            // Replaces the calculated properties with a fresh set from the fluid alone, without
            // the CalculateFluidProps pass that ResetCfp adds.
            owner.State.CalculatedFluidProperties = owner.State.Svc.GetCalculatedFluidProps(owner.State.Fluid);
        }

        /// <summary>
        /// Resets calculated fluid properties, but maintains the User Nominal Values and Error codes
        /// </summary>
        public void ResetCfp()
        {
            Logger.WriteInfo("UIPManager.ResetCfp enter", null);

            // The fresh set is fed straight into CalculateFluidProps, so the second call always
            // starts from reset values.
            owner.State.CalculatedFluidProperties = owner.State.Svc.GetCalculatedFluidProps(owner.State.Fluid);
            owner.State.CalculatedFluidProperties = owner.State.Svc.CalculateFluidProps(owner.State.Fluid, owner.State.PrimaryElement, owner.State.CalculatedFluidProperties);

            Logger.WriteInfo("UIPManager.ResetCfp leave", null);
        }

        /// <summary>
        /// Recalculates user nominal temperature and pressure and error codes
        /// </summary>
        public void UpdateCfp()
        {
                // Starts from the current calculated properties. On TargetInvocationException the
                // assignment does not happen, so the previous properties stay in State.
                try
                {
                    owner.State.CalculatedFluidProperties = owner.State.Svc.CalculateFluidProps(owner.State.Fluid, owner.State.PrimaryElement, owner.State.CalculatedFluidProperties);
                }
                catch (System.Reflection.TargetInvocationException)
                {
                    // Calculation error: not something to do here
                    // Values should be null and will be left blank in the database
                }
        }

        #endregion

        /// <summary>
        /// Shows the reset warning before resetting.
        /// </summary>
        public DialogResult ResetFlowConfiguration()
        {
            return ResetFlowConfiguration(true);
        }
        /// <summary>
        /// Resets the fluid and primary element configuration to their reference data.
        /// </summary>
        public DialogResult ResetFlowConfiguration(bool showAlertDialog)
        {
            bool result;
            
            // Without an OK from the user, the dialog result is returned and nothing is reset.
            if (showAlertDialog)
            {
                DialogResult dialog = CustomMessageBox.MessageBox(null, Resources.ResetWarning);
                if (dialog != DialogResult.OK)
                {
                    return dialog;
                }
            }

            // A fluid ID of 0 together with a primary element category of -1 is treated as already
            // reset, and the method returns OK without reloading anything.
            if ((SystemState.Instance.Fluid.ID == 0) && (SystemState.Instance.PrimaryElement.Category == -1))
            {
                //Already reseted
                return DialogResult.OK;
            }

            try
            {
                // The flag is cleared in the finally block, so it is turned off even if a Reset
                // throws.
                SystemState.Instance.Fluid.IsOpeningOrImporting = true;
                if (owner.State.Fluid != null)
                {
                    // AvoidPropertyChanged is raised only around each Reset and lowered right
                    // after, before any notification below.
                    owner.State.Fluid.AvoidPropertyChanged = true;
                    owner.State.Fluid.Reset();
                    owner.State.Fluid.AvoidPropertyChanged = false;
                    // The ID is read after Reset; only ID 1 gets a full notification at this
                    // point, all others are notified together near the end.
                    if (SystemState.Instance.Fluid.ID == 1)
                    {
                        owner.State.Fluid.NotifyAllProperties(); //Required to reset Optional States.
                    }
                }

                if (owner.State.PrimaryElement != null)
                {
                    owner.State.PrimaryElement.AvoidPropertyChanged = true;
                    owner.State.PrimaryElement.Reset();
                    owner.State.PrimaryElement.AvoidPropertyChanged = false;
                }
            }
            finally
            {
                SystemState.Instance.Fluid.IsOpeningOrImporting = false;
            }

            // Device limits are restored between the reset and the reload of reference data.
            RestoreDeviceUsl();

            // ID 0 after reset means no fluid to restore, so only the default sensor limits are
            // applied.
            if (owner.State.Fluid.ID != 0)
            {
                //Restore Reference Fluid from Database.
                Fluid defaultFluid = new Fluid();
                var fData = new FluidDac();
                PrimaryElement defaultPe = new PrimaryElement();
                var pDAC = new PeDac();
                // Loads the database reference version of the current fluid into a scratch object,
                // using the state fluid's phase, category and ID.
                fData.GetFluidById(defaultFluid, owner.State.Fluid.Phase, owner.State.Fluid.Category, owner.State.Fluid.ID, owner.State.FlowRepository, SystemState.FlowRepCulture);
                double molecularWeight = 0;
                double viscosity = 0;
                double compressibility = 0;
                IsentropicExponent isentropicExponent = null;
                // isIdealGas covers ID 16 as well as the ideal gas ID; both keep their
                // user-entered molecular weight and isentropic exponent across the copy.
                bool isIdealGas = (owner.State.Fluid.ID == 16 || owner.State.Fluid.ID == Constants.FLUID_ID_IDEAL_GAS);

                if (isIdealGas)
                {
                    //Ideal Gas - Edit Mode (Values not derived so are not yet in the Fluid)
                    molecularWeight = SystemState.Instance.Fluid.MolecularWeight;
                    if (SystemState.Instance.Fluid.IsentropicExponent != null)
                    {
                        isentropicExponent = SystemState.Instance.Fluid.IsentropicExponent;
                    }
                }

                // The name is carried into the scratch fluid so that CopyReferenceData does not
                // overwrite it with the database name.
                if (owner.State.Fluid.ID == Constants.FLUID_ID_CUSTOM_LIQ_T || isIdealGas)
                {
                    //Non-DB Fluid Name has been localized
                    defaultFluid.Name = owner.State.Fluid.Name;
                }

                if (owner.State.Fluid.ID == Constants.FLUID_ID_IDEAL_GAS)
                {
                    // Ideal gas: density in core logic is calculated from the MW, do not copy:
                    defaultFluid.IdealGasDensity = owner.State.Fluid.IdealGasDensity;
                    compressibility = owner.State.Fluid.Compressibility.Value;
                    viscosity = owner.State.Fluid.Viscosity.UserValue;
                }

                // Reference data from the database overwrites the state fluid here; the values
                // saved above are written back right after.
                owner.State.Fluid.CopyReferenceData(defaultFluid);

                // The isentropic exponent is written back only if one existed before, so a null
                // exponent leaves whatever the copy set.
                if (SystemState.Instance.Fluid.ID == 16 || owner.State.Fluid.ID == Constants.FLUID_ID_IDEAL_GAS)
                {
                    SystemState.Instance.Fluid.MolecularWeight = molecularWeight;
                    if (isentropicExponent != null)
                    {
                        SystemState.Instance.Fluid.IsentropicExponent = isentropicExponent;
                    }
                }
                
                if (owner.State.Fluid.ID == Constants.FLUID_ID_IDEAL_GAS)
                {
                    // These write the saved values back to the state fluid after the copy.
                    owner.State.Fluid.Compressibility.Value = compressibility;
                    owner.State.Fluid.Viscosity.UserValue = viscosity;
                }

                // The primary element is reloaded from the database by its category, type and ID
                // and copied over the state element.
                pDAC.GetPe(defaultPe, owner.State.PrimaryElement.Category, owner.State.PrimaryElement.Type, owner.State.PrimaryElement.Id, owner.State.FlowRepository, SystemState.FlowRepCulture);
                owner.State.PrimaryElement.Copy(defaultPe);

                // Runs the same property pipeline as ResetCfp on a fresh service instance, but the
                // calculated properties are kept only in the local cfp.
                var svc = ServiceFactory.CreateInstance();
                CalculatedFluidProperties cfp = new CalculatedFluidProperties();
                cfp = svc.GetCalculatedFluidProps(owner.State.Fluid);
                cfp = svc.CalculateFluidProps(owner.State.Fluid, owner.State.PrimaryElement, cfp);
                svc.GetRefFluidProps(owner.State.Fluid, owner.State.PrimaryElement);
            }
            else
            {
                SystemState.Instance.Fluid.SetDefaultSensorLimits();
            }

            // Both objects are notified after every change above, so bound pages refresh once with
            // the final values.
            SystemState.Instance.Fluid.NotifyAllProperties();
            SystemState.Instance.PrimaryElement.NotifyAllProperties();

            result = true;
            // Offline, the reset is accepted without validation. Online, the fluid and element are
            // checked without deleting values; because && short-circuits, CheckPe is skipped when
            // CheckFluid fails.
            if (Device3051SMV.Instance.IsOnline)
            {
                result = CheckFluid(false) && CheckPe(false);

                if (!result)
                {
                    SystemState.Instance.AppState.SetState(SystemState.STATE_CONFIGURE_UI);
                }                   
            }

            // A successful reset clears both Changed flags. With no fluid left, the flow then
            // moves to primary element selection.
            if (result)
            {
                SystemState.Instance.Fluid.Changed = false;
                SystemState.Instance.PrimaryElement.Changed = false;
                SystemState.Instance.AppState.ResetFlowConfiguration();

                if (owner.State.Fluid.ID == 0)
                {
                    owner.State.AppState.SetState(SystemState.STATE_TO_PE_SELECTION);
                }
            }

            // Going to fluid selection disables every configuration page except fluid selection;
            // otherwise the save/send screen opens and the pages for the current fluid are
            // enabled.
            if (owner.State.AppState.GetCurrentState() == SystemState.STATE_TO_PE_SELECTION || !result)
            {
                owner.ActivateScreen("Configure / Setup - Configure Flow - Fluid Selection");

                if (SystemState.AppMode == ApplicationMode.SnapOnOnline)
                {
                    owner.fluidSelectionPageCtrl.fluidTree.CollapseAll();
                }                
                
                NavEnabledChange(false,
                    Pages.FluidProperties, Pages.FluidComposition, Pages.AgaGcm1PageCtrl, Pages.AgaGcm2PageCtrl, Pages.IsoPhysPropPageCtrl,
                    Pages.CustomGasPageCtrl, Pages.CustomLiquidTPageCtrl, Pages.SaturatedSteamProperties, Pages.PrimaryElementCalibration,
                    Pages.PrimaryElementSelection);
            }
            else
            {
                // Here the pages are enabled through owner.UIPManager rather than this instance.
                owner.ActivateScreen("Configure / Setup - Save/Send - Save / Send Configuration");
                owner.UIPManager.NavEnabledChangeForFluid(SystemState.Instance.Fluid, SystemState.Instance.PrimaryElement, true);
            }

            // Once the reset has run, the result is OK even when validation failed; the failure
            // shows only as the fluid selection screen and the state change.
            return DialogResult.OK;
        }

        /// <summary>
        /// Runs only while the device is online. Each of the four limits is restored from the
        /// device only when the user has not changed it.
        /// </summary>
        private void RestoreDeviceUsl()
        {
            if (Device3051SMV.Instance.IsOnline)
            {
                //Restore Device USLs, not changed by Fluid or PE Reset.
                if (Device3051SMV.Instance.FlowRateMinimumSpan.Changed == false)
                {
                    Device3051SMV.Instance.FlowRateMinimumSpan.RestoreDeviceValue();
                    // The primary variable's limit is restored too when it is mapped to the same
                    // quantity. For example, with the primary mapped to MassRate and the flow
                    // minimum span unchanged, both spans return to the device values.
                    if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.MassRate) { Device3051SMV.Instance.VarMapPrimaryMinimumSpan.RestoreDeviceValue(); }
                }

                if (Device3051SMV.Instance.FlowRateUSL.Changed == false)
                {
                    Device3051SMV.Instance.FlowRateUSL.RestoreDeviceValue();
                    if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.MassRate) { Device3051SMV.Instance.VarMapPrimaryUSL.RestoreDeviceValue(); }
                }

                // The energy limits follow the same pattern, keyed on an EnergyRate mapping of the
                // primary variable.
                if (Device3051SMV.Instance.EnergyRateMinimumSpan.Changed == false)
                {
                    Device3051SMV.Instance.EnergyRateMinimumSpan.RestoreDeviceValue();
                    if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.EnergyRate) { Device3051SMV.Instance.VarMapPrimaryMinimumSpan.RestoreDeviceValue(); }
                }

                if (Device3051SMV.Instance.EnergyRateUSL.Changed == false)
                {
                    Device3051SMV.Instance.EnergyRateUSL.RestoreDeviceValue();
                    if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.EnergyRate) { Device3051SMV.Instance.VarMapPrimaryUSL.RestoreDeviceValue(); }
                }
            }

        }

        #region Others

        /// <summary>
        /// Opens a topic in the compiled help file by adding ".htm" to the index, so
        /// Help("fluidSelection") opens "fluidSelection.htm".
        /// </summary>
        public void Help(string index)
        {
            helpManager.ShowHelp(owner, "EAHelp.chm", index + ".htm");
        }

        /// <summary>
        /// Uses both the current fluid and primary element from owner.State.
        /// </summary>
        public void GenerateCoefficients()
        {
            owner.State.Svc.GenerateCoefficients(owner.State.Fluid, owner.State.PrimaryElement);
        }

        #endregion
        public void EnterProgram()
        {
            
        }
    }
}
