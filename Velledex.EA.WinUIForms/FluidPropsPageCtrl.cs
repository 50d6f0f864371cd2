/*
 * Builds a wizard page that shows fluid properties and sends user actions to an FPController that
 * receives this page instance. InitializeComponent creates the controls and wires the Back, Reset,
 * Next, Help and Calculate buttons to handlers here, and each handler hands off to the controller.
 * The owner's State.Fluid is state shared with the rest of the wizard: its IsWaterOrNotLiquid flag
 * decides whether the pressure input and result rows are shown. Pressure and temperature range
 * checks run on focus loss. Each check passes the other field, the calculate button and the
 * owner's controller and UIPManager.
 */
using System;
using System.Text;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.ComponentModel;
using Velledex.EA.WinUIControls;
using Velledex.EA.Entities;


namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// This is a wizard page showing fluid properties at operating and reference conditions. The
    /// user logic lives in FPController, and this class only forwards events to it and toggles the
    /// pressure fields.
    /// </summary>
    public class FluidPropsPageCtrl : XtraUserControl, IResetBackNextHelp

    {
        /// <summary>
        /// Assigned once, in the owner constructor. Every button, selection and validation handler
        /// dereferences it.
        /// </summary>
        private FPController Controller;
        /// <summary>
        /// Supplies State.Fluid for Bind, and the controller and UIPManager passed to both
        /// validation calls.
        /// </summary>
        public MainFrame Owner;
        public System.Windows.Forms.BindingSource fluidPropsBS;
        /// <summary>
        /// Each page gets its own new BasicBlock in the owner constructor.
        /// </summary>
        public BasicBlock basicBlock;
        /// <summary>
        /// Container that owns the error provider. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DevExpress.XtraEditors.LabelControl isentropicLbl;
        public DevExpress.XtraEditors.LabelControl molWeightLbl;
        /// <summary>
        /// Hint text under the groups. Bind rewrites it to mention pressure only when the pressure
        /// field is shown.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl17;
        public DevExpress.XtraEditors.LabelControl pressLbl;
        public DevExpress.XtraEditors.LabelControl tempLbl;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        public DevExpress.XtraEditors.LabelControl densityLbl;
        public DevExpress.XtraEditors.LabelControl viscLabel;
        public DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Hidden and shown together with the pressure input by Bind.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.LabelControl refDensityLbl;
        public DevExpress.XtraEditors.LabelControl refTempLbl;
        public DevExpress.XtraEditors.LabelControl refPressLbl;
        /// <summary>
        /// Read-only and not focusable. It sits directly on the page, outside the property groups.
        /// </summary>
        private Velledex.EA.WinUIControls.EATextEdit textEdit2;
        private Velledex.EA.WinUIControls.EATextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton backBtn;
        private DevExpress.XtraEditors.SimpleButton resetBtn;
        private DevExpress.XtraEditors.SimpleButton helpBtn;
        public DevExpress.XtraEditors.SimpleButton nextBtn;
        /// <summary>
        /// Created inside components with this page as its container control.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        /// <summary>
        /// Outer group holding the input group, both result groups and the hint label.
        /// </summary>
        public System.Windows.Forms.GroupBox fpGroup;
        /// <summary>
        /// Holds the reference-condition results, including molecular weight and isentropic labels.
        /// </summary>
        private System.Windows.Forms.GroupBox groupControl3;
        /// <summary>
        /// Holds the operating results. Its pressure row (pressLbl, labelControl2) follows the
        /// fluid flag.
        /// </summary>
        private System.Windows.Forms.GroupBox groupControl2;
        /// <summary>
        /// Input group with both edit fields and the Calculate button. Bind changes its caption.
        /// </summary>
        private System.Windows.Forms.GroupBox groupControl1; public DevExpress.XtraEditors.LabelControl tempUnitsLbl;
        /// <summary>
        /// Displays two decimals, accepts up to 32 characters, and its Tag is a three-slot range
        /// format. With 10, 80.5 and "C" as arguments, the format gives "10.00 to 80.50 C.".
        /// </summary>
        public Velledex.EA.WinUIControls.EATextEdit temperatureEdit;
        public DevExpress.XtraEditors.LabelControl pressUnitsLbl;
        /// <summary>
        /// Same setup as temperature but with three decimals. For example, 1.5, 20 and "bar" format
        /// as "1.500 to 20.000 bar.".
        /// </summary>
        public Velledex.EA.WinUIControls.EATextEdit pressureEdit;
        private DevExpress.XtraEditors.LabelControl pLbl;
        private DevExpress.XtraEditors.LabelControl tLbl;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        public DevExpress.XtraEditors.LabelControl heatValLbl;
        public DevExpress.XtraEditors.LabelControl heatLbl;
        public DevExpress.XtraEditors.LabelControl CompressibilityLbl;
        public DevExpress.XtraEditors.LabelControl CompressLbl;
        public DevExpress.XtraEditors.LabelControl refHeatValueLbl;
        public DevExpress.XtraEditors.LabelControl refHeatLbl;
        public DevExpress.XtraEditors.LabelControl refCompressLbl;
        public DevExpress.XtraEditors.LabelControl refCompressibilityLbl;
        public DevExpress.XtraEditors.LabelControl molWtLbl;
        public DevExpress.XtraEditors.LabelControl isentLbl;
        public DevExpress.XtraEditors.LabelControl refDenLbl;
        public DevExpress.XtraEditors.LabelControl refCondLbl;

        public DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Passed into both validation calls as well as raising CalculateClick.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton CalculateBtn;

        public LabelControl heatCondLbl;

        /// <summary>
        /// This constructor leaves Owner, Controller and basicBlock null, so it suits only the
        /// designer. The buttons and validation need the owner constructor.
        /// </summary>
        public FluidPropsPageCtrl()  //default constructor
        {
            // Only InitializeComponent runs, so no fluid subscription is made.
            InitializeComponent();
        }


        public FluidPropsPageCtrl(MainFrame owner)
        {
            // Controls must exist before Bind's handler can reference them.
            InitializeComponent();
            // Owner must be set before Bind, because Bind reads Owner.State.Fluid at once and
            // would fail on a null owner.
            Owner = owner;
            // The controller is built before any handler can fire. Button and validation handlers
            // all forward to it.
            Controller = new FPController(this);
            basicBlock = new BasicBlock();
            // Bind only subscribes. The pressure row keeps its designed visibility until
            // IsWaterOrNotLiquid next raises a change.
            Bind();
        }

        private void Bind()
        {
            // Only the IsWaterOrNotLiquid property is handled, and every other property name is
            // ignored. The pressure input, its units and its result row are shown exactly when
            // that flag is true. The group caption and the hint text switch along with it.
            Owner.State.Fluid.PropertyChanged += (sender,args) =>
            {
                // Exact, case-sensitive match on the property name string.
                if (args.PropertyName == "IsWaterOrNotLiquid")
                {
                    // The flag is read again for each control, so all five follow the same current
                    // value.
                    pLbl.Visible = Owner.State.Fluid.IsWaterOrNotLiquid;
                    pressureEdit.Visible = Owner.State.Fluid.IsWaterOrNotLiquid;
                    pressUnitsLbl.Visible = Owner.State.Fluid.IsWaterOrNotLiquid;
                    labelControl2.Visible = Owner.State.Fluid.IsWaterOrNotLiquid;
                    pressLbl.Visible = Owner.State.Fluid.IsWaterOrNotLiquid;
                    string strInfoText1 = "To view fluid properties at other process conditions within the specified operating range, edit the pressure and/or temperature fields above.";
                    string strInfoText2 = "To view fluid properties at other process conditions within the specified operating range, edit the temperature field above.";
                    // For example, a true flag gives the caption "P and T Values", and false gives
                    // "T Value".
                    groupControl1.Text = Owner.State.Fluid.IsWaterOrNotLiquid ? "P and T Values" : "T Value";
                    labelControl17.Text = Owner.State.Fluid.IsWaterOrNotLiquid ?
                        strInfoText1 : strInfoText2;
                }
            };
        }

        private void CalculateBtn_Click(object sender, EventArgs e)
        {
            // No sender or args are passed. The controller works from the page state.
            Controller.CalculateClick();
        }

        /// <summary>
        /// Hooked to resetBtn.Click. Sender and args pass straight through, as in Back, Next and
        /// Help.
        /// </summary>
        public void Reset(object sender, EventArgs e)
        {
            Controller.Reset(sender, e);
        }


        public void Back(object sender, EventArgs e)
        {
            Controller.Back(sender, e);
        }
        public void Next(object sender, EventArgs e)
        {
            Controller.Next(sender, e);
        }
        public void Help(object sender, EventArgs e)
        {
            Controller.Help(sender, e);
        }

        public void UpdatePresentation(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A change of density selection redraws the shown values through the controller. The
        /// public UpdatePresentation method on this page does nothing.
        /// </summary>
        private void denComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.UpdatePresentation();
        }

        /// <summary>
        /// The reference density selection refreshes in the same way as the operating one.
        /// </summary>
        private void refDensityBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Controller.UpdatePresentation();
        }

        /// <summary>
        /// Hooked to EditValueChanged, so it fires on value changes rather than on every keystroke
        /// event.
        /// </summary>
        private void pressureEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Validation is only ever switched on here, never off. Once the field holds any text
            // it takes part in validation. Clearing the text later leaves the current setting as
            // it is.
            if (!this.pressureEdit.CausesValidation)
                this.pressureEdit.CausesValidation = !string.IsNullOrEmpty(this.pressureEdit.Text);
        }

        /// <summary>
        /// Raised only when pressureEdit has CausesValidation on, which the handler above controls.
        /// </summary>
        private void pressureEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The range check runs only while the page is shown. Focus changes on a hidden page
            // then never call the controller or cancel a move.
            if (this.Visible)
            {
                // The controller gets the event args, so it can cancel the focus change and keep
                // the user in the pressure field.
                Controller.ValidatePressure(pressureEdit, Owner.controller, CalculateBtn,
                    Owner.UIPManager, temperatureEdit, e);
            }
        }

        /// <summary>
        /// For example, typing "5" into an empty field with validation off sets CausesValidation to
        /// true.
        /// </summary>
        private void temperatureEdit_TextChanged(object sender, EventArgs e)
        {
            // This hooks TextChanged where pressure hooks EditValueChanged, but the rule is the
            // same. A non-empty text turns validation on.
            if (!this.temperatureEdit.CausesValidation)
                this.temperatureEdit.CausesValidation = !string.IsNullOrEmpty(this.temperatureEdit.Text);
        }

        private void temperatureEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This uses the same visibility guard as the pressure field, so both fields behave
            // alike when the page is hidden.
            if (this.Visible)
            {
                // The arguments mirror the pressure call: the edited field comes first and the
                // other field fifth, with the same args so the move can be cancelled.
                Controller.ValidateTemparature(temperatureEdit, Owner.controller, CalculateBtn,
                    Owner.UIPManager, pressureEdit, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // On the finalizer path (disposing false), managed components are left alone.
            if (disposing)
            {
                // components holds the error provider, so disposing it here releases that provider
                // along with this control.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths. The base control disposes the child controls added in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FluidPropsPageCtrl));
            textEdit2 = new EATextEdit();
            textEdit1 = new EATextEdit();
            backBtn = new SimpleButton();
            resetBtn = new SimpleButton();
            helpBtn = new SimpleButton();
            nextBtn = new SimpleButton();
            errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            fpGroup = new GroupBox();
            groupControl1 = new GroupBox();
            labelControl1 = new LabelControl();
            CalculateBtn = new SimpleButton();
            tempUnitsLbl = new LabelControl();
            pressUnitsLbl = new LabelControl();
            pressureEdit = new EATextEdit();
            temperatureEdit = new EATextEdit();
            tLbl = new LabelControl();
            pLbl = new LabelControl();
            groupControl2 = new GroupBox();
            heatValLbl = new LabelControl();
            heatLbl = new LabelControl();
            CompressibilityLbl = new LabelControl();
            CompressLbl = new LabelControl();
            viscLabel = new LabelControl();
            labelControl9 = new LabelControl();
            densityLbl = new LabelControl();
            pressLbl = new LabelControl();
            labelControl4 = new LabelControl();
            labelControl2 = new LabelControl();
            tempLbl = new LabelControl();
            labelControl3 = new LabelControl();
            labelControl17 = new LabelControl();
            groupControl3 = new GroupBox();
            refHeatValueLbl = new LabelControl();
            refHeatLbl = new LabelControl();
            refCompressLbl = new LabelControl();
            refCompressibilityLbl = new LabelControl();
            molWeightLbl = new LabelControl();
            molWtLbl = new LabelControl();
            isentropicLbl = new LabelControl();
            isentLbl = new LabelControl();
            refDensityLbl = new LabelControl();
            refDenLbl = new LabelControl();
            refTempLbl = new LabelControl();
            refPressLbl = new LabelControl();
            refCondLbl = new LabelControl();
            pictureEdit1 = new PictureEdit();
            heatCondLbl = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            fpGroup.SuspendLayout();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pressureEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)temperatureEdit.Properties).BeginInit();
            groupControl2.SuspendLayout();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit2
            // 
            resources.ApplyResources(textEdit2, "textEdit2");
            textEdit2.EnterMoveNextControl = true;
            textEdit2.Name = "textEdit2";
            textEdit2.Properties.AllowFocused = false;
            textEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEdit2.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("textEdit2.Properties.Appearance.BackColor");
            textEdit2.Properties.Appearance.BorderColor = (System.Drawing.Color)resources.GetObject("textEdit2.Properties.Appearance.BorderColor");
            textEdit2.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("textEdit2.Properties.Appearance.Font");
            textEdit2.Properties.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("textEdit2.Properties.Appearance.ForeColor");
            textEdit2.Properties.Appearance.Options.UseBackColor = true;
            textEdit2.Properties.Appearance.Options.UseBorderColor = true;
            textEdit2.Properties.Appearance.Options.UseFont = true;
            textEdit2.Properties.Appearance.Options.UseForeColor = true;
            textEdit2.Properties.Appearance.Options.UseTextOptions = true;
            textEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            textEdit2.Properties.ReadOnly = true;
            // 
            // textEdit1
            // 
            resources.ApplyResources(textEdit1, "textEdit1");
            textEdit1.EnterMoveNextControl = true;
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.AllowFocused = false;
            textEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            textEdit1.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("textEdit1.Properties.Appearance.BackColor");
            textEdit1.Properties.Appearance.BackColor2 = (System.Drawing.Color)resources.GetObject("textEdit1.Properties.Appearance.BackColor2");
            textEdit1.Properties.Appearance.BorderColor = (System.Drawing.Color)resources.GetObject("textEdit1.Properties.Appearance.BorderColor");
            textEdit1.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("textEdit1.Properties.Appearance.Font");
            textEdit1.Properties.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("textEdit1.Properties.Appearance.ForeColor");
            textEdit1.Properties.Appearance.Options.UseBackColor = true;
            textEdit1.Properties.Appearance.Options.UseBorderColor = true;
            textEdit1.Properties.Appearance.Options.UseFont = true;
            textEdit1.Properties.Appearance.Options.UseForeColor = true;
            textEdit1.Properties.AutoHeight = (bool)resources.GetObject("textEdit1.Properties.AutoHeight");
            textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            textEdit1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            textEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            textEdit1.Properties.ReadOnly = true;
            // 
            // backBtn
            // 
            resources.ApplyResources(backBtn, "backBtn");
            backBtn.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("backBtn.Appearance.BackColor");
            backBtn.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("backBtn.Appearance.ForeColor");
            backBtn.Appearance.Options.UseBackColor = true;
            backBtn.Appearance.Options.UseForeColor = true;
            backBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            backBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            backBtn.Name = "backBtn";
            backBtn.Click += new System.EventHandler(Back);
            // 
            // resetBtn
            // 
            resources.ApplyResources(resetBtn, "resetBtn");
            resetBtn.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("resetBtn.Appearance.BackColor");
            resetBtn.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("resetBtn.Appearance.ForeColor");
            resetBtn.Appearance.Options.UseBackColor = true;
            resetBtn.Appearance.Options.UseForeColor = true;
            resetBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            resetBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            resetBtn.Name = "resetBtn";
            resetBtn.Click += new System.EventHandler(Reset);
            // 
            // helpBtn
            // 
            resources.ApplyResources(helpBtn, "helpBtn");
            helpBtn.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("helpBtn.Appearance.BackColor");
            helpBtn.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("helpBtn.Appearance.ForeColor");
            helpBtn.Appearance.Options.UseBackColor = true;
            helpBtn.Appearance.Options.UseForeColor = true;
            helpBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            helpBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            helpBtn.Name = "helpBtn";
            helpBtn.Click += new System.EventHandler(Help);
            // 
            // nextBtn
            // 
            resources.ApplyResources(nextBtn, "nextBtn");
            nextBtn.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("nextBtn.Appearance.BackColor");
            nextBtn.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("nextBtn.Appearance.ForeColor");
            nextBtn.Appearance.Options.UseBackColor = true;
            nextBtn.Appearance.Options.UseForeColor = true;
            nextBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            nextBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            nextBtn.Name = "nextBtn";
            nextBtn.Click += new System.EventHandler(Next);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // fpGroup
            // 
            resources.ApplyResources(fpGroup, "fpGroup");
            fpGroup.Controls.Add(this.groupControl1);
            fpGroup.Controls.Add(this.groupControl2);
            fpGroup.Controls.Add(this.labelControl17);
            fpGroup.Controls.Add(this.groupControl3);
            fpGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            fpGroup.Name = "fpGroup";
            fpGroup.TabStop = false;
            // 
            // groupControl1
            // 
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Controls.Add(CalculateBtn);
            groupControl1.Controls.Add(tempUnitsLbl);
            groupControl1.Controls.Add(pressUnitsLbl);
            groupControl1.Controls.Add(pressureEdit);
            groupControl1.Controls.Add(temperatureEdit);
            groupControl1.Controls.Add(tLbl);
            groupControl1.Controls.Add(pLbl);
            groupControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            groupControl1.Name = "groupControl1";
            groupControl1.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // CalculateBtn
            // 
            resources.ApplyResources(CalculateBtn, "CalculateBtn");
            CalculateBtn.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("CalculateBtn.Appearance.BackColor");
            CalculateBtn.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("CalculateBtn.Appearance.ForeColor");
            CalculateBtn.Appearance.Options.UseBackColor = true;
            CalculateBtn.Appearance.Options.UseForeColor = true;
            CalculateBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            CalculateBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            CalculateBtn.Name = "CalculateBtn";
            CalculateBtn.Click += new System.EventHandler(this.CalculateBtn_Click);
            // 
            // tempUnitsLbl
            // 
            resources.ApplyResources(tempUnitsLbl, "tempUnitsLbl");
            tempUnitsLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("tempUnitsLbl.Appearance.ForeColor");
            tempUnitsLbl.Name = "tempUnitsLbl";
            // 
            // pressUnitsLbl
            // 
            resources.ApplyResources(pressUnitsLbl, "pressUnitsLbl");
            pressUnitsLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("pressUnitsLbl.Appearance.ForeColor");
            pressUnitsLbl.Name = "pressUnitsLbl";
            // 
            // pressureEdit
            // 
            resources.ApplyResources(pressureEdit, "pressureEdit");
            pressureEdit.EnterMoveNextControl = true;
            pressureEdit.Name = "pressureEdit";
            pressureEdit.Properties.AccessibleName = resources.GetString("pressureEdit.Properties.AccessibleName");
            pressureEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            pressureEdit.Properties.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("pressureEdit.Properties.Appearance.ForeColor");
            pressureEdit.Properties.Appearance.Options.UseForeColor = true;
            pressureEdit.Properties.Appearance.Options.UseTextOptions = true;
            pressureEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            pressureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            pressureEdit.Properties.DisplayFormat.FormatString = "F3";
            pressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            pressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pressureEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            pressureEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            pressureEdit.Properties.MaxLength = 32;
            pressureEdit.Tag = "{0:F3} to {1:F3} {2}.";
            pressureEdit.EditValueChanged += new System.EventHandler(this.pressureEdit_EditValueChanged);
            pressureEdit.Validating += new System.ComponentModel.CancelEventHandler(this.pressureEdit_Validating);
            // 
            // temperatureEdit
            // 
            resources.ApplyResources(temperatureEdit, "temperatureEdit");
            temperatureEdit.EnterMoveNextControl = true;
            temperatureEdit.Name = "temperatureEdit";
            temperatureEdit.Properties.AccessibleName = resources.GetString("temperatureEdit.Properties.AccessibleName");
            temperatureEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            temperatureEdit.Properties.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("temperatureEdit.Properties.Appearance.ForeColor");
            temperatureEdit.Properties.Appearance.Options.UseForeColor = true;
            temperatureEdit.Properties.Appearance.Options.UseTextOptions = true;
            temperatureEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            temperatureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            temperatureEdit.Properties.DisplayFormat.FormatString = "F2";
            temperatureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            temperatureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            temperatureEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            temperatureEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            temperatureEdit.Properties.MaxLength = 32;
            temperatureEdit.Tag = "{0:F2} to {1:F2} {2}.";
            temperatureEdit.TextChanged += new System.EventHandler(this.temperatureEdit_TextChanged);
            temperatureEdit.Validating += new System.ComponentModel.CancelEventHandler(this.temperatureEdit_Validating);
            // 
            // tLbl
            // 
            tLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("tLbl.Appearance.ForeColor");
            resources.ApplyResources(tLbl, "tLbl");
            tLbl.Name = "tLbl";
            // 
            // pLbl
            // 
            pLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("pLbl.Appearance.ForeColor");
            resources.ApplyResources(pLbl, "pLbl");
            pLbl.Name = "pLbl";
            // 
            // groupControl2
            // 
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Controls.Add(heatValLbl);
            groupControl2.Controls.Add(heatLbl);
            groupControl2.Controls.Add(CompressibilityLbl);
            groupControl2.Controls.Add(CompressLbl);
            groupControl2.Controls.Add(viscLabel);
            groupControl2.Controls.Add(labelControl9);
            groupControl2.Controls.Add(densityLbl);
            groupControl2.Controls.Add(pressLbl);
            groupControl2.Controls.Add(labelControl4);
            groupControl2.Controls.Add(labelControl2);
            groupControl2.Controls.Add(tempLbl);
            groupControl2.Controls.Add(labelControl3);
            groupControl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            groupControl2.Name = "groupControl2";
            groupControl2.TabStop = false;
            // 
            // heatValLbl
            // 
            resources.ApplyResources(heatValLbl, "heatValLbl");
            heatValLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("heatValLbl.Appearance.ForeColor");
            heatValLbl.Name = "heatValLbl";
            // 
            // heatLbl
            // 
            heatLbl.Appearance.Font = (System.Drawing.Font)resources.GetObject("heatLbl.Appearance.Font");
            heatLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("heatLbl.Appearance.ForeColor");
            heatLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(heatLbl, "heatLbl");
            heatLbl.Name = "heatLbl";
            // 
            // CompressibilityLbl
            // 
            resources.ApplyResources(CompressibilityLbl, "CompressibilityLbl");
            CompressibilityLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("CompressibilityLbl.Appearance.ForeColor");
            CompressibilityLbl.Name = "CompressibilityLbl";
            // 
            // CompressLbl
            // 
            CompressLbl.Appearance.Font = (System.Drawing.Font)resources.GetObject("CompressLbl.Appearance.Font");
            CompressLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("CompressLbl.Appearance.ForeColor");
            resources.ApplyResources(CompressLbl, "CompressLbl");
            CompressLbl.Name = "CompressLbl";
            // 
            // viscLabel
            // 
            resources.ApplyResources(viscLabel, "viscLabel");
            viscLabel.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("viscLabel.Appearance.ForeColor");
            viscLabel.Name = "viscLabel";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl9.Appearance.Font");
            labelControl9.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("labelControl9.Appearance.ForeColor");
            resources.ApplyResources(labelControl9, "labelControl9");
            labelControl9.Name = "labelControl9";
            // 
            // densityLbl
            // 
            resources.ApplyResources(densityLbl, "densityLbl");
            densityLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("densityLbl.Appearance.ForeColor");
            densityLbl.Name = "densityLbl";
            // 
            // pressLbl
            // 
            resources.ApplyResources(pressLbl, "pressLbl");
            pressLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("pressLbl.Appearance.ForeColor");
            pressLbl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            pressLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            pressLbl.Name = "pressLbl";
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl4.Appearance.Font");
            labelControl4.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("labelControl4.Appearance.ForeColor");
            resources.ApplyResources(labelControl4, "labelControl4");
            labelControl4.Name = "labelControl4";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl2.Appearance.Font");
            labelControl2.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("labelControl2.Appearance.ForeColor");
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // tempLbl
            // 
            resources.ApplyResources(tempLbl, "tempLbl");
            tempLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("tempLbl.Appearance.ForeColor");
            tempLbl.Name = "tempLbl";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl3.Appearance.Font");
            labelControl3.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("labelControl3.Appearance.ForeColor");
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // labelControl17
            // 
            labelControl17.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl17.Appearance.Font");
            labelControl17.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("labelControl17.Appearance.ForeColor");
            labelControl17.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(labelControl17, "labelControl17");
            labelControl17.Name = "labelControl17";
            // 
            // groupControl3
            // 
            resources.ApplyResources(groupControl3, "groupControl3");
            groupControl3.Controls.Add(heatCondLbl);
            groupControl3.Controls.Add(refHeatValueLbl);
            groupControl3.Controls.Add(refHeatLbl);
            groupControl3.Controls.Add(refCompressLbl);
            groupControl3.Controls.Add(refCompressibilityLbl);
            groupControl3.Controls.Add(molWeightLbl);
            groupControl3.Controls.Add(molWtLbl);
            groupControl3.Controls.Add(isentropicLbl);
            groupControl3.Controls.Add(isentLbl);
            groupControl3.Controls.Add(refDensityLbl);
            groupControl3.Controls.Add(refDenLbl);
            groupControl3.Controls.Add(refTempLbl);
            groupControl3.Controls.Add(refPressLbl);
            groupControl3.Controls.Add(refCondLbl);
            groupControl3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            groupControl3.Name = "groupControl3";
            groupControl3.TabStop = false;
            // 
            // refHeatValueLbl
            // 
            resources.ApplyResources(refHeatValueLbl, "refHeatValueLbl");
            refHeatValueLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("refHeatValueLbl.Appearance.ForeColor");
            refHeatValueLbl.Name = "refHeatValueLbl";
            // 
            // refHeatLbl
            // 
            refHeatLbl.Appearance.Font = (System.Drawing.Font)resources.GetObject("refHeatLbl.Appearance.Font");
            refHeatLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("refHeatLbl.Appearance.ForeColor");
            refHeatLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(refHeatLbl, "refHeatLbl");
            refHeatLbl.Name = "refHeatLbl";
            // 
            // refCompressLbl
            // 
            resources.ApplyResources(refCompressLbl, "refCompressLbl");
            refCompressLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("refCompressLbl.Appearance.ForeColor");
            refCompressLbl.Name = "refCompressLbl";
            // 
            // refCompressibilityLbl
            // 
            refCompressibilityLbl.Appearance.Font = (System.Drawing.Font)resources.GetObject("refCompressibilityLbl.Appearance.Font");
            refCompressibilityLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("refCompressibilityLbl.Appearance.ForeColor");
            refCompressibilityLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(refCompressibilityLbl, "refCompressibilityLbl");
            refCompressibilityLbl.Name = "refCompressibilityLbl";
            // 
            // molWeightLbl
            // 
            resources.ApplyResources(molWeightLbl, "molWeightLbl");
            molWeightLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("molWeightLbl.Appearance.ForeColor");
            molWeightLbl.Name = "molWeightLbl";
            // 
            // molWtLbl
            // 
            molWtLbl.Appearance.Font = (System.Drawing.Font)resources.GetObject("molWtLbl.Appearance.Font");
            molWtLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("molWtLbl.Appearance.ForeColor");
            molWtLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(molWtLbl, "molWtLbl");
            molWtLbl.Name = "molWtLbl";
            // 
            // isentropicLbl
            // 
            resources.ApplyResources(isentropicLbl, "isentropicLbl");
            isentropicLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("isentropicLbl.Appearance.ForeColor");
            isentropicLbl.Name = "isentropicLbl";
            // 
            // isentLbl
            // 
            isentLbl.Appearance.Font = (System.Drawing.Font)resources.GetObject("isentLbl.Appearance.Font");
            isentLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("isentLbl.Appearance.ForeColor");
            isentLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(isentLbl, "isentLbl");
            isentLbl.Name = "isentLbl";
            // 
            // refDensityLbl
            // 
            resources.ApplyResources(refDensityLbl, "refDensityLbl");
            refDensityLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("refDensityLbl.Appearance.ForeColor");
            refDensityLbl.Name = "refDensityLbl";
            // 
            // refDenLbl
            // 
            refDenLbl.Appearance.Font = (System.Drawing.Font)resources.GetObject("refDenLbl.Appearance.Font");
            refDenLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("refDenLbl.Appearance.ForeColor");
            refDenLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(refDenLbl, "refDenLbl");
            refDenLbl.Name = "refDenLbl";
            // 
            // refTempLbl
            // 
            resources.ApplyResources(refTempLbl, "refTempLbl");
            refTempLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("refTempLbl.Appearance.ForeColor");
            refTempLbl.Name = "refTempLbl";
            // 
            // refPressLbl
            // 
            resources.ApplyResources(refPressLbl, "refPressLbl");
            refPressLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("refPressLbl.Appearance.ForeColor");
            refPressLbl.Name = "refPressLbl";
            // 
            // refCondLbl
            // 
            refCondLbl.Appearance.Font = (System.Drawing.Font)resources.GetObject("refCondLbl.Appearance.Font");
            refCondLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("refCondLbl.Appearance.ForeColor");
            refCondLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(refCondLbl, "refCondLbl");
            refCondLbl.Name = "refCondLbl";
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(pictureEdit1, "pictureEdit1");
            pictureEdit1.EditValue = Properties.Resources.fluid_properties_right_transparent;
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("pictureEdit1.Properties.Appearance.BackColor");
            pictureEdit1.Properties.Appearance.BackColor2 = (System.Drawing.Color)resources.GetObject("pictureEdit1.Properties.Appearance.BackColor2");
            pictureEdit1.Properties.Appearance.BorderColor = (System.Drawing.Color)resources.GetObject("pictureEdit1.Properties.Appearance.BorderColor");
            pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            pictureEdit1.Properties.Appearance.Options.UseBorderColor = true;
            pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            pictureEdit1.Properties.ReadOnly = true;
            // 
            // heatCondLbl
            // 
            heatCondLbl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("labelControl5.Appearance.ForeColor");
            heatCondLbl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(heatCondLbl, "heatCondLbl");
            heatCondLbl.Name = "heatCondLbl";
            // 
            // FluidPropsPageCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("FluidPropsPageCtrl.Appearance.BackColor");
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(fpGroup);
            this.Controls.Add(backBtn);
            this.Controls.Add(resetBtn);
            this.Controls.Add(helpBtn);
            this.Controls.Add(textEdit2);
            this.Controls.Add(nextBtn);
            this.Controls.Add(textEdit1);
            this.DoubleBuffered = true;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FluidPropsPageCtrl";
            ((System.ComponentModel.ISupportInitialize)textEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            fpGroup.ResumeLayout(false);
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pressureEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)temperatureEdit.Properties).EndInit();
            groupControl2.ResumeLayout(false);
            groupControl2.PerformLayout();
            groupControl3.ResumeLayout(false);
            groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
