/*
 * Builds the 405P primary element sizing block. InitializeComponent creates the controls, places
 * them in a two-by-two grid of group boxes and wraps each set of labels and inputs in a
 * std_GroupType object. The constructor then hides any group whose layout stayed empty and hooks
 * two Load handlers, OnLoad and OnLoaded. OnLoaded fills the line size and beta lists and wires
 * the handlers. Those handlers recompute the calculated pipe diameter and the orifice diameter on
 * page.Owner.State.PrimaryElement, call RequestManageState and switch the page's Next button.
 * ValidateFields adds meter tube diameter and temperature checks to the base checks.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms {
    /// <summary>The default set of controls.</summary>
    public class Block405P : BlockBase
    {
        /// <summary>
        /// Outer box that fills the block. It holds layout0, a 2 by 2 grid with group1 and group3
        /// in the 60% left column and group2 and group4 in the 40% right column.
        /// </summary>
        private GroupBox group0;
        private GroupBox group1;
        private GroupBox group3;
        private GroupBox group2;
        private GroupBox group4;
        private TableLayoutPanel layout0;
        private TableLayoutPanel layout1;
        private TableLayoutPanel layout2;
        private TableLayoutPanel layout3;
        private TableLayoutPanel layout4;
        /// <summary>
        /// Pipe size and schedule inputs, wrapped together as std_GroupType1 in row 0 of layout1.
        /// </summary>
        private Label lblNPS;
        private ComboBox cbNPS;
        private Label lblPS;
        private ComboBox cbPS;
        /// <summary>
        /// Meter tube diameter and temperature inputs with their unit labels, wrapped as
        /// std_GroupType3 in row 1 of layout1.
        /// </summary>
        private Label lblMTDiameter;
        private EATextEdit tbMTDiameter;
        private Label lblMTDiameterUnit;
        private Label lblMTAt;
        private EATextEdit tbMTTemp;
        private Label lblMTTemp;
        /// <summary>
        /// Meter tube material and the hint label, wrapped as std_GroupType5 in row 2 of layout1.
        /// </summary>
        private Label lblMTMatl;
        private ComboBox cbMTMatl;
        private Label lblBest;
        /// <summary>
        /// Line size and beta inputs, wrapped as std_GroupType6 in row 0 of layout3.
        /// </summary>
        private Label lblElemSize;
        private ComboBox cbElemSize;
        private Label lblElemSizeUnit;
        private Label lblBeta;
        private ComboBox cbBeta;
        /// <summary>
        /// Orifice material input, wrapped as std_GroupType7 in row 1 of layout3.
        /// </summary>
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;

        public Block405P(PrimaryElementPageCtrl owner) : base(owner)
        {
            // The groups are filled in InitializeComponent, so the checks for empty groups must
            // run after it.
            InitializeComponent();
            // hide groups that hold no controls
            if (layout1.Controls.Count == 0)
                group1.Visible = false;
            // InitializeComponent adds controls only to layout1 and layout3, so group2 and group4
            // start hidden while group1 and group3 stay shown.
            if (layout2.Controls.Count == 0)
                group2.Visible = false;
            if (layout3.Controls.Count == 0)
                group3.Visible = false;
            if (layout4.Controls.Count == 0)
                group4.Visible = false;
            // Load has two handlers. OnLoad is added first, so it runs before OnLoaded.
            Load += OnLoad;
            ManualCtor();
        }

        /// <summary>
        /// Shows or hides group4 after construction, overriding the constructor's empty-layout
        /// check. No code in this block calls it.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            group4.Visible = visible;
        }

        // manual
        private void ManualCtor()
        {
            // The combo boxes are bound and the handlers wired on Load, not in the constructor.
            // The std_GroupType wrappers and page state are then ready.
            Load += OnLoaded;
        }

        /// <summary>
        /// Runs after OnLoad. cbElemSize is bound through its field, while the beta items and the
        /// handlers go through std_GroupType6, which InitializeComponent built from the same
        /// cbElemSize and cbBeta controls. Because the list is bound by DataSource, the index order
        /// of the LineSizesBuilder result drives nomPipeSize and OrificeLineSize below.
        /// </summary>
        private void OnLoaded(object s, System.EventArgs a)
        {
            // setup elements
            cbElemSize.DataSource = LineSizesBuilder.Build(PrimaryElementHelpers.PrimaryElementID.Orifice405PLarger2InchLineSize);
            // Each item shows its Text, and its XMLEnumeration is the selected value.
            cbElemSize.DisplayMember = "Text";
            cbElemSize.ValueMember = "XMLEnumeration";
            // setup items
            std_GroupType6.cbBeta.Items.Clear();
            // "{0:f}" uses the current culture with two decimals, so 0.4 shows as "0.40".
            // NominalBetaName stores this display text, separator and all.
            std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.4));
            std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.5));
            // There are three items, so cbBeta indexes run 0 to 2 and the stored NominalBetaSize
            // runs 1 to 3. For example, 0.65 is index 2 and is stored as 3.
            std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.65));
            // setup tabs
            SetTabIndex();
            //event
            std_GroupType6.cbElemSize.SelectionChangeCommitted += (sender, e) =>
            {
                // if the ElementSize has changed revalidate the state by assigning it again.
                // this is a pain because hte state contains everything
                if ((std_GroupType6.cbElemSize.SelectedIndex >= 0) && ((ComboBox) sender).Focused)
                {
                    // cache some fields
                    var npsIndex = std_GroupType1.cbNPS.SelectedIndex;
                    var psIndex = std_GroupType1.cbPS.SelectedIndex;
                    // These are cached before GetPrimaryElement, because that call overwrites
                    // them.
                    var tubeDiameter = page.Owner.State.PrimaryElement.NullableUserTubeDiameter;
                    var tubeTemperature = page.Owner.State.PrimaryElement.UserTubeTemperature;
                    var orificeTemperature = page.Owner.State.PrimaryElement.UserOrificeTemperature;
                    // Selections are cached as indexes and later restored by index, so each list
                    // must keep its order through GetPrimaryElement. A value of -1 means nothing
                    // was selected.
                    var tubeIndex = std_GroupType5.cbMTMatl.SelectedIndex;
                    var sizeIndex = std_GroupType6.cbElemSize.SelectedIndex;
                    var orificeIndex = std_GroupType7.cbOrificeMatl.SelectedIndex;

                    // The material names are cached as well and are written back last, after the
                    // combo-based assignments.
                    var orifMatl = page.Owner.State.PrimaryElement.OrificeMaterialName;
                    var tubeMatl = page.Owner.State.PrimaryElement.TubeMaterialName;

                    // the get wipes out the current values hence the restoration below
                    ignoreUpdatePresentation = true;
                    var pe = page.Owner.State.PrimaryElement;
                    // The first three line sizes (index 0 to 2) use nominal pipe size 1 and every
                    // larger size uses 2. Reordering the line size list changes this split.
                    var nomPipeSize = (std_GroupType6.cbElemSize.SelectedIndex <= 2) // nominal pipe size
                        ? 1
                        : 2;
                    // GetPrimaryElement reinitialises the primary element's properties, including
                    // the user's entries. The values cached above are written back afterwards.
                    // ignoreUpdatePresentation stays true around this call so the reset does not
                    // redraw the page with the wiped values.
                    page.Owner.State.Svc.GetPrimaryElement(pe, pe.Category, pe.Type, nomPipeSize,
                        page.Owner.State.FlowRepository, SystemState.FlowRepCulture); // to initialize properties          
                    // OrificeLineSize is 1-based, so the first entry in the list (index 0) is
                    // stored as 1.
                    pe.OrificeLineSize = sizeIndex + 1;
                    ignoreUpdatePresentation = false;
                    // restore these
                    std_GroupType1.cbNPS.SelectedIndex = npsIndex;
                    std_GroupType1.cbPS.SelectedIndex = psIndex;
                    page.Owner.State.PrimaryElement.NullableUserTubeDiameter = tubeDiameter;
                    page.Owner.State.PrimaryElement.UserTubeTemperature = tubeTemperature;
                    page.Owner.State.PrimaryElement.UserOrificeTemperature = orificeTemperature;
                    std_GroupType5.cbMTMatl.SelectedIndex = tubeIndex;
                    // With index -1, SelectedItem is null, so the name is read only when a
                    // material is selected.
                    if (tubeIndex != -1)
                        page.Owner.State.PrimaryElement.TubeMaterialName = std_GroupType5.cbMTMatl.SelectedItem.ToString();
                    std_GroupType6.cbElemSize.SelectedIndex = sizeIndex;
                    std_GroupType7.cbOrificeMatl.SelectedIndex = orificeIndex;
                    if (orificeIndex != -1)
                        page.Owner.State.PrimaryElement.OrificeMaterialName = (string) std_GroupType7.cbOrificeMatl.SelectedItem;
                    // These two lines run after the combo-based assignments, so the element keeps
                    // the names it held before GetPrimaryElement.
                    page.Owner.State.PrimaryElement.OrificeMaterialName = orifMatl;
                    page.Owner.State.PrimaryElement.TubeMaterialName = tubeMatl;

                    // update calc diameter
                    var beta = std_GroupType6.cbBeta.SelectedIndex + 1; // get the beta
                    // this updates the orifice diameter and the calculated diameter
                    page.Owner.State.PrimaryElement.LineSizeName = std_GroupType6.cbElemSize.Text;
                    // beta is the beta index plus one, read before the beta is cleared below. With
                    // 0.50 selected it is 2, and with no beta selected it is 0. LineSizeName takes
                    // the display text of the chosen size.
                    page.Owner.State.PrimaryElement.CalculatedPipeDiameter =
                        page.Owner.State.PrimaryElement.CalculatePipeDiameter405P(
                            page.Owner.State.PrimaryElement.OrificeLineSize, beta);
                    page.Owner.State.PrimaryElement.SystemOrificeDiameter =
                        page.Owner.State.PrimaryElement.CalculateOrificeDiameter405P(
                            page.Owner.State.PrimaryElement.OrificeLineSize, beta);
                    // revalidate
                    RequestManageState();
                    // Focus is put back on the size box, because the revalidation may move it
                    // elsewhere.
                    std_GroupType6.cbElemSize.Focus();
                    // A new line size clears the beta. The beta handler below skips this reset
                    // because cbBeta is not focused, so Next stays disabled until the user picks a
                    // beta again.
                    std_GroupType6.cbBeta.SelectedIndex = -1;
                    // disable the next button until beta and size are set
                    page.nextBtn.Enabled = false;
                }
            };
            // SelectedIndexChanged also fires when code sets the index, such as the reset to -1 in
            // the line size handler. The Focused test leaves those changes out.
            std_GroupType6.cbBeta.SelectedIndexChanged += (sender, e) =>
            {
                // All three conditions are required: user focus, a chosen beta and a chosen line
                // size. Only then does the page accept the pair and enable Next.
                if (((ComboBox) sender).Focused && (std_GroupType6.cbBeta.SelectedIndex >= 0) && (std_GroupType6.cbElemSize.SelectedIndex >= 0))
                {
                    // Stored 1-based in list order, the same mapping as the beta on a line size
                    // change.
                    page.Owner.State.PrimaryElement.NominalBetaSize = std_GroupType6.cbBeta.SelectedIndex + 1;
                    page.Owner.State.PrimaryElement.NominalBetaName = std_GroupType6.cbBeta.Text;

                    // update the calc diameter on edit
                    page.Owner.State.PrimaryElement.CalculatedPipeDiameter =
                        page.Owner.State.PrimaryElement.CalculatePipeDiameter405P(
                            page.Owner.State.PrimaryElement.OrificeLineSize,
                            page.Owner.State.PrimaryElement.NominalBetaSize);
                    // OrificeLineSize holds the value from the last line size change, or whatever
                    // the state held before one. With line size index 3 and beta 0.65, the
                    // calculations get (4, 3).
                    page.Owner.State.PrimaryElement.SystemOrificeDiameter =
                        page.Owner.State.PrimaryElement.CalculateOrificeDiameter405P(
                            page.Owner.State.PrimaryElement.OrificeLineSize,
                            page.Owner.State.PrimaryElement.NominalBetaSize);

                    // Revalidates the page with the new beta and diameters before Next is enabled.
                    RequestManageState();
                    // enable the next button
                    page.nextBtn.Enabled = true;
                }
            };
        }

        /// <summary>Sets the tab order.</summary>
        private void SetTabIndex()
        {
            // group box order
            group0.TabIndex = 0; group0.TabStop = false;
            // this one will never change    
            group3.TabIndex = 0; group3.TabStop = false;
            // The numbers follow the on-screen order: pipe, meter tube, then line size, beta and
            // material.
            cbNPS.TabIndex = 1;
            cbPS.TabIndex = 2;
            tbMTDiameter.TabIndex = 3;
            tbMTTemp.TabIndex = 4;
            cbMTMatl.TabIndex = 5;
            // TabIndex orders only controls that share a parent, so 1 to 5 rank within layout1 and
            // 6 to 8 rank within layout3. group0 and group3 at 0 are ordered only against their
            // own siblings.
            cbElemSize.TabIndex = 6;
            cbBeta.TabIndex = 7;
            cbOrificeMatl.TabIndex = 8;
        }

        /// <summary>Validate the fields.</summary>
        internal override void ValidateFields()
        {
            // The base checks run first, and the two calls below add to them.
            base.ValidateFields();            
            // Meter tube diameter and temperature are checked on top of the base checks. The
            // diameter is checked for errors only.
            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
            ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Properties.Resources.LblMeterTubeTemperature, false);
        }

        /// <summary>
        /// Creates all controls, then sets up the outer grid, the four group boxes and their
        /// layouts before placing each input. layout1 and layout3 have ten columns summing to 100%
        /// (15 + 8 × 10 + 5) and three equal rows. layout2 and layout4 have five columns (10 + 4 ×
        /// 22.5). Each std_GroupType wrapper is created right after its controls are added, and
        /// OnLoaded and ValidateFields reach the controls through those wrappers. The meter tube
        /// edits display with F4 and F2, so 2.067 shows as 2.0670 in a culture with a dot
        /// separator.
        /// </summary>
        private void InitializeComponent()
        {
            group0 = new GroupBox();
            group1 = new GroupBox();
            group2 = new GroupBox();
            group3 = new GroupBox();
            group4 = new GroupBox();
            layout0 = new TableLayoutPanel();
            layout1 = new TableLayoutPanel();
            layout2 = new TableLayoutPanel();
            layout3 = new TableLayoutPanel();
            layout4 = new TableLayoutPanel();
            lblNPS = new Label();
            cbNPS = new ComboBox();
            lblPS = new Label();
            cbPS = new ComboBox();
            lblMTDiameter = new Label();
            tbMTDiameter = new EATextEdit();
            lblMTDiameterUnit = new Label();
            lblMTAt = new Label();
            tbMTTemp = new EATextEdit();
            lblMTTemp = new Label();
            lblMTMatl = new Label();
            cbMTMatl = new ComboBox();
            lblBest = new Label();
            lblElemSize = new Label();
            cbElemSize = new ComboBox();
            lblBeta = new Label();
            cbBeta = new ComboBox();
            lblElemSizeUnit = new Label();
            lblOrificeMatl = new Label();
            cbOrificeMatl = new ComboBox();
            // 
            // group0
            // 
            group0.Controls.Add(layout0);
            group0.Dock = DockStyle.Fill;
            group0.Location = new Point(0, 0);
            group0.Name = "group0";
            group0.Size = new Size(804, 252);
            group0.TabStop = false;
            group0.Text = "Primary Element Sizing";
            // 
            // layout0
            // 
            layout0.ColumnCount = 2;
            layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60f));
            layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
            layout0.Controls.Add(group1, 0, 0);
            layout0.Controls.Add(group3, 0, 1);
            layout0.Controls.Add(group2, 1, 0);
            layout0.Controls.Add(group4, 1, 1);
            layout0.Dock = DockStyle.Fill;
            layout0.Location = new Point(3, 17);
            layout0.Name = "layout0";
            layout0.RowCount = 2;
            layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            layout0.Size = new Size(798, 232);
            // 
            // group1
            // 
            group1.Controls.Add(layout1);
            group1.Dock = DockStyle.Fill;
            group1.Location = new Point(3, 3);
            group1.Name = "group1";
            group1.Size = new Size(512, 110);
            group1.TabStop = false;
            // 
            // group2
            // 
            group2.Controls.Add(layout2);
            group2.Dock = DockStyle.Fill;
            group2.Location = new Point(521, 3);
            group2.Name = "group2";
            group2.Size = new Size(274, 110);
            group2.TabStop = false;
            // 
            // group3
            // 
            group3.Controls.Add(layout3);
            group3.Dock = DockStyle.Fill;
            group3.Location = new Point(3, 119);
            group3.Name = "group3";
            group3.Size = new Size(512, 110);
            group3.TabStop = false;
            // 
            // group4
            // 
            group4.Controls.Add(layout4);
            group4.Dock = DockStyle.Fill;
            group4.Location = new Point(521, 119);
            group4.Name = "group4";
            group4.Size = new Size(274, 110);
            group4.TabStop = false;
            // 
            // layout1
            // 
            layout1.ColumnCount = 10;
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5f));
            layout1.Dock = DockStyle.Fill;
            layout1.Location = new Point(3, 17);
            layout1.Name = "layout1";
            layout1.RowCount = 3;
            layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout1.Size = new Size(506, 90);
            // 
            // layout2
            // 
            layout2.ColumnCount = 5;
            layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout2.Dock = DockStyle.Fill;
            layout2.Location = new Point(3, 17);
            layout2.Name = "layout2";
            layout2.RowCount = 3;
            layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout2.Size = new Size(506, 90);
            // 
            // layout3
            // 
            layout3.ColumnCount = 10;
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5f));
            layout3.Dock = DockStyle.Fill;
            layout3.Location = new Point(3, 17);
            layout3.Name = "layout3";
            layout3.RowCount = 3;
            layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout3.Size = new Size(506, 90);
            // 
            // layout4
            // 
            layout4.ColumnCount = 5;
            layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
            layout4.Dock = DockStyle.Fill;
            layout4.Location = new Point(3, 17);
            layout4.Name = "layout4";
            layout4.RowCount = 3;
            layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            layout4.Size = new Size(506, 90);
            // 
            // Block405P
            // 
            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(group0);
            LookAndFeel.Style = LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "DefaultBlock";
            Size = new Size(804, 252);
            // 
            // lblNPS
            // 
            lblNPS.Anchor = AnchorStyles.Right;
            lblNPS.AutoSize = true;
            lblNPS.ForeColor = Color.Black;
            lblNPS.Name = "lblNPS";
            lblNPS.Text = "Nominal pipe size:";
            layout1.Controls.Add(lblNPS, 0, 0);
            layout1.SetColumnSpan(lblNPS, 2);
            // 
            // cbNPS
            // 
            cbNPS.AccessibleName = "pe_pzNomPipeSize_405p";
            cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
            cbNPS.FormattingEnabled = true;
            cbNPS.Name = "cbNPS";
            cbNPS.SelectedIndex = -1;
            layout1.Controls.Add(cbNPS, 2, 0);
            layout1.SetColumnSpan(cbNPS, 2);
            // 
            // lblPS
            // 
            lblPS.Anchor = AnchorStyles.Right;
            lblPS.AutoSize = true;
            lblPS.ForeColor = Color.Black;
            lblPS.Name = "lblPS";
            lblPS.Text = "Pipe schedule:";
            layout1.Controls.Add(lblPS, 4, 0);
            layout1.SetColumnSpan(lblPS, 2);
            // 
            // cbPS
            // 
            cbPS.AccessibleName = "pe_pzPipeSchedule_405p";
            cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPS.FormattingEnabled = true;
            cbPS.Name = "cbPS";
            cbPS.SelectedIndex = -1;
            layout1.Controls.Add(cbPS, 6, 0);
            layout1.SetColumnSpan(cbPS, 2);
            std_GroupType1 = new GroupType1(lblNPS, cbNPS, lblPS, cbPS);
            // 
            // lblMTDiameter
            // 
            lblMTDiameter.Anchor = AnchorStyles.Right;
            lblMTDiameter.AutoSize = true;
            lblMTDiameter.ForeColor = Color.Black;
            lblMTDiameter.Name = "lblMTDiameter";
            lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            lblMTDiameter.TextAlign = ContentAlignment.MiddleRight;
            layout1.Controls.Add(lblMTDiameter, 0, 1);
            layout1.SetColumnSpan(lblMTDiameter, 2);
            // 
            // tbMTDiameter
            // 
            tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_405p";
            tbMTDiameter.Name = "tbMTDiameter";
            tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            tbMTDiameter.Properties.DisplayFormat.FormatType = FormatType.Custom;
            tbMTDiameter.Properties.EditFormat.FormatString = "";
            tbMTDiameter.Properties.EditFormat.FormatType = FormatType.Numeric;
            tbMTDiameter.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            tbMTDiameter.EnterMoveNextControl = true;
            layout1.Controls.Add(tbMTDiameter, 2, 1);
            layout1.SetColumnSpan(tbMTDiameter, 2);
            // 
            // lblMTDiameterUnit
            // 
            lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_405p";
            lblMTDiameterUnit.Anchor = AnchorStyles.Left;
            lblMTDiameterUnit.AutoSize = true;
            lblMTDiameterUnit.ForeColor = Color.Black;
            lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            lblMTDiameterUnit.Text = "UOM";
            lblMTDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
            layout1.Controls.Add(lblMTDiameterUnit, 4, 1);
            layout1.SetColumnSpan(lblMTDiameterUnit, 1);
            // 
            // lblMTAt
            // 
            lblMTAt.Anchor = AnchorStyles.Right;
            lblMTAt.AutoSize = true;
            lblMTAt.ForeColor = Color.Black;
            lblMTAt.Name = "lblMTAt";
            lblMTAt.Text = "at";
            lblMTAt.TextAlign = ContentAlignment.MiddleRight;
            layout1.Controls.Add(lblMTAt, 5, 1);
            layout1.SetColumnSpan(lblMTAt, 1);
            // 
            // tbMTTemp
            // 
            tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_405p";
            tbMTTemp.Name = "tbMTTemp";
            tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            tbMTTemp.Properties.DisplayFormat.FormatType = FormatType.Custom;
            tbMTTemp.Properties.EditFormat.FormatString = "";
            tbMTTemp.Properties.EditFormat.FormatType = FormatType.Numeric;
            tbMTTemp.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            tbMTTemp.EnterMoveNextControl = true;
            lblMTTemp.TextAlign = ContentAlignment.MiddleLeft;
            layout1.Controls.Add(tbMTTemp, 6, 1);
            layout1.SetColumnSpan(tbMTTemp, 2);
            // 
            // lblMTTemp
            // 
            lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_405p";
            lblMTTemp.Anchor = AnchorStyles.Left;
            lblMTTemp.AutoSize = true;
            lblMTTemp.ForeColor = Color.Black;
            lblMTTemp.Name = "lblMTTemp";
            lblMTTemp.Text = "UOM";
            layout1.Controls.Add(lblMTTemp, 8, 1);
            layout1.SetColumnSpan(lblMTTemp, 1);
            std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);
            // 
            // lblMTMatl
            // 
            lblMTMatl.Anchor = AnchorStyles.Right;
            lblMTMatl.AutoSize = true;
            lblMTMatl.Name = "lblMTMatl";
            lblMTMatl.Text = "Meter tube material:";
            lblMTMatl.TextAlign = ContentAlignment.MiddleRight;
            layout1.Controls.Add(lblMTMatl, 0, 2);
            layout1.SetColumnSpan(lblMTMatl, 2);
            // 
            // cbMTMatl
            // 
            cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_405p";
            cbMTMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMTMatl.FormattingEnabled = true;
            cbMTMatl.Name = "cbMTMatl";
            layout1.Controls.Add(cbMTMatl, 2, 2);
            layout1.SetColumnSpan(cbMTMatl, 3);
            // 
            // lblBest
            // 
            lblBest.Anchor = AnchorStyles.Right;
            lblBest.AutoSize = false;
            lblBest.Dock = DockStyle.Fill;
            lblBest.Name = "lblBest";
            lblBest.Text = "For best results enter actual pipe/meter tube ID";
            layout1.Controls.Add(lblBest, 6, 2);
            layout1.SetColumnSpan(lblBest, 4);
            std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);
            // 
            // lblElemSize
            // 
            lblElemSize.Anchor = AnchorStyles.Right;
            lblElemSize.AutoSize = true;
            lblElemSize.ForeColor = Color.Black;
            lblElemSize.Name = "lblElemSize";
            lblElemSize.Text = "Line Size:";
            layout3.Controls.Add(lblElemSize, 0, 0);
            layout3.SetColumnSpan(lblElemSize, 2);
            // 
            // cbElemSize
            // 
            cbElemSize.AccessibleName = "pe_pzSize_405p";
            cbElemSize.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cbElemSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cbElemSize.FormattingEnabled = true;
            cbElemSize.Name = "cbElemSize";
            layout3.Controls.Add(cbElemSize, 2, 0);
            layout3.SetColumnSpan(cbElemSize, 2);
            // 
            // lblElemSizeUnit
            // 
            lblElemSizeUnit.Anchor = AnchorStyles.Left;
            lblElemSizeUnit.AutoSize = true;
            lblElemSizeUnit.ForeColor = Color.Black;
            lblElemSizeUnit.Name = "lblElemSizeUnit";
            lblElemSizeUnit.Text = "UOM";
            lblElemSizeUnit.TextAlign = ContentAlignment.MiddleLeft;
            layout3.Controls.Add(lblElemSizeUnit, 4, 0);
            layout3.SetColumnSpan(lblElemSizeUnit, 1);
            // 
            // lblBeta
            // 
            lblBeta.Anchor = AnchorStyles.Right;
            lblBeta.AutoSize = true;
            lblBeta.ForeColor = Color.Black;
            lblBeta.Name = "lblBeta";
            lblBeta.Text = "Beta:";
            layout3.Controls.Add(lblBeta, 5, 0);
            layout3.SetColumnSpan(lblBeta, 1);
            // 
            // cbBeta
            // 
            cbBeta.AccessibleName = "pe_pzBeta_405p";
            cbBeta.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cbBeta.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBeta.FormattingEnabled = true;
            cbBeta.Name = "cbBeta";
            layout3.Controls.Add(cbBeta, 6, 0);
            layout3.SetColumnSpan(cbBeta, 2);
            std_GroupType6 = new GroupType6(lblElemSize, cbElemSize, lblElemSizeUnit, lblBeta, cbBeta);
            // 
            // lblOrificeMatl
            // 
            lblOrificeMatl.Anchor = AnchorStyles.Right;
            lblOrificeMatl.AutoSize = true;
            lblOrificeMatl.ForeColor = Color.Black;
            lblOrificeMatl.Name = "lblOrificeMatl";
            lblOrificeMatl.Text = "Material:";
            lblOrificeMatl.TextAlign = ContentAlignment.MiddleRight;
            layout3.Controls.Add(lblOrificeMatl, 0, 1);
            layout3.SetColumnSpan(lblOrificeMatl, 2);
            // 
            // cbOrificeMatl
            // 
            cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_405p";
            cbOrificeMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            cbOrificeMatl.FormattingEnabled = true;
            cbOrificeMatl.Name = "cbOrificeMatl";
            layout3.Controls.Add(cbOrificeMatl, 2, 1);
            layout3.SetColumnSpan(cbOrificeMatl, 3);
            std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);
        }
    }
}
