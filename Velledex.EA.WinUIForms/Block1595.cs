/*
 * Builds and drives the sizing panel for one primary-element type: a 2x2 grid of group boxes for
 * pipe, meter tube, calibration factor, line size, beta and material, with any group whose layout
 * is empty hidden. On load the line size combo is bound to a fixed list and the beta combo gets a
 * base set of values, which UpdateBigBeta then extends or trims. Line size and beta changes write
 * 1-based indices and names into the shared primary element state and recompute the orifice
 * diameter once both combos have a selection.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Velledex.EA.Entities;
using Velledex.EA.Utils;
using Velledex.EA.WinUIControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
	public class Block1595 : BlockBase
	{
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
		private Label lblCalibrationFactor;
		private EATextEdit tbCalibrationFactor;
		private Label lblElemSize;
		private ComboBox cbElemSize;
		private Label lblElemSizeUnit;
		private Label lblBeta;
		private ComboBox cbBeta;
		private Label lblOrificeMatl;
		private ComboBox cbOrificeMatl;

		/// <summary>
		/// Bound to cbElemSize on load, so combo index i is the (i+1)th entry; it stays empty until
		/// then.
		/// </summary>
		private BindingList<LineSizeInfo> lineSizes = new BindingList<LineSizeInfo>();

		/// <summary>
		/// Keeps the beta list in step with the element and line size, starting from the 0.20 to
		/// 0.40 values added on load. For the element with Category 3, Type 2 and Id 3, everything
		/// from 0.45 on is removed. For any other element, 0.45 to 0.60 are ensured, and 0.65 and
		/// 0.70 follow unless line size index 0 is selected: with index 0 the list ends at 0.60 (9
		/// items), otherwise at 0.70 (11 items).
		/// </summary>
		public void UpdateBigBeta()
		{
			// The "f" format gives the same strings as the load handler, so FindString and Remove
			// match them.
			var str = string.Format("{0:f}", 0.45);
			if (page.Owner.State.PrimaryElement.Category != 3 || page.Owner.State.PrimaryElement.Type != 2 ||
				page.Owner.State.PrimaryElement.Id != 3)
			{
				var str1 = string.Format("{0:f}", 0.65);
				var str2 = string.Format("{0:f}", 0.7);
				if (
					std_GroupType6.cbBeta.FindString(str) ==
					-1)
				{
					std_GroupType6.cbBeta.Items.Add(str);
					std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.5));
					std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.55));
					std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.6));
					std_GroupType6.cbBeta.Items.Add(str1);
					std_GroupType6.cbBeta.Items.Add(str2);
				}

				if (std_GroupType6.cbElemSize.SelectedIndex == 0)
				{
					std_GroupType6.cbBeta.Items.Remove(str2);
					std_GroupType6.cbBeta.Items.Remove(str1);
				}
				else
				{
					if (
						std_GroupType6.cbBeta.FindString(str1) ==
						-1)
						std_GroupType6.cbBeta.Items.AddRange(new string[]
							{str1, str2});
				}
			}
			else
			{
				var index = std_GroupType6.cbBeta.FindString(str);
				if (index != -1)
				{
					// RemoveAt shifts later items down, so removing at one index deletes 0.45 and
					// everything after it.
					while (index < std_GroupType6.cbBeta.Items.Count)
					{
						std_GroupType6.cbBeta.Items.RemoveAt(index);
					}
				}
			}
		}

		public Block1595(PrimaryElementPageCtrl owner) : base(owner)
		{
			InitializeComponent();

			// As built, layout4 gets no controls, so group4 starts hidden until
			// SetGroupBox4Visibility shows it.
			if (layout1.Controls.Count == 0)
			{ group1.Visible = false; }
			if (layout2.Controls.Count == 0)
			{ group2.Visible = false; }
			if (layout3.Controls.Count == 0)
			{ group3.Visible = false; }
			if (layout4.Controls.Count == 0)
			{ group4.Visible = false; }

			Load += OnLoad;
			ManualCtor();
		}

		public void SetGroupBox4Visibility(bool visible)
		{
			group4.Visible = visible;
		}

		private void ManualCtor()
		{
			this.Load += new EventHandler(Block1195Load);
			tbCalibrationFactor.TextChanged += CalibrationFactor_TextChanged;
		}

		/// <summary>
		/// Needs the GroupType wrappers made in InitializeComponent. The base beta list is filled
		/// before UpdateBigBeta adjusts it, and the handlers are attached last, so binding and list
		/// setup cause no state writes.
		/// </summary>
		private void Block1195Load(object sender, EventArgs e)
		{
			lineSizes.Add(new LineSizeInfo(2, 50));
			lineSizes.Add(new LineSizeInfo(3, 80));
			lineSizes.Add(new LineSizeInfo(4, 100));
			lineSizes.Add(new LineSizeInfo(6, 150));
			lineSizes.Add(new LineSizeInfo(8, 200));
			lineSizes.Add(new LineSizeInfo(10, 250));
			lineSizes.Add(new LineSizeInfo(12, 300));
			lineSizes.Add(new LineSizeInfo(14, 350));
			lineSizes.Add(new LineSizeInfo(16, 400));
			lineSizes.Add(new LineSizeInfo(18, 450));
			lineSizes.Add(new LineSizeInfo(20, 500));
			lineSizes.Add(new LineSizeInfo(24, 600));
			std_GroupType6.cbBeta.Items.Clear();
			std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.2));
			std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.25));
			std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.3));
			std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.35));
			std_GroupType6.cbBeta.Items.Add(string.Format("{0:f}", 0.4));
			std_GroupType6.cbElemSize.DataSource = lineSizes;
			std_GroupType6.cbElemSize.DisplayMember = "Text";
			UpdateBigBeta();
			std_GroupType9.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";

			SetTabIndex();

			std_GroupType6.cbElemSize.SelectedIndexChanged += OnCbElemSizeOnSelectedIndexChanged;
			std_GroupType6.cbBeta.SelectedIndexChanged += (a, b) =>
			{
				// Index 2 ("0.30") is stored as 3; with no selection, -1 becomes 0 and the
				// diameter is not recomputed.
				page.Owner.State.PrimaryElement.NominalBetaSize = std_GroupType6.cbBeta.SelectedIndex + 1;
				page.Owner.State.PrimaryElement.NominalBetaName = std_GroupType6.cbBeta.Text;
				if (std_GroupType6.cbBeta.SelectedIndex >= 0 &&
					std_GroupType6.cbElemSize.SelectedIndex >= 0)
				{
					page.Owner.State.PrimaryElement.SystemOrificeDiameter =
							page.Owner.State.PrimaryElement.CalculateOrificeBoreDiameter1595(
									page.Owner.State.PrimaryElement.OrificeLineSize,
									page.Owner.State.PrimaryElement.NominalBetaSize);
				}

				UpdateBigBeta();
			};
		}

		private void OnCbElemSizeOnSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox ComboBox1 = sender as ComboBox
				;
			// Only a focused combo acts, so selection changes from binding or code leave the state
			// alone.
			if (ComboBox1.Focused)
			{
				page.Owner.State.PrimaryElement.OrificeLineSize = std_GroupType6.cbElemSize.SelectedIndex + 1;
				page.Owner.State.PrimaryElement.LineSizeName = std_GroupType6.cbElemSize.Text;
				if (std_GroupType6.cbBeta.SelectedIndex >= 0 &&
					std_GroupType6.cbElemSize.SelectedIndex >= 0)
				{
					page.Owner.State.PrimaryElement.SystemOrificeDiameter =
							page.Owner.State.PrimaryElement.CalculateOrificeBoreDiameter1595(
									page.Owner.State.PrimaryElement.OrificeLineSize,
									page.Owner.State.PrimaryElement.NominalBetaSize);
				}

				UpdateBigBeta();
			}
		}

		/// <summary>
		/// TabIndex orders siblings within one container, so these numbers set the order inside
		/// each layout.
		/// </summary>
		private void SetTabIndex()
		{
			group0.TabIndex = 0;
			group0.TabStop = false;
			group3.TabIndex = 0;
			group3.TabStop = false;
			group4.TabIndex = 0;
			group4.TabStop = false;

			cbNPS.TabIndex = 1;
			cbPS.TabIndex = 2;
			tbMTDiameter.TabIndex = 3;
			tbMTTemp.TabIndex = 4;
			cbMTMatl.TabIndex = 5;
			cbElemSize.TabIndex = 6;
			cbBeta.TabIndex = 7;
			cbOrificeMatl.TabIndex = 8;
			tbCalibrationFactor.TabIndex = 9;
		}

		internal override void ValidateFields()
		{
			base.ValidateFields();

			ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
			ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Properties.Resources.LblMeterTubeTemperature, false);
			ValidateCalibrationFactor(std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
			ValidateBetaAndLineSize();
		}

		private void ValidateBetaAndLineSize()
		{
		}

		/// <summary>
		/// Clears the calibration factor through the SystemState singleton, not page.Owner.State.
		/// </summary>
		public override void ResetBlock()
		{
			base.ResetBlock();
			SystemState.Instance.PrimaryElement.NullableCalibrationFactor = null;
		}

		private void CalibrationFactor_TextChanged(object sender, EventArgs e)
		{
			TextEdit ctrl = sender as TextEdit;

			// IsEditorActive confines this to edits in the open editor, so text set by code does
			// not mark the state incomplete.
			if (ctrl != null && ctrl.IsEditorActive)
			{
				SystemState.Instance.AppState.SetToIncomplete();
				ctrl.CausesValidation = true;
				RequestManageState();
			}
		}

		protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Lays out group0 as a 2x2 grid (60/40 columns, equal rows) and wraps related controls in
		/// the std_GroupType objects the rest of the class uses.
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
			lblNPS = new Label();
			cbNPS = new ComboBox();
			lblPS = new Label();
			cbPS = new ComboBox();
			lblMTDiameter = new Label();
			tbMTDiameter = new EATextEdit();
			lblMTDiameterUnit = new Label();
			lblMTAt = new Label();
			tbMTTemp = new EATextEdit();
			lblMTTemp = new Label();
			lblMTMatl = new Label();
			cbMTMatl = new ComboBox();
			lblBest = new Label();
			lblCalibrationFactor = new Label();
			tbCalibrationFactor = new EATextEdit();
			lblElemSize = new Label();
			cbElemSize = new ComboBox();
			lblBeta = new Label();
			cbBeta = new ComboBox();
			lblElemSizeUnit = new Label();
			lblOrificeMatl = new Label();
			cbOrificeMatl = new ComboBox();

			group0.Controls.Add(layout0);
			group0.Dock = DockStyle.Fill;
			group0.Location = new Point(0, 0);
			group0.Name = "group0";
			group0.Size = new Size(804, 252);
			group0.TabStop = false;
			group0.Text = "Primary Element Sizing";

			layout0.ColumnCount = 2;
			layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
			layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
			layout0.Controls.Add(group1, 0, 0);
			layout0.Controls.Add(group3, 0, 1);
			layout0.Controls.Add(group2, 1, 0);
			layout0.Controls.Add(group4, 1, 1);
			layout0.Dock = DockStyle.Fill;
			layout0.Location = new Point(3, 17);
			layout0.Name = "layout0";
			layout0.RowCount = 2;
			layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			layout0.Size = new Size(798, 232);

			group1.Controls.Add(layout1);
			group1.Dock = DockStyle.Fill;
			group1.Location = new Point(3, 3);
			group1.Name = "group1";
			group1.Size = new Size(512, 110);
			group1.TabStop = false;

			group2.Controls.Add(layout2);
			group2.Dock = DockStyle.Fill;
			group2.Location = new Point(521, 3);
			group2.Name = "group2";
			group2.Size = new Size(274, 110);
			group2.TabStop = false;

			group3.Controls.Add(layout3);
			group3.Dock = DockStyle.Fill;
			group3.Location = new Point(3, 119);
			group3.Name = "group3";
			group3.Size = new Size(512, 110);
			group3.TabStop = false;

			group4.Controls.Add(layout4);
			group4.Dock = DockStyle.Fill;
			group4.Location = new Point(521, 119);
			group4.Name = "group4";
			group4.Size = new Size(274, 110);
			group4.TabStop = false;

			layout1.ColumnCount = 10;
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
			layout1.Dock = DockStyle.Fill;
			layout1.Location = new Point(3, 17);
			layout1.Name = "layout1";
			layout1.RowCount = 3;
			layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout1.Size = new Size(506, 90);

			layout2.ColumnCount = 5;
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout2.Dock = DockStyle.Fill;
			layout2.Location = new Point(3, 17);
			layout2.Name = "layout2";
			layout2.RowCount = 3;
			layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout2.Size = new Size(506, 90);

			layout3.ColumnCount = 10;
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
			layout3.Dock = DockStyle.Fill;
			layout3.Location = new Point(3, 17);
			layout3.Name = "layout3";
			layout3.RowCount = 3;
			layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout3.Size = new Size(506, 90);

			layout4.ColumnCount = 5;
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout4.Dock = DockStyle.Fill;
			layout4.Location = new Point(3, 17);
			layout4.Name = "layout4";
			layout4.RowCount = 3;
			layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout4.Size = new Size(506, 90);

			Appearance.BackColor = Color.Transparent;
			Appearance.Options.UseBackColor = true;
			AutoScaleMode = AutoScaleMode.Inherit;
			Controls.Add(group0);
			LookAndFeel.Style = LookAndFeelStyle.Flat;
			LookAndFeel.UseDefaultLookAndFeel = false;
			Name = "DefaultBlock";
			Size = new Size(804, 252);

			lblNPS.Anchor = AnchorStyles.Right;
			lblNPS.AutoSize = true;
			lblNPS.ForeColor = Color.Black;
			lblNPS.Name = "lblNPS";
			lblNPS.Text = "Nominal pipe size:";
			layout1.Controls.Add(lblNPS, 0, 0);
			layout1.SetColumnSpan(lblNPS, 2);

			cbNPS.AccessibleName = "pe_pzNomPipeSize_1595";
			cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
			cbNPS.FormattingEnabled = true;
			cbNPS.Name = "cbNPS";
			cbNPS.SelectedIndex = -1;
			layout1.Controls.Add(cbNPS, 2, 0);
			layout1.SetColumnSpan(cbNPS, 2);

			lblPS.Anchor = AnchorStyles.Right;
			lblPS.AutoSize = true;
			lblPS.ForeColor = Color.Black;
			lblPS.Name = "lblPS";
			lblPS.Text = "Pipe schedule:";
			layout1.Controls.Add(lblPS, 4, 0);
			layout1.SetColumnSpan(lblPS, 2);

			cbPS.AccessibleName = "pe_pzPipeSchedule_1595";
			cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
			cbPS.FormattingEnabled = true;
			cbPS.Name = "cbPS";
			cbPS.SelectedIndex = -1;
			layout1.Controls.Add(cbPS, 6, 0);
			layout1.SetColumnSpan(cbPS, 2);

			std_GroupType1 = new GroupType1(lblNPS, cbNPS, lblPS, cbPS);

			lblMTDiameter.Anchor = AnchorStyles.Right;
			lblMTDiameter.AutoSize = true;
			lblMTDiameter.ForeColor = Color.Black;
			lblMTDiameter.Name = "lblMTDiameter";
			lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
			lblMTDiameter.TextAlign = ContentAlignment.MiddleRight;
			layout1.Controls.Add(lblMTDiameter, 0, 1);
			layout1.SetColumnSpan(lblMTDiameter, 2);

			tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_1595";
			tbMTDiameter.Name = "tbMTDiameter";
			tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
			tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			tbMTDiameter.Properties.EditFormat.FormatString = "";
			tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			tbMTDiameter.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
			tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			tbMTDiameter.EnterMoveNextControl = true;
			layout1.Controls.Add(tbMTDiameter, 2, 1);
			layout1.SetColumnSpan(tbMTDiameter, 2);

			lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_1595";
			lblMTDiameterUnit.Anchor = AnchorStyles.Left;
			lblMTDiameterUnit.AutoSize = true;
			lblMTDiameterUnit.ForeColor = Color.Black;
			lblMTDiameterUnit.Name = "lblMTDiameterUnit";
			lblMTDiameterUnit.Text = "UOM";
			lblMTDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
			layout1.Controls.Add(lblMTDiameterUnit, 4, 1);
			layout1.SetColumnSpan(lblMTDiameterUnit, 1);

			lblMTAt.Anchor = AnchorStyles.Right;
			lblMTAt.AutoSize = true;
			lblMTAt.ForeColor = Color.Black;
			lblMTAt.Name = "lblMTAt";
			lblMTAt.Text = "at";
			lblMTAt.TextAlign = ContentAlignment.MiddleRight;
			layout1.Controls.Add(lblMTAt, 5, 1);
			layout1.SetColumnSpan(lblMTAt, 1);

			tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_1595";
			tbMTTemp.Name = "tbMTTemp";
			tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
			tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			tbMTTemp.Properties.EditFormat.FormatString = "";
			tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			tbMTTemp.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
			tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			tbMTTemp.EnterMoveNextControl = true;
			lblMTTemp.TextAlign = ContentAlignment.MiddleLeft;
			layout1.Controls.Add(tbMTTemp, 6, 1);
			layout1.SetColumnSpan(tbMTTemp, 2);

			lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_1595";
			lblMTTemp.Anchor = AnchorStyles.Left;
			lblMTTemp.AutoSize = true;
			lblMTTemp.ForeColor = Color.Black;
			lblMTTemp.Name = "lblMTTemp";
			lblMTTemp.Text = "UOM";
			layout1.Controls.Add(lblMTTemp, 8, 1);
			layout1.SetColumnSpan(lblMTTemp, 1);

			std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);

			lblMTMatl.Anchor = AnchorStyles.Right;
			lblMTMatl.AutoSize = true;
			lblMTMatl.Name = "lblMTMatl";
			lblMTMatl.Text = "Meter tube material:";
			lblMTMatl.TextAlign = ContentAlignment.MiddleRight;
			layout1.Controls.Add(lblMTMatl, 0, 2);
			layout1.SetColumnSpan(lblMTMatl, 2);

			cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_1595";
			cbMTMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMTMatl.FormattingEnabled = true;
			cbMTMatl.Name = "cbMTMatl";
			layout1.Controls.Add(cbMTMatl, 2, 2);
			layout1.SetColumnSpan(cbMTMatl, 3);

			lblBest.Anchor = AnchorStyles.Right;
			lblBest.AutoSize = false;
			lblBest.Dock = DockStyle.Fill;
			lblBest.Name = "lblBest";
			lblBest.Text = "For best results enter actual pipe/meter tube ID";
			layout1.Controls.Add(lblBest, 6, 2);
			layout1.SetColumnSpan(lblBest, 4);

			std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);

			lblCalibrationFactor.Anchor = AnchorStyles.Right;
			lblCalibrationFactor.AutoSize = true;
			lblCalibrationFactor.Name = "lblCalibrationFactor";
			lblCalibrationFactor.Text = "Calibration Factor:";
			lblCalibrationFactor.TextAlign = ContentAlignment.MiddleRight;
			layout2.Controls.Add(lblCalibrationFactor, 0, 0);
			layout2.SetColumnSpan(lblCalibrationFactor, 2);

			tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_1595";
			tbCalibrationFactor.Name = "tbCalibrationFactor";
			tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
			tbCalibrationFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			tbCalibrationFactor.Properties.EditFormat.FormatString = "";
			tbCalibrationFactor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			tbCalibrationFactor.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
			tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			tbCalibrationFactor.EnterMoveNextControl = true;
			layout2.Controls.Add(tbCalibrationFactor, 2, 0);
			layout2.SetColumnSpan(tbCalibrationFactor, 2);

			std_GroupType9 = new GroupType9(lblCalibrationFactor, tbCalibrationFactor);

			lblElemSize.Anchor = AnchorStyles.Right;
			lblElemSize.AutoSize = true;
			lblElemSize.ForeColor = Color.Black;
			lblElemSize.Name = "lblElemSize";
			lblElemSize.Text = "Line Size:";
			layout3.Controls.Add(lblElemSize, 0, 0);
			layout3.SetColumnSpan(lblElemSize, 2);

			cbElemSize.AccessibleName = "pe_pzSize_1595";
			cbElemSize.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			cbElemSize.DropDownStyle = ComboBoxStyle.DropDownList;
			cbElemSize.FormattingEnabled = true;
			cbElemSize.Name = "cbElemSize";
			layout3.Controls.Add(cbElemSize, 2, 0);
			layout3.SetColumnSpan(cbElemSize, 2);

			lblElemSizeUnit.Anchor = AnchorStyles.Left;
			lblElemSizeUnit.AutoSize = true;
			lblElemSizeUnit.ForeColor = Color.Black;
			lblElemSizeUnit.Name = "lblElemSizeUnit";
			lblElemSizeUnit.Text = "UOM";
			lblElemSizeUnit.TextAlign = ContentAlignment.MiddleLeft;
			layout3.Controls.Add(lblElemSizeUnit, 4, 0);
			layout3.SetColumnSpan(lblElemSizeUnit, 1);

			lblBeta.Anchor = AnchorStyles.Right;
			lblBeta.AutoSize = true;
			lblBeta.ForeColor = Color.Black;
			lblBeta.Name = "lblBeta";
			lblBeta.Text = "Beta:";
			layout3.Controls.Add(lblBeta, 5, 0);
			layout3.SetColumnSpan(lblBeta, 1);

			cbBeta.AccessibleName = "pe_pzBeta_1595";
			cbBeta.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			cbBeta.DropDownStyle = ComboBoxStyle.DropDownList;
			cbBeta.FormattingEnabled = true;
			cbBeta.Name = "cbBeta";
			layout3.Controls.Add(cbBeta, 6, 0);
			layout3.SetColumnSpan(cbBeta, 2);

			std_GroupType6 = new GroupType6(lblElemSize, cbElemSize, lblElemSizeUnit, lblBeta, cbBeta);

			lblOrificeMatl.Anchor = AnchorStyles.Right;
			lblOrificeMatl.AutoSize = true;
			lblOrificeMatl.ForeColor = Color.Black;
			lblOrificeMatl.Name = "lblOrificeMatl";
			lblOrificeMatl.Text = "Material:";
			lblOrificeMatl.TextAlign = ContentAlignment.MiddleRight;
			layout3.Controls.Add(lblOrificeMatl, 0, 1);
			layout3.SetColumnSpan(lblOrificeMatl, 2);

			cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_1595";
			cbOrificeMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
			cbOrificeMatl.FormattingEnabled = true;
			cbOrificeMatl.Name = "cbOrificeMatl";
			layout3.Controls.Add(cbOrificeMatl, 2, 1);
			layout3.SetColumnSpan(cbOrificeMatl, 3);

			std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);
		}
	}
}
