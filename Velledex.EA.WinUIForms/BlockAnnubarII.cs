/*
 * Builds the Annubar II sizing block. An outer group box is split two by two into sub-groups, and
 * each sub-group holds a TableLayoutPanel of label and editor pairs. InitializeComponent hands
 * these pairs to the GroupType helper objects std_GroupType1, 3, 4, 5, 7 and 9. The constructor
 * lays out the controls, hides any sub-group whose layout stayed empty, then attaches two Load
 * handlers; the second fills the series list, renames the calibration factor to a user-defined K
 * and binds it to page.PEBS. ValidateFields checks the meter tube diameter, the temperature and K,
 * and checking K also recomputes BetaCorrected in the shared element state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    using Velledex.EA.WinUIControls;

    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.Utils;
    using DevExpress.Utils.Localization;
    using DevExpress.LookAndFeel;




    /// <summary>
    /// Primary element block for the Annubar (II) primary element.
    /// </summary>
    public class BlockAnnubarII : BlockBase
    {
        /// <summary>
        /// group0 is the outer frame. In its grid, group1 and group3 sit in the 60% left column and
        /// group2 and group4 in the 40% right column, with group1 and group2 on the top row.
        /// </summary>
        private GroupBox group0;
        private GroupBox group1;
        private GroupBox group3;
        private GroupBox group2;
        private GroupBox group4;
        /// <summary>
        /// Each layout fills its group. layout1 and layout3 have ten columns, layout2 and layout4
        /// have five, and all four have three equal rows.
        /// </summary>
        private TableLayoutPanel layout0;
        private TableLayoutPanel layout1;
        private TableLayoutPanel layout2;
        private TableLayoutPanel layout3;
        private TableLayoutPanel layout4;

        // GroupType 1
        private Label lblNPS;
        /// <summary>
        /// These lists use DropDownList style, so the user can pick an entry but cannot type free
        /// text.
        /// </summary>
        private ComboBox cbNPS;
        private Label lblPS;
        private ComboBox cbPS;

        // GroupType 3
        private Label lblMTDiameter;
        /// <summary>
        /// Shows four decimals when not focused and edits as a plain number; pressing Enter moves
        /// focus to the next control.
        /// </summary>
        private EATextEdit tbMTDiameter;
        private Label lblMTDiameterUnit;
        private Label lblMTAt;
        /// <summary>
        /// Same editor setup as tbMTDiameter, but it displays two decimals.
        /// </summary>
        private EATextEdit tbMTTemp;
        private Label lblMTTemp;

        // GroupType5
        private Label lblMTMatl;
        private ComboBox cbMTMatl;
        /// <summary>
        /// Not auto-sized and docked to fill, so the long hint stays inside its four-column span at
        /// column 6 of the bottom row.
        /// </summary>
        private Label lblBest;

        // GroupType 4
        private Label lblSensorSize;
        /// <summary>
        /// BlockAnnubarIILoad renames this list's label and fills it with the Annubar series.
        /// </summary>
        private ComboBox cbSensorSize;

        // GroupType 7
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;

        // Calibration factor
        private Label lblCalibrationFactor;
        /// <summary>
        /// After Load this editor is labelled User Defined K, its EditValue is bound to
        /// page.PEBS.NullableFlowCoefficient, and ValidateCalibrationFactor accepts values from 0.3
        /// to 1.0.
        /// </summary>
        private EATextEdit tbCalibrationFactor;

        /// <summary>
        /// Creates and lays out the block's controls.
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
            this.group0.Dock = DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new Size(804, 252);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";
            // 
            // layout0
            // 
            this.layout0.ColumnCount = 2;
            this.layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 60F));
            this.layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 40F));
            this.layout0.Controls.Add(this.group1, 0, 0);
            this.layout0.Controls.Add(this.group3, 0, 1);
            this.layout0.Controls.Add(this.group2, 1, 0);
            this.layout0.Controls.Add(this.group4, 1, 1);
            this.layout0.Dock = DockStyle.Fill;
            this.layout0.Location = new System.Drawing.Point(3, 17);
            this.layout0.Name = "layout0";
            this.layout0.RowCount = 2;
            this.layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 50F));
            this.layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 50F));
            this.layout0.Size = new Size(798, 232);
            // 
            // group1
            // 
            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new Size(512, 110);
            this.group1.TabStop = false;
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new Size(274, 110);
            this.group2.TabStop = false;
            // 
            // group3
            // 
            this.group3.Controls.Add(this.layout3);
            this.group3.Dock = DockStyle.Fill;
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new Size(512, 110);
            this.group3.TabStop = false;
            // 
            // group4
            // 
            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = DockStyle.Fill;
            this.group4.Location = new System.Drawing.Point(521, 119);
            this.group4.Name = "group4";
            this.group4.Size = new Size(274, 110);
            this.group4.TabStop = false;
            // 
            // layout1
            // 
            this.layout1.ColumnCount = 10;
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 15F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 5F));
            this.layout1.Dock = DockStyle.Fill;
            this.layout1.Location = new System.Drawing.Point(3, 17);
            this.layout1.Name = "layout1";
            this.layout1.RowCount = 3;
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 33.33333F));
            this.layout1.Size = new Size(506, 90);
            // 
            // layout2
            // 
            this.layout2.ColumnCount = 5;
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.Dock = DockStyle.Fill;
            this.layout2.Location = new System.Drawing.Point(3, 17);
            this.layout2.Name = "layout2";
            this.layout2.RowCount = 3;
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 33.33333F));
            this.layout2.Size = new Size(506, 90);
            // 
            // layout3
            // 
            this.layout3.ColumnCount = 10;
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 15F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 5F));
            this.layout3.Dock = DockStyle.Fill;
            this.layout3.Location = new System.Drawing.Point(3, 17);
            this.layout3.Name = "layout3";
            this.layout3.RowCount = 3;
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 33.33333F));
            this.layout3.Size = new Size(506, 90);
            // 
            // layout4
            // 
            this.layout4.ColumnCount = 5;
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 10F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.Dock = DockStyle.Fill;
            this.layout4.Location = new System.Drawing.Point(3, 17);
            this.layout4.Name = "layout4";
            this.layout4.RowCount = 3;
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.Size = new Size(506, 90);
            // 
            // DefaultBlock
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new Size(804, 252);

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
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_ann2";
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
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_ann2";
            this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbPS, 6, 0);
            this.layout1.SetColumnSpan(this.cbPS, 2);
            // 
            // GroupType 1
            // 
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
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_ann2";
            this.tbMTDiameter.Name = "tbMTDiameter";
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatString = "";
            this.tbMTDiameter.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.tbMTDiameter.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.EnterMoveNextControl = true;
            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);
            // 
            // lblMTDiameterUnit
            // 
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_ann2";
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
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_ann2";
            this.tbMTTemp.Name = "tbMTTemp";
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatString = "";
            this.tbMTTemp.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.tbMTTemp.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.EnterMoveNextControl = true;
            this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);
            // 
            // lblMTTemp
            // 
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_ann2";
            this.lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);
            /* 
                GroupType3 - Meter Tube Diameter and Temperature
            */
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
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_ann2";
            this.cbMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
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
            /* 
                GroupType5 - Meter Tube Material and Best Message
            */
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
            this.cbSensorSize.AccessibleName = "pe_pzSensorSize_ann2";
            this.cbSensorSize.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbSensorSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensorSize.FormattingEnabled = true;
            this.cbSensorSize.Name = "cbSensorSize";
            this.layout3.Controls.Add(this.cbSensorSize, 2, 0);
            this.layout3.SetColumnSpan(this.cbSensorSize, 3);
            /* 
                GroupType4 - Sensor Size
            */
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
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_ann2";
            this.cbOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);
            /* 
                GroupType7 - Orifice Material
            */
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
            this.tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_ann2";
            this.tbCalibrationFactor.Name = "tbCalibrationFactor";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.tbCalibrationFactor.Properties.EditFormat.FormatString = "";
            this.tbCalibrationFactor.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.tbCalibrationFactor.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbCalibrationFactor.EnterMoveNextControl = true;
            this.layout4.Controls.Add(this.tbCalibrationFactor, 2, 0);
            this.layout4.SetColumnSpan(this.tbCalibrationFactor, 2);
            /* 
                GroupType9 - Calibration Factor
            */
            std_GroupType9 = new GroupType9(lblCalibrationFactor, tbCalibrationFactor);
        }

        /// <summary>
        /// Set the visibility of GroupBox 4
        /// </summary>
        /// <param name="visible">True for visible, false for invisible</param>
        public void SetGroupBox4Visibility(bool visible)
        {
            // This can reshow group4 after the constructor has hidden it.
            group4.Visible = visible;
        }

        /// <summary>
        /// Block Constructor
        /// </summary>
        /// <param name="owner">PrimaryElementPageCtrl</param>
        public BlockAnnubarII(PrimaryElementPageCtrl owner) : base(owner)
        {
            // This must run first. The emptiness checks below read the layouts it fills, and
            // ManualCtor hooks tbCalibrationFactor, which it creates.
            InitializeComponent();

            // Initially hide the group if there are no controls on it.
            if (layout1.Controls.Count == 0) { group1.Visible = false; }
            // InitializeComponent adds nothing to layout2, so group2 is hidden here, while group1,
            // group3 and group4 stay visible.
            if (layout2.Controls.Count == 0) { group2.Visible = false; }
            if (layout3.Controls.Count == 0) { group3.Visible = false; }
            if (layout4.Controls.Count == 0) { group4.Visible = false; }

            // Two Load handlers are attached, OnLoad first and BlockAnnubarIILoad in ManualCtor.
            // They run in that order.
            this.Load += new EventHandler(this.OnLoad);

            this.ManualCtor();
        }

        /// <summary>
        /// Manual contstructor for manual editing outside InitializeComponent
        /// </summary>
        private void ManualCtor()
        {
            this.Load += new EventHandler(this.BlockAnnubarIILoad);
            tbCalibrationFactor.TextChanged += new EventHandler(CalibrationFactor_TextChanged);
        }

        /// <summary>
        /// Runs on every Text change of tbCalibrationFactor. The sender is cast to TextEdit so the
        /// check below can read IsEditorActive.
        /// </summary>
        private void CalibrationFactor_TextChanged(object sender, EventArgs e)
        {
            TextEdit te = sender as TextEdit;
            // Only edits typed into an active editor mark the application incomplete. Programmatic
            // Text changes, such as the reset in ResetBlock or data-binding updates, return here
            // without touching state.
            if (te == null || !te.IsEditorActive) { return; }
            SystemState.Instance.AppState.SetToIncomplete();
            // Validation is re-enabled on this editor, so leaving it after a user edit runs
            // validation again.
            te.CausesValidation = true;
            RequestManageState();
        }

        /// <summary>
        /// Besides filling the list, this handler links the K editor to the data source and fixes
        /// the tab order.
        /// </summary>
        private void BlockAnnubarIILoad(object sender, EventArgs e)
        {
            //set text for GroupType4
            GroupType4 item = std_GroupType4;
            // The list is cleared before refilling so a repeated Load does not duplicate the
            // series entries.
            item.cbSensorSize.Items.Clear();
            item.cbSensorSize.Items.AddRange(new object[] { "Series #10", "Series #15/#16", "Series #25/#26", "Series #35/#36", "Series #45/#46" });
            // The shared sensor-size group is relabelled for the Annubar series, and the
            // calibration factor becomes the user-defined K.
            item.lblSensorSize.Text = "Annubar (R) Series:";
            lblCalibrationFactor.Text = "User Defined K:";
            std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
            // The binding is cleared first because WinForms rejects a second binding to the same
            // property if Load runs again. Formatting is enabled so the nullable coefficient
            // converts to and from the editor's value.
            std_GroupType9.tbCalibrationFactor.DataBindings.Add("EditValue", page.PEBS, "NullableFlowCoefficient", true);

            // The tab order is set only after the controls are placed and relabelled.
            SetTabIndex();

        }

        internal override void ValidateFields()
        {
            // The base checks run first, then this block's own fields. K is checked with
            // showMessage false, so a bad value raises no message box during this sweep.
            base.ValidateFields();

            // Validate Field and store valid value in state.Element
            this.ValidateMeterTubeDiameter(
                std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);

            // The label text passed here is a resource string, not lblMTTemp.Text.
            this.ValidateMeterTubeTemperature(
                std_GroupType3.tbMTTemp, EA.WinUIForms.Properties.Resources.LblMeterTubeTemperature, false);

            // Validate Field and store valid value in state.
            this.ValidateCalibrationFactor(
                std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
        }

        /// <summary>
        /// ResetBlock
        /// </summary>
        public override void ResetBlock()
        {
            base.ResetBlock();

            // Reset values must procede AFTER the base.ResetBlock() call.
            std_GroupType9.tbCalibrationFactor.Text = "";
        }

        /// <summary>
        /// Validation for K
        /// </summary>
        /// <param name="te">TextEdit to validate.</param>
        /// <param name="lbl">Corresponding label used to prefix error messages.</param>
        /// <param name="showMessage">If validation fails, show user a message box.</param>
        /// <returns>True for validation success, else false.</returns>
        public override bool ValidateCalibrationFactor(TextEdit te, Label lbl, bool showMessage)
        {
            // The user-defined K must lie between 0.3 and 1.0. Both bounds are passed to the base
            // text-edit validation.
            double min = 0.3;
            double max = 1.0;
            // The trailing colon is stripped so the label reads cleanly in messages, e.g. "User
            // Defined K:" becomes "User Defined K".
            string label = lbl.Text.TrimEnd(new char[] { ':' });

            // ret keeps the validation outcome; BetaCorrected is updated below before ret is
            // returned, so a failed check still changes the state.
            bool ret = base.ValidateTextEdit(
                te, label, string.Empty, min, max, showMessage, false);

            // BetaCorrected is recomputed on every call, whatever the validation result, as 4 ×
            // ProbeWidth / (π × SystemTubeDiameter). For example, a ProbeWidth of 1 in a tube of
            // diameter 4 gives 4 / (π × 4) ≈ 0.3183.
            page.Owner.State.PrimaryElement.BetaCorrected =
                (4 * page.Owner.State.PrimaryElement.ProbeWidth) / (Math.PI * (double)page.Owner.State.PrimaryElement.SystemTubeDiameter);

            return ret;
        }

        /// <summary>
        /// Called at the end of BlockAnnubarIILoad.
        /// </summary>
        private void SetTabIndex()
        {
            // group0
            group0.TabIndex = 0;
            // group0 and group3 get TabStop false, so Tab moves through the editors inside them
            // and does not stop on the frames.
            group0.TabStop = false;

            // group3
            group3.TabIndex = 1;
            group3.TabStop = false;

            // These indices are relative to each control's own container, so the numbering runs
            // across the groups' layouts rather than the whole form.
            cbNPS.TabIndex = 0;
            // Only the editors get numbers here. group1, group2 and group4 keep the TabIndex they
            // had before this method ran.
            cbPS.TabIndex = 1;
            tbMTDiameter.TabIndex = 2;
            tbMTTemp.TabIndex = 3;
            cbMTMatl.TabIndex = 4;
            cbSensorSize.TabIndex = 5;
            cbOrificeMatl.TabIndex = 6;
            tbCalibrationFactor.TabIndex = 7;
        }

        /// <summary>
        /// This empty override keeps the base handler from acting. CalibrationFactor_TextChanged
        /// handles this editor instead.
        /// </summary>
        protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
        {
        }
    }
}
