using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms
{
    partial class Block1195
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
        private Label lblLineSize;
        private ComboBox cbLineSize;
        private Label lblLineSizeUnit;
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
        private Panel pnOrificeDiameter;
        private ComboBox cbOrificeDiameter;
        private EATextEdit tbOrificeDiameter;
        private Label lblOrificeDiameterUnit;
        private Label lblOrificeDiameterInfo;
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;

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
            this.lblLineSize = new Label();
            this.cbLineSize = new ComboBox();
            this.lblLineSizeUnit = new Label();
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
            this.pnOrificeDiameter = new Panel();
            this.cbOrificeDiameter = new ComboBox();
            this.tbOrificeDiameter = new EATextEdit();
            this.lblOrificeDiameterUnit = new Label();
            this.lblOrificeDiameterInfo = new Label();
            this.lblOrificeMatl = new Label();
            this.cbOrificeMatl = new ComboBox();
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
            this.layout0.ColumnCount = 2;
            this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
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
            // group1
            // 
            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = DockStyle.Fill;
            this.group1.Location = new Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new Size(512, 110);
            this.group1.TabStop = false;
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = DockStyle.Fill;
            this.group2.Location = new Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new Size(274, 110);
            this.group2.TabStop = false;
            // 
            // group3
            // 
            this.group3.Controls.Add(this.layout3);
            this.group3.Dock = DockStyle.Fill;
            this.group3.Location = new Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new Size(512, 110);
            this.group3.TabStop = false;
            // 
            // group4
            // 
            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = DockStyle.Fill;
            this.group4.Location = new Point(521, 119);
            this.group4.Name = "group4";
            this.group4.Size = new Size(274, 110);
            this.group4.TabStop = false;
            // 
            // layout1
            // 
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
            this.layout1.Location = new Point(3, 17);
            this.layout1.Name = "layout1";
            this.layout1.RowCount = 3;
            this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout1.Size = new Size(506, 90);
            // 
            // layout2
            // 
            this.layout2.ColumnCount = 5;
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout2.Dock = DockStyle.Fill;
            this.layout2.Location = new Point(3, 17);
            this.layout2.Name = "layout2";
            this.layout2.RowCount = 3;
            this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout2.Size = new Size(506, 90);
            // 
            // layout3
            // 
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
            this.layout3.Location = new Point(3, 17);
            this.layout3.Name = "layout3";
            this.layout3.RowCount = 3;
            this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout3.Size = new Size(506, 90);
            // 
            // layout4
            // 
            this.layout4.ColumnCount = 5;
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.5F));
            this.layout4.Dock = DockStyle.Fill;
            this.layout4.Location = new Point(3, 17);
            this.layout4.Name = "layout4";
            this.layout4.RowCount = 3;
            this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.layout4.Size = new Size(506, 90);
            // 
            // Block1195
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
            // lblLineSize
            // 
            this.lblLineSize.Anchor = AnchorStyles.Right;
            this.lblLineSize.AutoSize = true;
            this.lblLineSize.ForeColor = Color.Black;
            this.lblLineSize.Name = "lblLineSize";
            this.lblLineSize.Text = "Line size:";
            this.layout1.Controls.Add(this.lblLineSize, 0, 0);
            this.layout1.SetColumnSpan(this.lblLineSize, 2);
            // 
            // cbLineSize
            // 
            this.cbLineSize.AccessibleName = "pe_pzLineSize_1195";
            this.cbLineSize.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbLineSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLineSize.FormattingEnabled = true;
            this.cbLineSize.Name = "cbLineSize";
            this.layout1.Controls.Add(this.cbLineSize, 2, 0);
            this.layout1.SetColumnSpan(this.cbLineSize, 2);
            // 
            // lblLineSizeUnit
            // 
            this.lblLineSizeUnit.Anchor = AnchorStyles.Left;
            this.lblLineSizeUnit.AutoSize = true;
            this.lblLineSizeUnit.ForeColor = Color.Black;
            this.lblLineSizeUnit.Name = "lblLineSizeUnit";
            this.lblLineSizeUnit.Text = "UOM";
            this.lblLineSizeUnit.TextAlign = ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblLineSizeUnit, 4, 0);
            this.layout1.SetColumnSpan(this.lblLineSizeUnit, 1);
            this.std_GroupType2 = new GroupType2(this.lblLineSize, this.cbLineSize, this.lblLineSizeUnit);
            // 
            // lblMTDiameter
            // 
            this.lblMTDiameter.Anchor = AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);
            // 
            // tbMTDiameter
            // 
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_1195";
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
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_1195";
            this.lblMTDiameterUnit.Anchor = AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);
            // 
            // lblMTAt
            // 
            this.lblMTAt.Anchor = AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);
            // 
            // tbMTTemp
            // 
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_1195";
            this.tbMTTemp.Name = "tbMTTemp";
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatString = "";
            this.tbMTTemp.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.tbMTTemp.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.EnterMoveNextControl = true;
            this.lblMTTemp.TextAlign = ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);
            // 
            // lblMTTemp
            // 
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_1195";
            this.lblMTTemp.Anchor = AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);
            this.std_GroupType3 = new GroupType3(this.lblMTDiameter, this.tbMTDiameter, this.lblMTDiameterUnit, this.lblMTAt, this.tbMTTemp, this.lblMTTemp);
            // 
            // lblMTMatl
            // 
            this.lblMTMatl.Anchor = AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);
            // 
            // cbMTMatl
            // 
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_1195";
            this.cbMTMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);
            // 
            // lblBest
            // 
            this.lblBest.Anchor = AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);
            this.std_GroupType5 = new GroupType5(this.lblMTMatl, this.cbMTMatl, this.lblBest);
            // 
            // lblOrificeDiameter
            // 
            this.lblOrificeDiameter.Anchor = AnchorStyles.Right;
            this.lblOrificeDiameter.AutoSize = true;
            this.lblOrificeDiameter.ForeColor = Color.Black;
            this.lblOrificeDiameter.Name = "lblOrificeDiameter";
            this.lblOrificeDiameter.Text = "Orifice Size:";
            this.lblOrificeDiameter.TextAlign = ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeDiameter, 0, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameter, 2);
            // 
            // pnOrificeDiameter
            // 
            this.pnOrificeDiameter.Name = "pnOrificeDiameter";
            this.layout3.Controls.Add(this.pnOrificeDiameter, 2, 0);
            this.layout3.SetColumnSpan(this.pnOrificeDiameter, 2);
            this.pnOrificeDiameter.SuspendLayout();
            this.pnOrificeDiameter.Controls.Add(this.tbOrificeDiameter);
            // 
            // tbOrificeDiameter
            // 
            this.tbOrificeDiameter.AccessibleName = "pe_pzOrfDiamEdit_1195";
            this.tbOrificeDiameter.Name = "tbOrificeDiameter";
            this.tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbOrificeDiameter.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.tbOrificeDiameter.Properties.EditFormat.FormatString = "";
            this.tbOrificeDiameter.Properties.EditFormat.FormatType = FormatType.Numeric;
            this.tbOrificeDiameter.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOrificeDiameter.EnterMoveNextControl = true;
            this.tbOrificeDiameter.Size = new Size(this.pnOrificeDiameter.Size.Width - 18, this.pnOrificeDiameter.Size.Height - 1);
            this.pnOrificeDiameter.Controls.Add(this.cbOrificeDiameter);
            // 
            // cbOrificeDiameter
            // 
            this.cbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_1195";
            this.cbOrificeDiameter.Name = "cbOrificeDiameter";
            this.cbOrificeDiameter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbOrificeDiameter.FormattingEnabled = true;
            this.cbOrificeDiameter.Location = new Point(0, 0);
            this.cbOrificeDiameter.Size = this.pnOrificeDiameter.Size;
            this.cbOrificeDiameter.Enabled = true;
            this.pnOrificeDiameter.ResumeLayout(false);
            // 
            // lblOrificeDiameterUnit
            // 
            this.lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_1195";
            this.lblOrificeDiameterUnit.Anchor = AnchorStyles.Left;
            this.lblOrificeDiameterUnit.AutoSize = true;
            this.lblOrificeDiameterUnit.ForeColor = Color.Black;
            this.lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
            this.lblOrificeDiameterUnit.Text = "UOM";
            this.lblOrificeDiameterUnit.TextAlign = ContentAlignment.MiddleLeft;
            this.layout3.Controls.Add(this.lblOrificeDiameterUnit, 4, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameterUnit, 1);
            // 
            // lblOrificeDiameterInfo
            // 
            this.lblOrificeDiameterInfo.Anchor = AnchorStyles.Left;
            this.lblOrificeDiameterInfo.AutoSize = true;
            this.lblOrificeDiameterInfo.Name = "lblOrificeDiameterInfo";
            this.lblOrificeDiameterInfo.Text = "Expand to select a standard plate. \nEdit to enter custom bore.";
            this.layout3.Controls.Add(this.lblOrificeDiameterInfo, 5, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameterInfo, 4);
            this.std_GroupType8 = new GroupType8(this.lblOrificeDiameter, this.pnOrificeDiameter, this.cbOrificeDiameter, this.tbOrificeDiameter, this.lblOrificeDiameterUnit, this.lblOrificeDiameterInfo);
            // 
            // lblOrificeMatl
            // 
            this.lblOrificeMatl.Anchor = AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);
            // 
            // cbOrificeMatl
            // 
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_1195";
            this.cbOrificeMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);
            this.std_GroupType7 = new GroupType7(this.lblOrificeMatl, this.cbOrificeMatl);
        }
    }
}
