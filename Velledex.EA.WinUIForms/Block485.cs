/*
 * Builds a DevExpress/WinForms input block for pipe size, pipe schedule, meter tube diameter,
 * temperature and material, sensor size, orifice material and a read-only K value.
 * InitializeComponent creates the controls, places them in nested table layouts and wraps groups
 * of them in std_GroupType objects that the handlers reach them through. The constructor hides
 * groups whose layouts stayed empty, subscribes OnLoad, then calls ManualCtor to wire
 * Block485_Load and the change handlers. Edits to the diameter, temperature, materials, schedule
 * or sensor size all lead to VariablesChanged. When the inputs are filled, VariablesChanged
 * computes the K value and corrected beta and then calls ManageState.
 */
namespace Velledex.EA.WinUIForms
{
	#region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Velledex.Common.ReferenceEquations;

    using DevExpress.XtraEditors.Controls;

    using Velledex.EA.Utils;
    using Velledex.EA.WinUIControls;
	using Velledex.EA.WinUIForms.Properties;

	#endregion Using Directives


    /// <summary>
    /// DefaultBlock
    /// </summary>
    public class Block485 : BlockBase
    {
        #region Controls

        /// <summary>
        /// group0 holds layout0, which places group1 to group4 in a 2×2 grid with a 60% left column
        /// and a 40% right column. Declaration order is not grid order: group3 is bottom-left and
        /// group2 is top-right.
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
        /// The labels, combos and text edits below are also passed into std_GroupType wrappers, so
        /// the fields and the wrappers refer to the same control instances.
        /// </summary>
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
        private Label lblSensorSize;
        private ComboBox cbSensorSize;
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;
        private Label lblCalibrationFactor;
        private EATextEdit tbCalibrationFactor;
        #endregion

