/*
 * Builds the input block for a nozzle whose discharge coefficient is entered as one constant
 * value. It is a 2x2 grid of group boxes holding the pipe, meter tube, orifice and Cd editors, and
 * each set of controls is handed to a shared GroupType helper. The constructor lays out the
 * controls, hides empty groups, then creates a NozzleCdPresenter on the SystemState primary
 * element and calls Init before any Load handler can run. On Load the Cd editor is rebound to
 * NullableFlowCoefficient on page.PEBS and the user-edit handlers are attached. UpdatePresentation
 * and ResetBlock read the orifice diameter label and the meter tube material visibility from the
 * presenter, and validation checks the Cd value against the presenter's limits.
 */
using DevExpress.XtraEditors;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.FlowPages.PEBlocks;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Page block for a nozzle with a constant discharge coefficient. It reuses the shared
    /// GroupType editors and checks the coefficient against presenter-provided low and high limits.
    /// </summary>
    public class BlockConstantCdNozzle : BlockBase
    {
        // Microsoft Designer dont's
        private System.Windows.Forms.GroupBox group0;
        /// <summary>
        /// group0 holds layout0, a 2x2 grid with 60/40 percent columns: group1 at column 0 row 0,
        /// group3 at column 0 row 1, group2 at column 1 row 0 and group4 at column 1 row 1.
        /// </summary>
        private System.Windows.Forms.GroupBox group1;
        private System.Windows.Forms.GroupBox group3;
        private System.Windows.Forms.GroupBox group2;
        private System.Windows.Forms.GroupBox group4;
        /// <summary>
        /// layout1 and layout3 split their width into ten columns (15, eight of 10, then 5
        /// percent), and layout2 and layout4 into five (10, then four of 22.5 percent), each with
        /// three equal rows.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel layout0;
        private System.Windows.Forms.TableLayoutPanel layout1;
        private System.Windows.Forms.TableLayoutPanel layout2;
        private System.Windows.Forms.TableLayoutPanel layout3;
        private System.Windows.Forms.TableLayoutPanel layout4;

        /// <summary>
        /// Nominal pipe size and schedule pickers, which sit in layout1 row 0 and are passed to
        /// GroupType1.
        /// </summary>
        private // GroupType1
        System.Windows.Forms.Label lblNPS;
        private System.Windows.Forms.ComboBox cbNPS;
        private System.Windows.Forms.Label lblPS;
        private System.Windows.Forms.ComboBox cbPS;

        /// <summary>
        /// Although they are named for GroupType3, these controls sit in layout1 row 1, inside
        /// group1, not in group3.
        /// </summary>
        private // GroupType3
        System.Windows.Forms.Label lblMTDiameter;
        /// <summary>
        /// The display format "F4" shows four decimals, so an entered 2.5 shows as 2.5000. The
        /// temperature editors use "F2", so 2.5 shows as 2.50.
        /// </summary>
        private EATextEdit tbMTDiameter;
        private System.Windows.Forms.Label lblMTDiameterUnit;
        private System.Windows.Forms.Label lblMTAt;
        private EATextEdit tbMTTemp;
        private System.Windows.Forms.Label lblMTTemp;

        /// <summary>
        /// Also placed in layout1, on row 2. lblBest fills four columns beside the material combo.
        /// </summary>
        private // GroupType5
        System.Windows.Forms.Label lblMTMatl;
        private System.Windows.Forms.ComboBox cbMTMatl;
        private System.Windows.Forms.Label lblBest;

        /// <summary>
        /// Orifice diameter and temperature fill row 0 of layout3, which is group3.
        /// </summary>
        private // GroupType10
        System.Windows.Forms.Label lblOrificeDiameter;
        private EATextEdit tbOrificeDiameter;
        private System.Windows.Forms.Label lblOrificeDiameterUnit;
        private System.Windows.Forms.Label lblOrificeAt;
        private EATextEdit tbOrificeTemp;
        private System.Windows.Forms.Label lblOrificeTemp;

        /// <summary>
        /// The orifice material combo is on layout3 row 1. Its SelectedIndexChanged is routed to
        /// the OrificeMaterialChanged override on Load.
        /// </summary>
        private // GroupType7
        System.Windows.Forms.Label lblOrificeMatl;
        private System.Windows.Forms.ComboBox cbOrificeMatl;

        /// <summary>
        /// The only editor in layout4. It is relabelled and rebound for the Cd value on Load.
        /// </summary>
        private // GroupType9
        System.Windows.Forms.Label lblCalibrationFactor;
        private EATextEdit tbCalibrationFactor;

        #region "MS Designer"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.lblMTDiameter = new System.Windows.Forms.Label();
            this.tbMTDiameter = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblMTDiameterUnit = new System.Windows.Forms.Label();
            this.lblMTAt = new System.Windows.Forms.Label();
            this.tbMTTemp = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblMTTemp = new System.Windows.Forms.Label();
            this.lblMTMatl = new System.Windows.Forms.Label();
            this.cbMTMatl = new System.Windows.Forms.ComboBox();
            this.lblBest = new System.Windows.Forms.Label();
            this.lblOrificeDiameter = new System.Windows.Forms.Label();
            this.tbOrificeDiameter = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblOrificeDiameterUnit = new System.Windows.Forms.Label();
            this.lblOrificeAt = new System.Windows.Forms.Label();
            this.tbOrificeTemp = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblOrificeTemp = new System.Windows.Forms.Label();
            this.lblOrificeMatl = new System.Windows.Forms.Label();
            this.cbOrificeMatl = new System.Windows.Forms.ComboBox();
            this.lblCalibrationFactor = new System.Windows.Forms.Label();
            this.tbCalibrationFactor = new Velledex.EA.WinUIControls.EATextEdit();
            // 
            // group0
            // 
            this.group0.Controls.Add(this.layout0);
            this.group0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new System.Drawing.Size(804, 252);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";
            // 
            // layout0
            // 
            this.layout0.ColumnCount = 2;
            this.layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.layout0.Controls.Add(this.group1, 0, 0);
            this.layout0.Controls.Add(this.group3, 0, 1);
            this.layout0.Controls.Add(this.group2, 1, 0);
            this.layout0.Controls.Add(this.group4, 1, 1);
            this.layout0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout0.Location = new System.Drawing.Point(3, 17);
            this.layout0.Name = "layout0";
            this.layout0.RowCount = 2;
            this.layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout0.Size = new System.Drawing.Size(798, 232);
            // 
            // group1
            // 
            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(512, 110);
            this.group1.TabStop = false;
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(274, 110);
            this.group2.TabStop = false;
            // 
            // group3
            // 
            this.group3.Controls.Add(this.layout3);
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
            this.layout1.ColumnCount = 10;
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.layout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout1.Location = new System.Drawing.Point(3, 17);
            this.layout1.Name = "layout1";
            this.layout1.RowCount = 3;
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.Size = new System.Drawing.Size(506, 90);
            // 
            // layout2
            // 
            this.layout2.ColumnCount = 5;
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout2.Location = new System.Drawing.Point(3, 17);
            this.layout2.Name = "layout2";
            this.layout2.RowCount = 3;
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.Size = new System.Drawing.Size(506, 90);
            // 
            // layout3
            // 
            this.layout3.ColumnCount = 10;
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.layout3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout3.Location = new System.Drawing.Point(3, 17);
            this.layout3.Name = "layout3";
            this.layout3.RowCount = 3;
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.Size = new System.Drawing.Size(506, 90);
            // 
            // layout4
            // 
            this.layout4.ColumnCount = 5;
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout4.Location = new System.Drawing.Point(3, 17);
            this.layout4.Name = "layout4";
            this.layout4.RowCount = 3;
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.Size = new System.Drawing.Size(506, 90);
            // 
            // BlockConstantCdNozzle
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);

            // GroupType1
            // lblNPS
            lblNPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblNPS.AutoSize = true;
            lblNPS.ForeColor = System.Drawing.Color.Black;
            lblNPS.Name = "lblNPS";
            lblNPS.Text = "Nominal pipe size:";
            layout1.Controls.Add(lblNPS, 0, 0);
            layout1.SetColumnSpan(lblNPS, 2);
            // cbNPS
            cbNPS.AccessibleName = "pe_pzNomPipeSize_noz_const";
            cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbNPS.FormattingEnabled = true;
            cbNPS.Name = "cbNPS";
            cbNPS.SelectedIndex = -1;
            layout1.Controls.Add(cbNPS, 2, 0);
            layout1.SetColumnSpan(cbNPS, 2);
            // lblPS
            lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblPS.AutoSize = true;
            lblPS.ForeColor = System.Drawing.Color.Black;
            lblPS.Name = "lblPS";
            lblPS.Text = "Pipe schedule:";
            layout1.Controls.Add(lblPS, 4, 0);
            layout1.SetColumnSpan(lblPS, 2);
            // cbPS
            cbPS.AccessibleName = "pe_pzPipeSchedule_noz_const";
            cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPS.FormattingEnabled = true;
            cbPS.Name = "cbPS";
            cbPS.SelectedIndex = -1;
            layout1.Controls.Add(cbPS, 6, 0);
            layout1.SetColumnSpan(cbPS, 2);
            std_GroupType1 = new GroupType1(lblNPS, cbNPS, lblPS, cbPS);

            // GroupType3
            // lblMTDiameter
            lblMTDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMTDiameter.AutoSize = true;
            lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            lblMTDiameter.Name = "lblMTDiameter";
            lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout1.Controls.Add(lblMTDiameter, 0, 1);
            layout1.SetColumnSpan(lblMTDiameter, 2);
            // tbMTDiameter
            tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_noz_const";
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
            // lblMTDiameterUnit
            lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_noz_const";
            lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMTDiameterUnit.AutoSize = true;
            lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            lblMTDiameterUnit.Text = "UOM";
            lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layout1.Controls.Add(lblMTDiameterUnit, 4, 1);
            layout1.SetColumnSpan(lblMTDiameterUnit, 1);
            // lblMTAt
            lblMTAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMTAt.AutoSize = true;
            lblMTAt.ForeColor = System.Drawing.Color.Black;
            lblMTAt.Name = "lblMTAt";
            lblMTAt.Text = "at";
            lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout1.Controls.Add(lblMTAt, 5, 1);
            layout1.SetColumnSpan(lblMTAt, 1);
            // tbMTTemp
            tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_noz_const";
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
            // lblMTTemp
            lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_noz_const";
            lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMTTemp.AutoSize = true;
            lblMTTemp.ForeColor = System.Drawing.Color.Black;
            lblMTTemp.Name = "lblMTTemp";
            lblMTTemp.Text = "UOM";
            layout1.Controls.Add(lblMTTemp, 8, 1);
            layout1.SetColumnSpan(lblMTTemp, 1);
            std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);

            // GroupType5
            // lblMTMatl
            lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblMTMatl.AutoSize = true;
            lblMTMatl.Name = "lblMTMatl";
            lblMTMatl.Text = "Meter tube material:";
            lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout1.Controls.Add(lblMTMatl, 0, 2);
            layout1.SetColumnSpan(lblMTMatl, 2);
            // cbMTMatl
            cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_noz_const";
            cbMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMTMatl.FormattingEnabled = true;
            cbMTMatl.Name = "cbMTMatl";
            layout1.Controls.Add(cbMTMatl, 2, 2);
            layout1.SetColumnSpan(cbMTMatl, 3);
            // lblBest
            lblBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblBest.AutoSize = false;
            lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
            lblBest.Name = "lblBest";
            lblBest.Text = "For best results enter actual pipe/meter tube ID";
            layout1.Controls.Add(lblBest, 6, 2);
            layout1.SetColumnSpan(lblBest, 4);
            std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);

            // GroupType10
            // lblOrificeDiameter
            lblOrificeDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblOrificeDiameter.AutoSize = true;
            lblOrificeDiameter.Name = "lblOrificeDiameter";
            lblOrificeDiameter.Text = "Orifice diameter:";
            lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout3.Controls.Add(lblOrificeDiameter, 0, 0);
            layout3.SetColumnSpan(lblOrificeDiameter, 2);
            // tbOrificeDiameter
            tbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_noz_const";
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
            // lblOrificeDiameterUnit
            lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_noz_const";
            lblOrificeDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblOrificeDiameterUnit.AutoSize = true;
            lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
            lblOrificeDiameterUnit.Text = "UOM";
            lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layout3.Controls.Add(lblOrificeDiameterUnit, 4, 0);
            layout3.SetColumnSpan(lblOrificeDiameterUnit, 1);
            // lblOrificeAt
            lblOrificeAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblOrificeAt.AutoSize = true;
            lblOrificeAt.Name = "lblOrificeAt";
            lblOrificeAt.Text = "at";
            lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout3.Controls.Add(lblOrificeAt, 5, 0);
            layout3.SetColumnSpan(lblOrificeAt, 1);
            // tbOrificeTemp
            tbOrificeTemp.AccessibleName = "pe_pzOrfTemp_noz_const";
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
            // lblOrificeTempUnit
            lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_noz_const";
            lblOrificeTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblOrificeTemp.AutoSize = true;
            lblOrificeTemp.Name = "lblOrificeTemp";
            lblOrificeTemp.Text = "UOM";
            lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            layout3.Controls.Add(lblOrificeTemp, 8, 0);
            layout3.SetColumnSpan(lblOrificeTemp, 1);
            std_GroupType10 = new GroupType10(lblOrificeDiameter, tbOrificeDiameter, lblOrificeDiameterUnit, lblOrificeAt, tbOrificeTemp, lblOrificeTemp);

            // GroupType7
            // lblOrificeMatl
            lblOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblOrificeMatl.AutoSize = true;
            lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            lblOrificeMatl.Name = "lblOrificeMatl";
            lblOrificeMatl.Text = "Material:";
            lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout3.Controls.Add(lblOrificeMatl, 0, 1);
            layout3.SetColumnSpan(lblOrificeMatl, 2);
            // cbOrificeMatl
            cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_noz_const";
            cbOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbOrificeMatl.FormattingEnabled = true;
            cbOrificeMatl.Name = "cbOrificeMatl";
            layout3.Controls.Add(cbOrificeMatl, 2, 1);
            layout3.SetColumnSpan(cbOrificeMatl, 3);
            std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);

            // GroupType9
            // lblCalibrationFactor
            lblCalibrationFactor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblCalibrationFactor.AutoSize = true;
            lblCalibrationFactor.Name = "lblCalibrationFactor";
            lblCalibrationFactor.Text = "Calibration Factor:";
            lblCalibrationFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout4.Controls.Add(lblCalibrationFactor, 0, 0);
            layout4.SetColumnSpan(lblCalibrationFactor, 2);
            // tbCalibrationFactor
            tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_noz_const";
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
        #endregion "MS Designer"

        /// <summary>
        /// Toggles the group holding the Cd value editor. Callers can undo the visibility chosen by
        /// the constructor's empty-layout check in either direction.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            group4.Visible = visible;
        }

        public BlockConstantCdNozzle(PrimaryElementPageCtrl owner)
            : base(owner)
        {
            // Must run first: the Count checks below and every handler in ManualCtor use the
            // fields it creates.
            InitializeComponent();

            // Hides any group whose layout received no controls in InitializeComponent. As built,
            // layout2 gets none, so group2 starts hidden.
            if (layout1.Controls.Count == 0) group1.Visible = false;
            if (layout2.Controls.Count == 0) group2.Visible = false;
            if (layout3.Controls.Count == 0) group3.Visible = false;
            if (layout4.Controls.Count == 0) group4.Visible = false;

            // Two Load handlers are attached, this one and the one in ManualCtor. Both run in the
            // order they were added.
            Load += OnLoad;

            // Runs last, so OnLoad is attached before BlockConstantCdNozzleOnLoad and runs before
            // it.
            ManualCtor();
        }

        /// <summary>
        /// Assigned in ManualCtor and kept for the block's lifetime. ResetBlock re-runs Init on
        /// this same instance rather than replacing it.
        /// </summary>
        private NozzleCdPresenter presenter;

        private void ManualCtor()
        {
            // The presenter is bound to the shared SystemState primary element and initialised
            // before the block is loaded.
            presenter = new NozzleCdPresenter(this, SystemState.Instance.PrimaryElement);
            presenter.Init();

            Load += BlockConstantCdNozzleOnLoad;
        }

        private void BlockConstantCdNozzleOnLoad(object sender, EventArgs e)
        {
            // The shared calibration factor field is relabelled here and again in
            // UpdatePresentation. Validation messages take their name from this label text.
            lblCalibrationFactor.Text = "Constant Cd Value:";

            // Clears whatever binding was set earlier before binding EditValue to
            // NullableFlowCoefficient. Adding a second binding for the same property throws.
            std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
            std_GroupType9.tbCalibrationFactor.DataBindings.Add("EditValue", page.PEBS, "NullableFlowCoefficient", true);
            // Subscribed inside the Load handler, so editing events are only handled once the
            // block has loaded and the binding above is in place.
            tbCalibrationFactor.TextChanged += CalibrationFactor_TextChanged;

            // Attaching here routes the combo through the override below, where its focus check
            // filters out programmatic changes.
            cbOrificeMatl.SelectedIndexChanged += OrificeMaterialChanged;

            // Runs after the bindings and handlers are set. TabIndex only orders controls among
            // siblings in the same container.
            SetTabIndex();
        }

        private void CalibrationFactor_TextChanged(object sender, EventArgs e)
        {
            // The cast yields null for any sender that is not a TextEdit, and that case is
            // skipped.
            var tb = sender as DevExpress.XtraEditors.TextEdit;
            // Only keystrokes in an active editor mark the state incomplete. Text set by binding
            // or by presenter updates leaves the application state as it is.
            if (tb != null && tb.IsEditorActive)
            {
                SystemState.Instance.AppState.SetToIncomplete();
                // With CausesValidation on, leaving the editor raises the WinForms validation
                // events for the typed value.
                tb.CausesValidation = true;
                RequestManageState();
            }
        }

        private void SetTabIndex()
        {
            // Tab order alternates between the pipe column and the meter tube column, then moves
            // to the orifice and Cd fields. The group boxes themselves take no tab stop.
            group0.TabIndex = 0;
            group0.TabStop = false;
            group3.TabIndex = 0;
            group3.TabStop = false;

            // All of these except the orifice and Cd fields share layout1, so their numbers order
            // them directly. tbOrificeDiameter and the later fields sit in other panels, where the
            // container order decides first.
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

        public override void ResetBlock()
        {
            // The base reset runs before the presenter is re-initialised, so presenter values read
            // afterwards reflect Init.
            base.ResetBlock();
            if (presenter != null)
            {
                presenter.Init();
            }

            // Always calls presenter members, even when presenter is null after the guard above.
            lblOrificeDiameter.Text = presenter.NameElementDiameter;
            // Chained assignment gives both the combo and its label the same value: if
            // PipeMaterialVisible is false, both are hidden.
            cbMTMatl.Visible = lblMTMatl.Visible = presenter.PipeMaterialVisible;
        }

        public override void UpdatePresentation()
        {
            base.UpdatePresentation();

            // Update runs before the label and visibility are read, so both reflect the refreshed
            // presenter.
            presenter.Update();

            // Written after base.UpdatePresentation, so this text is the one left on the label
            // when the method returns.
            lblCalibrationFactor.Text = "Constant Cd Value:";

            lblOrificeDiameter.Text = presenter.NameElementDiameter;
            cbMTMatl.Visible = lblMTMatl.Visible = presenter.PipeMaterialVisible;
        }

        internal override void ValidateFields()
        {
            // Base field checks run first, then the three checks specific to this block.
            base.ValidateFields();
            // OnlyErrorsCheck with showMessage false re-checks the fields without popping up
            // dialogs.
            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
            ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
            // Dispatches to the override below, so the Cd value is checked against the presenter
            // limits.
            ValidateCalibrationFactor(std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
        }

        protected override void OrificeMaterialChanged(object sender, EventArgs e)
        {
            if (cbOrificeMatl.Focused && cbOrificeMatl.SelectedIndex > -1)
            {
                // Runs only when the user picked an item in the combo box. Programmatic changes,
                // such as data binding or presenter refreshes, leave focus elsewhere or the index
                // at -1, so they never reach the presenter.
                base.OrificeMaterialChanged(sender, e);
                // The presenter is notified only after the base handler has processed the
                // selection.
                presenter.OrificeMaterialChanged();
            }
        }

        public override bool ValidateMeterTubeDiameterWarnings(DevExpress.XtraEditors.TextEdit te, ValidationMode vm)
        {
            // This nozzle type uses the base block's shared meter tube warning check as it stands.
            return ValidateMeterTubeDiameterWarningsBase(te, vm);
        }

        public override bool ValidateOrificeDiameterWarnings(DevExpress.XtraEditors.TextEdit te, ValidationMode vm)
        {
            // The orifice diameter warning check is likewise the base block's shared one.
            return ValidateOrificeDiameterWarningsBase(te, vm);
        }

        public override bool ValidateMeterTubeTemperature(DevExpress.XtraEditors.TextEdit te, String teName, Boolean showMessage)
        {
            // Use reference temperature for meter tube temperature.
            if (te.Equals(tbOrificeTemp))
            {
                // Orifice temperature messages name the presenter's reference temperature, not the
                // meter tube temperature.
                teName = presenter.ReferenceTempName;
            }

            // For any editor other than tbOrificeTemp, teName reaches the base check unchanged.
            return base.ValidateMeterTubeTemperature(te, teName, showMessage);
        }

        /// <summary>
        /// The name is read from the label at call time, so a check run before Load relabels the
        /// field reports "Calibration Factor".
        /// </summary>
        public override bool ValidateCalibrationFactor(DevExpress.XtraEditors.TextEdit te, Label lbl, bool showMessage)
        {
            // Constant calibration factor minimum is Low Cd limit and maximum is High Cd limit
            var name = lbl.Text.TrimEnd(':');
            // The accepted range is exactly presenter.LowConstantCdLimit to
            // presenter.HighConstantCdLimit. The field name shown in messages is the label text
            // without its trailing colon, for example "Constant Cd Value".
            return ValidateTextEdit(te, name, string.Empty, presenter.LowConstantCdLimit, presenter.HighConstantCdLimit, showMessage, false);
        }

        // Do nothing
        protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
        {
        }
    }
}
