/*
 * Builds and runs an input block for orifice sizing: pipe size and schedule, meter tube diameter,
 * temperature and material, orifice diameter, temperature and material, and drain hole diameter.
 * InitializeComponent lays four group boxes in a two-by-two table inside an outer group, and wraps
 * each label and editor set into a GroupType object stored in a std_GroupType field. The
 * constructor hides empty groups, then creates an OrificeDrainHolePresenter over SystemState's
 * primary element. On Load, the drain hole editor is bound to page.PEBS and the change handlers
 * are attached. ResetBlock and UpdatePresentation run the base step, then the presenter, then copy
 * the presenter's label text and material visibility into the controls.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using Velledex.EA.Utils;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.FlowPages.PEBlocks;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    public class BlockOrificeDrainHole : BlockBase
    {
        /// <summary>
        /// Created in ManualCtor and re-initialised by ResetBlock; it stays null until the
        /// constructor reaches ManualCtor.
        /// </summary>
        private OrificeDrainHolePresenter presenter;

        /// <summary>
        /// Overrides the constructor's choice, so it can show group4 again even when the
        /// constructor hid it.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            group4.Visible = visible;
        }

        public BlockOrificeDrainHole(PrimaryElementPageCtrl owner)
            : base(owner)
        {
            // InitializeComponent, manual ctor
            InitializeComponent();
            // A group whose layout holds no controls is hidden so no empty frame shows; this runs
            // after InitializeComponent because the layouts are filled there.
            if (this.layout1.Controls.Count == 0)
                this.group1.Visible = false;
            if (this.layout2.Controls.Count == 0)
                this.group2.Visible = false;
            if (this.layout3.Controls.Count == 0)
                this.group3.Visible = false;
            if (this.layout4.Controls.Count == 0)
                this.group4.Visible = false;

            this.Load += OnLoad;

            this.ManualCtor();
        }

        private void ManualCtor()
        {
            // The presenter must exist before the Load handler and ResetBlock use it, which is why
            // ManualCtor runs at the end of the constructor.
            presenter = new OrificeDrainHolePresenter(this, SystemState.Instance.PrimaryElement);
            // Init is called again from ResetBlock, so whatever it sets up must tolerate repeated
            // calls.
            presenter.Init();

            // This handler is added after OnLoad, so OnLoad runs first on Load.
            this.Load += (a, e) =>
            {
                // Data bindings will be cleared & recreated whenever UpdatePresentation is called.
                std_GroupType17.tbOrificeDrainHole.DataBindings.Clear();
                // The binding is cleared before it is added because WinForms throws when a second
                // binding targets the same property; UpdatePresentation repeats this pair, so both
                // sites must stay in step.
                std_GroupType17.tbOrificeDrainHole.DataBindings.Add("EditValue", page.PEBS, "NullableUserDrainHoleDiameter", true);

                // The handlers are attached on Load, after the initial values are filled in, so
                // filling the boxes does not fire them.
                this.cbOrificeMatl.SelectedIndexChanged += OrificeMaterialChanged;
                this.tbOrificeDrainHole.TextChanged += OrificeDrainHole_TextChanged;

                // Runs on Load after the handlers are attached, so the designer's tab order is
                // replaced before the user can tab through the block.
                SetTabIndex();
            };
        }
        private void OrificeDrainHole_TextChanged(object sender, EventArgs e)
        {
            // The cast yields null for any sender that is not a TextEdit, and the null check then
            // skips the handling.
            DevExpress.XtraEditors.TextEdit te = sender as DevExpress.XtraEditors.TextEdit;
            // Only typing in the focused editor marks the sizing incomplete; text set by the
            // binding or by code leaves the editor inactive and does not reset the state.
            if (te != null && te.IsEditorActive == true)
            {
                SystemState.Instance.AppState.SetToIncomplete();
                // The state is set to incomplete before the request, so whatever
                // RequestManageState triggers reads the incomplete state.
                RequestManageState();
            }
        }


        /// <summary>
        /// group0 and group3 are both set to TabIndex 0 and 1 but are not tab stops themselves; the
        /// edit fields get 1 to 9 in entry order from pipe size to drain hole.
        /// </summary>
        private void SetTabIndex()
        {
            group0.TabIndex = 0;
            group0.TabStop = false;

            group3.TabIndex = 1;
            group3.TabStop = false;

            // cbNPS and group3 both get 1 without clashing, because TabIndex only orders siblings
            // in the same parent: cbNPS sits in layout1, while group3 sits in layout0.
            this.cbNPS.TabIndex = 1;

            this.tbMTDiameter.TabIndex = 2;

            this.cbPS.TabIndex = 3;

            this.tbMTTemp.TabIndex = 4;

            this.cbMTMatl.TabIndex = 5;

            this.tbOrificeDiameter.TabIndex = 6;

            this.tbOrificeTemp.TabIndex = 7;

            this.cbOrificeMatl.TabIndex = 8;

            // Its 9 only orders it among layout4's children, which are the drain hole label, this
            // editor and the unit label.
            this.tbOrificeDrainHole.TabIndex = 9;
        }

        public override void ResetBlock()
        {
            base.ResetBlock();
            // The presenter is re-initialised after the base reset so the labels below read its
            // fresh values.
            this.presenter.Init();

            lblOrificeDiameter.Text = this.presenter.NameElementDiameter;
            // The chained assignment gives the combo and its label one visibility, so the material
            // row appears or hides as a unit.
            cbMTMatl.Visible = lblMTMatl.Visible = this.presenter.PipeMaterialVisible;

            // The drain hole editor must cause validation again, so leaving it runs its checks.
            std_GroupType17.tbOrificeDrainHole.CausesValidation = true;

        }


        public override void UpdatePresentation()
        {
            // apply control rules and values
            base.UpdatePresentation();

            // The presenter updates after the base rules so the label text and material visibility
            // below reflect the applied state.
            presenter.Update();

            // update other controls dynamically - apply rules post operation
            lblOrificeDiameter.Text = this.presenter.NameElementDiameter;
            cbMTMatl.Visible = lblMTMatl.Visible = this.presenter.PipeMaterialVisible;

            // The binding is rebuilt here because the base update may replace the object behind
            // page.PEBS.
            std_GroupType17.tbOrificeDrainHole.DataBindings.Clear();
            // The final true enables formatting on the binding, so EditValue is converted between
            // the editor and the property's type.
            std_GroupType17.tbOrificeDrainHole.DataBindings.Add("EditValue", page.PEBS, "NullableUserDrainHoleDiameter", true);

        }

        internal override void ValidateFields()
        {
            // The base checks run first; the three field checks below then use OnlyErrorsCheck and
            // pass false as their last argument.
            base.ValidateFields();

            // only validate the TEs...these validations depend on each other
            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
            // These run in this order because each check depends on the values the previous one
            // accepted.
            ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
            ValidateOrificeDrainHole(std_GroupType17.tbOrificeDrainHole, std_GroupType17.lblOrificeDrainHole, false);
        }

        /// <summary>
        /// Attached on Load, after the initial values are filled, so a user pick is the usual
        /// trigger.
        /// </summary>
        protected override void OrificeMaterialChanged(object sender, EventArgs e)
        {

            // Only a user pick in the focused box is handled, so items or selection set in code,
            // and a cleared selection of -1, do not re-run the material update.
            if (this.cbOrificeMatl.Focused && cbOrificeMatl.SelectedIndex > -1)
            {
                base.OrificeMaterialChanged(sender, e);
                // Runs after the base handler, so the presenter sees any state the base handler
                // changed.
                presenter.OrificeMaterialChanged();
            }
        }

        /// <summary>
        /// Both warning overrides pass straight to the base class's ...Base checks and add no rule
        /// of their own.
        /// </summary>
        public override bool ValidateMeterTubeDiameterWarnings(DevExpress.XtraEditors.TextEdit te, ValidationMode vm)
        {
            return base.ValidateMeterTubeDiameterWarningsBase(te, vm);
        }

        public override bool ValidateOrificeDiameterWarnings(DevExpress.XtraEditors.TextEdit te, ValidationMode vm)
        {
            return base.ValidateOrificeDiameterWarningsBase(te, vm);
        }

        public override bool ValidateMeterTubeTemperature(DevExpress.XtraEditors.TextEdit te, string teName, bool showMessage)
        {
            // The orifice temperature uses the reference temperature name from the presenter;
            // other editors keep the name passed in.
            if (te.Equals(tbOrificeTemp))
            {
                teName = presenter.ReferenceTempName;
            }

            return base.ValidateMeterTubeTemperature(te, teName, showMessage);
        }

        #region Windows.Forms.Designer Generated Code

        #region Create controls

        // group 0
        private System.Windows.Forms.GroupBox group0;

        /// <summary>
        /// layout0 places group1 top-left, group3 bottom-left, group2 top-right and group4
        /// bottom-right, with columns at 60 and 40 percent. layout2 gets no controls in
        /// InitializeComponent, so the constructor hides group2.
        /// </summary>
        private System.Windows.Forms.GroupBox group1;
        private System.Windows.Forms.GroupBox group3;
        private System.Windows.Forms.GroupBox group2;

        private System.Windows.Forms.GroupBox group4;

        private System.Windows.Forms.TableLayoutPanel layout0;
        /// <summary>
        /// layout1 and layout3 have ten columns: 15 + 8×10 + 5 = 100 percent, over three rows at
        /// one third each.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel layout1;
        /// <summary>
        /// layout2 and layout4 have five columns: 10 + 4×22.5 = 100 percent.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel layout2;
        private System.Windows.Forms.TableLayoutPanel layout3;
        private System.Windows.Forms.TableLayoutPanel layout4;

        // pipe size
        private System.Windows.Forms.Label lblNPS;
        /// <summary>
        /// Set to DropDownList with SelectedIndex -1, so the user can only pick from the list and
        /// nothing is selected at start.
        /// </summary>
        private System.Windows.Forms.ComboBox cbNPS;
        private System.Windows.Forms.Label lblPS;
        private System.Windows.Forms.ComboBox cbPS;

        // group 1
        private System.Windows.Forms.Label lblMTDiameter;
        /// <summary>
        /// DisplayFormat F4 shows four decimals while not editing (2.5 shows as 2.5000); EditFormat
        /// is Numeric with an empty format string.
        /// </summary>
        private EATextEdit tbMTDiameter;
        private System.Windows.Forms.Label lblMTDiameterUnit;
        private System.Windows.Forms.Label lblMTAt;
        /// <summary>
        /// Uses F2, so a temperature of 60 displays as 60.00.
        /// </summary>
        private EATextEdit tbMTTemp;
        private System.Windows.Forms.Label lblMTTemp;
        private System.Windows.Forms.Label lblMTMatl;
        private System.Windows.Forms.ComboBox cbMTMatl;
        /// <summary>
        /// AutoSize is false and Dock is Fill across columns 6 to 9 of row 2, so the text wraps
        /// within that span instead of widening the row.
        /// </summary>
        private System.Windows.Forms.Label lblBest;

        // group 3
        private System.Windows.Forms.Label lblOrificeDiameter;
        private EATextEdit tbOrificeDiameter;
        private System.Windows.Forms.Label lblOrificeDiameterUnit;
        private System.Windows.Forms.Label lblOrificeAt;
        private EATextEdit tbOrificeTemp;
        private System.Windows.Forms.Label lblOrificeTemp;
        private System.Windows.Forms.Label lblOrificeMatl;
        /// <summary>
        /// Its SelectedIndexChanged handler is attached on Load, not in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ComboBox cbOrificeMatl;

        // group 4
        private System.Windows.Forms.Label lblOrificeDrainHole;
        /// <summary>
        /// Sits in column 2 spanning two columns. Its label is in column 1 with no span or anchor,
        /// and the unit label is in column 4.
        /// </summary>
        private EATextEdit tbOrificeDrainHole;
        private System.Windows.Forms.Label lblOrificeDrainHoleUnit;
        #endregion Create controls

        /// <summary>
        /// Method for instantiating the components
        /// </summary>
        private void InitializeComponent()
        {
            this.group0 = new System.Windows.Forms.GroupBox();
            this.group1 = new System.Windows.Forms.GroupBox();
            this.group2 = new System.Windows.Forms.GroupBox();
            this.group3 = new System.Windows.Forms.GroupBox();
            this.group4 = new System.Windows.Forms.GroupBox();

            this.layout0 = new System.Windows.Forms.TableLayoutPanel();
            this.layout1 = new System.Windows.Forms.TableLayoutPanel();
            this.layout2 = new System.Windows.Forms.TableLayoutPanel();
            this.layout3 = new System.Windows.Forms.TableLayoutPanel();
            this.layout4 = new System.Windows.Forms.TableLayoutPanel();

            this.lblNPS = new System.Windows.Forms.Label();
            this.cbNPS = new System.Windows.Forms.ComboBox();

            this.lblPS = new System.Windows.Forms.Label();
            this.cbPS = new System.Windows.Forms.ComboBox();

            // group 1
            this.lblMTDiameter = new System.Windows.Forms.Label();
            this.tbMTDiameter = new EATextEdit();
            this.lblMTDiameterUnit = new System.Windows.Forms.Label();
            this.lblMTAt = new System.Windows.Forms.Label();
            this.tbMTTemp = new EATextEdit();
            this.lblMTTemp = new System.Windows.Forms.Label();
            this.lblMTMatl = new System.Windows.Forms.Label();
            this.cbMTMatl = new System.Windows.Forms.ComboBox();
            this.lblBest = new System.Windows.Forms.Label();

            // group 3
            this.lblOrificeDiameter = new System.Windows.Forms.Label();
            this.tbOrificeDiameter = new EATextEdit();
            this.lblOrificeDiameterUnit = new System.Windows.Forms.Label();
            this.lblOrificeAt = new System.Windows.Forms.Label();
            this.tbOrificeTemp = new EATextEdit();
            this.lblOrificeTemp = new System.Windows.Forms.Label();
            this.lblOrificeMatl = new System.Windows.Forms.Label();
            this.cbOrificeMatl = new System.Windows.Forms.ComboBox();

            // group 4
            this.lblOrificeDrainHole = new System.Windows.Forms.Label();
            this.tbOrificeDrainHole = new EATextEdit();
            this.lblOrificeDrainHoleUnit = new System.Windows.Forms.Label();

            //
            // group0
            //
            this.group0.Controls.Add(layout0);
            this.group0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new System.Drawing.Size(804 - 0, 358 - 106);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";

            //
            // layout0
            //
            layout0.ColumnCount = 2;
            layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60));
            layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            layout0.Controls.Add(group1, 0, 0);
            layout0.Controls.Add(group3, 0, 1);
            layout0.Controls.Add(group2, 1, 0);
            layout0.Controls.Add(group4, 1, 1);
            layout0.Dock = DockStyle.Fill;
            layout0.Location = new Point(3, 3 + 14);
            layout0.Name = "layout0";
            layout0.RowCount = 2;
            layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            layout0.Size = new Size(798, 232);

            //
            // group1
            //
            this.group1.Controls.Add(layout1);
            this.group1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(512, 110);
            this.group1.TabStop = false;

            //
            // group2
            //
            this.group2.Controls.Add(layout2);
            this.group2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(274, 110);
            this.group2.TabStop = false;

            //
            // group3
            //
            this.group3.Controls.Add(layout3);
            this.group3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(512, 110);
            this.group3.TabStop = false;

            //
            // group4
            //
            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group4.Location = new System.Drawing.Point(521, 119);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(274, 110);
            this.group4.TabStop = false;

            //
            // layout1
            //
            layout1.ColumnCount = 10;
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15));
            for (int i = 0; i < 8; i++)
                layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5));
            layout1.Dock = DockStyle.Fill;
            layout1.Location = new Point(3, 17);
            layout1.Name = "layout1";
            layout1.RowCount = 3;
            for (int i = 0; i < 3; i++)
                layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout1.Size = new Size(506, 90);

            //
            // layout2
            //
            layout2.ColumnCount = 5;
            layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10));
            for (int i = 0; i < 4; i++)
                layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout2.Dock = DockStyle.Fill;
            layout2.Location = new Point(3, 17);
            layout2.Name = "layout2";
            layout2.RowCount = 3;
            for (int i = 0; i < 3; i++)
                layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout2.Size = new Size(506, 90);

            //
            // layout3
            //
            layout3.ColumnCount = 10;
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15));
            for (int i = 0; i < 8; i++)
                layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5));
            layout3.Dock = DockStyle.Fill;
            layout3.Location = new Point(3, 17);
            layout3.Name = "layout3";
            layout3.RowCount = 3;
            for (int i = 0; i < 3; i++)
                layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout3.Size = new Size(506, 90);

            //
            // layout4
            //
            layout4.ColumnCount = 5;
            layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10));
            for (int i = 0; i < 4; i++)
                layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout4.Dock = DockStyle.Fill;
            layout4.Location = new Point(3, 17);
            layout4.Name = "layout4";
            layout4.RowCount = 3;
            for (int i = 0; i < 3; i++)
                layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout4.Size = new Size(506, 90);

            //
            // block
            //
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);

            //
            // lblNPS
            //
            this.lblNPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNPS.AutoSize = true;
            this.lblNPS.ForeColor = System.Drawing.Color.Black;
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Text = "Nominal pipe size:";
            layout1.Controls.Add(this.lblNPS, 0, 0);
            layout1.SetColumnSpan(this.lblNPS, 2);

            //
            // cbNPS
            //
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_orf";
            this.cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;
            layout1.Controls.Add(this.cbNPS, 2, 0);
            layout1.SetColumnSpan(this.cbNPS, 2);

            //
            // lblPS
            //
            this.lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";
            layout1.Controls.Add(this.lblPS, 4, 0);
            layout1.SetColumnSpan(this.lblPS, 2);

            //
            // cbPS
            //
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_orf";
            this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;
            layout1.Controls.Add(this.cbPS, 6, 0);
            layout1.SetColumnSpan(this.cbPS, 2);

            std_GroupType1 = new GroupType1(lblNPS, cbNPS, lblPS, cbPS);

            //
            // lblMTDiameter
            //
            this.lblMTDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            layout1.SetColumnSpan(this.lblMTDiameter, 2);

            //
            // tbMTDiameter
            //
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_orf";
            this.tbMTDiameter.Name = "tbMTDiameter";
            tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            tbMTDiameter.Properties.DisplayFormat.FormatType = FormatType.Custom;
            tbMTDiameter.Properties.EditFormat.FormatString = "";
            tbMTDiameter.Properties.EditFormat.FormatType = FormatType.Numeric;
            tbMTDiameter.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.EnterMoveNextControl = true;
            layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            layout1.SetColumnSpan(this.tbMTDiameter, 2);

            //
            // lblMTDiameterUnit
            //
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_orf";
            this.lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);

            //
            // lblMTAt
            //
            this.lblMTAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = System.Drawing.Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout1.Controls.Add(this.lblMTAt, 5, 1);
            layout1.SetColumnSpan(this.lblMTAt, 1);

            //
            // tbMTTemp
            //
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_orf";
            this.tbMTTemp.Name = "tbMTTemp";
            tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            tbMTTemp.Properties.DisplayFormat.FormatType = FormatType.Custom;
            tbMTTemp.Properties.EditFormat.FormatString = "";
            tbMTTemp.Properties.EditFormat.FormatType = FormatType.Numeric;
            tbMTTemp.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.EnterMoveNextControl = true;
            this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layout1.Controls.Add(this.tbMTTemp, 6, 1);
            layout1.SetColumnSpan(this.tbMTTemp, 2);

            //
            // lblMTTemp
            //
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_orf";
            this.lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            layout1.Controls.Add(this.lblMTTemp, 8, 1);
            layout1.SetColumnSpan(this.lblMTTemp, 1);

            std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);

            //
            // lblMTMatl
            //
            this.lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout1.Controls.Add(this.lblMTMatl, 0, 2);
            layout1.SetColumnSpan(this.lblMTMatl, 2);

            //
            // cbMTMatl
            //
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_orf";
            this.cbMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";
            layout1.Controls.Add(this.cbMTMatl, 2, 2);
            layout1.SetColumnSpan(this.cbMTMatl, 3);

            //
            // lblBest
            //
            this.lblBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            layout1.Controls.Add(this.lblBest, 6, 2);
            layout1.SetColumnSpan(this.lblBest, 4);

            std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);

            //
            // lblOrificeDiameter
            //
            this.lblOrificeDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeDiameter.AutoSize = true;
            this.lblOrificeDiameter.Name = "lblOrificeDiameter";
            this.lblOrificeDiameter.Text = "Orifice diameter:";
            this.lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout3.Controls.Add(this.lblOrificeDiameter, 0, 0);
            layout3.SetColumnSpan(this.lblOrificeDiameter, 2);

            //
            // tbOrificeDiameter
            //
            this.tbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_orf";
            this.tbOrificeDiameter.Name = "tbOrificeDiameter";
            tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
            tbOrificeDiameter.Properties.DisplayFormat.FormatType = FormatType.Custom;
            tbOrificeDiameter.Properties.EditFormat.FormatString = "";
            tbOrificeDiameter.Properties.EditFormat.FormatType = FormatType.Numeric;
            tbOrificeDiameter.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOrificeDiameter.EnterMoveNextControl = true;
            layout3.Controls.Add(this.tbOrificeDiameter, 2, 0);
            layout3.SetColumnSpan(this.tbOrificeDiameter, 2);

            //
            // lblOrificeDiameterUnit
            //
            this.lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_orf";
            this.lblOrificeDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrificeDiameterUnit.AutoSize = true;
            this.lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
            this.lblOrificeDiameterUnit.Text = "UOM";
            this.lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layout3.Controls.Add(this.lblOrificeDiameterUnit, 4, 0);
            layout3.SetColumnSpan(this.lblOrificeDiameterUnit, 1);

            //
            // lblOrificeAt
            //
            this.lblOrificeAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeAt.AutoSize = true;
            this.lblOrificeAt.Name = "lblOrificeAt";
            this.lblOrificeAt.Text = "at";
            this.lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout3.Controls.Add(this.lblOrificeAt, 5, 0);
            layout3.SetColumnSpan(this.lblOrificeAt, 1);

            //
            // tbOrificeTemp
            //
            this.tbOrificeTemp.AccessibleName = "pe_pzOrfTemp_orf";
            this.tbOrificeTemp.Name = "tbOrificeTemp";
            tbOrificeTemp.Properties.DisplayFormat.FormatString = "F2";
            tbOrificeTemp.Properties.DisplayFormat.FormatType = FormatType.Custom;
            tbOrificeTemp.Properties.EditFormat.FormatString = "";
            tbOrificeTemp.Properties.EditFormat.FormatType = FormatType.Numeric;
            tbOrificeTemp.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            tbOrificeTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOrificeTemp.EnterMoveNextControl = true;
            layout3.Controls.Add(this.tbOrificeTemp, 6, 0);
            layout3.SetColumnSpan(this.tbOrificeTemp, 2);

            //
            // lblOrificeTemp
            //
            this.lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_orf";
            this.lblOrificeTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrificeTemp.AutoSize = true;
            this.lblOrificeTemp.Name = "lblOrificeTemp";
            this.lblOrificeTemp.Text = "UOM";
            this.lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layout3.Controls.Add(this.lblOrificeTemp, 8, 0);
            layout3.SetColumnSpan(this.lblOrificeTemp, 1);

            std_GroupType10 = new GroupType10(lblOrificeDiameter, tbOrificeDiameter, lblOrificeDiameterUnit, lblOrificeAt, tbOrificeTemp, lblOrificeTemp);

            //
            // lblOrificeMatl
            //
            this.lblOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            layout3.SetColumnSpan(this.lblOrificeMatl, 2);

            //
            // cbOrificeMatl
            //
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_orf";
            this.cbOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            layout3.SetColumnSpan(this.cbOrificeMatl, 3);

            std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);

            //
            // lblOrificeDrainHole
            //
            this.lblOrificeDrainHole.AutoSize = true;
            this.lblOrificeDrainHole.Name = "lblOrificeDrainHole";
            this.lblOrificeDrainHole.Text = "Drain hole diameter:";
            layout4.Controls.Add(this.lblOrificeDrainHole, 1, 0);

            //
            // tbOrificeDrainHole
            //
            this.tbOrificeDrainHole.AccessibleName = "pe_pzOrfDrainHoleDiam_orf";
            this.tbOrificeDrainHole.Name = "tbCalibrationFactor";
            tbOrificeDrainHole.Properties.DisplayFormat.FormatString = "F4";
            tbOrificeDrainHole.Properties.DisplayFormat.FormatType = FormatType.Custom;
            tbOrificeDrainHole.Properties.EditFormat.FormatString = "";
            tbOrificeDrainHole.Properties.EditFormat.FormatType = FormatType.Numeric;
            tbOrificeDrainHole.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            tbOrificeDrainHole.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOrificeDrainHole.EnterMoveNextControl = true;
            layout4.Controls.Add(this.tbOrificeDrainHole, 2, 0);
            layout4.SetColumnSpan(this.tbOrificeDrainHole, 2);

            //
            // lblOrificeDrainHoleUnit
            //
            this.lblOrificeDrainHoleUnit.AccessibleName = "pe_pzOrfDrainHoleDiamUnit_orf";
            this.lblOrificeDrainHoleUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrificeDrainHoleUnit.AutoSize = true;
            this.lblOrificeDrainHoleUnit.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeDrainHoleUnit.Name = "lblOrificeDrainHoleUnit";
            this.lblOrificeDrainHoleUnit.Text = "UOM";
            this.lblOrificeDrainHoleUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layout4.Controls.Add(this.lblOrificeDrainHoleUnit, 4, 0);
            layout4.SetColumnSpan(this.lblOrificeDrainHoleUnit, 1);

            std_GroupType17 = new GroupType17(lblOrificeDrainHole, tbOrificeDrainHole, lblOrificeDrainHoleUnit);
        }

        #endregion Windows.Forms.Designer Generated Code
    }
}