        /// <summary>
        /// Each std_GroupType wrapper is built only after its controls have been created and
        /// configured. layout1 and layout3 have ten columns totalling 100% (15 + 8×10 + 5), and
        /// layout2 and layout4 have five (10 + 4×22.5). For example, lblNPS at column 0 spanning
        /// two columns takes 25% of layout1's width.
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
            this.lblSensorSize = new System.Windows.Forms.Label();
            this.cbSensorSize = new System.Windows.Forms.ComboBox();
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
            // Block485
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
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
            this.layout1.Controls.Add(this.lblNPS, 0, 0);
            this.layout1.SetColumnSpan(this.lblNPS, 2);
            // 
            // cbNPS
            // 
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_485";
            this.cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbNPS, 2, 0);
            this.layout1.SetColumnSpan(this.cbNPS, 2);
            // 
            // lblPS
            // 
            this.lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";
            this.layout1.Controls.Add(this.lblPS, 4, 0);
            this.layout1.SetColumnSpan(this.lblPS, 2);
            // 
            // cbPS
            // 
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_485";
            this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbPS, 6, 0);
            this.layout1.SetColumnSpan(this.cbPS, 2);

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
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);
            // 
            // tbMTDiameter
            // 
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_485";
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
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_485";
            this.lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);
            // 
            // lblMTAt
            // 
            this.lblMTAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = System.Drawing.Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);
            // 
            // tbMTTemp
            // 
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_485";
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
            // lblMTTemp
            // 
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_485";
            this.lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);

            std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);

            // 
            // lblMTMatl
            // 
            this.lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);
            // 
            // cbMTMatl
            // 
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_485";
            this.cbMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);
            // 
            // lblBest
            // 
            this.lblBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);

            std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);

            // 
            // lblSensorSize
            // 
            this.lblSensorSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSensorSize.AutoSize = true;
            this.lblSensorSize.Name = "lblSensorSize";
            this.lblSensorSize.Text = "Sensor size:";
            this.layout3.Controls.Add(this.lblSensorSize, 0, 0);
            this.layout3.SetColumnSpan(this.lblSensorSize, 2);
            // 
            // cbSensorSize
            // 
            this.cbSensorSize.AccessibleName = "pe_pzSensorSize_485";
            this.cbSensorSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSensorSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensorSize.FormattingEnabled = true;
            this.cbSensorSize.Name = "cbSensorSize";
            this.layout3.Controls.Add(this.cbSensorSize, 2, 0);
            this.layout3.SetColumnSpan(this.cbSensorSize, 3);

            std_GroupType4 = new GroupType4(lblSensorSize, cbSensorSize);

            // 
            // lblOrificeMatl
            // 
            this.lblOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);
            // 
            // cbOrificeMatl
            // 
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_485";
            this.cbOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);

            std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);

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
            this.tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_485";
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

            std_GroupType9 = new GroupType9(lblCalibrationFactor, tbCalibrationFactor);
        }

        /// <summary>
        /// Lets the owner show or hide the K value group after construction, overriding the result
        /// of the constructor's empty-layout check.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            group4.Visible = visible;
        }

        #region Constructor
        public Block485(PrimaryElementPageCtrl owner) : base(owner)
        {
            // This must run before the count checks below, which read the layouts it fills.
            InitializeComponent();

            // A group whose layout got no controls in InitializeComponent is hidden. layout2 never
            // receives any, so group2 always starts hidden.
            if (layout1.Controls.Count == 0)
                group1.Visible = false;

            if (layout2.Controls.Count == 0)
                group2.Visible = false;

            if (layout3.Controls.Count == 0)
                group3.Visible = false;

            if (layout4.Controls.Count == 0)
                group4.Visible = false;

            // OnLoad is subscribed here, before ManualCtor adds Block485_Load, so OnLoad runs
            // first on Load.
            this.Load += new EventHandler(OnLoad);
            // ManualCtor depends on the controls and std_GroupType wrappers created by
            // InitializeComponent, so it must come after it.
            ManualCtor();
        }
        /// <summary>
        /// Both the diameter and the temperature boxes recalculate on Validated, so a value is
        /// recomputed after the box passes validation, not on every keystroke.
        /// </summary>
        private void ManualCtor()
        {
            // These fields start disabled. Nothing in this class enables them.
            cbPS.Enabled = false;
            tbMTTemp.Enabled = false;
            cbMTMatl.Enabled = false;
            cbSensorSize.Enabled = false;
            cbOrificeMatl.Enabled = false;

            // No pipe size is selected at start.
            cbNPS.SelectedIndex = -1;

            Load += Block485_Load;
            tbMTDiameter.Validated += VariablesChanged;
            // The material handlers are attached through the wrappers. These are the same combo
            // instances as the cbMTMatl and cbOrificeMatl fields.
            std_GroupType5.cbMTMatl.SelectedIndexChanged += TubeMaterialNameChanged;
            std_GroupType7.cbOrificeMatl.SelectedIndexChanged += OrificeMaterialNameChanged;
            std_GroupType3.tbMTTemp.Validated += VariablesChanged;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Because OnLoad is subscribed first, this handler runs after it on Load. It fills the
        /// sensor sizes, turns the calibration factor field into a K value display and sets the tab
        /// order.
        /// </summary>
        private void Block485_Load(object sender, EventArgs e)
        {
            // The list is cleared before refilling so a repeated Load does not duplicate T1–T3.
            std_GroupType4.cbSensorSize.Items.Clear();
            std_GroupType4.cbSensorSize.Items.AddRange(new object[] { "T1", "T2", "T3" });

            // The calibration factor label is reused as the K value caption in this block.
            lblCalibrationFactor.Text = "Default K Value:";
            // Bindings are dropped so the box shows only the computed K value. Disabling it keeps
            // it read-only.
            std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
            std_GroupType9.tbCalibrationFactor.Text = string.Empty;
            std_GroupType9.tbCalibrationFactor.Enabled = false;
            SetTabIndex();
        }

        public override void UpdatePresentation()
        {
            base.UpdatePresentation();

            // After a presentation refresh, the K value and beta are recomputed from current
            // inputs.
            VariablesChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// The base handling runs first, then the K value and beta are recomputed.
        /// </summary>
        protected override void PipeScheduleChanged(object sender, EventArgs e)
        {
            base.PipeScheduleChanged(sender, e);

            VariablesChanged(sender, e);
        }
        protected override void SensorSizeChanged(object sender, EventArgs e)
        {
            base.SensorSizeChanged(sender, e);

            VariablesChanged(sender, e);
        }
        private void TubeMaterialNameChanged(object sender, EventArgs e)
        {
            // A null selection leaves the stored tube material unchanged, but the recalculation
            // still runs.
            if (std_GroupType5.cbMTMatl.SelectedItem != null)
            {
                // The cast assumes string items. A non-string item would throw
                // InvalidCastException here.
                page.Owner.State.PrimaryElement.TubeMaterialName = (string)std_GroupType5.cbMTMatl.SelectedItem;
            }

            VariablesChanged(sender, e);
        }
        private void OrificeMaterialNameChanged(object sender, EventArgs e)
        {
            // A null selection leaves the stored orifice material unchanged, but the recalculation
            // still runs.
            if (std_GroupType7.cbOrificeMatl.SelectedItem != null)
            {
                page.Owner.State.PrimaryElement.OrificeMaterialName = (string)std_GroupType7.cbOrificeMatl.SelectedItem;
            }

            VariablesChanged(sender, e);
        }
        /// <summary>
        /// This is the shared recalculation target for every handler in this block. sender and e
        /// are not read.
        /// </summary>
        private void VariablesChanged(object sender, EventArgs e)
        {
            // Nothing is recomputed until a sensor size is picked and the diameter box holds text
            // with no validation error. Partial input leaves the K value and beta as they were.
            if (IsAllVariablesFilled())
            {
                // The K value is shown with four decimals. For example, 0.61234 displays as
                // "0.6123".
                try
                {
                    // If the reference equations throw, the box keeps whatever text it had before.
                    // Beta and ManageState still run below.
                    std_GroupType9.tbCalibrationFactor.Text = SystemState.Instance.Svc.GetKValueForAnnubars(SystemState.Instance.Fluid, SystemState.Instance.PrimaryElement).ToString("F4");
                }
                catch (Common.ReferenceEquations.ReferenceEquationException)
                {
                }

                if (page.Owner.State.PrimaryElement.SystemTubeDiameter != 0)
                {
                    // Corrected beta is 4 × ProbeWidth / (π × SystemTubeDiameter). For example, a
                    // width of 1 and a diameter of 4 give 4 / 12.566 ≈ 0.3183. The zero check
                    // keeps a missing diameter from storing an infinite beta.
                    page.Owner.State.PrimaryElement.BetaCorrected = ((4 * page.Owner.State.PrimaryElement.ProbeWidth) / (System.Math.PI * page.Owner.State.PrimaryElement.SystemTubeDiameter));
                }

                // ManageState runs only when the inputs are filled, even if the K calculation
                // threw.
                ManageState();
            }
        }
        #endregion
        #region Public methods

        public override void ResetBlock()
        {
            base.ResetBlock();
            // On top of the base reset, the stored calibration factor is cleared so a stale K
            // value is not kept.
            page.Owner.State.PrimaryElement.NullableCalibrationFactor = null;
        }
        #endregion

        #region Private members
        /// <summary>
        /// For example, sensor "T2" selected (index 1) with diameter "4.026" and no error gives
        /// true. An empty diameter or no sensor selection gives false.
        /// </summary>
        private bool IsAllVariablesFilled()
        {
            // ErrorText is checked as well as Length, so a diameter that failed validation counts
            // as unfilled.
            return cbSensorSize.SelectedIndex > -1 &&
                    tbMTDiameter.Text.Length > 0 &&
                    string.IsNullOrEmpty(tbMTDiameter.ErrorText);
        }
        #endregion

        #region Tab index

        /// <summary>
        /// Tab order:
        /// 1. NPS
        /// 2. PipeSchedule
        /// 3. MT ID
        /// 4. MT temp
        /// 5. MT material
        /// 
        /// 6. Sensor size
        /// 7. Orifice Material
        /// </summary>
        private void SetTabIndex()
        {
            group0.TabIndex = 0;
            group0.TabStop = false;

            // These five fields sit in layout1 and take indices 1 to 5 in the order given in the
            // summary.
            cbNPS.TabIndex = 1;
            cbPS.TabIndex = 2;
            tbMTDiameter.TabIndex = 3;
            tbMTTemp.TabIndex = 4;
            cbMTMatl.TabIndex = 5;

            // Group TabIndex orders the containers. The numbers on the controls order the fields
            // inside them.
            group3.TabIndex = 1;
            group3.TabStop = false;

            // Numbering continues at 6 and 7 inside layout3. group2, group4 and the K value box
            // get no index here.
            cbSensorSize.TabIndex = 6;
            cbOrificeMatl.TabIndex = 7;
        }
        #endregion

        #region Validation
        
        internal override void ValidateFields()
        {
            // The base validation runs before the diameter and temperature checks specific to this
            // block.
            base.ValidateFields();

            // Diameter is validated in errors-only mode, and its ErrorText gates the K
            // calculation.
            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);

            // The temperature check is given the resource label text for its messages.
            ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Resources.LblMeterTubeTemperature, false);
        }
        #endregion

        protected override void CalibrationFactorOrKValueBehaviour(ref bool nextPageState)
        {
            // The K value box is never editable. It is blanked whenever the sensor size is unset
            // or the diameter has an error. nextPageState is left untouched.
            tbCalibrationFactor.Enabled = false;
            // SelectedIndex is -1 when nothing is selected, so this test catches a missing sensor
            // size, as does a diameter with an error.
            if (cbSensorSize.SelectedIndex <= -1 || !string.IsNullOrEmpty(tbMTDiameter.ErrorText))
            {
                tbCalibrationFactor.Text = string.Empty;
            }
        }
    }
}
