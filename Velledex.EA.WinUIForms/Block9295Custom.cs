/*
 * Provides the sizing block for a custom-beta process meter primary element: the user picks a
 * nominal line size and meter schedule, or types a meter tube diameter, picks the materials, and
 * enters an equivalent orifice bore and a calibration factor. InitializeComponent builds the
 * controls and wraps them in std_GroupTypeN helpers, and the load handler then relabels fields,
 * hides the temperature fields and restores selections from SystemState.Instance.PrimaryElement.
 * Change handlers act only on focused, user-driven edits while uiIgnore is false. They write into
 * that shared state, clear values that depend on the change, and call ManageState.
 * UpdatePresentation and ResetBlock repopulate under uiIgnore, while ValidateBlock checks the
 * calibration factor and the bore-to-tube beta ratio.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using Velledex.EA.Entities;
using Velledex.Common.Calc;
using Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.WinUIControls;

using Calculator = Velledex.Common.Calc.Calculator;

namespace Velledex.EA.WinUIForms
{
    public class Block9295Custom : BlockBase
    {
        #region Designer Global declaration

        /// <summary>
        /// layout0 is the outer 2x2 grid: group1 and group3 sit in the 60% left column, and group2
        /// and group4 sit in the 40% right column, each row taking half the height.
        /// </summary>
        private TableLayoutPanel layout0;
        private TableLayoutPanel layout1;
        private TableLayoutPanel layout2;
        private TableLayoutPanel layout3;
        private TableLayoutPanel layout4;
        private Label lblNPS;
        private ComboBox cbNPS;
        private Label lblNPSUnit;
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
        private Label lblCalibrationFactor;
        private EATextEdit tbCalibrationFactor;
        private Label lblEquivalentOrificeBore;
        private EATextEdit tbEquivalentOrificeBore;
        private Label lblEquivalentOrificeBoreUnit;
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;
        private GroupBox group0;
        private GroupBox group1;
        private GroupBox group3;
        private GroupBox group2;
        private GroupBox group4;

        #region iVault

        /// <summary>
        /// Set to true while UpdatePresentation or ResetBlock writes to the combos, so that
        /// PipeSizeChanged and the material handlers ignore those programmatic changes.
        /// </summary>
        private bool uiIgnore;
        private readonly BindingList<LineSizeInfo> lineSizes = new BindingList<LineSizeInfo>();

        #endregion iVault

        /// <summary>
        /// Builds the controls and places them by column and row in the table layouts. It also
        /// assigns the std_GroupType20, 3, 5, 9, 18 and 7 wrappers that the handlers later use, so
        /// it must run before any handler fires. In layout1 and layout3 the ten column widths add
        /// to 100%: 15 + 8 × 10 + 5. In layout2 and layout4 the five widths also add to 100%: 10 +
        /// 4 × 22.5. No control is added to layout4, which is why the constructor hides group4.
        /// </summary>
        private void InitializeComponent()
        {
            this.group0 = new GroupBox();
            this.group1 = new GroupBox();
            this.group2 = new GroupBox();
            this.group3 = new GroupBox();
            this.group4 = new GroupBox();
            this.layout0 = new TableLayoutPanel();
            this.layout1 = new TableLayoutPanel();
            this.layout2 = new TableLayoutPanel();
            this.layout3 = new TableLayoutPanel();
            this.layout4 = new TableLayoutPanel();

            this.lblNPS = new Label();
            this.cbNPS = new ComboBox();
            this.lblNPSUnit = new Label();
            this.lblPS = new Label();
            this.cbPS = new ComboBox();

            this.lblMTDiameter = new Label();
            this.tbMTDiameter = new EATextEdit();
            this.lblMTDiameterUnit = new Label();
            this.lblMTAt = new Label();
            this.tbMTTemp = new EATextEdit();
            this.lblMTTemp = new Label();
            this.lblMTMatl = new Label();
            this.cbMTMatl = new ComboBox();
            this.lblBest = new Label();

            this.lblCalibrationFactor = new Label();
            this.tbCalibrationFactor = new EATextEdit();

            this.lblEquivalentOrificeBore = new Label();
            this.tbEquivalentOrificeBore = new EATextEdit();
            this.lblEquivalentOrificeBoreUnit = new Label();

            this.lblOrificeMatl = new Label();
            this.cbOrificeMatl = new ComboBox();

            #region Global Layout0

            this.group0.Controls.Add(this.layout0);
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";
            this.group0.Dock = DockStyle.Fill;
            this.group0.Size = new System.Drawing.Size(804, 252);

            this.layout0.ColumnCount = 2;
            this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));

            this.layout0.Controls.Add(group1, 0, 0);
            this.layout0.Controls.Add(group3, 0, 1);
            this.layout0.Controls.Add(group2, 1, 0);
            this.layout0.Controls.Add(group4, 1, 1);
            this.layout0.Dock = DockStyle.Fill;
            this.layout0.Location = new System.Drawing.Point(3, 17);
            this.layout0.Name = "layout0";

            this.layout0.RowCount = 2;
            this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layout0.Size = new System.Drawing.Size(798, 232);

            #endregion Global Layout0

            #region Global Layout1

            this.group1.Controls.Add(this.layout1);
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.TabStop = false;
            this.group1.Dock = DockStyle.Fill;
            this.group1.Size = new System.Drawing.Size(512, 110);

            this.group2.Controls.Add(this.layout2);
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.TabStop = false;
            this.group2.Dock = DockStyle.Fill;
            this.group2.Size = new System.Drawing.Size(274, 110);

            this.group3.Controls.Add(this.layout3);
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.TabStop = false;
            this.group3.Dock = DockStyle.Fill;
            this.group3.Size = new System.Drawing.Size(512, 110);

            this.group4.Controls.Add(this.layout4);
            this.group4.Location = new System.Drawing.Point(521, 119);
            this.group4.Name = "group4";
            this.group4.TabStop = false;
            this.group4.Dock = DockStyle.Fill;
            this.group4.Size = new System.Drawing.Size(274, 110);

            this.layout1.ColumnCount = 10;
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
            this.layout1.Dock = DockStyle.Fill;
            this.layout1.Location = new System.Drawing.Point(3, 17);
            this.layout1.Name = "layout1";

            this.layout1.RowCount = 3;
            this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout1.Size = new System.Drawing.Size(506, 90);

            this.layout2.ColumnCount = 5;
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.Dock = DockStyle.Fill;
            this.layout2.Location = new System.Drawing.Point(3, 17);
            this.layout2.Name = "layout2";

            this.layout2.RowCount = 3;
            this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout2.Size = new System.Drawing.Size(506, 90);

            this.layout3.ColumnCount = 10;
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
            this.layout3.Dock = DockStyle.Fill;
            this.layout3.Location = new System.Drawing.Point(3, 17);
            this.layout3.Name = "layout3";

            this.layout3.RowCount = 3;
            this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout3.Size = new System.Drawing.Size(506, 90);

            this.layout4.ColumnCount = 5;
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.Dock = DockStyle.Fill;
            this.layout4.Location = new System.Drawing.Point(3, 17);
            this.layout4.Name = "layout4";

            this.layout4.RowCount = 3;
            this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout4.Size = new System.Drawing.Size(506, 90);

            #endregion Global Layout1

            #region Block

            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = AutoScaleMode.Inherit;

            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);


            #region GroupType 20

            #region vLblNPS

            this.lblNPS.Anchor = AnchorStyles.Right;
            this.lblNPS.AutoSize = true;
            this.lblNPS.ForeColor = System.Drawing.Color.Black;
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Text = "Nominal pipe size:";

            this.layout1.Controls.Add(this.lblNPS, 0, 0);
            this.layout1.SetColumnSpan(this.lblNPS, 2);

            #endregion vLblNPS

            #region vCbNPS

            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_9295";
            this.cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;

            this.layout1.Controls.Add(this.cbNPS, 2, 0);
            this.layout1.SetColumnSpan(this.cbNPS, 2);

            #endregion vCbNPS

            #region vLblNPSUnit

            this.lblNPSUnit.Anchor = AnchorStyles.Left;
            this.lblNPSUnit.AutoSize = true;
            this.lblNPSUnit.ForeColor = System.Drawing.Color.Black;
            this.lblNPSUnit.Name = "lblNPSUnit";
            this.lblNPSUnit.Text = "in";

            this.layout1.Controls.Add(this.lblNPSUnit, 4, 0);
            this.layout1.SetColumnSpan(this.lblNPSUnit, 1);

            #endregion vLblNPSUnit

            #region vLblPS

            this.lblPS.Anchor = AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";

            this.layout1.Controls.Add(this.lblPS, 5, 0);
            this.layout1.SetColumnSpan(this.lblPS, 2);

            #endregion vLblPS

            #region vCbPS

            this.cbPS.AccessibleName = "pe_pzPipeSchedule_9295";
            this.cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;

            this.layout1.Controls.Add(this.cbPS, 7, 0);
            this.layout1.SetColumnSpan(this.cbPS, 2);

            #endregion vCbPS

            this.std_GroupType20 = new GroupType20(this.lblNPS, this.cbNPS, this.lblNPSUnit, this.lblPS, this.cbPS);
            #endregion GroupType 20

            #region GroupType 3

            #region vLblMTDiameter

            this.lblMTDiameter.Anchor = AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);

            #endregion vLblMTDiameter

            #region vTbMTDiameter

            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_9295";
            this.tbMTDiameter.Name = "tbMTDiameter";
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatString = "";
            this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTDiameter.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.EnterMoveNextControl = true;

            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);

            #endregion vTbMTDiameter

            #region vLblMTDiameterUnit

            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_9295";
            this.lblMTDiameterUnit.Anchor = AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);

            #endregion vLblMTDiameterUnit

            #region lblMTAt

            this.lblMTAt.Anchor = AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = System.Drawing.Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);

            #endregion lblMTAt

            #region vTbMTTemp

            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_9295";
            this.tbMTTemp.Name = "tbMTTemp";
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatString = "";
            this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTTemp.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.EnterMoveNextControl = true;
            this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);

            #endregion vTbMTTemp

            #region vLblMTDiameterTempUnit

            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_9295";
            this.lblMTTemp.Anchor = AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";

            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);

            #endregion vLblMTDiameterTempUnit

            this.std_GroupType3 = new GroupType3(this.lblMTDiameter, this.tbMTDiameter, this.lblMTDiameterUnit, this.lblMTAt, this.tbMTTemp, this.lblMTTemp);
            #endregion GroupType 3

            #region GroupType 5

            #region vLblMTMatl

            this.lblMTMatl.Anchor = AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);

            #endregion vLblMTMatl

            #region vCbMTMatl

            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_9295";
            this.cbMTMatl.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";

            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);

            #endregion vCbMTMatl

            #region vLblBest

            this.lblBest.Anchor = AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";

            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);

            #endregion vLblBest

            this.std_GroupType5 = new GroupType5(this.lblMTMatl, this.cbMTMatl, this.lblBest);
            #endregion GroupType 5

            #region GroupType 9

            #region vLblCalibrationFactor

            this.lblCalibrationFactor.Anchor = AnchorStyles.Right;
            this.lblCalibrationFactor.AutoSize = true;
            this.lblCalibrationFactor.Name = "lblCalibrationFactor";
            this.lblCalibrationFactor.Text = "Calibration Factor:";
            this.lblCalibrationFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.layout2.Controls.Add(this.lblCalibrationFactor, 0, 0);
            this.layout2.SetColumnSpan(this.lblCalibrationFactor, 2);

            #endregion vLblCalibrationFactor

            #region vTbCalibrationFactor

            this.tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_9295";
            this.tbCalibrationFactor.Name = "tbCalibrationFactor";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbCalibrationFactor.Properties.EditFormat.FormatString = "";
            this.tbCalibrationFactor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbCalibrationFactor.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbCalibrationFactor.EnterMoveNextControl = true;

            this.layout2.Controls.Add(this.tbCalibrationFactor, 2, 0);
            this.layout2.SetColumnSpan(this.tbCalibrationFactor, 2);

            #endregion vTbCalibrationFactor

            this.std_GroupType9 = new GroupType9(this.lblCalibrationFactor, this.tbCalibrationFactor);
            #endregion GroupType 9

            #region GroupType 18

            #region vLblEquivalentOrificeBore

            this.lblEquivalentOrificeBore.AutoSize = true;
            this.lblEquivalentOrificeBore.Anchor = AnchorStyles.Right;
            this.lblEquivalentOrificeBore.Name = "lblEquivalentOrificeBore";
            this.lblEquivalentOrificeBore.Text = "Equivalent orifice bore:";
            this.lblEquivalentOrificeBore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.layout3.Controls.Add(this.lblEquivalentOrificeBore, 0, 0);
            this.layout3.SetColumnSpan(this.lblEquivalentOrificeBore, 3);

            #endregion vLblEquivalentOrificeBore

            #region vTbEquivalentOrificeBore

            this.tbEquivalentOrificeBore.AccessibleName = "pe_pzEquivalentOrificeBore_9295";
            this.tbEquivalentOrificeBore.Name = "tbEquivalentOrificeBore";
            this.tbEquivalentOrificeBore.Properties.DisplayFormat.FormatString = "F4";
            this.tbEquivalentOrificeBore.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbEquivalentOrificeBore.Properties.EditFormat.FormatString = "";
            this.tbEquivalentOrificeBore.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbEquivalentOrificeBore.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.tbEquivalentOrificeBore.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbEquivalentOrificeBore.EnterMoveNextControl = true;

            this.layout3.Controls.Add(this.tbEquivalentOrificeBore, 2, 0);
            this.layout3.SetColumnSpan(this.tbEquivalentOrificeBore, 2);

            #endregion vTbEquivalentOrificeBore

            #region vLblEquivalentOrificeBoreUnit

            this.lblEquivalentOrificeBoreUnit.AccessibleName = "pe_pzEquivalentOrificeBoreUnit_9295";
            this.lblEquivalentOrificeBoreUnit.Anchor = AnchorStyles.Left;
            this.lblEquivalentOrificeBoreUnit.AutoSize = true;
            this.lblEquivalentOrificeBoreUnit.ForeColor = System.Drawing.Color.Black;
            this.lblEquivalentOrificeBoreUnit.Name = "lblEquivalentOrificeBoreUnit";
            this.lblEquivalentOrificeBoreUnit.Text = "in";
            this.lblEquivalentOrificeBoreUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.layout3.Controls.Add(this.lblEquivalentOrificeBoreUnit, 4, 0);
            this.layout3.SetColumnSpan(this.lblEquivalentOrificeBoreUnit, 1);

            #endregion vLblEquivalentOrificeBoreUnit

            this.std_GroupType18 = new GroupType18(this.lblEquivalentOrificeBore, this.tbEquivalentOrificeBore, this.lblEquivalentOrificeBoreUnit);
            #endregion GroupType 18

            #region GroupType 7

            #region vLblOrificeMatl

            this.lblOrificeMatl.Anchor = AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);

            #endregion vLblOrificeMatl

            #region vCbOrificeMatl

            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_9295";
            this.cbOrificeMatl.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";

            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);

            #endregion vCbOrificeMatl

            this.std_GroupType7 = new GroupType7(this.lblOrificeMatl, this.cbOrificeMatl);
            #endregion GroupType 7

            #endregion Block
        }

        /// <summary>
        /// Lets the owning page show or hide the lower-right group after construction, overriding
        /// the hiding done in the constructor.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            this.group4.Visible = visible;
        }
        #endregion Designer Global declaration

        /// <summary>
        /// InitializeComponent must come first, because the checks below count the controls each
        /// layout received.
        /// </summary>
        public Block9295Custom(PrimaryElementPageCtrl owner) : base(owner)
        {
            this.InitializeComponent();

            // Any group whose layout received no controls is hidden so it leaves no empty frame.
            if (layout1.Controls.Count == 0)
                group1.Visible = false;
            // Groups 1 to 3 always receive controls in InitializeComponent, so only group4 is
            // hidden by these checks.
            if (layout2.Controls.Count == 0)
                group2.Visible = false;
            if (layout3.Controls.Count == 0)
                group3.Visible = false;
            if (layout4.Controls.Count == 0)
                group4.Visible = false;

            // Load handlers run in subscription order, so OnLoad runs before Block9295CustomLoad,
            // which ManualCtor adds next.
            this.Load += OnLoad;

            ManualCtor();
        }

        /// <summary>
        /// Wires the load handler and the editor events, then fixes the tab order. The calibration
        /// factor's typing is routed to TextEdit_TextChanged, which is why the
        /// CalibrationFactorTextChanged override below does nothing.
        /// </summary>
        private void ManualCtor()
        {
            this.Load += Block9295CustomLoad;
            this.tbCalibrationFactor.TextChanged += this.TextEdit_TextChanged;
            this.tbEquivalentOrificeBore.TextChanged += this.TextEdit_TextChanged;
            this.tbEquivalentOrificeBore.Validating += this.EquivalentOrificeBore_Validating;
            SetTabIndex();
        }

        /// <summary>
        /// Returns false and sets ErrorText on an empty, non-numeric or out-of-range diameter. Only
        /// a valid value reaches ManageState. For example, when the display unit equals the
        /// internal length unit, 13 fails the upper limit, 0.05 fails the lower one, and 4 passes.
        /// </summary>
        public override bool ValidateMeterTubeDiameter(TextEdit te, ValidationMode vm, bool showMessage)
        {
            te.ErrorText = "";

            if (page.Owner.controller.CheckEmpty(te))
            {
                te.ErrorText =
                te.ErrorText = te.ErrorText;

                return false;
            }
            double d;
            // double.TryParse uses the current culture, so the decimal separator follows the
            // user's regional settings.
            if (!double.TryParse(te.Text, out d))
            {
                te.ErrorText = Properties.Resources.InvalidCaracters;
                // Turning CausesValidation off and refocusing keeps the user on the bad field
                // without validating it again on every focus change.
                te.CausesValidation = false;
                te.Focus();
                return false;
            }

            // Limits are compared in internal length units: at most 12.5 and at least 0.1. The
            // limit shown to the user is converted back to the current display unit so that it
            // matches what was typed.
            if (Units.ConvertToInt("Length", d) > 12.5)
            {
                // The message shows the value as typed in display units, the unit's short name and
                // the 12.5 limit converted back to display units.
                te.ErrorText = string.Format(Properties.Resources.ErrMessage3, d, Units.GetCurrentUnit("Length").ShortName, "Meter tube diameter", Units.ConvertFromInt("Length", 12.5));
                MessageBox.Show(te.ErrorText, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            if (Units.ConvertToInt("Length", d) < 0.1)
            {
                // Same pattern as the upper limit, using ErrMessage2 and the 0.1 lower limit.
                te.ErrorText = string.Format(Properties.Resources.ErrMessage2, d, Units.GetCurrentUnit("Length").ShortName, "Meter tube diameter", Units.ConvertFromInt("Length", 0.1));
                MessageBox.Show(te.ErrorText, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            // ManageState runs only after every check passes, so a rejected diameter leaves the
            // page state as it was.
            ManageState();

            return true;
        }

        /// <summary>
        /// Validates the bore in stages: empty, non-numeric, not positive, then above 0.828 of the
        /// system tube diameter. Only the two range failures set e.Cancel, and every path except
        /// empty and non-numeric input ends in ManageState.
        /// </summary>
        private void EquivalentOrificeBore_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextEdit te = sender as TextEdit;

            // A hidden editor skips validation but still refreshes page state, so dependent
            // controls stay consistent.
            if (!te.Visible)
            {
                this.ManageState();
                return;
            }

            te.ErrorText = "";

            // An empty bore simply returns without cancelling, so focus may leave the field with
            // no value.
            if (page.Owner.controller.CheckEmpty(te))
            {
                te.ErrorText =
                te.ErrorText = te.ErrorText;

                return;
            }
            double d;
            // A non-numeric bore keeps focus through Focus rather than e.Cancel, and returns
            // without calling ManageState.
            if (!double.TryParse(te.Text, out d))
            {
                te.ErrorText = Properties.Resources.InvalidCaracters;
                te.CausesValidation = false;
                te.Focus();
                return;
            }

            // Checks that the equivalent orifice bore is not less or equal to zero.
            if (Units.ConvertToInt("Length", d) <= 0)
            {
                // The limit passed to the message is the literal 0, so no unit conversion is
                // needed for it.
                te.ErrorText = string.Format(Properties.Resources.ErrMessage2, d, Units.GetCurrentUnit("Length").ShortName, Properties.Resources.EquivalentOrificeBore, 0);
                MessageBox.Show(te.ErrorText, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling keeps focus on the editor. CausesValidation is then turned off so the
                // error does not retrigger every time focus moves away; TextEdit_TextChanged turns
                // it back on once the user types.
                e.Cancel = true;
                te.CausesValidation = false;
                this.ManageState();
                return;
            }

            // The bore is capped at 0.828 of the system tube diameter, the same upper beta limit
            // that ValidateBeta enforces. A 4.0 in tube, for example, allows a bore of at most
            // 3.312 in. The comparison is made in internal length units, but the limit shown in
            // the message is built from UserTubeDiameter.
            if (!Calculator.LessOrEqualD(Units.ConvertToInt("Length", d), page.Owner.State.PrimaryElement.SystemTubeDiameter * 0.828))
            {
                te.ErrorText = string.Format(Properties.Resources.ErrMessage3, d, Units.GetCurrentUnit("Length").ShortName, Properties.Resources.EquivalentOrificeBore, page.Owner.State.PrimaryElement.UserTubeDiameter * .828);
                MessageBox.Show(te.ErrorText, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                te.CausesValidation = false;
                this.ManageState();
                return;
            }
            this.ManageState();
        }

        /// <summary>
        /// Adapts the generic layout to this meter: it renames labels, hides the temperature and
        /// "best results" controls, fills the line size list, restores stored selections and
        /// disables the fields that later steps unlock.
        /// </summary>
        private void Block9295CustomLoad(object sender, EventArgs e)
        {
            this.lblMTDiameter.Text = "Meter tube diameter:";
            this.lblMTTemp.Visible = false;
            this.tbMTTemp.Visible = false;
            this.lblMTAt.Visible = false;
            this.lblBest.Visible = false;
            this.lblNPS.Text = "Nominal line size:";
            this.lblPS.Text = "Meter schedule:";
            this.lblOrificeMatl.Text = "Orifice material:";

            // Index 1 is an initial default. UpdatePresentation and ResetBlock later reselect the
            // materials by name.
            this.cbMTMatl.SelectedIndex = 1;
            this.cbOrificeMatl.SelectedIndex = 1;

            // Line sizes display TextAndUnit, and their value is XMLEnumeration, which
            // PipeSizeChanged later casts to int and passes to ScheduleBuilder.
            this.cbNPS.DataSource = LineSizesBuilder.Build(PrimaryElementID.ProcessMeter9295CustomBeta);
            this.cbNPS.DisplayMember = "TextAndUnit";
            this.cbNPS.ValueMember = "XMLEnumeration";

            // SelectedItem alone may not match because the list was freshly built, so the loop
            // below reselects by XMLEnumeration.
            if (SystemState.Instance.PrimaryElement.SelectedLineSize != null)
            {
                this.cbNPS.SelectedItem = SystemState.Instance.PrimaryElement.SelectedLineSize;
                for (int i = 0; i < this.cbNPS.Items.Count; i++)
                {
                    if (((LineSizeInfo)this.cbNPS.Items[i]).XMLEnumeration == SystemState.Instance.PrimaryElement.SelectedLineSize.XMLEnumeration)
                    {
                        this.cbNPS.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The schedule list depends on the stored nominal line size, so it is only built when
            // a schedule already exists.
            if (SystemState.Instance.PrimaryElement.PipeSchedule != null)
            {
                // The schedule list is rebuilt for the stored schedule's own NominalLineSize, not
                // for the selected line size.
                this.cbPS.DataSource = ScheduleBuilder.Build(
               PrimaryElementID.ProcessMeter9295CustomBeta, SystemState.Instance.PrimaryElement.PipeSchedule.NominalLineSize);

                this.cbPS.SelectedItem = SystemState.Instance.PrimaryElement.PipeSchedule;
                for (int i = 0; i < this.cbPS.Items.Count; i++)
                {
                    // Schedules are matched by their MeterSchedule value, because the rebuilt list
                    // holds new objects.
                    if (((ScheduleMeterInfo)this.cbPS.Items[i]).MeterSchedule == SystemState.Instance.PrimaryElement.PipeSchedule.MeterSchedule)
                    {
                        this.cbPS.SelectedIndex = i;
                        break;
                    }
                }
            }
            // The bore, diameter, calibration factor, schedule and orifice material all start
            // disabled. The schedule and diameter are unlocked in PipeSizeChanged, and the
            // calibration factor in CalibrationFactorOrKValueBehaviour.
            this.tbEquivalentOrificeBore.Enabled = false;
            this.tbEquivalentOrificeBore.ForeColor = System.Drawing.Color.Black;
            this.tbMTDiameter.Enabled = false;
            this.tbMTDiameter.ForeColor = System.Drawing.Color.Black;
            // The bore unit label is taken from the current length unit at load time, replacing
            // the "in" set in the designer code.
            this.lblEquivalentOrificeBoreUnit.Text = Units.GetCurrentUnit("Length").ShortName;
            this.std_GroupType20.cbPS.DisplayMember = "Text";
            this.std_GroupType20.cbPS.ValueMember = "MeterSchedule";

            this.tbCalibrationFactor.Enabled = false;

            this.cbPS.Enabled = false;
            this.cbOrificeMatl.Enabled = false;
        }

        protected override void PipeScheduleChanged(object sender, EventArgs e)
        {
            // Only a change made by the user with the combo focused reacts here. Programmatic
            // selection during load or refresh leaves state alone.
            if (((ComboBox)sender).Focused)
            {
                // The meter tube diameter follows from the chosen schedule. The previous bore no
                // longer fits that diameter, so it is cleared both in state and on screen.
                std_GroupType3.tbMTDiameter.Text = (std_GroupType20.cbPS.SelectedItem as ScheduleMeterInfo).UserMeterTube.ToString();
                // The schedule object itself is stored, and UpdatePresentation later reselects it
                // through its MeterSchedule value.
                SystemState.Instance.PrimaryElement.PipeSchedule = cbPS.SelectedItem as ScheduleMeterInfo;
                // This re-parses the text that was just written from UserMeterTube, using the
                // current culture.
                SystemState.Instance.PrimaryElement.UserTubeDiameter = Double.Parse(this.std_GroupType3.tbMTDiameter.Text);
                // Clearing the stored bore together with the on-screen text keeps the two
                // consistent, so the calibration factor becomes disabled on the next ManageState.
                SystemState.Instance.PrimaryElement.NullableUserOrificeDiameter = null;
                this.tbEquivalentOrificeBore.Text = string.Empty;
                this.tbEquivalentOrificeBore.ErrorText = string.Empty;
                this.ManageState();
            }
        }

        /// <summary>
        /// Rebuilds both combos from shared state after the base presentation update, reselects
        /// items by value, and reapplies materials and the locked diameter. Everything runs under
        /// uiIgnore, which is cleared before the final ManageState.
        /// </summary>
        public override void UpdatePresentation()
        {
            base.UpdatePresentation();
            // uiIgnore suppresses the change handlers while the combos are repopulated and
            // reselected. It has to be cleared before ManageState runs at the end.
            this.uiIgnore = true;

            // With no stored line size, the list is still rebuilt but left unselected, and the
            // schedule combo is cleared and disabled.
            if (SystemState.Instance.PrimaryElement.SelectedLineSize == null)
            {
                std_GroupType20.cbNPS.DataSource = LineSizesBuilder.Build(PrimaryElementID.ProcessMeter9295CustomBeta);
                std_GroupType20.cbNPS.SelectedIndex = -1;
                std_GroupType20.cbPS.SelectedIndex = -1;
                std_GroupType20.cbPS.Enabled = false;
            }
            else
            {
                cbNPS.DataSource = LineSizesBuilder.Build(PrimaryElementID.ProcessMeter9295CustomBeta);

                // An item is matched by SystemValue rather than by reference, because the data
                // source was just rebuilt with new objects.
                foreach (LineSizeInfo item in std_GroupType20.cbNPS.Items)
                {
                    if (item.SystemValue == SystemState.Instance.PrimaryElement.SelectedLineSize.SystemValue)
                    {
                        std_GroupType20.cbNPS.SelectedIndex = std_GroupType20.cbNPS.Items.IndexOf(item);
                        break;
                    }
                }
            }

            // A missing schedule only clears the selection; the schedule combo keeps its current
            // data source.
            if (SystemState.Instance.PrimaryElement.PipeSchedule == null)
            {
                std_GroupType20.cbPS.SelectedIndex = -1;
            }
            else
            {
                cbPS.DataSource = ScheduleBuilder.Build(
                PrimaryElementID.ProcessMeter9295CustomBeta, SystemState.Instance.PrimaryElement.PipeSchedule.NominalLineSize);

                std_GroupType20.cbPS.DisplayMember = "Text";
                // The schedule ValueMember is set to UserMeterTube here and in PipeSizeChanged,
                // but to MeterSchedule in the load handler.
                std_GroupType20.cbPS.ValueMember = "UserMeterTube";

                foreach (ScheduleMeterInfo item in std_GroupType20.cbPS.Items)
                {
                    if (item.MeterSchedule == SystemState.Instance.PrimaryElement.PipeSchedule.MeterSchedule)
                    {
                        std_GroupType20.cbPS.SelectedIndex = std_GroupType20.cbPS.Items.IndexOf(item);
                        break;
                    }
                }
            }


            // Materials are restored by their stored names, not by index.
            this.std_GroupType5.cbMTMatl.SelectedItem = page.Owner.State.PrimaryElement.TubeMaterialName;
            this.std_GroupType7.cbOrificeMatl.SelectedItem = page.Owner.State.PrimaryElement.OrificeMaterialName;
            // The orifice material stays disabled after every refresh, so it only follows the tube
            // material through MeterTubeMaterialChanged.
            this.std_GroupType7.cbOrificeMatl.Enabled = false;

            // A selected schedule fixes the diameter, so the field is locked and refilled from the
            // schedule.
            if (std_GroupType20.cbPS.SelectedValue != null)
            {
                std_GroupType3.tbMTDiameter.Enabled = false;
                std_GroupType3.tbMTDiameter.Text = (std_GroupType20.cbPS.SelectedItem as ScheduleMeterInfo).UserMeterTube.ToString();
            }
            // Clearing uiIgnore before ManageState matters, because ManageState may trigger
            // handlers that must respond again.
            this.uiIgnore = false;
            ManageState();
        }

        protected override void OrificeMaterialChanged(object senderComBox, EventArgs e)
        {
            // Tube and orifice materials are kept at the same index in both combos. That assumes
            // both lists hold the same items in the same order. Only a focused, user-driven change
            // propagates, which stops the two handlers from bouncing between each other.
            if ((std_GroupType7.cbOrificeMatl.SelectedIndex >= 0) && ((ComboBox)senderComBox).Focused && !uiIgnore)
            {
                if (cbOrificeMatl.SelectedIndex != cbMTMatl.SelectedIndex)
                {
                    // Setting the other combo's index from code fires its change handler, but that
                    // handler returns at once because the other combo is not focused.
                    cbMTMatl.SelectedIndex = cbOrificeMatl.SelectedIndex;
                    page.Owner.State.PrimaryElement.TubeMaterialName =
                        (string)std_GroupType5.cbMTMatl.SelectedItem;
                }
                // The base handler runs whenever the guard passes, even when the two indexes
                // already matched.
                base.OrificeMaterialChanged(senderComBox, e);
            }
        }

        /// <summary>
        /// Mirror of OrificeMaterialChanged: a user change to the tube material copies its index
        /// and name to the orifice material, then calls the base handler.
        /// </summary>
        protected override void MeterTubeMaterialChanged(object senderComBox, EventArgs e)
        {
            if ((std_GroupType5.cbMTMatl.SelectedIndex >= 0) && ((ComboBox)senderComBox).Focused && !uiIgnore)
            {
                if (cbOrificeMatl.SelectedIndex != cbMTMatl.SelectedIndex)
                {
                    cbOrificeMatl.SelectedIndex = cbMTMatl.SelectedIndex;
                    page.Owner.State.PrimaryElement.OrificeMaterialName =
                        (string)std_GroupType7.cbOrificeMatl.SelectedItem;
                }
                base.MeterTubeMaterialChanged(senderComBox, e);
            }
        }

        /// <summary>
        /// Handles a user-driven line size change by resetting everything that depended on the old
        /// size. It then marks the application incomplete and calls ManageState.
        /// </summary>
        protected override void PipeSizeChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Focused && !uiIgnore)
            {
                // A line size whose XMLEnumeration is non-zero has schedules: the schedule list is
                // rebuilt and everything derived from the old size is cleared. An XMLEnumeration
                // of zero instead disables schedules and lets the diameter be typed directly.
                if (((LineSizeInfo)std_GroupType20.cbNPS.SelectedItem).XMLEnumeration != default(int))
                {

                    // The selected value is the line size's XMLEnumeration, used here as the
                    // nominal size key for the schedule list.
                    std_GroupType20.cbPS.DataSource = ScheduleBuilder.Build(
                    PrimaryElementID.ProcessMeter9295CustomBeta, (int)((ComboBox)sender).SelectedValue);

                    std_GroupType20.cbPS.DisplayMember = "Text";
                    std_GroupType20.cbPS.ValueMember = "UserMeterTube";
                    std_GroupType20.cbPS.TabStop = true;
                    std_GroupType20.cbPS.Enabled = true;
                    // No schedule is preselected, so the diameter stays empty until the user picks
                    // one and PipeScheduleChanged fills it.
                    std_GroupType20.cbPS.SelectedIndex = -1;
                    std_GroupType3.tbMTDiameter.Text = string.Empty;
                    std_GroupType3.tbMTDiameter.ErrorText = string.Empty;
                    this.tbEquivalentOrificeBore.Text = string.Empty;
                    this.tbEquivalentOrificeBore.ErrorText = string.Empty;

                    SystemState.Instance.PrimaryElement.SelectedLineSize = (LineSizeInfo)std_GroupType20.cbNPS.SelectedItem;
                    // A new line size resets the calibration factor to 1 along with the diameters
                    // and the schedule.
                    SystemState.Instance.PrimaryElement.CalibrationFactor = 1;
                    SystemState.Instance.PrimaryElement.NullableUserOrificeDiameter = null;
                    SystemState.Instance.PrimaryElement.NullableUserTubeDiameter = null;
                    SystemState.Instance.PrimaryElement.PipeSchedule = null;
                }
                else
                {
                    // This branch has no schedule list. The diameter field is enabled for manual
                    // entry instead, and the calibration factor is not reset.
                    std_GroupType20.cbPS.Enabled = false;
                    std_GroupType20.cbPS.DataSource = null;

                    std_GroupType3.tbMTDiameter.Enabled = true;
                    std_GroupType3.tbMTDiameter.Text = string.Empty;
                    std_GroupType3.tbMTDiameter.ErrorText = string.Empty;
                    this.tbEquivalentOrificeBore.Text = string.Empty;
                    this.tbEquivalentOrificeBore.ErrorText = string.Empty;
                    SystemState.Instance.PrimaryElement.SelectedLineSize = (LineSizeInfo)std_GroupType20.cbNPS.SelectedItem;
                    SystemState.Instance.PrimaryElement.PipeSchedule = null;
                    SystemState.Instance.PrimaryElement.NullableUserOrificeDiameter = null;
                    SystemState.Instance.PrimaryElement.NullableUserTubeDiameter = null;
                }
                // Any line size change leaves the page incomplete until it is validated again.
                SystemState.Instance.AppState.SetToIncomplete();
                ManageState();
            }
        }

        /// <summary>
        /// Tab order runs line size, schedule, diameter, tube material, equivalent bore and then
        /// calibration factor. Disabled controls are skipped by the standard tab navigation.
        /// </summary>
        private void SetTabIndex()
        {
            this.cbNPS.TabIndex = 1;
            this.cbPS.TabIndex = 2;
            this.tbMTDiameter.TabStop = true;
            this.tbMTDiameter.TabIndex = 3;
            this.cbMTMatl.TabIndex = 4;
            this.tbEquivalentOrificeBore.TabIndex = 5;
            this.tbCalibrationFactor.TabIndex = 6;
        }

        private bool ValidateBeta()
        {
            // Beta is the orifice bore divided by the tube diameter, both in system units. A 2.0
            // bore in a 4.0 tube gives 0.5. If the tube diameter is zero, the double division
            // yields infinity or NaN rather than throwing.
            double beta = SystemState.Instance.PrimaryElement.SystemOrificeDiameter / SystemState.Instance.PrimaryElement.SystemTubeDiameter;

            // Operator precedence groups this as beta < 0.005 OR (beta above 0.828 AND beta < 1).
            // Values of 1 or more fall through to the separate message below, so a beta of 0.9
            // gets the range message and a beta of 1.2 gets the second one.
            if (beta < 0.005 || !Calculator.LessOrEqualD(beta, 0.828) && beta < 1)
            {
                // Formatting with the invariant culture always shows beta with a period as the
                // decimal separator, whatever the user's culture.
                string message =
                    string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage24, beta, "0.005", "0.828");
                // Each message box is owned by the page's owner form, and each failure returns at
                // once, so only one beta message is shown per call.
                MessageBox.Show(page.Owner, message, Properties.Resources.ProgramName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            if (beta >= 1)
            {
                string message =
                    string.Format(CultureInfo.InvariantCulture, Properties.Resources.ErrMessage26, beta);
                MessageBox.Show(page.Owner, message, Properties.Resources.ProgramName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only if both the calibration factor check and the beta check pass.
        /// </summary>
        public override bool ValidateBlock()
        {
            // Starts true so that each &= can only turn it false.
            bool blockComplete = true;

            // The &= operator does not short-circuit, so beta is always checked and its message
            // shown even when the calibration factor fails.
            blockComplete &= ValidateCalibrationFactor(std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
            blockComplete &= this.ValidateBeta();

            return blockComplete;
        }

        /// <summary>
        /// Runs the base reset first, then applies this block's defaults under uiIgnore, so that
        /// setting the combos and text does not trigger the change handlers.
        /// </summary>
        public override void ResetBlock()
        {
            base.ResetBlock();
            this.uiIgnore = true;
            // Reset chooses the material by its display text. If the text is not found, FindString
            // returns -1 and no selection is made.
            this.std_GroupType5.cbMTMatl.SelectedIndex = this.std_GroupType5.cbMTMatl.FindString("316 Stainless Steel");
            this.std_GroupType7.cbOrificeMatl.SelectedIndex = this.std_GroupType7.cbOrificeMatl.FindString("316 Stainless Steel");

            // If FindString found nothing, SelectedItem is null and the cast stores null as the
            // material name.
            page.Owner.State.PrimaryElement.TubeMaterialName =
                        (string)std_GroupType5.cbMTMatl.SelectedItem;
            page.Owner.State.PrimaryElement.OrificeMaterialName =
                        (string)std_GroupType7.cbOrificeMatl.SelectedItem;
            // Reset leaves the calibration factor at 1 and clears the bore, schedule, line size
            // and standard beta. uiIgnore is on so that none of these writes fires the change
            // handlers.
            SystemState.Instance.PrimaryElement.NullableCalibrationFactor = 1;
            SystemState.Instance.PrimaryElement.NullableUserOrificeDiameter = null;
            SystemState.Instance.PrimaryElement.PipeSchedule = null;
            SystemState.Instance.PrimaryElement.SelectedLineSize = null;
            SystemState.Instance.PrimaryElement.StandardBeta = null;

            // The orifice material and meter tube diameter are disabled again, matching their
            // state after the load handler until the user chooses a line size.
            this.std_GroupType7.cbOrificeMatl.Enabled = false;
            this.tbEquivalentOrificeBore.Text = string.Empty;

            this.std_GroupType3.tbMTDiameter.Text = string.Empty;
            this.std_GroupType3.tbMTDiameter.Enabled = false;
            this.uiIgnore = false;
        }

        /// <summary>
        /// Try to manage state when the user starts typing.
        /// </summary>
        private void TextEdit_TextChanged(object sender, EventArgs e)
        {
            // The as cast yields null for any sender that is not a TextEdit, and the null check
            // below then skips it.
            TextEdit te = sender as TextEdit;
            // IsEditorActive limits this to user typing. Text set from code, for example during
            // UpdatePresentation or ResetBlock, does not mark the application incomplete.
            if (te != null && te.IsEditorActive)
            {
                SystemState.Instance.AppState.SetToIncomplete();
                // Restores validation that the error paths switched off, so the corrected text is
                // checked when focus leaves.
                te.CausesValidation = true;
                // Each keystroke asks for a state update through RequestManageState rather than
                // calling ManageState directly.
                this.RequestManageState();
            }
        }

        /// <summary>
        /// Takes the page's next-page flag by reference and adjusts it in place, besides switching
        /// the calibration factor editor on or off.
        /// </summary>
        protected override void CalibrationFactorOrKValueBehaviour(ref bool nextPageState)
        {
            //Must select PS or Meter Schedule to populate the Calibration Factor field. 
            if (this.std_GroupType20 != null)
            {
                // The calibration factor is only editable once both the meter tube diameter and
                // the equivalent bore hold values without errors. Clearing either one disables it
                // again.
                if (tbEquivalentOrificeBore.ErrorText.Length == 0
                    && tbEquivalentOrificeBore.Text.Length > 0
                    && this.tbMTDiameter.ErrorText.Length == 0
                    && this.tbMTDiameter.Text.Length > 0)
                {
                    // Both texts must be non-empty and free of errors. For example, a diameter of
                    // 4.0 with an empty bore keeps the factor disabled.
                    this.std_GroupType9.tbCalibrationFactor.Enabled = true;
                }
                else
                {
                    this.std_GroupType9.tbCalibrationFactor.Enabled = false;
                }
                // Moving to the next page also requires a filled, error-free and enabled
                // calibration factor. This check only ever narrows an already true state; it never
                // sets it to true.
                if (nextPageState)
                {
                    nextPageState = nextPageState && (this.std_GroupType9.tbCalibrationFactor.ErrorText.Length == 0
                        && this.std_GroupType9.tbCalibrationFactor.Text.Length > 0
                        && this.std_GroupType9.tbCalibrationFactor.Enabled);
                }
            }
        }

        /// <summary>
        /// This intentionally overrides the base handler with no action.
        /// </summary>
        protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
        {
        }
    }
}
