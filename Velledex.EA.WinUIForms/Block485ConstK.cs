/*
 * Builds and drives a DevExpress/WinForms block for primary element sizing. InitializeComponent
 * nests a 2x2 grid of group boxes inside group0, fills them with editors and wraps those editors
 * in the std_GroupType helpers. The constructor then hides any group whose grid ended up empty. On
 * Load it fills the sensor sizes and binds the calibration editor to page.PEBS.NullableConstantK.
 * A sensor size change recomputes BetaCorrected, and editing the calibration factor marks the
 * application state incomplete.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;

#endregion

namespace Velledex.EA.WinUIForms
{
    public class Block485ConstK : BlockBase
    {
        #region Protected methods

        protected override void SensorSizeChanged(object sender, EventArgs e)
        {
            // After the base handling, BetaCorrected becomes 4·ProbeWidth/(π·SystemTubeDiameter);
            // for example, width 1 and diameter 4 give about 0.318. The cast makes this double
            // division, so a zero diameter yields infinity or NaN instead of throwing.
            base.SensorSizeChanged(sender, e);

            // Although these next two properties are not calculated, they have dependencies with sensor size
            // to obtain the correct calculated results
            page.Owner.State.PrimaryElement.BetaCorrected = (4 * page.Owner.State.PrimaryElement.ProbeWidth) /
                (Math.PI * (double)page.Owner.State.PrimaryElement.SystemTubeDiameter);
        }

        /// <summary>
        /// Overriding with an empty body keeps the base handler from running for this block;
        /// CalibrationFactor_TextChanged takes its place.
        /// </summary>
        protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
        {
        }

        #endregion Protected methods

        public void SetGroupBox4Visibility(bool visible)
        {
            this.group4.Visible = visible;
        }

        
        public Block485ConstK(PrimaryElementPageCtrl owner)
            : base(owner)
        {
            InitializeComponent();
        
        	// With the controls InitializeComponent adds, only layout2 stays empty, so only group2
        	// is hidden.
        	if (layout1.Controls.Count == 0)
        		group1.Visible = false;
        		
        	if (layout2.Controls.Count == 0)
        		group2.Visible = false;
        		
        	if (layout3.Controls.Count == 0)
        		group3.Visible = false;
        	
        	if (layout4.Controls.Count == 0)
        		group4.Visible = false;

            // OnLoad is subscribed before Block485ConstKOnLoad, so on Load it runs first.
            Load += OnLoad;

            ManualCtor();
        }

        private void ManualCtor()
        {
            Load += Block485ConstKOnLoad;
        }

        private void Block485ConstKOnLoad(object sender, EventArgs e)
        {
            // Initialize sensor sizes
        	std_GroupType4.cbSensorSize.Items.Clear();
            // Clear comes first, so a repeated Load leaves exactly these three entries instead of
            // appending duplicates.
            std_GroupType4.cbSensorSize.Items.AddRange(new object[] { "T1", "T2", "T3" });
            
            // ValidateCalibrationFactor takes its field name from this text, trimming the colon to
            // give "User Defined K".
            lblCalibrationFactor.Text = "User Defined K:";
            
		    std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
		    // Windows Forms rejects a second binding to the same property, so the existing
		    // bindings are cleared first; formatting is enabled for the nullable value.
		    std_GroupType9.tbCalibrationFactor.DataBindings.Add("EditValue", page.PEBS, "NullableConstantK", true);
		    tbCalibrationFactor.TextChanged += CalibrationFactor_TextChanged;

            SetTabIndex();
        }
        
		private void CalibrationFactor_TextChanged(object sender, EventArgs e)
		{
			var te = sender as TextEdit;
			// Acts only while the editor is active, so values pushed in by the binding while it is
			// inactive do not mark the state incomplete.
			if (null != te && te.IsEditorActive)
			{
		        SystemState.Instance.AppState.SetToIncomplete();
				te.CausesValidation = true;
				RequestManageState();
			}
		}        
        
        // tab sequence of this block starts here
        private void SetTabIndex()
        {
        	// group box 0,0
        	group0.TabIndex = 0;
        	group0.TabStop = false;
        	cbNPS.TabIndex = 1;
        	cbPS.TabIndex = 2;
        	tbMTDiameter.TabIndex = 3;
        	tbMTTemp.TabIndex = 4;
        	cbMTMatl.TabIndex = 5;

        	group3.TabIndex = 1;
        	group3.TabStop = false;
        	cbSensorSize.TabIndex = 6;
        	cbOrificeMatl.TabIndex = 7;
        	tbCalibrationFactor.TabIndex = 8;
        }

        internal override void ValidateFields()
        {
            base.ValidateFields();
            // Each check runs with showMessage false, so base, diameter, temperature and factor
            // are validated in order without message boxes.
            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
            ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Properties.Resources.LblMeterTubeTemperature, false);
            ValidateCalibrationFactor(std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
            
        }
        
        public override void ResetBlock()
        {
            base.ResetBlock();
            // After the base reset, the constant K is cleared to null rather than zero.
            page.Owner.State.PrimaryElement.NullableConstantK = null;
        }

        // K factor may be 0.3 ... 1.0
        public override bool ValidateCalibrationFactor(TextEdit te, Label lbl, bool showMessage)
        {
            // Bounds handed to ValidateTextEdit, along with an empty unit string.
            const double minValue = 0.3;
            const double maxValue = 1.0;

            string fieldName = lbl.Text.TrimEnd(':');

            return ValidateTextEdit(te, fieldName, string.Empty, minValue, maxValue, showMessage, false);
        }

        #region Component Designer generated code

        /// <summary>
        /// Values display with the given custom string, such as F4 for four decimals, and edit as
        /// plain numerics; Enter moves to the next control.
        /// </summary>
        private static void SetupNumericEdit(EATextEdit edit, string accessibleName, string name, string displayFormat)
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
        /// One percent column per width, so the column count always matches the arguments;
        /// layout1's ten widths sum to 100.
        /// </summary>
        private static void SetupPercentColumns(TableLayoutPanel layout, params float[] widths)
        {
            layout.ColumnCount = widths.Length;
            foreach (float width in widths)
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
        }

        private static void SetupThreeRows(TableLayoutPanel layout)
        {
            layout.RowCount = 3;
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
        }

        /// <summary>
        /// Each group fills its layout0 cell; the location and size are overwritten by docking.
        /// </summary>
        private static void SetupInnerGroup(GroupBox group, TableLayoutPanel layout, string name, Point location, Size size)
        {
            group.Controls.Add(layout);
            group.Dock = DockStyle.Fill;
            group.Location = location;
            group.Name = name;
            group.Size = size;
            group.TabStop = false;
        }

        /// <summary>
        /// Adds the control to the cell and stretches it over columnSpan columns.
        /// </summary>
        private static void PlaceControl(TableLayoutPanel layout, Control control, int column, int row, int columnSpan)
        {
            layout.Controls.Add(control, column, row);
            layout.SetColumnSpan(control, columnSpan);
        }

        /// <summary>
        /// Builds group0, then layout0 as 60/40 columns by two 50% rows holding group1–group4. Each
        /// std_GroupType helper is created only after the controls it wraps have been set up.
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
            this.lblSensorSize = new Label();
            this.cbSensorSize = new ComboBox();
            this.lblOrificeMatl = new Label();
            this.cbOrificeMatl = new ComboBox();
            this.lblCalibrationFactor = new Label();
            this.tbCalibrationFactor = new EATextEdit();
            // 
            // group0
            // 
            this.group0.Controls.Add(this.layout0);
            this.group0.Dock = DockStyle.Fill;
            this.group0.Location = new Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new Size(804, 252);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";
            // 
            // layout0
            // 
            SetupPercentColumns(this.layout0, 60F, 40F);
            this.layout0.Controls.Add(this.group1, 0, 0);
            this.layout0.Controls.Add(this.group3, 0, 1);
            this.layout0.Controls.Add(this.group2, 1, 0);
            this.layout0.Controls.Add(this.group4, 1, 1);
            this.layout0.Dock = DockStyle.Fill;
            this.layout0.Location = new Point(3, 17);
            this.layout0.Name = "layout0";
            this.layout0.RowCount = 2;
            this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layout0.Size = new Size(798, 232);
            // 
            // group1 .. group4
            // 
            SetupInnerGroup(this.group1, this.layout1, "group1", new Point(3, 3), new Size(512, 110));
            SetupInnerGroup(this.group2, this.layout2, "group2", new Point(521, 3), new Size(274, 110));
            SetupInnerGroup(this.group3, this.layout3, "group3", new Point(3, 119), new Size(512, 110));
            SetupInnerGroup(this.group4, this.layout4, "group4", new Point(521, 119), new Size(274, 110));
            // 
            // layout1
            // 
            SetupPercentColumns(this.layout1, 15F, 10F, 10F, 10F, 10F, 10F, 10F, 10F, 10F, 5F);
            this.layout1.Dock = DockStyle.Fill;
            this.layout1.Location = new Point(3, 17);
            this.layout1.Name = "layout1";
            SetupThreeRows(this.layout1);
            this.layout1.Size = new Size(506, 90);
            // 
            // layout2
            // 
            SetupPercentColumns(this.layout2, 10F, 22.5F, 22.5F, 22.5F, 22.5F);
            this.layout2.Dock = DockStyle.Fill;
            this.layout2.Location = new Point(3, 17);
            this.layout2.Name = "layout2";
            SetupThreeRows(this.layout2);
            this.layout2.Size = new Size(506, 90);
            // 
            // layout3
            // 
            SetupPercentColumns(this.layout3, 15F, 10F, 10F, 10F, 10F, 10F, 10F, 10F, 10F, 5F);
            this.layout3.Dock = DockStyle.Fill;
            this.layout3.Location = new Point(3, 17);
            this.layout3.Name = "layout3";
            SetupThreeRows(this.layout3);
            this.layout3.Size = new Size(506, 90);
            // 
            // layout4
            // 
            SetupPercentColumns(this.layout4, 10F, 22.5F, 22.5F, 22.5F, 22.5F);
            this.layout4.Dock = DockStyle.Fill;
            this.layout4.Location = new Point(3, 17);
            this.layout4.Name = "layout4";
            SetupThreeRows(this.layout4);
            this.layout4.Size = new Size(506, 90);
            // 
            // Block485ConstK
            // 
            this.Appearance.BackColor = Color.Transparent;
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
            this.lblNPS.Anchor = AnchorStyles.Right;
            this.lblNPS.AutoSize = true;
            this.lblNPS.ForeColor = Color.Black;
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Text = "Nominal pipe size:";
            PlaceControl(this.layout1, this.lblNPS, 0, 0, 2);
            // 
            // cbNPS
            // 
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_485K";
            this.cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;
            PlaceControl(this.layout1, this.cbNPS, 2, 0, 2);
            // 
            // lblPS
            // 
            this.lblPS.Anchor = AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";
            PlaceControl(this.layout1, this.lblPS, 4, 0, 2);
            // 
            // cbPS
            // 
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_485K";
            this.cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;
            PlaceControl(this.layout1, this.cbPS, 6, 0, 2);
            this.std_GroupType1 = new GroupType1(this.lblNPS, this.cbNPS, this.lblPS, this.cbPS);
            // 
            // lblMTDiameter
            // 
            this.lblMTDiameter.Anchor = AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = ContentAlignment.MiddleRight;
            PlaceControl(this.layout1, this.lblMTDiameter, 0, 1, 2);
            // 
            // tbMTDiameter
            // 
            SetupNumericEdit(this.tbMTDiameter, "pe_pzMeterTubeDiam_485K", "tbMTDiameter", "F4");
            PlaceControl(this.layout1, this.tbMTDiameter, 2, 1, 2);
            // 
            // lblMTDiameterUnit
            // 
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_485K";
            this.lblMTDiameterUnit.Anchor = AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
            PlaceControl(this.layout1, this.lblMTDiameterUnit, 4, 1, 1);
            // 
            // lblMTAt
            // 
            this.lblMTAt.Anchor = AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = ContentAlignment.MiddleRight;
            PlaceControl(this.layout1, this.lblMTAt, 5, 1, 1);
            // 
            // tbMTTemp
            // 
            SetupNumericEdit(this.tbMTTemp, "pe_pzMeterTubeTemp_485K", "tbMTTemp", "F2");
            PlaceControl(this.layout1, this.tbMTTemp, 6, 1, 2);
            // 
            // lblMTTemp
            // 
            this.lblMTTemp.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_485K";
            this.lblMTTemp.Anchor = AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            PlaceControl(this.layout1, this.lblMTTemp, 8, 1, 1);
            this.std_GroupType3 = new GroupType3(this.lblMTDiameter, this.tbMTDiameter, this.lblMTDiameterUnit, this.lblMTAt, this.tbMTTemp, this.lblMTTemp);
            // 
            // lblMTMatl
            // 
            this.lblMTMatl.Anchor = AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = ContentAlignment.MiddleRight;
            PlaceControl(this.layout1, this.lblMTMatl, 0, 2, 2);
            // 
            // cbMTMatl
            // 
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_485K";
            this.cbMTMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";
            PlaceControl(this.layout1, this.cbMTMatl, 2, 2, 3);
            // 
            // lblBest
            // 
            this.lblBest.Anchor = AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            PlaceControl(this.layout1, this.lblBest, 6, 2, 4);
            this.std_GroupType5 = new GroupType5(this.lblMTMatl, this.cbMTMatl, this.lblBest);
            // 
            // lblSensorSize
            // 
            this.lblSensorSize.Anchor = AnchorStyles.Right;
            this.lblSensorSize.AutoSize = true;
            this.lblSensorSize.Name = "lblSensorSize";
            this.lblSensorSize.Text = "Sensor size:";
            PlaceControl(this.layout3, this.lblSensorSize, 0, 0, 2);
            // 
            // cbSensorSize
            // 
            this.cbSensorSize.AccessibleName = "pe_pzSensorSize_485K";
            this.cbSensorSize.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbSensorSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSensorSize.FormattingEnabled = true;
            this.cbSensorSize.Name = "cbSensorSize";
            PlaceControl(this.layout3, this.cbSensorSize, 2, 0, 3);
            this.std_GroupType4 = new GroupType4(this.lblSensorSize, this.cbSensorSize);
            // 
            // lblOrificeMatl
            // 
            this.lblOrificeMatl.Anchor = AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = ContentAlignment.MiddleRight;
            PlaceControl(this.layout3, this.lblOrificeMatl, 0, 1, 2);
            // 
            // cbOrificeMatl
            // 
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_485K";
            this.cbOrificeMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            PlaceControl(this.layout3, this.cbOrificeMatl, 2, 1, 3);
            this.std_GroupType7 = new GroupType7(this.lblOrificeMatl, this.cbOrificeMatl);
            // 
            // lblCalibrationFactor
            // 
            this.lblCalibrationFactor.Anchor = AnchorStyles.Right;
            this.lblCalibrationFactor.AutoSize = true;
            this.lblCalibrationFactor.Name = "lblCalibrationFactor";
            this.lblCalibrationFactor.Text = "Calibration Factor:";
            this.lblCalibrationFactor.TextAlign = ContentAlignment.MiddleRight;
            PlaceControl(this.layout4, this.lblCalibrationFactor, 0, 0, 2);
            // 
            // tbCalibrationFactor
            // 
            SetupNumericEdit(this.tbCalibrationFactor, "pe_pzCalibrationFactor_485K", "tbCalibrationFactor", "F4");
            PlaceControl(this.layout4, this.tbCalibrationFactor, 2, 0, 2);
            this.std_GroupType9 = new GroupType9(this.lblCalibrationFactor, this.tbCalibrationFactor);
        }

        /// <summary>
        /// Designer-created controls; cbSensorSize and tbCalibrationFactor are also reached through
        /// std_GroupType4 and std_GroupType9.
        /// </summary>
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
        private Label lblSensorSize;
        private ComboBox cbSensorSize;
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;
        private Label lblCalibrationFactor;
        private EATextEdit tbCalibrationFactor;

        #endregion
    }
}
