/*
 * Builds the primary element sizing panel and validates its inputs. An outer group box holds a
 * two-by-two table of group boxes, and labels, combo boxes and text editors are placed by column
 * and row into the top-left and bottom-left cells. InitializeComponent also wraps sets of these
 * controls into the std_GroupType fields, which the validation overrides later read. So the
 * constructor must run InitializeComponent before it hides empty groups and hooks Load, where tab
 * indexes are reassigned.
 */
using DevExpress.XtraEditors;
using Velledex.Common.Calc;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
	///<summary>User control used for primary element sizing</summary>
	public class BlockASME14M : BlockBase
	{
		#region GroupBoxes for DefaultBlock panel

		/// <summary>
		/// group0 is the outer frame. The other four fill the cells of layout0: group1 top-left,
		/// group2 top-right, group3 bottom-left and group4 bottom-right.
		/// </summary>
		private GroupBox group0;
		private GroupBox group1;
		private GroupBox group3;
		private GroupBox group2;
		private GroupBox group4;

		#endregion

		#region TableLayoutPanel for each GroupBox

		/// <summary>
		/// Each layoutN is docked inside groupN. Layouts 1 and 3 use ten columns for label, editor
		/// and unit rows; layouts 2 and 4 use five columns.
		/// </summary>
		private TableLayoutPanel layout0;
		private TableLayoutPanel layout1;
		private TableLayoutPanel layout2;
		private TableLayoutPanel layout3;
		private TableLayoutPanel layout4;

		#endregion

		#region Variable Definitions

		//group 1
		// NPS Control
		private Label lblNPS;
		private ComboBox cbNPS;
		//PS Controls
		private Label lblPS;
		private ComboBox cbPS;
		// Meter Tube Diameter
		private Label lblMTDiameter;
		/// <summary>
		/// Diameter editors are formatted to four decimals (F4) and temperature editors to two (F2)
		/// in InitializeComponent.
		/// </summary>
		private EATextEdit tbMTDiameter;
		private Label lblMTDiameterUnit;
		private Label lblMTAt;
		private EATextEdit tbMTTemp;
		private Label lblMTTemp;
		// Material
		private Label lblMTMatl;
		private ComboBox cbMTMatl;
		private Label lblBest;
		//group 3
		//Orifice Diameter Controls
		private Label lblOrificeDiameter;
		private EATextEdit tbOrificeDiameter;
		private Label lblOrificeDiameterUnit;
		// Temperature Controls
		private Label lblOrificeAt;
		private EATextEdit tbOrificeTemp;
		private Label lblOrificeTemp;
		// Material
		private Label lblOrificeMatl;
		private ComboBox cbOrificeMatl;
		#endregion

		/// <summary>
		/// Control component initialization
		/// Not able to use designer for UI element because of more complex structure
		/// Also grouping of element is dynamic and has impact on UI layout and vice versa.
		/// </summary>
		private void InitializeComponent()
		{
			// Group boxes
			this.group0 = new GroupBox();
			this.group1 = new GroupBox();
			this.group2 = new GroupBox();
			this.group3 = new GroupBox();
			this.group4 = new GroupBox();

			// Layouts
			this.layout0 = new TableLayoutPanel();
			this.layout1 = new TableLayoutPanel();
			this.layout2 = new TableLayoutPanel();
			this.layout3 = new TableLayoutPanel();
			this.layout4 = new TableLayoutPanel();

			//NPS
			this.lblNPS = new Label();
			this.cbNPS = new ComboBox();
			//PS
			this.lblPS = new Label();
			this.cbPS = new ComboBox();
			//MTDiameter
			this.lblMTDiameter = new Label();
			this.tbMTDiameter = new EATextEdit();
			this.lblMTDiameterUnit = new Label();
			this.lblMTAt = new Label();
			this.tbMTTemp = new EATextEdit();
			this.lblMTTemp = new Label();
			//Material
			this.lblMTMatl = new Label();
			this.cbMTMatl = new ComboBox();
			this.lblBest = new Label();
			//OrificeDiameter
			this.lblOrificeDiameter = new Label();
			this.tbOrificeDiameter = new EATextEdit();
			this.lblOrificeDiameterUnit = new Label();
			//OrificeTemperature
			this.lblOrificeAt = new Label();
			this.tbOrificeTemp = new EATextEdit();
			this.lblOrificeTemp = new Label();
			//OrificeMaterial
			this.lblOrificeMatl = new Label();
			this.cbOrificeMatl = new ComboBox();

			// 
			// group0
			// 
			this.group0.Controls.Add(layout0);
			this.group0.Dock = DockStyle.Fill;
			this.group0.Location = new System.Drawing.Point(0, 0);
			this.group0.Name = "group0";
			this.group0.Size = new System.Drawing.Size(804, 252);
			this.group0.TabStop = false;
			this.group0.Text = "Primary Element Sizing";

			layout0.ColumnCount = 2;
			layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60f));
			layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
			layout0.Controls.Add(this.group1, 0, 0);
			layout0.Controls.Add(this.group3, 0, 1);
			layout0.Controls.Add(this.group2, 1, 0);
			layout0.Controls.Add(this.group4, 1, 1);
			layout0.Dock = DockStyle.Fill;
			layout0.Location = new System.Drawing.Point(3, 17);
			layout0.Name = "layout0";
			layout0.RowCount = 2;
			layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			layout0.Size = new System.Drawing.Size(798, 232);

			//
			//  Collecting of groups
			//
			group1.Controls.Add(layout1);
			group1.Dock = DockStyle.Fill;
			group1.Location = new System.Drawing.Point(3, 3);
			group1.Name = "group1";
			group1.Size = new System.Drawing.Size(512, 110);
			group1.TabStop = false;

			group2.Controls.Add(layout2);
			group2.Dock = DockStyle.Fill;
			group2.Location = new System.Drawing.Point(521, 3);
			group2.Name = "group2";
			group2.Size = new System.Drawing.Size(274, 110);
			group2.TabStop = false;

			group3.Controls.Add(layout3);
			group3.Dock = DockStyle.Fill;
			group3.Location = new System.Drawing.Point(3, 119);
			group3.Name = "group3";
			group3.Size = new System.Drawing.Size(512, 110);
			group3.TabStop = false;

			group4.Controls.Add(layout4);
			group4.Dock = DockStyle.Fill;
			group4.Location = new System.Drawing.Point(521, 119);
			group4.Name = "group4";
			group4.Size = new System.Drawing.Size(274, 110);
			group4.TabStop = false;

			//layout 1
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
			layout1.Location = new System.Drawing.Point(3, 17);
			layout1.Name = "layout1";
			layout1.RowCount = 3;
			layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout1.Size = new System.Drawing.Size(506, 90);

			// layout2
			layout2.ColumnCount = 5;
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout2.Dock = DockStyle.Fill;
			layout2.Location = new System.Drawing.Point(3, 17);
			layout2.Name = "layout2";
			layout2.RowCount = 3;
			layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout2.Size = new System.Drawing.Size(506, 90);

            
			//layout 3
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
			layout3.Location = new System.Drawing.Point(3, 17);
			layout3.Name = "layout3";
			layout3.RowCount = 3;
			layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout3.Size = new System.Drawing.Size(506, 90);

            

			// layout4
			layout4.ColumnCount = 5;
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
			layout4.Dock = DockStyle.Fill;
			layout4.Location = new System.Drawing.Point(3, 17);
			layout4.Name = "layout4";
			layout4.RowCount = 3;
			layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
			layout4.Size = new System.Drawing.Size(506, 90);

			//
			// DefaultBlock
			//
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.Controls.Add(this.group0);
			this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "DefaultBlock";
			this.Size = new System.Drawing.Size(804, 252);
			#region BlockASME Initialization
			//
			// lblNPS
			//
			lblNPS.Anchor = AnchorStyles.Right;
			lblNPS.AutoSize = true;
			lblNPS.ForeColor = System.Drawing.Color.Black;
			lblNPS.Name = "lblNPS";
			lblNPS.Text = "Nominal pipe size:";
			layout1.Controls.Add(lblNPS, 0, 0); //column 0, row 0
			layout1.SetColumnSpan(lblNPS, 2);

			//
			// cbNPS (Combobox)
			//
			cbNPS.AccessibleName = "pe_pzNomPipeSize_asme";
			cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
			cbNPS.FormattingEnabled = true;
			cbNPS.Name = "cbNPS";
			cbNPS.SelectedIndex = -1;
			layout1.Controls.Add(cbNPS, 2, 0); //column 2, row 0
			layout1.SetColumnSpan(cbNPS, 2);

			//
			// lblPS
			//
			lblPS.Anchor = AnchorStyles.Right;
			lblPS.AutoSize = true;
			lblPS.ForeColor = System.Drawing.Color.Black;
			lblPS.Name = "lblPS";
			lblPS.Text = "Pipe schedule:";
			layout1.Controls.Add(lblPS, 4, 0); //column 4, row 0
			layout1.SetColumnSpan(lblPS, 2);

			//
			// cbPS (Combobox)
			//
			cbPS.AccessibleName = "pe_pzPipeSchedule_asme";
			cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
			cbPS.FormattingEnabled = true;
			cbPS.Name = "cbPS";
			cbPS.SelectedIndex = -1;
			layout1.Controls.Add(cbPS, 6, 0); //column 6, row 0
			layout1.SetColumnSpan(cbPS, 2);
			std_GroupType1 = new GroupType1(lblNPS, cbNPS, lblPS, cbPS);

			//
			// lblMTDiameter
			//
			lblMTDiameter.Anchor = AnchorStyles.Right;
			lblMTDiameter.AutoSize = true;
			lblMTDiameter.ForeColor = System.Drawing.Color.Black;
			lblMTDiameter.Name = "lblMTDiameter";
			lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
			lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			layout1.Controls.Add(lblMTDiameter, 0, 1); //column 0, row 1
			layout1.SetColumnSpan(lblMTDiameter, 2);

			//
			// tbMTDiameter
			//
			this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_asme";
			this.tbMTDiameter.Name = "tbMTDiameter";
			this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
			this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.tbMTDiameter.Properties.EditFormat.FormatString = "";
			this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tbMTDiameter.EnterMoveNextControl = true;
			layout1.Controls.Add(this.tbMTDiameter, 2, 1); //column 2, row 1
			layout1.SetColumnSpan(this.tbMTDiameter, 2);

			//
			// lblMTDiameterUnit
			//
			this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_asme";
			this.lblMTDiameterUnit.Anchor = AnchorStyles.Left;
			this.lblMTDiameterUnit.AutoSize = true;
			lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
			this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
			this.lblMTDiameterUnit.Text = "UOM";
			lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			layout1.Controls.Add(lblMTDiameterUnit, 4, 1);
			layout1.SetColumnSpan(lblMTDiameterUnit, 1);

			//
			// lblMTAt
			//
			this.lblMTAt.Anchor = AnchorStyles.Right;
			this.lblMTAt.AutoSize = true;
			lblMTAt.ForeColor = System.Drawing.Color.Black;
			this.lblMTAt.Name = "lblMTAt";
			this.lblMTAt.Text = "at";
			this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			layout1.Controls.Add(lblMTAt, 5, 1);
			layout1.SetColumnSpan(lblMTAt, 1);

			//
			// tbMTTemp
			//
			this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_asme";
			this.tbMTTemp.Name = "tbMTTemp";
			this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
			this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.tbMTTemp.Properties.EditFormat.FormatString = "";
			this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tbMTTemp.EnterMoveNextControl = true;
			this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			layout1.Controls.Add(this.tbMTTemp, 6, 1);
			layout1.SetColumnSpan(this.tbMTTemp, 2);

			//
			// lblMTTemp
			//
			this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_asme";
			this.lblMTTemp.Anchor = AnchorStyles.Left;
			this.lblMTTemp.AutoSize = true;
			lblMTTemp.ForeColor = System.Drawing.Color.Black;
			this.lblMTTemp.Name = "lblMTTemp";
			this.lblMTTemp.Text = "UOM";
			layout1.Controls.Add(lblMTTemp, 8, 1);
			layout1.SetColumnSpan(lblMTTemp, 1);
			std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);

			//
			// lblMTMatl
			//
			this.lblMTMatl.Anchor = AnchorStyles.Right;
			this.lblMTMatl.AutoSize = true;
			this.lblMTMatl.Name = "lblMTMatl";
			this.lblMTMatl.Text = "Meter tube material:";
			this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			layout1.Controls.Add(lblMTMatl, 0, 2);
			layout1.SetColumnSpan(lblMTMatl, 2);

			//
			// cbMTMatl (Combobox)
			//
			this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_asme";
			this.cbMTMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbMTMatl.FormattingEnabled = true;
			this.cbMTMatl.Name = "cbMTMatl";
			layout1.Controls.Add(this.cbMTMatl, 2, 2);
			layout1.SetColumnSpan(cbMTMatl, 3);

			//
			// lblBest
			//
			lblBest.Anchor = AnchorStyles.Right;
			lblBest.AutoSize = false;
			lblBest.Dock = DockStyle.Fill;
			lblBest.Name = "lblBest";
			lblBest.Text = "For best results enter actual pipe/meter tube ID";
			layout1.Controls.Add(lblBest, 6, 2);
			layout1.SetColumnSpan(lblBest, 4);
			std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);

			// lblOrificeDiameter
			//
			lblOrificeDiameter.Anchor = AnchorStyles.Right;
			lblOrificeDiameter.AutoSize = true;
			lblOrificeDiameter.Name = "lblOrificeDiameter";
			lblOrificeDiameter.Text = "Orifice diameter:";
			lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			layout3.Controls.Add(lblOrificeDiameter, 0, 0); //column 0, row 0
			layout3.SetColumnSpan(lblOrificeDiameter, 2);

			//
			// tbOrificeDiameter
			//
			this.tbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_asme";
			this.tbOrificeDiameter.Name = "tbOrificeDiameter";
			this.tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
			this.tbOrificeDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.tbOrificeDiameter.Properties.EditFormat.FormatString = "";
			this.tbOrificeDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tbOrificeDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tbOrificeDiameter.EnterMoveNextControl = true;
			layout3.Controls.Add(this.tbOrificeDiameter, 2, 0); //column 2, row 0
			layout3.SetColumnSpan(this.tbOrificeDiameter, 2);

			//
			// lblOrificeDiameterUnit
			//
			this.lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_asme";
			this.lblOrificeDiameterUnit.Anchor = AnchorStyles.Left;
			this.lblOrificeDiameterUnit.AutoSize = true;
			this.lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
			this.lblOrificeDiameterUnit.Text = "UOM";
			lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			layout3.Controls.Add(lblOrificeDiameterUnit, 4, 0);
			layout3.SetColumnSpan(lblOrificeDiameterUnit, 1);

			lblOrificeAt.Anchor = AnchorStyles.Right;
			lblOrificeAt.AutoSize = true;
			lblOrificeAt.Name = "lblOrificeAt";
			lblOrificeAt.Text = "at";
			lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			layout3.Controls.Add(lblOrificeAt, 5, 0);
			layout3.SetColumnSpan(lblOrificeAt, 1);

			//
			// tbOrificeTemp
			//
			this.tbOrificeTemp.AccessibleName = "pe_pzOrfTemp_asme";
			this.tbOrificeTemp.Name = "tbOrificeTemp";
			this.tbOrificeTemp.Properties.DisplayFormat.FormatString = "F2";
			this.tbOrificeTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.tbOrificeTemp.Properties.EditFormat.FormatString = "";
			this.tbOrificeTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tbOrificeTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.tbOrificeTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tbOrificeTemp.EnterMoveNextControl = true;
			layout3.Controls.Add(this.tbOrificeTemp, 6, 0);
			layout3.SetColumnSpan(this.tbOrificeTemp, 2);

			//
			// lblOrificeTemp
			//
			this.lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_asme";
			this.lblOrificeTemp.Anchor = AnchorStyles.Left;
			this.lblOrificeTemp.AutoSize = true;
			this.lblOrificeTemp.Name = "lblOrificeTemp";
			this.lblOrificeTemp.Text = "UOM";
			lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			layout3.Controls.Add(lblOrificeTemp, 8, 0);
			layout3.SetColumnSpan(lblOrificeTemp, 1);

			std_GroupType10 = new GroupType10(lblOrificeDiameter, this.tbOrificeDiameter, this.lblOrificeDiameterUnit, this.lblOrificeAt, this.tbOrificeTemp, this.lblOrificeTemp);

			//
			// lblOrificeMatl
			//
			this.lblOrificeMatl.Anchor = AnchorStyles.Right;
			this.lblOrificeMatl.AutoSize = true;
			this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
			this.lblOrificeMatl.Name = "lblOrificeMatl";
			this.lblOrificeMatl.Text = "Material:";
			this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			layout3.Controls.Add(lblOrificeMatl, 0, 1);
			layout3.SetColumnSpan(lblOrificeMatl, 2);

			//
			// cbOrificeMatl
			//
			this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_asme";
			this.cbOrificeMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbOrificeMatl.FormattingEnabled = true;
			this.cbOrificeMatl.Name = "cbOrificeMatl";
			layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
			layout3.SetColumnSpan(cbOrificeMatl, 3);
			std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);

			#endregion
		}

		/// <summary>
		/// The constructor hides group4 when layout4 has no controls; a later call here overrides
		/// that choice.
		/// </summary>
		public void SetGroupBox4Visibility(bool visible)
		{
			group4.Visible = visible;
		}

		public BlockASME14M(PrimaryElementPageCtrl owner) : base(owner)
		{
			InitializeComponent();

			// A group whose layout holds no controls is hidden so it leaves no empty frame; groups
			// 2 and 4 never get controls in InitializeComponent.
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
			
			// OnLoad is subscribed before ManualCtor adds the SetTabIndex handler, so on Load
			// OnLoad runs first.
			Load += OnLoad;
			ManualCtor();
		}

		private void ManualCtor()
		{
			// Tab order is set on Load, after construction, so it overrides the tab order that
			// follows from the order controls were added.
			Load += (sender, e) => { SetTabIndex(); };
		}

		#region Events

		///<summary>
		/// Set tab index separately to restore compatibility with old version
		///</summary>
		private void SetTabIndex()
		{
			// TabIndex is relative to each control's parent container. Because of that, cbNPS and
			// group3 can both be 1 without clashing.
			group0.TabIndex = 0;
			group0.TabStop = false;
			group3.TabIndex = 1;
			group3.TabStop = false;
			#region Group Boxes Initalization
			cbNPS.TabIndex = 1;
            // Tab moves between the two columns (size, diameter, schedule, temperature) rather
            // than in the order the controls are laid out.
            tbMTDiameter.TabIndex = 2;
			cbPS.TabIndex = 3;
			tbMTTemp.TabIndex = 4;
			cbMTMatl.TabIndex = 5;
			tbOrificeDiameter.TabIndex = 6;
			tbOrificeTemp.TabIndex = 7;
			cbOrificeMatl.TabIndex = 8;
			#endregion
		}

		#endregion

        internal override void ValidateFields()
        {
            base.ValidateFields();
            // The last argument, showMessage, is false on every call here, so these checks run
            // without showing message boxes.
            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, BlockBase.ValidationMode.OnlyErrorsCheck, false);
            ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Properties.Resources.LblMeterTubeTemperature, false);
            // Dispatches to the ValidateOrificeDiameter implementation that this control does not
            // override here, so no extra range is added for the orifice.
            ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, BlockBase.ValidationMode.OnlyErrorsCheck, false);
            // The orifice temperature reuses the meter tube temperature rule, with only the
            // caption changed to the orifice label.
            ValidateMeterTubeTemperature(std_GroupType10.tbOrificeTemp, Properties.Resources.LblOrificeTemperature, false);
        }

        public override bool ValidateMeterTubeDiameter(TextEdit te, ValidationMode vm, bool showMessage)
        {
            // The 1.821 literal is passed through Units.ConvertFromInt so the lower bound is
            // compared in the same length unit the user is currently editing in.
            double minValue = (double)Units.ConvertFromInt("Length", 1.821);
            // Left null, so only a lower bound is supplied to ValidateTextEdit.
            double? maxValue = null;
            // The base check runs first; the minimum-diameter check runs only if it passes, so a
            // value the base rejects is never checked against the range.
            bool check = base.ValidateMeterTubeDiameter(te, vm, showMessage);
            if (check)
            {
                // The trailing colon is stripped from the label so the caption reads cleanly
                // inside the validation message.
                string strValue = std_GroupType3.lblMTDiameter.Text.TrimEnd(':');
                check = ValidateTextEdit(te, strValue, Units.GetCurrentUnit("Length").ShortName, maxValue, minValue, showMessage, false);
            }

            return check;
        }

        /// <summary>
        /// Warnings go straight to the base helper; the minimum-diameter range above applies only
        /// to the error check.
        /// </summary>
        public override bool ValidateMeterTubeDiameterWarnings(TextEdit te, ValidationMode vm)
        {
            return ValidateMeterTubeDiameterWarningsBase(te, vm);
        }

    }//end of class
}//end of namespace
