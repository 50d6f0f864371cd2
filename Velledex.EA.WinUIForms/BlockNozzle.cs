/*
 * Builds the nozzle variant of a primary-element sizing block. InitializeComponent nests four
 * group boxes in a 2×2 grid inside one outer group box, fills the left two grids with labelled
 * editors, and wraps each editor set in a std_GroupType object. ValidateFields later reaches the
 * editors through those objects. The constructor hides any inner group whose grid received no
 * controls, then subscribes OnLoad before OnLoadNozzle, so the base handler runs first.
 * OnLoadNozzle renames the diameter label and sets the tab order. The temperature-validation
 * override gives the throat temperature field its own name in messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms
{
  public class BlockNozzle : BlockBase
  {

    #region Variable Declarations

    /// <summary>
    /// group0 is the outer frame that fills the block. group1 to group4 are its four cells: group1
    /// and group3 sit in the wide left column, and group2 and group4 in the narrow right one.
    /// </summary>
    private GroupBox group0;
    private GroupBox group1;
    private GroupBox group3;
    private GroupBox group2;
    private GroupBox group4;
    /// <summary>
    /// Each inner group owns the layout with the same digit. layout0 arranges the groups, and only
    /// layout1 and layout3 receive editors in InitializeComponent.
    /// </summary>
    private TableLayoutPanel layout0;
    private TableLayoutPanel layout1;
    private TableLayoutPanel layout2;
    private TableLayoutPanel layout3;
    private TableLayoutPanel layout4;

    /// <summary>
    /// Pipe size and schedule pickers, shown in row 0 of layout1 and wrapped by std_GroupType1.
    /// </summary>
    Label lblNPS;
    ComboBox cbNPS;
    Label lblPS;
    ComboBox cbPS;
    /// <summary>
    /// Meter tube diameter and temperature row. Each text edit is followed by a unit label whose
    /// text starts as the placeholder "UOM".
    /// </summary>
    Label lblMTDiameter;
    EATextEdit tbMTDiameter;
    Label lblMTDiameterUnit;
    Label lblMTAt;
    EATextEdit tbMTTemp;
    Label lblMTTemp;

    Label lblMTMatl;
    ComboBox cbMTMatl;

    /// <summary>
    /// Hint label in the right half of the material row of layout1, wrapped together with the
    /// material picker in std_GroupType5.
    /// </summary>
    Label lblBest;

    /// <summary>
    /// Throat diameter and temperature editors, placed in layout3. The "Orifice" label text is
    /// replaced when the block loads.
    /// </summary>
    Label lblOrificeDiameter;
    EATextEdit tbOrificeDiameter;
    Label lblOrificeDiameterUnit;
    Label lblOrificeAt;
    EATextEdit tbOrificeTemp;
    Label lblOrificeTemp;

    Label lblOrificeMatl;
    ComboBox cbOrificeMatl;

    #endregion

    /// <summary>
    /// Creates every control, docks the group and layout tree, places each label and editor in a
    /// grid cell with a column span, and builds the std_GroupType wrappers from the finished
    /// controls. Each wrapper is built right after its own controls are configured, so they are
    /// fully set up when handed over.
    /// </summary>
    private void InitializeComponent ()
    {
      group0 = new GroupBox ();
      group1 = new GroupBox ();
      group2 = new GroupBox ();
      group3 = new GroupBox ();
      group4 = new GroupBox ();
      layout0 = new TableLayoutPanel ();
      layout1 = new TableLayoutPanel ();
      layout2 = new TableLayoutPanel ();
      layout3 = new TableLayoutPanel ();
      layout4 = new TableLayoutPanel ();
      lblNPS = new Label ();
      cbNPS = new ComboBox ();
      lblPS = new Label ();
      cbPS = new ComboBox ();
      lblMTDiameter = new Label ();
      tbMTDiameter = new EATextEdit ();
      lblMTDiameterUnit = new Label ();
      lblMTAt = new Label ();
      tbMTTemp = new EATextEdit ();
      lblMTTemp = new Label ();
      lblMTMatl = new Label ();
      cbMTMatl = new ComboBox ();
      lblBest = new Label ();
      lblOrificeDiameter = new Label ();
      tbOrificeDiameter = new EATextEdit ();
      lblOrificeDiameterUnit = new Label ();
      lblOrificeAt = new Label ();
      tbOrificeTemp = new EATextEdit ();
      lblOrificeTemp = new Label ();
      lblOrificeMatl = new Label ();
      cbOrificeMatl = new ComboBox ();

      // group0
      group0.Controls.Add (layout0);
      group0.Dock = DockStyle.Fill;
      group0.Location = new Point (0, 0);
      group0.Name = "group0";
      group0.Size = new Size (804, 252);
      group0.TabStop = false;
      group0.Text = "Primary Element Sizing";

      // layout0
      layout0.ColumnCount = 2;
      // Splits the outer grid 60/40 by width and 50/50 by height. Added by (column, row), the
      // groups land as follows: group1 top-left, group3 bottom-left, group2 top-right, group4
      // bottom-right.
      layout0.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 60f));
      layout0.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 40f));
      layout0.Controls.Add (group1, 0, 0);
      layout0.Controls.Add (group3, 0, 1);
      layout0.Controls.Add (group2, 1, 0);
      layout0.Controls.Add (group4, 1, 1);
      layout0.Dock = DockStyle.Fill;
      layout0.Location = new Point (3, 17);
      layout0.Name = "layout0";
      layout0.RowCount = 2;
      layout0.RowStyles.Add (new RowStyle (SizeType.Percent, 50f));
      layout0.RowStyles.Add (new RowStyle (SizeType.Percent, 50f));
      layout0.Size = new Size (798, 232);

      // group1
      group1.Controls.Add (layout1);
      group1.Dock = DockStyle.Fill;
      group1.Location = new Point (3, 3);
      group1.Name = "group1";
      group1.Size = new Size (512, 110);
      group1.TabStop = false;

      // group2
      group2.Controls.Add (layout2);
      group2.Dock = DockStyle.Fill;
      group2.Location = new Point (521, 3);
      group2.Name = "group2";
      group2.Size = new Size (274, 110);
      group2.TabStop = false;

      // group3
      group3.Controls.Add (layout3);
      group3.Dock = DockStyle.Fill;
      group3.Location = new Point (3, 119);
      group3.Name = "group3";
      group3.Size = new Size (512, 110);
      group3.TabStop = false;

      // group4
      group4.Controls.Add (layout4);
      group4.Dock = DockStyle.Fill;
      group4.Location = new Point (521, 119);
      group4.Name = "group4";
      group4.Size = new Size (274, 110);
      group4.TabStop = false;

      // layout1
      layout1.ColumnCount = 10;
      // Ten columns that total 100%: column 0 takes 15%, columns 1–8 take 10% each and column 9
      // takes 5%. A label spanning columns 0–1 therefore gets 25% of the width, and an editor
      // spanning 2–3 gets 20%.
      layout1.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 15f));
      for (int i = 0; i < 8; i++)
        layout1.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 10f));
      layout1.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 5f));
      layout1.Dock = DockStyle.Fill;
      layout1.Location = new Point (3, 17);
      layout1.Name = "layout1";
      layout1.RowCount = 3;
      layout1.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout1.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout1.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout1.Size = new Size (506, 90);

      // layout2
      layout2.ColumnCount = 5;
      // Five columns of 10% + 4 × 22.5% = 100%. The same percentages are reused for layout4.
      layout2.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 10f));
      layout2.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 22.5f));
      layout2.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 22.5f));
      layout2.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 22.5f));
      layout2.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 22.5f));
      layout2.Dock = DockStyle.Fill;
      layout2.Location = new Point (3, 17);
      layout2.Name = "layout2";
      layout2.RowCount = 3;
      layout2.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout2.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout2.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout2.Size = new Size (506, 90);

      // layout3
      layout3.ColumnCount = 10;
      // Same ten-column split as layout1, so the throat rows line up with the meter tube rows
      // above them.
      layout3.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 15f));
      for (int i = 0; i < 8; i++)
        layout3.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 10f));
      layout3.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 5f));
      layout3.Dock = DockStyle.Fill;
      layout3.Location = new Point (3, 17);
      layout3.Name = "layout3";
      layout3.RowCount = 3;
      layout3.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout3.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout3.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout3.Size = new Size (506, 90);

      // layout4
      layout4.ColumnCount = 5;
      layout4.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 10f));
      layout4.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 22.5f));
      layout4.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 22.5f));
      layout4.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 22.5f));
      layout4.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 22.5f));
      layout4.Dock = DockStyle.Fill;
      layout4.Location = new Point (3, 17);
      layout4.Name = "layout4";
      layout4.RowCount = 3;
      layout4.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout4.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout4.RowStyles.Add (new RowStyle (SizeType.Percent, 33.33333f));
      layout4.Size = new Size (506, 90);

      // block
      Appearance.BackColor = Color.Transparent;
      Appearance.Options.UseBackColor = true;
      AutoScaleMode = AutoScaleMode.Inherit;
      Controls.Add (group0);
      LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      LookAndFeel.UseDefaultLookAndFeel = false;
      Name = "DefaultBlock";
      Size = new Size (804, 252);

      // nominal pipe size and schedule
      lblNPS.Anchor = AnchorStyles.Right;
      lblNPS.AutoSize = true;
      lblNPS.ForeColor = Color.Black;
      lblNPS.Name = "lblNPS";
      lblNPS.Text = "Nominal pipe size:";
      layout1.Controls.Add (lblNPS, 0, 0);
      layout1.SetColumnSpan (lblNPS, 2);

      cbNPS.AccessibleName = "pe_pzNomPipeSize_noz";
      cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
      cbNPS.FormattingEnabled = true;
      cbNPS.Name = "cbNPS";
      // Starts the list with no selection. With DropDownList style the user can only pick an item
      // from the list, never type one.
      cbNPS.SelectedIndex = -1;
      layout1.Controls.Add (cbNPS, 2, 0);
      layout1.SetColumnSpan (cbNPS, 2);

      lblPS.Anchor = AnchorStyles.Right;
      lblPS.AutoSize = true;
      lblPS.ForeColor = Color.Black;
      lblPS.Name = "lblPS";
      lblPS.Text = "Pipe schedule:";
      layout1.Controls.Add (lblPS, 4, 0);
      layout1.SetColumnSpan (lblPS, 2);

      cbPS.AccessibleName = "pe_pzPipeSchedule_noz";
      cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
      cbPS.FormattingEnabled = true;
      cbPS.Name = "cbPS";
      cbPS.SelectedIndex = -1;
      layout1.Controls.Add (cbPS, 6, 0);
      layout1.SetColumnSpan (cbPS, 2);

      // Hands the pipe-size label and combo pair to a wrapper kept by the base class. This block
      // never touches std_GroupType1 again.
      std_GroupType1 = new GroupType1 (lblNPS, cbNPS, lblPS, cbPS);

      // meter tube diameter and temperature
      lblMTDiameter.Anchor = AnchorStyles.Right;
      lblMTDiameter.AutoSize = true;
      lblMTDiameter.ForeColor = Color.Black;
      lblMTDiameter.Name = "lblMTDiameter";
      lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
      lblMTDiameter.TextAlign = ContentAlignment.MiddleRight;
      layout1.Controls.Add (lblMTDiameter, 0, 1);
      layout1.SetColumnSpan (lblMTDiameter, 2);

      tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_noz";
      tbMTDiameter.Name = "tbMTDiameter";
      // Shows four decimals when not focused. While editing, the edit format is numeric with an
      // empty pattern, so the raw number is shown.
      tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
      tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      tbMTDiameter.Properties.EditFormat.FormatString = "";
      tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      // Lets the Enter key move focus to the next control, like Tab, so values can be keyed in in
      // sequence.
      tbMTDiameter.EnterMoveNextControl = true;
      layout1.Controls.Add (tbMTDiameter, 2, 1);
      layout1.SetColumnSpan (tbMTDiameter, 2);

      lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_noz";
      lblMTDiameterUnit.Anchor = AnchorStyles.Left;
      lblMTDiameterUnit.AutoSize = true;
      lblMTDiameterUnit.ForeColor = Color.Black;
      lblMTDiameterUnit.Name = "lblMTDiameterUnit";
      lblMTDiameterUnit.Text = "UOM";
      lblMTDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
      // Row 1 runs across the columns as: label (0–1), diameter (2–3), unit (4), "at" (5),
      // temperature (6–7), unit (8). Column 9 stays empty.
      layout1.Controls.Add (lblMTDiameterUnit, 4, 1);
      layout1.SetColumnSpan (lblMTDiameterUnit, 1);

      lblMTAt.Anchor = AnchorStyles.Right;
      lblMTAt.AutoSize = true;
      lblMTAt.ForeColor = Color.Black;
      lblMTAt.Name = "lblMTAt";
      lblMTAt.Text = "at";
      lblMTAt.TextAlign = ContentAlignment.MiddleRight;
      layout1.Controls.Add (lblMTAt, 5, 1);
      layout1.SetColumnSpan (lblMTAt, 1);

      tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_noz";
      tbMTTemp.Name = "tbMTTemp";
      tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
      tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      tbMTTemp.Properties.EditFormat.FormatString = "";
      tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      tbMTTemp.EnterMoveNextControl = true;
      layout1.Controls.Add (tbMTTemp, 6, 1);
      layout1.SetColumnSpan (tbMTTemp, 2);

      lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_noz";
      lblMTTemp.Anchor = AnchorStyles.Left;
      lblMTTemp.AutoSize = true;
      lblMTTemp.ForeColor = Color.Black;
      lblMTTemp.Name = "lblMTTemp";
      lblMTTemp.Text = "UOM";
      lblMTTemp.TextAlign = ContentAlignment.MiddleLeft;
      layout1.Controls.Add (lblMTTemp, 8, 1);
      layout1.SetColumnSpan (lblMTTemp, 1);

      // ValidateFields reads the diameter and temperature editors back through this wrapper's
      // tbMTDiameter and tbMTTemp members.
      std_GroupType3 = new GroupType3 (lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);

      // meter tube material
      lblMTMatl.Anchor = AnchorStyles.Right;
      lblMTMatl.AutoSize = true;
      lblMTMatl.Name = "lblMTMatl";
      lblMTMatl.Text = "Meter tube material:";
      lblMTMatl.TextAlign = ContentAlignment.MiddleRight;
      layout1.Controls.Add (lblMTMatl, 0, 2);
      layout1.SetColumnSpan (lblMTMatl, 2);

      cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_noz";
      cbMTMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
      cbMTMatl.FormattingEnabled = true;
      cbMTMatl.Name = "cbMTMatl";
      layout1.Controls.Add (cbMTMatl, 2, 2);
      // The material picker spans columns 2–4 and leaves column 5 empty before the hint text.
      layout1.SetColumnSpan (cbMTMatl, 3);

      lblBest.Anchor = AnchorStyles.Right;
      // AutoSize is off and the label is docked to fill its four-column cell, so long hint text
      // wraps inside the cell.
      lblBest.AutoSize = false;
      lblBest.Dock = DockStyle.Fill;
      lblBest.Name = "lblBest";
      lblBest.Text = "For best results enter actual pipe/meter tube ID";
      layout1.Controls.Add (lblBest, 6, 2);
      layout1.SetColumnSpan (lblBest, 4);

      std_GroupType5 = new GroupType5 (lblMTMatl, cbMTMatl, lblBest);

      // throat diameter and temperature
      lblOrificeDiameter.Anchor = AnchorStyles.Right;
      lblOrificeDiameter.AutoSize = true;
      lblOrificeDiameter.Name = "lblOrificeDiameter";
      lblOrificeDiameter.Text = "Orifice diameter:";
      lblOrificeDiameter.TextAlign = ContentAlignment.MiddleRight;
      // The throat rows use the same column plan as layout1, but start at row 0 of layout3.
      layout3.Controls.Add (lblOrificeDiameter, 0, 0);
      layout3.SetColumnSpan (lblOrificeDiameter, 2);

      tbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_noz";
      tbOrificeDiameter.Name = "tbOrificeDiameter";
      tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
      tbOrificeDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      tbOrificeDiameter.Properties.EditFormat.FormatString = "";
      tbOrificeDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      tbOrificeDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      tbOrificeDiameter.EnterMoveNextControl = true;
      layout3.Controls.Add (tbOrificeDiameter, 2, 0);
      layout3.SetColumnSpan (tbOrificeDiameter, 2);

      lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_noz";
      lblOrificeDiameterUnit.Anchor = AnchorStyles.Left;
      lblOrificeDiameterUnit.AutoSize = true;
      lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
      lblOrificeDiameterUnit.Text = "UOM";
      lblOrificeDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
      layout3.Controls.Add (lblOrificeDiameterUnit, 4, 0);
      layout3.SetColumnSpan (lblOrificeDiameterUnit, 1);

      lblOrificeAt.Anchor = AnchorStyles.Right;
      lblOrificeAt.AutoSize = true;
      lblOrificeAt.Name = "lblOrificeAt";
      lblOrificeAt.Text = "at";
      lblOrificeAt.TextAlign = ContentAlignment.MiddleRight;
      layout3.Controls.Add (lblOrificeAt, 5, 0);
      layout3.SetColumnSpan (lblOrificeAt, 1);

      tbOrificeTemp.AccessibleName = "pe_pzOrfTemp_noz";
      tbOrificeTemp.Name = "tbOrificeTemp";
      tbOrificeTemp.Properties.DisplayFormat.FormatString = "F2";
      tbOrificeTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      tbOrificeTemp.Properties.EditFormat.FormatString = "";
      tbOrificeTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      tbOrificeTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tbOrificeTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      tbOrificeTemp.EnterMoveNextControl = true;
      layout3.Controls.Add (tbOrificeTemp, 6, 0);
      layout3.SetColumnSpan (tbOrificeTemp, 2);

      lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_noz";
      lblOrificeTemp.Anchor = AnchorStyles.Left;
      lblOrificeTemp.AutoSize = true;
      lblOrificeTemp.Name = "lblOrificeTemp";
      lblOrificeTemp.Text = "UOM";
      lblOrificeTemp.TextAlign = ContentAlignment.MiddleLeft;
      layout3.Controls.Add (lblOrificeTemp, 8, 0);
      layout3.SetColumnSpan (lblOrificeTemp, 1);

      // ValidateFields reaches the throat editors through this wrapper's tbOrificeDiameter and
      // tbOrificeTemp members.
      std_GroupType10 = new GroupType10 (lblOrificeDiameter, tbOrificeDiameter, lblOrificeDiameterUnit, lblOrificeAt, tbOrificeTemp, lblOrificeTemp);

      // throat material
      lblOrificeMatl.Anchor = AnchorStyles.Right;
      lblOrificeMatl.AutoSize = true;
      lblOrificeMatl.ForeColor = Color.Black;
      lblOrificeMatl.Name = "lblOrificeMatl";
      lblOrificeMatl.Text = "Material:";
      lblOrificeMatl.TextAlign = ContentAlignment.MiddleRight;
      layout3.Controls.Add (lblOrificeMatl, 0, 1);
      layout3.SetColumnSpan (lblOrificeMatl, 2);

      cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_noz";
      cbOrificeMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
      cbOrificeMatl.FormattingEnabled = true;
      cbOrificeMatl.Name = "cbOrificeMatl";
      layout3.Controls.Add (cbOrificeMatl, 2, 1);
      // Spans columns 2–4, the same width as the meter tube material picker.
      layout3.SetColumnSpan (cbOrificeMatl, 3);

      std_GroupType7 = new GroupType7 (lblOrificeMatl, cbOrificeMatl);
    }

    /// <summary>
    /// Lets the owner show or hide the bottom-right group. This overrides the choice the
    /// constructor made from whether layout4 has controls.
    /// </summary>
    public void SetGroupBox4Visibility (bool visible)
    {
      group4.Visible = visible;
    }

    /// <summary>
    /// The owner page is passed to the base class. The layout must exist before the visibility
    /// checks and handler hookups that follow.
    /// </summary>
    public BlockNozzle (PrimaryElementPageCtrl owner) : base (owner)
    {
      InitializeComponent ();

      #region Add Your Block-wide Init Code Here
      // A group is hidden when InitializeComponent put nothing into its layout. Here layout2 and
      // layout4 receive no controls, so group2 and group4 start hidden.
      if (layout1.Controls.Count == 0)
        group1.Visible = false;
      if (layout2.Controls.Count == 0)
        group2.Visible = false;
      if (layout3.Controls.Count == 0)
        group3.Visible = false;
      if (layout4.Controls.Count == 0)
        group4.Visible = false;

      // Subscribed before ManualCtor adds OnLoadNozzle. Handlers run in subscription order, so the
      // base OnLoad runs before the nozzle relabelling and tab setup.
      Load += OnLoad;

      ManualCtor ();
      #endregion
    }

    /// <summary>
    /// Adds the nozzle-specific hookups after the generic block setup has finished.
    /// </summary>
    private void ManualCtor ()
    {
      Load += OnLoadNozzle;

      cbMTMatl.SelectedIndexChanged += CbMtMatlSelectedIndexChanged;
    }

    /// <summary>
    /// Clears the meter tube material whenever the selection changes while three things hold: the
    /// combo does not have focus, the current primary element counts as new, and the fluid's
    /// ImportOrDevice flag is set. A pick the user makes in the focused combo is kept. A selection
    /// made by code for a new element under those fluid settings is undone.
    /// </summary>
    void CbMtMatlSelectedIndexChanged(object sender, EventArgs e)
    {
      if (IsNewPe (SystemState.Instance.PrimaryElement) && !cbMTMatl.Focused
        && SystemState.Instance.Fluid.ImportOrDevice)
        cbMTMatl.SelectedIndex = -1;
    }

    /// <summary>
    /// An element counts as new only when all three hold: no tube material, no user tube diameter
    /// value, and an orifice line size of exactly 0. For example, an element with material null and
    /// no user diameter but line size 2 is not new.
    /// </summary>
    private bool IsNewPe (PrimaryElement pe)
    {
      return pe.TubeMaterial == null
             && !pe.NullableUserTubeDiameter.HasValue
             && pe.OrificeLineSize == 0;
    }

    private void OnLoadNozzle (object sender, EventArgs e)
    {
      // Replaces the designer text "Orifice diameter:" at load time. The field's name and
      // AccessibleName still say orifice.
      lblOrificeDiameter.Text = "Nozzle throat diameter:";

      // Done on Load, after both handlers are subscribed and the controls exist. This keeps the
      // tab order set here, whatever the base OnLoad did before it.
      SetTabIndex ();
    }

    /// <summary>
    /// Runs the base checks first, then the field checks for both diameter and temperature pairs.
    /// Each check passes false for its last argument, and the diameter checks use
    /// ValidationMode.OnlyErrorsCheck.
    /// </summary>
    internal override void ValidateFields ()
    {
      base.ValidateFields ();
      ValidateMeterTubeDiameter (std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
      // The virtual call lands in this class's override. Because the editor is not tbOrificeTemp,
      // the resource label passes through unchanged.
      ValidateMeterTubeTemperature (std_GroupType3.tbMTTemp, Resources.LblMeterTubeTemperature, false);

      ValidateOrificeDiameter (std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
      // The override below would set this name anyway, because the editor is tbOrificeTemp.
      ValidateMeterTubeTemperature(std_GroupType10.tbOrificeTemp, "Nozzle Temperature", false);
    }


    /// <summary>
    /// Sends warning checks to the base implementation, which picks the generic meter tube rules
    /// for this block.
    /// </summary>
    public override bool ValidateMeterTubeDiameterWarnings (TextEdit te, ValidationMode vm)
    {
      return ValidateMeterTubeDiameterWarningsBase(te, vm);
    }

    public override bool ValidateOrificeDiameterWarnings (TextEdit te, ValidationMode vm)
    {
      return ValidateOrificeDiameterWarningsBase(te, vm);
    }

    /// <summary>
    /// Catches every temperature check for the throat editor and renames it "Nozzle Temperature",
    /// whatever name the caller passed. Any other editor keeps the caller's name. The base method
    /// then does the actual check.
    /// </summary>
    public override bool ValidateMeterTubeTemperature (TextEdit te, string teName, bool showMessage)
    {
      if (te.Equals (tbOrificeTemp))
        teName = "Nozzle Temperature";
      return base.ValidateMeterTubeTemperature (te, teName, showMessage);
    }

    /// <summary>
    /// TabIndex values are compared only among controls with the same parent. The numbers 1–5 order
    /// the editors inside layout1, and 6–8 order them inside layout3.
    /// </summary>
    private void SetTabIndex ()
    {
      group0.TabIndex = 0;
      group0.TabStop = false;

      group3.TabIndex = 0;
      group3.TabStop = false;

      // Tab order goes down each column pair, not along the rows: pipe size, then diameter, then
      // schedule, then temperature, then material.
      cbNPS.TabIndex = 1;
      tbMTDiameter.TabIndex = 2;
      cbPS.TabIndex = 3;
      tbMTTemp.TabIndex = 4;
      cbMTMatl.TabIndex = 5;

      tbOrificeDiameter.TabIndex = 6;
      tbOrificeTemp.TabIndex = 7;
      cbOrificeMatl.TabIndex = 8;
    }
  }
}
