/*
 * Builds and drives the calibrated primary element sizing block. The form is a 2x2 grid of group
 * boxes holding pipe size and schedule, meter tube diameter, temperature and material, sensor
 * size, orifice material, and a grid of Reynolds number / flow coefficient pairs. The constructor
 * builds the controls and hides empty groups. It then creates the presenter and attaches two Load
 * handlers; the second binds the grid to the primary element's CalibrationData list and wires the
 * key, mouse and editor events. Typed, pasted and deleted grid values all go through
 * IsViewEditable and ValidateMainCell, and each of them moves the application state back to
 * incomplete. Choosing a sensor size or validating the tube diameter recomputes BetaCorrected from
 * ProbeWidth and SystemTubeDiameter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using CalibrationPoint = Velledex.EA.Entities.CalibrationData.CalibrationPoint;
using Velledex.EA.WinUIForms.FlowPages.PEBlocks;
using System.ComponentModel;
using Velledex.EA.WinUIForms.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Velledex.EA.WinUIForms.FlowPages;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System.Drawing;
using System.Security;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Summary description for BlockCalibrated485.
    /// Converted to use new Property Editor Components.
    /// </summary>
    public class BlockCalibrated485 : BlockBase
    {
        // Group Layout Panels (Group Content Area).
        private GroupBox group0;
        /// <summary>
        /// group1 to group4 fill the four cells of layout0 inside group0; on Load, group2 is
        /// stretched over both rows of the right column.
        /// </summary>
        private GroupBox group1;
        private GroupBox group3;
        private GroupBox group2;
        private GroupBox group4;

        // ---- Layout Panel declarations, added for rewrite of UI code. ----
        private TableLayoutPanel layout0;
        /// <summary>
        /// layout1 and layout3 use ten columns and layout2 and layout4 use five, each with three
        /// equal rows; controls are placed by (column, row) with spans.
        /// </summary>
        private TableLayoutPanel layout1;
        private TableLayoutPanel layout2;
        private TableLayoutPanel layout3;
        private TableLayoutPanel layout4;

        // 7 Nominal Pipe Size (combo box)
        private Label lblNPS;
        /// <summary>
        /// Handed to std_GroupType1 together with the pipe schedule label and combo box.
        /// </summary>
        private ComboBox cbNPS;

        // 6 Pipe Schedule (combo box)
        private Label lblPS;
        private ComboBox cbPS;

        // 13 Meter Tube Diameter (converted to use new textbox)
        private Label lblMTDiameter;
        /// <summary>
        /// Shows four decimals (F4) and edits as a number. Its Validated event triggers the Beta
        /// recalculation, and IsAllVariablesFilled reads its Text and ErrorText.
        /// </summary>
        private EATextEdit tbMTDiameter;
        private Label lblMTDiameterUnit;

        // 14 Temperature.
        private Label lblMTAt; // "at"
        /// <summary>
        /// Shows two decimals (F2); grouped with the diameter controls in std_GroupType3.
        /// </summary>
        private EATextEdit tbMTTemp;
        private Label lblMTTemp;

        // 15 Meter Tube Material (combo box)
        private Label lblMTMatl;
        /// <summary>
        /// Its visibility, together with lblMTMatl, follows presenter.PipeMaterialVisible after
        /// every reset and presentation update.
        /// </summary>
        private ComboBox cbMTMatl;
        /// <summary>
        /// Fixed hint text sharing the third row of layout1 with the material combo box.
        /// </summary>
        private Label lblBest;

        // 17 Calibration Data Grid.
        private DevExpress.XtraGrid.Columns.GridColumn countColumn;
        /// <summary>
        /// The code reaches these columns by position, in the order given to Columns.AddRange: 0 is
        /// the counter, 1 the Reynolds number and 2 the coefficient.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn reynoldsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dischColumn;
        /// <summary>
        /// Bound to the live CalibrationData.Data list on Load. It stays disabled until a sensor
        /// size has been chosen.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridCalibrationData;
        private EAGridView calibView;

        /// <summary>
        /// Filled with its three entries on Load. A selection here enables the calibration grid.
        /// </summary>
        private Label lblSensorSize;
        private ComboBox cbSensorSize;

        /// <summary>
        /// SelectedIndexChanged is attached on Load, not in InitializeComponent.
        /// </summary>
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;

        /// <summary>
        /// Built over SystemState.Instance.PrimaryElement. It supplies PipeMaterialVisible and
        /// ReferenceTempName and is re-initialised on reset.
        /// </summary>
        FlowPages.PEBlocks.Calibrated485Presenter presenter;

        /// <summary>
        /// Used with selectedColumnIndex to track which column header the last mouse click picked.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Block Initialization.
        /// </summary>
        private void InitializeComponent()
        {
            this.group0 = new System.Windows.Forms.GroupBox();

            // Layout group.
            this.group1 = new System.Windows.Forms.GroupBox();
            this.group2 = new System.Windows.Forms.GroupBox();
            this.group3 = new System.Windows.Forms.GroupBox();
            this.group4 = new System.Windows.Forms.GroupBox();

            // Layout panels for groups.
            this.layout0 = new System.Windows.Forms.TableLayoutPanel();
            this.layout1 = new System.Windows.Forms.TableLayoutPanel();
            this.layout2 = new System.Windows.Forms.TableLayoutPanel();
            this.layout3 = new System.Windows.Forms.TableLayoutPanel();
            this.layout4 = new System.Windows.Forms.TableLayoutPanel();

            // Intialize content controls.
            // 7 Nominal Pipe Size.
            this.lblNPS = new System.Windows.Forms.Label();
            this.cbNPS = new System.Windows.Forms.ComboBox();

            // 6 Pipe Schedule.
            this.lblPS = new System.Windows.Forms.Label();
            this.cbPS = new System.Windows.Forms.ComboBox();

            // 13 Meter Tube Diameter
            this.lblMTDiameter = new System.Windows.Forms.Label();
            this.tbMTDiameter = new EATextEdit();
            this.lblMTDiameterUnit = new System.Windows.Forms.Label();

            // 14 Temperature
            this.lblMTAt = new System.Windows.Forms.Label();
            this.tbMTTemp = new EATextEdit();
            this.lblMTTemp = new System.Windows.Forms.Label();

            // 15 Meter Tube Material
            this.lblMTMatl = new System.Windows.Forms.Label();
            this.cbMTMatl = new System.Windows.Forms.ComboBox();
            this.lblBest = new System.Windows.Forms.Label();

            // 17 Calibration Data Grid.
            this.reynoldsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dischColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.countColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCalibrationData = new DevExpress.XtraGrid.GridControl();
            this.calibView = new Velledex.EA.WinUIForms.EAGridView();

            // 12 Sensor Size.
            this.lblSensorSize = new System.Windows.Forms.Label();
            this.cbSensorSize = new System.Windows.Forms.ComboBox();

            // 11 Orifice Material.
            this.lblOrificeMatl = new System.Windows.Forms.Label();
            this.cbOrificeMatl = new System.Windows.Forms.ComboBox();

            // ---- GROUP BOX 0 (Master group) ----------------------::::::::::::::::::::::::
            //
            this.group0.Controls.Add(this.layout0); // Layout panel for GROUP0.

            this.group0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new System.Drawing.Size(804, 252);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";

            // ---- Group Layout ----
            // Column 0: GROUP1 and GROUP3
            // Column 1: GROUP2 and GROUP4
            // Row 0: GROUP1 and GROUP2
            // Row 1: GROUP3 and GROUP4

            // ---- LAYOUT0 (Master Layout Panel for GROUP0)) ----
            //
            this.layout0.ColumnCount = 2;
            this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.layout0.Controls.Add(this.group1, 0, 0); // GROUP1, in cell (0,0)
            this.layout0.Controls.Add(this.group3, 0, 1); // GROUP3, in cell (0,1)
            this.layout0.Controls.Add(this.group2, 1, 0); // GROUP2, in cell (1,0)
            this.layout0.Controls.Add(this.group4, 1, 1); // GROUP4, in cell (1,1)
            this.layout0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout0.Location = new System.Drawing.Point(3, 17);
            this.layout0.Name = "layout0";
            this.layout0.RowCount = 2;
            this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layout0.Size = new System.Drawing.Size(798, 232);

            // ---- GROUP1 (Left top group in layout0) ----
            //
            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(512, 110);
            this.group1.TabStop = false;

            // ---- GROUP2 (Right top group in layout0) ----
            //
            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(274, 110);
            this.group2.TabStop = false;

            // ---- GROUP3 (Left bottom group in layout0) ----
            //
            this.group3.Controls.Add(this.layout3);
            this.group3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(512, 110);
            this.group3.TabStop = false;

            // ---- GROUP4 (Right bottom group in layout0) ----
            //
            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group4.Location = new System.Drawing.Point(521, 119);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(274, 110);
            this.group4.TabStop = false;

            // ---- LAYOUT1 : (Left Top Layout Panel for GROUP1) ----
            //
            this.layout1.ColumnCount = 10; // Small columns.
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.layout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout1.Location = new System.Drawing.Point(3, 17);
            this.layout1.Name = "layout1";
            this.layout1.RowCount = 3;
            this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout1.Size = new System.Drawing.Size(506, 90);

            // ---- LAYOUT2 (Right Top Layout Panel for GROUP2) ----
            // GROUP2 content layout:
            // cell(0,0) = Calibration data grid, span(5,3).
            this.layout2.ColumnCount = 5; // Small columns.
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout2.Location = new System.Drawing.Point(3, 17);
            this.layout2.Name = "layout2";
            this.layout2.RowCount = 3;
            this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout2.Size = new System.Drawing.Size(506, 90);

            // ---- LAYOUT3 (Left Bottom Layout Panel for GROUP3) ----
            //
            // GROUP3 content layout:
            // cell(0,0) = Sensor size (combo box), span(2,1).
            // cell(0,1) = Orifice Material (combo box), span(2,1).
            this.layout3.ColumnCount = 10; // Small columns.
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.layout3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout3.Location = new System.Drawing.Point(3, 17);
            this.layout3.Name = "layout3";
            this.layout3.RowCount = 3;
            this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout3.Size = new System.Drawing.Size(506, 90);

            // ---- LAYOUT4 (Right Bottom Layout Panel for GROUP4) ----
            this.layout4.ColumnCount = 5; // Small columns.
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout4.Location = new System.Drawing.Point(3, 17);
            this.layout4.Name = "layout4";
            this.layout4.RowCount = 3;
            this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 3));
            this.layout4.Size = new System.Drawing.Size(506, 90);

            // ---- UserControl (BlockCalibrated485) ----

            // BlockCalibrated485
            // ----
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);

            // ---- END OF UserControl (BlockCalibrated485) ----

            // =======================================================
            // Group 1 Contents: 7, 6, 13, tp, 15

            // 7 Nominal Pipe Size:
            // cell(0,0), span(2,1).
            lblNPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblNPS.AutoSize = true;
            lblNPS.ForeColor = System.Drawing.Color.Black;
            lblNPS.Name = "lblNPS";
            lblNPS.Text = "Nominal pipe size:";
            this.layout1.Controls.Add(lblNPS, 0, 0);
            this.layout1.SetColumnSpan(lblNPS, 2);

            cbNPS.AccessibleName = "pe_NomPipeSize_cal";
            cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbNPS.FormattingEnabled = true;
            cbNPS.Name = "cbNPS";
            cbNPS.SelectedIndex = -1;
            this.layout1.Controls.Add(cbNPS, 2, 0);
            this.layout1.SetColumnSpan(cbNPS, 2);

            // 6 Pipe Schedule:
            // cell(4,0), span(2,1).
            lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblPS.AutoSize = true;
            lblPS.ForeColor = System.Drawing.Color.Black;
            lblPS.Name = "lblPS";
            lblPS.Text = "Pipe schedule:";
            this.layout1.Controls.Add(lblPS, 4, 0);
            this.layout1.SetColumnSpan(lblPS, 2);

            cbPS.AccessibleName = "pe_PipeSchedule_cal";
            cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbPS.FormattingEnabled = true;
            cbPS.Name = "cbPS";
            cbPS.SelectedIndex = -1;
            this.layout1.Controls.Add(cbPS, 6, 0);
            this.layout1.SetColumnSpan(cbPS, 2);

            // EventHandler wiring.
            std_GroupType1 = new GroupType1(
                lblNPS, cbNPS, lblPS, cbPS
                );

            // ----

            // 13 Meter Tube Diameter :
            // cell(0,1), span(2,1);
            // Label / textbox / label.
            this.lblMTDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);

            this.tbMTDiameter.AccessibleName = "pe_MeterTubeDiam_cal";
            this.tbMTDiameter.Name = "tbMTDiameter"; // Meter Tube Diameter (Min / Max.)
            //
            // pe_MinMeterTubeDiameter
            //
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatString = "";
            this.tbMTDiameter.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;

            // REFACTORING : EA_{188BD837-ED82-490D-9238-F70688DC09EC}
            this.tbMTDiameter.EnterMoveNextControl = true;
            //
            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);

            // Units / Degrees uses 242.

            this.lblMTDiameterUnit.AccessibleName = "pe_MeterTubeDiamUnit_cal";
            this.lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);

            // 14 Meter Tube at Temperature:
            // cell(5,1), span(1,1).
            this.lblMTAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = System.Drawing.Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);

            // Meter Tube Temperature (Min / Max.)
            //
            this.tbMTTemp.AccessibleName = "pe_MeterTubeTemp_cal";
            this.tbMTTemp.Name = "tbMTTemp";
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatString = "";
            this.tbMTTemp.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;

            // REFACTORING : EA_{188BD837-ED82-490D-9238-F70688DC09EC}
            this.tbMTTemp.EnterMoveNextControl = true;
            //
            this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);

            // Units / Degrees uses 242.
            this.lblMTTemp.AccessibleName = "pe_MeterTubeTempUnit_cal";
            this.lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);

            // REFACTORING : EA_{188BD837_ED82_490D_9238_F70688DC09EC}
            std_GroupType3 = new GroupType3(
                lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, 
                lblMTAt, tbMTTemp, lblMTTemp
            );

            // 15 Meter Tube Material:
            // cell(0,2), span(2,1);
            // Label / textbox / label.
            this.lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);

            this.cbMTMatl.AccessibleName = "pe_MeterTubeMatl_cal";
            this.cbMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl"; // "pe_MeterTubeMaterial" in 06.
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);

            lblBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblBest.AutoSize = false;
            lblBest.Dock = DockStyle.Fill;
            lblBest.Name = "lblBest";
            lblBest.Text = "For best results enter actual pipe/meter tube ID";
            layout1.Controls.Add(lblBest, 6, 2);
            layout1.SetColumnSpan(lblBest, 4);

            // EventHandler wiring.
            std_GroupType5 = new GroupType5(
                lblMTMatl, cbMTMatl, lblBest
                );

            // =======================================================
            // Group 2 Contents: 17 Calibration data grid:
            // cell(0,0), span (5,3).
            this.gridCalibrationData.AccessibleName = "pe_dg_cal";
            this.gridCalibrationData.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gridCalibrationData.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridCalibrationData.MainView = this.calibView;
            this.gridCalibrationData.Name = "gridCalibrationData";
            gridCalibrationData.ViewCollection.AddRange(
                new DevExpress.XtraGrid.Views.Base.BaseView[] {
                    this.calibView });
            this.layout2.Controls.Add(this.gridCalibrationData, 0, 0);
            this.layout2.SetColumnSpan(this.gridCalibrationData, 5); // x span.
            this.layout2.SetRowSpan(this.gridCalibrationData, 3); // y span.

            this.calibView.Appearance.FixedLine.Options.UseTextOptions = true;
            this.calibView.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.calibView.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.calibView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.calibView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.calibView.Appearance.HeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.calibView.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.calibView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.calibView.BestFitMaxRowCount = 1;
            this.calibView.FixedLineWidth = 1;
            this.calibView.GroupRowHeight = 100;
            this.calibView.OptionsCustomization.AllowColumnMoving = false;
            this.calibView.OptionsCustomization.AllowFilter = false;
            this.calibView.OptionsCustomization.AllowGroup = false;
            this.calibView.OptionsCustomization.AllowSort = false;
            this.calibView.OptionsMenu.EnableColumnMenu = false;
            this.calibView.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            this.calibView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.calibView.OptionsSelection.MultiSelect = true;
            this.calibView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.calibView.OptionsSelection.UseIndicatorForSelection = false;
            this.calibView.OptionsView.ShowGroupPanel = false;
            this.calibView.OptionsView.ShowIndicator = false;
            this.calibView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
            this.calibView.ColumnPanelRowHeight = 30;
            this.calibView.Name = "calibView";
            this.calibView.GridControl = this.gridCalibrationData;

            this.calibView.Columns.AddRange(new GridColumn[]{
                this.countColumn,
                this.reynoldsColumn,
                this.dischColumn
            });

            //
            this.countColumn.Name = "countColumn";
            this.countColumn.OptionsColumn.ShowCaption = false;
            this.countColumn.Visible = true;
            this.countColumn.VisibleIndex = 0;
            this.countColumn.Width = 11;
            this.countColumn.OptionsColumn.TabStop = false;
            //
            reynoldsColumn.Caption = "Pipe Reynolds Number (RD)";
            reynoldsColumn.Name = "Rynd";
            reynoldsColumn.DisplayFormat.FormatString = "F2";
            reynoldsColumn.DisplayFormat.FormatType = FormatType.Custom;
            reynoldsColumn.Visible = true;
            reynoldsColumn.VisibleIndex = 1;
            reynoldsColumn.Width = 125;
            //
            dischColumn.Caption = "Discharge Coefficient    (Cd)";
            dischColumn.Name = "FlowCoeff";
            dischColumn.DisplayFormat.FormatString = "F4";
            dischColumn.DisplayFormat.FormatType = FormatType.Custom;
            dischColumn.Visible = true;
            dischColumn.VisibleIndex = 2;
            dischColumn.Width = 130;

            // EventHandler wiring.
            std_GroupType13 = new GroupType13(
                calibView, gridCalibrationData
                );

            // =======================================================
            // Group 3 Contents: 12, 11: "pe_OrfMatl_cal", "pe_SensorSize_cal"

            // 12 Sensor Size:
            // cell(0,0), span(2,1).
            this.lblSensorSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSensorSize.AutoSize = true;
            this.lblSensorSize.Name = "lblSensorSize";
            this.lblSensorSize.Text = "Sensor size:";
            this.layout3.Controls.Add(this.lblSensorSize, 0, 0);
            this.layout3.SetColumnSpan(lblSensorSize, 2);

            this.cbSensorSize.AccessibleName = "pe_SensorSize_cal";
            this.cbSensorSize.Anchor = ((System.Windows.Forms.AnchorStyles)
                 ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSensorSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensorSize.FormattingEnabled = true;
            this.cbSensorSize.Name = "cbSensorSize";
            this.layout3.Controls.Add(this.cbSensorSize, 2, 0);
            this.layout3.SetColumnSpan(this.cbSensorSize, 3);

            // EventHandler wiring.
            std_GroupType4 = new GroupType4(
                lblSensorSize, cbSensorSize
                );

            // ----

            // 11 Orifice Material:
            // cell(0,1), span(2,1).
            this.lblOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);

            this.cbOrificeMatl.AccessibleName = "pe_OrfMatl_cal";
            this.cbOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)
                    ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);

            // EventHandler wiring.
            std_GroupType7 = new GroupType7(
                lblOrificeMatl, cbOrificeMatl
                );
        }

        /// <summary>
        /// Toggles visibility of the right bottom group box (group4).
        /// </summary>
        /// <param name="visible">Visible state.</param>
        public void SetGroupBox4Visibility(bool visible)
        {
            // layout4 receives no controls, so the constructor hides group4; this is the only way
            // shown to bring it back.
            group4.Visible = visible;
        }

        // Clicked column.
        private int selectedColumnIndex = -1;

        /// <summary>
        /// Default constructor: Called from PrimaryElePageCtrl.cs.
        /// </summary>
        /// <param name="owner">Owner page control.</param>
        public BlockCalibrated485(PrimaryElementPageCtrl owner)
            : base(owner)
        {
            // Autogenerated call to form / control designer.
            InitializeComponent();

            // Remove GroupBox1 if it contains no controls.
            if (this.layout1.Controls.Count == 0)
            {
                // Each group is hidden when InitializeComponent put nothing in its layout; as
                // built, only layout4 is empty, so only group4 starts hidden.
                this.group1.Visible = false;
            }
            // Remove GroupBox2 if it contains no controls.
            if (this.layout2.Controls.Count == 0)
            {
                this.group2.Visible = false;
            }
            // Remove GroupBox3 if it contains no controls.
            if (this.layout3.Controls.Count == 0)
            {
                this.group3.Visible = false;
            }
            // Remove GroupBox4 if it contains no controls.
            if (this.layout4.Controls.Count == 0)
            {
                this.group4.Visible = false;
            }

            // Attach the generic onload handler.
            this.Load += OnLoad;

            // Call the manual constructor.
            ManualCtor();
        }

        /// <summary>
        /// Runs after the generic OnLoad is attached. BlockCalibrated485Load is therefore the
        /// second Load subscriber and runs after the base handler.
        /// </summary>
        private void ManualCtor()
        {
            // The presenter reads SystemState.Instance.PrimaryElement, while most of this class
            // reaches the data through page.Owner.State.PrimaryElement.
            presenter = new FlowPages.PEBlocks.Calibrated485Presenter(this, SystemState.Instance.PrimaryElement);
            presenter.Init();

            // Attach the onload handler for controls.
            this.Load += this.BlockCalibrated485Load;
        }

        /// <summary>
        /// Onload for the Calibrated block.  See parent control for generic onloader.
        /// </summary>
        /// <param name="sender">Sender control.</param>
        /// <param name="e">Event args.</param>
        private void BlockCalibrated485Load(object sender, EventArgs e)
        {
            // Block specific initialization handler.
            // Add values to Sensor Size combo box.
            this.std_GroupType4.cbSensorSize.Items.Clear();
            // Clearing first keeps the list at exactly these three entries.
            this.std_GroupType4.cbSensorSize.Items.AddRange(new object[] { "T1", "T2", "T3" });

            // The handler below only acts on a user-driven change, because it checks that the
            // combo box has focus.
            this.cbOrificeMatl.SelectedIndexChanged += new System.EventHandler(this.OrificeMaterialChanged);

            this.gridCalibrationData.AccessibleRole = AccessibleRole.Client;

            // ===========

            // Expand the right-top layout panel group to match height of left-top layout panel group.
            var control = this.layout0.GetControlFromPosition(1, 0);
            // The control at cell (1,0) is group2. With a row span of 2 the calibration grid uses
            // the whole right column, whose lower cell holds the hidden group4.
            this.layout0.SetRowSpan(control, 2);
            this.layout0.SetColumnSpan(control, 1);

            PrimaryElement primaryElement = page.Owner.State.PrimaryElement;

            // Replaces the Cd caption set in InitializeComponent, so the grid shows the flow
            // coefficient K.
            dischColumn.Caption = "Flow Coefficient    (K)";
            dischColumn.Name = "FlowCoeff";

            //Binds the columns
            calibView.Columns[0].FieldName = "Counter";
            // The nullable properties make an empty cell read as null, which IsViewEditable and
            // ValidateMainCell rely on.
            calibView.Columns[1].FieldName = "NullablePipeReynoldsNumber";
            calibView.Columns[2].FieldName = "NullableFlowCoefficient";

            // The grid edits the primary element's calibration list itself, so cell changes land
            // in CalibrationData directly.
            gridCalibrationData.DataSource = primaryElement.CalibrationData.Data;

            //Disables datagrid by default
            EnableCalibrationDataGrid(false);

            // Tab order of the controls.
            SetTabIndex();

            // Grid keyboard Handling 
            gridCalibrationData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCalibrationData_KeyDown);
            // Key handling is split three ways: KeyDown takes Ctrl+V and passes other keys to the
            // controller's navigation, PreviewKeyDown clears cells, and ProcessGridKey moves focus
            // out with Tab on the last row.
            gridCalibrationData.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gridCalibrationData_PreviewKeyDown);
            gridCalibrationData.MouseClick += new MouseEventHandler(grid_MouseClick);
            gridCalibrationData.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.gridCalibrationData_ProcessGridKey);

            // ------------

            // View editing & displaying handling 
            calibView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.mainView_ShowingEditor);
            // Editor lifecycle: ShowingEditor blocks cells that are not yet editable,
            // ValidatingEditor range-checks the new value, and HiddenEditor re-checks the stored
            // value.
            calibView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.MainViewValidatingEditor);
            calibView.HiddenEditor += new System.EventHandler(this.mainView_HiddenEditor);
            calibView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.theView_CellValueChanged);
            // Grays the cells that IsViewEditable rejects, so the user can see which cell opens
            // next.
            calibView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.calibView_CustomDrawCell);
            calibView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.CalibView_CellValueChanging);

            // Meter tube diameter validation handling.
            std_GroupType3.tbMTDiameter.Validated += new System.EventHandler(this.MeterTubeDiameterValidated);
        }

        /// <summary>
        /// Any change to a cell moves a Complete application state back to Incomplete. The paste
        /// loop also calls this directly for each pasted row.
        /// </summary>
        private void CalibView_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            ApplicationState appState = SystemState.Instance.AppState;

            if (appState.GetCurrentState() == ApplicationStates.Complete)
            {
                appState.SetState(ApplicationStates.Incomplete);
            }
        }

        // Sets the tab order of the input controls.
        private void SetTabIndex()
        {
            // TabIndex values are ordered within each parent container: the combo boxes and text
            // boxes in layout1, then the orifice material in layout3, then the grid in layout2.
            group0.TabIndex = 0;
            group0.TabStop = false;  // GroupBoxes don't need TabIndex.
            group3.TabIndex = 1;
            group3.TabStop = false; // GroupBoxes don't need TabIndex.

            cbNPS.TabIndex = 1;
            cbPS.TabIndex = 2;

            tbMTDiameter.TabIndex = 3;
            tbMTTemp.TabIndex = 4;

            cbMTMatl.TabIndex = 5;
            cbOrificeMatl.TabIndex = 6;

            gridCalibrationData.TabIndex = 7;
        }

        // ===========================
        // onload and validation handling 

        /// <summary>
        /// Resets the block.
        /// </summary>
        public override void ResetBlock()
        {
            // Clears the calibration points and rebinds the grid after the presenter and the pipe
            // material visibility are reset. The grid stays disabled until a sensor size is chosen
            // again.
            base.ResetBlock();

            presenter.Init();
            cbMTMatl.Visible = lblMTMatl.Visible = presenter.PipeMaterialVisible;
            EnableCalibrationDataGrid(false);

            page.Owner.State.PrimaryElement.CalibrationData.Clear();
            calibView.RefreshData();
            // Setting the data source to null first forces the grid to rebind, even though the
            // same list instance is assigned again.
            gridCalibrationData.DataSource = null;
            gridCalibrationData.DataSource = page.Owner.State.PrimaryElement.CalibrationData.Data;
        }

        /// <summary>
        /// On-entry call.
        /// </summary>
        public override void UpdatePresentation()
        {
            // Called on page entry and after a paste or delete. It refreshes and rebinds the grid,
            // then lets the presenter update the controls.
            base.UpdatePresentation();

            calibView.RefreshData();
            gridCalibrationData.RefreshDataSource();

            gridCalibrationData.DataSource = null;
            gridCalibrationData.DataSource = page.Owner.State.PrimaryElement.CalibrationData.Data;

            presenter.Update();
            cbMTMatl.Visible = lblMTMatl.Visible = presenter.PipeMaterialVisible;

            // Only enables the grid; with no sensor size selected, the grid's current state is
            // left unchanged.
            if (std_GroupType4.cbSensorSize.SelectedIndex != -1)
            {
                EnableCalibrationDataGrid(true);
            }
        }

        internal override void ValidateFields()
        {
            base.ValidateFields();
            // Errors only, with the message display turned off; warnings are not raised from here.
            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter,
                                             ValidationMode.OnlyErrorsCheck, false);
            ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
        }

        private void EnableCalibrationDataGrid(bool enable)
        {
            gridCalibrationData.Enabled = enable;
        }

        // -------------------------
        // Event handler overwrites.

        protected override void OrificeMaterialChanged(object sender, EventArgs e)
        {
            // Check for null index to prevent dataset corruption.
            if (cbOrificeMatl.Focused && cbOrificeMatl.SelectedIndex > -1)
            {
                // Call base version.
                base.OrificeMaterialChanged(sender, e);

                // Runs only after the base handler, and only for a focused combo box with a real
                // selection. Clearing the index to -1 from code never reaches the presenter.
                presenter.OrificeMaterialChanged();
            }
        }

        public override bool ValidateOrificeDiameterWarnings(DevExpress.XtraEditors.TextEdit te, ValidationMode vm)
        {
            // Uses the base class's shared warning checks for this block.
            return ValidateOrificeDiameterWarningsBase(te, vm);
        }

        public override bool ValidateMeterTubeTemperature(DevExpress.XtraEditors.TextEdit te, string teName, bool showMessage)
        {
            // The caller's teName is replaced by the presenter's reference temperature name before
            // validating.
            teName = presenter.ReferenceTempName;
            return base.ValidateMeterTubeTemperature(te, teName, showMessage);
        }

        // Additional Methods
        // ------------------
        private void theView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Refreshes the view, marks the fluid (not the primary element) as changed and asks
            // for a state update.
            CellValueChanged(sender, e);

            // Set the fluid as changed.
            SystemState.Instance.Fluid.Changed = true;
            RequestManageState();
        }

        // Refreshes the view after a cell value change.
        internal void CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            calibView.RefreshData();
        }

        // Called when a key is pressed in the grid
        private void gridCalibrationData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+V pastes clipboard text into the grid starting at the focused row. Any other
            // key is passed to the controller's grid navigation.
            GridColumn column = calibView.FocusedColumn;
            int rowHandler = calibView.FocusedRowHandle;

            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
            {
                bool error = false;

                string[] values = null;

                try
                {
                    // The text is split on newline, tab and semicolon into one flat list of
                    // fields. Splitting on '\n' leaves '\r' at the end of each line's last field,
                    // which shows how many fields each line holds. If the clipboard holds no text,
                    // the cast gives null and Split throws; the catch below turns that into a
                    // silent return.
                    values = ((string)Clipboard.GetData(DataFormats.Text))
                                          .Split(new char[] { '\n', '\t', ';' });

                    // This checks the line width and the field count together: one field per line
                    // allows up to 21 fields, two up to 41, and three up to 61. A trailing newline
                    // adds an empty last field, so 20 one-field lines split into 21 fields and
                    // pass, while 21 such lines fail.
                    if (((values[0].Contains("\r")) && values.Length > 21) || (values.Length > 41 && (values[1].Contains("\r"))) || (values.Length > 61 && (values[2].Contains("\r"))))
                    {
                        MessageBox.Show(page.Owner, Resources.ErrorCalibratedPasteExceed20Pairs, Resources.ProgramName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Handled = true;
                        return;
                    }
                }
                catch
                {
                    error = true;
                }

                // The key is left unhandled here, so nothing marks the Ctrl+V as consumed.
                if ((values == null || values.Length == 0) || error)
                {
                    return;
                }

                // Index of pasted column.
                int pastedColumnIdx = calibView.Columns.IndexOf(column);

                // Process the pasted rows.
                for (int i = rowHandler; i < 21; i++)
                {
                    try
                    {
                        // Rows are filled from the focused row to row 20. A parse failure or an
                        // index past the end of either list throws and is swallowed by the empty
                        // catch, so that row is skipped. double.Parse accepts the trailing '\r' as
                        // white space.
                        double value = double.Parse(values[i - rowHandler]);

                        // In the counter column, lines of three or more fields fill both columns
                        // from the first and third field. Every other layout, including one field
                        // per line, is read here as consecutive pairs.
                        if (pastedColumnIdx == 0)
                        {
                            if (values[0].Contains("\r") == false &&
                                values[1].Contains("\r") == false)
                            {
                                // Three fields per line: row offset k reads fields 3k and 3k+2.
                                // For a paste started at row 2, row 4 reads fields 6 and 8.
                                double value1 = double.Parse(values[((i - rowHandler) * 3)]);
                                double value2 = double.Parse(values[((i - rowHandler) * 3) + 2]);
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].PipeReynoldsNumber = value1;
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].FlowCoefficient = value2;
                            }
                            else
                            {
                                // Two fields per line: the Reynolds number and the coefficient sit
                                // side by side. For example, row 3 with the paste started at row 1
                                // reads fields 4 and 5.
                                double value1 = double.Parse(values[((i - rowHandler) * 2)]);
                                double value2 = double.Parse(values[((i - rowHandler) * 2) + 1]);
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].PipeReynoldsNumber = value1;
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].FlowCoefficient = value2;
                            }
                        }
                        else if (pastedColumnIdx == 1)
                        {
                            // In the Reynolds column, lines of three fields and of two fields fill
                            // both columns. Only one field per line sets the Reynolds number
                            // alone.
                            if (values[0].Contains("\r") == false &&
                                values[1].Contains("\r") == false)
                            {
                                double value1 = double.Parse(values[((i - rowHandler) * 3)]);
                                double value2 = double.Parse(values[((i - rowHandler) * 3) + 2]);
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].PipeReynoldsNumber = value1;
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].FlowCoefficient = value2;
                            }
                            else if (values[0].Contains("\r") == false &&
                                     values[1].Contains("\r") == true)
                            {
                                double value1 = double.Parse(values[((i - rowHandler) * 2)]);
                                double value2 = double.Parse(values[((i - rowHandler) * 2) + 1]);
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].PipeReynoldsNumber = value1;
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].FlowCoefficient = value2;
                            }
                            else
                            {
                                // One field per line: each line's single value goes into this
                                // row's Reynolds number.
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].PipeReynoldsNumber = value;
                            }
                        }
                        else if (pastedColumnIdx == 2)
                        {
                            // Pasting into the coefficient column with more than one field per
                            // line still fills both columns; with three fields the middle one is skipped.
                            if (values[0].Contains("\r") == false &&
                                values[1].Contains("\r") == false)
                            {
                                double value1 = double.Parse(values[((i - rowHandler) * 3)]);
                                double value2 = double.Parse(values[((i - rowHandler) * 3) + 2]);
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].PipeReynoldsNumber = value1;
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].FlowCoefficient = value2;
                            }
                            else if (values[0].Contains("\r") == false)
                            {
                                double value1 = double.Parse(values[((i - rowHandler) * 2)]);
                                double value2 = double.Parse(values[((i - rowHandler) * 2) + 1]);
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].PipeReynoldsNumber = value1;
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].FlowCoefficient = value2;
                            }
                            else
                            {
                                // One field per line: each line's single value goes into this
                                // row's flow coefficient.
                                page.Owner.State.PrimaryElement.CalibrationData.Data[i].FlowCoefficient = value;
                            }
                        }

                        // Synthetic change arguments send each pasted row through the same
                        // handlers as a typed edit: state back to incomplete, fluid changed, state
                        // request and view refresh.
                        DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs changedArgs =
                            new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(i, column, value);
                        CalibView_CellValueChanging(calibView, changedArgs);
                        theView_CellValueChanged(calibView, changedArgs);
                        calibView.UpdateCurrentRow();

                    }
                    catch { }
                }

                // Validation runs once over the whole list after the paste. Errors are stored per
                // cell, and a single message box reports that something failed.
                if (ValidateMainPoints(true) == false)
                {
                    MessageBox.Show(page.Owner, Resources.ErrorCalibratedData, Resources.ProgramName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Focus goes back to the row where the paste began, in the counter column.
                calibView.FocusedRowHandle = rowHandler;
                calibView.FocusedColumn = calibView.Columns[0];
                calibView.RefreshData();

                UpdatePresentation();

                SystemState.Instance.PrimaryElement.Changed = true;
                e.Handled = true;
            }
            else
            {
                page.Owner.controller.ProcessGridNavigation(page, gridCalibrationData, e);
            }
        }

        /// <summary>
        /// KeyValue 8 and 46 are Keys.Back and Keys.Delete. The action depends on the focused
        /// column.
        /// </summary>
        private void gridCalibrationData_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            GridColumn column = calibView.FocusedColumn;
            int rowHandler = calibView.FocusedRowHandle;

            if (e.KeyValue == 8 || e.KeyValue == 46)
            {
                // Index of pasted column
                int pastedColumnIdx = calibView.Columns.IndexOf(column);

                // Process the first column
                if (pastedColumnIdx == 0)
                {
                    // On the counter column both values are zeroed and the row is removed through
                    // DeleteRow; the grid is then rebound through UpdatePresentation.
                    page.Owner.State.PrimaryElement.CalibrationData.Data[rowHandler].PipeReynoldsNumber = 0;
                    page.Owner.State.PrimaryElement.CalibrationData.Data[rowHandler].FlowCoefficient = 0;
                    page.Owner.State.PrimaryElement.CalibrationData.DeleteRow(rowHandler);
                    UpdatePresentation();
                }
                if (pastedColumnIdx == 1)
                {
                    // On a value column only that value is zeroed, and the row stays.
                    page.Owner.State.PrimaryElement.CalibrationData.Data[rowHandler].PipeReynoldsNumber = 0;
                }
                else if (pastedColumnIdx == 2)
                {
                    page.Owner.State.PrimaryElement.CalibrationData.Data[rowHandler].FlowCoefficient = 0;
                }
                // Cell errors are refreshed for all rows without showing a message; the result is
                // not used.
                ValidateMainPoints(false);
                RequestManageState();
                SystemState.Instance.PrimaryElement.Changed = true;
            }
        }

        private void gridCalibrationData_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Tab on the last row first closes any open editor so the typed value is committed,
            // then lets the controller move focus out of the grid.
            if (calibView.IsLastRow && (e.KeyCode == Keys.Tab))
            {
                if (calibView.IsEditing)
                {
                    calibView.CloseEditor();
                }
                page.Owner.controller.ProcessGridNavigation(page, gridCalibrationData, e);
            }
        }

        /// <summary>
        /// Checks every calibration point and returns false if any cell fails. Focus is moved to
        /// each row and column in turn because ValidateMainCell reads the focused column to pick
        /// the range; focus is restored at the end. A failing cell gets its error text stored on
        /// the point, and a passing cell has its error cleared.
        /// </summary>
        internal bool ValidateMainPoints(bool isPasted)
        {
            bool validate = true;
            BindingList<CalibrationPoint> calibratedDataPoints = gridCalibrationData.DataSource as BindingList<CalibrationPoint>;
            BaseContainerValidateEditorEventArgs eArgs;

            // Store previous information.
            GridColumn focusedColumn = calibView.FocusedColumn;
            int focusedRowHandle = calibView.FocusedRowHandle;

            foreach (CalibrationPoint cdp in calibratedDataPoints)
            {
                // Update focused for validation event.
                calibView.FocusedRowHandle = calibratedDataPoints.IndexOf(cdp);
                calibView.FocusedColumn = calibView.Columns[1];

                // The Reynolds number is checked only when both cells of the row are open. The
                // coefficient is checked whenever its own cell is open.
                if ((IsViewEditable(calibView.Columns[1], calibView.FocusedRowHandle)) &&
                     (IsViewEditable(calibView.Columns[2], calibView.FocusedRowHandle)))
                {
                    // First column.
                    eArgs = new BaseContainerValidateEditorEventArgs(cdp.NullablePipeReynoldsNumber);
                    ValidateMainCell(this, eArgs);
                    if (!eArgs.Valid)
                    {
                        cdp.SetColumnError(calibView.FocusedColumn.FieldName, eArgs.ErrorText);
                        validate = false;
                    }
                    else
                    {
                        cdp.ClearErrorsPipeReynoldsNumber();
                    }
                }

                //  Second column
                calibView.FocusedColumn = calibView.Columns[2];
                if (IsViewEditable(calibView.Columns[2], calibView.FocusedRowHandle))
                {
                    eArgs = new BaseContainerValidateEditorEventArgs(cdp.NullableFlowCoefficient);
                    ValidateMainCell(this, eArgs);
                    if (!eArgs.Valid)
                    {
                        validate = false;
                        cdp.SetColumnError(calibView.FocusedColumn.FieldName, eArgs.Valid ? string.Empty : eArgs.ErrorText);
                    }
                    else
                    {
                        cdp.ClearErrorsFlowCoefficient();
                    }
                }
            }
            // Restore View.
            calibView.FocusedRowHandle = focusedRowHandle;
            calibView.FocusedColumn = focusedColumn;

            return validate;
        }

        /// <summary>
        /// Makes the rows fill in order. For example, with an empty row 0, only its Reynolds cell
        /// is open; entering 5000 opens its coefficient, and entering 0.6 there opens the Reynolds
        /// cell of row 1. The counter column is never editable, and any other column is always
        /// editable.
        /// </summary>
        internal bool IsViewEditable(GridColumn column, int rowHandle)
        {
            // The counter column is never editable
            if (column.Equals(calibView.Columns[0]))
            {
                return false;
            }

            // Check Reynolds Number / Flow Coefficient  column
            if (column.Equals(calibView.Columns[1]))
            {
                if (calibView.GetRowCellValue(rowHandle, calibView.Columns[1]) != null)
                {
                    return true;
                }
                else if (rowHandle == 0)
                {
                    return true;
                }
                else
                {
                    // Check the Flow Coefficient of the previous row 
                    if (calibView.GetRowCellValue(rowHandle - 1, calibView.Columns[2]) != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Check Flow Coefficient / Reynolds Number column
            if (column.Equals(calibView.Columns[2]))
            {
                //If flow coefficient cell is not empty it can be edited.
                if (calibView.GetRowCellValue(rowHandle, calibView.Columns[2]) != null)
                {
                    return true;
                }
                else
                {
                    // Check the Reynolds Number for this row 
                    if (calibView.GetRowCellValue(rowHandle, calibView.Columns[1]) != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void calibView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Selected cells keep the selection colour even when locked, so a selection stays
            // visible.
            if (!IsViewEditable(e.Column, e.RowHandle) && !calibView.IsCellSelected(e.RowHandle, e.Column))
            {
                // Gray cell.
                e.Appearance.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Re-validates the stored value of the focused cell after its editor closes. The counter
        /// column never reaches here, because ShowingEditor cancels its editor.
        /// </summary>
        private void mainView_HiddenEditor(object sender, EventArgs e)
        {
            // Avoid validation if nothing changed.
            if (calibView.FocusedRowHandle == 0 && !calibView.FocusedRowModified)
            {
                return;
            }

            // Reads the point at the focused row handle; this throws when the calibration list is
            // null or empty.
            CalibrationPoint cdp = GetCalibratedPoint(calibView) as CalibrationPoint;

            if (cdp != null)
            {
                BaseContainerValidateEditorEventArgs eArgs = null;

                switch (calibView.FocusedColumn.VisibleIndex)
                {
                    case 1:
                        eArgs = new BaseContainerValidateEditorEventArgs(cdp.NullablePipeReynoldsNumber);
                        break;
                    case 2:
                        eArgs = new BaseContainerValidateEditorEventArgs(cdp.NullableFlowCoefficient);
                        break;
                }

                ValidateMainCell(this, eArgs);
                cdp.SetColumnError(calibView.FocusedColumn.FieldName, eArgs.Valid ? string.Empty : eArgs.ErrorText);
            }
        }

        /// <summary>
        /// Cancelling here stops the editor from opening at all for a locked cell.
        /// </summary>
        private void mainView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridColumn column = calibView.FocusedColumn;
            int rowHandle = calibView.FocusedRowHandle;

            if (!IsViewEditable(column, rowHandle))
            {
                e.Cancel = true;
                return;
            }

            calibView.SetAccessibleRoleClient(sender);
        }

        /// <summary>
        /// e.Value is the editor's pending value. ValidateMainCell marks it invalid with a message,
        /// and the same result is stored as the point's column error.
        /// </summary>
        private void MainViewValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            CalibrationPoint cdp = GetCalibratedPoint(calibView) as CalibrationPoint;

            if (cdp != null)
            {
                ValidateMainCell(this, e);
                cdp.SetColumnError(calibView.FocusedColumn.FieldName, e.Valid ? string.Empty : e.ErrorText);

                if (!e.Valid)
                {
                    // A rejected value still asks for a state update, so the page state reflects
                    // the error.
                    RequestManageState();
                }

                UpdateApplicationState();

                page.Owner.State.PrimaryElement.Changed = true;
            }
        }

        /// <summary>
        /// Application state is moved to incomplete only while this page is visible.
        /// </summary>
        internal void UpdateApplicationState()
        {
            if (page.Visible)
            {
                SystemState.Instance.AppState.SetToIncomplete();
            }
        }

        // Used to select generic column for copy / paste.)
        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking a column header selects that column. Clicking another header switches the
            // selection, and clicking the same header again or clicking outside the headers clears
            // it. For example, clicks on Reynolds, then the coefficient, then the coefficient
            // again give index 1, then 2, then no selection.
            GridView theView = ((GridControl)sender).MainView as GridView;

            GridProcessor.PerformSelection(theView);

            // First selection.
            if (!isSelected && theView.PressedColumn != null)
            {
                isSelected = true;
                selectedColumnIndex = theView.PressedColumn.VisibleIndex;
            }
            // New selection.
            else if (isSelected && theView.PressedColumn != null && selectedColumnIndex != theView.PressedColumn.VisibleIndex)
            {
                isSelected = true;
                selectedColumnIndex = theView.PressedColumn.VisibleIndex;
            }
            // Ready for new selection.
            else
            {
                isSelected = false;
            }
        }

        /// <summary>
        /// Checks one value against the range of the focused column. Reynolds numbers must lie from
        /// 10 to 1,000,000,000 and coefficients from 0.1 to 1.2, both inclusive, so 5 fails and 0.6
        /// passes. Each failure sets e.Valid, e.ErrorText and the grid's CausesValidation flag,
        /// then stops.
        /// </summary>
        internal void ValidateMainCell(object sender, BaseContainerValidateEditorEventArgs e)
        {
            GridColumn column = calibView.FocusedColumn;
            int rowHandle = calibView.FocusedRowHandle;
            double valueDoubleClass;

            // Test for blank cell.
            try
            {
                if (e.Value == null)
                {
                    // A blank cell is an error when the next row already has a coefficient. On the
                    // last row this lookup runs past the end of the list and ends up in the catch.
                    if (page.Owner.State.PrimaryElement.CalibrationData.Data[rowHandle + 1].NullableFlowCoefficient != null)
                    {
                        String err = Resources.ErrMessage5;
                        e.Valid = false;
                        e.ErrorText = err;

                        gridCalibrationData.CausesValidation = false;
                    }
                }

                // Convert to double.
                valueDoubleClass = Double.Parse(e.Value.ToString());
            }
            catch
            {
                // A null value or unparsable text always ends here. It is an error only when the
                // current row already has a coefficient; otherwise the blank is accepted.
                if (page.Owner.State.PrimaryElement.CalibrationData.Data[rowHandle].NullableFlowCoefficient != null)
                {
                    String err = Resources.ErrMessage5;
                    e.Valid = false;
                    e.ErrorText = err;

                    gridCalibrationData.CausesValidation = false;
                }
                return;
            }

            // Test for out of bounds.
            if (column.Equals(calibView.Columns[1]))
            {
                if (valueDoubleClass < 10.0 || valueDoubleClass > 1000000000)
                {
                    e.Valid = false;
                    String err = String.Format(Resources.ErrMessage33, 10, 1000000000);
                    e.ErrorText = err;
                    gridCalibrationData.CausesValidation = false;
                    return;
                }
            }
            if (column.Equals(calibView.Columns[2]))
            {
                if (valueDoubleClass < 0.1 || valueDoubleClass > 1.2)
                {
                    e.Valid = false;
                    String err = String.Format(Resources.ErrMessage33, 0.1, 1.2);
                    e.ErrorText = err;
                    gridCalibrationData.CausesValidation = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Maps the focused row handle straight to the calibration list. It returns null for any
        /// view other than calibView and throws when the list is null or empty.
        /// </summary>
        private object GetCalibratedPoint(GridView gridView)
        {
            object obj = null;

            if (gridView.Equals(calibView))
            {
                if (SystemState.Instance.PrimaryElement.CalibrationData.Data != null &&
                     SystemState.Instance.PrimaryElement.CalibrationData.Data.Count > 0)
                {
                    // FocusedRowHandle have changed the value when record sorted
                    // and point to a different record
                    //
                    obj = SystemState.Instance.PrimaryElement.CalibrationData.Data[calibView.FocusedRowHandle];
                }
                else
                {
                    throw new ArgumentNullException("CalibratedDataPoint is null");
                }
            }

            return obj;
        }

        // Changed event handlers.
        protected override void SensorSizeChanged(object sender, EventArgs e)
        {
            // The calibration data reference held before the base handler runs is put back
            // afterwards, so the entered points survive a sensor change.
            CalibrationData tempCalibData = page.Owner.State.PrimaryElement.CalibrationData;

            base.SensorSizeChanged(sender, e);

            page.Owner.State.PrimaryElement.CalibrationData = tempCalibData;

            calibView.RefreshData();
            gridCalibrationData.RefreshDataSource();

            gridCalibrationData.DataSource = null;
            gridCalibrationData.DataSource = page.Owner.State.PrimaryElement.CalibrationData.Data;

            // Check to calculate BetaCorrected
            VariablesChanged(sender, e);

            // Picking a sensor size is what opens the grid for input.
            EnableCalibrationDataGrid(true);
        }

        /// <summary>
        /// Recomputes BetaCorrected as 4 × ProbeWidth / (π × SystemTubeDiameter) once a sensor size
        /// and a valid tube diameter are present. For example, a width of 0.5 and a diameter of 6
        /// give 2 / 18.8496 ≈ 0.1061. A zero diameter skips the division, but ManageState still
        /// runs.
        /// </summary>
        private void VariablesChanged(object sender, EventArgs e)
        {
            if (IsAllVariablesFilled())
            {
                //Calculates BetaCorrected if Size and Model are Filled.
                if (page.Owner.State.PrimaryElement.SystemTubeDiameter != 0)
                {
                    page.Owner.State.PrimaryElement.BetaCorrected = (
                        4 * page.Owner.State.PrimaryElement.ProbeWidth
                          /
                        (Math.PI * page.Owner.State.PrimaryElement.SystemTubeDiameter)
                        );
                }
                ManageState();
            }
        }

        /// <summary>
        /// Checks if various UI component fields are filled with valid text.
        /// </summary>
        /// <returns>True if they are.</returns>
        private bool IsAllVariablesFilled()
        {
            // The diameter counts as filled only when it has text and its error text is empty.
            return
                this.cbSensorSize.SelectedIndex > -1
                && (this.tbMTDiameter.Text.Length > 0 && string.IsNullOrEmpty(this.tbMTDiameter.ErrorText));
        }

        // Changes to meter tube diameter.
        private void MeterTubeDiameterValidated(object sender, System.EventArgs e)
        {
            // Wait till sensor size selected.
            if (this.std_GroupType4.cbSensorSize.SelectedIndex == -1)
            {
                // Nothing is recalculated until a sensor size is chosen.
                return;
            }

            // Validate returns flags. Any of the three error bits below sends control to the block
            // validation instead of the recalculation.
            PrimaryElement.ValidationResult result = SystemState.Instance.PrimaryElement.Validate();

            // Handle errors separately.
            if (((result & PrimaryElement.ValidationResult.ErrorTubeDimOutOfRange) != 0) ||
                    ((result & PrimaryElement.ValidationResult.TubeDimLess0) != 0) ||
                    ((result & PrimaryElement.ValidationResult.ErrorCalibrationDataLimits) != 0))
            {
                base.ValidateBlock();
                return;
            }

            // Recalculate if no errors.
            VariablesChanged(sender, e);
        }
    }
}
