using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using Velledex.Common.Calc;
using DevExpress.XtraEditors;
using Velledex.EA.FlowAppLogic;
using Velledex.EA.WinUIControls;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using Velledex.Common.ReferenceEquations;
using Resources = Velledex.EA.WinUIForms.Properties.Resources;

namespace Velledex.EA.WinUIForms.FlowPages
{
    public partial class NaturalGasInputDataPageCtrl : XtraUserControl, IPage, IFlowPage, IFieldValidate
    {
        /// <summary>
        /// Backing field for Type. It decides which fields are placed in the layout, which of them
        /// ManageState and the validators treat as required, which help topic and PageName apply,
        /// and which extra composition point FillCompositionData adds.
        /// </summary>
        private NaturalGasInputDataType type;
        /// <summary>
        /// Created and docked inside panelOpCond by the constructor. ManageState sets its Enabled,
        /// and FillCompositionData reads that flag as its signal that the inputs are complete, so
        /// the block doubles as the page's "inputs are usable" indicator.
        /// </summary>
        private readonly OpCondDefaultBlock opCondBlock;
        /// <summary>
        /// The six input edits, used only to attach the shared EditValueChanged and PreviewKeyDown
        /// handlers. Their order does not matter.
        /// </summary>
        private readonly TextEdit[] editContols;
        /// <summary>
        /// the reference to the main window of the application
        /// </summary>
        private MainFrame owner;
        /// <summary>
        /// used to make the bindings with the fluid
        /// </summary>
        public BindingSource fluidBS;

        /// <summary>
        /// Exposed through ErrorMessage. Validate resets it to empty once the field checks pass.
        /// </summary>
        private string errorMessage;
        /// <summary>
        /// Returned as ScreenName whatever the page Type is.
        /// </summary>
        private const string name = "Fluid Composition";

        /// <summary>
        /// the enable state of the page
        /// </summary>
        private bool pageEnabled;

        /// <summary>
        /// Starts true and can be read through IsShowMessage. Validate sets it to false after it
        /// has already shown its own box for a failed reference-value calculation, and back to true
        /// when field error text blocks the page.
        /// </summary>
        private bool isShowMessage = true;

        /// <summary>
        /// The order matters. InitializeComponent must create the controls first. fluidBS and
        /// opCondBlock must exist before Bind, because OnLoad binds to fluidBS and writes into the
        /// block's edits. Type must be set before Bind, so that the layout ManageState inspects is
        /// already the final one.
        /// </summary>
        public NaturalGasInputDataPageCtrl(MainFrame mainFrame, NaturalGasInputDataType PageType)
        {
            InitializeComponent();
            owner = mainFrame;
            // A BindingSource over the fluid object with an empty DataMember, so binding paths
            // such as "AgaGcmData.NullableRelativeDensity" are resolved starting from the fluid
            // itself.
            fluidBS = new BindingSource(owner.State.Fluid, "");

            // The block receives this page as its first argument, and its own validation later
            // feeds into ManageState and Validate.
            opCondBlock = new AllFluidsOpCondBlock(this, "All Fluids");
            panelOpCond.Controls.Add(opCondBlock);
            opCondBlock.Dock = DockStyle.Fill;

            // Fires on every page change in the application. The handler filters for entry into
            // one of the three natural gas pages.
            owner.UIPManager.PageChanged += UIPManager_PageChanged;

            // Assigns the property rather than the field, so the layout switch runs and the field
            // set for this method is placed in the table.
            Type = PageType;

            Bind();
            FlowPagesManager.Instance.AddPage(this);
            // Filled only after Bind has run. The value assignments inside OnLoad therefore do not
            // reach teTextChanged, because that handler is attached below.
            editContols = new TextEdit[] 
            {
                tbRelativeDensity, tbNitrogen, tbHydrogen, tbHeatingValue, tbCarbonMonoxide, tbCarbonDioxide
            };
            foreach (TextEdit edit in editContols)
            {
                // Added alongside the per-field EditValueChanged handlers wired in
                // InitializeComponent. Both paths end in ManageState, but only this one re-arms
                // the layout's CausesValidation.
                edit.EditValueChanged += teTextChanged;
            }
            SubscribeKeyDown();
        }

        /// <summary>
        /// Attaches PreviewKeyDown to each input edit, so that typing re-enables validation on a
        /// field after an error has switched it off.
        /// </summary>
        private void SubscribeKeyDown()
        {
            foreach (var edit in editContols)
            {
                edit.PreviewKeyDown += PreviewKeyDown;
            }
        }

