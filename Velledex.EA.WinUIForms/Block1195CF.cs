/*
 * Shows and edits the primary element sizing inputs for one block: a line size list, the meter
 * tube diameter and material, an orifice bore that can be picked from a standard plate list or
 * typed, the orifice material and a calibration factor. InitializeComponent builds the controls
 * into a two-by-two grid of group boxes and wraps them in the std_GroupType objects, and most
 * later code reaches the controls through those objects. On Load the line size list and three
 * plate lists are filled and the handlers are attached. From then on, the selected line size
 * decides which plate list the orifice combo shows. A validated bore, the line size name and the
 * tube material are written to page.Owner.State.PrimaryElement, and the Next button follows the
 * orifice combo check. UpdatePresentation raises uiIgnore while the base refreshes the controls,
 * so the line size handler does not clear the stored bore.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;
using Velledex.Common.Calc;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// A BlockBase built for a PrimaryElementPageCtrl owner that overrides the base validation,
    /// reset and presentation hooks with the rules for this block's orifice and calibration fields.
    /// </summary>
    public class Block1195CF : BlockBase
    {
        #region private fileds

        /// <summary>
        /// group0 fills the block and holds layout0. layout0 puts group1 and group3 in a left
        /// column of 60 percent and group2 and group4 in a right column of 40 percent, each taking
        /// half the height.
        /// </summary>
        private GroupBox group0;
        private GroupBox group1;
        private GroupBox group3;
        private GroupBox group2;
        private GroupBox group4;
        private TableLayoutPanel layout0;
        /// <summary>
        /// layout1 and layout3 have ten columns and three rows, and controls widen by
        /// SetColumnSpan. For example, a label at column 0 with a span of 2 covers 15 plus 10,
        /// which is 25 percent of the width.
        /// </summary>
        private TableLayoutPanel layout1;
        private TableLayoutPanel layout2;
        private TableLayoutPanel layout3;
        private TableLayoutPanel layout4;

        private Label lblLineSize;
        private ComboBox cbLineSize;
        private Label lblLineSizeUnit;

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
        /// <summary>
        /// Holds both orifice editors in one grid cell. The text box is added first, so it sits in
        /// front of the combo, and it is 18 pixels narrower than the panel, so the right end of the
        /// combo stays visible.
        /// </summary>
        private Panel pnOrificeDiameter;
        /// <summary>
        /// Unlike the other combos, this one keeps the default DropDown style, so its text can be
        /// typed as well as picked. ValidateOrificeDiameterCombo reads that text.
        /// </summary>
        private ComboBox cbOrificeDiameter;
        private EATextEdit tbOrificeDiameter;
        private Label lblOrificeDiameterUnit;
        private Label lblOrificeDiameterInfo;

        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;

        private Label lblCalibrationFactor;
        private EATextEdit tbCalibrationFactor;

        /// <summary>
        /// Only the orifice combo gets an icon from this provider. Passing an empty message to
        /// SetError removes the icon.
        /// </summary>
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>
        /// Entries are bound to cbLineSize in this order. Both handlers map index 0, 1 and 2 to
        /// orfSizes1, orfSizes2 and orfSizes3.
        /// </summary>
        private readonly BindingList<LineSizeInfo> lineSizes = new BindingList<LineSizeInfo>();
        /// <summary>
        /// Each plate list is filled once in the Load handler and then swapped in as the orifice
        /// combo's DataSource when the line size changes.
        /// </summary>
        private readonly BindingList<LineSizeInfo> orfSizes1 = new BindingList<LineSizeInfo>();
        private readonly BindingList<LineSizeInfo> orfSizes2 = new BindingList<LineSizeInfo>();
        private readonly BindingList<LineSizeInfo> orfSizes3 = new BindingList<LineSizeInfo>();

        #endregion

        /// <summary>
        /// True only while UpdatePresentation runs. OnCbLineSizeOnSelectedIndexChanged checks it
        /// before it resets anything.
        /// </summary>
        private bool uiIgnore;

        /// <summary>
        /// Creates every control, places it by column and row in layout1, layout3 or layout4, and
        /// groups related controls into the std_GroupType objects. The Load handler and the
        /// overrides use those objects. Most editors get no fixed size, so their size comes from
        /// their anchors and column spans.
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

            this.lblLineSize                = new Label();
            this.cbLineSize                 = new ComboBox();
            this.lblLineSizeUnit            = new Label();

            this.lblMTDiameter = new Label();
            this.tbMTDiameter = new EATextEdit();
            this.lblMTDiameterUnit = new Label();
            this.lblMTAt = new Label();
            this.tbMTTemp = new EATextEdit();
            this.lblMTTemp = new Label();
            
            this.lblMTMatl                  = new System.Windows.Forms.Label();
            this.cbMTMatl                   = new System.Windows.Forms.ComboBox();
            this.lblBest = new Label();

            this.lblOrificeDiameter = new Label();
            this.pnOrificeDiameter = new Panel();
            this.cbOrificeDiameter = new ComboBox();
            this.tbOrificeDiameter = new EATextEdit();
            this.lblOrificeDiameterUnit = new Label();
            this.lblOrificeDiameterInfo = new Label();
            
            this.lblOrificeMatl             = new System.Windows.Forms.Label();
            this.cbOrificeMatl              = new System.Windows.Forms.ComboBox();

            this.lblCalibrationFactor = new Label();
            this.tbCalibrationFactor = new EATextEdit();

            // group0
            
            group0.Controls.Add(this.layout0);
            group0.Dock = DockStyle.Fill;
            group0.Location = new Point(0, 0);
            group0.Name = "group0";
            group0.Size = new System.Drawing.Size(804, 252);
            group0.TabStop = false;
            group0.Text = "Primary Element Sizing";

            // layout0

            this.layout0.ColumnCount = 2;
            this.layout0.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.layout0.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.layout0.Controls.Add(this.group1, 0, 0);
            this.layout0.Controls.Add(this.group3, 0, 1);
            this.layout0.Controls.Add(this.group2, 1, 0);
            this.layout0.Controls.Add(this.group4, 1, 1);
            this.layout0.Dock = DockStyle.Fill;
            this.layout0.Location = new Point(3, 17);
            this.layout0.Name = "layout0";
            this.layout0.RowCount = 2;
            this.layout0.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout0.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout0.Size = new System.Drawing.Size(798, 232);

            // group1

            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(512, 110);
            this.group1.TabStop = false;

            // group2

            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(274, 110);
            this.group2.TabStop = false;

            // group3

            this.group3.Controls.Add(this.layout3);
            this.group3.Dock = DockStyle.Fill;
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(512, 110);
            this.group3.TabStop = false;

            // group4

            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = DockStyle.Fill;
            this.group4.Location = new System.Drawing.Point(521, 119);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(274, 110);
            this.group4.TabStop = false;

            // layout1

            this.layout1.ColumnCount = 10;
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.layout1.Dock = DockStyle.Fill;
            this.layout1.Location = new System.Drawing.Point(3, 17);
            this.layout1.Name = "layout1";
            this.layout1.RowCount = 3;
            this.layout1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.Size = new System.Drawing.Size(506, 90);

            // layout2

            this.layout2.ColumnCount = 5;
            this.layout2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.Dock = DockStyle.Fill;
            this.layout2.Location = new System.Drawing.Point(3, 17);
            this.layout2.Name = "layout2";
            this.layout2.RowCount = 3;
            this.layout2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.Size = new System.Drawing.Size(506, 90);

            // layout3

            this.layout3.ColumnCount = 10;
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.layout3.Dock = DockStyle.Fill;
            this.layout3.Location = new System.Drawing.Point(3, 17);
            this.layout3.Name = "layout3";
            this.layout3.RowCount = 3;
            this.layout3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.Size = new System.Drawing.Size(506, 90);

            // layout4

            this.layout4.ColumnCount = 5;
            this.layout4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.Dock = DockStyle.Fill;
            this.layout4.Location = new System.Drawing.Point(3, 17);
            this.layout4.Name = "layout4";
            this.layout4.RowCount = 3;
            this.layout4.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.Size = new System.Drawing.Size(506, 90);

            //
            // DefaultBlock
            //

            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);

            //
            // lblLineSize
            //

            this.lblLineSize.Anchor         = System.Windows.Forms.AnchorStyles.Right;
            this.lblLineSize.AutoSize       = true;
            this.lblLineSize.ForeColor      = Color.Black;
            this.lblLineSize.Name           = "lblLineSize";
            this.lblLineSize.Text           = "Line size:";
            this.layout1.Controls.Add(this.lblLineSize, 0, 0);
            this.layout1.SetColumnSpan(this.lblLineSize, 2);

            //
            // cbLineSize
            //

            this.cbLineSize.AccessibleName      = "pe_pzLineSize_1195cf";
            this.cbLineSize.Anchor              = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.cbLineSize.DropDownStyle       = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineSize.FormattingEnabled   = true;
            this.cbLineSize.Name                = "cbLineSize";
            this.layout1.Controls.Add(this.cbLineSize, 2, 0);
            this.layout1.SetColumnSpan(this.cbLineSize, 2);

            //
            // lblLineSizeUnit
            //
            
            this.lblLineSizeUnit.Anchor     = System.Windows.Forms.AnchorStyles.Left;
            this.lblLineSizeUnit.AutoSize   = true;
            this.lblLineSizeUnit.ForeColor  = Color.Black;
            this.lblLineSizeUnit.Name       = "lblLineSizeUnit";
            this.lblLineSizeUnit.Text       = "UOM";
            this.lblLineSizeUnit.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblLineSizeUnit, 4, 0);
            this.layout1.SetColumnSpan(this.lblLineSizeUnit, 1);

            std_GroupType2                  = new GroupType2(this.lblLineSize, this.cbLineSize, this.lblLineSizeUnit);

            //
            // lblMTDiameter
            //

            this.lblMTDiameter.Anchor       = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTDiameter.AutoSize     = true;
            this.lblMTDiameter.ForeColor    = Color.Black;
            this.lblMTDiameter.Name         = "lblMTDiameter";
            this.lblMTDiameter.Text         = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign    = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);

            //
            // tbMTDiameter
            //

            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_1195cf";
            this.tbMTDiameter.Name = "tbMTDiameter";
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatString = "";
            this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.EnterMoveNextControl = true;
            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);

            //
            // lblMTDiameterUnit
            //
            
            this.lblMTDiameterUnit.AccessibleName   = "pe_pzMeterTubeDiamUnit_1195cf";
            this.lblMTDiameterUnit.Anchor           = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize         = true;
            this.lblMTDiameterUnit.ForeColor        = Color.Black;
            this.lblMTDiameterUnit.Name             = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text             = "UOM";
            this.lblMTDiameterUnit.TextAlign        = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);

            //
            // lblMTAt
            //
            
            this.lblMTAt.Anchor         = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTAt.AutoSize       = true;
            this.lblMTAt.ForeColor      = Color.Black;
            this.lblMTAt.Name           = "lblMTAt";
            this.lblMTAt.Text           = "at";
            this.lblMTAt.TextAlign      = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);

            //
            // tbMTTemp
            //
            
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_1195cf";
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

            //
            // lblMTTemp---UOM
            //
            
            this.lblMTTemp.AccessibleName   = "pe_pzMeterTubeTempUnit_1195cf";
            this.lblMTTemp.Anchor           = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTTemp.AutoSize         = true;
            this.lblMTTemp.ForeColor        = Color.Black;
            this.lblMTTemp.Name             = "lblMTTemp";
            this.lblMTTemp.Text             = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);

            this.std_GroupType3 = new GroupType3(
                this.lblMTDiameter, 
                this.tbMTDiameter, 
                this.lblMTDiameterUnit, 
                this.lblMTAt, 
                this.tbMTTemp, 
                this.lblMTTemp);

            //
            // lblMTMatl
            //
            
            this.lblMTMatl.Anchor           = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTMatl.AutoSize         = true;
            this.lblMTMatl.Name             = "lblMTMatl";
            this.lblMTMatl.Text             = "Meter tube material:";
            this.lblMTMatl.TextAlign        = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);

            //
            // cbMTMatl
            //
            
            this.cbMTMatl.AccessibleName    = "pe_pzMeterTubeMatl_1195cf";
            this.cbMTMatl.Anchor            = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.cbMTMatl.DropDownStyle     = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name              = "cbMTMatl";
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);

            //
            // lblBest
            //
            
            this.lblBest.Anchor             = System.Windows.Forms.AnchorStyles.Right;
            this.lblBest.AutoSize           = false;
            this.lblBest.Dock               = DockStyle.Fill;
            this.lblBest.Name               = "lblBest";
            this.lblBest.Text               = "For best results enter actual pipe/meter tube ID";
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);

            this.std_GroupType5 = new GroupType5(this.lblMTMatl, this.cbMTMatl, this.lblBest);

            //
            // lblOrificeDiameter
            //
            
            this.lblOrificeDiameter.Anchor      = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeDiameter.AutoSize    = true;
            this.lblOrificeDiameter.ForeColor   = Color.Black;
            this.lblOrificeDiameter.Name        = "lblOrificeDiameter";
            this.lblOrificeDiameter.Text        = "Orifice Size:";
            this.lblOrificeDiameter.TextAlign   = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeDiameter, 0, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameter, 2);

            //
            // pnOrificeDiameter
            //

            this.pnOrificeDiameter.Name = "pnOrificeDiameter";
            this.layout3.Controls.Add(this.pnOrificeDiameter, 2, 0);
            this.layout3.SetColumnSpan(this.pnOrificeDiameter, 2);
            this.pnOrificeDiameter.SuspendLayout();

            //
            // tbOrificeDiameter
            //

            this.pnOrificeDiameter.Controls.Add(this.tbOrificeDiameter);
            this.tbOrificeDiameter.AccessibleName = "pe_pzOrfDiamEdit_1195cf";
            this.tbOrificeDiameter.Name = "tbOrificeDiameter";
            this.tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbOrificeDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbOrificeDiameter.Properties.EditFormat.FormatString = "";
            this.tbOrificeDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbOrificeDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOrificeDiameter.EnterMoveNextControl = true;
            this.tbOrificeDiameter.Size = new System.Drawing.Size(pnOrificeDiameter.Size.Width - 18, pnOrificeDiameter.Size.Height - 1);

            //
            // cbOrificeDiameter
            //

            this.pnOrificeDiameter.Controls.Add(this.cbOrificeDiameter);
            this.cbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_1195cf";
            this.cbOrificeDiameter.Name = "cbOrificeDiameter";
            this.cbOrificeDiameter.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.cbOrificeDiameter.FormattingEnabled = true;
            this.cbOrificeDiameter.Location = new System.Drawing.Point(0, 0);
            this.cbOrificeDiameter.Size = this.pnOrificeDiameter.Size;
            this.cbOrificeDiameter.Enabled = true;
            this.pnOrificeDiameter.ResumeLayout(false);

            //
            // lblOrificeDiameterUnit
            //
            
            this.lblOrificeDiameterUnit.AccessibleName   = "pe_pzOrfDiamUnit_1195cf";
            this.lblOrificeDiameterUnit.Anchor           = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrificeDiameterUnit.AutoSize         = true;
            this.lblOrificeDiameterUnit.ForeColor        = Color.Black;
            this.lblOrificeDiameterUnit.Name             = "lblOrificeDiameterUnit";
            this.lblOrificeDiameterUnit.Text             = "UOM";
            this.lblOrificeDiameterUnit.TextAlign        = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout3.Controls.Add(this.lblOrificeDiameterUnit, 4, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameterUnit, 1);

            //
            // lblOrificeDiameterInfo
            //
            
            this.lblOrificeDiameterInfo.Anchor           = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrificeDiameterInfo.AutoSize         = true;
            this.lblOrificeDiameterInfo.Name             = "lblOrificeDiameterInfo";
            this.lblOrificeDiameterInfo.Text             = "Expand to select a standard plate. \nEdit to enter custom bore.";
            this.layout3.Controls.Add(this.lblOrificeDiameterInfo, 5, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameterInfo, 4);

            this.std_GroupType8 = new GroupType8(
                this.lblOrificeDiameter,
                this.pnOrificeDiameter,
                this.cbOrificeDiameter,
                this.tbOrificeDiameter,
                this.lblOrificeDiameterUnit,
                this.lblOrificeDiameterInfo);

            //
            // lblOrificeMatl
            //
            
            this.lblOrificeMatl.Anchor      = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize    = true;
            this.lblOrificeMatl.ForeColor   = Color.Black;
            this.lblOrificeMatl.Name        = "lblOrificeMatl";
            this.lblOrificeMatl.Text        = "Material:";
            this.lblOrificeMatl.TextAlign   = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);

            //
            // cbOrificeMatl
            //
            
            this.cbOrificeMatl.AccessibleName        = "pe_pzOrfMatl_1195cf";
            this.cbOrificeMatl.Anchor                = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.cbOrificeMatl.DropDownStyle         = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled     = true;
            this.cbOrificeMatl.Name                  = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);

            this.std_GroupType7 = new GroupType7(this.lblOrificeMatl, this.cbOrificeMatl);

            //
            // lblCalibrationFactor
            //

            this.lblCalibrationFactor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCalibrationFactor.AutoSize = true;
            this.lblCalibrationFactor.Name = "lblCalibrationFactor";
            this.lblCalibrationFactor.Text = "Calibration Factor:";
            this.lblCalibrationFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout4.Controls.Add(this.lblCalibrationFactor, 0, 0);
            this.layout4.SetColumnSpan(this.lblCalibrationFactor, 2);

            //
            // tbCalibrationFactor
            //

            this.tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_1195cf";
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
            
            this.std_GroupType9 = new GroupType9(this.lblCalibrationFactor, this.tbCalibrationFactor);

        }
        /// <summary>
        /// This lets the owner show or hide the calibration factor group after construction,
        /// overriding the empty-layout rule.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            group4.Visible = visible;
        }

        
        /// <summary>
        /// The lists stay empty and the combo handlers stay detached until the Load event fires,
        /// because both are set up in Block1195CfLoad rather than here.
        /// </summary>
        public Block1195CF(PrimaryElementPageCtrl owner)
            : base(owner)
        {
            InitializeComponent();

            // A group whose layout received no controls is hidden. layout2 gets none in
            // InitializeComponent, so group2 starts hidden.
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

            // OnLoad is attached before Block1195CfLoad in ManualCtor, so it runs first on Load.
            Load += OnLoad;

            // ManualCtor subscribes to tbCalibrationFactor, so it has to run after
            // InitializeComponent has created that editor.
            ManualCtor();
        }

        private void ManualCtor()
        {
            this.Load += this.Block1195CfLoad;
            tbCalibrationFactor.TextChanged += CalibrationFactor_TextChanged;
        }

        private void CalibrationFactor_TextChanged(object sender, EventArgs e)
        {
            // Only the calibration factor editor is subscribed to this handler. A sender that is
            // not a TextEdit makes the cast yield null, and nothing happens.
            var c = sender as TextEdit;
            // IsEditorActive limits this to edits the user types. Text set from code does not mark
            // the application state incomplete.
            if (c != null && c.IsEditorActive)
            {
                SystemState.Instance.AppState.SetToIncomplete();
                c.CausesValidation = true;
                RequestManageState();
            }
        }


        /// <summary>
        /// This fills the lists and wires the combo handlers on Load, after the base OnLoad handler
        /// has run.
        /// </summary>
        private void Block1195CfLoad(object sender, EventArgs e)
        {
            //
            // lineSizes
            //

            lineSizes.Add(new LineSizeInfo(0.5, 15));
            // The order of these three entries is what both handlers rely on, since they switch on
            // the selected index and not on the entry values. Inserting an entry would shift every
            // later line size onto another plate list.
            lineSizes.Add(new LineSizeInfo(1, 25));
            lineSizes.Add(new LineSizeInfo(1.5, 40));

            //
            // orfSizes1
            //

            orfSizes1.Add(new LineSizeInfo(0.010, 0.25));
            // Within each plate list, entries are added in ascending order of both values, and the
            // combo shows them in list order.
            orfSizes1.Add(new LineSizeInfo(0.014, 0.36));
            orfSizes1.Add(new LineSizeInfo(0.020, 0.51));
            orfSizes1.Add(new LineSizeInfo(0.034, 0.86));
            orfSizes1.Add(new LineSizeInfo(0.066, 1.68));
            orfSizes1.Add(new LineSizeInfo(0.109, 2.77));
            orfSizes1.Add(new LineSizeInfo(0.160, 4.06));
            orfSizes1.Add(new LineSizeInfo(0.196, 4.98));
            orfSizes1.Add(new LineSizeInfo(0.260, 6.60));
            orfSizes1.Add(new LineSizeInfo(0.340, 8.64));
                    
            //
            // orfSizes2
            //

            orfSizes2.Add(new LineSizeInfo(0.150, 3.81));
            orfSizes2.Add(new LineSizeInfo(0.250, 6.35));
            orfSizes2.Add(new LineSizeInfo(0.345, 8.76));
            orfSizes2.Add(new LineSizeInfo(0.500, 12.70));
            orfSizes2.Add(new LineSizeInfo(0.630, 16.00));
            orfSizes2.Add(new LineSizeInfo(0.800, 20.32));
                    
            //
            // orfSizes3
            //

            orfSizes3.Add(new LineSizeInfo(0.295, 7.49));
            orfSizes3.Add(new LineSizeInfo(0.376, 9.55));
            orfSizes3.Add(new LineSizeInfo(0.512, 13.00));
            orfSizes3.Add(new LineSizeInfo(0.748, 19.00));
            orfSizes3.Add(new LineSizeInfo(1.022, 25.96));
            orfSizes3.Add(new LineSizeInfo(1.184, 30.07));

            // The combo binds to lineSizes and shows each entry's Text.
            std_GroupType2.cbLineSize.DataSource                             = lineSizes;
            std_GroupType2.cbLineSize.DisplayMember                          = "Text";
            std_GroupType2.lblLineSizeUnit.AccessibleName                    = "pe_pzLineSizeUnit_1195cf";

            // The tube diameter is shown but not editable. The temperature part of the group is
            // hidden.
            std_GroupType3.tbMTDiameter.Enabled                              = false;
            std_GroupType3.lblMTAt.Visible                                   = false;
            std_GroupType3.tbMTTemp.Visible                                  = false;
            std_GroupType3.lblMTTemp.Visible                                 = false;

            // With the hint also hidden, the third row of group1 shows only the tube material.
            std_GroupType5.lblBest.Visible                                  = false;

            std_GroupType9.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";

            SetTabIndex();

            //
            // errorProvider
            //

            errorProvider.Icon = Icon.FromHandle(Properties.Resources.Error.GetHicon());
            // The error icon sits to the left of the orifice combo, with 2 pixels of padding, and
            // does not blink.
            errorProvider.SetIconAlignment(std_GroupType8.cbOrificeDiameter, ErrorIconAlignment.MiddleLeft);
            errorProvider.SetIconPadding(std_GroupType8.cbOrificeDiameter, 2);
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;

            //
            // handlers
            //
            
            std_GroupType2.cbLineSize.SelectedIndexChanged                  += OnCbLineSizeOnSelectedIndexChanged;
            // The handlers are attached last, after cbLineSize got its DataSource above. Any
            // selection change that binding causes therefore reaches no handler and leaves the
            // stored orifice diameter untouched.
            std_GroupType8.tbOrificeDiameter.TextChanged                    += OnTbOrificeDiameterOnTextChanged;
        }

        private void OnTbOrificeDiameterOnTextChanged(object sender, EventArgs e)
        {
            // DisplayMember is set before DataSource so the items show their Text from the moment
            // they are bound.
            cbOrificeDiameter.DisplayMember = "Text";
            
            // The material combo is enabled only when the user is typing, not when
            // UpdatePresentation fills the text.
            if (((TextEdit)sender).Focused)
            {
                cbOrificeMatl.Enabled = true;
            }

            // The orifice list follows the line size here as well, because typing a custom bore
            // can happen before any line size event has set the list.
            switch (std_GroupType2.cbLineSize.SelectedIndex)
            {
                // For example, with the second line size selected, the six plates of orfSizes2,
                // from 0.150 up to 0.800, are bound. An index of -1 or above 2 keeps whatever list
                // is already bound.
                case 0:
                    cbOrificeDiameter.DataSource = orfSizes1;
                    break;
                case 1:
                    cbOrificeDiameter.DataSource = orfSizes2;
                    break;
                case 2:
                    cbOrificeDiameter.DataSource = orfSizes3;
                    break;
            }
        }

        private void OnCbLineSizeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a change the user makes in the focused combo resets the orifice selection.
            // Changes made while uiIgnore is set, or made from code, leave the saved state alone.
            if (((ComboBox) sender).Focused && !uiIgnore)
            {
                // The error left by the previous bore is removed first, since that bore is about
                // to be discarded.
                errorProvider.SetError(std_GroupType8.cbOrificeDiameter, "");
                
                std_GroupType8.cbOrificeDiameter.DisplayMember = "Text";
                // The case numbers follow the order of lineSizes: 0 is the first entry, 1 the
                // second, 2 the third. Any other index, including -1, leaves the current orifice
                // list in place.
                switch (std_GroupType2.cbLineSize.SelectedIndex)
                {
                    case 0:
                        std_GroupType8.cbOrificeDiameter.DataSource = orfSizes1;
                        break;
                    case 1:
                        std_GroupType8.cbOrificeDiameter.DataSource = orfSizes2;
                        break;
                    case 2:
                        std_GroupType8.cbOrificeDiameter.DataSource = orfSizes3;
                        break;
                }

                // A new line size voids the previous bore. Next and the orifice material stay
                // disabled until a bore passes validation again.
                page.Owner.State.PrimaryElement.NullableUserOrificeDiameter = null;
                page.nextBtn.Enabled        = false;
                std_GroupType7.cbOrificeMatl.Enabled   = false;

                // Assigning a DataSource selects its first item, so the selection is cleared
                // afterwards to make the user pick a plate.
                std_GroupType8.cbOrificeDiameter.SelectedIndex = -1;
                // The stored name is the selected entry's display text, because DisplayMember is
                // Text and the line size combo is a DropDownList.
                page.Owner.State.PrimaryElement.LineSizeName = cbLineSize.Text;
            }
        }

        /// <summary>
        /// Adds the calibration factor editor and its label, passed as a pair, to the base field
        /// checks.
        /// </summary>
        internal override void ValidateFields()
        {
            base.ValidateFields();
            // The last argument, false, means no message box is shown for the calibration factor
            // during field validation.
            ValidateCalibrationFactor(std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
        }

        /// <summary>
        /// Returns false at once for a null combo and leaves the error icon and the Next button as
        /// they were. For any other combo the outcome sets both. For example, text "0.25" parses
        /// and passes the limit, so it is stored as UserOrificeDiameter, becomes "0.2500", clears
        /// the icon and enables Next. Text "-0.1" yields the ErrMessage2 text built from -0.1, the
        /// current length unit, "Orifice Diameter" and 0, and Next is disabled.
        /// </summary>
        public override bool ValidateOrificeDiameterCombo(System.Windows.Forms.ComboBox cb, bool isShowMsgbox)
        {
            bool isValid = true;
            string message = string.Empty;
            double diameter = 0.0;
            double lowLimit = 0.0;
            if (cb == null) { return false; }
            if (string.IsNullOrEmpty(cb.Text))
            {
                message = Properties.Resources.NumericFieldBlank;
                isValid = false;
            }
            if (isValid)
            {
                isValid = double.TryParse(std_GroupType8.cbOrificeDiameter.Text, out diameter);
            }
            if (!isValid)
            {
                message = string.Format(Properties.Resources.InvalidCaracters, new object[0]);
            }
            else
            {
                // Zero and negative bores are rejected, because lowLimit is 0.
                if (diameter <= lowLimit)
                {
                    message = string.Format(Properties.Resources.ErrMessage2, new object[]
                    {
                        diameter,
                        Units.GetCurrentUnit("Length").ShortName,
                        "Orifice Diameter",
                        lowLimit
                    });
                    if (isShowMsgbox)
                    {
                        MessageBox.Show(message,
                            Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    isValid = false;
                }
                else
                {
                    // Only a bore above the limit reaches the shared state, so a rejected value
                    // leaves the stored diameter unchanged.
                    this.page.Owner.State.PrimaryElement.UserOrificeDiameter = double.Parse(std_GroupType8.cbOrificeDiameter.Text);
                }
                // The combo text is rewritten in F4 even when the value is rejected. For example,
                // "0.5" becomes "0.5000".
                std_GroupType8.cbOrificeDiameter.Text = diameter.ToString("F4");
            }
            // An empty message clears the icon beside the combo.
            errorProvider.SetError(cb, message);
            // The Next button always mirrors the result of this check.
            this.page.nextBtn.Enabled = isValid;
            return isValid;
        }
        /// <summary>
        /// Null is passed for a limit that does not apply, and the lower bound is zero passed
        /// through Units.ConvertFromInt for Length. The result is that of the last
        /// ValidateTextEditWithLimits call made. In the two-step path, a failed first check returns
        /// false without making the second call.
        /// </summary>
        public override bool ValidateOrificeDiameter(TextEdit te, ValidationMode vm, bool showMessage)
        {
            bool isValid = true;
            PrimaryElement primaryElement = this.page.Owner.State.PrimaryElement;
            double lowerBound = (double)Units.ConvertFromInt("Length", 0d);
            // The caption drops the trailing colon, so "Orifice Size:" appears as "Orifice Size"
            // in messages.
            string caption = this.std_GroupType8.lblOrificeDiameter.Text.TrimEnd(new char[] { ':' });
            // The meter tube diameter is used as an upper bound only while its own field has no
            // error text. Otherwise only the lower bound applies.
            if (std_GroupType3 != null && this.std_GroupType3.tbMTDiameter.ErrorText == string.Empty)
            {
                // The first check applies only the upper bound. The second check adds the lower
                // bound, so an oversize bore is reported against the tube diameter first.
                isValid = this.ValidateTextEditWithLimits(te, caption, Units.GetCurrentUnit("Length").ShortName, null, new double?(primaryElement.UserTubeDiameter), showMessage);
                if (isValid)
                {
                    isValid = this.ValidateTextEditWithLimits(te, caption, Units.GetCurrentUnit("Length").ShortName, new double?(lowerBound), new double?(primaryElement.UserTubeDiameter), showMessage);
                }
            }
            else
            {
                isValid = this.ValidateTextEditWithLimits(te, caption, Units.GetCurrentUnit("Length").ShortName, new double?(lowerBound), null, showMessage);
            }
            return isValid;
        }

        /// <summary>
        /// The groups are taken out of the Tab sequence, so focus moves straight among the editors
        /// in the order line size, tube material, orifice bore, orifice material and calibration
        /// factor. The tube diameter and temperature editors, which the Load handler disables or
        /// hides, are taken out as well.
        /// </summary>
        private void SetTabIndex()
        {
            //
            // group
            //

            group0.TabIndex             = 0;
            group0.TabStop              = false;
            group3.TabIndex             = 0;
            group3.TabStop              = false;
            group4.TabIndex             = 0;
            group4.TabStop              = false;

            //
            // DisabledControl
            //
            
            tbMTDiameter.TabStop        = false;
            tbMTTemp.TabStop            = false;
            // The orifice combo is skipped by Tab, so tabbing reaches the bore text box directly.
            cbOrificeDiameter.TabStop   = false;

            //
            // others
            //

            cbLineSize.TabIndex         = 1;
            cbMTMatl.TabIndex           = 2;
            tbOrificeDiameter.TabIndex  = 3;
            cbOrificeMatl.TabIndex      = 4;
            tbCalibrationFactor.TabIndex = 5;
        }

        /// <summary>
        /// Restores the defaults after the base reset. The cast on SelectedItem assumes the tube
        /// material combo holds string items. FindString picks the first entry whose text starts
        /// with "316", ignoring case.
        /// </summary>
        public override void ResetBlock()
        {
            base.ResetBlock();
            // FindString returns -1 when no entry starts with "316", which clears the selection.
            // SelectedItem is then null and an empty name is stored.
            std_GroupType5.cbMTMatl.SelectedIndex = std_GroupType5.cbMTMatl.FindString("316");
            page.Owner.State.PrimaryElement.TubeMaterialName          = (string)std_GroupType5.cbMTMatl.SelectedItem ?? "";
            page.Owner.State.PrimaryElement.NullableUserOrificeDiameter     = null;
            // Both orifice editors are emptied, the stored bore is cleared and the icon is
            // removed, so no earlier bore or error is left showing.
            std_GroupType8.cbOrificeDiameter.Text                           = "";
            std_GroupType8.tbOrificeDiameter.Text                           = "";
            errorProvider.SetError(std_GroupType8.cbOrificeDiameter, "");
            // The calibration factor is cleared on SystemState.Instance.PrimaryElement, not on
            // page.Owner.State like the other values here.
            SystemState.Instance.PrimaryElement.NullableCalibrationFactor = null;
        }

        /// <summary>
        /// Runs base.UpdatePresentation inside the uiIgnore guard, then copies a nonzero stored
        /// bore into the bore text box. For example, a stored 0.25 is shown as "0.2500".
        /// </summary>
        public override void UpdatePresentation()
        {
            // Block handlers that check uiIgnore skip their work while the base refreshes the
            // controls, so restoring a saved line size does not wipe the stored orifice diameter.
            uiIgnore = true;
            base.UpdatePresentation();
            // A stored diameter of 0 means no user bore, so the text box is left as it is.
            if (page.Owner.State.PrimaryElement.UserOrificeDiameter!=0)
            {
                // The cast to float rounds to single precision before formatting to four places.
                std_GroupType8.tbOrificeDiameter.Text = string.Format("{0:F4}",
                                                            (float)page.Owner.State.PrimaryElement.UserOrificeDiameter);
            }
            uiIgnore = false;
        }
        /// <summary>
        /// This override is left empty. Text changes in the calibration factor are handled by
        /// CalibrationFactor_TextChanged instead.
        /// </summary>
        protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
        {
        }
    }
}
