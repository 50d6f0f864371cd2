/*
 * Builds a WinForms/DevExpress input block for primary element sizing with a constant discharge
 * coefficient, and routes its values and rules through an OrificeCdPresenter. The constructor
 * builds the controls in code, hides group boxes whose layouts stayed empty, hooks Load and
 * creates and initializes the presenter. On Load, the calibration factor box is rebound to
 * page.PEBS, the change handlers are attached and the tab order is set. ResetBlock and
 * UpdatePresentation refresh the presenter and then copy its orifice label text and pipe material
 * visibility onto the controls. The validation overrides take their limits and names from the
 * presenter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.FlowPages;

namespace Velledex.EA.WinUIForms
{
	public class BlockConstantCd : BlockBase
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
		private Label lblOrificeDiameter;
		private EATextEdit tbOrificeDiameter;
		private Label lblOrificeDiameterUnit;
		private Label lblOrificeAt;
		private EATextEdit tbOrificeTemp;
		private Label lblOrificeTemp;
		private Label lblOrificeMatl;
		private ComboBox cbOrificeMatl;
		private Label lblCalibrationFactor;
		private EATextEdit tbCalibrationFactor;

		/// <summary>
		/// Created in ManualCtor and used by every refresh and validation method below, so it is
		/// non-null once the constructor returns.
		/// </summary>
		Velledex.EA.WinUIForms.FlowPages.PEBlocks.OrificeCdPresenter presenter;

		#region Windows Form Designer generated code
		/// <summary>
		/// group0 fills the block and holds layout0, a 2x2 grid: group1 and group3 sit in the left
		/// 60% column, group2 and group4 in the right 40%. No control is added to layout2, so the
		/// constructor hides group2.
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
			this.lblOrificeDiameter = new Label();
			this.tbOrificeDiameter = new EATextEdit();
			this.lblOrificeDiameterUnit = new Label();
			this.lblOrificeAt = new Label();
			this.tbOrificeTemp = new EATextEdit();
			this.lblOrificeTemp = new Label();
			this.lblOrificeMatl = new Label();
			this.cbOrificeMatl = new ComboBox();
			this.lblCalibrationFactor = new Label();
			this.tbCalibrationFactor = new EATextEdit();

			// group0
			this.group0.Controls.Add(this.layout0);
			this.group0.Dock = DockStyle.Fill;
			this.group0.Location = new Point(0, 0);
			this.group0.Name = "group0";
			this.group0.Size = new Size(804, 252);
			this.group0.TabStop = false;
			this.group0.Text = "Primary Element Sizing";

			// layout0
			this.layout0.ColumnCount = 2;
			this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60f));
			this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
			this.layout0.Controls.Add(this.group1, 0, 0);
			this.layout0.Controls.Add(this.group3, 0, 1);
			this.layout0.Controls.Add(this.group2, 1, 0);
			this.layout0.Controls.Add(this.group4, 1, 1);
			this.layout0.Dock = DockStyle.Fill;
			this.layout0.Location = new Point(3, 17);
			this.layout0.Name = "layout0";
			this.layout0.RowCount = 2;
			this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.layout0.Size = new Size(798, 232);

			// group1..group4
			SetupGroup(this.group1, this.layout1, "group1", new Point(3, 3), new Size(512, 110));
			SetupGroup(this.group2, this.layout2, "group2", new Point(521, 3), new Size(274, 110));
			SetupGroup(this.group3, this.layout3, "group3", new Point(3, 119), new Size(512, 110));
			SetupGroup(this.group4, this.layout4, "group4", new Point(521, 119), new Size(274, 110));

			// layout1..layout4
			float[] wideColumns = { 15f, 10f, 10f, 10f, 10f, 10f, 10f, 10f, 10f, 5f };
			float[] narrowColumns = { 10f, 22.5f, 22.5f, 22.5f, 22.5f };
			SetupLayout(this.layout1, "layout1", wideColumns);
			SetupLayout(this.layout2, "layout2", narrowColumns);
			SetupLayout(this.layout3, "layout3", wideColumns);
			SetupLayout(this.layout4, "layout4", narrowColumns);

			// BlockConstantCd
			this.Appearance.BackColor = Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.group0);
			this.LookAndFeel.Style = LookAndFeelStyle.Flat;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "DefaultBlock";
			this.Size = new Size(804, 252);

			// lblNPS
			this.lblNPS.Anchor = AnchorStyles.Right;
			this.lblNPS.AutoSize = true;
			this.lblNPS.ForeColor = Color.Black;
			this.lblNPS.Name = "lblNPS";
			this.lblNPS.Text = "Nominal pipe size:";
			AddToLayout(this.layout1, this.lblNPS, 0, 0, 2);

			// cbNPS
			this.cbNPS.AccessibleName = "pe_pzNomPipeSize_orf_const";
			this.cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbNPS.FormattingEnabled = true;
			this.cbNPS.Name = "cbNPS";
			this.cbNPS.SelectedIndex = -1;
			AddToLayout(this.layout1, this.cbNPS, 2, 0, 2);

			// lblPS
			this.lblPS.Anchor = AnchorStyles.Right;
			this.lblPS.AutoSize = true;
			this.lblPS.ForeColor = Color.Black;
			this.lblPS.Name = "lblPS";
			this.lblPS.Text = "Pipe schedule:";
			AddToLayout(this.layout1, this.lblPS, 4, 0, 2);

			// cbPS
			this.cbPS.AccessibleName = "pe_pzPipeSchedule_orf_const";
			this.cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPS.FormattingEnabled = true;
			this.cbPS.Name = "cbPS";
			this.cbPS.SelectedIndex = -1;
			AddToLayout(this.layout1, this.cbPS, 6, 0, 2);

			this.std_GroupType1 = new GroupType1(this.lblNPS, this.cbNPS, this.lblPS, this.cbPS);

			// lblMTDiameter
			this.lblMTDiameter.Anchor = AnchorStyles.Right;
			this.lblMTDiameter.AutoSize = true;
			this.lblMTDiameter.ForeColor = Color.Black;
			this.lblMTDiameter.Name = "lblMTDiameter";
			this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
			this.lblMTDiameter.TextAlign = ContentAlignment.MiddleRight;
			AddToLayout(this.layout1, this.lblMTDiameter, 0, 1, 2);

			// tbMTDiameter
			SetupNumericEdit(this.tbMTDiameter, "tbMTDiameter", "pe_pzMeterTubeDiam_orf_const", "F4");
			AddToLayout(this.layout1, this.tbMTDiameter, 2, 1, 2);

			// lblMTDiameterUnit
			this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_orf_const";
			this.lblMTDiameterUnit.Anchor = AnchorStyles.Left;
			this.lblMTDiameterUnit.AutoSize = true;
			this.lblMTDiameterUnit.ForeColor = Color.Black;
			this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
			this.lblMTDiameterUnit.Text = "UOM";
			this.lblMTDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
			AddToLayout(this.layout1, this.lblMTDiameterUnit, 4, 1, 1);

			// lblMTAt
			this.lblMTAt.Anchor = AnchorStyles.Right;
			this.lblMTAt.AutoSize = true;
			this.lblMTAt.ForeColor = Color.Black;
			this.lblMTAt.Name = "lblMTAt";
			this.lblMTAt.Text = "at";
			this.lblMTAt.TextAlign = ContentAlignment.MiddleRight;
			AddToLayout(this.layout1, this.lblMTAt, 5, 1, 1);

			// tbMTTemp
			SetupNumericEdit(this.tbMTTemp, "tbMTTemp", "pe_pzMeterTubeTemp_orf_const", "F2");
			AddToLayout(this.layout1, this.tbMTTemp, 6, 1, 2);

			// lblMTTemp
			this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_orf_const";
			this.lblMTTemp.Anchor = AnchorStyles.Left;
			this.lblMTTemp.AutoSize = true;
			this.lblMTTemp.ForeColor = Color.Black;
			this.lblMTTemp.Name = "lblMTTemp";
			this.lblMTTemp.Text = "UOM";
			this.lblMTTemp.TextAlign = ContentAlignment.MiddleLeft;
			AddToLayout(this.layout1, this.lblMTTemp, 8, 1, 1);

			this.std_GroupType3 = new GroupType3(this.lblMTDiameter, this.tbMTDiameter, this.lblMTDiameterUnit, this.lblMTAt, this.tbMTTemp, this.lblMTTemp);

			// lblMTMatl
			this.lblMTMatl.Anchor = AnchorStyles.Right;
			this.lblMTMatl.AutoSize = true;
			this.lblMTMatl.Name = "lblMTMatl";
			this.lblMTMatl.Text = "Meter tube material:";
			this.lblMTMatl.TextAlign = ContentAlignment.MiddleRight;
			AddToLayout(this.layout1, this.lblMTMatl, 0, 2, 2);

			// cbMTMatl
			this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_orf_const";
			this.cbMTMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbMTMatl.FormattingEnabled = true;
			this.cbMTMatl.Name = "cbMTMatl";
			AddToLayout(this.layout1, this.cbMTMatl, 2, 2, 3);

			// lblBest
			this.lblBest.Anchor = AnchorStyles.Right;
			this.lblBest.AutoSize = false;
			this.lblBest.Dock = DockStyle.Fill;
			this.lblBest.Name = "lblBest";
			this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
			AddToLayout(this.layout1, this.lblBest, 6, 2, 4);

			this.std_GroupType5 = new GroupType5(this.lblMTMatl, this.cbMTMatl, this.lblBest);

			// lblOrificeDiameter
			this.lblOrificeDiameter.Anchor = AnchorStyles.Right;
			this.lblOrificeDiameter.AutoSize = true;
			this.lblOrificeDiameter.Name = "lblOrificeDiameter";
			this.lblOrificeDiameter.Text = "Orifice diameter:";
			this.lblOrificeDiameter.TextAlign = ContentAlignment.MiddleRight;
			AddToLayout(this.layout3, this.lblOrificeDiameter, 0, 0, 2);

			// tbOrificeDiameter
			SetupNumericEdit(this.tbOrificeDiameter, "tbOrificeDiameter", "pe_pzOrfDiam_orf_const", "F4");
			AddToLayout(this.layout3, this.tbOrificeDiameter, 2, 0, 2);

			// lblOrificeDiameterUnit
			this.lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_orf_const";
			this.lblOrificeDiameterUnit.Anchor = AnchorStyles.Left;
			this.lblOrificeDiameterUnit.AutoSize = true;
			this.lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
			this.lblOrificeDiameterUnit.Text = "UOM";
			this.lblOrificeDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
			AddToLayout(this.layout3, this.lblOrificeDiameterUnit, 4, 0, 1);

			// lblOrificeAt
			this.lblOrificeAt.Anchor = AnchorStyles.Right;
			this.lblOrificeAt.AutoSize = true;
			this.lblOrificeAt.Name = "lblOrificeAt";
			this.lblOrificeAt.Text = "at";
			this.lblOrificeAt.TextAlign = ContentAlignment.MiddleRight;
			AddToLayout(this.layout3, this.lblOrificeAt, 5, 0, 1);

			// tbOrificeTemp
			SetupNumericEdit(this.tbOrificeTemp, "tbOrificeTemp", "pe_pzOrfTemp_orf_const", "F2");
			AddToLayout(this.layout3, this.tbOrificeTemp, 6, 0, 2);

			// lblOrificeTemp
			this.lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_orf_const";
			this.lblOrificeTemp.Anchor = AnchorStyles.Left;
			this.lblOrificeTemp.AutoSize = true;
			this.lblOrificeTemp.Name = "lblOrificeTemp";
			this.lblOrificeTemp.Text = "UOM";
			this.lblOrificeTemp.TextAlign = ContentAlignment.MiddleLeft;
			AddToLayout(this.layout3, this.lblOrificeTemp, 8, 0, 1);

			this.std_GroupType10 = new GroupType10(this.lblOrificeDiameter, this.tbOrificeDiameter, this.lblOrificeDiameterUnit, this.lblOrificeAt, this.tbOrificeTemp, this.lblOrificeTemp);

			// lblOrificeMatl
			this.lblOrificeMatl.Anchor = AnchorStyles.Right;
			this.lblOrificeMatl.AutoSize = true;
			this.lblOrificeMatl.ForeColor = Color.Black;
			this.lblOrificeMatl.Name = "lblOrificeMatl";
			this.lblOrificeMatl.Text = "Material:";
			this.lblOrificeMatl.TextAlign = ContentAlignment.MiddleRight;
			AddToLayout(this.layout3, this.lblOrificeMatl, 0, 1, 2);

			// cbOrificeMatl
			this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_orf_const";
			this.cbOrificeMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbOrificeMatl.FormattingEnabled = true;
			this.cbOrificeMatl.Name = "cbOrificeMatl";
			AddToLayout(this.layout3, this.cbOrificeMatl, 2, 1, 3);

			this.std_GroupType7 = new GroupType7(this.lblOrificeMatl, this.cbOrificeMatl);

			// lblCalibrationFactor
			this.lblCalibrationFactor.Anchor = AnchorStyles.Right;
			this.lblCalibrationFactor.AutoSize = true;
			this.lblCalibrationFactor.Name = "lblCalibrationFactor";
			this.lblCalibrationFactor.Text = "Constant Cd Value:";
			this.lblCalibrationFactor.TextAlign = ContentAlignment.MiddleRight;
			AddToLayout(this.layout4, this.lblCalibrationFactor, 0, 0, 2);

			// tbCalibrationFactor
			SetupNumericEdit(this.tbCalibrationFactor, "tbCalibrationFactor", "pe_pzCalibrationFactor_orf_const", "F4");
			AddToLayout(this.layout4, this.tbCalibrationFactor, 2, 0, 2);

			this.std_GroupType9 = new GroupType9(this.lblCalibrationFactor, this.tbCalibrationFactor);
		}

		/// <summary>
		/// Because the group is docked to fill its layout cell, the location and size given here
		/// serve only as initial values.
		/// </summary>
		private static void SetupGroup(GroupBox group, TableLayoutPanel layout, string name, Point location, Size size)
		{
			group.Controls.Add(layout);
			group.Dock = DockStyle.Fill;
			group.Location = location;
			group.Name = name;
			group.Size = size;
			group.TabStop = false;
		}

		/// <summary>
		/// The column count follows the array. Both arrays sum to 100 percent: 15 + 8×10 + 5 for
		/// ten columns, and 10 + 4×22.5 for five. Every layout gets three equal rows, so
		/// AddToLayout calls must stay inside these bounds. For example, lblBest at column 6 with
		/// span 4 ends on column 9, the last of ten.
		/// </summary>
		private static void SetupLayout(TableLayoutPanel layout, string name, float[] columnPercents)
		{
			layout.ColumnCount = columnPercents.Length;
			foreach (float percent in columnPercents)
				layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, percent));
			layout.Dock = DockStyle.Fill;
			layout.Location = new Point(3, 17);
			layout.Name = name;
			layout.RowCount = 3;
			for (int row = 0; row < 3; row++)
				layout.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			layout.Size = new Size(506, 90);
		}

		/// <summary>
		/// When not focused, the box shows its value with the given format string, such as F4 for
		/// four decimals. While editing, it uses plain numeric formatting. Pressing Enter moves
		/// focus to the next control.
		/// </summary>
		private static void SetupNumericEdit(EATextEdit edit, string name, string accessibleName, string displayFormat)
		{
			edit.AccessibleName = accessibleName;
			edit.Name = name;
			edit.Properties.DisplayFormat.FormatString = displayFormat;
			edit.Properties.DisplayFormat.FormatType = FormatType.Custom;
			edit.Properties.EditFormat.FormatString = "";
			edit.Properties.EditFormat.FormatType = FormatType.Numeric;
			edit.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
			edit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			edit.EnterMoveNextControl = true;
		}

		/// <summary>
		/// Column and row are zero-based cell indexes. The span is the number of columns the
		/// control covers from that column.
		/// </summary>
		private static void AddToLayout(TableLayoutPanel layout, Control control, int column, int row, int columnSpan)
		{
			layout.Controls.Add(control, column, row);
			layout.SetColumnSpan(control, columnSpan);
		}
		#endregion

		#region Contruct/Init
		/// <summary>
		/// Lets the owning page show or hide the constant Cd group after construction.
		/// </summary>
		public void SetGroupBox4Visibility(bool visible)
		{
			this.group4.Visible = visible;
		}

		public BlockConstantCd(PrimaryElementPageCtrl owner)
			: base(owner)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// XEQONE-538 Don't display empty group boxes, restore Auto-fit Layout for being able to select each control in Visual Designer
			if (this.layout1.Controls.Count == 0) this.group1.Visible = false;
			if (this.layout2.Controls.Count == 0) this.group2.Visible = false;
			if (this.layout3.Controls.Count == 0) this.group3.Visible = false;
			if (this.layout4.Controls.Count == 0) this.group4.Visible = false;

			// OnLoad is subscribed before the handler added in ManualCtor, so it runs first on
			// Load.
			this.Load += OnLoad;

			ManualCtor();
		}

        private void ManualCtor()
		{
			// Init runs here, before Load, so presenter state is ready before the first binding
			// and refresh.
			presenter = new Velledex.EA.WinUIForms.FlowPages.PEBlocks.OrificeCdPresenter(this, SystemState.Instance.PrimaryElement);
			presenter.Init();
			this.Load += (a, e) =>
			{
				// Clearing first leaves exactly one EditValue binding, even if the block loads
				// more than once.
				this.std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
				this.std_GroupType9.tbCalibrationFactor.DataBindings.Add("EditValue", page.PEBS, "NullableFlowCoefficient", true);
				// Attaching these handlers at Load means selection and text changes made during
				// setup do not trigger them.
				this.cbOrificeMatl.SelectedIndexChanged += new System.EventHandler(OrificeMaterialChanged);
				this.tbCalibrationFactor.TextChanged += new System.EventHandler(this.CalibrationFactor_TextChanged);
				SetTabIndex();
			};
		}

		private void CalibrationFactor_TextChanged(object sender, EventArgs e)
		{
            var txtBox = sender as TextEdit;
            // Programmatic changes, such as those made by the data binding, leave the editor
            // inactive and are ignored. Only user typing marks the state incomplete and requests
            // validation.
            if (txtBox == null || !txtBox.IsEditorActive)
                return;

			SystemState.Instance.AppState.SetToIncomplete();
			txtBox.CausesValidation = true;
			RequestManageState();
		}

		/// <remarks>
		/// Skip tab category so tab order is consistent as page's applicable 'Device Data Source' options change (Active/Special) ~ SDTRT-134236
		/// </remarks>
		void SetTabIndex()
		{
			// Group boxes take no tab stop, so Tab goes straight to the inputs. The order
			// alternates between rows 0 and 1 of layout1, moving column by column.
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
			this.tbCalibrationFactor.TabIndex = 9;
		}
		#endregion

		public override void ResetBlock()
		{
			base.ResetBlock();

			presenter.Init();

			lblOrificeDiameter.Text = presenter.NameElementDiameter;
			// The chained assignment gives the combo box and its label the same visibility.
			cbMTMatl.Visible = lblMTMatl.Visible = presenter.PipeMaterialVisible;

			// Trigger validation of tbCalibrationFactor in ValidateAllFinalMembers
			this.std_GroupType9.tbCalibrationFactor.CausesValidation = true;
		}

		public override void UpdatePresentation()
		{
			base.UpdatePresentation();

			// Update refreshes existing presenter state, whereas ResetBlock calls Init to rebuild
			// it.
			presenter.Update();

			lblOrificeDiameter.Text = presenter.NameElementDiameter;
			cbMTMatl.Visible = lblMTMatl.Visible = presenter.PipeMaterialVisible;
		}

		/// <summary>
		/// Resets field state and does OOR check on fields in block
		/// </summary>
		internal override void ValidateFields()
		{
			base.ValidateFields();
			ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
			ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
			ValidateCalibrationFactor(this.std_GroupType9.tbCalibrationFactor, this.std_GroupType9.lblCalibrationFactor, false);
		}

		#region Event Handlers
		protected override void OrificeMaterialChanged(object sender, EventArgs e)
		{
			// Reacts only when the user changed the selection in the focused box and an item is
			// selected. Programmatic changes and a cleared selection (-1) are skipped.
			if (cbOrificeMatl.Focused && cbOrificeMatl.SelectedIndex > -1)
			{
				base.OrificeMaterialChanged(sender, e);
				presenter.OrificeMaterialChanged();
			}
		}
		#endregion Event Handlers

		#region Validations
		public override bool ValidateMeterTubeDiameterWarnings(TextEdit te, ValidationMode vm)
		{
			return ValidateMeterTubeDiameterWarningsBase(te, vm);
		}

		public override bool ValidateOrificeDiameterWarnings(TextEdit te, ValidationMode vm)
		{
			return ValidateOrificeDiameterWarningsBase(te, vm);
		}

		public override bool ValidateMeterTubeTemperature(TextEdit te, string teName, bool showMessage)
		{
			// When the orifice temperature box is validated, messages use the presenter's
			// reference temperature name instead of the one passed in.
			if (te.Equals(tbOrificeTemp))
			{
				teName = presenter.ReferenceTempName; // Orifice temp validation wrong message
			}
			return base.ValidateMeterTubeTemperature(te, teName, showMessage);
		}

		public override bool ValidateCalibrationFactor(TextEdit te, Label lbl, bool showMessage)
		{
			// "Constant Cd Value:" becomes "Constant Cd Value" for use as the field name. The
			// range comes from the presenter's constant Cd limits.
			var s = lbl.Text.TrimEnd(':');
			return ValidateTextEdit(te, s, string.Empty, presenter.LowConstantCdLimit, presenter.HighConstantCdLimit, showMessage, false);
		}
		#endregion Validations


		/// <summary>
		/// Overrides the base handler with no action. Calibration factor edits are handled by
		/// CalibrationFactor_TextChanged.
		/// </summary>
		protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
		{
		}
	}
}
