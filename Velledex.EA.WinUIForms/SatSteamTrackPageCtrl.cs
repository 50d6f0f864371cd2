/*
 * Shows one wizard page of saturated-steam fluid properties. The user edits either pressure or
 * temperature, depending on the selected fluid, and the other value is derived from a steam model.
 * On entry, OnPageChange seeds both backing fields from the fluid's system nominals and refreshes
 * the bound editors through NotifyPropertyChanged. It then runs Calculate, which pushes the user
 * pressure and temperature into Owner.State.CalculatedFluidProperties, asks the UIP manager to
 * recompute, and fills the result labels. While the user types, each editor's EditValueChanged
 * handler writes the derived value into the other editor, and the Validating handlers pass both
 * editors and the Calculate button to SatSteamController.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIControls;
using System.Windows.Forms;
using Velledex.Common.Calc;
using Velledex.EA.WinUIForms;
using Velledex.Common.ReferenceEquations;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Wizard page for saturated-steam properties. For fluid 36 the user edits pressure and
    /// temperature is derived; for any other fluid the user edits temperature and pressure is
    /// derived. Both backing fields hold internal units and are converted to user units only when
    /// read.
    /// </summary>
    public class SatSteamTrackPageCtrl : XtraUserControl, IResetBackNextHelp, INotifyPropertyChanged, IFlowPage, IFieldValidate, Velledex.Common.ConfigLogic.IValidate
    {
        /// <summary>
        /// Main frame that supplies the shared State, the UIP manager and page navigation; every
        /// property getter dereferences it.
        /// </summary>
        public MainFrame Owner;
        /// <summary>
        /// Supplies caption texts, help and field validation for this page; it is built in the
        /// public constructor with this page as its argument.
        /// </summary>
        private SatSteamController Controller;
        /// <summary>
        /// Pressure in internal units, where null means nothing has been seeded or entered yet; it
        /// is the stored input only for fluid 36.
        /// </summary>
        double? pressureValue;
        /// <summary>
        /// Temperature in internal units; it is the stored input only for fluid 94, where it feeds
        /// Psat for the derived pressure.
        /// </summary>
        double? temperatureValue;
        /// <summary>
        /// Returned by ScreenName as the caption of this page.
        /// </summary>
        const string name = "Fluid Properties";

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private Velledex.EA.WinUIControls.EATextEdit textEdit2;
        private Velledex.EA.WinUIControls.EATextEdit textEdit1;
        public System.Windows.Forms.GroupBox fpGroup;
        private System.Windows.Forms.GroupBox groupControl1;
        public DevExpress.XtraEditors.LabelControl tempUnitsLbl;
        private DevExpress.XtraEditors.LabelControl lblTemperature;
        public DevExpress.XtraEditors.LabelControl pressUnitsLbl;
        private DevExpress.XtraEditors.LabelControl lblPressure;
        private System.Windows.Forms.GroupBox groupControl2;
        public DevExpress.XtraEditors.LabelControl viscLabel;
        private DevExpress.XtraEditors.LabelControl ViscosityLbl;
        public DevExpress.XtraEditors.LabelControl DensLbl;
        public DevExpress.XtraEditors.LabelControl pressLbl;
        private DevExpress.XtraEditors.LabelControl DensityLbl;
        private DevExpress.XtraEditors.LabelControl PressureLbl;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private System.Windows.Forms.GroupBox groupControl3;
        public DevExpress.XtraEditors.LabelControl molWeightLbl;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        public DevExpress.XtraEditors.LabelControl isentropicLbl;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.SimpleButton backBtn;
        private DevExpress.XtraEditors.SimpleButton resetBtn;
        private DevExpress.XtraEditors.SimpleButton helpBtn;
        public DevExpress.XtraEditors.SimpleButton nextBtn;
        private DevExpress.XtraEditors.SimpleButton CalculateBtn;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        internal Velledex.EA.WinUIControls.EATextEdit temperatureEdit;
        internal Velledex.EA.WinUIControls.EATextEdit pressureEdit;
        public DevExpress.XtraEditors.LabelControl CompressLbl;
        private DevExpress.XtraEditors.LabelControl CompressibilityLbl;
        public DevExpress.XtraEditors.LabelControl hvLbl;
        private DevExpress.XtraEditors.LabelControl HeatingLbl;
        public DevExpress.XtraEditors.LabelControl TempLbl;
        private DevExpress.XtraEditors.LabelControl TemperatureLbl;

        /// <summary>
        /// Bound to pressureEdit's EditValue. Values cross the binding in user units and are
        /// converted in the getter and setter, so the field never holds user units.
        /// </summary>
        public double PressureValue
        {
            get
            {
                // Fluid 36 treats pressure as the input. A stored value is returned in user units;
                // without one, control falls through to the checks below and ends in 0.
                if(Owner.State.Fluid.ID == 36)
                {
                    
                    // The seed value is the system nominal, but it is taken only when the user
                    // nominal is non-zero.
                    if(!pressureValue.HasValue && Owner.State.Fluid.PressureRange.UserNominal != 0)
                    {
                        pressureValue = Owner.State.Fluid.PressureRange.SystemNominal;
                    }

                    if(pressureValue.HasValue)
                    {
                        return Units.ConvertFromInt("Pressure", pressureValue.Value);
                    }
                }

                if(Owner.State.Fluid.ID == 94)
                {
                    // Fluid 94 derives pressure from the stored temperature, in internal units,
                    // through Psat. With no temperature it reports 0.
                    SteamWater97 steam = new SteamWater97();

                    if (temperatureValue.HasValue)
                    {
                        // Psat takes the stored temperature in internal units, and only its result
                        // is converted to the user pressure unit.
                        return Units.ConvertFromInt("Pressure", steam.Psat(temperatureValue.Value));
                    }

                    return 0;
                }

                return 0;
            }
            set
            {
                // The setter only applies to fluid 36, where pressure is the editable field; for
                // other fluids the bound value is ignored.
                if(Owner.State.Fluid.ID == 36)
                {
                    // The incoming value is in user units and is stored converted, so the getter's
                    // ConvertFromInt reverses it on the next read.
                    pressureValue = Units.ConvertToInt("Pressure", value);
                    NotifyPropertyChanged("PressureValue");
                    NotifyPropertyChanged("SaturationTemperatureValue");
                }
            }
        }
        /// <summary>
        /// Bound to temperatureEdit's EditValue. For fluid 36 it is computed on every read from the
        /// stored pressure, for fluid 94 it is the stored field, and any other fluid reads 0.
        /// </summary>
        public double TemperatureValue
        {
            get
            {
                if (Owner.State.Fluid.ID == 36)
                {
                    // The Tsat model is rebuilt on every read from the current fluid and primary
                    // element, so it always reflects the selected configuration.
                    SteamWater97Tsat steam = new SteamWater97Tsat(Owner.State.Svc.GetFluidParamsByFluidEntity(Owner.State.Fluid), Owner.State.Svc.GetPrimaryElementParamsByPrimaryElementEntity(Owner.State.PrimaryElement));
                    
                    // The stored pressure goes into Calculate in internal units, and the result is
                    // converted to the user temperature unit.
                    return Units.ConvertFromInt("Temperature", steam.Calculate(pressureValue.Value));
                }

                if (Owner.State.Fluid.ID == 94)
                {
                    // Same seeding rule as for pressure: with no stored temperature, the system
                    // nominal is taken only when the user nominal is non-zero; otherwise 0 is
                    // returned below.
                    if (!temperatureValue.HasValue && Owner.State.Fluid.TemperatureRange.UserNominal != 0)
                    {
                        temperatureValue = Owner.State.Fluid.TemperatureRange.SystemNominal;
                    }

                    if (temperatureValue.HasValue)
                    {
                        return Units.ConvertFromInt("Temperature", temperatureValue.Value);
                    }
                    return 0;
                }

                return 0;
            }
            set
            {
                // Temperature is stored only for fluid 94. PressureValue is raised too, because
                // pressure is derived from it.
                if (Owner.State.Fluid.ID == 94)
                {
                    // Converted to internal units before storing, which is the form the pressure
                    // getter passes to Psat.
                    temperatureValue = Units.ConvertToInt("Temperature", value);
                    NotifyPropertyChanged("PressureValue");
                    NotifyPropertyChanged("TemperatureValue");
                }
            }
        }

        /// <summary>
        /// The unit properties read the current user units on each call, so raising their names
        /// through NotifyPropertyChanged is enough for bound labels to pick up a unit change.
        /// </summary>
        public string PressureUnit
        {
            get { return Units.UserPressureUnit.ShortName; }
        }

        public string TemperatureUnit
        {
            get { return Units.UserTemperatureUnit.ShortName; }
        }

        public string DensityUnit
        {
            get { return Units.UserDensityUnit.ShortName; }
        }

        public string ViscosityUnit
        {
            get { return Units.UserViscosityUnit.ShortName; }
        }

        public string PressureLabel
        {
            // Three decimals plus the user unit, e.g. 1400 becomes "1400.000 psia (absolute)".
            get { return string.Format("{0:F3} {1} (absolute)", PressureValue, PressureUnit); }
        }

        public string TemperatureLabel
        {
            // Four decimals plus the user unit, e.g. 350 becomes "350.0000 °F".
            get { return string.Format("{0:F4} {1}", TemperatureValue, TemperatureUnit); }
        }

        public string CompressibilityLabel
        {
            get
            {
                // Compressibility carries no unit and is shown with seven decimals.
                return string.Format("{0:F7}",Owner.State.CalculatedFluidProperties.Compressibility);
            }
        }

        public string DensityLabel
        {
            get
            {
                // Density is held in internal units and converted here, so the label follows the
                // current density unit.
                double density = Units.ConvertFromInt("Density", Owner.State.CalculatedFluidProperties.Density);
                return string.Format("{0:F7} {1}", density, DensityUnit);
            }
        }

        public string ViscosityLabel
        {
            get
            {
                // Read from SystemState.Instance rather than Owner.State, and formatted with no
                // Units conversion, unlike density.
                double viscosity = SystemState.Instance.CalculatedFluidProperties.UserViscosity;

                // Centipoise is shown fixed-point and other units in scientific notation. For
                // example, 0.0125 reads "0.0125 cP", while 1.25e-5 reads "1.2500E-005".
                string format = Units.GetCurrentUnit("Viscosity").ShortName.Equals(Units.ViscosityCp.ShortName)
                    ? "{0:F4} {1}"
                    : "{0:E4} {1}";

                return string.Format(format, viscosity, ViscosityUnit);
            }
        }

        public string IsentropicLabel
        {
            get
            {
                // The isentropic exponent and molecular weight come from the fluid itself;
                // Calculate reads them after CalculateFluidRefValues.
                return string.Format("{0:F5}",Owner.State.Fluid.IsentropicExponent.Value);
            }
        }

        public string MolecularWeightLabel
        {
            get
            {
                return string.Format("{0:F4}", Owner.State.Fluid.MolecularWeight);
            }
        }

        public string HeatingValueUnit
        {
            get
            {
                return Units.UserHVSteam.ShortName;
            }
        }

        /// <summary>
        /// Only builds the designer controls; the public constructor chains here before it wires
        /// bindings and events.
        /// </summary>
        private SatSteamTrackPageCtrl()
        {
            InitializeComponent();
        }

        public SatSteamTrackPageCtrl(MainFrame owner)
            : this()
        {
            // Set before bindings and handlers are added, because the bound getters and every
            // handler dereference Owner.State.
            Owner = owner;
            Controller = new SatSteamController(this);
            // These bindings read this control's properties and rely on NotifyPropertyChanged to
            // refresh the editors.
            pressureEdit.DataBindings.Add("EditValue", this, "PressureValue", true);
            temperatureEdit.DataBindings.Add("EditValue", this, "TemperatureValue", true);
            // The unit labels are bound to read-only properties, so they refresh only when those
            // property names are raised.
            pressUnitsLbl.DataBindings.Add("Text", this, "PressureUnit", true);
            tempUnitsLbl.DataBindings.Add("Text", this, "TemperatureUnit", true);
            // Every page change reaches OnPageChange, which ignores all but changes to this page.
            owner.UIPManager.PageChanged += OnPageChange;
            // This keeps the unit labels in step when the user switches unit systems while the
            // page exists.
            Units.UnitsChanged += () =>
            {
                NotifyPropertyChanged("PressureUnit");
                NotifyPropertyChanged("TemperatureUnit");
            };
            // Registers with the shared page manager, which uses the IFlowPage and IFieldValidate
            // members below.
            FlowPagesManager.Instance.AddPage(this);
        }

        /// <summary>
        /// Each time this page is entered, its state is rebuilt from the fluid's ranges. Any
        /// earlier edits are replaced by the system nominals.
        /// </summary>
        private void OnPageChange(PageChangedEventArgs args)
        {
            // Compared against the page key string, which differs from PageName.
            if (args.To == "satSteamTrackPageCtrl")
            {
                // Set from the previous calculation; Calculate at the end replaces it with the
                // result for the new nominals.
                viscLabel.Text = ViscosityLabel;
                // The editor's Tag holds the tooltip format, e.g. "{0:F3} to {1:F3} {2}." gives
                // "14.696 to 300.000 psia.".
                pressureEdit.ToolTip = string.Format((string)pressureEdit.Tag,
                    Owner.State.Fluid.PressureRange.UserMinimum, Owner.State.Fluid.PressureRange.UserMaximum,
                    Units.GetCurrentUnit("Pressure").ShortName);

                // Uses the temperature editor's Tag format "{0:F2} to {1:F2} {2}.", e.g. "212.00
                // to 400.00 °F.".
                temperatureEdit.ToolTip = string.Format((string)temperatureEdit.Tag,
                    Owner.State.Fluid.TemperatureRange.UserMinimum, Owner.State.Fluid.TemperatureRange.UserMaximum,
                    Units.GetCurrentUnit("Temperature").ShortName);

                // Both fields must be set before Calculate below, because the derived getters read
                // them.
                pressureValue = Owner.State.Fluid.PressureRange.SystemNominal;
                // The fields are assigned directly and the setters are skipped, so the seeding
                // rule in the getters does not apply and edits from an earlier visit are
                // discarded.
                temperatureValue = Owner.State.Fluid.TemperatureRange.SystemNominal;
                // Raising these names makes the bound editors re-read the getters and show the new
                // nominals.
                NotifyPropertyChanged("PressureValue");
                NotifyPropertyChanged("TemperatureValue");
                // Shows compressibility and density from the previous calculation until Calculate
                // refreshes them below.
                CompressLbl.Text = CompressibilityLabel;
                DensLbl.Text = DensityLabel;
                temperatureEdit.ErrorText = string.Empty;
                pressureEdit.ErrorText = string.Empty;
                // The validation handlers receive CalculateBtn, so it is re-enabled here on each
                // entry.
                CalculateBtn.Enabled = true;
                NotifyPropertyChanged("PressureUnit");
                NotifyPropertyChanged("TemperatureUnit");

                // Exactly one of the two editors is enabled, matching the input side used by the
                // properties above.
                if (Owner.State.Fluid.ID == 36)
                {
                    pressureEdit.Enabled = true;
                    temperatureEdit.Enabled = false;
                    labelControl17.Text =
                        "To view fluid properties at other process conditions within the specified operating range, edit the pressure field above.";
                }
                else
                {
                    pressureEdit.Enabled = false;
                    temperatureEdit.Enabled = true;
                    labelControl17.Text =
                        "To view fluid properties at other process conditions within the specified operating range, edit the temperature field above.";
                }

                // Captions are taken from the controller on each entry instead of keeping the
                // designer defaults.
                SetTextForLabel();
                // This runs last so the results use the nominals and the cleared error state set
                // above.
                Calculate(this, new EventArgs());
            }
        }

        /// <summary>
        /// Uses each controller text twice, plain for the result caption and with a colon for the
        /// editor caption, e.g. "Saturation Pressure" and "Saturation Pressure:".
        /// </summary>
        private void SetTextForLabel()
        {
            TemperatureLbl.Text = Controller.TemperatureText;
            lblTemperature.Text = Controller.TemperatureText + ":";

            PressureLbl.Text = Controller.PressureText;
            lblPressure.Text = Controller.PressureText + ":";
        }

        /// <summary>
        /// Resets the whole flow configuration through the UIP manager, not only this page's
        /// fields.
        /// </summary>
        public void Reset(object sender, EventArgs e)
        {
            Owner.UIPManager.ResetFlowConfiguration();
        }
        /// <summary>
        /// Navigation is left to the main frame; this page's values are rebuilt from nominals on
        /// the next entry anyway.
        /// </summary>
        public void Back(object sender, EventArgs e)
        {
            Owner.GoBackPage();
        }
        public void Next(object sender, EventArgs e)
        {
            Owner.GoNextPage();
        }
        /// <summary>
        /// Passes the click straight to the controller.
        /// </summary>
        public void Help(object sender, EventArgs e)
        {
            Controller.Help(sender, e);
        }

        public void UpdatePresentation(object sender, EventArgs e)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public so other code can trigger a refresh; with no subscriber it does nothing. The
        /// subscribers are the editor and label bindings added in the constructor.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The order matters. User P and T are stored before UpdateCfp, so the viscosity, density
        /// and compressibility labels read the updated results. CalculateFluidRefValues runs before
        /// the isentropic and molecular-weight labels are read.
        /// </summary>
        void Calculate(object sender, EventArgs e)
        {
            // For fluid 94 this pressure is the Psat of the stored temperature, so both values
            // passed on come from the same stored temperature.
            Owner.State.CalculatedFluidProperties.UserPressure = PressureValue;
            Owner.State.CalculatedFluidProperties.UserTemperature = TemperatureValue;
            Owner.UIPManager.UpdateCfp();
            viscLabel.Text = ViscosityLabel;
            pressLbl.Text = PressureLabel;
            TempLbl.Text = TemperatureLabel;
            // Runs after UpdateCfp; the reference-condition labels read next depend on it.
            Owner.UIPManager.CalculateFluidRefValues();
            isentropicLbl.Text = IsentropicLabel;
            molWeightLbl.Text = MolecularWeightLabel;
            // The heating-value unit text is picked here from the unit standard: SI shows MJ/kg,
            // anything else shows Btu/lbm.
            string unit = Units.GetCurrentUnit("HeatingValueSteam").Standard == "SI" ? "MJ/kg" : "Btu/lbm";

            // The heating value is converted from internal units and shown with two decimals, e.g.
            // 1190.45 becomes "1190.45 Btu/lbm" under a non-SI standard.
            hvLbl.Text = string.Format("{0:F2} {1}",Units.ConvertFromInt("HeatingValueSteam", Owner.State.CalculatedFluidProperties.HeatingValue), unit);
            // Refreshed again after UpdateCfp, because OnPageChange filled them from the earlier
            // results.
            CompressLbl.Text = CompressibilityLabel;
            DensLbl.Text = DensityLabel;
        }

        /// <summary>
        /// Fires for bound values, programmatic text writes and typing alike; only the
        /// IsEditorActive check tells typing apart.
        /// </summary>
        private void pressureEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is an EATextEdit; InitializeComponent attaches this
            // handler only to pressureEdit.
            var edit = (EATextEdit)sender;

            // Validation is switched on the first time the user types non-empty text into the
            // active editor. Values pushed in by binding therefore do not trigger validation, and
            // once switched on it is not turned off here.
            if (!pressureEdit.CausesValidation && edit.IsEditorActive)
            {
                pressureEdit.CausesValidation = !string.IsNullOrEmpty(pressureEdit.Text);
            }

            // Only fluid 36 derives temperature from typed pressure.
            if (Owner.State.Fluid.ID == 36)
            {
                try
                {
                    // If the text does not parse or the model throws, the exception is caught and
                    // the temperature field keeps its previous text.
                    double tempValue = double.Parse(pressureEdit.Text);

                    // The model is rebuilt from the current fluid and primary element on each
                    // change, the same way the TemperatureValue getter builds it.
                    SteamWater97Tsat steam = new SteamWater97Tsat(Owner.State.Svc.GetFluidParamsByFluidEntity(Owner.State.Fluid), Owner.State.Svc.GetPrimaryElementParamsByPrimaryElementEntity(Owner.State.PrimaryElement));
                    // Example: typing "150" parses to 150, which is converted to internal pressure
                    // and passed through Calculate. The result is converted back and written with
                    // two decimals, while the editor's display format uses four.
                    double calcValue = steam.Calculate(Units.ConvertToInt("Pressure", tempValue));
                    // This rejects ±infinity and the extreme doubles. NaN also fails both
                    // comparisons and is skipped.
                    if (calcValue < double.MaxValue && calcValue > double.MinValue)
                    {
                        // Writing the temperature text raises temperatureEdit_EditValueChanged.
                        // That handler only acts for fluid 94, so the two editors do not update
                        // each other in a loop.
                        temperatureEdit.Text = string.Format("{0:F2}", Units.ConvertFromInt("Temperature", calcValue));
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Attached to pressureEdit.Validating; if the controller sets e.Cancel, WinForms keeps
        /// focus in the editor.
        /// </summary>
        private void pressureEdit_Validating(object sender, CancelEventArgs e)
        {
            // Validation runs only while the page is shown, so a hidden page never cancels focus
            // changes elsewhere in the flow.
            if (Visible)
            {
                // The controller receives the other editor, the Calculate button and the UIP
                // manager together with the event args.
                Controller.ValidatePressure(pressureEdit, Owner.controller, CalculateBtn, Owner.UIPManager, temperatureEdit, e);
            }
        }

        /// <summary>
        /// Mirrors the pressure handler with the roles swapped: for fluid 94 a typed temperature
        /// yields a pressure through Psat.
        /// </summary>
        private void temperatureEdit_EditValueChanged(object sender, EventArgs e)
        {
            var edit = (EATextEdit)sender;
            // Same rule as for pressure: validation turns on at the first non-empty typed text.
            if (!temperatureEdit.CausesValidation && edit.IsEditorActive)
            {
                temperatureEdit.CausesValidation = !string.IsNullOrEmpty(temperatureEdit.Text);
            }

            if (Owner.State.Fluid.ID == 94)
            {
                try
                {
                    // This mirrors the pressure handler: unparsable input or a failing Psat leaves
                    // the pressure text unchanged.
                    double tempValue = double.Parse(temperatureEdit.Text);

                    // Psat runs on a new SteamWater97 built without fluid or primary-element
                    // parameters, unlike the Tsat path.
                    SteamWater97 steam = new SteamWater97();
                    double calcValue = steam.Psat(Units.ConvertToInt("Temperature", tempValue));
                    if (calcValue < double.MaxValue && calcValue > double.MinValue)
                    {
                        // Writing the pressure text raises pressureEdit_EditValueChanged, which
                        // acts only for fluid 36, so no feedback loop forms.
                        pressureEdit.Text = string.Format("{0:F2}", Units.ConvertFromInt("Pressure", calcValue));
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Same visibility guard as for pressure, with the temperature editor as the primary field
        /// and the pressure editor as the other.
        /// </summary>
        private void temperatureEdit_Validating(object sender, CancelEventArgs e)
        {
            if (Visible)
            {
                Controller.ValidateTemparature(temperatureEdit, Owner.controller, CalculateBtn, Owner.UIPManager, pressureEdit, e);
            }
        }

        #region IFlowPage Members

        /// <summary>
        /// ScreenName is the displayed caption; PageName below is the identifier.
        /// </summary>
        public string ScreenName
        {
            get { return SatSteamTrackPageCtrl.name; }
        }

        /// <summary>
        /// This is not the key OnPageChange compares against; that key is "satSteamTrackPageCtrl".
        /// </summary>
        public string PageName
        {
            get { return "SaturatedSteamPropertiesPage"; }
        }

        public void Activate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Forwards to the control's own Visible, so hiding the page through IFlowPage also turns
        /// off the Validating handlers, which check Visible.
        /// </summary>
        bool IFlowPage.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        /// <summary>
        /// Reports the page's navigation state kept by Owner, not the WinForms control's own
        /// enabled flag.
        /// </summary>
        public bool Enabled
        {
            
            get
            {
                return Owner.PageIsEnabled(Pages.SaturatedSteamProperties);
            }
            set
            {
                // NavEnabledChange is called only on an actual change of the page's enabled state.
                if (Enabled != value)
                    Owner.UIPManager.NavEnabledChange(Pages.SaturatedSteamProperties, (bool)value);
            }
        }

        #endregion

        #region IFieldValidate Members
        /// <summary>
        /// Unlike the Validating handlers, these calls have no Visible check, so they run even when
        /// the page is hidden.
        /// </summary>
        public void ValidateFields()
        {
            // Each call gets a fresh CancelEventArgs whose Cancel flag is never read here. Only
            // the controller's effects on the editors, the Calculate button and the manager
            // remain.
            Controller.ValidatePressure(pressureEdit, Owner.controller, CalculateBtn, Owner.UIPManager, temperatureEdit, new CancelEventArgs());
            Controller.ValidateTemparature(temperatureEdit, Owner.controller, CalculateBtn, Owner.UIPManager, pressureEdit, new CancelEventArgs());
        }
        #endregion

        #region IValidate Members

        /// <summary>
        /// Returns true without any check; field checks on this page go through ValidateFields and
        /// the Validating handlers.
        /// </summary>
        public bool Validate()
        {
            return true;
        }

        public string ErrorMessage
        {
            get { return string.Empty; }
        }

        public bool IsShowMessage
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base class dispose the
        /// child controls.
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
        /// Creates and lays out the controls and wires the handlers: CalculateBtn to Calculate, the
        /// four navigation buttons to Reset, Back, Next and Help, and each editor's
        /// EditValueChanged and Validating. Each editor's Tag holds the tooltip format that
        /// OnPageChange fills. temperatureEdit starts disabled until a page entry picks the active
        /// side. The handlers are attached after the initial empty EditValue is set, so this setup
        /// does not run them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.textEdit2 = new Velledex.EA.WinUIControls.EATextEdit();
            this.textEdit1 = new Velledex.EA.WinUIControls.EATextEdit();
            this.fpGroup = new System.Windows.Forms.GroupBox();
            this.groupControl1 = new System.Windows.Forms.GroupBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.CalculateBtn = new DevExpress.XtraEditors.SimpleButton();
            this.tempUnitsLbl = new DevExpress.XtraEditors.LabelControl();
            this.pressUnitsLbl = new DevExpress.XtraEditors.LabelControl();
            this.pressureEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.temperatureEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblPressure = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperature = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new System.Windows.Forms.GroupBox();
            this.CompressLbl = new DevExpress.XtraEditors.LabelControl();
            this.CompressibilityLbl = new DevExpress.XtraEditors.LabelControl();
            this.hvLbl = new DevExpress.XtraEditors.LabelControl();
            this.HeatingLbl = new DevExpress.XtraEditors.LabelControl();
            this.TempLbl = new DevExpress.XtraEditors.LabelControl();
            this.TemperatureLbl = new DevExpress.XtraEditors.LabelControl();
            this.viscLabel = new DevExpress.XtraEditors.LabelControl();
            this.ViscosityLbl = new DevExpress.XtraEditors.LabelControl();
            this.DensLbl = new DevExpress.XtraEditors.LabelControl();
            this.pressLbl = new DevExpress.XtraEditors.LabelControl();
            this.DensityLbl = new DevExpress.XtraEditors.LabelControl();
            this.PressureLbl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3 = new System.Windows.Forms.GroupBox();
            this.molWeightLbl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.isentropicLbl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.backBtn = new DevExpress.XtraEditors.SimpleButton();
            this.resetBtn = new DevExpress.XtraEditors.SimpleButton();
            this.helpBtn = new DevExpress.XtraEditors.SimpleButton();
            this.nextBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.fpGroup.SuspendLayout();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureEdit.Properties)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureEdit1.EditValue = global::Velledex.EA.WinUIForms.Properties.Resources.fluid_properties_right_transparent;
            this.pictureEdit1.Location = new System.Drawing.Point(782, 1);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.Appearance.Options.UseBorderColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Size = new System.Drawing.Size(48, 46);
            this.pictureEdit1.TabIndex = 24;
            // 
            // textEdit2
            // 
            this.textEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit2.EditValue = "Fluid Properties";
            this.textEdit2.Enabled = false;
            this.textEdit2.EnterMoveNextControl = true;
            this.textEdit2.Location = new System.Drawing.Point(638, 4);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AllowFocused = false;
            this.textEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEdit2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.textEdit2.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.textEdit2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.textEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit2.Properties.Appearance.Options.UseBorderColor = true;
            this.textEdit2.Properties.Appearance.Options.UseFont = true;
            this.textEdit2.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(142, 18);
            this.textEdit2.TabIndex = 23;
            // 
            // textEdit1
            // 
            this.textEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit1.EditValue = "Flow Configuration";
            this.textEdit1.Enabled = false;
            this.textEdit1.EnterMoveNextControl = true;
            this.textEdit1.Location = new System.Drawing.Point(1, 0);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AllowFocused = false;
            this.textEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.textEdit1.Properties.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.textEdit1.Properties.Appearance.BorderColor = System.Drawing.Color.White;
            this.textEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.textEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit1.Properties.Appearance.Options.UseBorderColor = true;
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit1.Properties.AutoHeight = false;
            this.textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEdit1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.textEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(829, 25);
            this.textEdit1.TabIndex = 22;
            // 
            // fpGroup
            // 
            this.fpGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpGroup.Controls.Add(this.groupControl1);
            this.fpGroup.Controls.Add(this.groupControl2);
            this.fpGroup.Controls.Add(this.labelControl17);
            this.fpGroup.Controls.Add(this.groupControl3);
            this.fpGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.fpGroup.Location = new System.Drawing.Point(13, 56);
            this.fpGroup.Name = "fpGroup";
            this.fpGroup.Size = new System.Drawing.Size(804, 355);
            this.fpGroup.TabIndex = 25;
            this.fpGroup.TabStop = false;
            this.fpGroup.Text = "Fluid Properties for Saturated Steam Tracking";
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleName = "fp_pt";
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.CalculateBtn);
            this.groupControl1.Controls.Add(this.tempUnitsLbl);
            this.groupControl1.Controls.Add(this.pressUnitsLbl);
            this.groupControl1.Controls.Add(this.pressureEdit);
            this.groupControl1.Controls.Add(this.temperatureEdit);
            this.groupControl1.Controls.Add(this.lblPressure);
            this.groupControl1.Controls.Add(this.lblTemperature);
            this.groupControl1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.groupControl1.Location = new System.Drawing.Point(13, 27);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(257, 117);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.TabStop = false;
            this.groupControl1.Text = "P and T Values";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(193, 20);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(49, 13);
            this.labelControl5.TabIndex = 87;
            this.labelControl5.Text = "(absolute)";
            // 
            // CalculateBtn
            // 
            this.CalculateBtn.AccessibleName = "fp_ptCalc";
            this.CalculateBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.CalculateBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.CalculateBtn.Appearance.Options.UseBackColor = true;
            this.CalculateBtn.Appearance.Options.UseForeColor = true;
            this.CalculateBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.CalculateBtn.Location = new System.Drawing.Point(79, 82);
            this.CalculateBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.CalculateBtn.Name = "CalculateBtn";
            this.CalculateBtn.Size = new System.Drawing.Size(75, 26);
            this.CalculateBtn.TabIndex = 2;
            this.CalculateBtn.Text = "Calculate";
            this.CalculateBtn.ToolTip = "Click here to calculate density and viscosity with the specified pressure and temperature values.";
            this.CalculateBtn.Click += new System.EventHandler(this.Calculate);
            // 
            // tempUnitsLbl
            // 
            this.tempUnitsLbl.AccessibleName = "fp_ptTempUnit";
            this.tempUnitsLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.tempUnitsLbl.Location = new System.Drawing.Point(168, 49);
            this.tempUnitsLbl.Name = "tempUnitsLbl";
            this.tempUnitsLbl.Size = new System.Drawing.Size(11, 13);
            this.tempUnitsLbl.TabIndex = 85;
            this.tempUnitsLbl.Text = "°F";
            // 
            // pressUnitsLbl
            // 
            this.pressUnitsLbl.AccessibleName = "fp_ptPressUnit";
            this.pressUnitsLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.pressUnitsLbl.Location = new System.Drawing.Point(168, 20);
            this.pressUnitsLbl.Name = "pressUnitsLbl";
            this.pressUnitsLbl.Size = new System.Drawing.Size(19, 13);
            this.pressUnitsLbl.TabIndex = 82;
            this.pressUnitsLbl.Text = "psia";
            // 
            // pressureEdit
            // 
            this.pressureEdit.EditValue = "";
            this.pressureEdit.EnterMoveNextControl = true;
            this.pressureEdit.Location = new System.Drawing.Point(79, 16);
            this.pressureEdit.Name = "pressureEdit";
            this.pressureEdit.Properties.AccessibleName = "fp_ptPressValue";
            this.pressureEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.pressureEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.pressureEdit.Properties.Appearance.Options.UseForeColor = true;
            this.pressureEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.pressureEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.pressureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.pressureEdit.Properties.DisplayFormat.FormatString = "F3";
            this.pressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pressureEdit.Properties.EditFormat.FormatString = "F3";
            this.pressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.pressureEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pressureEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pressureEdit.Properties.MaxLength = 32;
            this.pressureEdit.Size = new System.Drawing.Size(82, 22);
            this.pressureEdit.TabIndex = 0;
            this.pressureEdit.Tag = "{0:F3} to {1:F3} {2}.";
            this.pressureEdit.ToolTipTitle = "Operating Range";
            this.pressureEdit.EditValueChanged += new System.EventHandler(this.pressureEdit_EditValueChanged);
            this.pressureEdit.Validating += new System.ComponentModel.CancelEventHandler(this.pressureEdit_Validating);
            // 
            // temperatureEdit
            // 
            this.temperatureEdit.EditValue = "";
            this.temperatureEdit.Enabled = false;
            this.temperatureEdit.EnterMoveNextControl = true;
            this.temperatureEdit.Location = new System.Drawing.Point(79, 46);
            this.temperatureEdit.Name = "temperatureEdit";
            this.temperatureEdit.Properties.AccessibleName = "fp_ptTempValue";
            this.temperatureEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.temperatureEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.temperatureEdit.Properties.Appearance.Options.UseForeColor = true;
            this.temperatureEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.temperatureEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.temperatureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.temperatureEdit.Properties.DisplayFormat.FormatString = "F4";
            this.temperatureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.temperatureEdit.Properties.EditFormat.FormatString = "F4";
            this.temperatureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.temperatureEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.temperatureEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.temperatureEdit.Properties.MaxLength = 32;
            this.temperatureEdit.Size = new System.Drawing.Size(82, 22);
            this.temperatureEdit.TabIndex = 1;
            this.temperatureEdit.Tag = "{0:F2} to {1:F2} {2}.";
            this.temperatureEdit.ToolTipTitle = "Operating Range";
            this.temperatureEdit.EditValueChanged += new System.EventHandler(this.temperatureEdit_EditValueChanged);
            this.temperatureEdit.Validating += new System.ComponentModel.CancelEventHandler(this.temperatureEdit_Validating);
            // 
            // lblPressure
            // 
            this.lblPressure.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lblPressure.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblPressure.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblPressure.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblPressure.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPressure.Location = new System.Drawing.Point(7, 8);
            this.lblPressure.Name = "lblPressure";
            this.lblPressure.Size = new System.Drawing.Size(66, 33);
            this.lblPressure.TabIndex = 63;
            this.lblPressure.Text = "Saturation Pressure:";
            // 
            // lblTemperature
            // 
            this.lblTemperature.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lblTemperature.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblTemperature.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTemperature.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblTemperature.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTemperature.Location = new System.Drawing.Point(7, 39);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(71, 29);
            this.lblTemperature.TabIndex = 83;
            this.lblTemperature.Text = "Saturation Temperature:";
            // 
            // groupControl2
            // 
            this.groupControl2.AccessibleName = "fpProc";
            this.groupControl2.Controls.Add(this.CompressLbl);
            this.groupControl2.Controls.Add(this.CompressibilityLbl);
            this.groupControl2.Controls.Add(this.hvLbl);
            this.groupControl2.Controls.Add(this.HeatingLbl);
            this.groupControl2.Controls.Add(this.TempLbl);
            this.groupControl2.Controls.Add(this.TemperatureLbl);
            this.groupControl2.Controls.Add(this.viscLabel);
            this.groupControl2.Controls.Add(this.ViscosityLbl);
            this.groupControl2.Controls.Add(this.DensLbl);
            this.groupControl2.Controls.Add(this.pressLbl);
            this.groupControl2.Controls.Add(this.DensityLbl);
            this.groupControl2.Controls.Add(this.PressureLbl);
            this.groupControl2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.groupControl2.Location = new System.Drawing.Point(276, 27);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(514, 117);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.TabStop = false;
            this.groupControl2.Text = "Fluid Properties at Process Conditions";
            // 
            // CompressLbl
            // 
            this.CompressLbl.AccessibleName = "fp_fpProcComValue";
            this.CompressLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.CompressLbl.Location = new System.Drawing.Point(280, 39);
            this.CompressLbl.Name = "CompressLbl";
            this.CompressLbl.Size = new System.Drawing.Size(46, 13);
            this.CompressLbl.TabIndex = 94;
            this.CompressLbl.Text = "0.981201";
            // 
            // CompressibilityLbl
            // 
            this.CompressibilityLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.CompressibilityLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.CompressibilityLbl.Location = new System.Drawing.Point(280, 20);
            this.CompressibilityLbl.Name = "CompressibilityLbl";
            this.CompressibilityLbl.Size = new System.Drawing.Size(87, 13);
            this.CompressibilityLbl.TabIndex = 93;
            this.CompressibilityLbl.Text = "Compressibility";
            // 
            // hvLbl
            // 
            this.hvLbl.AccessibleName = "fp_ofHeatingValue";
            this.hvLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.hvLbl.Location = new System.Drawing.Point(280, 77);
            this.hvLbl.Name = "hvLbl";
            this.hvLbl.Size = new System.Drawing.Size(70, 13);
            this.hvLbl.TabIndex = 92;
            this.hvLbl.Text = "3.1415926535";
            // 
            // HeatingLbl
            // 
            this.HeatingLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.HeatingLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.HeatingLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.HeatingLbl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.HeatingLbl.Location = new System.Drawing.Point(280, 58);
            this.HeatingLbl.Name = "HeatingLbl";
            this.HeatingLbl.Size = new System.Drawing.Size(101, 13);
            this.HeatingLbl.TabIndex = 91;
            this.HeatingLbl.Text = "Energy (Enthalpy)";
            // 
            // TempLbl
            // 
            this.TempLbl.AccessibleName = "fp_dvTempValue1";
            this.TempLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.TempLbl.Location = new System.Drawing.Point(6, 77);
            this.TempLbl.Name = "TempLbl";
            this.TempLbl.Size = new System.Drawing.Size(43, 13);
            this.TempLbl.TabIndex = 88;
            this.TempLbl.Text = "35.00 °C";
            // 
            // TemperatureLbl
            // 
            this.TemperatureLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.TemperatureLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.TemperatureLbl.Location = new System.Drawing.Point(6, 58);
            this.TemperatureLbl.Name = "TemperatureLbl";
            this.TemperatureLbl.Size = new System.Drawing.Size(136, 13);
            this.TemperatureLbl.TabIndex = 87;
            this.TemperatureLbl.Text = "Saturation temperature";
            // 
            // viscLabel
            // 
            this.viscLabel.AccessibleName = "fp_dvViscValue";
            this.viscLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.viscLabel.Location = new System.Drawing.Point(180, 77);
            this.viscLabel.Name = "viscLabel";
            this.viscLabel.Size = new System.Drawing.Size(46, 13);
            this.viscLabel.TabIndex = 86;
            this.viscLabel.Text = "0.981201";
            // 
            // ViscosityLbl
            // 
            this.ViscosityLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ViscosityLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.ViscosityLbl.Location = new System.Drawing.Point(180, 58);
            this.ViscosityLbl.Name = "ViscosityLbl";
            this.ViscosityLbl.Size = new System.Drawing.Size(50, 13);
            this.ViscosityLbl.TabIndex = 84;
            this.ViscosityLbl.Text = "Viscosity";
            // 
            // DensLbl
            // 
            this.DensLbl.AccessibleName = "fp_fpProcDenValue";
            this.DensLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.DensLbl.Location = new System.Drawing.Point(180, 39);
            this.DensLbl.Name = "DensLbl";
            this.DensLbl.Size = new System.Drawing.Size(46, 13);
            this.DensLbl.TabIndex = 70;
            this.DensLbl.Text = "0.981201";
            // 
            // pressLbl
            // 
            this.pressLbl.AccessibleName = "fp_dvPressValue";
            this.pressLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.pressLbl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.pressLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.pressLbl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.pressLbl.Location = new System.Drawing.Point(6, 39);
            this.pressLbl.Name = "pressLbl";
            this.pressLbl.Size = new System.Drawing.Size(137, 21);
            this.pressLbl.TabIndex = 68;
            this.pressLbl.Text = "1400.000 KPa (absolute)";
            // 
            // DensityLbl
            // 
            this.DensityLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.DensityLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.DensityLbl.Location = new System.Drawing.Point(180, 20);
            this.DensityLbl.Name = "DensityLbl";
            this.DensityLbl.Size = new System.Drawing.Size(43, 13);
            this.DensityLbl.TabIndex = 67;
            this.DensityLbl.Text = "Density";
            // 
            // PressureLbl
            // 
            this.PressureLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.PressureLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.PressureLbl.Location = new System.Drawing.Point(6, 20);
            this.PressureLbl.Name = "PressureLbl";
            this.PressureLbl.Size = new System.Drawing.Size(50, 13);
            this.PressureLbl.TabIndex = 65;
            this.PressureLbl.Text = "Pressure";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl17.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.labelControl17.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl17.Location = new System.Drawing.Point(490, 210);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(264, 77);
            this.labelControl17.TabIndex = 75;
            this.labelControl17.Text = "To view fluid properties at other process conditions within the specified operating range, edit the pressure field above.";
            // 
            // groupControl3
            // 
            this.groupControl3.AccessibleName = "fpRef";
            this.groupControl3.Controls.Add(this.molWeightLbl);
            this.groupControl3.Controls.Add(this.labelControl16);
            this.groupControl3.Controls.Add(this.isentropicLbl);
            this.groupControl3.Controls.Add(this.labelControl15);
            this.groupControl3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.groupControl3.Location = new System.Drawing.Point(13, 150);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(416, 191);
            this.groupControl3.TabIndex = 4;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "Fluid Properties at Reference Conditions";
            // 
            // molWeightLbl
            // 
            this.molWeightLbl.AccessibleName = "fp_ofMolWtValue";
            this.molWeightLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.molWeightLbl.Location = new System.Drawing.Point(136, 61);
            this.molWeightLbl.Name = "molWeightLbl";
            this.molWeightLbl.Size = new System.Drawing.Size(70, 13);
            this.molWeightLbl.TabIndex = 88;
            this.molWeightLbl.Text = "3.1415926535";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.labelControl16.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl16.Location = new System.Drawing.Point(136, 20);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(70, 38);
            this.labelControl16.TabIndex = 87;
            this.labelControl16.Text = "Molecular weight";
            // 
            // isentropicLbl
            // 
            this.isentropicLbl.AccessibleName = "fp_ofIsentValue";
            this.isentropicLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.isentropicLbl.Location = new System.Drawing.Point(6, 61);
            this.isentropicLbl.Name = "isentropicLbl";
            this.isentropicLbl.Size = new System.Drawing.Size(28, 13);
            this.isentropicLbl.TabIndex = 86;
            this.isentropicLbl.Text = "1.400";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl15.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.labelControl15.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl15.Location = new System.Drawing.Point(6, 20);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(86, 35);
            this.labelControl15.TabIndex = 85;
            this.labelControl15.Text = "Isentropic exponent";
            // 
            // backBtn
            // 
            this.backBtn.AccessibleName = "fp_Back";
            this.backBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.backBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.backBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.backBtn.Appearance.Options.UseBackColor = true;
            this.backBtn.Appearance.Options.UseForeColor = true;
            this.backBtn.Location = new System.Drawing.Point(580, 600);
            this.backBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.backBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.backBtn.Name = "backBtn";
            this.backBtn.Size = new System.Drawing.Size(75, 26);
            this.backBtn.TabIndex = 77;
            this.backBtn.Text = "< Back";
            this.backBtn.ToolTip = "Takes you back to the previous screen.";
            this.backBtn.Click += new System.EventHandler(this.Back);
            // 
            // resetBtn
            // 
            this.resetBtn.AccessibleName = "fp_Reset";
            this.resetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.resetBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.resetBtn.Appearance.Options.UseBackColor = true;
            this.resetBtn.Appearance.Options.UseForeColor = true;
            this.resetBtn.Location = new System.Drawing.Point(499, 600);
            this.resetBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.resetBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(75, 26);
            this.resetBtn.TabIndex = 76;
            this.resetBtn.Text = "Reset";
            this.resetBtn.ToolTip = "Resets values on this screen.";
            this.resetBtn.Click += new System.EventHandler(this.Reset);
            // 
            // helpBtn
            // 
            this.helpBtn.AccessibleName = "fp_Help";
            this.helpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.helpBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.helpBtn.Appearance.Options.UseBackColor = true;
            this.helpBtn.Appearance.Options.UseForeColor = true;
            this.helpBtn.Location = new System.Drawing.Point(742, 600);
            this.helpBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.helpBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(75, 26);
            this.helpBtn.TabIndex = 79;
            this.helpBtn.Text = "Help";
            this.helpBtn.ToolTip = "Shows help file for this screen.";
            this.helpBtn.Click += new System.EventHandler(this.Help);
            // 
            // nextBtn
            // 
            this.nextBtn.AccessibleName = "fp_Next";
            this.nextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.nextBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.nextBtn.Appearance.Options.UseBackColor = true;
            this.nextBtn.Appearance.Options.UseForeColor = true;
            this.nextBtn.Location = new System.Drawing.Point(661, 600);
            this.nextBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.nextBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(75, 26);
            this.nextBtn.TabIndex = 78;
            this.nextBtn.Text = "Next >";
            this.nextBtn.ToolTip = "Takes you to the next screen.";
            this.nextBtn.Click += new System.EventHandler(this.Next);
            // 
            // SatSteamTrackPageCtrl
            // 
            this.AccessibleName = "SatSteamTrackPageCtrl";
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.fpGroup);
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.textEdit1);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "SatSteamTrackPageCtrl";
            this.Size = new System.Drawing.Size(830, 658);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.fpGroup.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pressureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureEdit.Properties)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
