/*
 * Builds and runs the primary element sizing block for calibrated elements. It holds pipe size,
 * meter tube and orifice inputs, plus a grid of Reynolds number and coefficient pairs bound to the
 * primary element's calibration data list. InitializeComponent lays out the controls and packs
 * them into std_GroupType objects, and the constructor hides empty groups and creates a
 * CalibratedPresenter. The Load handler binds the grid columns by field name and wires the grid
 * events. Cell edits pass through ShowingEditor for editability and ValidatingEditor or
 * HiddenEditor for range checks. Pasting and Delete/Backspace write straight into the list and
 * then revalidate the whole grid through ValidateMainPoints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using static Velledex.EA.Entities.CalibrationData;
using Velledex.EA.WinUIForms.FlowPages;
using Velledex.EA.WinUIForms.FlowPages.PEBlocks;
using Velledex.EA.WinUIForms.Properties;
namespace Velledex.EA.WinUIForms {
    /// <summary>
    /// Block for calibrated primary elements; it keeps its own presenter and reads and writes
    /// page.Owner.State.PrimaryElement.CalibrationData directly through grid row handles.
    /// </summary>
    public class BlockCalibrated : BlockBase {
        /// <summary>
        /// Inside layout0, group1 sits top-left, group2 top-right, group3 bottom-left and group4
        /// bottom-right.
        /// </summary>
        private GroupBox group0;
        private GroupBox group1;
        private GroupBox group3;
        private GroupBox group2;
        private GroupBox group4;

        /// <summary>
        /// Each layout fills its group box; layout4 is never given controls, so the constructor
        /// hides group4.
        /// </summary>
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
        private WinUIControls.EATextEdit tbMTDiameter;
        private Label lblMTDiameterUnit;
        private Label lblMTAt;
        private WinUIControls.EATextEdit tbMTTemp;
        private Label lblMTTemp;
        private Label lblMTMatl;
        private ComboBox cbMTMatl;
        private Label lblBest;
        /// <summary>
        /// The view holds these columns in the order counter, Reynolds, coefficient, and the
        /// handlers address them by that position.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn countColumn;
        private DevExpress.XtraGrid.Columns.GridColumn reynoldsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn dischColumn;
        private DevExpress.XtraGrid.GridControl gridCalibrationData;
        private EAGridView calibView;
        private Label lblOrificeDiameter;
        private WinUIControls.EATextEdit tbOrificeDiameter;
        private Label lblOrificeDiameterUnit;
        private Label lblOrificeAt;
        private WinUIControls.EATextEdit tbOrificeTemp;
        private Label lblOrificeTemp;
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;
        /// <summary>
        /// Created in ManualCtor. Init runs again on ResetBlock and Update runs on
        /// UpdatePresentation; it supplies the orifice diameter caption, the pipe material
        /// visibility and the reference temperature name.
        /// </summary>
        private CalibratedPresenter presenter;
        /// <summary>
        /// Written only by grid_MouseClick, together with selectedColumnIndex, to track whether the
        /// last click pressed a column.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// Creates every control and places the four group boxes in layout0's two-by-two grid
        /// (60/40 columns, equal rows). Related controls are wrapped into std_GroupType objects,
        /// which the validation overrides use, for example std_GroupType3.tbMTDiameter. The grid's
        /// field names are set later in the Load handler. Sorting, filtering, grouping and column
        /// moving are switched off, so the visible row order stays the list order that the handlers
        /// index by focused row handle.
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
            this.tbMTDiameter = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblMTDiameterUnit = new System.Windows.Forms.Label();
            this.lblMTAt = new System.Windows.Forms.Label();
            this.tbMTTemp = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblMTTemp = new System.Windows.Forms.Label();
            this.lblMTMatl = new System.Windows.Forms.Label();
            this.cbMTMatl = new System.Windows.Forms.ComboBox();
            this.lblBest = new System.Windows.Forms.Label();
            this.reynoldsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dischColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.countColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCalibrationData = new DevExpress.XtraGrid.GridControl();
            this.calibView = new Velledex.EA.WinUIForms.EAGridView();
            this.lblOrificeDiameter = new System.Windows.Forms.Label();
            this.tbOrificeDiameter = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblOrificeDiameterUnit = new System.Windows.Forms.Label();
            this.lblOrificeAt = new System.Windows.Forms.Label();
            this.tbOrificeTemp = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblOrificeTemp = new System.Windows.Forms.Label();
            this.lblOrificeMatl = new System.Windows.Forms.Label();
            this.cbOrificeMatl = new System.Windows.Forms.ComboBox();
            this.group0.Controls.Add(this.layout0);
            this.group0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new System.Drawing.Size(804, 252);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";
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
            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(512, 110);
            this.group1.TabStop = false;
            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(274, 110);
            this.group2.TabStop = false;
            this.group3.Controls.Add(this.layout3);
            this.group3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(512, 110);
            this.group3.TabStop = false;
            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group4.Location = new System.Drawing.Point(521, 119);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(274, 110);
            this.group4.TabStop = false;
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
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);
            this.lblNPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblNPS.AutoSize = true;
            this.lblNPS.ForeColor = System.Drawing.Color.Black;
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Text = "Nominal pipe size:";
            this.layout1.Controls.Add(this.lblNPS, 0, 0);
            this.layout1.SetColumnSpan(this.lblNPS, 2);
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_cal";
            this.cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbNPS, 2, 0);
            this.layout1.SetColumnSpan(this.cbNPS, 2);
            this.lblPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";
            this.layout1.Controls.Add(this.lblPS, 4, 0);
            this.layout1.SetColumnSpan(this.lblPS, 2);
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_cal";
            this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbPS, 6, 0);
            this.layout1.SetColumnSpan(this.cbPS, 2);
            std_GroupType1 = new GroupType1(lblNPS, cbNPS, lblPS, cbPS);
            this.lblMTDiameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_cal";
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
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_cal";
            this.lblMTDiameterUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);
            this.lblMTAt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = System.Drawing.Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_cal";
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
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_cal";
            this.lblMTTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);
            std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);
            this.lblMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_cal";
            this.cbMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);
            this.lblBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);
            std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);
            this.gridCalibrationData.AccessibleName = "pe_dgCal_orf_cal";
            this.gridCalibrationData.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gridCalibrationData.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridCalibrationData.MainView = this.calibView;
            this.gridCalibrationData.Name = "gridCalibrationData";
            this.gridCalibrationData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.calibView});
            this.layout2.Controls.Add(this.gridCalibrationData, 0, 0);
            this.layout2.SetColumnSpan(this.gridCalibrationData, 5);
            this.layout2.SetRowSpan(this.gridCalibrationData, 3);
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
            this.calibView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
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
            this.calibView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.countColumn, this.reynoldsColumn, this.dischColumn});
            this.countColumn.Name = "countColumn";
            this.countColumn.OptionsColumn.ShowCaption = false;
            this.countColumn.Visible = true;
            this.countColumn.VisibleIndex = 0;
            this.countColumn.Width = 11;
            this.countColumn.OptionsColumn.TabStop = false;
            this.reynoldsColumn.Caption = "Pipe Reynolds Number (RD)";
            this.reynoldsColumn.Name = "Rynd";
            this.reynoldsColumn.DisplayFormat.FormatString = "F2";
            this.reynoldsColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.reynoldsColumn.Visible = true;
            this.reynoldsColumn.VisibleIndex = 1;
            this.reynoldsColumn.Width = 125;
            this.dischColumn.Caption = "Discharge Coefficient    (Cd)";
            this.dischColumn.Name = "FlowCoeff";
            this.dischColumn.DisplayFormat.FormatString = "F4";
            this.dischColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dischColumn.Visible = true;
            this.dischColumn.VisibleIndex = 2;
            this.dischColumn.Width = 130;
            std_GroupType13 = new GroupType13(calibView, gridCalibrationData);
            this.lblOrificeDiameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrificeDiameter.AutoSize = true;
            this.lblOrificeDiameter.Name = "lblOrificeDiameter";
            this.lblOrificeDiameter.Text = "Orifice diameter:";
            this.lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeDiameter, 0, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameter, 2);
            this.tbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_calib";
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
            this.lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_calib";
            this.lblOrificeDiameterUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblOrificeDiameterUnit.AutoSize = true;
            this.lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
            this.lblOrificeDiameterUnit.Text = "UOM";
            this.lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout3.Controls.Add(this.lblOrificeDiameterUnit, 4, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameterUnit, 1);
            this.lblOrificeAt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrificeAt.AutoSize = true;
            this.lblOrificeAt.Name = "lblOrificeAt";
            this.lblOrificeAt.Text = "at";
            this.lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeAt, 5, 0);
            this.layout3.SetColumnSpan(this.lblOrificeAt, 1);
            this.tbOrificeTemp.AccessibleName = "pe_pzOrfTemp_calib";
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
            this.lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_calib";
            this.lblOrificeTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblOrificeTemp.AutoSize = true;
            this.lblOrificeTemp.Name = "lblOrificeTemp";
            this.lblOrificeTemp.Text = "UOM";
            this.lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout3.Controls.Add(this.lblOrificeTemp, 8, 0);
            this.layout3.SetColumnSpan(this.lblOrificeTemp, 1);
            std_GroupType10 = new GroupType10(lblOrificeDiameter, tbOrificeDiameter, lblOrificeDiameterUnit, lblOrificeAt, tbOrificeTemp, lblOrificeTemp);
            this.lblOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_calib";
            this.cbOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);
            std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);
        }

        /// <summary>
        /// Lets a caller show group4 again after the constructor has hidden it.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible) {
            this.group4.Visible = visible;
        }

        /// <summary>
        /// Stays -1 until the first click that presses a column.
        /// </summary>
        private int selectedColumnIndex = -1;

        /// <summary>
        /// InitializeComponent has to run before the Controls.Count checks so that the counts
        /// reflect the filled layouts.
        /// </summary>
        public BlockCalibrated(PrimaryElementPageCtrl owner) : base(owner) {
            this.InitializeComponent();
            if (layout1.Controls.Count == 0) {
                group1.Visible = false;
            }
            if (layout2.Controls.Count == 0) {
                group2.Visible = false;
            }
            if (layout3.Controls.Count == 0) {
                group3.Visible = false;
            }
            if (layout4.Controls.Count == 0) {
                group4.Visible = false;
            }
            // OnLoad is subscribed before ManualCtor adds BlockCalibratedLoad, so on Load it runs
            // first.
            this.Load += OnLoad;
            ManualCtor();
        }

        /// <summary>
        /// The presenter is built and initialised during construction, so ResetBlock and
        /// UpdatePresentation can use it; grid wiring waits for Load.
        /// </summary>
        private void ManualCtor() {
            presenter = new CalibratedPresenter(this, SystemState.Instance.PrimaryElement);
            presenter.Init();
            this.Load += BlockCalibratedLoad;

        }

        /// <summary>
        /// Handlers are attached only at Load, so values set by presenter.Init during construction
        /// do not reach OrificeMaterialChanged or OrificeDiameterTextChanged.
        /// </summary>
        private void BlockCalibratedLoad(object sender, EventArgs e) {
            cbOrificeMatl.SelectedIndexChanged += OrificeMaterialChanged;
            tbOrificeDiameter.TextChanged += OrificeDiameterTextChanged;
            gridCalibrationData.AccessibleRole = AccessibleRole.Client;
            // The control at column 1, row 0 is group2, which holds the grid; spanning two rows
            // stretches it over the cell given to group4.
            var control = layout0.GetControlFromPosition(1, 0);
            layout0.SetRowSpan(control, 2);
            layout0.SetColumnSpan(control, 1);
            var primaryElement = page.Owner.State.PrimaryElement;
            // The coefficient column's caption and name follow the element kind; kinds not listed
            // keep whatever caption was set last.
            if ( (primaryElement.Category == 2 && primaryElement.Type == 20 && primaryElement.Id == 2) || (primaryElement.Category == 4 && primaryElement.Type == 7) ) {
                dischColumn.Caption = "Discharge Coefficient    (Cd)";
                dischColumn.Name = "DisCoeff";
            } else if (primaryElement.Category == 6 && primaryElement.Type == 4) {
                dischColumn.Caption = "Flow Coefficient    (K)";
                dischColumn.Name = "FlowCoeff";
            }
            
            // Columns are bound by position, so the order counter, Reynolds, coefficient set in
            // InitializeComponent must not change.
            calibView.Columns[0].FieldName = "Counter";
            calibView.Columns[1].FieldName = "NullablePipeReynoldsNumber";
            calibView.Columns[2].FieldName = "NullableFlowCoefficient";

            // ValidateMainPoints later casts this DataSource to BindingList<CalibrationPoint>, so
            // Data is expected to be that list type.
            gridCalibrationData.DataSource = primaryElement.CalibrationData.Data;
            // The grid starts disabled and opens only once an orifice diameter is entered without
            // error.
            EnableCalibrationDataGrid(false);
            SetTabIndex();
            // KeyDown handles paste and navigation, PreviewKeyDown handles Delete/Backspace and
            // ProcessGridKey handles Tab on the last row. The view events handle editability,
            // validation, refresh, drawing and application state.
            gridCalibrationData.KeyDown += gridCalibrationData_KeyDown;
            gridCalibrationData.PreviewKeyDown += gridCalibrationData_PreviewKeyDown;
            gridCalibrationData.MouseClick += grid_MouseClick;
            gridCalibrationData.ProcessGridKey += gridCalibrationData_ProcessGridKey;
            calibView.ShowingEditor += mainView_ShowingEditor;
            calibView.ValidatingEditor += MainViewValidatingEditor;
            calibView.HiddenEditor += mainView_HiddenEditor;
            calibView.CellValueChanged += theView_CellValueChanged;
            calibView.CustomDrawCell += calibView_CustomDrawCell;
            calibView.CellValueChanging += CalibView_CellValueChanging;
        }

        /// <summary>
        /// Fires for each change while a cell is being edited; only a Complete state is moved, and
        /// any other state is left as it is.
        /// </summary>
        private void CalibView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            var manager = SystemState.Instance.AppState;
            // Any edit in the grid moves the application from Answering back to Incomplete.
            if (manager.GetCurrentState() == ApplicationStates.Complete) {
                manager.SetState(ApplicationStates.Incomplete);
            }
        }

        /// <summary>
        /// Within layout1, tab order goes down the left column and then the right: pipe size (row
        /// 0), meter tube diameter (row 1), schedule (row 0), temperature (row 1), then material.
        /// The orifice fields follow, and the grid comes last. The group boxes themselves get
        /// TabStop false so focus skips them.
        /// </summary>
        private void SetTabIndex() {
            this.group0.TabIndex = 0;
            this.group0.TabStop = false;
            this.group3.TabIndex = 0;
            this.group3.TabStop = false;
            this.cbNPS.TabIndex = 1;
            this.tbMTDiameter.TabIndex = 2;
            this.cbPS.TabIndex = 3;
            this.tbMTTemp.TabIndex = 4;
            this.cbMTMatl.TabIndex = 5;
            this.tbOrificeDiameter.TabIndex = 6;
            this.tbOrificeTemp.TabIndex = 7;
            this.cbOrificeMatl.TabIndex = 8;
            this.gridCalibrationData.TabIndex = 9;
        }

        /// <summary>
        /// The order matters: the base reset runs first, then the presenter resets before its
        /// caption and visibility are read. The grid is then locked until a diameter is entered,
        /// and the data is emptied and rebound.
        /// </summary>
        public override void ResetBlock() {
            base.ResetBlock();
            presenter.Init();
            lblOrificeDiameter.Text = presenter.NameElementDiameter;
            // The pipe material list and its label always share one visibility taken from the
            // presenter.
            cbMTMatl.Visible = lblMTMatl.Visible = presenter.PipeMaterialVisible;

            EnableCalibrationDataGrid(false);

            // Clearing the data and binding the source again to null and back forces the grid to
            // rebind to the emptied list.
            page.Owner.State.PrimaryElement.CalibrationData.Clear();
            calibView.RefreshData();
            gridCalibrationData.DataSource = null;
            gridCalibrationData.DataSource = page.Owner.State.PrimaryElement.CalibrationData.Data;

            var primaryElement = page.Owner.State.PrimaryElement;
            // This caption rule appears in the Load handler, ResetBlock and UpdatePresentation and
            // must be changed in all three places. For example, category 6 type 4 shows "Flow
            // Coefficient (K)".
            if ((primaryElement.Category == 2 && primaryElement.Type == 20 && primaryElement.Id == 2) || (primaryElement.Category == 4 && primaryElement.Type == 7)) {
                dischColumn.Caption = "Discharge Coefficient    (Cd)";
                dischColumn.Name = "DisCoeff";
            } else if (primaryElement.Category == 6 && primaryElement.Type == 4) {
                dischColumn.Caption = "Flow Coefficient    (K)";
                dischColumn.Name = "FlowCoeff";
            }

        }

        /// <summary>
        /// Called after pastes and row deletions as well as by the page. The grid is enabled
        /// whenever the orifice diameter box holds any text but is never disabled here, so it stays
        /// enabled until ResetBlock.
        /// </summary>
        public override void UpdatePresentation() {
            base.UpdatePresentation();

            calibView.RefreshData();
            gridCalibrationData.RefreshDataSource();
            // The source is set to null first so the grid rebinds even when the list object is the
            // same one.
            gridCalibrationData.DataSource = null;
            gridCalibrationData.DataSource = page.Owner.State.PrimaryElement.CalibrationData.Data;
            presenter.Update();
            lblOrificeDiameter.Text = presenter.NameElementDiameter;
            cbMTMatl.Visible = lblMTMatl.Visible = presenter.PipeMaterialVisible;
            if (tbOrificeDiameter.Text != string.Empty) {
                EnableCalibrationDataGrid(true);
            }

            var primaryElement = page.Owner.State.PrimaryElement;  
            if ( (primaryElement.Category == 2 && primaryElement.Type == 20 && primaryElement.Id == 2) || (primaryElement.Category == 4 && primaryElement.Type == 7) ) {
                dischColumn.Caption = "Discharge Coefficient    (Cd)";
                dischColumn.Name = "DisCoeff";
            } else if (primaryElement.Category == 6 && primaryElement.Type == 4) {
                dischColumn.Caption = "Flow Coefficient    (K)";
                dischColumn.Name = "FlowCoeff";
            }

        }

        /// <summary>
        /// Rechecks both diameters in OnlyErrorsCheck mode with messages off, after the base field
        /// checks.
        /// </summary>
        internal override void ValidateFields() {
            base.ValidateFields();
            this.ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
            this.ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
        }

        /// <summary>
        /// Enables the grid only for non-empty text with no error text. Clearing the box does not
        /// lock the grid again.
        /// </summary>
        private void OrificeDiameterTextChanged(object sender, EventArgs e) {
            if (tbOrificeDiameter.Text != string.Empty && tbOrificeDiameter.ErrorText == string.Empty) {
                EnableCalibrationDataGrid(true);
            }
        }

        /// <summary>
        /// Enable or disable the calibration data grid, based on whether an orifice size has been entered.
        /// </summary>
        /// <param name="enable"></param>
        private void EnableCalibrationDataGrid(bool enable) {
            gridCalibrationData.Enabled = enable;
        }

        /// <summary>
        /// The selected item is cast to string, so the list items must be strings. The base handler
        /// runs before the presenter is told.
        /// </summary>
        protected override void OrificeMaterialChanged(object sender, EventArgs e) {
            // Only changes the user makes with the list focused are passed on, so filling the list
            // in code does not fire material logic.
            if (cbOrificeMatl.Focused && cbOrificeMatl.SelectedIndex > -1) {
                base.OrificeMaterialChanged(sender, e);
                presenter.OrificeMaterialChanged((string)cbOrificeMatl.SelectedItem);
            }
        }

        /// <summary>
        /// Both warning checks delegate to the shared ...WarningsBase helpers.
        /// </summary>
        public override bool ValidateMeterTubeDiameterWarnings(DevExpress.XtraEditors.TextEdit te, ValidationMode vm) {
            return ValidateMeterTubeDiameterWarningsBase(te, vm);
        }

        public override bool ValidateOrificeDiameterWarnings(DevExpress.XtraEditors.TextEdit te, ValidationMode vm) {
            return ValidateOrificeDiameterWarningsBase(te, vm);
        }

        public override bool ValidateMeterTubeTemperature(DevExpress.XtraEditors.TextEdit te, string teName, bool showMessage) {
            // The orifice temperature reuses meter tube temperature checks under the presenter's
            // reference temperature name.
            if (te.Equals(tbOrificeTemp)) {
                teName = presenter.ReferenceTempName;
            }
            // Any other editor keeps the caller's name.
            return base.ValidateMeterTubeTemperature(te, teName, showMessage);
        }


        #region MainViewGrid
        /// <summary>
        /// Refreshes the view, marks the fluid in SystemState as changed and asks the block to
        /// manage state, in that order.
        /// </summary>
        private void theView_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            this.CellValueChanged(sender, e);
            SystemState.Instance.Fluid.Changed = true;
            RequestManageState();

        }

        /// <summary>
        /// Internal so other code can force the calibration view to redraw.
        /// </summary>
        internal void CellValueChanged(object sender, CellValueChangedEventArgs e) {
            this.calibView.RefreshData();
        }

        #endregion

        #region Pasting from clipboard / Calibration grid calibView

        private void gridCalibrationData_KeyDown(object sender, KeyEventArgs e) {
            // The focused column and row are captured before the paste because ValidateMainPoints
            // moves the focus; i is the first row written.
            var gridFocusedColumn = this.calibView.FocusedColumn;
            var i = this.calibView.FocusedRowHandle;

            //Work around for copy and paste
            if (e.Modifiers == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.V) {
                // Set when reading or splitting the clipboard throws, for example when it holds no
                // text and the null cast result is split.
                var invalidClipboard = false;
                string[] clipboardArray = null;
                try {
                    // Clipboard text is split on newline, tab and semicolon alike, so rows and
                    // cells become one flat list; a line break leaves a trailing "\r" on the last
                    // cell of each row, which is what the later checks look for.
                    clipboardArray = ((string)Clipboard.GetData(DataFormats.Text)).Split('\n', '\t', ';');
                    // A "\r" in the first, second or third element marks pairs laid out one, two
                    // or three cells per row; more than 21, 41 or 61 elements in that layout means
                    // more than 20 pairs, and the paste is refused.
                    if ((clipboardArray[0].Contains("\r") && clipboardArray.Length > 21) || (clipboardArray.Length > 41 && clipboardArray[1].Contains("\r")) || (clipboardArray.Length > 61 && clipboardArray[2].Contains("\r"))) {
                        MessageBox.Show(page.Owner, Properties.Resources.ErrorCalibratedPasteExceed20Pairs, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Handled = true;
                        return;
                    }
                } catch {
                    invalidClipboard = true;
                }
                // In these cases the key is left unhandled and nothing is written.
                if (clipboardArray == null || clipboardArray.Length == 0 || invalidClipboard) {
                    return;
                }

                    // Rows are filled from the focused row i up to row 20, so the grid is assumed
                    // to hold at least 21 rows; a cell that fails to parse or an index past the
                    // clipboard array only skips that row through the catch below.
                    for (var j = i; j < 21; j++) {
                        try {
                            // Parsing the element at offset j - i comes first so that a
                            // non-numeric or missing cell throws before any value is written for
                            // this row.
                            var pointValue = Double.Parse(clipboardArray[j - i]);
                            // This is the collection index of the focused column; it matches the
                            // visible index because columns cannot be moved.
                            var currentVisibleIndex = this.calibView.Columns.IndexOf(gridFocusedColumn);
                            // With the counter column focused, a row without "\r" in its first two
                            // elements is read as three cells per row (counter, Reynolds,
                            // coefficient), so pair j sits at (j - i)*3 and (j - i)*3 + 2; otherwise
                            // two cells per row at (j - i)*2. For example, with i = 0 and three
                            // cells per row, row 1 reads elements 3 and 5.
                            if (currentVisibleIndex == 0) {
                                if (!clipboardArray[0].Contains("\r") && !clipboardArray[1].Contains("\r")) {
                                    var RDValue = Double.Parse(clipboardArray[(j - i) * 3]);
                                    var FlowCoeffValue = Double.Parse(clipboardArray[(j - i) * 3 + 2]);
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].PipeReynoldsNumber = RDValue;
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].FlowCoefficient = FlowCoeffValue;
                                } else {
                                    // Example with two cells per row and i = 2: row 3 reads
                                    // elements 2 and 3. Double.Parse accepts the trailing "\r" as
                                    // trailing white space and uses the current culture.
                                    var RDValue = Double.Parse(clipboardArray[(j - i) * 2]);
                                    var FlowCoeffValue = Double.Parse(clipboardArray[(j - i) * 2 + 1]);
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].PipeReynoldsNumber = RDValue;
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].FlowCoefficient = FlowCoeffValue;
                                }

                            } else if (currentVisibleIndex == 1) {
                                // With the Reynolds column focused, a three-cell layout reads as
                                // it does for the counter and a two-cell layout reads pairs. A
                                // one-cell-per-row paste sets only the Reynolds number from
                                // pointValue.
                                if (!clipboardArray[0].Contains("\r") && !clipboardArray[1].Contains("\r")) {
                                    var RDValue = Double.Parse(clipboardArray[(j - i) * 3]);
                                    var FlowCoeffValue = Double.Parse(clipboardArray[(j - i) * 3 + 2]);
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].PipeReynoldsNumber = RDValue;
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].FlowCoefficient = FlowCoeffValue;
                                }
                                else if (!clipboardArray[0].Contains("\r")) {
                                    var RDValue = Double.Parse(clipboardArray[(j - i) * 2]);
                                    var FlowCoeffValue = Double.Parse(clipboardArray[(j - i) * 2 + 1]);
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].PipeReynoldsNumber = RDValue;
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].FlowCoefficient = FlowCoeffValue;
                                } else {
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].PipeReynoldsNumber = pointValue;
                                }
                            } else if (currentVisibleIndex == 2) {
                                // With the coefficient column focused, a one-cell-per-row paste
                                // sets only the coefficient; otherwise values are read as pairs.
                                if (!clipboardArray[0].Contains("\r")) {
                                    var RDValue = Double.Parse(clipboardArray[(j - i) * 2]);
                                    var FlowCoeffValue = Double.Parse(clipboardArray[(j - i) * 2 + 1]);
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].PipeReynoldsNumber = RDValue;
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].FlowCoefficient = FlowCoeffValue;
                                } else {
                                    page.Owner.State.PrimaryElement.CalibrationData.Data[j].FlowCoefficient = pointValue;
                                }
                            }
                            // Rows past the pasted data throw on an empty or missing element, for
                            // example the "" left by a final line break, and stay unchanged.
                            calibView.UpdateCurrentRow();
                        } catch {
                            // No message it will be shown as a field level error
                        }
                }
                // Every row is checked once after the paste; errors on single cells stay marked on
                // the points, and this message is shown once for the whole paste.
                if (!ValidateMainPoints(true)) {
                    MessageBox.Show(page.Owner, Properties.Resources.ErrorCalibratedData, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // ValidateMainPoints moves the focus while it works, so focus goes back to the
                // starting row and the first column before the grid is redrawn.
                calibView.FocusedRowHandle = i;
                calibView.FocusedColumn = calibView.Columns[0];
                calibView.RefreshData();
                // UpdatePresentation rebinds the grid so the written values appear; the element is
                // then flagged as changed.
                UpdatePresentation();
                SystemState.Instance.PrimaryElement.Changed = true;
                // Marking the key handled stops any further processing of this Ctrl+V.
                e.Handled = true;
            } else {
                // Only Ctrl+V is handled here; every other key goes to the page's shared grid
                // navigation.
                page.Owner.controller.ProcessGridNavigation(page, gridCalibrationData, e);
            }
        }

        /// <summary>
        /// PreviewKeyDownEventArgs cannot mark the key as handled, so KeyDown later receives the
        /// same key and passes it to ProcessGridNavigation.
        /// </summary>
        private void gridCalibrationData_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            var gridFocusedColumn = this.calibView.FocusedColumn;
            var row = this.calibView.FocusedRowHandle;

            if (e.KeyValue == (int)System.Windows.Forms.Keys.Back || e.KeyValue == (int)System.Windows.Forms.Keys.Delete) {
                var currentVisibleIndex = this.calibView.Columns.IndexOf(gridFocusedColumn);
                // Delete or Backspace on the counter column zeroes both values and then removes
                // the row through the calibration data; on either value column it zeroes only that
                // value.
                if (currentVisibleIndex == 0) {
                    // The focused row handle is used directly as the index into the calibration
                    // list.
                    page.Owner.State.PrimaryElement.CalibrationData.Data[row].PipeReynoldsNumber = 0.0;
                    page.Owner.State.PrimaryElement.CalibrationData.Data[row].FlowCoefficient = 0.0;
                    this.page.Owner.State.PrimaryElement.CalibrationData.DeleteRow(row);
                    UpdatePresentation();
                }
                if (currentVisibleIndex == 1) {
                    page.Owner.State.PrimaryElement.CalibrationData.Data[row].PipeReynoldsNumber = 0.0;
                }
                else if (currentVisibleIndex == 2) {
                    page.Owner.State.PrimaryElement.CalibrationData.Data[row].FlowCoefficient = 0.0;
                }

                // The whole grid is checked again because removing or zeroing a value changes
                // which neighbouring cells are editable.
                this.ValidateMainPoints(false);
                // State is re-managed and the view redrawn after every Delete or Backspace,
                // whichever column was focused.
                this.RequestManageState();
                this.calibView.RefreshData();

                SystemState.Instance.PrimaryElement.Changed = true;

            }
        }

        /// <summary>
        /// Sets the focus to the next grid control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridCalibrationData_ProcessGridKey(object sender, KeyEventArgs e) {
            // Tab on the last row leaves the grid; an open editor is closed first so the value
            // being typed is committed before focus moves.
            if (calibView.IsLastRow) {
                if (e.KeyCode == System.Windows.Forms.Keys.Tab) {
                    if (calibView.IsEditing) {
                        calibView.CloseEditor();
                    }
                    // Other keys, and Tab on any row but the last, get the grid's own handling.
                    page.Owner.controller.ProcessGridNavigation(page, gridCalibrationData, e); 
                }
            }
        }

        /// <summary>
        /// Validate the calibration data points.
        /// </summary>
        internal bool ValidateMainPoints(bool isPasted) {
            // Works row by row, moving the focus to each cell first because ValidateMainCell reads
            // the focused row and column rather than its arguments. It restores the focus at the
            // end and returns false if any cell failed.
            var retValue = true;
            var bindingList = this.gridCalibrationData.DataSource as BindingList<CalibrationPoint>;
            var gridFocusedColumn = this.calibView.FocusedColumn;
            var rowIndex = this.calibView.FocusedRowHandle;
            foreach (var point in bindingList) {
                this.calibView.FocusedRowHandle = bindingList.IndexOf(point);
                this.calibView.FocusedColumn = calibView.Columns[1];
                // The Reynolds number is checked only when both cells of the row can be edited, so
                // trailing rows that cannot take input yet raise no errors.
                if (IsViewEditable(calibView.Columns[1], calibView.FocusedRowHandle) && IsViewEditable(calibView.Columns[2], calibView.FocusedRowHandle)) {
                    var eventArgs = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(point.NullablePipeReynoldsNumber);
                    ValidateMainCell(this, eventArgs);

                    if (!eventArgs.Valid) {
                        // The error is stored on the point under the column's field name, here
                        // "NullablePipeReynoldsNumber".
                        point.SetColumnError(calibView.FocusedColumn.FieldName, eventArgs.ErrorText);
                        retValue = false;
                    } else {
                        point.ClearErrorsPipeReynoldsNumber();
                    }
                }
                this.calibView.FocusedColumn = calibView.Columns[2];
                // The coefficient is checked whenever it is editable, that is, when either cell of
                // the row holds a value.
                if (IsViewEditable(calibView.Columns[2], calibView.FocusedRowHandle)) {
                    var eventArgs = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(point.NullableFlowCoefficient);
                    ValidateMainCell(this, eventArgs);
                    if (!eventArgs.Valid) {
                        retValue = false;
                        point.SetColumnError(calibView.FocusedColumn.FieldName, eventArgs.Valid ? string.Empty : eventArgs.ErrorText);
                    } else {
                        point.ClearErrorsFlowCoefficient();
                    }
                }
            }
            this.calibView.FocusedRowHandle = rowIndex;
            this.calibView.FocusedColumn = gridFocusedColumn;

            return retValue;
        }

        /// <summary>
        /// Determines if the specified cell is editable, based on the values in the surrounding cells.
        /// </summary>
        /// <param name="rowHandle"></param>
        /// <returns></returns>
        internal bool IsViewEditable(GridColumn column, int rowHandle) {
            // The counter is never editable. A Reynolds cell is editable when it has a value, on
            // row 0, or when the previous row has a coefficient. A coefficient cell is editable
            // when its row has either value.
            if (column.Equals(calibView.Columns[0])) {
                return false;
            }
            // Example: with only row 0's Reynolds number filled, row 0's coefficient opens, but
            // row 1 stays locked until that coefficient is entered.
            if (column.Equals(calibView.Columns[1])) {
                if (calibView.GetRowCellValue(rowHandle, calibView.Columns[1]) != null) {
                    return true;
                }
                if (rowHandle == 0) {
                    return true;
                }
                if (calibView.GetRowCellValue(rowHandle - 1, calibView.Columns[2]) != null) {
                    return true;
                }
                return false;
            } else if (column.Equals(calibView.Columns[2])) {
                if (calibView.GetRowCellValue(rowHandle, calibView.Columns[2]) != null) {
                    return true;
                }
                if (calibView.GetRowCellValue(rowHandle, calibView.Columns[1]) != null) {
                    return true;
                }
                return false;
            }
            // Any column other than the three known ones counts as editable.
            return true;
        }


        /// <summary>
        /// Handle the CustomDrawCell event to fix the editor cell background color
        /// when the cell is not focused.
        /// </summary>
        private void calibView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            // Cells that cannot be edited are drawn in the control colour unless they are
            // selected, so the user sees where the next entry can go.
            if (IsViewEditable(e.Column, e.RowHandle) == false) {
                if (calibView != null && calibView.IsCellSelected(e.RowHandle, e.Column) == false) {
                    e.Appearance.BackColor = SystemColors.Control;
                }
            }
        }


        void mainView_HiddenEditor(object sender, EventArgs e) {
            // Leaving an unchanged first row is not validated, so an empty grid raises no error on
            // first focus.
            if (this.calibView.FocusedRowHandle == 0 && !this.calibView.FocusedRowModified) {
                return;
            }
            // GetCalibratedPoint throws when the calibration list is empty.
            var point = GetCalibratedPoint(calibView) as CalibrationPoint;
            if (point != null) {
                DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs eventArgs = null;
                // Columns are picked by visible index, so the counter (index 0) leaves eventArgs
                // null.
                switch (calibView.FocusedColumn.VisibleIndex) {
                    case 1:
                        eventArgs = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(point.NullablePipeReynoldsNumber);
                        break;
                    case 2:
                        eventArgs = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(point.NullableFlowCoefficient);
                        break;
                }
                ValidateMainCell(this, eventArgs);
                point.SetColumnError(calibView.FocusedColumn.FieldName, eventArgs.Valid ? string.Empty : eventArgs.ErrorText);
            }
        }

        /// <summary>
        /// Cancelling stops the editor from opening on a locked cell, so input can only go where
        /// IsViewEditable allows.
        /// </summary>
        private void mainView_ShowingEditor(object sender, CancelEventArgs e) {
            var gridFocusedColumn = this.calibView.FocusedColumn;
            var rowIndex = this.calibView.FocusedRowHandle;
            var editable = IsViewEditable(gridFocusedColumn, rowIndex);
            if (!editable) {
                e.Cancel = true;
                return;
            }

            this.calibView.SetAccessibleRoleClient(sender);
        }

        /// <summary>
        /// Runs when an edited value is committed; e is the grid's own argument, so setting it
        /// invalid rejects the value in the grid. The error is also stored on the point, and state
        /// handling runs for valid and invalid entries alike.
        /// </summary>
        private void MainViewValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
            var point = GetCalibratedPoint(calibView) as CalibrationPoint;
            if (point != null) {
                ValidateMainCell(this, e);
                point.SetColumnError(calibView.FocusedColumn.FieldName, e.Valid ? string.Empty : e.ErrorText);
                if (!e.Valid) {
                    RequestManageState();
                }
                UpdateApplicationState();
                page.Owner.State.PrimaryElement.Changed = true;
            }
        }

        /// <summary>
        /// The application state changes only while the page is visible.
        /// </summary>
        internal void UpdateApplicationState() {
            if (page.Visible) {
                 SystemState.Instance.AppState.SetToIncomplete();
            }
           
        }


        /// <summary>
        /// Selection runs first. After that, pressing a column sets isSelected, pressing another
        /// column keeps it set with the new index, and any other click clears it. Example: pressing
        /// column 1 gives true and 1, pressing column 1 again gives false, and pressing column 2
        /// then gives true and 2.
        /// </summary>
        private void grid_MouseClick(object sender, MouseEventArgs e) {
            var gridView = ((DevExpress.XtraGrid.GridControl)sender).MainView as DevExpress.XtraGrid.Views.Grid.GridView;

            GridProcessor.PerformSelection(gridView);

            if (!isSelected && gridView.PressedColumn != null) {
                isSelected = true;
                selectedColumnIndex = gridView.PressedColumn.VisibleIndex;
            } else if (isSelected && gridView.PressedColumn != null && selectedColumnIndex != gridView.PressedColumn.VisibleIndex) {
                isSelected = true;
                selectedColumnIndex = gridView.PressedColumn.VisibleIndex;
            } else {
                isSelected = false;
            }
        }


        /// <summary>
        /// Reads the focused row and column, so callers must focus the cell first. A valid value
        /// leaves e untouched, and every failure also sets the grid's CausesValidation to false.
        /// </summary>
        internal void ValidateMainCell(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
            var gridFocusedColumn = this.calibView.FocusedColumn;
            var rowIndex = this.calibView.FocusedRowHandle;
            //Tab Error Level 4
            double value;
            // A blank cell is an error only when a later row (blank Reynolds) or the same row
            // (parse failure) already has a coefficient; gaps before data are flagged, blanks at
            // the end are not.
            try {
                if (e.Value == null) {
                    if (page.Owner.State.PrimaryElement.CalibrationData.Data[rowIndex + 1].NullableFlowCoefficient != null) {
                        var message = Properties.Resources.ErrMessage5;
                        e.Valid = false;
                        e.ErrorText = message;
                        gridCalibrationData.CausesValidation = false;
                    }
                }
                // A null value throws here on purpose and lands in the catch, which ends
                // validation for the blank cell.
                value = double.Parse(e.Value.ToString());
            } catch {
                if (page.Owner.State.PrimaryElement.CalibrationData.Data[rowIndex].NullableFlowCoefficient != null) {
                    var message = Properties.Resources.ErrMessage5;
                    e.Valid = false;
                    e.ErrorText = message;
                    gridCalibrationData.CausesValidation = false;
                }
                return;
            }

            // Reynolds numbers must lie between 10 and 1,000,000,000, bounds included.
            if (gridFocusedColumn.Equals(calibView.Columns[1])) {
                var referenceVelocityLower = 10;
                var referenceVelocityUpper = 1000000000;
                if (value < referenceVelocityLower || value > referenceVelocityUpper) {
                    e.Valid = false;
                    var message = string.Format(Properties.Resources.ErrMessage33, referenceVelocityLower, referenceVelocityUpper);
                    e.ErrorText = message;
                    gridCalibrationData.CausesValidation = false;
                    return;
                }
            }
            if (gridFocusedColumn.Equals(calibView.Columns[2])) {
                // Coefficients default to 0.1 to 1.2; category 4 type 7 raises the lower bound to
                // 0.6, and category 2 type 20 id 2 gives 0.3 to 1.
                var lbound = 0.1;
                var ubound = 1.2;
                if (page.Owner.State.PrimaryElement.Category == 4 && page.Owner.State.PrimaryElement.Type == 7) {
                    lbound = 0.6;
                }
                if (page.Owner.State.PrimaryElement.Category == 2 && page.Owner.State.PrimaryElement.Type == 20 && page.Owner.State.PrimaryElement.Id == 2) {
                    lbound = 0.3;
                    ubound = 1;
                }
                // Example: 0.5 fails for category 4 type 7 (0.6 to 1.2), and 1.05 fails for
                // category 2 type 20 id 2 (0.3 to 1).
                if (value < lbound || value > ubound) {
                    e.Valid = false;
                    var message = string.Format(Properties.Resources.ErrMessage33, lbound, ubound);
                    e.ErrorText = message;
                    gridCalibrationData.CausesValidation = false;
                    return;
                }
            }

        }

        /// <summary>
        /// Returns the list item at the focused row handle for the calibration view, and null for
        /// any other view.
        /// </summary>
        private object GetCalibratedPoint(DevExpress.XtraGrid.Views.Grid.GridView gridView) {
            object retPoint = null;
            if (gridView.Equals(calibView)) {
                if (SystemState.Instance.PrimaryElement.CalibrationData.Data != null && SystemState.Instance.PrimaryElement.CalibrationData.Data.Count > 0) {
                    retPoint = SystemState.Instance.PrimaryElement.CalibrationData.Data[calibView.FocusedRowHandle];
                } else {
                    // This is thrown when there is no calibration data at all, not only when it is
                    // null.
                    throw new ArgumentNullException("CalibratedDataPoint is null");
                }
            }
            return retPoint;
        }
        #endregion

        /// <summary>
        /// Picks its check by element kind. The vm argument is used only in the second branch, the
        /// one that calls the base checks.
        /// </summary>
        public override bool ValidateMeterTubeDiameter(DevExpress.XtraEditors.TextEdit te, ValidationMode vm, bool showMessage) {
            // For category 6 type 4 the diameter is held between 0.1 and 63360 in the internal
            // length unit, converted into the unit in use before comparing.
            if ( SystemState.Instance.PrimaryElement.Category == 6 && SystemState.Instance.PrimaryElement.Type == 4 ) {
                var pipeSizeUpper = (double)Units.ConvertFromInt("Length", 63360d);
                var pipeSizeLower = (double)Units.ConvertFromInt("Length", 0.1);
                // The caption drops the trailing colon, for example "Meter tube diameter (pipe
                // ID):" becomes "Meter tube diameter (pipe ID)".
                var caption = std_GroupType3.lblMTDiameter.Text.TrimEnd(':');
                // For this kind only the hard limits decide, and no base checks follow.
                return ValidateTextEditWithHardLimits(te, caption, Units.GetCurrentUnit("Length").ShortName, pipeSizeLower, pipeSizeUpper, showMessage);
            } else if ( (SystemState.Instance.PrimaryElement.Category == 2 && SystemState.Instance.PrimaryElement.Type == 20 && SystemState.Instance.PrimaryElement.Id == 2) ||
                        (SystemState.Instance.PrimaryElement.Category == 4 && SystemState.Instance.PrimaryElement.Type == 7) ) {
                var retVal = true;
                var caption = std_GroupType3.lblMTDiameter.Text.TrimEnd(':');
                // These kinds have only a lower limit of 0.1 in the current unit; base checks run
                // only when that limit passes, so one bad entry shows one error.
                retVal = ValidateTextEditWithHardLimits(te, caption, Units.GetCurrentUnit("Length").ShortName, 0.1, null, showMessage);
                if (retVal) {
                    retVal = base.ValidateMeterTubeDiameter(te, vm, showMessage);
                }
                return retVal;
                
            }
            // Other element kinds are not checked here and always pass.
            return true;
        }

    }
}