        /// <summary>
        /// The validators set CausesValidation to false after recording an error, and the Leave
        /// handlers return early when it is false. A field with an error is therefore checked again
        /// only after a real editing key. For example, pressing Tab after an error leaves the flag
        /// false, so leaving the field does not pop up the same message a second time.
        /// </summary>
        private void PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode != Keys.Return)
                && (e.KeyCode != Keys.Escape)
                && (e.KeyCode != Keys.ShiftKey)
                && (e.KeyCode != Keys.Tab)
                && (e.KeyCode != Keys.Print)
                && (e.KeyCode != Keys.Snapshot)
                && (e.KeyCode != Keys.Zoom)
                && (e.KeyCode != Keys.Control)
                && (e.KeyCode != Keys.ControlKey))
            {
                (sender as TextEdit).CausesValidation = true;
            }
            // Escape on a field that shows an error forces the editor to revalidate. It marks the
            // field modified and re-arms validation, so DoValidate actually runs instead of being
            // skipped.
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

        /// <summary>
        /// Just runs OnLoad with empty arguments. OnLoad is called directly here and is not
        /// attached to the control's Load event.
        /// </summary>
        private void Bind()
        {
            OnLoad(this, EventArgs.Empty);
        }

        /// <summary>
        /// The setter rebuilds the table contents from scratch for the chosen method and updates
        /// header texts, reference texts and AccessibleName values. Setting it again to the same
        /// value rebuilds the layout again.
        /// </summary>
        public NaturalGasInputDataType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
                switch (type)
                {
                    case NaturalGasInputDataType.Default:
                        // Clear removes every child from the table, and a control that is not
                        // added back has no parent and is not displayed. ManageState and the
                        // validators use Controls.Contains to decide which fields count, so this
                        // membership is what defines the required and optional set.
                        layoutInputData.Controls.Clear();

                        layoutInputData.Controls.Add(lblRequired, 0, 0);
                        layoutInputData.Controls.Add(lblOptional, 0, 5);

                        layoutInputData.Controls.Add(lblRelativeDensity, 0, 1);
                        layoutInputData.Controls.Add(tbRelativeDensity, 1, 1);
                        
                        layoutInputData.Controls.Add(lblCarbonDioxide, 0, 2);
                        layoutInputData.Controls.Add(tbCarbonDioxide, 1, 2);

                        layoutInputData.Controls.Add(lblHeatingValue, 0, 3);
                        layoutInputData.Controls.Add(tbHeatingValue, 1, 3);

                        layoutInputData.Controls.Add(lblNitrogen, 2, 1);
                        layoutInputData.Controls.Add(tbNitrogen, 3, 1);

                        layoutInputData.Controls.Add(lblCarbonMonoxide, 0, 6);
                        layoutInputData.Controls.Add(tbCarbonMonoxide, 1, 6);

                        layoutInputData.Controls.Add(lblHydrogen, 0, 7);
                        layoutInputData.Controls.Add(tbHydrogen, 1, 7);

                        // The Default case keeps the same placeholder header and group texts that
                        // InitializeComponent sets, and it also places the nitrogen field.
                        headerRight.Text = "headerRight";
                        groupInputData.Text = "groupInputData";
                        lblRefRelativeDensity.Text = Resources.RelativeDensityNaturalGasDefault;
                        lblRefHeatingValue.Text = Resources.RefHeatingValueNaturalGasDefault;
                        break;
                    // Nitrogen is left out. The two reference labels move to column 2, beside
                    // relative density and heating value, and both labels show the same resource
                    // text.
                    case NaturalGasInputDataType.AgaGcm1:
                        layoutInputData.Controls.Clear();

                        layoutInputData.Controls.Add(lblRequired, 0, 0);
                        layoutInputData.Controls.Add(lblOptional, 0, 5);

                        layoutInputData.Controls.Add(lblRelativeDensity, 0, 1);
                        layoutInputData.Controls.Add(tbRelativeDensity, 1, 1);

                        layoutInputData.Controls.Add(lblCarbonDioxide, 0, 2);
                        layoutInputData.Controls.Add(tbCarbonDioxide, 1, 2);

                        layoutInputData.Controls.Add(lblHeatingValue, 0, 3);
                        layoutInputData.Controls.Add(tbHeatingValue, 1, 3);

                        layoutInputData.Controls.Add(lblCarbonMonoxide, 0, 6);
                        layoutInputData.Controls.Add(tbCarbonMonoxide, 1, 6);

                        layoutInputData.Controls.Add(lblHydrogen, 0, 7);
                        layoutInputData.Controls.Add(tbHydrogen, 1, 7);

                        layoutInputData.Controls.Add(lblRefRelativeDensity, 2, 1);
                        layoutInputData.Controls.Add(lblRefHeatingValue, 2, 3);

                        headerRight.Text = "AGA GCM1";
                        groupInputData.Text = "AGA Report No. 8 Gross Characterization Method 1 Input Data";
                        lblRefRelativeDensity.Text = Resources.RefValuesNaturalGasGsm1;
                        lblRefHeatingValue.Text = Resources.RefValuesNaturalGasGsm1;
                        // The AccessibleName prefix ("a1_", "a2_", "is_") changes with the method,
                        // so every field and button carries a method-specific accessible name.
                        tbRelativeDensity.AccessibleName = "a1_relativeDensity";
                        tbCarbonDioxide.AccessibleName = "a1_percentCO2";
                        tbHeatingValue.AccessibleName = "a1_heatingValue";
                        tbCarbonMonoxide.AccessibleName = "a1_percentCO";
                        tbHydrogen.AccessibleName = "a1_percentH2";
                        tbNitrogen.AccessibleName = "a1_percentN2";
                        nextBtn.AccessibleName = "a1_Next";
                        backBtn.AccessibleName = "a1_Back";
                        resetBtn.AccessibleName = "a1_Reset";
                        helpBtn.AccessibleName = "a1_Help";
                        break;
                    // Nitrogen takes the row 3 slot that heating value uses in the other methods,
                    // and heating value is not placed at all. Only the relative density reference
                    // label is shown.
                    case NaturalGasInputDataType.AgaGcm2:
                        layoutInputData.Controls.Clear();

                        layoutInputData.Controls.Add(lblRequired, 0, 0);
                        layoutInputData.Controls.Add(lblOptional, 0, 5);

                        layoutInputData.Controls.Add(lblRelativeDensity, 0, 1);
                        layoutInputData.Controls.Add(tbRelativeDensity, 1, 1);

                        layoutInputData.Controls.Add(lblCarbonDioxide, 0, 2);
                        layoutInputData.Controls.Add(tbCarbonDioxide, 1, 2);

                        layoutInputData.Controls.Add(lblNitrogen, 0, 3);
                        layoutInputData.Controls.Add(tbNitrogen, 1, 3);

                        layoutInputData.Controls.Add(lblCarbonMonoxide, 0, 6);
                        layoutInputData.Controls.Add(tbCarbonMonoxide, 1, 6);

                        layoutInputData.Controls.Add(lblHydrogen, 0, 7);
                        layoutInputData.Controls.Add(tbHydrogen, 1, 7);

                        layoutInputData.Controls.Add(lblRefRelativeDensity, 2, 1);

                        headerRight.Text = "AGA Report No. 8 Gross Characterization Method 2 Input Data";
                        groupInputData.Text = "AGA Report No. 8 Gross Characterization Method 2 Input Data";
                        lblRefRelativeDensity.Text = Resources.RelativeDensityNaturalGasDefault;
                        lblRefHeatingValue.Text = Resources.RefHeatingValueNaturalGasDefault;
                        tbRelativeDensity.AccessibleName = "a2_relativeDensity";
                        tbCarbonDioxide.AccessibleName = "a2_percentCO2";
                        tbHeatingValue.AccessibleName = "a2_heatingValue";
                        tbCarbonMonoxide.AccessibleName = "a2_percentCO";
                        tbHydrogen.AccessibleName = "a2_percentH2";
                        tbNitrogen.AccessibleName = "a2_percentN2";
                        // InitializeComponent creates tbNitrogen disabled, and this is the only
                        // place on the page that enables it. ManageState never touches it.
                        tbNitrogen.Enabled = true;
                        nextBtn.AccessibleName = "a2_Next";
                        backBtn.AccessibleName = "a2_Back";
                        resetBtn.AccessibleName = "a2_Reset";
                        helpBtn.AccessibleName = "a2_Help";
                        break;
                    // Neither nitrogen nor carbon monoxide is placed, and hydrogen moves up to row
                    // 6. The CO and N2 accessible names are still set even though those fields are
                    // not shown.
                    case NaturalGasInputDataType.IsoPhysProp:
                        layoutInputData.Controls.Clear();

                        layoutInputData.Controls.Add(lblRequired, 0, 0);
                        layoutInputData.Controls.Add(lblOptional, 0, 5);

                        layoutInputData.Controls.Add(lblRelativeDensity, 0, 1);
                        layoutInputData.Controls.Add(tbRelativeDensity, 1, 1);

                        layoutInputData.Controls.Add(lblCarbonDioxide, 0, 2);
                        layoutInputData.Controls.Add(tbCarbonDioxide, 1, 2);

                        layoutInputData.Controls.Add(lblHeatingValue, 0, 3);
                        layoutInputData.Controls.Add(tbHeatingValue, 1, 3);

                        layoutInputData.Controls.Add(lblHydrogen, 0, 6);
                        layoutInputData.Controls.Add(tbHydrogen, 1, 6);

                        layoutInputData.Controls.Add(lblRefRelativeDensity, 2, 1);
                        layoutInputData.Controls.Add(lblRefHeatingValue, 2, 3);

                        headerRight.Text = "ISO PP (SGERG 91)";
                        groupInputData.Text = "ISO Physical Properties Method (SGERG 91) Input Data";
                        lblRefRelativeDensity.Text = "@ 0 C, 101.325 kPa";
                        lblRefHeatingValue.Text = "@ 25 C, 0 C, 101.325 kPa";
                        tbRelativeDensity.AccessibleName = "is_relativeDensity";
                        tbCarbonDioxide.AccessibleName = "is_percentCO2";
                        tbHeatingValue.AccessibleName = "is_heatingValue";
                        tbCarbonMonoxide.AccessibleName = "is_percentCO";
                        tbHydrogen.AccessibleName = "is_percentH2";
                        tbNitrogen.AccessibleName = "is_percentN2";
                        nextBtn.AccessibleName = "is_Next";
                        backBtn.AccessibleName = "is_Back";
                        resetBtn.AccessibleName = "is_Reset";
                        helpBtn.AccessibleName = "is_Help";
                        break;
                }
                
            }
        }

        /// <summary>
        /// Acts only when the target is GCM1, GCM2 or ISO and the page is actually changing.
        /// Staying on the same page does nothing.
        /// </summary>
        private void UIPManager_PageChanged(PageChangedEventArgs args)
        {
            /* Check if going to one of the natural gas input pages, if so manage the state */
            if (args.To.Equals(Pages.AgaGcm1PageCtrl) ||
                args.To.Equals(Pages.AgaGcm2PageCtrl) ||
                args.To.Equals(Pages.IsoPhysPropPageCtrl))
            {
                /* if I'm entering from another page */
                if (!args.To.Equals(args.From))
                {
                    /* Populate the composition data if it's empty */
                    if (args.To.Equals(Pages.IsoPhysPropPageCtrl) &&
                        string.IsNullOrEmpty(tbRelativeDensity.Text))
                    {
                        // Entering the ISO page with an empty relative density copies the AGA GCM
                        // values already stored in the fluid into the text boxes. This happens
                        // only when a binding exists and a relative density value is present.
                        if (owner.State.Fluid.AgaGcmData.NullableRelativeDensity != null &&
                            tbRelativeDensity.DataBindings.Count > 0)
                        {
                            // Setting Text raises the TextChanged handlers added in OnLoad, so
                            // each of these three assignments also runs ManageState and
                            // FillCompositionData.
                            tbRelativeDensity.Text = owner.State.Fluid.AgaGcmData.NullableRelativeDensity.Value.ToString();
                            tbCarbonDioxide.Text = owner.State.Fluid.AgaGcmData.NullableMolePercentCo2.ToString();
                            tbHeatingValue.Text = owner.State.Fluid.AgaGcmData.NullableUserHeatingValue.ToString();
                        }
                    }

                    // Refreshes field, block and Next enabling for the page that is being entered.
                    ManageState();
                }
            }
        }

        /// <summary>
        /// This method manages the state of the page.
        /// </summary>
        private void ManageState()
        {
            // Starts true. For the Default type neither branch below runs, so only
            // ValidateErrorText (which also returns true for Default) and the block's own checks
            // affect the result.
            bool state = true;

            // GCM1 and ISO share the same required trio: relative density, CO2 and heating value.
            // The Contains guards skip fields that are absent, such as CO in ISO.
            if ((type == NaturalGasInputDataType.AgaGcm1) || (type == NaturalGasInputDataType.IsoPhysProp))
            {
                if (this.Visible)
                {
                    // Required
                    if (layoutInputData.Controls.Contains(tbRelativeDensity))
                    { 
                        state = state && tbRelativeDensity.Text.Length != 0;
                    }
                    if (layoutInputData.Controls.Contains(tbCarbonDioxide))
                    { 
                        state = state && tbCarbonDioxide.Text.Length != 0;
                    }
                    if (layoutInputData.Controls.Contains(tbHeatingValue))
                    { 
                        state = state && tbHeatingValue.Text.Length != 0;
                    }
                    // Optional
                    if (layoutInputData.Controls.Contains(tbCarbonMonoxide))
                    {
                        // Optional fields become editable only once every required field has text.
                        // For example, with relative density filled but CO2 empty, both CO and H2
                        // are disabled.
                        tbCarbonMonoxide.Enabled = state; 
                    }
                    if (layoutInputData.Controls.Contains(tbHydrogen))
                    {
                        tbHydrogen.Enabled = state; 
                    }
                }
            }
            // GCM2 requires nitrogen in place of heating value. Everything else mirrors the branch
            // above.
            if (type == NaturalGasInputDataType.AgaGcm2)
            {
                if (this.Visible)
                {
                    // Required
                    if (layoutInputData.Controls.Contains(tbRelativeDensity))
                    { 
                        state = state && tbRelativeDensity.Text.Length != 0;
                    }
                    if (layoutInputData.Controls.Contains(tbCarbonDioxide))
                    { 
                        state = state && tbCarbonDioxide.Text.Length != 0;
                    }
                    if (layoutInputData.Controls.Contains(tbNitrogen))
                    { 
                        state = state && tbNitrogen.Text.Length != 0;
                    }
                    // Optional
                    if (layoutInputData.Controls.Contains(tbCarbonMonoxide))
                    {
                        tbCarbonMonoxide.Enabled = state; 
                    }
                    if (layoutInputData.Controls.Contains(tbHydrogen))
                    {
                        tbHydrogen.Enabled = state; 
                    }
                }
            }

            // When the page is hidden, neither the block nor Next is touched, so their last state
            // is kept until the page is shown again.
            if (this.Visible)
            {
                state = state 
                    && ValidateErrorText();
                // The block is enabled only when the required text is present and no shown field
                // has error text. FillCompositionData relies on this flag.
                opCondBlock.Enabled = state;
                opCondBlock.ManageState(false);
                // Next follows state only when the block reports no error text. Otherwise Next
                // keeps whatever it had before, which may be a disabled state left by
                // EnableOCBlock or the NavEnabledChanged handler.
                if (opCondBlock.ValidateErrorText(false))
                {
                    nextBtn.Enabled = state;
                }
            }
        }

        /// <summary>
        /// checks that the fields shown on the page have no error text
        /// </summary>
        private bool ValidateErrorText()
        {
            // Returns true when the page is hidden or the type is Default. For the other types it
            // also includes the optional CO and H2 fields, which ManageState only enables.
            bool state = true;

            if ((type == NaturalGasInputDataType.AgaGcm1) || (type == NaturalGasInputDataType.IsoPhysProp))
            {
                if (this.Visible)
                {
                    // Required
                    if (layoutInputData.Controls.Contains(tbRelativeDensity))
                    { 
                        state = state && tbRelativeDensity.ErrorText.Length == 0;
                    }
                    if (layoutInputData.Controls.Contains(tbCarbonDioxide))
                    { 
                        state = state && tbCarbonDioxide.ErrorText.Length == 0;
                    }
                    if (layoutInputData.Controls.Contains(tbHeatingValue))
                    { 
                        state = state && tbHeatingValue.ErrorText.Length == 0;
                    }
                    // Optional
                    if (layoutInputData.Controls.Contains(tbCarbonMonoxide))
                    {
                        state = state && tbCarbonMonoxide.ErrorText.Length == 0;
                    }
                    if (layoutInputData.Controls.Contains(tbHydrogen))
                    {
                        state = state && tbHydrogen.ErrorText.Length == 0;
                    }
                }
            }
            if (type == NaturalGasInputDataType.AgaGcm2)
            {
                if (this.Visible)
                {
                    // Required
                    if (layoutInputData.Controls.Contains(tbRelativeDensity))
                    { 
                        state = state && tbRelativeDensity.ErrorText.Length == 0;
                    }
                    if (layoutInputData.Controls.Contains(tbCarbonDioxide))
                    { 
                        state = state && tbCarbonDioxide.ErrorText.Length == 0;
                    }
                    if (layoutInputData.Controls.Contains(tbNitrogen))
                    { 
                        state = state && tbNitrogen.ErrorText.Length == 0;
                    }
                    // Optional
                    if (layoutInputData.Controls.Contains(tbCarbonMonoxide))
                    {
                        state = state && tbCarbonMonoxide.ErrorText.Length == 0;
                    }
                    if (layoutInputData.Controls.Contains(tbHydrogen))
                    {
                        state = state && tbHydrogen.ErrorText.Length == 0;
                    }
                }
            }
            return state;
        }

        /// <summary>
        /// Unlike ValidateErrorText, this ignores visibility. It has no branch for the
        /// default type, so that type always passes.
        /// </summary>
        public bool ValidateErrorTextOnSave()
        {
        bool state = true;
 
        // Uses the same field sets as ValidateErrorText, but IsNullOrEmpty also counts a null
        // ErrorText as "no error", while .Length in ValidateErrorText assumes a value is present.
        if ((type == NaturalGasInputDataType.AgaGcm1) || (type == NaturalGasInputDataType.IsoPhysProp))
        {
            // Required
            if (layoutInputData.Controls.Contains(tbRelativeDensity))
            { 
                state = state && string.IsNullOrEmpty(tbRelativeDensity.ErrorText);
            }
            if (layoutInputData.Controls.Contains(tbCarbonDioxide))
            { 
                state = state && string.IsNullOrEmpty(tbCarbonDioxide.ErrorText);
            }
            if (layoutInputData.Controls.Contains(tbHeatingValue))
            { 
                state = state && string.IsNullOrEmpty(tbHeatingValue.ErrorText);
            }
            // Optional
            if (layoutInputData.Controls.Contains(tbCarbonMonoxide))
            {
                state = state && string.IsNullOrEmpty(tbCarbonMonoxide.ErrorText);
            }
            if (layoutInputData.Controls.Contains(tbHydrogen))
            {
                state = state && string.IsNullOrEmpty(tbHydrogen.ErrorText);
            }
        }

        if (type == NaturalGasInputDataType.AgaGcm2)
        {
            // Required
            if (layoutInputData.Controls.Contains(tbRelativeDensity))
            { 
                state = state && string.IsNullOrEmpty(tbRelativeDensity.ErrorText);
            }
            if (layoutInputData.Controls.Contains(tbCarbonDioxide))
            { 
                state = state && string.IsNullOrEmpty(tbCarbonDioxide.ErrorText);
            }
            if (layoutInputData.Controls.Contains(tbNitrogen))
            { 
                state = state && string.IsNullOrEmpty(tbNitrogen.ErrorText);
            }
            // Optional
            if (layoutInputData.Controls.Contains(tbCarbonMonoxide))
            {
                state = state && string.IsNullOrEmpty(tbCarbonMonoxide.ErrorText);
            }
            if (layoutInputData.Controls.Contains(tbHydrogen))
            {
                state = state && string.IsNullOrEmpty(tbHydrogen.ErrorText);
            }
        }
        return state;
        }

        /// <summary>
        /// this method populates the heating value label with the current unit
        /// </summary>
        private void OnUnitsChanged()
        {
            // Subscribed to Units.UnitsChanged in OnLoad and called once there as well, so the
            // label shows the unit's short name from the start and follows later unit switches.
            lblHeatingValue.Text = String.Format(
                "Heating Value ({0})",
                Units.GetCurrentUnit("HeatingValueNaturalGas").ShortName
                );
        }

        /// <summary>
        /// binds the fields to the fluid and subscribes to their changes
        /// </summary>
        private void OnLoad(object sender, System.EventArgs args)
        {
            // Formatting is enabled and updates use OnPropertyChanged, so each change in an edit
            // is written to the bound AgaGcmData property at once instead of waiting until focus
            // leaves the field.
            tbHeatingValue.DataBindings.Add(
                "EditValue", fluidBS, "AgaGcmData.NullableUserHeatingValue", true, DataSourceUpdateMode.OnPropertyChanged
                );

            tbCarbonDioxide.DataBindings.Add(
                "EditValue", fluidBS, "AgaGcmData.NullableMolePercentCo2", true, DataSourceUpdateMode.OnPropertyChanged
                );

            // CO and H2 bind to MolePercentCo and MolePercentH2, while the other four bind to the
            // Nullable... properties. CO and H2 are also given 0.0 below instead of null.
            tbCarbonMonoxide.DataBindings.Add(
                "EditValue", fluidBS, "AgaGcmData.MolePercentCo", true, DataSourceUpdateMode.OnPropertyChanged
                );

            tbHydrogen.DataBindings.Add(
                "EditValue", fluidBS, "AgaGcmData.MolePercentH2", true, DataSourceUpdateMode.OnPropertyChanged
                );

            tbNitrogen.DataBindings.Add(
                "EditValue", fluidBS, "AgaGcmData.NullableMolePercentN2", true, DataSourceUpdateMode.OnPropertyChanged
                );
            tbRelativeDensity.DataBindings.Add(
                "EditValue", fluidBS, "AgaGcmData.NullableRelativeDensity", true, DataSourceUpdateMode.OnPropertyChanged
                );

            // Every text change, whether typed, bound or set in code, re-evaluates enabling and
            // then rebuilds the fluid's composition points.
            tbCarbonDioxide.TextChanged += delegate(object a, EventArgs e)
                                           {
                                               ManageState();
                                               FillCompositionData();
                                           };

            tbCarbonMonoxide.TextChanged += delegate(object a, EventArgs e)
                                            {
                                                ManageState();
                                                FillCompositionData();
                                            };

            tbHeatingValue.TextChanged += delegate(object a, EventArgs e)
                                          {
                                              ManageState();
                                              FillCompositionData();
                                          };

            tbHydrogen.TextChanged += delegate(object a, EventArgs e)
                                      {
                                          ManageState();
                                          FillCompositionData();
                                      };

            tbNitrogen.TextChanged += delegate(object a, EventArgs e)
                                      {
                                          ManageState();
                                          FillCompositionData();
                                      };

            tbRelativeDensity.TextChanged += delegate(object a, EventArgs e)
                                             {
                                                 ManageState();
                                                 FillCompositionData();
                                             };

            // When the navigation state of "fluidPropsPageCtrl" changes, Next is set directly from
            // the event, without going through ManageState.
            owner.UIPManager.NavEnabledChanged += delegate(NavEnabledChangedEventArgs a)
            {
                if (a.NameOfCtrl.Equals("fluidPropsPageCtrl"))
                {
                    nextBtn.Enabled = a.Enable;
                }
            };
            // Starting values are written after the bindings exist. CO2, CO and H2 start at zero;
            // relative density, heating value, nitrogen and all six operating-condition edits
            // start empty.
            tbCarbonDioxide.EditValue = 0.0;
            tbHeatingValue.EditValue = null;
            tbNitrogen.EditValue = null;
            tbRelativeDensity.EditValue = null;
            opCondBlock.pressNomEdit.EditValue = null;
            opCondBlock.tempNomEdit.EditValue = null;
            opCondBlock.pressHighEdit.EditValue = null;
            opCondBlock.tempHighEdit.EditValue = null;
            opCondBlock.pressLowEdit.EditValue = null;
            opCondBlock.tempLowEdit.EditValue = null;
            tbCarbonMonoxide.EditValue = 0.0;
            tbHydrogen.EditValue = 0.0;
            ManageState();
            Units.UnitsChanged += OnUnitsChanged;
            // A change of fluid ID re-arms validation on every input field. See OnFluidChange.
            owner.State.Fluid.PropertyChanged += OnFluidChange;
            OnUnitsChanged();
        }

        /// <summary>
        /// updates the presentation of the page taking into accound the new application state
        /// </summary>
        protected virtual void FillCompositionData()
        {
            if (this.Visible &&
                opCondBlock.Enabled && owner.State.Fluid.ID != 1)
            {
                owner.State.Fluid.CompositionData.Data.Clear();
                CompositionData.CompositionPoint c = new CompositionData.CompositionPoint();
                c.Content = owner.State.Fluid.AgaGcmData.MolePercentCo2 / 100;
                c.MolecularWeight = 21085.0;
                owner.State.Fluid.CompositionData.Data.Add(c);

                c = new CompositionData.CompositionPoint();
                c.Content = owner.State.Fluid.AgaGcmData.MolePercentH2 / 100;
                c.IdealHeatingValue = 61025.0;
                c.MolecularWeight = 21653.0;
                owner.State.Fluid.CompositionData.Data.Add(c);

                if (type == NaturalGasInputDataType.AgaGcm1)
                {
                    c = new CompositionData.CompositionPoint();
                    c.Content = owner.State.Fluid.AgaGcmData.MolePercentCo / 100;
                    c.IdealHeatingValue = 4342.4;
                    c.MolecularWeight = 21232.0;
                    owner.State.Fluid.CompositionData.Data.Add(c);
                }
                if (type == NaturalGasInputDataType.AgaGcm2)
                {
                    c = new CompositionData.CompositionPoint();
                    c.Content = owner.State.Fluid.AgaGcmData.MolePercentN2 / 100;
                    c.MolecularWeight = 21043.0;
                    owner.State.Fluid.CompositionData.Data.Add(c);
                }

            }  
        }

        /// <summary>
        /// Only "ID" changes matter. Re-arming CausesValidation makes the next Leave on each field
        /// run its range check again under the new fluid's rules.
        /// </summary>
        private void OnFluidChange(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("ID"))
            {
                tbCarbonDioxide.CausesValidation = true;
                tbCarbonMonoxide.CausesValidation = true;
                tbHeatingValue.CausesValidation = true;
                tbHydrogen.CausesValidation = true;
                tbNitrogen.CausesValidation = true;
                tbRelativeDensity.CausesValidation = true;
            }
        }

        #region IPage Members

        /// <summary>
        /// Replacing Owner does not move fluidBS or the event subscriptions made in the constructor
        /// and OnLoad, which stay on the MainFrame passed to the constructor.
        /// </summary>
        MainFrame IPage.Owner
        {
            get 
            { 
                return owner; 
            }
            set 
            {
                owner = value;
            }
        }

        System.Windows.Forms.BindingSource IPage.FluidBS
        {
            get 
            { 
                return fluidBS; 
            }
            set 
            {
                fluidBS = value;
            }
        }

        /// <summary>
        /// Maps the interface's Visible straight onto Control.Visible.
        /// </summary>
        bool IFlowPage.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        #endregion

        /// <summary>
        /// Delegates to UIPManager to reset the whole flow configuration and then clears the
        /// controller's error text. The fields are not changed here.
        /// </summary>
        public void Reset(object sender, EventArgs e)
        {
            owner.UIPManager.ResetFlowConfiguration();
            owner.controller.ClearErrorText();
        }

        public void UpdatePresentation(object sender, EventArgs e)
        {
        }

       /// <summary>
       /// Navigation is left to MainFrame, with no validation on the way back.
       /// </summary>
       public void Back(object sender, EventArgs e)
        {
            owner.GoBackPage();
        }

        /// <summary>
        /// The completion flag is set before Validate. During GoNextPage, AvoidValidatePages is
        /// true, so the Leave handlers and the layout's Validating handler on this page return
        /// early as focus moves away, and the flag is lowered again afterwards.
        /// </summary>
        public void Next(object sender, EventArgs e)
        {
            SetFluidCompleteFlag();
            if (Validate())
            {
                FlowPagesManager.Instance.AvoidValidatePages = true;
                owner.GoNextPage();
                FlowPagesManager.Instance.AvoidValidatePages = false;
            }
        }

        /// <summary>
        /// Chooses the help topic from Type. The Default type has no case, so Help does nothing.
        /// </summary>
        public void Help(object sender, EventArgs e)
        {
            switch (type)
            {
                case NaturalGasInputDataType.AgaGcm1:
                    owner.UIPManager.Help("FC2");
                    break;
                case NaturalGasInputDataType.AgaGcm2:
                    owner.UIPManager.Help("FC3");
                    break;
                case NaturalGasInputDataType.IsoPhysProp:
                    owner.UIPManager.Help("FC5");
                    break;
            }
        }

        /// <summary>
        /// sets flow configuration complete flag
        /// </summary>
        private void SetFluidCompleteFlag()
        {
            // For fluid IDs -1, 2, 3 and 5, coefficients are generated only while the application
            // state is EAOnlineFlowConfigInComplete. Any exception from that generation is
            // discarded, so Next still goes on to Validate. Any other ID marks the fluid
            // incomplete. This method never sets Complete to true.
            switch (owner.State.Fluid.ID)
            {
                case -1:
                case 2:
                case 3:
                case 5:
                    {
                        if (SystemState.Instance.AppState.GetCurrentState() == EAStateConst.EAOnlineFlowConfigInComplete)
                        {
                            try
                            {
                                owner.UIPManager.GenerateCoefficients();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    break;
                default:
                    owner.State.Fluid.Complete = false;
                    break;
            }
        }

        #region IFlowPage Members

        /// <summary>
        /// The same constant for every Type.
        /// </summary>
        public string ScreenName
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// Returns null for the Default type, since the switch has no case for it.
        /// </summary>
        public string PageName
        {
            get
            {
                switch (type)
                {
                    case NaturalGasInputDataType.IsoPhysProp:
                        return "ISOPhysPropPage";
                    case NaturalGasInputDataType.AgaGcm1:
                        return "AGAGcm1Page";
                    case NaturalGasInputDataType.AgaGcm2:
                        return "AGAGcm2Page";
                }
                return null;
            }
        }

        public void Activate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Disabled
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
        /// The page is chosen from SystemState's fluid ID and not from Type: 2 means the GCM1 page,
        /// 3 the GCM2 page, and any other ID the ISO page. pageEnabled just holds the last value
        /// read.
        /// </summary>
        public bool Enabled
        {
            get
            {
                if (SystemState.Instance.Fluid.ID == 2)
                {
                    pageEnabled = owner.PageIsEnabled(Pages.AgaGcm1PageCtrl);
                }
                else if (SystemState.Instance.Fluid.ID == 3)
                {
                    pageEnabled = owner.PageIsEnabled(Pages.AgaGcm2PageCtrl);
                }
                else // ISO physical properties method
                {
                    pageEnabled = owner.PageIsEnabled(Pages.IsoPhysPropPageCtrl);
                }

                return pageEnabled;
            }
            set
            {
                // Compares with the current value first, so UIPManager is told only about a real
                // change.
                if (Enabled != value)
                {
                    if (SystemState.Instance.Fluid.ID == 2)
                    {
                        owner.UIPManager.NavEnabledChange(Pages.AgaGcm1PageCtrl, value);
                    }
                    else if (SystemState.Instance.Fluid.ID == 3)
                    {
                        owner.UIPManager.NavEnabledChange(Pages.AgaGcm2PageCtrl, value);
                    }
                    else // ISO physical properties method
                    {
                        owner.UIPManager.NavEnabledChange(Pages.IsoPhysPropPageCtrl, value);
                    }
                }
            }
        }

        #endregion

        #region IFieldValidate Members

        /// <summary>
        /// This method validates the values in the fields and show messages in every one of those
        /// fields that containt an invalid value
        /// </summary> 
        public void ValidateFields()
        {
            // Loads the stored fluid values back into the edits and validates them without message
            // boxes, so the fields show error text only. CO and H2 are not checked here.
            Fluid sysFluid = SystemState.Instance.Fluid;

            tbRelativeDensity.EditValue = sysFluid.AgaGcmData.NullableRelativeDensity;
            ValidateRelativeDensity(false);
            // CO2 is reloaded through its binding only when the fluid holds no CO2 value. In all
            // other cases the edit keeps its current value.
            if (tbCarbonDioxide.DataBindings.Count > 0)
            {
                if (sysFluid.AgaGcmData.NullableMolePercentCo2 == null)
                {
                    tbCarbonDioxide.DataBindings[0].ReadValue();
                }
            }
            ValidateCarbonDioxide(false);
            tbHeatingValue.EditValue = sysFluid.AgaGcmData.NullableUserHeatingValue;
            ValidateHeatingValue(false);
            tbNitrogen.EditValue = sysFluid.AgaGcmData.NullableMolePercentN2;
            ValidateNitrogen(false);
            try
            {
                opCondBlock.ValidateFields();
            }
            catch (TargetInvocationException)
            {
                //OperatingRanges may be not initializes at this moment
            }
        }

        /// <summary>
        /// validates the relative density
        /// </summary>
        /// <param name="showMessages"></param>
        /// <returns></returns>
        private bool ValidateRelativeDensity(bool showMessages)
        {
            // An empty field fails through CheckEmpty and gets no range text. The default limits
            // are 0.554 to 0.87 and ISO uses 0.55 to 0.9; for example 0.88 passes ISO but fails
            // GCM1 and GCM2.
            bool result = true;

            if (owner.controller.CheckEmpty(tbRelativeDensity))
            {
                result = false;
            }
            else
            {
                double lowerLimit = 0.554;
                double upperLimit = 0.87;

                if (type == NaturalGasInputDataType.IsoPhysProp)
                {
                    lowerLimit = 0.55; 
                    upperLimit = 0.9;
                }

                string sErrorText = Validation.Validate(
                    tbRelativeDensity, 
                    lowerLimit,
                    upperLimit,
                    "Relative Density", 
                    "", 
                    tbRelativeDensity.Properties.DisplayFormat.FormatString
                    );
                if (!string.IsNullOrEmpty(sErrorText))
                {
                    // An invalid-characters result is never shown as a box; it only appears as
                    // field error text. Other failures pop up a box only when showMessages is set.
                    if (sErrorText != Resources.InvalidCaracters 
                        && showMessages)
                    {
                        MessageBox.Show(sErrorText, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    tbRelativeDensity.ErrorText = sErrorText;
                    // Switching validation off here makes the Leave handler ignore this field
                    // until PreviewKeyDown or OnFluidChange re-arms it.
                    tbRelativeDensity.CausesValidation = false;
                    result = false;
                }
            }
            // Error text already on the field counts as failure even when the range check passes,
            // for example the composition error set by the layout's Validating handler.
            if (tbRelativeDensity.ErrorText.Length != 0)
            { 
                result = false;
            }

            // doesn't show a message box
            string s = tbRelativeDensity.ErrorText;
            // ErrorText is saved around DoValidate and written back, so whatever the editor's own
            // validation does to it, the text produced above is what the field ends up showing.
            tbRelativeDensity.DoValidate();
            tbRelativeDensity.ErrorText = s;
            return result;
        }

        /// <summary>
        /// validates the carbon dioxide 
        /// </summary>
        /// <param name="showMessages"></param>
        /// <returns></returns>
        private bool ValidateCarbonDioxide(bool showMessages)
        {
            bool result = true;

            if (owner.controller.CheckEmpty(tbCarbonDioxide))
            {
                result = false;
            }
            else
            {
                // CO2 must be between 0 and 30 percent. The "%" is passed as the unit text used in
                // the message.
                string sErrorText = Validation.Validate(
                    tbCarbonDioxide, 
                    0, 
                    30, 
                    "Mole Percent CO2", 
                    "%", 
                    tbCarbonDioxide.Properties.DisplayFormat.FormatString
                    );
                if (sErrorText.Length != 0)
                {
                    if (sErrorText != Resources.InvalidCaracters 
                        && showMessages)
                    {
                        MessageBox.Show(sErrorText, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    tbCarbonDioxide.ErrorText = sErrorText;
                    tbCarbonDioxide.CausesValidation = false;
                    result = false;
                }
            }

            // doesn't show a message box
            string s = tbCarbonDioxide.ErrorText;
            tbCarbonDioxide.DoValidate();
            tbCarbonDioxide.ErrorText = s;
            return result;
        }

        /// <summary>
        /// validates the heating value
        /// </summary>
        /// <param name="showMessages"></param>
        /// <returns></returns>
        private bool ValidateHeatingValue(bool showMessages)
        {
            // The heating value is checked only for fluid IDs 2 and 5. For any other ID the result
            // is true, and only the existing error text is preserved through DoValidate.
            bool result = true;
            Fluid sFluid = SystemState.Instance.Fluid;

            //Heating value used only for AGA GCM 1 && GSMFC
            if (sFluid.ID == 2 || sFluid.ID == 5)
            {
                if (owner.controller.CheckEmpty(tbHeatingValue))
                {
                    result = false;
                    // Unlike relative density, an empty heating value also switches validation
                    // off, so leaving the empty field again does not rerun the check until a key
                    // is pressed.
                    tbHeatingValue.CausesValidation = false;
                }
                else
                {
                    double lowerLimit = 0;
                    double upperLimit = 0;
                    string sUnitOfAgaHeatingValue;
                    string sErrorText;

                    if (owner.State.Fluid.ID == 2)
                    {
                        // GCM1 
                        Units.Unit currentUnit = Units.GetCurrentUnit("HeatingValueNaturalGas");
                        // The limits are fixed in a reference unit, converted to the current unit,
                        // then formatted with F6 and parsed back, so the range is compared at the
                        // precision the field displays. In Btu/ft3 this gives 477.000000 to
                        // 1150.000000.
                        lowerLimit = Double.Parse(
                            Units.Convert(Units.HeatingValueBtuFt3, currentUnit, 477.0).ToString(tbHeatingValue.Properties.DisplayFormat.FormatString));
                        upperLimit = Double.Parse(
                            Units.Convert(Units.HeatingValueBtuFt3, currentUnit, 1150.0).ToString(tbHeatingValue.Properties.DisplayFormat.FormatString));
                    }
                    if (owner.State.Fluid.ID == 5)
                    {
                        // GSM7
                        Units.Unit currentUnit = Units.GetCurrentUnit("HeatingValueNaturalGas");
                        // For ID 5 the reference unit is MJ/m3, with limits 20 and 48 converted
                        // into the current unit in the same way.
                        lowerLimit = Double.Parse(Units.Convert(Units.HeatingValueMjM3, currentUnit, 20.0).ToString(tbHeatingValue.Properties.DisplayFormat.FormatString));
                        upperLimit = Double.Parse(Units.Convert(Units.HeatingValueMjM3, currentUnit, 48.0).ToString(tbHeatingValue.Properties.DisplayFormat.FormatString));
                    }

                    sUnitOfAgaHeatingValue = Units.GetCurrentUnit("HeatingValueNaturalGas").ShortName;
                    sErrorText = Validation.Validate(
                        tbHeatingValue, 
                        lowerLimit,
                        upperLimit,
                        "Heating Value", 
                        sUnitOfAgaHeatingValue, 
                        tbHeatingValue.Properties.DisplayFormat.FormatString
                        );
                    if (sErrorText.Length != 0)
                    {
                        if (sErrorText != Resources.InvalidCaracters 
                            && showMessages)
                        {
                            MessageBox.Show(sErrorText, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        tbHeatingValue.ErrorText = sErrorText;
                        tbHeatingValue.CausesValidation = false;
                        result = false;
                    }
                }
            }

            // doesn't show a message box
            string s = tbHeatingValue.ErrorText;
            tbHeatingValue.DoValidate();
            tbHeatingValue.ErrorText = s;
            return result;
        }

        /// <summary>
        /// validates the hydrogen 
        /// </summary>
        /// <returns></returns>
        private bool ValidateHydrogen()
        {
            // Runs only while tbHydrogen is visible; otherwise it returns true and leaves
            // ErrorText alone. It takes no showMessages argument, so any range failure other than
            // invalid characters always shows a box. The allowed range is 0 to 10 percent.
            bool result = true;
            if (tbHydrogen.Visible == true)
            {
                if (owner.controller.CheckEmpty(tbHydrogen))
                {
                    result = false;
                }
                else
                {
                    string sErrorText = Validation.Validate(
                        tbHydrogen, 0, 10, 
                        "Mole Percent H2", 
                        "%", 
                        tbHydrogen.Properties.DisplayFormat.FormatString
                        );
                    if (sErrorText.Length != 0)
                    {
                        if (sErrorText != Resources.InvalidCaracters)
                        {
                            MessageBox.Show(sErrorText, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        tbHydrogen.ErrorText = sErrorText;
                        tbHydrogen.CausesValidation = false;
                        result = false;
                    }
                }

                // doesn't show a message box
                string s = tbHydrogen.ErrorText;
                tbHydrogen.DoValidate();
                tbHydrogen.ErrorText = s;
            }
            return result;
        }

        /// <summary>
        /// validates the nitrogen 
        /// </summary>
        /// <param name="showMessages"></param>
        /// <returns></returns>
        private bool ValidateNitrogen(bool showMessages)
        {
            // Checked only for fluid ID 3, with a range of 0 to 50 percent. An empty field fails
            // and switches validation off, in the same way as heating value.
            bool result = true;

            if (SystemState.Instance.Fluid.ID == 3) //AGA GC 2
            {
                if (owner.controller.CheckEmpty(tbNitrogen))
                {
                    tbNitrogen.CausesValidation = false;
                    result = false;
                }
                else
                {
                    string sErrorText = Validation.Validate(
                        tbNitrogen, 
                        0, 
                        50, 
                        "Mole Percent N2", 
                        "%", 
                        tbNitrogen.Properties.DisplayFormat.FormatString
                        );
                    if (sErrorText.Length != 0)
                    {
                        if (sErrorText != Resources.InvalidCaracters 
                            && showMessages)
                        {
                            MessageBox.Show(sErrorText, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        tbNitrogen.ErrorText = sErrorText;
                        tbNitrogen.CausesValidation = false;
                        result = false;
                    }
                }
            }

            // doesn't show a message box
            string s = tbNitrogen.ErrorText;
            tbNitrogen.DoValidate();
            tbNitrogen.ErrorText = s;
            return result;
        }
    
        /// <summary>
        /// This method checks that the inputs in the page are correct
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // The fluid reference values are calculated first. If that throws, an error box is
            // shown and isShowMessage is set to false, since the message has already been shown.
            try
            {
                owner.UIPManager.CalculateFluidRefValues();
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.ErrMessage19, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                isShowMessage = false;
                return false;
            }
            // if there's an error text then data is not valid
            if (!string.IsNullOrEmpty(tbRelativeDensity.ErrorText)
                || !string.IsNullOrEmpty(tbCarbonDioxide.ErrorText)
                || !string.IsNullOrEmpty(tbHeatingValue.ErrorText)
                || !string.IsNullOrEmpty(tbHydrogen.ErrorText)
                || (layoutInputData.Controls.Contains(tbNitrogen) && !string.IsNullOrEmpty(tbNitrogen.ErrorText))
                || !string.IsNullOrEmpty(tbCarbonMonoxide.ErrorText))
            {
                isShowMessage = true;
                return false;
            }

            // For fluid IDs 2 and 5, the entered heating value is converted from the current unit
            // to Btu/ft3 and stored as the fluid's enthalpy system value.
            switch (owner.State.Fluid.ID)
            {
                // AGA GCM 1 
                case 2:
                case 5:
                    {
                        owner.State.Fluid.Enthalpy.SystemValue =
                            Units.Convert(Units.GetCurrentUnit("HeatingValueNaturalGas"),
                            Units.HeatingValueBtuFt3,
                            owner.State.Fluid.AgaGcmData.HeatingValue);
                        break;
                    }
            }
            // leave the program in a valid state
            errorMessage = String.Empty;

            // The operating-conditions block gets the final say, so Validate fails if any of its
            // checks fail even when every field on this page is valid.
            if (opCondBlock != null && !opCondBlock.Validate()) 
            {
                return false;
            }
            return true;
        } 

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        #endregion

        public bool IsShowMessage
        {
            get { return isShowMessage; }
        }

        /// <summary>
        /// This event method lets know when the operator leaves the current field
        /// Depending the field, it validates tha value that was entered and does different operations 
        /// with this new state.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event args</param>
        private void layoutInputData_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Skipped while hidden or during Next navigation. The wait cursor covers the
            // composition check, which calls into UIPManager.
            if (!this.Visible)
            {
                return;
            }
            if (FlowPagesManager.Instance.AvoidValidatePages)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // The composition check runs only when the required fields are filled and free of
            // error, with one exception: the composition error itself on relative density does not
            // block it, so a corrected composition can clear it.
            if (CheckForCompleteComposition())
            {
                if (!CheckComposition())
                {
                    // On a bad composition the block's edits and Next are disabled, the block is
                    // reset, the error is pinned to relative density and focus moves there.
                    // Validation of the layout then stays off until teTextChanged turns it on
                    // again.
                    EnableOCBlock(false);

                    opCondBlock.ResetBlock();
                    tbRelativeDensity.ErrorText = Resources.ErrMessage19;
                    tbRelativeDensity.Focus();
                    layoutInputData.CausesValidation = false;
                }
                else
                {
                    // CheckForCompleteComposition allowed relative density to carry either no
                    // error or the composition error, so clearing here removes only that
                    // composition error.
                    tbRelativeDensity.ErrorText = "";
                    ManageState();
                }
            }
            else
            {
                // With required data missing or in error, the block's edits and Next are disabled
                // without running the composition check.
                EnableOCBlock(false);
                layoutInputData.CausesValidation = false;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// This method manages the state of the window when the value of any 
        /// text edit has a change. This manages the status of the window.
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">the event arguments</param>
        private void teTextChanged(object sender, EventArgs e)
        {
            // Re-arms the layout's Validating handler, which switches itself off after a failed or
            // incomplete check, and refreshes enabling.
            if (sender is TextEdit)
            {
                layoutInputData.CausesValidation = true;
                ManageState();
            }
        }

        /// <summary>
        /// This method lets know when the Hydrogen textedit has been edited, and if the
        /// information that is inside the edit box has errors, this method takes the error and 
        /// ilustrates it on the textedit error text. Finally puts the focus back on the notated 
        /// edit box.
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">the event arguments</param>
        private void tbHydrogen_Validated(object sender, System.EventArgs e)
        {
            // Wired to Leave. On success, focus jumps to the block's nominal pressure edit; on
            // failure, enabling is refreshed and focus returns to the hydrogen field.
            if (FlowPagesManager.Instance.AvoidValidatePages)
            {
                return;
            }
            if (!(sender as TextEdit).CausesValidation)
            {
                return;
            }
            if (!ValidateHydrogen())
            {
                ManageState();
                tbHydrogen.Focus();
                return;
            }
            opCondBlock.pressNomEdit.Focus();
        }

        /// <summary>
        /// this method checks for a complete composition on this page
        /// </summary>
        /// <returns></returns>
        private bool CheckForCompleteComposition()
        {
            // Returns true for the Default type, which has no case. For example, GCM2 with
            // relative density "0.6", CO2 "1" and an empty nitrogen field returns false.
            bool state = true;
            switch (Type)
            {
                case NaturalGasInputDataType.AgaGcm1:
                case NaturalGasInputDataType.IsoPhysProp:
                    if (layoutInputData.Controls.Contains(tbRelativeDensity))
                    { 
                        state = state && tbRelativeDensity.Text.Length != 0 
                            && (tbRelativeDensity.ErrorText.Length == 0 
                                || tbRelativeDensity.ErrorText == Resources.ErrMessage19);
                    }
                    if (layoutInputData.Controls.Contains(tbCarbonDioxide))
                    { 
                        state = state && tbCarbonDioxide.Text.Length != 0 
                            && tbCarbonDioxide.ErrorText.Length == 0;
                    }
                    if (layoutInputData.Controls.Contains(tbHeatingValue))
                    { 
                        state = state && tbHeatingValue.Text.Length != 0 
                            && tbHeatingValue.ErrorText.Length == 0;
                    }
                    break;
                case NaturalGasInputDataType.AgaGcm2:
                    if (layoutInputData.Controls.Contains(tbRelativeDensity))
                    { 
                        state = state && tbRelativeDensity.Text.Length != 0 
                            && (tbRelativeDensity.ErrorText.Length == 0 
                                || tbRelativeDensity.ErrorText == Resources.ErrMessage19);
                    }
                    if (layoutInputData.Controls.Contains(tbCarbonDioxide))
                    { 
                        state = state && tbCarbonDioxide.Text.Length != 0 
                            && tbCarbonDioxide.ErrorText.Length == 0;
                    }
                    if (layoutInputData.Controls.Contains(tbNitrogen))
                    { 
                        state = state && tbNitrogen.Text.Length != 0 
                            && tbNitrogen.ErrorText.Length == 0;
                    }
                    break;
            }
            return state;
        }

        /// <summary>
        /// This method validates the natural gas composition of the current fluid
        /// </summary>
        /// <returns></returns>
        private bool CheckComposition()
        {
            try
            {
                // The return code is received but not inspected. Success here means only that no
                // exception was thrown.
                OperatingRanger.ReturnCode retCode;
                owner.UIPManager.ValidateNaturalGasComposition(owner.State.Fluid, out retCode);
            }
            catch (AgaGcmISOPhysPropsCalculationException)
            {
                // The box and the error text are set only when relative density has no error yet,
                // so repeated failed checks do not keep showing the same box.
                if (tbRelativeDensity.ErrorText.Length == 0)
                {
                    MessageBox.Show(owner, Resources.ErrMessage19, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tbRelativeDensity.ErrorText = Resources.ErrMessage19;
                    tbRelativeDensity.CausesValidation = false;
                }
                return false;
            }
            catch (Exception)
            {
                // Any other exception fails the check without a message or error text. The caller
                // still marks relative density with the composition error.
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method lets know when the RelativeDensity (Gr) textedit has been edited, and if the
        /// information that is inside the edit box has errors, this method takes the error and 
        /// ilustrates it on the textedit error text. Finally puts the focus back on the notated 
        /// edit box.
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">the event arguments</param>
        private void tbRelativeDensity_Validated(object sender, EventArgs e)
        {
            if (FlowPagesManager.Instance.AvoidValidatePages)
            {
                return;
            }
            TextEdit tb = sender as TextEdit;
            if (!tb.CausesValidation)
            {
                return;
            }
            // The old error, including any composition error, is cleared before the range check,
            // so only the new result stays on the field.
            tb.ErrorText = "";
            // Validate Field Format
            if (!ValidateRelativeDensity(true))
            {
                ManageState();
                tbRelativeDensity.Focus();
                return;
            }
        }

        /// <summary>
        /// This method lets know when the CarbonDioxide (CO2) textedit has been edited, and if the
        /// information that is inside the edit box has errors, this method takes the error and 
        /// ilustrates it on the textedit error text. Finally puts the focus back on the notated 
        /// edit box.
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">the event arguments</param>
        private void tbCarbonDioxide_Validated(object sender, System.EventArgs e)
        {
            // Same pattern as relative density, using the CO2 rules with messages enabled.
            if (FlowPagesManager.Instance.AvoidValidatePages)
            {
                return;
            }
            TextEdit tb = sender as TextEdit;
            if (!tb.CausesValidation)
            {
                return;
            }
            tb.ErrorText = "";
            // Validate Field Format
            if (!ValidateCarbonDioxide(true))
            {
                ManageState();
                tbCarbonDioxide.Focus();
                return;
            }
        }

        /// <summary>
        /// This method lets know when the HeatingValue (UOM) textedit has been edited, and if the
        /// information that is inside the edit box has errors, this method takes the error and 
        /// ilustrates it on the textedit error text. Finally puts the focus back on the notated 
        /// edit box.
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">the event arguments</param>
        private void tbHeatingValue_Validated(object sender, System.EventArgs e)
        {
            // Same pattern, using the heating value rules, which apply only for fluid IDs 2 and 5.
            if (FlowPagesManager.Instance.AvoidValidatePages)
            {
                return;
            }
            TextEdit tb = sender as TextEdit;
            if (!tb.CausesValidation)
            {
                return;
            }
            tb.ErrorText = "";
            // Validate Field Format
            if (!ValidateHeatingValue(true))
            {
                ManageState();
                tbHeatingValue.Focus();
                return;
            }
        }

        /// <summary>
        /// This method lets know when the Nitrogen textedit has been edited, and if the
        /// information that is inside the edit box has errors, this method takes the error and 
        /// ilustrates it on the textedit error text. Finally puts the focus back on the notated 
        /// edit box.
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">the event arguments</param>
        private void tbNitrogen_Validated(object sender, System.EventArgs e)
        {
            // Same pattern, using the nitrogen rules, which apply only for fluid ID 3.
            if (FlowPagesManager.Instance.AvoidValidatePages)
            {
                return;
            }
            TextEdit tb = sender as TextEdit;
            if (!tb.CausesValidation)
            {
                return;
            }
            tb.ErrorText = "";
            // Validate Field Format
            if (!ValidateNitrogen(true))
            {
                ManageState();
                tbNitrogen.Focus();
                return;
            }
        }

        /// <summary>
        /// This method lets know when the CarbonMonoxide textedit has been edited, and if the
        /// information that is inside the edit box has errors, this method takes the error and 
        /// ilustrates it on the textedit error text. Finally puts the focus back on the notated 
        /// edit box.
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">the event arguments</param>
        private void tbCarbonMonoxide_Validated(object sender, System.EventArgs e)
        {
            // Unlike the other Leave handlers, this one does not check AvoidValidatePages. It
            // validates only while the field is visible. An empty field simply returns, leaving no
            // error text.
            TextEdit tb = sender as TextEdit;
            if (!tb.CausesValidation)
            {
                return;
            }
            tb.ErrorText = "";
            if (tbCarbonMonoxide.Visible == true)
            {
                if (owner.controller.CheckEmpty(tbCarbonMonoxide))
                {
                    return;
                }

                string errorText = "";

                // CO must be between 0 and 3 percent. A range failure always shows a box, apart
                // from the invalid-characters case.
                string sErrorText = Validation.Validate(tbCarbonMonoxide, 0, 3, "Mole Percent CO", "%", tbCarbonMonoxide.Properties.DisplayFormat.FormatString);
                if (sErrorText.Length != 0)
                {
                    if (sErrorText != Resources.InvalidCaracters)
                    {
                        MessageBox.Show(sErrorText, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    tbCarbonMonoxide.ErrorText = sErrorText;
                    tbCarbonMonoxide.CausesValidation = false;
                }

                // doesn't show a message box
                errorText = tbCarbonMonoxide.ErrorText;
                tbCarbonMonoxide.DoValidate();
                tbCarbonMonoxide.ErrorText = errorText;

                // Enabling is refreshed and focus is pulled back only when an error remains. A
                // valid CO leaves focus wherever Leave sent it.
                if (tbCarbonMonoxide.ErrorText.Length > 0)
                {
                    ManageState();
                    tbCarbonMonoxide.Focus();
                }
            }
        }

        /// <summary>
        /// This method changes the enable state of the operating conditions block
        /// and the next button. It is used when a bad fluid compostion is generated as
        /// an exception
        /// </summary>
        /// <param name="state">true to enable the OC block and the next button</param>
        void EnableOCBlock(bool state)
        {
            // Toggles only the six operating-condition edits and not the block's Enabled flag, so
            // FillCompositionData is unaffected. Passing true leaves Next as it is.
            opCondBlock.tempNomEdit.Enabled = state;
            opCondBlock.tempLowEdit.Enabled = state;
            opCondBlock.tempHighEdit.Enabled = state;
            opCondBlock.pressNomEdit.Enabled = state;
            opCondBlock.pressLowEdit.Enabled = state;
            opCondBlock.pressHighEdit.Enabled = state;
            if (!state)
            {
                nextBtn.Enabled = false;
            }
        }

        private void tbRelativeDensity_EditValueChanged(object sender, EventArgs e)
        {
            // Only edits made while the editor is active count, so values set by bindings,
            // ValidateFields or page entry do not reset anything. A user edit makes the stored
            // pressure and temperature ranges invalid, so they are cleared along with the block.
            if ((sender as TextEdit).IsEditorActive)
            {
                opCondBlock.ResetBlock();
                owner.State.Fluid.PressureRange.Clear();
                owner.State.Fluid.TemperatureRange.Clear();
                ManageState();
            }
        }

        private void tbCarbonDioxide_EditValueChanged(object sender, EventArgs e)
        {
            // Same reset as relative density: a user edit to CO2 resets the block and clears both
            // ranges.
            if ((sender as TextEdit).IsEditorActive)
            {
                opCondBlock.ResetBlock();
                owner.State.Fluid.PressureRange.Clear();
                owner.State.Fluid.TemperatureRange.Clear();
                ManageState();
            }
        }

        private void tbHeatingValue_EditValueChanged(object sender, EventArgs e)
        {
            // Same reset for a user edit to the heating value.
            if ((sender as TextEdit).IsEditorActive)
            {
                opCondBlock.ResetBlock();
                owner.State.Fluid.PressureRange.Clear();
                owner.State.Fluid.TemperatureRange.Clear();
                ManageState();
            }
        }

        private void tbNitrogen_EditValueChanged(object sender, EventArgs e)
        {
            // Same reset for a user edit to nitrogen.
            if ((sender as TextEdit).IsEditorActive)
            {
                opCondBlock.ResetBlock();
                owner.State.Fluid.PressureRange.Clear();
                owner.State.Fluid.TemperatureRange.Clear();
                ManageState();
            }
        }

        private void tbCarbonMonoxide_EditValueChanged(object sender, EventArgs e)
        {
            // Same reset for a user edit to carbon monoxide.
            if ((sender as TextEdit).IsEditorActive)
            {
                opCondBlock.ResetBlock();
                owner.State.Fluid.PressureRange.Clear();
                owner.State.Fluid.TemperatureRange.Clear();
                ManageState();
            }
        }

        private void tbHydrogen_EditValueChanged(object sender, EventArgs e)
        {
            // Same reset for a user edit to hydrogen.
            if ((sender as TextEdit).IsEditorActive)
            {
                opCondBlock.ResetBlock();
                owner.State.Fluid.PressureRange.Clear();
                owner.State.Fluid.TemperatureRange.Clear();
                ManageState();
            }
        }
    }
}
