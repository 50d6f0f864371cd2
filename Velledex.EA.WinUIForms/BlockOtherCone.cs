/*
 * A cone-meter sizing block: it builds a two-by-two grid of group boxes holding pipe, meter tube,
 * cone and flow coefficient fields, and wraps each field set in a std_GroupType object that
 * validation later reads. The constructor subscribes the base OnLoad handler first and the cone
 * handler second. At load the cone handler relabels fields, sets the tab order and binds the
 * coefficient editor to page.PEBS. User edits mark the application state incomplete, and
 * validation overrides apply cone-specific limits and field names.
 */
using System;
using System.Windows.Forms;
using Velledex.Common.Calc;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms
{
  public class BlockOtherCone : BlockBase
  {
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
    private Label lblNPS;
    private ComboBox cbNPS;
    private Label lblPS;
    private ComboBox cbPS;
    private Label lblMTDiameter;
    private EATextEdit tbMTDiameter;
    private Label lblMTDiameterUnit;
    private Label lblMTAt;
    private EATextEdit tbMTTemp;
    private Label lblMTTemp;
    private Label lblMTMatl;
    private ComboBox cbMTMatl;
    private Label lblBest;
    private Label lblOrificeDiameter;
    private EATextEdit tbOrificeDiameter;
    private Label lblOrificeDiameterUnit;
    private Label lblOrificeAt;
    private EATextEdit tbOrificeTemp;
    private Label lblOrificeTemp;
    private Label lblOrificeMatl;
    private ComboBox cbOrificeMatl;
    private Label lblCalibrationFactor;
    private EATextEdit tbCalibrationFactor;

    /// <summary>
    /// Each std_GroupType wrapper is created only after its controls are configured and placed, so
    /// it receives finished controls. layout2 receives no controls here.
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
      lblOrificeDiameter = new Label();
      tbOrificeDiameter = new EATextEdit();
      lblOrificeDiameterUnit = new Label();
      lblOrificeAt = new Label();
      tbOrificeTemp = new EATextEdit();
      lblOrificeTemp = new Label();
      lblOrificeMatl = new Label();
      cbOrificeMatl = new ComboBox();
      lblCalibrationFactor = new Label();
      tbCalibrationFactor = new EATextEdit();
      group0.Controls.Add(layout0);
      group0.Dock = DockStyle.Fill;
      group0.Location = new System.Drawing.Point(0, 0);
      group0.Name = "group0";
      group0.Size = new System.Drawing.Size(804, 252);
      group0.TabStop = false;
      group0.Text = "Primary Element Sizing";
      layout0.ColumnCount = 2;
      layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60f));
      layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
      layout0.Controls.Add(group1, 0, 0);
      layout0.Controls.Add(group3, 0, 1);
      layout0.Controls.Add(group2, 1, 0);
      layout0.Controls.Add(group4, 1, 1);
      layout0.Dock = DockStyle.Fill;
      layout0.Location = new System.Drawing.Point(3, 17);
      layout0.Name = "layout0";
      layout0.RowCount = 2;
      layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
      layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
      layout0.Size = new System.Drawing.Size(798, 232);
      group1.Controls.Add(layout1);
      group1.Dock = DockStyle.Fill;
      group1.Location = new System.Drawing.Point(3, 3);
      group1.Name = "group1";
      group1.Size = new System.Drawing.Size(512, 110);
      group1.TabStop = false;
      group2.Controls.Add(layout2);
      group2.Dock = DockStyle.Fill;
      group2.Location = new System.Drawing.Point(521, 3);
      group2.Name = "group2";
      group2.Size = new System.Drawing.Size(274, 110);
      group2.TabStop = false;
      group3.Controls.Add(layout3);
      group3.Dock = DockStyle.Fill;
      group3.Location = new System.Drawing.Point(3, 119);
      group3.Name = "group3";
      group3.Size = new System.Drawing.Size(512, 110);
      group3.TabStop = false;
      group4.Controls.Add(layout4);
      group4.Dock = DockStyle.Fill;
      group4.Location = new System.Drawing.Point(521, 119);
      group4.Name = "group4";
      group4.Size = new System.Drawing.Size(274, 110);
      group4.TabStop = false;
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
      layout1.Location = new System.Drawing.Point(3, 17);
      layout1.Name = "layout1";
      layout1.RowCount = 3;
      layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout1.Size = new System.Drawing.Size(506, 90);
      layout2.ColumnCount = 5;
      layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      layout2.Dock = DockStyle.Fill;
      layout2.Location = new System.Drawing.Point(3, 17);
      layout2.Name = "layout2";
      layout2.RowCount = 3;
      layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout2.Size = new System.Drawing.Size(506, 90);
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
      layout3.Location = new System.Drawing.Point(3, 17);
      layout3.Name = "layout3";
      layout3.RowCount = 3;
      layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout3.Size = new System.Drawing.Size(506, 90);
      layout4.ColumnCount = 5;
      layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      layout4.Dock = DockStyle.Fill;
      layout4.Location = new System.Drawing.Point(3, 17);
      layout4.Name = "layout4";
      layout4.RowCount = 3;
      layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      layout4.Size = new System.Drawing.Size(506, 90);
      Appearance.BackColor =System.Drawing.Color.Transparent;
      Appearance.Options.UseBackColor =true;
      AutoScaleMode =AutoScaleMode.Inherit;
      Controls.Add(group0);
      LookAndFeel.Style =DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      LookAndFeel.UseDefaultLookAndFeel =false;
      Name = "DefaultBlock";
      Size = new System.Drawing.Size(804, 252);
      lblNPS.Anchor = AnchorStyles.Right;
      lblNPS.AutoSize = true;
      lblNPS.ForeColor = System.Drawing.Color.Black;
      lblNPS.Name = "lblNPS";
      lblNPS.Text = "Nominal pipe size:";
      layout1.Controls.Add(lblNPS, 0, 0);
      layout1.SetColumnSpan(lblNPS, 2);
      cbNPS.AccessibleName = "pe_pzNomPipeSize_cone";
      cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
      cbNPS.FormattingEnabled = true;
      cbNPS.Name = "cbNPS";
      cbNPS.SelectedIndex = -1;
      layout1.Controls.Add(cbNPS, 2, 0);
      layout1.SetColumnSpan(cbNPS, 2);
      lblPS.Anchor = AnchorStyles.Right;
      lblPS.AutoSize = true;
      lblPS.ForeColor = System.Drawing.Color.Black;
      lblPS.Name = "lblPS";
      lblPS.Text = "Pipe schedule:";
      layout1.Controls.Add(lblPS, 4, 0);
      layout1.SetColumnSpan(lblPS, 2);
      cbPS.AccessibleName = "pe_pzPipeSchedule_cone";
      cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
      cbPS.FormattingEnabled = true;
      cbPS.Name = "cbPS";
      cbPS.SelectedIndex = -1;
      layout1.Controls.Add(cbPS, 6, 0);
      layout1.SetColumnSpan(cbPS, 2);
      std_GroupType1 = new GroupType1(lblNPS, cbNPS, lblPS, cbPS);
      lblMTDiameter.Anchor = AnchorStyles.Right;
      lblMTDiameter.AutoSize = true;
      lblMTDiameter.ForeColor = System.Drawing.Color.Black;
      lblMTDiameter.Name = "lblMTDiameter";
      lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
      lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      layout1.Controls.Add(lblMTDiameter, 0, 1);
      layout1.SetColumnSpan(lblMTDiameter, 2);
      tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_cone";
      tbMTDiameter.Name = "tbMTDiameter";
      tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
      tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      tbMTDiameter.Properties.EditFormat.FormatString = "";
      tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      tbMTDiameter.EnterMoveNextControl = true;
      layout1.Controls.Add(tbMTDiameter, 2, 1);
      layout1.SetColumnSpan(tbMTDiameter, 2);
      lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_cone";
      lblMTDiameterUnit.Anchor = AnchorStyles.Left;
      lblMTDiameterUnit.AutoSize = true;
      lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
      lblMTDiameterUnit.Name = "lblMTDiameterUnit";
      lblMTDiameterUnit.Text = "UOM";
      lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      layout1.Controls.Add(lblMTDiameterUnit, 4, 1);
      layout1.SetColumnSpan(lblMTDiameterUnit, 1);
      lblMTAt.Anchor = AnchorStyles.Right;
      lblMTAt.AutoSize = true;
      lblMTAt.ForeColor = System.Drawing.Color.Black;
      lblMTAt.Name = "lblMTAt";
      lblMTAt.Text = "at";
      lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      layout1.Controls.Add(lblMTAt, 5, 1);
      layout1.SetColumnSpan(lblMTAt, 1);
      tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_cone";
      tbMTTemp.Name = "tbMTTemp";
      tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
      tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      tbMTTemp.Properties.EditFormat.FormatString = "";
      tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      tbMTTemp.EnterMoveNextControl = true;
      lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      layout1.Controls.Add(tbMTTemp, 6, 1);
      layout1.SetColumnSpan(tbMTTemp, 2);
      lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_cone";
      lblMTTemp.Anchor = AnchorStyles.Left;
      lblMTTemp.AutoSize = true;
      lblMTTemp.ForeColor = System.Drawing.Color.Black;
      lblMTTemp.Name = "lblMTTemp";
      lblMTTemp.Text = "UOM";
      layout1.Controls.Add(lblMTTemp, 8, 1);
      layout1.SetColumnSpan(lblMTTemp, 1);
      std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);
      lblMTMatl.Anchor = AnchorStyles.Right;
      lblMTMatl.AutoSize = true;
      lblMTMatl.Name = "lblMTMatl";
      lblMTMatl.Text = "Meter tube material:";
      lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      layout1.Controls.Add(lblMTMatl, 0, 2);
      layout1.SetColumnSpan(lblMTMatl, 2);
      cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_cone";
      cbMTMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
      cbMTMatl.FormattingEnabled = true;
      cbMTMatl.Name = "cbMTMatl";
      layout1.Controls.Add(cbMTMatl, 2, 2);
      layout1.SetColumnSpan(cbMTMatl, 3);
      lblBest.Anchor = AnchorStyles.Right;
      lblBest.AutoSize = false;
      lblBest.Dock = DockStyle.Fill;
      lblBest.Name = "lblBest";
      lblBest.Text = "For best results enter actual pipe/meter tube ID";
      layout1.Controls.Add(lblBest, 6, 2);
      layout1.SetColumnSpan(lblBest, 4);
      std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);
      lblOrificeDiameter.Anchor = AnchorStyles.Right;
      lblOrificeDiameter.AutoSize = true;
      lblOrificeDiameter.Name = "lblOrificeDiameter";
      lblOrificeDiameter.Text = "Orifice diameter:";
      lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      layout3.Controls.Add(lblOrificeDiameter, 0, 0);
      layout3.SetColumnSpan(lblOrificeDiameter, 2);
      tbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_cone";
      tbOrificeDiameter.Name = "tbOrificeDiameter";
      tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
      tbOrificeDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      tbOrificeDiameter.Properties.EditFormat.FormatString = "";
      tbOrificeDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      tbOrificeDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      tbOrificeDiameter.EnterMoveNextControl = true;
      layout3.Controls.Add(tbOrificeDiameter, 2, 0);
      layout3.SetColumnSpan(tbOrificeDiameter, 2);
      lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_cone";
      lblOrificeDiameterUnit.Anchor = AnchorStyles.Left;
      lblOrificeDiameterUnit.AutoSize = true;
      lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
      lblOrificeDiameterUnit.Text = "UOM";
      lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      layout3.Controls.Add(lblOrificeDiameterUnit, 4, 0);
      layout3.SetColumnSpan(lblOrificeDiameterUnit, 1);
      lblOrificeAt.Anchor = AnchorStyles.Right;
      lblOrificeAt.AutoSize = true;
      lblOrificeAt.Name = "lblOrificeAt";
      lblOrificeAt.Text = "at";
      lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      layout3.Controls.Add(lblOrificeAt, 5, 0);
      layout3.SetColumnSpan(lblOrificeAt, 1);
      tbOrificeTemp.AccessibleName = "pe_pzOrfTemp_cone";
      tbOrificeTemp.Name = "tbOrificeTemp";
      tbOrificeTemp.Properties.DisplayFormat.FormatString = "F2";
      tbOrificeTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      tbOrificeTemp.Properties.EditFormat.FormatString = "";
      tbOrificeTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      tbOrificeTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tbOrificeTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      tbOrificeTemp.EnterMoveNextControl = true;
      layout3.Controls.Add(tbOrificeTemp, 6, 0);
      layout3.SetColumnSpan(tbOrificeTemp, 2);
      lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_cone";
      lblOrificeTemp.Anchor = AnchorStyles.Left;
      lblOrificeTemp.AutoSize = true;
      lblOrificeTemp.Name = "lblOrificeTemp";
      lblOrificeTemp.Text = "UOM";
      lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      layout3.Controls.Add(lblOrificeTemp, 8, 0);
      layout3.SetColumnSpan(lblOrificeTemp, 1);
      std_GroupType10 = new GroupType10(lblOrificeDiameter, tbOrificeDiameter, lblOrificeDiameterUnit, lblOrificeAt, tbOrificeTemp, lblOrificeTemp);
      lblOrificeMatl.Anchor = AnchorStyles.Right;
      lblOrificeMatl.AutoSize = true;
      lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
      lblOrificeMatl.Name = "lblOrificeMatl";
      lblOrificeMatl.Text = "Material:";
      lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      layout3.Controls.Add(lblOrificeMatl, 0, 1);
      layout3.SetColumnSpan(lblOrificeMatl, 2);
      cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_cone";
      cbOrificeMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
      cbOrificeMatl.FormattingEnabled = true;
      cbOrificeMatl.Name = "cbOrificeMatl";
      layout3.Controls.Add(cbOrificeMatl, 2, 1);
      layout3.SetColumnSpan(cbOrificeMatl, 3);
      std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);
      lblCalibrationFactor.Anchor = AnchorStyles.Right;
      lblCalibrationFactor.AutoSize = true;
      lblCalibrationFactor.Name = "lblCalibrationFactor";
      lblCalibrationFactor.Text = "Calibration Factor:";
      lblCalibrationFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      layout4.Controls.Add(lblCalibrationFactor, 0, 0);
      layout4.SetColumnSpan(lblCalibrationFactor, 2);
      tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_cone";
      tbCalibrationFactor.Name = "tbCalibrationFactor";
      tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
      tbCalibrationFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      tbCalibrationFactor.Properties.EditFormat.FormatString = "";
      tbCalibrationFactor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      tbCalibrationFactor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      tbCalibrationFactor.EnterMoveNextControl = true;
      layout4.Controls.Add(tbCalibrationFactor, 2, 0);
      layout4.SetColumnSpan(tbCalibrationFactor, 2);
      std_GroupType9 = new GroupType9(lblCalibrationFactor, tbCalibrationFactor);
    }

    /// <summary>
    /// group4 is the bottom-right cell, which holds only the flow coefficient field.
    /// </summary>
    public void SetGroupBox4Visibility(bool visible)
    {
      group4.Visible = visible;
    }

    public BlockOtherCone(PrimaryElementPageCtrl owner) : base(owner)
    {
      InitializeComponent();
      // Hides each group whose layout holds no controls; layout2 is never filled, so group2 always
      // starts hidden.
      if (layout1.Controls.Count == 0)
      {
        group1.Visible = false;
      }

      if (layout2.Controls.Count == 0)
      {
        group2.Visible = false;
      }

      if (layout3.Controls.Count == 0)
      {
        group3.Visible = false;
      }

      if (layout4.Controls.Count == 0)
      {
        group4.Visible = false;
      }

      // Load handlers run in subscription order, so the cone handler added by ManualCtor runs
      // after OnLoad.
      Load += OnLoad;
      ManualCtor();
    }

    private void ManualCtor()
    {
      Load += BlockOtherConeOnLoad;
    }

    private void BlockOtherConeOnLoad(object sender, EventArgs e)
    {
      // override base labels for cone
      lblCalibrationFactor.Text = "Flow Coefficient:";
            // Relabeling at load changes the validation messages too, because
            // ValidateCalibrationFactor builds its field name from this label. "Flow Coefficient:"
            // becomes "Flow Coefficient".
            lblOrificeDiameter.Text = "Cone Diameter:";

      SetTabIndex();

      // Clearing first replaces any earlier binding on EditValue, so the editor binds only to
      // NullableFlowCoefficient and a second add does not throw.
      std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
      // With formatting enabled, the bound property supplies the EditValue that the editor shows.
      std_GroupType9.tbCalibrationFactor.DataBindings.Add("EditValue", page.PEBS, "NullableFlowCoefficient", true);
      // Adding this handler inside the Load handler means it only sees text changes after load.
      tbCalibrationFactor.TextChanged += CalibrationFactor_TextChanged;
    }

    private void CalibrationFactor_TextChanged(object sender, EventArgs e)
    {
      // IsEditorActive limits the reaction to edits the user is typing, not to text set through
      // the binding while the editor is inactive.
      if (sender is DevExpress.XtraEditors.TextEdit te && te.IsEditorActive)
      {
        SystemState.Instance.AppState.SetToIncomplete();
        // This turns validation back on for the editor so that leaving it runs the field checks.
        te.CausesValidation = true;
        RequestManageState();
      }
    }

    private void SetTabIndex()
    {
      // group0 and group3 share index 0 with TabStop off, so tabbing moves by the field indices 1
      // to 9 in the order set here.
      group0.TabIndex = 0;
      group0.TabStop = false;
      group3.TabIndex = 0;
      group3.TabStop = false;
      cbNPS.TabIndex = 1;
      tbMTDiameter.TabIndex = 2;
      cbPS.TabIndex = 3;
      tbMTTemp.TabIndex = 4;
      cbMTMatl.TabIndex = 5;
      tbOrificeDiameter.TabIndex = 6;
      tbOrificeTemp.TabIndex = 7;
      cbOrificeMatl.TabIndex = 8;
      tbCalibrationFactor.TabIndex = 9;
    }

    internal override void ValidateFields()
    {
      base.ValidateFields();
      // The meter tube checks go through the overrides below, so the hard limits convert to the
      // current length unit.
      ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);

      ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Properties.Resources.LblMeterTubeTemperature, false);

      ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
      // The name passed here is replaced by the override's check on tbOrificeTemp anyway.
      ValidateMeterTubeTemperature(std_GroupType10.tbOrificeTemp, "Cone Temperature", false);

      // The label is passed rather than a fixed name, so any relabeling shows in the error text.
      ValidateCalibrationFactor(std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
    }

    public override void ResetBlock()
    {
      base.ResetBlock();
      // Clears the flow coefficient as well as what the base block resets, so a reset leaves no
      // stale coefficient behind.
      SystemState.Instance.PrimaryElement.NullableFlowCoefficient = null;
    }

    public override bool ValidateCalibrationFactor(DevExpress.XtraEditors.TextEdit te, Label lbl, bool showMessage)
    {
      // Flow coefficient is held to the hard range 0 to 1 and has no unit.
      const double min = 0;
      const double max = 1;
      const string unitName = "";
      string fieldName = lbl.Text.TrimEnd(':');
      return ValidateTextEditWithHardLimits(te, fieldName, unitName, min, max, showMessage);
    }

    public override bool ValidateMeterTubeDiameter(DevExpress.XtraEditors.TextEdit te, ValidationMode vm, bool showMessage)
    {
      // hard max: 63360 (1760 * 36) inches
      const double unitConvert = 63360;
      // Both hard limits are converted to the current length unit, so the limits and the reported
      // unit name agree.
      var hardMax = (double)Units.ConvertFromInt("Length", unitConvert);

      // 0.1 inches hard min
      var hardMin = (double)Units.ConvertFromInt("Length", 0.1);

      var mt = Units.GetCurrentUnit("Length");
      string unitName = mt.ShortName;

      // The field name always comes from the meter tube label, whichever editor is checked.
      string teName = std_GroupType3.lblMTDiameter.Text.TrimEnd(':');
      return ValidateTextEditWithHardLimits(te, teName, unitName, hardMin, hardMax, showMessage);
    }

    public override bool ValidateMeterTubeTemperature(DevExpress.XtraEditors.TextEdit te, string teName, bool showMessage)
    {
      // The cone temperature shares the meter tube temperature rules but reports under its own
      // name whatever name the caller passed.
      if (te.Equals(tbOrificeTemp))
      {
        teName = "Cone Temperature";
      }     
      // All range checking is left to the base method; only the reported name differs.
      return base.ValidateMeterTubeTemperature(te, teName, showMessage);
    }

    /// <summary>
    /// Left empty so the base handler does nothing; CalibrationFactor_TextChanged handles the flow
    /// coefficient text instead.
    /// </summary>
    protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
    {
      // nothing to do
    }
  }
}
