/*
 * Builds the probe sizing panel of the primary element page. An outer box holds a two-by-two grid
 * of group boxes with pipe, meter tube, probe and coefficient fields, and each set of fields is
 * wrapped in a std_GroupType object that the validators read through. The constructor lays out the
 * controls, hides any group whose inner table got no controls, then hooks two Load handlers. On
 * load the orifice and calibration captions become probe captions, the coefficient box is bound to
 * page.PEBS, and the tab order is set. Typing in the coefficient box marks the application state
 * incomplete, and ValidateFields checks each field against fixed limits.
 */
using System;

using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms {
  using System.Windows.Forms;

  public class BlockOtherProbe : BlockBase {

    /// <summary>
    /// group0 fills the control; layout0 puts group1 and group3 in the 60% left column and group2
    /// and group4 in the 40% right column, with each row at 50%.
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
    /// Each std_GroupType is built only after its controls are configured and added to their table,
    /// so it receives the finished controls.
    /// </summary>
    private void InitializeComponent() {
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
      this.lblMTDiameter = new System.Windows.Forms.Label();
      this.tbMTDiameter = new EATextEdit();
      this.lblMTDiameterUnit = new System.Windows.Forms.Label();
      this.lblMTAt = new System.Windows.Forms.Label();
      this.tbMTTemp = new EATextEdit();
      this.lblMTTemp = new System.Windows.Forms.Label();
      this.lblMTMatl = new System.Windows.Forms.Label();
      this.cbMTMatl = new System.Windows.Forms.ComboBox();
      this.lblBest = new System.Windows.Forms.Label();
      this.lblOrificeDiameter = new System.Windows.Forms.Label();
      this.tbOrificeDiameter = new EATextEdit();
      this.lblOrificeDiameterUnit = new System.Windows.Forms.Label();
      this.lblOrificeAt = new System.Windows.Forms.Label();
      this.tbOrificeTemp = new EATextEdit();
      this.lblOrificeTemp = new System.Windows.Forms.Label();
      this.lblOrificeMatl = new System.Windows.Forms.Label();
      this.cbOrificeMatl = new System.Windows.Forms.ComboBox();
      this.lblCalibrationFactor = new System.Windows.Forms.Label();
      this.tbCalibrationFactor = new EATextEdit();
      // General

      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.Controls.Add(this.group0);
      this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.LookAndFeel.UseDefaultLookAndFeel = false;
      this.Name = "DefaultBlock";
      this.Size = new System.Drawing.Size(804, 252);

      // group0

      this.group0.Controls.Add(this.layout0);
      this.group0.Dock = System.Windows.Forms.DockStyle.Fill;
      this.group0.Location = new System.Drawing.Point(0, 0);
      this.group0.Name = "group0";
      this.group0.Size = new System.Drawing.Size(804, 252);
      this.group0.TabStop = false;
      this.group0.Text = "Primary Element Sizing";

      // layout0

      this.layout0.ColumnCount = 2;
      this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60f));
      this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
      this.layout0.Controls.Add(this.group1, 0, 0);
      this.layout0.Controls.Add(this.group3, 0, 1);
      this.layout0.Controls.Add(this.group2, 1, 0);
      this.layout0.Controls.Add(this.group4, 1, 1);
      this.layout0.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layout0.Location = new System.Drawing.Point(3, 17);
      this.layout0.Name = "layout0";
      this.layout0.RowCount = 2;
      this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
      this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
      this.layout0.Size = new System.Drawing.Size(798, 232);

      // group1

      this.group1.Controls.Add(this.layout1);
      this.group1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.group1.Location = new System.Drawing.Point(3, 3);
      this.group1.Name = "group1";
      this.group1.Size = new System.Drawing.Size(512, 110);
      this.group1.TabStop = false;

      // group2

      this.group2.Controls.Add(this.layout2);
      this.group2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.group2.Location = new System.Drawing.Point(521, 3);
      this.group2.Name = "group2";
      this.group2.Size = new System.Drawing.Size(274, 110);
      this.group2.TabStop = false;

      // group3

      this.group3.Controls.Add(this.layout3);
      this.group3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.group3.Location = new System.Drawing.Point(3, 119);
      this.group3.Name = "group3";
      this.group3.Size = new System.Drawing.Size(512, 110);
      this.group3.TabStop = false;

      // group4

      this.group4.Controls.Add(this.layout4);
      this.group4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.group4.Location = new System.Drawing.Point(521, 119);
      this.group4.Name = "group4";
      this.group4.Size = new System.Drawing.Size(274, 110);
      this.group4.TabStop = false;     

      // layout1

      this.layout1.ColumnCount = 10;
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5f));
      this.layout1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layout1.Location = new System.Drawing.Point(3, 17);
      this.layout1.Name = "layout1";
      this.layout1.RowCount = 3;
      this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout1.Size = new System.Drawing.Size(506, 90);

      // layout2

      this.layout2.ColumnCount = 5;
      this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      this.layout2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layout2.Location = new System.Drawing.Point(3, 17);
      this.layout2.Name = "layout2";
      this.layout2.RowCount = 3;
      this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout2.Size = new System.Drawing.Size(506, 90);

      // layout3

      this.layout3.ColumnCount = 10;
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5f));
      this.layout3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layout3.Location = new System.Drawing.Point(3, 17);
      this.layout3.Name = "layout3";
      this.layout3.RowCount = 3;
      this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout3.Size = new System.Drawing.Size(506, 90);

      // layout4

      this.layout4.ColumnCount = 5;
      this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
      this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5f));
      this.layout4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layout4.Location = new System.Drawing.Point(3, 17);
      this.layout4.Name = "layout4";
      this.layout4.RowCount = 3;
      this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
      this.layout4.Size = new System.Drawing.Size(506, 90);

      // lblNPS

      this.lblNPS.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblNPS.AutoSize = true;
      this.lblNPS.ForeColor = System.Drawing.Color.Black;
      this.lblNPS.Name = "lblNPS";
      this.lblNPS.Text = "Nominal pipe size:";
      this.layout1.Controls.Add(this.lblNPS, 0, 0);
      this.layout1.SetColumnSpan(this.lblNPS, 2);


      // cbNPS

      this.cbNPS.AccessibleName = "pe_pzNomPipeSize_probe";
      this.cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbNPS.FormattingEnabled = true;
      this.cbNPS.Name = "cbNPS";
      this.cbNPS.SelectedIndex = -1;
      this.layout1.Controls.Add(this.cbNPS, 2, 0);
      this.layout1.SetColumnSpan(this.cbNPS, 2);

      // lblPS

      this.lblPS.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblPS.AutoSize = true;
      this.lblPS.ForeColor = System.Drawing.Color.Black;
      this.lblPS.Name = "lblPS";
      this.lblPS.Text = "Pipe schedule:";
      this.layout1.Controls.Add(this.lblPS, 4, 0);
      this.layout1.SetColumnSpan(this.lblPS, 2);


      // cbPS

      this.cbPS.AccessibleName = "pe_pzPipeSchedule_probe";
      this.cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbPS.FormattingEnabled = true;
      this.cbPS.Name = "cbPS";
      this.cbPS.SelectedIndex = -1;
      this.layout1.Controls.Add(this.cbPS, 6, 0);
      this.layout1.SetColumnSpan(this.cbPS, 2);

      //  std
      std_GroupType1 = new GroupType1(this.lblNPS, this.cbNPS, this.lblPS, this.cbPS);

      // lblMTDiameter

      this.lblMTDiameter.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblMTDiameter.AutoSize = true;
      this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
      this.lblMTDiameter.Name = "lblMTDiameter";
      this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
      this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
      this.layout1.SetColumnSpan(this.lblMTDiameter, 2);

      // tbMTDiameter

      this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_probe";
      this.tbMTDiameter.Name = "tbMTDiameter";
      this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
      this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.tbMTDiameter.Properties.EditFormat.FormatString = "";
      this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.tbMTDiameter.EnterMoveNextControl = true; ;
      this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
      this.layout1.SetColumnSpan(this.tbMTDiameter, 2);

      // lblMTDiameterUnit

      this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_probe";
      this.lblMTDiameterUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Left));
      this.lblMTDiameterUnit.AutoSize = true;
      this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
      this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
      this.lblMTDiameterUnit.Text = "UOM";
      this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
      this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);

      // lblMTAt

      this.lblMTAt.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblMTAt.AutoSize = true;
      this.lblMTAt.ForeColor = System.Drawing.Color.Black;
      this.lblMTAt.Name = "lblMTAt";
      this.lblMTAt.Text = "at";
      this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.layout1.Controls.Add(this.lblMTAt, 5, 1);
      this.layout1.SetColumnSpan(this.lblMTAt, 1);

      // tbMTTemp

      this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_probe";
      this.tbMTTemp.Name = "tbMTTemp";
      this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
      this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.tbMTTemp.Properties.EditFormat.FormatString = "";
      this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.tbMTTemp.EnterMoveNextControl = true;
      this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
      this.layout1.SetColumnSpan(this.tbMTTemp, 2);

      // lblMTTemp

      this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_probe";
      this.lblMTTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Left));
      this.lblMTTemp.AutoSize = true;
      this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
      this.lblMTTemp.Name = "lblMTTemp";
      this.lblMTTemp.Text = "UOM";
      this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
      this.layout1.SetColumnSpan(this.lblMTTemp, 1);
     
      //std
      std_GroupType3 = new GroupType3(this.lblMTDiameter, this.tbMTDiameter, this.lblMTDiameterUnit, this.lblMTAt, this.tbMTTemp, this.lblMTTemp); 

      // lblMTMatl

      this.lblMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblMTMatl.AutoSize = true;
      this.lblMTMatl.Name = "lblMTMatl";
      this.lblMTMatl.Text = "Meter tube material:";
      this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
      this.layout1.SetColumnSpan(this.lblMTMatl, 2);

      // cbMTMatl

      this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_probe";
      this.cbMTMatl.Anchor = (AnchorStyles.Left | AnchorStyles.Right);     
      this.cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbMTMatl.FormattingEnabled = true;
      this.cbMTMatl.Name = "cbMTMatl";
      this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
      this.layout1.SetColumnSpan(this.cbMTMatl, 3);

      // lblBest
     
      this.lblBest.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblBest.AutoSize = false;
      this.lblBest.Dock = DockStyle.Fill;
      this.lblBest.Name = "lblBest";
      this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
      this.layout1.Controls.Add(this.lblBest, 6, 2);
      this.layout1.SetColumnSpan(this.lblBest, 4);

      //std
      std_GroupType5 = new GroupType5(this.lblMTMatl, this.cbMTMatl, this.lblBest); 
      
      // lblOrificeDiameter

      this.lblOrificeDiameter.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblOrificeDiameter.AutoSize = true;
      this.lblOrificeDiameter.Name = "lblOrificeDiameter";
      this.lblOrificeDiameter.Text = "Orifice diameter:";
      this.lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.layout3.Controls.Add(this.lblOrificeDiameter, 0, 0);
      this.layout3.SetColumnSpan(this.lblOrificeDiameter, 2);

      // tbOrificeDiameter

      this.tbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_probe";
      this.tbOrificeDiameter.Name = "tbOrificeDiameter";
      this.tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
      this.tbOrificeDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.tbOrificeDiameter.Properties.EditFormat.FormatString = "";
      this.tbOrificeDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.tbOrificeDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.tbOrificeDiameter.EnterMoveNextControl = true;
      this.layout3.Controls.Add(this.tbOrificeDiameter, 2, 0);
      this.layout3.SetColumnSpan(this.tbOrificeDiameter, 2);
      
      // lblOrificeDiameterUnit

      this.lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_probe";
      this.lblOrificeDiameterUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Left));
      this.lblOrificeDiameterUnit.AutoSize = true;
      this.lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
      this.lblOrificeDiameterUnit.Text = "UOM";
      this.lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.layout3.Controls.Add(this.lblOrificeDiameterUnit, 4, 0);
      this.layout3.SetColumnSpan(this.lblOrificeDiameterUnit, 1);

      // lblOrificeAt

      this.lblOrificeAt.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblOrificeAt.AutoSize = true;
      this.lblOrificeAt.Name = "lblOrificeAt";
      this.lblOrificeAt.Text = "at";
      this.lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.layout3.Controls.Add(this.lblOrificeAt, 5, 0);
      this.layout3.SetColumnSpan(this.lblOrificeAt, 1);

      // tbOrificeTemp

      this.tbOrificeTemp.AccessibleName = "pe_pzOrfTemp_probe";
      this.tbOrificeTemp.Name = "tbOrificeTemp";
      this.tbOrificeTemp.Properties.DisplayFormat.FormatString = "F2";
      this.tbOrificeTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.tbOrificeTemp.Properties.EditFormat.FormatString = "";
      this.tbOrificeTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.tbOrificeTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.tbOrificeTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.tbOrificeTemp.EnterMoveNextControl = true;
      this.layout3.Controls.Add(this.tbOrificeTemp, 6, 0);
      this.layout3.SetColumnSpan(this.tbOrificeTemp, 2);
           
      // lblOrificeTemp

      this.lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_probe";
      this.lblOrificeTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Left));
      this.lblOrificeTemp.AutoSize = true;
      this.lblOrificeTemp.Name = "lblOrificeTemp";
      this.lblOrificeTemp.Text = "UOM";
      this.lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.layout3.Controls.Add(this.lblOrificeTemp, 8, 0);
      this.layout3.SetColumnSpan(this.lblOrificeTemp, 1);

      // std
      std_GroupType10 = new GroupType10(this.lblOrificeDiameter, this.tbOrificeDiameter,  
                                          this.lblOrificeDiameterUnit,this.lblOrificeAt, this.tbOrificeTemp, this.lblOrificeTemp);
     
      // lblOrificeMatl

      this.lblOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblOrificeMatl.AutoSize = true;
      this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
      this.lblOrificeMatl.Name = "lblOrificeMatl";
      this.lblOrificeMatl.Text = "Material:";
      this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
      this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);

      // cbOrificeMatl

      this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_probe";
      this.cbOrificeMatl.Anchor = (((AnchorStyles.Left | AnchorStyles.Right)));    
      this.cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbOrificeMatl.FormattingEnabled = true;
      this.cbOrificeMatl.Name = "cbOrificeMatl";
      this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
      this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);

      // std
      std_GroupType7 = new GroupType7(this.lblOrificeMatl, this.cbOrificeMatl);

      // lblCalibrationFactor

      this.lblCalibrationFactor.Anchor = ((System.Windows.Forms.AnchorStyles)(AnchorStyles.Right));
      this.lblCalibrationFactor.AutoSize = true;
      this.lblCalibrationFactor.Name = "lblCalibrationFactor";
      this.lblCalibrationFactor.Text = "Calibration Factor:";
      this.lblCalibrationFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.layout4.Controls.Add(this.lblCalibrationFactor, 0, 0);
      this.layout4.SetColumnSpan(this.lblCalibrationFactor, 2);

      // tbCalibrationFactor

      this.tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_probe";
      this.tbCalibrationFactor.Name = "tbCalibrationFactor";
      this.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
      this.tbCalibrationFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.tbCalibrationFactor.Properties.EditFormat.FormatString = "";
      this.tbCalibrationFactor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.tbCalibrationFactor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.tbCalibrationFactor.EnterMoveNextControl = true;
      this.layout4.Controls.Add(this.tbCalibrationFactor, 2, 0);
      this.layout4.SetColumnSpan(this.tbCalibrationFactor, 2);

      // std_GroupType9
      std_GroupType9 = new GroupType9(this.lblCalibrationFactor, this.tbCalibrationFactor);
    }

    /// <summary>
    /// Lets the owner show or hide the coefficient group after construction, overriding the
    /// constructor's empty-table check in either direction.
    /// </summary>
    public void SetGroupBox4Visibility(bool visible) {
      this.group4.Visible = visible;
    }

    public BlockOtherProbe(PrimaryElementPageCtrl owner) : base(owner) {
      // Must run before the checks below, which count the controls InitializeComponent put into
      // each table; layout2 receives none there, so group2 ends up hidden.
      InitializeComponent();
      // Kill empty boxes
      if (this.layout1.Controls.Count == 0)
        this.group1.Visible = false;
      if (this.layout2.Controls.Count == 0)
        this.group2.Visible = false;
      if (this.layout3.Controls.Count == 0)
        this.group3.Visible = false;
      if (this.layout4.Controls.Count == 0) {
        this.group4.Visible = false;
      }

      this.Load += new EventHandler(this.OnLoad);

      ManualCtor();
    }

    private void ManualCtor() {
      // Load also has OnLoad attached in the constructor; both handlers run, in the order they
      // were attached.
      this.Load += this.BlockOtherProbeLoad;
      this.tbCalibrationFactor.TextChanged += this.CalibrationFactor_TextChanged;
    }

    private void BlockOtherProbeLoad(object sender, EventArgs e)
    {
      // The shared controls carry orifice and calibration captions; they are renamed on load for
      // the probe, and the validators below read these captions for their messages.
      this.lblCalibrationFactor.Text = "Flow Coefficient:";
      this.lblOrificeDiameter.Text = "Probe width:";

      // Clearing first stops a second binding on EditValue from throwing if this handler runs
      // again; the box then reads and writes the nullable flow coefficient, so an empty box maps
      // to null.
      std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
      std_GroupType9.tbCalibrationFactor.DataBindings.Add("EditValue", page.PEBS, "NullableFlowCoefficient", true);
      SetTabIndex();

    }

    private void CalibrationFactor_TextChanged(object sender, EventArgs e)
    {
      // Any sender that is not a DevExpress TextEdit is ignored.
      var tb = sender as DevExpress.XtraEditors.TextEdit;
      // Only typing counts: IsEditorActive is false when the binding or code sets the text, so
      // loading a project does not mark it incomplete.
      if (tb != null && tb.IsEditorActive)
      {
        SystemState.Instance.AppState.SetToIncomplete();
        // With CausesValidation on, leaving the box raises validation; RequestManageState is
        // called after the state is marked incomplete.
        tb.CausesValidation = true;
        this.RequestManageState();
      }
    }

    /// <summary>
    /// TabIndex orders a control only among siblings in the same container, so 1 to 5 order the
    /// layout1 fields and 6 to 8 the layout3 fields. For example, Tab moves from size (1) to
    /// diameter (2) to schedule (3), switching rows on each step.
    /// </summary>
    private void SetTabIndex() {
      group0.TabIndex = 0;
      group0.TabStop = false;
      // Group boxes keep TabStop off so focus moves straight to the fields, which follow the order
      // set below.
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

    internal override void ValidateFields() {
      // Every check passes false for showMessage; the probe temperature box reuses the meter tube
      // temperature check under its own name.
      base.ValidateFields();
      this.ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
      this.ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Velledex.EA.WinUIForms.Properties.Resources.LblMeterTubeTemperature, false);
      this.ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
      // different name
      this.ValidateMeterTubeTemperature(std_GroupType10.tbOrificeTemp, "Probe Temperature", false);
      this.ValidateCalibrationFactor(std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
    }

    public override void ResetBlock()
    {
      // The base reset runs first, and the coefficient is cleared after it.
      base.ResetBlock();
      // Resetting clears the stored coefficient to null, leaving the bound box empty.
      SystemState.Instance.PrimaryElement.NullableFlowCoefficient = null;
    }

    public override bool ValidateCalibrationFactor(DevExpress.XtraEditors.TextEdit te, Label lbl, bool showMessage) {
      double minValue = 0.0;
      double maxValue = 1.0;
      // The item name comes from the live caption, so after load messages say "Flow Coefficient";
      // the allowed range is 0 to 1.
      string itemName = lbl.Text.TrimEnd(':');

      // The unit argument is empty because the coefficient has no unit.
      return this.ValidateTextEditWithHardLimits(te, itemName, string.Empty, minValue, maxValue, showMessage);
    }

    public override bool ValidateMeterTubeDiameter(DevExpress.XtraEditors.TextEdit te, ValidationMode vm, bool showMessage) {
      // Limits are given in inches and converted to the current length unit, so the range is 0.1
      // to 63360 inches (one mile) whatever unit is shown.
      double maxValue = (double)Velledex.Common.Calc.Units.ConvertFromInt("Length", 63360);
      double minValue = (double)Velledex.Common.Calc.Units.ConvertFromInt("Length", 0.1);
      // Trimming the colon turns "Meter tube diameter (pipe ID):" into "Meter tube diameter (pipe
      // ID)" for messages.
      string itemName = std_GroupType3.lblMTDiameter.Text.TrimEnd(':');
      return this.ValidateTextEditWithHardLimits(te, itemName, Velledex.Common.Calc.Units.GetCurrentUnit("Length").ShortName, minValue, maxValue, showMessage);
    }

    public override bool ValidateMeterTubeTemperature(DevExpress.XtraEditors.TextEdit te, string teName, bool showMessage) {

      // The probe temperature box reuses the meter tube temperature check, so its name is swapped
      // here to keep messages from naming the meter tube.
      if (te.Equals(this.tbOrificeTemp))
      {
        // different name
        teName = "Probe Temperature";
      }

      // The swap above also applies when a caller passes a different name for this box.
      return base.ValidateMeterTubeTemperature(te, teName, showMessage);
    }

    /// <summary>
    /// Left empty so that the base handler does nothing here; edits are handled by
    /// CalibrationFactor_TextChanged instead.
    /// </summary>
    protected  override void CalibrationFactorTextChanged(object sender, EventArgs e)
    {

    }
  }
}
