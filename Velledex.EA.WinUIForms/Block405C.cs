/*
 * Builds an orifice-sizing panel: a 2x2 grid of group boxes holding pipe, meter tube, line size,
 * beta, material and calibration factor editors, each set wrapped in a std_GroupType object that
 * the handlers and validation reach the controls through. Construction creates the controls, hides
 * empty groups, then attaches OnLoad, Load405C and the change handlers in that order. On load the
 * line-size list is data bound, the calibration factor is bound to NullableCalibrationFactor on
 * page.PEBS, and the beta list is seeded with three entries whose third depends on the stored line
 * size. Focused changes to line size or beta write 1-based codes and names into
 * page.Owner.State.PrimaryElement, recompute bore and pipe diameters when both are chosen, and
 * call RequestManageState. UpdatePresentation keeps the third beta entry in step after refreshes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.Entities;
using Velledex.EA.FlowAppLogic;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;
using static Velledex.EA.Entities.Constants;
using Velledex.Common.Calc;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Orifice-sizing panel. Bore and pipe diameters are recomputed from line size and nominal beta
    /// whenever either drop list changes.
    /// </summary>
    public class Block405C : BlockBase
    {
        #region Control
        /// <summary>
        /// group0 frames the whole panel, and group1 to group4 fill its 2x2 grid: group1 top-left,
        /// group2 top-right, group3 bottom-left, group4 bottom-right, with a 60/40 column split.
        /// </summary>
        private GroupBox group0;
        private GroupBox group1;
        private GroupBox group3;
        private GroupBox group2;
        private GroupBox group4;

        /// <summary>
        /// layout1 and layout3 have ten columns (15%, eight of 10%, then 5%), and layout2 and
        /// layout4 have five (10% then four of 22.5%); all have three equal rows.
        /// </summary>
        private TableLayoutPanel layout0;
        private TableLayoutPanel layout1;
        private TableLayoutPanel layout2;
        private TableLayoutPanel layout3;
        private TableLayoutPanel layout4;

        // Controls declaration
        private Label lblNPS;
        private ComboBox cbNPS;
        private Label lblPS;
        private ComboBox cbPS;
        private Label lblMTDiameter;
        /// <summary>
        /// The three EATextEdit editors show fixed decimals when not being edited (four for
        /// diameter and calibration factor, two for temperature) and a plain numeric format while
        /// editing.
        /// </summary>
        private EATextEdit tbMTDiameter;
        private Label lblMTDiameterUnit;
        private Label lblMTAt;
        private EATextEdit tbMTTemp;
        private Label lblMTTemp;
        private Label lblMTMatl;
        private ComboBox cbMTMatl;
        /// <summary>
        /// AutoSize is off and the label fills its four-column cell, so the hint text wraps inside
        /// the cell instead of widening the row.
        /// </summary>
        private Label lblBest;
        private Label lblCalibrationFactor;
        private EATextEdit tbCalibrationFactor;
        private Label lblElemSize;
        /// <summary>
        /// The items come from the data source set in Load405C, so the displayed text is each
        /// item's Text member.
        /// </summary>
        private ComboBox cbElemSize;
        private Label lblElemSizeUnit;
        private Label lblBeta;
        /// <summary>
        /// Filled by hand in Load405C and the line-size handler, never bound, so index 0, 1, 2
        /// always stands for 0.4, 0.5 and the third value.
        /// </summary>
        private ComboBox cbBeta;
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;

        /// <summary>
        /// Besides layout, this creates std_GroupType1, 3, 5, 6, 7 and 9 around the controls.
        /// ManualCtor, ValidateFields and UpdatePresentation read those objects, so this must run
        /// before any of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.group0 = new System.Windows.Forms.GroupBox();
            this.layout0 = new System.Windows.Forms.TableLayoutPanel();
            this.group1 = new System.Windows.Forms.GroupBox();
            this.group2 = new System.Windows.Forms.GroupBox();
            this.group3 = new System.Windows.Forms.GroupBox();
            this.group4 = new System.Windows.Forms.GroupBox();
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
            this.lblCalibrationFactor = new System.Windows.Forms.Label();
            this.tbCalibrationFactor = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblElemSize = new System.Windows.Forms.Label();
            this.cbElemSize = new System.Windows.Forms.ComboBox();
            this.lblBeta = new System.Windows.Forms.Label();
            this.cbBeta = new System.Windows.Forms.ComboBox();
            this.lblElemSizeUnit = new System.Windows.Forms.Label();
            this.lblOrificeMatl = new System.Windows.Forms.Label();
            this.cbOrificeMatl = new System.Windows.Forms.ComboBox();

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

            // set class properties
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
            this.lblNPS.ForeColor = Color.Black;
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Text = "Nominal pipe size:";
            // 
            // cbNPS
            // 
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_405c";
            this.cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;

            // 
            // lblPS
            // 
            this.lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";
            //            
            // cbPS
            //        
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_405c";
            this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;

            // set groupbox column 1 row 1 content
            this.layout1.Controls.Add(this.lblNPS, 0, 0);
            this.layout1.SetColumnSpan(this.lblNPS, 2);
            this.layout1.Controls.Add(this.cbNPS, 2, 0);
            this.layout1.SetColumnSpan(this.cbNPS, 2);
            this.layout1.Controls.Add(this.lblPS, 4, 0);
            this.layout1.SetColumnSpan(this.lblPS, 2);
            this.layout1.Controls.Add(this.cbPS, 6, 0);
            this.layout1.SetColumnSpan(this.cbPS, 2);

            // build the control group
            this.std_GroupType1 = new GroupType1(
                lblNPS,
                cbNPS,

                lblPS,
                cbPS);
            // 
            // lblMTDiameter
            // 
            this.lblMTDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = ContentAlignment.MiddleRight;
            //            
            // tbMTDiameter
            //            
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_405c";
            this.tbMTDiameter.Name = "tbMTDiameter";
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatString = "";
            this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.EnterMoveNextControl = true;
            // 
            // lblMTDiameterUnit
            // 
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_405c";
            this.lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMTAt
            // 
            this.lblMTAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = ContentAlignment.MiddleRight;

            //            
            // tbMTTemp
            //            
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_405c";
            this.tbMTTemp.Name = "tbMTTemp";
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatString = "";
            this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.EnterMoveNextControl = true;
            this.lblMTTemp.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMTTemp
            // 
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_405c";
            this.lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";

            // set groupbox column 1 row 2 content
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);
            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);

            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);

            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);

            // build the control group
            this.std_GroupType3 = new GroupType3(
                lblMTDiameter,
                tbMTDiameter,
                lblMTDiameterUnit,
                lblMTAt,
                tbMTTemp,
                lblMTTemp);
            // 
            // lblMTMatl
            // 
            this.lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = ContentAlignment.MiddleRight;
            //            
            // cbMTMatl
            //        
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_405c";
            this.cbMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";

            // 
            // lblBest
            // 
            this.lblBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";

            // set groupbox column 0 row 2 content
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);

            // build the control group
            this.std_GroupType5 = new GroupType5(
                lblMTMatl,
                cbMTMatl,
                lblBest);

            // 
            // lblCalibrationFactor
            // 
            this.lblCalibrationFactor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCalibrationFactor.AutoSize = true;
            this.lblCalibrationFactor.Name = "lblCalibrationFactor";
            this.lblCalibrationFactor.Text = "Calibration Factor:";
            this.lblCalibrationFactor.TextAlign = ContentAlignment.MiddleRight;
            //            
            // tbCalibrationFactor
            //                            
            this.tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_405c";
            this.tbCalibrationFactor.Name = "tbCalibrationFactor";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbCalibrationFactor.Properties.EditFormat.FormatString = "";
            this.tbCalibrationFactor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbCalibrationFactor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbCalibrationFactor.EnterMoveNextControl = true;

            // set groupbox column 1 row 1 content
            this.layout2.Controls.Add(this.lblCalibrationFactor, 0, 0);
            this.layout2.SetColumnSpan(this.lblCalibrationFactor, 2);
            this.layout2.Controls.Add(this.tbCalibrationFactor, 2, 0);
            this.layout2.SetColumnSpan(this.tbCalibrationFactor, 2);

            // build the control group
            this.std_GroupType9 = new GroupType9(
                lblCalibrationFactor,
                tbCalibrationFactor);

            // 
            // lblElemSize
            // 
            this.lblElemSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblElemSize.AutoSize = true;
            this.lblElemSize.ForeColor = Color.Black;
            this.lblElemSize.Name = "lblElemSize";
            this.lblElemSize.Text = "Line Size:";

            //            
            // cbElemSize
            //                  
            this.cbElemSize.AccessibleName = "pe_pzSize_405c";
            this.cbElemSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbElemSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbElemSize.FormattingEnabled = true;
            this.cbElemSize.Name = "cbElemSize";

            // 
            // lblElemSizeUnit
            // 
            this.lblElemSizeUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblElemSizeUnit.AutoSize = true;
            this.lblElemSizeUnit.ForeColor = Color.Black;
            this.lblElemSizeUnit.Name = "lblElemSizeUnit";
            this.lblElemSizeUnit.Text = "UOM";
            this.lblElemSizeUnit.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblBeta
            // 
            this.lblBeta.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBeta.AutoSize = true;
            this.lblBeta.ForeColor = Color.Black;
            this.lblBeta.Name = "lblBeta";
            this.lblBeta.Text = "Beta:";

            //            
            // cbBeta
            //                  
            this.cbBeta.AccessibleName = "pe_pzBeta_405c";
            this.cbBeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBeta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBeta.FormattingEnabled = true;
            this.cbBeta.Name = "cbBeta";

            // set groupbox column 1 row 1 content
            this.layout3.Controls.Add(this.lblElemSize, 0, 0);
            this.layout3.SetColumnSpan(this.lblElemSize, 2);
            this.layout3.Controls.Add(this.cbElemSize, 2, 0);
            this.layout3.SetColumnSpan(this.cbElemSize, 2);
            this.layout3.Controls.Add(this.lblElemSizeUnit, 4, 0);
            this.layout3.SetColumnSpan(this.lblElemSizeUnit, 1);
            this.layout3.Controls.Add(this.lblBeta, 5, 0);
            this.layout3.SetColumnSpan(this.lblBeta, 1);
            this.layout3.Controls.Add(this.cbBeta, 6, 0);
            this.layout3.SetColumnSpan(this.cbBeta, 2);

            // build the control group
            this.std_GroupType6 = new GroupType6(
                lblElemSize,
                cbElemSize,
                lblElemSizeUnit,
                lblBeta,
                cbBeta);

            // 
            // lblOrificeMatl
            // 
            this.lblOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = ContentAlignment.MiddleRight;
            //            
            // cbOrificeMatl
            //                  
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_405c";
            this.cbOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";

            // set groupbox column 0 row 2 content
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);

            // build the control group
            this.std_GroupType7 = new GroupType7(
                lblOrificeMatl,
                cbOrificeMatl);
        }

        /// <summary>
        /// Lets the owning page show or hide the fourth group box.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            // layout4 gets no controls in this class, so passing true shows an empty frame in the
            // bottom-right cell.
            this.group4.Visible = (visible);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The order is controls first, then hiding empty groups, then OnLoad, then ManualCtor.
        /// Load handlers run in the order they were attached.
        /// </summary>
        public Block405C(PrimaryElementPageCtrl owner)
            : base(owner)
        {
            // ManualCtor subscribes to events on std_GroupType6 and std_GroupType9, which are
            // assigned only here.
            InitializeComponent();

            // Group boxes whose layouts received no controls are hidden. Nothing in
            // InitializeComponent adds controls to layout4, so group4 starts hidden.
            if (this.layout1.Controls.Count == 0)
            {
                this.group1.Visible = false;
            }
            if (this.layout2.Controls.Count == 0)
            {
                this.group2.Visible = false;
            }
            if (this.layout3.Controls.Count == 0)
            {
                this.group3.Visible = false;
            }
            if (this.layout4.Controls.Count == 0)
            {
                this.group4.Visible = false;
            }

            // OnLoad is attached before Load405C, so it runs first on Load.
            this.Load += new EventHandler(OnLoad);
            // manual constructor
            this.ManualCtor();
        }

        /// <summary>
        /// Wires the second Load handler and three change handlers. Line size and beta write into
        /// the shared PrimaryElement state, and calibration factor edits flag the application
        /// state.
        /// </summary>
        private void ManualCtor()
        {
            // connect Load event handler
            this.Load += new EventHandler(Load405C);

            // add handlers for various fields
            this.std_GroupType6.cbElemSize.SelectedIndexChanged += new EventHandler(
                delegate(Object sender, EventArgs e)
                {
                    // Only user-driven changes are handled. Items set programmatically during
                    // binding or refresh do not reach the state.
                    if (((ComboBox)sender).Focused == true)
                    {
                        // The beta list and the line-size recalculation apply only to this
                        // category/type pair.
                        if (SystemState.Instance.PrimaryElement.Category == 3
                        && SystemState.Instance.PrimaryElement.Type == 1)
                        {
                            /* Sequence notes:
                             * Change the combo box item source before updating the PrimaryElement.OrificeLineSize
                             */
                            bool isChanged = SystemState.Instance.PrimaryElement.Changed;
                            // Clearing the beta items also clears its selection (SelectedIndex
                            // becomes -1). The user must pick beta again after changing line size.
                            std_GroupType6.cbBeta.Items.Clear();
                            // The pipe diameter is zeroed first. It stays 0 unless the
                            // recalculation below runs.
                            page.Owner.State.PrimaryElement.CalculatedPipeDiameter = 0.0;
                            // only change based on:  PrimaryElement.PrimaryElementHelper.OrificeLineSize
                            if (this.std_GroupType6.cbElemSize.SelectedIndex == 0)
                            {
                                // The first line size offers 0.6 as the third beta. Every other
                                // size offers 0.65 in that slot. Both lists always have exactly
                                // three entries.
                                std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.4));
                                std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.5));
                                std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.6));
                            }
                            else
                            {
                                std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.4));
                                std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.5));
                                std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.65));
                            }

                            // OrificeLineSize is 1-based. For example, combo index 0 is stored as
                            // 1.
                            page.Owner.State.PrimaryElement.OrificeLineSize = this.std_GroupType6.cbElemSize.SelectedIndex + 1;
                            // The name is the displayed item text from the bound line-size list,
                            // not its XMLEnumeration value.
                            page.Owner.State.PrimaryElement.LineSizeName = this.std_GroupType6.cbElemSize.Text;
                            // The diameters are computed only when both a line size and a beta are
                            // selected. Otherwise the values set above are kept.
                            if (std_GroupType6.cbBeta.SelectedIndex >= 0 && std_GroupType6.cbElemSize.SelectedIndex >= 0)
                            {
                                // Both diameters come from the same pair of 1-based codes,
                                // OrificeLineSize and the NominalBetaSize currently held in state.
                                page.Owner.State.PrimaryElement.SystemOrificeDiameter = page.Owner.State.PrimaryElement.CalculateOrificeBoreDiameter405C(page.Owner.State.PrimaryElement.OrificeLineSize, page.Owner.State.PrimaryElement.NominalBetaSize);
                                page.Owner.State.PrimaryElement.CalculatedPipeDiameter = page.Owner.State.PrimaryElement.CalculatePipeDiameter405C(page.Owner.State.PrimaryElement.OrificeLineSize, page.Owner.State.PrimaryElement.NominalBetaSize);
                            }

                            // Changed is put back to the value captured before the updates only
                            // when the combo no longer has focus. Otherwise whatever Changed holds
                            // after the assignments above is kept.
                            if (!this.std_GroupType6.cbElemSize.Focused)
                            {
                                SystemState.Instance.PrimaryElement.Changed = isChanged;
                            }
                            // Runs last, after the state holds the new line size, name and reset
                            // pipe diameter.
                            RequestManageState();
                        }
                    }
                }
            );
            // Beta changes store a 1-based size and name, then recompute the diameters from the
            // current line size.
            this.std_GroupType6.cbBeta.SelectedIndexChanged += new EventHandler(
                delegate(Object sender, EventArgs e)
                {
                    // Unlike the line-size handler, this has no category/type check, so a focused
                    // beta change always updates the state.
                    if (((ComboBox)sender).Focused == true)
                    {
                        // The default mapping is index + 1: 0.4 gives 1, 0.5 gives 2, and 0.6
                        // gives 3.
                        page.Owner.State.PrimaryElement.NominalBetaSize = this.std_GroupType6.cbBeta.SelectedIndex + 1;
                        page.Owner.State.PrimaryElement.NominalBetaName = this.std_GroupType6.cbBeta.Text;
                        if (std_GroupType6.cbBeta.SelectedIndex >= 0 && std_GroupType6.cbElemSize.SelectedIndex >= 0)
                        {
                            // Both results use the OrificeLineSize already in state, which is
                            // written only by the line-size handler in this class, together with
                            // the NominalBetaSize set just above.
                            page.Owner.State.PrimaryElement.SystemOrificeDiameter = page.Owner.State.PrimaryElement.CalculateOrificeBoreDiameter405C(page.Owner.State.PrimaryElement.OrificeLineSize, page.Owner.State.PrimaryElement.NominalBetaSize);
                            page.Owner.State.PrimaryElement.CalculatedPipeDiameter = page.Owner.State.PrimaryElement.CalculatePipeDiameter405C(page.Owner.State.PrimaryElement.OrificeLineSize, page.Owner.State.PrimaryElement.NominalBetaSize);
                        }

                        // 0.65 shares index 2 with 0.6 but needs its own code. Index + 2 stores 4
                        // for 0.65, while 0.6 stays at 3. The combo text is always one of the
                        // "{0:f}" values added in this class, so it parses.
                        if (Calculator.EqualsD(double.Parse(this.std_GroupType6.cbBeta.Text), 0.65))
                        {
                            page.Owner.State.PrimaryElement.NominalBetaSize = this.std_GroupType6.cbBeta.SelectedIndex + 2;
                        }
                        RequestManageState();
                    }
                }
            );
            // Calibration factor edits mark the application state incomplete and trigger
            // validation.
            this.std_GroupType9.tbCalibrationFactor.TextChanged += new EventHandler(CalibrationFactor_TextChanged);
        }

        /// <summary>
        /// Only focused edits count. The empty CalibrationFactorTextChanged override below leaves
        /// this handler as the only reaction in this class.
        /// </summary>
        void CalibrationFactor_TextChanged(object sender, EventArgs e)
        {
            // A sender that is not a TextEdit gives null, and the handler then does nothing.
            DevExpress.XtraEditors.TextEdit textEdit = sender as DevExpress.XtraEditors.TextEdit;
            // Only text typed by the user counts. Changes pushed through data binding while the
            // editor is inactive are ignored.
            if (textEdit != null && textEdit.IsEditorActive)
            {
                SystemState.Instance.AppState.SetToIncomplete();
                textEdit.CausesValidation = true; // If not set, validation errors won't show.
                RequestManageState();
            }
        }

        /// <summary>
        /// Runs on Load after OnLoad. Binds the line-size list and calibration factor and seeds the
        /// beta list from the stored line size.
        /// </summary>
        private void Load405C(object sender, EventArgs e)
        {
            // data bind
            this.cbElemSize.DataSource = LineSizesBuilder.Build(Velledex.EA.Entities.PrimaryElementHelpers.PrimaryElementID.ConditioningOrifice405C);
            // ValueMember names the XMLEnumeration property, while the state stores the
            // index-based code and the display text.
            this.cbElemSize.DisplayMember = "Text";
            this.cbElemSize.ValueMember = "XMLEnumeration";

            // Existing bindings are cleared first, so repeated loads do not stack a second binding
            // on EditValue.
            this.std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
            // The binding goes to the nullable property, so an empty box maps to null instead of
            // failing conversion.
            this.std_GroupType9.tbCalibrationFactor.DataBindings.Add("EditValue", this.page.PEBS, "NullableCalibrationFactor", true);
            // Set again after binding, matching the "F4" used in InitializeComponent.
            this.std_GroupType9.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";

            // Clearing first means every load leaves exactly three beta entries, which
            // UpdatePresentation relies on when it reads Items[2].
            std_GroupType6.cbBeta.Items.Clear();
            // "{0:f}" uses the current culture's default decimals and separator, for example
            // "0.40" under en-US. The double.Parse calls in this class read with the same culture,
            // so these texts round-trip.
            std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.4));
            std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.5));
            // This uses the same rule as the line-size handler: stored size 1 (combo index 0) gets
            // 0.6, and any other size gets 0.65.
            if (page.Owner.State.PrimaryElement.OrificeLineSize == 1)
            {
                std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.6));
            }
            else
            {
                std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.65));
            }
            //Add TabIndex for all the fields
            this.SetTabIndex();
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Adds the meter tube diameter, temperature and calibration factor checks to the base
        /// validation.
        /// </summary>
        internal override void ValidateFields()
        {
            // The base checks run first, then the meter tube diameter (errors only), the
            // temperature labelled from the resources, and the calibration factor with its label.
            base.ValidateFields();
            this.ValidateMeterTubeDiameter(this.std_GroupType3.tbMTDiameter, BlockBase.ValidationMode.OnlyErrorsCheck, false); //blockbase
            this.ValidateMeterTubeTemperature(this.std_GroupType3.tbMTTemp, Velledex.EA.WinUIForms.Properties.Resources.LblMeterTubeTemperature, false); //blockbase
            this.ValidateCalibrationFactor(this.std_GroupType9.tbCalibrationFactor, this.std_GroupType9.lblCalibrationFactor, false); //blockbase;
        }

        /// <summary>
        /// After the base reset, the calibration factor is cleared to null so the bound box shows
        /// empty.
        /// </summary>
        public override void ResetBlock()
        {
            base.ResetBlock();

            //Resetting is applicable for all calibration factor and it is applicable for blocks
            page.Owner.State.PrimaryElement.NullableCalibrationFactor = null;
        }

        /// <summary>
        /// Keeps the third beta entry consistent with the selected line size after a refresh. This
        /// covers cases where the line size changed without the focused handler rebuilding the
        /// list.
        /// </summary>
        public override void UpdatePresentation()
        {
            // The fixup runs after the base refresh, so it sees the line-size selection that
            // refresh leaves in place.
            base.UpdatePresentation();

            // beta drop list fixup
            if (this.std_GroupType6.cbBeta.Items.Count > 0)
            {
                // Reads Items[2] directly, relying on the beta list always holding three entries
                // once it is non-empty.
                if (this.std_GroupType6.cbElemSize.SelectedIndex == 0
                 && Calculator.EqualsD(double.Parse(this.std_GroupType6.cbBeta.Items[2].ToString()), 0.65))
                {
                    // For example, with line size index 0 and a list of "0.40", "0.50", "0.65",
                    // the third entry becomes "0.60". Only the item text changes; NominalBetaSize
                    // in state is not touched.
                    this.std_GroupType6.cbBeta.Items[2] = string.Format("{0:f}", 0.6);
                }
                else if (this.std_GroupType6.cbElemSize.SelectedIndex != 0
                 && Calculator.EqualsD(double.Parse(this.std_GroupType6.cbBeta.Items[2].ToString()), 0.6))
                {
                    // For example, with line size index 3 and a list ending in "0.60", the third
                    // entry becomes "0.65". The selected index stays 2.
                    this.std_GroupType6.cbBeta.Items[2] = string.Format("{0:f}", 0.65);
                }
            }
        }

        /// <summary>
        /// Fixes the tab order of the input fields. The group boxes are made non-stops, so Tab goes
        /// straight to the editors.
        /// </summary>
        private void SetTabIndex()
        {
            // group1 and group4 are not renumbered here; group1 already has TabStop false from
            // InitializeComponent.
            this.group0.TabIndex = 0;
            this.group0.TabStop = false;

            this.group2.TabIndex = 0;
            this.group2.TabStop = false;

            this.group3.TabIndex = 0;
            this.group3.TabStop = false;

            // The editors are numbered 1 to 9: the five group1 fields, then group3's line size,
            // beta and material, and the calibration factor in group2 last.
            this.cbNPS.TabIndex = 1;
            this.cbPS.TabIndex = 2;
            this.tbMTDiameter.TabIndex = 3;
            this.tbMTTemp.TabIndex = 4;
            this.cbMTMatl.TabIndex = 5;
            this.cbElemSize.TabIndex = 6;
            this.cbBeta.TabIndex = 7;
            this.cbOrificeMatl.TabIndex = 8;
            this.tbCalibrationFactor.TabIndex = 9;
        }

        /// <summary>
        /// Left empty here. Calibration factor edits are handled by CalibrationFactor_TextChanged.
        /// </summary>
        protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
        {

        }

        #endregion
    }

}
