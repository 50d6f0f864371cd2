/*
 * Lays out and drives the wedge sizing block of the primary element page, which collects line size
 * and schedule, meter tube diameter and temperature, spool material, open segment height with its
 * temperature and material, and a discharge coefficient. InitializeComponent builds the grouped
 * table layouts and hands the controls to std_GroupType wrappers, which the overrides below read.
 * On Load the height label is renamed, tab order is set, and VariablesChanged is attached to the
 * size, schedule, tube diameter and height editors. VariablesChanged computes a default
 * coefficient through the flow service, validates the element, updates the corrected beta from
 * probe width and tube diameter, then calls ManageState. The validation overrides put hard limits
 * on the tube diameter, bound the height by the tube diameter and range-check the coefficient.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Velledex.Common;
using Velledex.EA.Entities;
using Velledex.Common.SvcLogic;
using Velledex.Common.Calc;

using PrimaryElementParams = Velledex.Common.PrimaryElementParams;

namespace Velledex.EA.WinUIForms
{
	/// <summary>
	/// Derives from BlockBase, which supplies page, the std_GroupType fields, ManageState and the
	/// validation helpers that this class overrides or calls.
	/// </summary>
	public class BlockOtherWedge : BlockBase
	{
        private System.Windows.Forms.GroupBox group0;
        private System.Windows.Forms.GroupBox group1;
        private System.Windows.Forms.GroupBox group3;
        private System.Windows.Forms.GroupBox group2;
        /// <summary>
        /// group4 and layout4 get no child controls, so the constructor hides group4 unless
        /// SetGroupBox4Visibility shows it again.
        /// </summary>
        private System.Windows.Forms.GroupBox group4;
        private System.Windows.Forms.TableLayoutPanel layout0;
        private System.Windows.Forms.TableLayoutPanel layout1;
        private System.Windows.Forms.TableLayoutPanel layout2;
        private System.Windows.Forms.TableLayoutPanel layout3;
        private System.Windows.Forms.TableLayoutPanel layout4;
        private System.Windows.Forms.Label lblNPS;
        private System.Windows.Forms.ComboBox cbNPS;
        private System.Windows.Forms.Label lblPS;
        private System.Windows.Forms.ComboBox cbPS;
        private System.Windows.Forms.Label lblMTDiameter;
        private Velledex.EA.WinUIControls.EATextEdit tbMTDiameter;
        private System.Windows.Forms.Label lblMTDiameterUnit;
        private System.Windows.Forms.Label lblMTAt;
        private Velledex.EA.WinUIControls.EATextEdit tbMTTemp;
        private System.Windows.Forms.Label lblMTTemp;
        private System.Windows.Forms.Label lblMTMatl;
        private System.Windows.Forms.ComboBox cbMTMatl;
        private System.Windows.Forms.Label lblBest;
        private System.Windows.Forms.Label lblOrificeDiameter;
        private Velledex.EA.WinUIControls.EATextEdit tbOrificeDiameter;
        private System.Windows.Forms.Label lblOrificeDiameterUnit;
        private System.Windows.Forms.Label lblOrificeAt;
        private Velledex.EA.WinUIControls.EATextEdit tbOrificeTemp;
        private System.Windows.Forms.Label lblOrificeTemp;
        private System.Windows.Forms.Label lblOrificeMatl;
        private Velledex.EA.WinUIControls.EATextEdit tbDischargeCoeff;
        private System.Windows.Forms.Label lblDischargeCoefficient;
        private System.Windows.Forms.ComboBox cbOrificeMatl;

		/// <summary>
		/// Set by TbMTDiameter_EditValueChanged when the tube diameter changes from a non-empty
		/// previous value; nothing in this class clears it.
		/// </summary>
		bool mTDiamChanged = false;

        /// <summary>
        /// The coefficient range is exclusive at both ends for displaying a default, but validation
        /// accepts the low limit itself.
        /// </summary>
        const double dischargeCoeffLowLimit = 0.55;
        /// <summary>
        /// Used as the open upper bound for displaying a derived Cd in VariablesChanged and as the
        /// high limit passed to ValidateTextEdit.
        /// </summary>
        const double dischargeCoeffHighLimit = 1.3;

        /// <summary>
        /// Builds the control tree. group0 hosts layout0, a 2x2 grid with group1 and group3 in the
        /// left 60% column and group2 and group4 in the right 40% column, and each inner group
        /// hosts its own TableLayoutPanel. Layout is suspended before properties are set and
        /// resumed at the end, so positions are computed once. It also constructs the std_GroupType
        /// wrappers from the new controls, so it must run before any method that reads them.
        /// </summary>
        private void InitializeComponent()
        {
            this.group0 = new System.Windows.Forms.GroupBox();
            this.layout0 = new System.Windows.Forms.TableLayoutPanel();
            this.group1 = new System.Windows.Forms.GroupBox();
            this.layout1 = new System.Windows.Forms.TableLayoutPanel();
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
            this.group3 = new System.Windows.Forms.GroupBox();
            this.layout3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOrificeDiameter = new System.Windows.Forms.Label();
            this.tbOrificeDiameter = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblOrificeDiameterUnit = new System.Windows.Forms.Label();
            this.lblOrificeAt = new System.Windows.Forms.Label();
            this.tbOrificeTemp = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblOrificeTemp = new System.Windows.Forms.Label();
            this.lblOrificeMatl = new System.Windows.Forms.Label();
            this.cbOrificeMatl = new System.Windows.Forms.ComboBox();
            this.group2 = new System.Windows.Forms.GroupBox();
            this.layout2 = new System.Windows.Forms.TableLayoutPanel();
            this.tbDischargeCoeff = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblDischargeCoefficient = new System.Windows.Forms.Label();
            this.group4 = new System.Windows.Forms.GroupBox();
            this.layout4 = new System.Windows.Forms.TableLayoutPanel();
            this.group0.SuspendLayout();
            this.layout0.SuspendLayout();
            this.group1.SuspendLayout();
            this.layout1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMTDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMTTemp.Properties)).BeginInit();
            this.group3.SuspendLayout();
            this.layout3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrificeDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrificeTemp.Properties)).BeginInit();
            this.group2.SuspendLayout();
            this.layout2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDischargeCoeff.Properties)).BeginInit();
            this.group4.SuspendLayout();
            this.SuspendLayout();
            // 
            // group0
            // 
            this.group0.Controls.Add(this.layout0);
            this.group0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new System.Drawing.Size(804, 252);
            this.group0.TabIndex = 0;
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
            this.layout0.TabIndex = 0;
            // 
            // group1
            // 
            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(472, 110);
            this.group1.TabIndex = 0;
            this.group1.TabStop = false;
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
            this.layout1.Controls.Add(this.lblNPS, 0, 0);
            this.layout1.Controls.Add(this.cbNPS, 2, 0);
            this.layout1.Controls.Add(this.lblPS, 4, 0);
            this.layout1.Controls.Add(this.cbPS, 6, 0);
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout1.Location = new System.Drawing.Point(3, 17);
            this.layout1.Name = "layout1";
            this.layout1.RowCount = 3;
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.Size = new System.Drawing.Size(466, 90);
            this.layout1.TabIndex = 0;
            // 
            // lblNPS
            // 
            this.lblNPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNPS.AutoSize = true;
            this.layout1.SetColumnSpan(this.lblNPS, 2);
            this.lblNPS.ForeColor = System.Drawing.Color.Black;
            this.lblNPS.Location = new System.Drawing.Point(24, 8);
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Size = new System.Drawing.Size(88, 13);
            this.lblNPS.TabIndex = 0;
            this.lblNPS.Text = "Nominal line size:";
            // 
            // cbNPS
            // 
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_wedge";
            this.layout1.SetColumnSpan(this.cbNPS, 2);
            this.cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Location = new System.Drawing.Point(118, 3);
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.Size = new System.Drawing.Size(86, 21);
            this.cbNPS.TabIndex = 1;
            // 
            // lblPS
            // 
            this.lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.layout1.SetColumnSpan(this.lblPS, 2);
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Location = new System.Drawing.Point(220, 8);
            this.lblPS.Name = "lblPS";
            this.lblPS.Size = new System.Drawing.Size(76, 13);
            this.lblPS.TabIndex = 2;
            this.lblPS.Text = "Pipe schedule:";
            // 
            // cbPS
            // 
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_wedge";
            this.layout1.SetColumnSpan(this.cbPS, 2);
            this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Location = new System.Drawing.Point(302, 3);
            this.cbPS.Name = "cbPS";
            this.cbPS.Size = new System.Drawing.Size(86, 21);
            this.cbPS.TabIndex = 3;
            // 
            // lblMTDiameter
            // 
            this.lblMTDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);
            this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameter.Location = new System.Drawing.Point(7, 32);
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Size = new System.Drawing.Size(105, 26);
            this.lblMTDiameter.TabIndex = 4;
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMTDiameter
            // 
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);
            this.tbMTDiameter.EnterMoveNextControl = true;
            this.tbMTDiameter.Location = new System.Drawing.Point(118, 33);
            this.tbMTDiameter.Name = "tbMTDiameter";
            this.tbMTDiameter.Properties.AccessibleName = "pe_pzMeterTubeDiam_wedge";
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.Size = new System.Drawing.Size(86, 22);
            this.tbMTDiameter.TabIndex = 5;
            // 
            // lblMTDiameterUnit
            // 
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_wedge";
            this.lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameterUnit.Location = new System.Drawing.Point(210, 38);
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Size = new System.Drawing.Size(30, 13);
            this.lblMTDiameterUnit.TabIndex = 6;
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMTAt
            // 
            this.lblMTAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = System.Drawing.Color.Black;
            this.lblMTAt.Location = new System.Drawing.Point(279, 38);
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Size = new System.Drawing.Size(17, 13);
            this.lblMTAt.TabIndex = 7;
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMTTemp
            // 
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);
            this.tbMTTemp.EnterMoveNextControl = true;
            this.tbMTTemp.Location = new System.Drawing.Point(302, 33);
            this.tbMTTemp.Name = "tbMTTemp";
            this.tbMTTemp.Properties.AccessibleName = "pe_pzMeterTubeTemp_wedge";
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.Size = new System.Drawing.Size(86, 22);
            this.tbMTTemp.TabIndex = 8;
            // 
            // lblMTTemp
            // 
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_wedge";
            this.lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Location = new System.Drawing.Point(394, 38);
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Size = new System.Drawing.Size(30, 13);
            this.lblMTTemp.TabIndex = 9;
            this.lblMTTemp.Text = "UOM";
            this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMTMatl
            // 
            this.lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);
            this.lblMTMatl.Location = new System.Drawing.Point(12, 68);
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Size = new System.Drawing.Size(100, 13);
            this.lblMTMatl.TabIndex = 10;
            this.lblMTMatl.Text = "Pipe spool material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMTMatl
            // 
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_wedge";
            this.cbMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);
            this.cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Location = new System.Drawing.Point(118, 64);
            this.cbMTMatl.Name = "cbMTMatl";
            this.cbMTMatl.Size = new System.Drawing.Size(132, 21);
            this.cbMTMatl.TabIndex = 11;
            // 
            // lblBest
            // 
            this.layout1.SetColumnSpan(this.lblBest, 4);
            this.lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBest.Location = new System.Drawing.Point(302, 60);
            this.lblBest.Name = "lblBest";
            this.lblBest.Size = new System.Drawing.Size(161, 30);
            this.lblBest.TabIndex = 12;
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            // 
            // GroupType1
            // 
            std_GroupType1 = new GroupType1(lblNPS, cbNPS, lblPS, cbPS);
            // 
            // GroupType3
            // 
            std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);
            // 
            // GroupType5
            // 
            std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);
            // 
            // group3
            // 
            this.group3.Controls.Add(this.layout3);
            this.group3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(472, 110);
            this.group3.TabIndex = 1;
            this.group3.TabStop = false;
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
            this.layout3.Controls.Add(this.lblOrificeDiameter, 0, 0);
            this.layout3.Controls.Add(this.tbOrificeDiameter, 2, 0);
            this.layout3.Controls.Add(this.lblOrificeDiameterUnit, 4, 0);
            this.layout3.Controls.Add(this.lblOrificeAt, 5, 0);
            this.layout3.Controls.Add(this.tbOrificeTemp, 6, 0);
            this.layout3.Controls.Add(this.lblOrificeTemp, 8, 0);
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout3.Location = new System.Drawing.Point(3, 17);
            this.layout3.Name = "layout3";
            this.layout3.RowCount = 3;
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.Size = new System.Drawing.Size(466, 90);
            this.layout3.TabIndex = 0;
            // 
            // lblOrificeDiameter
            // 
            this.lblOrificeDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeDiameter.AutoSize = true;
            this.layout3.SetColumnSpan(this.lblOrificeDiameter, 2);
            this.lblOrificeDiameter.Location = new System.Drawing.Point(25, 8);
            this.lblOrificeDiameter.Name = "lblOrificeDiameter";
            this.lblOrificeDiameter.Size = new System.Drawing.Size(87, 13);
            this.lblOrificeDiameter.TabIndex = 0;
            this.lblOrificeDiameter.Text = "Orifice diameter:";
            this.lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOrificeDiameter
            // 
            this.layout3.SetColumnSpan(this.tbOrificeDiameter, 2);
            this.tbOrificeDiameter.EnterMoveNextControl = true;
            this.tbOrificeDiameter.Location = new System.Drawing.Point(118, 3);
            this.tbOrificeDiameter.Name = "tbOrificeDiameter";
            this.tbOrificeDiameter.Properties.AccessibleName = "pe_pzOrfDiam_wedge";
            this.tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbOrificeDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbOrificeDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbOrificeDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOrificeDiameter.Size = new System.Drawing.Size(86, 22);
            this.tbOrificeDiameter.TabIndex = 1;
            // 
            // lblOrificeDiameterUnit
            // 
            this.lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_wedge";
            this.lblOrificeDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrificeDiameterUnit.AutoSize = true;
            this.lblOrificeDiameterUnit.Location = new System.Drawing.Point(210, 8);
            this.lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
            this.lblOrificeDiameterUnit.Size = new System.Drawing.Size(30, 13);
            this.lblOrificeDiameterUnit.TabIndex = 2;
            this.lblOrificeDiameterUnit.Text = "UOM";
            this.lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrificeAt
            // 
            this.lblOrificeAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeAt.AutoSize = true;
            this.lblOrificeAt.Location = new System.Drawing.Point(279, 8);
            this.lblOrificeAt.Name = "lblOrificeAt";
            this.lblOrificeAt.Size = new System.Drawing.Size(17, 13);
            this.lblOrificeAt.TabIndex = 3;
            this.lblOrificeAt.Text = "at";
            this.lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbOrificeTemp
            // 
            this.layout3.SetColumnSpan(this.tbOrificeTemp, 2);
            this.tbOrificeTemp.EnterMoveNextControl = true;
            this.tbOrificeTemp.Location = new System.Drawing.Point(302, 3);
            this.tbOrificeTemp.Name = "tbOrificeTemp";
            this.tbOrificeTemp.Properties.AccessibleName = "pe_pzOrfTemp_wedge";
            this.tbOrificeTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbOrificeTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbOrificeTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbOrificeTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbOrificeTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOrificeTemp.Size = new System.Drawing.Size(86, 22);
            this.tbOrificeTemp.TabIndex = 4;
            // 
            // lblOrificeTemp
            // 
            this.lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_wedge";
            this.lblOrificeTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrificeTemp.AutoSize = true;
            this.lblOrificeTemp.Location = new System.Drawing.Point(394, 8);
            this.lblOrificeTemp.Name = "lblOrificeTemp";
            this.lblOrificeTemp.Size = new System.Drawing.Size(30, 13);
            this.lblOrificeTemp.TabIndex = 5;
            this.lblOrificeTemp.Text = "UOM";
            this.lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOrificeMatl
            // 
            this.lblOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Location = new System.Drawing.Point(30, 32);
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Size = new System.Drawing.Size(82, 26);
            this.lblOrificeMatl.TabIndex = 6;
            this.lblOrificeMatl.Text = "Wedge element material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOrificeMatl
            // 
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_wedge";
            this.cbOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Location = new System.Drawing.Point(118, 34);
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.cbOrificeMatl.Size = new System.Drawing.Size(132, 21);
            this.cbOrificeMatl.TabIndex = 7;
            // 
            // GroupType10
            // 
            std_GroupType10 = new GroupType10(lblOrificeDiameter, tbOrificeDiameter, lblOrificeDiameterUnit, lblOrificeAt, tbOrificeTemp, lblOrificeTemp);
            // 
            // GroupType7
            // 
            std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(481, 3);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(314, 110);
            this.group2.TabIndex = 2;
            this.group2.TabStop = false;
            // 
            // layout2
            // 
            this.layout2.ColumnCount = 5;
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.Controls.Add(this.tbDischargeCoeff, 2, 0);
            this.layout2.Controls.Add(this.lblDischargeCoefficient, 1, 0);
            this.layout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout2.Location = new System.Drawing.Point(3, 17);
            this.layout2.Name = "layout2";
            this.layout2.RowCount = 3;
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.Size = new System.Drawing.Size(308, 90);
            this.layout2.TabIndex = 0;
            // 
            // tbDischargeCoeff
            // 
            this.layout2.SetColumnSpan(this.tbDischargeCoeff, 2);
            this.tbDischargeCoeff.EnterMoveNextControl = true;
            this.tbDischargeCoeff.Location = new System.Drawing.Point(102, 3);
            this.tbDischargeCoeff.Name = "tbDischargeCoeff";
            this.tbDischargeCoeff.Properties.AccessibleName = "pe_pzMeterTubeDiam_wedge";
            this.tbDischargeCoeff.Properties.DisplayFormat.FormatString = "F4";
            this.tbDischargeCoeff.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbDischargeCoeff.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbDischargeCoeff.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbDischargeCoeff.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbDischargeCoeff.Size = new System.Drawing.Size(86, 22);
            this.tbDischargeCoeff.TabIndex = 6;
            // 
            // lblDischargeCoefficient
            // 
            this.lblDischargeCoefficient.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDischargeCoefficient.AutoSize = true;
            this.lblDischargeCoefficient.ForeColor = System.Drawing.Color.Black;
            this.lblDischargeCoefficient.Location = new System.Drawing.Point(33, 2);
            this.lblDischargeCoefficient.Name = "lblDischargeCoefficient";
            this.lblDischargeCoefficient.Size = new System.Drawing.Size(63, 26);
            this.lblDischargeCoefficient.TabIndex = 1;
            this.lblDischargeCoefficient.Text = "Discharge Coefficient:";
            // 
            // GroupType21
            // 
            std_GroupType21 = new GroupType21(lblDischargeCoefficient, tbDischargeCoeff);
            // 
            // group4
            // 
            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group4.Location = new System.Drawing.Point(481, 119);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(314, 110);
            this.group4.TabIndex = 3;
            this.group4.TabStop = false;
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
            this.layout4.Size = new System.Drawing.Size(308, 90);
            this.layout4.TabIndex = 0;
            // 
            // BlockOtherWedge
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "BlockOtherWedge";
            this.Size = new System.Drawing.Size(804, 252);
            this.group0.ResumeLayout(false);
            this.layout0.ResumeLayout(false);
            this.group1.ResumeLayout(false);
            this.layout1.ResumeLayout(false);
            this.layout1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMTDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMTTemp.Properties)).EndInit();
            this.group3.ResumeLayout(false);
            this.layout3.ResumeLayout(false);
            this.layout3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrificeDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrificeTemp.Properties)).EndInit();
            this.group2.ResumeLayout(false);
            this.layout2.ResumeLayout(false);
            this.layout2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbDischargeCoeff.Properties)).EndInit();
            this.group4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		/// <summary>
		/// Lets a caller show or hide the lower right group, which the constructor hides because
		/// layout4 is empty.
		/// </summary>
		public void SetGroupBox4Visibility(Boolean visible)
		{
			group4.Visible = visible;
		}

		/// <summary>
		/// Holds the last text that failed to parse in the coefficient or height field; each
		/// ValidateDischargeCoefficient call clears it first.
		/// </summary>
		private string lastWrongText = "";

		/// <summary>
		/// Groups whose layout holds no controls are hidden so empty frames are not shown; group4
		/// is always empty here.
		/// </summary>
		public BlockOtherWedge(PrimaryElementPageCtrl owner) : base(owner)
		{
			// Must run first, because the control counts checked below and the wrappers used by
			// the later handlers come from it.
			InitializeComponent();	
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
            // OnLoad is subscribed before ManualCtor adds its own Load handler, so it runs first
            // when Load fires.
            Load += new EventHandler(OnLoad);
            ManualCtor();
            
		}
		/// <summary>
		/// Adds an anonymous Load handler, so the relabeling, tab order and event wiring happen
		/// when Load fires rather than at construction.
		/// </summary>
		private void ManualCtor()
		{
			// Wiring runs on Load, after the designer setup, so the relabeling and tab order
			// override the designer values.
			Load += delegate
				{
                    // The orifice diameter field is reused as the wedge open segment height.
                    this.lblOrificeDiameter.Text = "Open segment height (H):";
					SetTabIndex();

					// Recalculation runs on Validated, so it follows each field's own validation.
					cbNPS.Validated             += new EventHandler(VariablesChanged);
					cbPS.Validated              += new EventHandler(VariablesChanged);
					tbMTDiameter.Validated      += new EventHandler(VariablesChanged);
					// Only these four editors get VariablesChanged here; the temperature editors
					// and material combos get no recompute handler from this class.
					tbOrificeDiameter.Validated += new EventHandler(VariablesChanged);

                   // TextChanged fires on every keystroke and also when VariablesChanged sets the
                   // text in code; DischargeCoefficient_TextChanged ignores the coded sets through
                   // IsEditorActive.
                   tbDischargeCoeff.TextChanged += new EventHandler(DischargeCoefficient_TextChanged);
				};
		}

        private void DischargeCoefficient_TextChanged(object sender, EventArgs e)
        {
           //Makes the page incomplete when the discharge coefficient field is edited.
           DevExpress.XtraEditors.TextEdit tb = sender as DevExpress.XtraEditors.TextEdit;
 
           // Only edits made by the user mark the page incomplete; text set in code while the
           // editor is inactive does not.
           if (tb != null && tb.IsEditorActive)
            {
                SystemState.Instance.AppState.SetToIncomplete();
                // Turns validation back on for the editor, so its Validating events fire when
                // focus leaves it.
                tb.CausesValidation = true;
                RequestManageState();
            }
        }

		private void TbMTDiameter_EditValueChanged( object sender, EventArgs e )
		{
			// The cast throws if the sender is not a DevExpress TextEdit.
			DevExpress.XtraEditors.TextEdit te = (DevExpress.XtraEditors.TextEdit)sender;

			// Counts as a change only when a previous value existed, so the first fill of an empty
			// field does not set the flag; OldEditValue must be non-null here.
			if ( te.EditValue != te.OldEditValue && !string.IsNullOrEmpty( te.OldEditValue.ToString() ) )
				mTDiamChanged = true;
		}

		/// <summary>
		/// Runs the base checks and then re-validates every field of this block without message
		/// boxes. The boolean results are discarded, so the outcome is carried only by each
		/// editor's ErrorText.
		/// </summary>
		internal override void ValidateFields()
		{
			base.ValidateFields();

                ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, BlockBase.ValidationMode.OnlyErrorsCheck, false);
ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Velledex.EA.WinUIForms.Properties.Resources.LblMeterTubeTemperature, false);
ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, BlockBase.ValidationMode.OnlyErrorsCheck, false);
// The height temperature goes through the tube temperature validator; the override of that
// validator swaps in the open segment name for this editor anyway.
ValidateMeterTubeTemperature(std_GroupType10.tbOrificeTemp, "Open Segment Temperature", false);

ValidateDischargeCoefficient(std_GroupType21.tbDischargeCoeff, std_GroupType21.lblDischargeCoefficient, false);


		}

		public override void ResetBlock()
		{
			// The base reset runs first; the combos below are rebound after it.
			base.ResetBlock();
			
			// Line size and schedule start unselected, and the schedule list stays disabled until
			// a size is picked.
			PrimaryElement pel = page.Owner.State.PrimaryElement;

            //Nominal Line Size
            std_GroupType1.cbNPS.DataSource = pel.PipeSizes;
			// Handlers are added on every reset; repeated resets attach them more than once.
			std_GroupType1.cbNPS.SelectedIndexChanged += new EventHandler(PipeSizeChanged);

            // In WinForms, binding a DataSource to a non-empty list selects the first item, which
            // is why both selections are set back to -1 below.
            std_GroupType1.cbPS.DataSource = pel.PipeSchedules;
			std_GroupType1.cbPS.SelectedIndexChanged += new EventHandler(PipeScheduleChanged);
			std_GroupType1.cbPS.SelectedIndex = -1;
			std_GroupType1.cbPS.Enabled = false;
			// Clearing the size can raise SelectedIndexChanged. PipeSizeChanged then skips the
			// schedule setup because the combo is not focused, but it still marks the page
			// incomplete.
			std_GroupType1.cbNPS.SelectedIndex = -1;
            // A null line size makes UpdatePresentation clear the combos instead of restoring
            // Custom.
            pel.SelectedLineSize = null;

			if ( std_GroupType5 != null )
			{
				// Defaults the spool material to the first entry starting with "316"; if none
				// matches, the index is -1 and the name becomes empty.
				std_GroupType5.cbMTMatl.SelectedIndex = std_GroupType5.cbMTMatl.FindString( "316" );
				pel.TubeMaterialName = (string)std_GroupType5.cbMTMatl.SelectedItem ?? string.Empty;
			}
		}
		/// <summary>
		/// Inside layout1 the order is size, tube diameter, schedule, tube temperature, spool
		/// material; inside layout3 it is height, height temperature, wedge material. group3 gets
		/// index 0, the same as group1 in the designer.
		/// </summary>
		private void SetTabIndex()
		{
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
		}

        
		/// <summary>
		/// Checks the tube diameter against fixed hard limits converted to the current display
		/// length unit. The vm argument is not read.
		/// </summary>
		public override bool ValidateMeterTubeDiameter( DevExpress.XtraEditors.TextEdit te, BlockBase.ValidationMode vm, bool showMessage )
		{            

				// Hard limits are given in internal length units and converted to the current
				// display unit before comparison.
				const double hardHigh = 63360.0;
				const double hardLow = 0.5;

				// For example, "Meter tube diameter (pipe ID):" becomes "Meter tube diameter (pipe
				// ID)" for use in messages.
				var lblText = std_GroupType3.lblMTDiameter.Text.TrimEnd(new char[] {':'});
				// Both limits are given, so the two-sided branch applies: a value equal to the
				// converted high limit fails, while one equal to the converted low limit passes.
				return this.ValidateTextEditWithHardLimits(te, lblText, Velledex.Common.Calc.Units.GetCurrentUnit("Length").ShortName, (double)Velledex.Common.Calc.Units.ConvertFromInt("Length", hardLow), (double)Velledex.Common.Calc.Units.ConvertFromInt("Length", hardHigh), showMessage);
		}

		/// <summary>
		/// Parses the editor text as a double and writes any error into te.ErrorText, showing a
		/// message box only when isShowMsgbox is true. The message chosen depends on which limits
		/// are supplied, and with neither limit any parsable number passes.
		/// </summary>
		public override bool ValidateTextEditWithHardLimits(
		    DevExpress.XtraEditors.TextEdit te,
		    string teName,
		    string teUnit,
		    double? loLimit,
		    double? hiLimit,
		    bool isShowMsgbox)
		{
			bool isValid = true;
			double temdata;
		    string errMsg = string.Empty;

			// An empty field is reported as valid and only gets an error text; callers that need a
			// value must check for empty text themselves.
			if ( string.IsNullOrEmpty( te.Text ) )
			{
				errMsg = Velledex.EA.WinUIForms.Properties.Resources.ErrMessage5;
				te.ErrorText = errMsg;
				return true;
			}
			
			// TryParse without a culture argument uses the current culture, so the decimal
			// separator follows the user's locale.
			isValid = double.TryParse( te.Text, out temdata );
			if ( !isValid )
			    errMsg = Velledex.EA.WinUIForms.Properties.Resources.InvalidCaracters;
			else
			{
				// Limits are checked as low inclusive and high exclusive: a value equal to hiLimit
				// fails, a value equal to loLimit passes.
				if ( !hiLimit.HasValue && loLimit.HasValue && temdata < loLimit )
				{
					isValid = false;
					// The message arguments are the typed value, the unit, the field name and the
					// low limit.
					errMsg = string.Format( Velledex.EA.WinUIForms.Properties.Resources.ErrMessage2, temdata, teUnit, teName, loLimit );
					if ( isShowMsgbox )
					    MessageBox.Show( errMsg, Velledex.EA.WinUIForms.Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
				else if ( !loLimit.HasValue && hiLimit.HasValue && temdata >= hiLimit)
				{
					isValid = false;
					// ErrMessage29 takes no arguments, so neither the value nor the limit appears
					// in the text.
					errMsg = string.Format( Velledex.EA.WinUIForms.Properties.Resources.ErrMessage29);
					if ( isShowMsgbox )
					    MessageBox.Show( errMsg, Velledex.EA.WinUIForms.Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
				else if ( loLimit.HasValue && hiLimit.HasValue && ( temdata >= hiLimit || temdata < loLimit ) )
				{
					isValid = false;
					// For example, with limits 0.5 and 10, an input of 10 fails here while 0.5
					// passes.
					errMsg = string.Format( Velledex.EA.WinUIForms.Properties.Resources.ErrMessage1, temdata, teUnit, teName, loLimit, hiLimit );
					if ( isShowMsgbox )
					    MessageBox.Show( errMsg, Velledex.EA.WinUIForms.Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		    // On success errMsg is empty, so an error left by an earlier call is cleared.
		    te.ErrorText = errMsg;
		    return isValid;
		}

		public override void UpdatePresentation()
		{
		
			base.UpdatePresentation();

			// Unless Custom is already shown, the size combo is synced to a stored Custom line
			// size, and any other state is cleared.
			if ( std_GroupType1 != null && std_GroupType1.cbNPS.Text != "Custom" )
			{
				// A stored size whose TextAndUnit is "Custom" reselects Custom in the combo; a
				// null or standard stored size clears both combos, so a standard selection is not
				// redisplayed here.
				if ( page.Owner.State.PrimaryElement.SelectedLineSize != null && page.Owner.State.PrimaryElement.SelectedLineSize.TextAndUnit == "Custom" )
				{
					// IndexOf returns -1 if the list has no Custom entry, and that leaves nothing
					// selected.
					std_GroupType1.cbNPS.SelectedIndex = std_GroupType1.cbNPS.Items.IndexOf("Custom");
					std_GroupType1.cbPS.SelectedIndex = -1;
					std_GroupType1.cbPS.Enabled = false;
				}
					
				else
				{
					std_GroupType1.cbPS.SelectedIndex = -1;
					std_GroupType1.cbPS.Enabled = false;
					std_GroupType1.cbNPS.SelectedIndex = -1;
				}					
			}
		}


		/// <summary>
		/// Overrides the base handler that ResetBlock attaches to the size combo.
		/// </summary>
		protected override void PipeSizeChanged(object sender, EventArgs e)
		{
			// Only user-driven selection changes reconfigure the schedule; changes made in code
			// still mark the page incomplete.
			if ( ((ComboBox)sender).Focused )
				if ( Visible && ((ComboBox)sender).SelectedIndex != -1 )
				{
					if ( std_GroupType1 != null )
					{
						// A standard size enables schedule choice with an unset line size; Custom
						// disables the schedule because the user enters the tube diameter
						// directly.
						if ( ((ComboBox)sender).SelectedIndex != std_GroupType1.cbNPS.Items.IndexOf("Custom") )
				        {
				            std_GroupType1.cbPS.TabStop = true;
				            std_GroupType1.cbPS.Enabled = true;
				            std_GroupType1.cbPS.SelectedIndex = -1;
				            // The two branches differ only in the last LineSizeInfo argument, 0xff
				            // here and 0 for Custom.
				            page.Owner.State.PrimaryElement.SelectedLineSize = new LineSizeInfo(-1, -1, 0xff);
				        }
						else if ( ((ComboBox)sender).Focused && ((ComboBox)sender).SelectedIndex == std_GroupType1.cbNPS.Items.IndexOf("Custom") )
				        {
				            std_GroupType1.cbPS.SelectedIndex = -1;
				            std_GroupType1.cbPS.Enabled = false;
				            page.Owner.State.PrimaryElement.SelectedLineSize = new LineSizeInfo(-1, -1, 0);
				        }
					}
					// Runs only when a std_GroupType20 wrapper exists; InitializeComponent creates
					// none.
					if ( std_GroupType20 != null )
					{
						std_GroupType20.cbPS.SelectedIndex = -1;
						std_GroupType20.cbPS.TabStop = true;
					}
					// After a size is chosen, the tube diameter editor leaves the tab order.
					if ( std_GroupType3 != null )
						std_GroupType3.tbMTDiameter.TabStop = false;
				}

			// Runs for every selection change, focused or not, so even the clearing in ResetBlock
			// marks the page incomplete and calls ManageState.
			SystemState.Instance.AppState.SetToIncomplete();
			ManageState();
		}

		public override bool ValidateMeterTubeTemperature( DevExpress.XtraEditors.TextEdit te, string teName, bool showMessage )
		{
			// The open segment temperature editor is always reported under its own name, whatever
			// name the caller passes.
			if ( te.Equals( tbOrificeTemp ) )
				teName = "Open Segment Temperature";
			return base.ValidateMeterTubeTemperature( te, teName, showMessage );
		}

		private void tbOrificeDiameter_Leave( object sender, EventArgs e )
		{
		}

		protected void settingparameters( FluidParams fp, PrimaryElementParams pep )
		{

		}

		/// <summary>
		/// Recomputes the derived values after size, schedule, tube diameter or height is
		/// validated. It does nothing until IsAllVariablesFilled returns true.
		/// </summary>
		void VariablesChanged( object sender, EventArgs e )
		{
			bool isinpagePrimaryElement = false;
						
			if (IsAllVariablesFilled())
			{
				// A new service instance is created on each recompute and used to turn the fluid
				// and element entities into parameter objects for the default Cd.
				IFlowAppSvc svc = ServiceFactory.CreateInstance();

				FluidParams fp = svc.GetFluidParamsByFluidEntity(page.Owner.State.Fluid);
				PrimaryElementParams pep = svc.GetPrimaryElementParamsByPrimaryElementEntity(page.Owner.State.PrimaryElement);

				 

				// Walks the call stack for GoNextPage or Callback; when either is found, a
				// user-typed discharge coefficient is kept instead of being replaced by the
				// default.
				StackFrame[] stackFrames = new StackTrace().GetFrames();
				// Every frame is scanned without breaking, so a match anywhere in the stack sets
				// the flag.
				foreach (StackFrame i in stackFrames)
				{
					if (i.GetMethod().Name == "GoNextPage" || i.GetMethod().Name == "Callback")
					{
						isinpagePrimaryElement = true;
					}
				}


				try
				{
					// Only the tube diameter and height editors are TextEdits. After a combo
					// change the coefficient block is skipped, and only the beta update and
					// ManageState run.
					if (sender is DevExpress.XtraEditors.TextEdit)
					{
						DevExpress.XtraEditors.TextEdit temp = sender as DevExpress.XtraEditors.TextEdit;


						// With the caller flag set and a coefficient present, the typed value is
						// stored and the method returns early, so the wedge height check and beta
						// update below are skipped.
						if (isinpagePrimaryElement && !String.IsNullOrEmpty(std_GroupType21.tbDischargeCoeff.Text))
						{
							double temsetdata;
							if (Double.TryParse(std_GroupType21.tbDischargeCoeff.Text, out temsetdata) == false)
							{
								// An unparsable coefficient leaves the stored values untouched and
								// also skips the beta update and ManageState.
								return;
							}
							else
							{
								page.Owner.State.PrimaryElement.DischargeCoefficient.Cd = Convert.ToDouble(std_GroupType21.tbDischargeCoeff.Text);
								page.Owner.State.PrimaryElement.DischargeCoeff = Convert.ToDouble(std_GroupType21.tbDischargeCoeff.Text);
								return;
							}
						}
						else
						{
							 
							// The default coefficient is computed from the current fluid and
							// element parameters and stored in both Cd fields so they stay equal.
							page.Owner.State.PrimaryElement.DischargeCoefficient.Cd = PeDefaultValues.GetCd(fp, pep);
							page.Owner.State.PrimaryElement.DischargeCoeff = PeDefaultValues.GetCd(fp, pep);
							// A derived Cd that is NaN, at or below 0.55, or at or above 1.3
							// blanks the field rather than showing an out-of-range default;
							// otherwise it shows four decimals.
							tbDischargeCoeff.Text = page.Owner.State.PrimaryElement.DischargeCoefficient.Cd.ToString() == "NaN" || page.Owner.State.PrimaryElement.DischargeCoefficient.Cd <= dischargeCoeffLowLimit || page.Owner.State.PrimaryElement.DischargeCoefficient.Cd >= dischargeCoeffHighLimit ? "" : page.Owner.State.PrimaryElement.DischargeCoefficient.Cd.ToString("f4");
							tbDischargeCoeff.Text = page.Owner.State.PrimaryElement.DischargeCoefficient.Cd.ToString() == "NaN" || page.Owner.State.PrimaryElement.DischargeCoefficient.Cd <= dischargeCoeffLowLimit || page.Owner.State.PrimaryElement.DischargeCoefficient.Cd >= dischargeCoeffHighLimit ? "" : page.Owner.State.PrimaryElement.DischargeCoefficient.Cd.ToString("f4");
						}
						// Validate returns flags, and each flag is tested with a bitwise AND.
						PrimaryElement.ValidationResult result = page.Owner.State.PrimaryElement.Validate();
						if (temp.Name == "tbOrificeDiameter")
						{
							// Only an edit of the open segment height clears the coefficient when
							// the beta equation reports the height below its minimum or above its
							// limit.
							if ((result & PrimaryElement.ValidationResult.BetaLess0) > 0 || (result & PrimaryElement.ValidationResult.ErrorOrificeDimAboveTube) > 0)
							{
								tbDischargeCoeff.Text = string.Empty;
								// The early return after block validation means beta is not
								// updated and ManageState is not called on this path.
								base.ValidateBlock();
								return;
							}
						}
					}
				}
				catch (Velledex.Common.ReferenceEquations.ReferenceEquationException)
				{
				}

				// Guarded so a zero tube diameter never divides; beta = 4·ProbeWidth / (π·D), e.g.
				// ProbeWidth 1.0, D 4.0 gives 4/(12.566) ≈ 0.3183.
				if ( page.Owner.State.PrimaryElement.SystemTubeDiameter != 0 ) 
					page.Owner.State.PrimaryElement.BetaCorrected = (4 * page.Owner.State.PrimaryElement.ProbeWidth)/(Math.PI * (double)page.Owner.State.PrimaryElement.SystemTubeDiameter);
				// Also reached when a ReferenceEquationException was caught above, because the
				// catch block is empty.
				ManageState();

			}
		}


		/// <summary>
		/// Recalculation needs both height and tube diameter entered and an error-free tube
		/// diameter.
		/// </summary>
		private bool IsAllVariablesFilled()
		{
			// The height's ErrorText is not checked, so a height that failed its limits still
			// allows the recompute.
			return
                tbOrificeDiameter.Text.Length > 0 &&
                tbMTDiameter.Text.Length > 0 &&
				string.IsNullOrEmpty(tbMTDiameter.ErrorText);
		}

        /// <summary>
        /// Validates the discharge coefficient.
        /// </summary>
        public override bool ValidateDischargeCoefficient(DevExpress.XtraEditors.TextEdit te, Label lbl, bool showMessage)
        {
            // For example, "Discharge Coefficient:" becomes "Discharge Coefficient".
            string teName = lbl.Text.TrimEnd(new char[] { ':' });
            lastWrongText = "";
            // Uses the 0.55 and 1.3 limits declared at the top of the class.
            bool isValid = ValidateTextEdit(te, teName, string.Empty, dischargeCoeffLowLimit, dischargeCoeffHighLimit, showMessage,false);
            // lastWrongText is kept only for a parse failure, not for an out-of-range number.
            if (!isValid && te.ErrorText == Velledex.EA.WinUIForms.Properties.Resources.InvalidCaracters)
                lastWrongText = te.Text;
            return isValid;
        }

		/// <summary>Validates the text input of the given te for the PE Wedge element type and its corresponding PEs.
		/// Maximum validation limits will be Tube ID for Weg, Ceg, VCone, Venturi and MCone
		/// and open segment Height for wedge alone and available range for remaining PE type.</summary>
		public override bool ValidateOrificeDiameter(DevExpress.XtraEditors.TextEdit te, ValidationMode vm, bool showMessage )
		{
			bool isValid = true;
			PrimaryElement pe = page.Owner.State.PrimaryElement;
			// Starts at zero length in display units, and is replaced by the element's user
			// minimum for the category and type pairs below.
			double lowLimit = (double)Common.Calc.Units.ConvertFromInt( "Length", 0 );
			var lblText = std_GroupType10.lblOrificeDiameter.Text.TrimEnd(new char[] {':'});

			
			// The tube diameter must be free of errors before it can serve as the upper limit for
			// the height.
			if ( std_GroupType3 != null && std_GroupType3.tbMTDiameter.ErrorText == string.Empty )
			{
				// Only these category and type pairs get the quick pass below; every other element
				// goes straight to the generic limit checks.
				if ( ( pe.Category == PrimaryElementCategoryIdConst.Venturi && pe.Type == 6 ) ||

					( pe.Category == PrimaryElementCategoryIdConst.Wedge && pe.Type == 1 ) ||

					( pe.Category == PrimaryElementCategoryIdConst.Wedge && pe.Type == 6 ) ||

					( pe.Category == PrimaryElementCategoryIdConst.Wedge && pe.Type == 20 && pe.Id == 1) ||
                     ( pe.Category == PrimaryElementCategoryIdConst.Wedge && pe.Type == 3 ) )
				{
					double correctValue;
					isValid = double.TryParse( te.Text, out correctValue );
					// For these category and type pairs a parsed value below the tube diameter and
					// not below the element's user minimum passes at once; otherwise the lower
					// limit is replaced by the element's user minimum.
					if ( isValid && correctValue < pe.UserTubeDiameter && correctValue >= pe.UserPeDiameterMinimum )
					{
						te.ErrorText = string.Empty;
						return true;
					}
					lowLimit = pe.UserPeDiameterMinimum;
				}
				// First pass checks only the upper bound (tube diameter), second pass adds the
				// lower bound, so each failure gets its own message.
				isValid = ValidateTextEditWithLimits(te, lblText, Velledex.Common.Calc.Units.GetCurrentUnit("Length").ShortName, null, (double)pe.UserTubeDiameter, showMessage);
				if (isValid)
					isValid = ValidateTextEditWithLimits(te, lblText, Velledex.Common.Calc.Units.GetCurrentUnit("Length").ShortName, lowLimit, (double)pe.UserTubeDiameter, showMessage);


				if ( !isValid )
				{
					// Any invalid height clears the coefficient so a value derived from old
					// geometry is not left on screen.
					tbDischargeCoeff.Text = string.Empty;
					// Unparsable text is remembered the same way ValidateDischargeCoefficient does
					// it.
					if ( te.ErrorText == Velledex.EA.WinUIForms.Properties.Resources.InvalidCaracters )
					{
						lastWrongText = te.Text;
						isValid = false;
					}
				}
			}
			else
			{
					// Without a valid tube diameter there is no upper bound, so only the lower
					// limit applies.
					isValid = ValidateTextEditWithLimits(te, lblText, Velledex.Common.Calc.Units.GetCurrentUnit("Length").ShortName, lowLimit, null, showMessage);
			}	

			return isValid;
		}

		protected override void DischargeCoefficientTextChanged(object sender,EventArgs e)
		{
		}
	}
}
