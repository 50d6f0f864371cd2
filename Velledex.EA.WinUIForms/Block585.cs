/*
 * Builds and runs an input block for sizing a primary element: pipe size and schedule, meter tube
 * diameter, temperature and material, a sensor size, an orifice material, and an optional
 * user-defined K. The constructor lays out the controls, hides any group whose layout is empty,
 * and then wires the presenter and event handlers. Input edits funnel into VariablesChanged. Once
 * IsAllVariablesFilled holds, it has the presenter apply sensor-size values, computes
 * BetaCorrected and K through the service, puts back the application state flags it captured, and
 * shows K in the calibration box. Toggling the user-defined K checkbox switches PrimaryElement.Id
 * between 1 and 2, reloads the element, and restores the fields captured before the reload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.FlowPages.PEBlocks;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// The std_GroupType fields assigned in InitializeComponent are not declared in this class. The
    /// handlers reach the inputs through them, so each must be assigned before ManualCtor
    /// subscribes to their events.
    /// </summary>
    public class Block585:BlockBase
    {
        #region groups
        /// <summary>
        /// group0 is the outer box. group1 through group4 fill a two-by-two grid in layout0: group1
        /// and group3 on the left (60%), group2 and group4 on the right (40%).
        /// </summary>
        private GroupBox group0;
        private GroupBox group1;
        private GroupBox group3;
        private GroupBox group2;
        private GroupBox group4;
        #endregion

        #region layout
        /// <summary>
        /// layout1 and layout3 are ten-column, three-row grids, and layout2 and layout4 are
        /// five-column grids. layout2 never receives a control, so the constructor always hides
        /// group2.
        /// </summary>
        private TableLayoutPanel layout0;
        private TableLayoutPanel layout1;
        private TableLayoutPanel layout2;
        private TableLayoutPanel layout3;
        private TableLayoutPanel layout4;
        #endregion

        #region group 1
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
        #endregion

        #region group 3
        private Label lblSensorSize;
        private ComboBox cbSensorSize;
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;
        #endregion

        #region group 4
        /// <summary>
        /// The checked state mirrors PrimaryElement.Id: 2 when checked, 1 when cleared. While
        /// checked, VariablesChanged performs no recalculation.
        /// </summary>
        private CheckBox chbUseUserDefinedK;
        private Label lblUseKValue;
        private Label lblCalibrationFactor;
        private EATextEdit tbCalibrationFactor;
        #endregion

        /// <summary>
        /// Created in ManualCtor with this block and SystemState.Instance.PrimaryElement.
        /// </summary>
        private Annubar585Presenter presenter;

        /// <summary>
        /// Lets callers show or hide group4 after the constructor has set its initial visibility.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            group4.Visible = visible;
        }
        /// <summary>
        /// Creates every control, places each one at a column and row with a span, and wraps
        /// related rows in GroupType objects that the later handlers use. The numeric edits show F4
        /// or F2 display formats and edit as plain numbers.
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
            this.chbUseUserDefinedK = new System.Windows.Forms.CheckBox();
            this.lblUseKValue = new System.Windows.Forms.Label();
            this.lblCalibrationFactor = new System.Windows.Forms.Label();
            this.tbCalibrationFactor = new Velledex.EA.WinUIControls.EATextEdit();

            this.group0.Controls.Add(this.layout0);
            this.group0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new System.Drawing.Size(804, 252);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";

            // layout0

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

            // group1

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
            // DefaultBlock
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);

            //------------------------------------------------------
            // name=lblNPS
            // text=Nominal pipe size:
            this.lblNPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNPS.AutoSize = true;
            this.lblNPS.ForeColor = System.Drawing.Color.Black;
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Text = "Nominal pipe size:";
            this.layout1.Controls.Add(this.lblNPS, 0, 0);
            this.layout1.SetColumnSpan(this.lblNPS, 2);
            //------------------------------------------------------
            // name=cbNPS
            // acn=pe_pzNomPipeSize_585
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_585";
            this.cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbNPS, 2, 0);
            this.layout1.SetColumnSpan(this.cbNPS, 2);
            //------------------------------------------------------
            // name=lblPS
            // text=Pipe schedule:
            this.lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";
            this.layout1.Controls.Add(this.lblPS, 4, 0);
            this.layout1.SetColumnSpan(this.lblPS, 2);
            //------------------------------------------------------
            // name=cbPS
            // acn=pe_pzPipeSchedule_585
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_585";
            this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbPS, 6, 0);
            this.layout1.SetColumnSpan(this.cbPS, 2);

            this.std_GroupType1 = new GroupType1(this.lblNPS, this.cbNPS, this.lblPS, this.cbPS);
            //------------------------------------------------------
            // name=lblMTDiameter
            // text=Meter tube diameter (pipe ID):
            this.lblMTDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);
            //------------------------------------------------------
            // name=tbMTDiameter
            // acn=pe_pzMeterTubeDiam_585
            // edittype=NumericUpDown
            // decimalvalue=4
            // entertype=Validate
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_585";
            this.tbMTDiameter.EnterMoveNextControl = true;
            this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatString = "";
            this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTDiameter.Name = "tbMTDiameter";
            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);

            lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_585";
            lblMTDiameterUnit.Anchor = AnchorStyles.Left;
            lblMTDiameterUnit.AutoSize = true;
            lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            lblMTDiameterUnit.Text = "UOM";
            lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);

            lblMTAt.Anchor = AnchorStyles.Right;
            lblMTAt.AutoSize = true;
            lblMTAt.ForeColor = System.Drawing.Color.Black;
            lblMTAt.Name = "lblMTAt";
            lblMTAt.Text = "at";
            lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);
            //------------------------------------------------------
            // name=tbMTTemp
            // acn=pe_pzMeterTubeTemp_585
            // edittype=NumericUpDown
            // decimalvalue=2
            // entertype=Validate
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_585";
            this.tbMTTemp.EnterMoveNextControl = true;
            this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatString = "";
            this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTTemp.Name = "tbMTTemp";
            this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);

            lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_585";
            lblMTTemp.Anchor = AnchorStyles.Left;
            lblMTTemp.AutoSize = true;
            lblMTTemp.ForeColor = System.Drawing.Color.Black;
            lblMTTemp.Name = "lblMTTemp";
            lblMTTemp.Text = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);

            this.std_GroupType3 = new GroupType3(this.lblMTDiameter, this.tbMTDiameter, this.lblMTDiameterUnit, this.lblMTAt, this.tbMTTemp, this.lblMTTemp);

            //------------------------------------------------------
            // name=lblMTMatl
            // text=Meter tube material:
            this.lblMTMatl.Anchor = AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);
            //------------------------------------------------------
            // name=cbMTMatl
            // acn=pe_pzMeterTubeMatl_585
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_585";
            this.cbMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);
            //------------------------------------------------------
            // name=lblBest
            // text=For best results enter actual pipe/meter tube ID
            this.lblBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);

            this.std_GroupType5 = new GroupType5(this.lblMTMatl, this.cbMTMatl, this.lblBest);

            //------------------------------------------------------
            // name=lblSensorSize
            // text=Sensor size:
            this.lblSensorSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSensorSize.AutoSize = true;
            this.lblSensorSize.Name = "lblSensorSize";
            this.lblSensorSize.Text = "Sensor size:";
            this.layout3.Controls.Add(this.lblSensorSize, 0, 0);
            this.layout3.SetColumnSpan(this.lblSensorSize, 2);
            //------------------------------------------------------
            // name=cbSensorSize
            // acn=pe_pzSensorSize_585
            this.cbSensorSize.AccessibleName = "pe_pzSensorSize_585";
            this.cbSensorSize.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSensorSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensorSize.FormattingEnabled = true;
            this.cbSensorSize.Name = "cbSensorSize";
            this.layout3.Controls.Add(this.cbSensorSize, 2, 0);
            this.layout3.SetColumnSpan(this.cbSensorSize, 3);

            this.std_GroupType4 = new GroupType4(this.lblSensorSize, this.cbSensorSize);

            //------------------------------------------------------
            // name=lblOrificeMatl
            // text=Material:
            this.lblOrificeMatl.Anchor = AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);
            //------------------------------------------------------
            // name=cbOrificeMatl
            // acn=pe_pzOrfMatl_585
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_585";
            this.cbOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);

            this.std_GroupType7 = new GroupType7(this.lblOrificeMatl, this.cbOrificeMatl);
            //------------------------------------------------------
            // name=chbUseUserDefinedK
            // acn=pe_pzUseUserDefinedK_585
            this.chbUseUserDefinedK.AccessibleName = "pe_pzUseUserDefinedK_585";
            this.chbUseUserDefinedK.Anchor = AnchorStyles.Left;
            this.chbUseUserDefinedK.AutoSize = true;
            this.chbUseUserDefinedK.Name = "chbUseUserDefinedK";
            this.chbUseUserDefinedK.UseVisualStyleBackColor = true;
            this.chbUseUserDefinedK.Text = "Enter User Defined K";
            this.layout4.Controls.Add(this.chbUseUserDefinedK, 1, 0);
            this.layout4.SetColumnSpan(this.chbUseUserDefinedK,2);
            //------------------------------------------------------
            // name=lblCalibrationFactor
            // text=Calibration Factor:
            this.lblCalibrationFactor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCalibrationFactor.AutoSize = true;
            this.lblCalibrationFactor.Name = "lblCalibrationFactor";
            this.lblCalibrationFactor.Text = "Calibration Factor:";
            this.lblCalibrationFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout4.Controls.Add(this.lblCalibrationFactor, 0, 1);
            this.layout4.SetColumnSpan(this.lblCalibrationFactor, 2);

            // name=tbCalibrationFactor
            // acn=pe_pzCalibrationFactor_585
            // edittype=NumericUpDown
            // decimalvalue=4
            // entertype=Validate
            this.tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_585";
            this.tbCalibrationFactor.EnterMoveNextControl = true;
            this.tbCalibrationFactor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbCalibrationFactor.Properties.EditFormat.FormatString = "";
            this.tbCalibrationFactor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbCalibrationFactor.Name = "tbCalibrationFactor";
            this.layout4.Controls.Add(this.tbCalibrationFactor, 2, 1);
            this.layout4.SetColumnSpan(this.tbCalibrationFactor, 2);

            this.std_GroupType9 = new GroupType9(this.lblCalibrationFactor, this.tbCalibrationFactor);
        }
        #region initialization

        /// <summary>
        /// Runs InitializeComponent first, because the visibility checks below depend on each
        /// layout's control count.
        /// </summary>
        public Block585(PrimaryElementPageCtrl owner):base( owner)
        {
              InitializeComponent();
            // A group is hidden only when its layout has no child controls. With the controls
            // added above, only group2 ends up hidden.
            if (layout1.Controls.Count == 0)
                group1.Visible = false;
            if (layout2.Controls.Count == 0)
                group2.Visible = false;
            if (layout3.Controls.Count == 0)
                group3.Visible = false;
            if (layout4.Controls.Count == 0)
                group4.Visible = false;

            //this line can't exist in Disigner.cs
            this.Load +=new EventHandler(OnLoad);
            // OnLoad is subscribed before ManualCtor adds Load585. Delegates run in subscription
            // order, so OnLoad always runs before Load585.
            ManualCtor();
        }

        private void ManualCtor()
        {
            // Init runs before any handler below is subscribed, so nothing Init does to these
            // controls reaches them.
            presenter = new Annubar585Presenter(this, SystemState.Instance.PrimaryElement);
            presenter.Init();

            Load += Load585;

            chbUseUserDefinedK.CheckedChanged +=UserDefinedKCheckedChanged;
            // A diameter edit clears the shown K right away, but recalculation waits for
            // Validated. Temperature changes recompute only on Validated.
            std_GroupType3.tbMTDiameter.EditValueChanged +=MeterTubeDiameterChanged;
            std_GroupType3.tbMTDiameter.Validated += MeterTubeDiameterValidated;
            std_GroupType5.cbMTMatl.SelectedIndexChanged +=TubeMaterialNameChanged;
            std_GroupType7.cbOrificeMatl.SelectedIndexChanged +=OrificeMaterialNameChanged;
            std_GroupType3.tbMTTemp.Validated +=VariablesChanged;
            tbCalibrationFactor.TextChanged += CalibrationFactor_TextChanged;
        }
        #endregion

        #region all changed 
        /// <summary>
        /// Acts only while the editor is active, so text written by code into an inactive box does
        /// not mark the application incomplete.
        /// </summary>
        private void CalibrationFactor_TextChanged(object sender, EventArgs e)
        {
            var tb = sender as TextEdit;
            if (tb != null && tb.IsEditorActive)
            {
                SystemState.Instance.AppState.SetToIncomplete();
                RequestManageState();
            }
        }

        /// <summary>
        /// Fills the sensor sizes "11", "22" and "44" at indexes 0 to 2. Elsewhere, index + 1 goes
        /// to the presenter, so "22" becomes 2. The K box and checkbox start disabled until
        /// OrificeMaterialBehaviour enables the checkbox.
        /// </summary>
        private void Load585(object sender, EventArgs e)
        {
            std_GroupType4.cbSensorSize.Items.Clear();
            std_GroupType4.cbSensorSize.Items.AddRange(new object[] { "11", "22", "44"});
            lblCalibrationFactor.Text = Properties.Resources.K_Value;

            // Clears the bindings before blanking the text, so the empty text is not pushed back
            // through a binding.
            std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
            std_GroupType9.tbCalibrationFactor.Text = String.Empty;
            std_GroupType9.tbCalibrationFactor.Enabled = false;
            chbUseUserDefinedK.Checked = false;
            chbUseUserDefinedK.Enabled = false;
            SetTabIndex();
        }

        public override void UpdatePresentation()
        {
            // Setting Checked here raises CheckedChanged, but UserDefinedKCheckedChanged returns
            // early because the checkbox lacks focus.
            chbUseUserDefinedK.Checked = (SystemState.Instance.PrimaryElement.Id == 2);

            switch (SystemState.Instance.PrimaryElement.Id)
            {
                case 1:
                // For Id 1, a stored K is shown only when the box has no error and K is positive.
                // The value is then recomputed anyway.
                if (std_GroupType9.tbCalibrationFactor.ErrorText == String.Empty && SystemState.Instance.PrimaryElement.ConstantK > 0)
                    std_GroupType9.tbCalibrationFactor.Text = SystemState.Instance.PrimaryElement.ConstantK.ToString("F4");
                VariablesChanged(this, EventArgs.Empty);
                break;
                case 2:
                // Only the Text assignment depends on the error check. The box is enabled for Id 2
                // whether or not it has an error, and no recalculation runs.
                if (std_GroupType9.tbCalibrationFactor.ErrorText == String.Empty) 
                    std_GroupType9.tbCalibrationFactor.Text = SystemState.Instance.PrimaryElement.ConstantK.ToString("F4");
                    std_GroupType9.tbCalibrationFactor.Enabled = true;
                    break;
                default:
                    VariablesChanged(this, EventArgs.Empty);
                    break;
            }
            base.UpdatePresentation();
        }

        /// <summary>
        /// Clears the stored calibration factor and returns the K controls to the disabled,
        /// unchecked state set by Load585.
        /// </summary>
        public override void ResetBlock()
        {
            base.ResetBlock();
            page.Owner.State.PrimaryElement.NullableCalibrationFactor = null;
            chbUseUserDefinedK.Checked = false;
            std_GroupType9.tbCalibrationFactor.Enabled = false;
            std_GroupType9.tbCalibrationFactor.Text = String.Empty;
            chbUseUserDefinedK.Enabled = false;
        }

        /// <summary>
        /// The focus guard lets through only user clicks, not the Checked assignments in Load585,
        /// UpdatePresentation or ResetBlock.
        /// </summary>
        private void UserDefinedKCheckedChanged(object sender, EventArgs e)
        {
            //protection against a excessive handler calls
            if (!((CheckBox)sender).Focused)
                return;

            ignoreUpdatePresentation = true;
            var p = SystemState.Instance.PrimaryElement;

            // These values are snapshotted before GetPrimaryElement so they can be written back
            // after the reload.
            int ns = std_GroupType1.cbNPS.SelectedIndex;
            int sch = std_GroupType1.cbPS.SelectedIndex;
            double tt = p.UserTubeTemperature;
            double ot = p.UserOrificeTemperature;
            double? utd = p.NullableUserTubeDiameter;
            int tm = std_GroupType5.cbMTMatl.SelectedIndex;
            int om = std_GroupType7.cbOrificeMatl.SelectedIndex;
            string omn = p.OrificeMaterialName;
            string tmn = p.TubeMaterialName;
            int sn = p.SensorSize;
            double? fc = p.NullableFlowCoefficient;
            double? kv = p.NullableConstantK;
            double c1 = p.C1;
            double c2 = p.C2;
            double pw = p.ProbeWidth;
            string kValue = std_GroupType9.tbCalibrationFactor.Text;
            var fullname = p.FullName;

            // For example, "X" becomes "X User Defined K" when checked. When cleared, everything
            // from " User Defined K" onward is cut off, giving "X" again.
            if (chbUseUserDefinedK.Checked)
            {
                p.Id = 2;
                if (!fullname.Contains("User Defined K"))
                    fullname = fullname + " User Defined K";
            }
            else
            {
                std_GroupType9.tbCalibrationFactor.ErrorText = String.Empty; ;
                p.Id = 1;
                if (fullname.IndexOf("User Defined K") >= 0)
                    fullname = fullname.Remove(fullname.IndexOf(" User Defined K"));
            }

            page.Owner.State.Svc.GetPrimaryElement(p, p.Category, p.Type, p.Id, page.Owner.State.FlowRepository, SystemState.FlowRepCulture);
            //this code needed because after function GetPrimaryElement all dependent fields are reset.
            if (chbUseUserDefinedK.Checked)
                std_GroupType9.tbCalibrationFactor.Text = kValue;

            // The flag is cleared before the combo indexes are restored, so their
            // SelectedIndexChanged handlers run normally.
            ignoreUpdatePresentation = false;


            std_GroupType1.cbPS.SelectedIndex = sch;
            std_GroupType1.cbNPS.SelectedIndex = ns;
            p.UserTubeTemperature = tt;
            p.UserOrificeTemperature = ot;
            p.NullableUserTubeDiameter = utd;
            std_GroupType5.cbMTMatl.SelectedIndex = tm;
            std_GroupType7.cbOrificeMatl.SelectedIndex = om;
            // The names are written after the combo indexes. The element keeps its pre-reload
            // names even if the combo handlers assigned others.
            p.OrificeMaterialName = omn;
            p.TubeMaterialName = tmn;
            p.NullableFlowCoefficient = fc;
            p.NullableConstantK = kv;
            p.SensorSize = sn;
            // Takes the displayed sensor text, such as "22", rather than the captured SensorSize.
            p.SensorName = std_GroupType4.cbSensorSize.Text;
            p.C1 = c1;
            p.C2 = c2;
            p.ProbeWidth = pw;
            p.FullName = fullname;

            std_GroupType4.cbSensorSize.Focus();
            SystemState.Instance.AppState.SetToIncomplete();
            RequestManageState();
            // VariablesChanged still calls ManageState in user-K mode, even though
            // IsAllVariablesFilled then skips the recalculation.
            tbCalibrationFactor.Enabled = chbUseUserDefinedK.Checked;

            VariablesChanged(sender, e);
        }
        /// <summary>
        /// A computed K is stale once the diameter changes, so it is cleared. A user-entered K is
        /// kept.
        /// </summary>
        private void MeterTubeDiameterChanged(object sender, EventArgs e)
        {
            if (!chbUseUserDefinedK.Checked)
                std_GroupType9.tbCalibrationFactor.Text = String.Empty;
        }

        private void MeterTubeDiameterValidated(object sender, EventArgs e)
        {
            // Nothing is checked until a sensor size is chosen.
            if (std_GroupType4.cbSensorSize.SelectedIndex == -1)
                return;

            var validationResult = SystemState.Instance.PrimaryElement.Validate();
            // If any tube-dimension error flag is set, the computed K is cleared and the block is
            // validated, and no recalculation is attempted.
            if ((validationResult & PrimaryElement.ValidationResult.ErrorTubeDimTooSmall) != 0 ||
                (validationResult & PrimaryElement.ValidationResult.ErrorTubeDimTooLarge) != 0 ||
                (validationResult & PrimaryElement.ValidationResult.ErrorTubeDimOutOfRange) != 0)
            {
                if (!chbUseUserDefinedK.Checked)
                    std_GroupType9.tbCalibrationFactor.Text = String.Empty;

                ValidateBlock();
                return;
            }

            VariablesChanged(sender, e);
        }
        /// <summary>
        /// Adds a recalculation after the base schedule handling.
        /// </summary>
        protected override void PipeScheduleChanged(object sender, System.EventArgs e)
        {
            base.PipeScheduleChanged(sender, e);
            VariablesChanged(sender, e);
        }
        protected override void SensorSizeChanged(object sender, EventArgs e)
        {
            if (std_GroupType4.cbSensorSize.SelectedIndex == -1)
                return;

            // Index 0 maps to 1, so the presenter receives 1 to 3. The same tube-dimension check
            // as for the diameter follows.
            presenter.SensorSizeChanged(std_GroupType4.cbSensorSize.SelectedIndex + 1);
            var validationResult = SystemState.Instance.PrimaryElement.Validate();
            if ((validationResult & PrimaryElement.ValidationResult.ErrorTubeDimTooSmall) != 0 ||
                (validationResult & PrimaryElement.ValidationResult.ErrorTubeDimTooLarge) != 0 ||
                (validationResult & PrimaryElement.ValidationResult.ErrorTubeDimOutOfRange) != 0)
            {
                if (!chbUseUserDefinedK.Checked)
                    std_GroupType9.tbCalibrationFactor.Text = String.Empty;

                ValidateBlock();
                return;
            }

            VariablesChanged(sender, e);
        }

        private void TubeMaterialNameChanged(object sender, System.EventArgs e)
        {
            // An unchanged name returns early with no recalculation. A null selection skips the
            // assignment but still recalculates.
            if (std_GroupType5.cbMTMatl.SelectedItem != null)
            {
                var materialName = (string)std_GroupType5.cbMTMatl.SelectedItem;
                if (page.Owner.State.PrimaryElement.TubeMaterialName == materialName)
                    return;
                page.Owner.State.PrimaryElement.TubeMaterialName = materialName;
            }
            VariablesChanged(sender, e);
        }
        
        private void OrificeMaterialNameChanged(object sender, System.EventArgs e)
        {
            if (std_GroupType7.cbOrificeMatl.SelectedItem != null)
            {
                string orifceMaterialName = (string)std_GroupType7.cbOrificeMatl.SelectedItem;
                if (page.Owner.State.PrimaryElement.OrificeMaterialName == orifceMaterialName)
                    return;
                page.Owner.State.PrimaryElement.OrificeMaterialName = orifceMaterialName;
            }
            VariablesChanged(sender, e);
        }

        /* All where we change files connected with fields in Element, come to this function.
         * calculated ones. Any other decissions, like enable/disable or visible/invisible components
         * we do on the next Action ManageState.
         */
        private void VariablesChanged(object sender, EventArgs e)
        {
            // Requires a sensor, an error-free diameter, and user K unchecked.
            if (IsAllVariablesFilled())
            {
                bool prevState1 = false;
                bool prevState2 = false;
                // The three flags are captured before the presenter and service calls and restored
                // afterward. Recalculation alone therefore does not drop an online-synchronized or
                // unsent-changes state, nor leave an unchanged element marked Changed.
                bool isUserSetK = (SystemState.Instance.AppState.GetCurrentState() == EAStateConst.EAOnlineUnsentDeviceChanges);


                if (SystemState.Instance.AppState.GetCurrentState() == EAStateConst.EAOnlineSynchronized)
                    prevState1 = true;

                if (!page.Owner.State.PrimaryElement.Changed)
                    prevState2 = true;

                presenter.SetAnnubarValuesBySensorSize(std_GroupType4.cbSensorSize.SelectedIndex + 1);
                int state = page.Owner.State.AppState.GetCurrentState();
                if (page.Owner.State.AppState.GetCurrentState() == EAStateConst.EAOfflineComplete)
                {
                    // BetaCorrected = 4 × ProbeWidth / (π × SystemTubeDiameter). For example,
                    // ProbeWidth 0.6 and diameter 6.065 give 2.4 / 19.054 ≈ 0.1260.
                    page.Owner.State.PrimaryElement.BetaCorrected = (4 * page.Owner.State.PrimaryElement.ProbeWidth) / (Math.PI * page.Owner.State.PrimaryElement.SystemTubeDiameter);
                    page.Owner.State.PrimaryElement.ConstantK = Convert.ToDouble(SystemState.Instance.Svc.GetKValueForAnnubars(SystemState.Instance.Fluid, SystemState.Instance.PrimaryElement).ToString());
                    page.Owner.State.AppState.SetState(EAStateConst.EAOfflineComplete);
                }
                else
                {
                    // With a zero diameter, this double division yields Infinity or NaN rather
                    // than throwing. Only this branch then skips the K lookup.
                    page.Owner.State.PrimaryElement.BetaCorrected = (4 * page.Owner.State.PrimaryElement.ProbeWidth) / (Math.PI * page.Owner.State.PrimaryElement.SystemTubeDiameter);
                    if (page.Owner.State.PrimaryElement.SystemTubeDiameter != 0)
                        page.Owner.State.PrimaryElement.ConstantK = Convert.ToDouble(SystemState.Instance.Svc.GetKValueForAnnubars(SystemState.Instance.Fluid, SystemState.Instance.PrimaryElement).ToString());
                    // Puts back the state read before the service call.
                    page.Owner.State.AppState.SetState(state);
                }

                if (prevState1)
                    SystemState.Instance.AppState.SetState(EAStateConst.EAOnlineSynchronized);

                if (isUserSetK)
                    SystemState.Instance.AppState.SetState(EAStateConst.EAOnlineUnsentDeviceChanges);

                if (prevState2)
                    page.Owner.State.PrimaryElement.Changed = false;

                // Shows K to four decimals, so 0.61234 displays as "0.6123".
                std_GroupType9.tbCalibrationFactor.Text = (page.Owner.State.PrimaryElement.ConstantK).ToString("F4");

            }
            // Runs whether or not the recalculation happened.
            ManageState();
        }
        
        /// <summary>
        /// Because the checkbox must be cleared, user-defined K mode never triggers a K
        /// calculation.
        /// </summary>
        private bool IsAllVariablesFilled()
        {
            return
                cbSensorSize.SelectedIndex > -1 &&
                tbMTDiameter.Text.Length>0 &&
                String.IsNullOrEmpty(tbMTDiameter.ErrorText) &&
                !chbUseUserDefinedK.Checked;
        }

        /// <summary>
        /// Adds diameter, temperature and calibration factor checks to the base checks, with
        /// messages suppressed.
        /// </summary>
        internal override void ValidateFields()
        {
            base.ValidateFields();
            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, BlockBase.ValidationMode.OnlyErrorsCheck, false);
            ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Properties.Resources.LblMeterTubeTemperature, false);
            ValidateCalibrationFactor(std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
        }

        /// <summary>
        /// Tab order runs: pipe size, schedule, diameter, temperature, tube material, then orifice
        /// material.
        /// </summary>
        private void SetTabIndex()
        {
            this.group0.TabIndex = 0;  //First group index = 0     
            this.group0.TabStop = false;  //First group TabStop = false  

            this.group3.TabIndex = 0;  //Second group index = 0     
            this.group3.TabStop = false;  //Second group TabStop = false  

            this.cbNPS.TabIndex = 1;
            this.cbPS.TabIndex = 2;
            this.tbMTDiameter.TabIndex = 3;
            this.tbMTTemp.TabIndex = 4;
            this.cbMTMatl.TabIndex = 5;
           
            this.cbOrificeMatl.TabIndex = 6;
        }
        #endregion
        #region GroupOfBehaviours

        /// <summary>
        /// Orifice material is usable only when the sensor combo has a selection and is enabled.
        /// Enabling it also enables the checkbox, and this method never disables the checkbox. Once
        /// nextPageState is true, it stays true only if an orifice material is selected; a false
        /// value is never turned true.
        /// </summary>
        protected override void  OrificeMaterialBehaviour(ref bool nextPageState)
        {
            cbOrificeMatl.Enabled = cbSensorSize.SelectedIndex>-1 && cbSensorSize.Enabled;
            if(cbOrificeMatl.Enabled)
                chbUseUserDefinedK.Enabled=true;
        
            if (nextPageState)
                nextPageState = nextPageState && (cbOrificeMatl.SelectedIndex >= 0);

        }

        /// <summary>
        /// The K box stays enabled only in user-K mode. To advance, the box needs non-empty text
        /// with no error.
        /// </summary>
        protected override void CalibrationFactorOrKValueBehaviour(ref bool nextPageState)
        {
            if (!chbUseUserDefinedK.Checked)
                this.tbCalibrationFactor.Enabled = false;
         
            if (nextPageState)
                nextPageState = nextPageState && (tbCalibrationFactor.ErrorText.Length == 0 && tbCalibrationFactor.Text.Length > 0);
        }
        /// <summary>
        /// The label text without its trailing colon is the error caption, so "Calibration Factor:"
        /// becomes "Calibration Factor". The value parsed is tbCalibrationFactor's text, not te's.
        /// </summary>
        public override bool ValidateCalibrationFactor(DevExpress.XtraEditors.TextEdit te, Label lbl, bool showMessage)
        {
            var error = lbl.Text.TrimEnd(':');
            var res = ValidateTextEdit(te, error, string.Empty, 0.3, 1, showMessage);
            double res2;
            if (res && double.TryParse(tbCalibrationFactor.Text, out res2))
            { 
                // On success, the parsed value becomes ConstantK and is shown back in F4, so "0.7"
                // becomes "0.7000".
                SystemState.Instance.PrimaryElement.ConstantK = res2;
                std_GroupType9.tbCalibrationFactor.Text = SystemState.Instance.PrimaryElement.ConstantK.ToString("F4");
            }
            return res;
        }
        #endregion
    }
}
