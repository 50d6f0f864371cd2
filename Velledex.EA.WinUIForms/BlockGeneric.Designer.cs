#region using

using System.ComponentModel;
using System.Windows.Forms;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.WinUIControls;

#endregion

namespace Velledex.EA.WinUIForms
{
    partial class BlockGeneric
    {
        #region Variables declaration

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

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            #region Controls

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

            #endregion

            this.group0.Controls.Add(this.layout0);
            this.group0.Dock = DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new System.Drawing.Size(804, 252);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";

            // layout0
            this.layout0.ColumnCount = 2;
            this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.layout0.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.layout0.Controls.Add(this.group1, 0, 0);
            this.layout0.Controls.Add(this.group3, 0, 1);
            this.layout0.Controls.Add(this.group2, 1, 0);
            this.layout0.Controls.Add(this.group4, 1, 1);
            this.layout0.Dock = DockStyle.Fill;
            this.layout0.Location = new System.Drawing.Point(3, 17);
            this.layout0.Name = "layout0";
            this.layout0.RowCount = 2;
            this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layout0.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layout0.Size = new System.Drawing.Size(798, 232);

            // group1
            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(512, 110);
            this.group1.TabStop = false;

            // group2
            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(274, 110);
            this.group2.TabStop = false;

            // group3
            this.group3.Controls.Add(this.layout3);
            this.group3.Dock = DockStyle.Fill;
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(512, 110);
            this.group3.TabStop = false;

            // group4
            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = DockStyle.Fill;
            this.group4.Location = new System.Drawing.Point(521, 119);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(274, 110);
            this.group4.TabStop = false;

            // layout1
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

            // layout2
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

            // layout3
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

            // layout4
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

            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);

            // lblNPS
            this.lblNPS.Anchor = AnchorStyles.Right;
            this.lblNPS.AutoSize = true;
            this.lblNPS.ForeColor = System.Drawing.Color.Black;
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Text = "Nominal pipe size:";
            this.layout1.Controls.Add(this.lblNPS, 0, 0);
            this.layout1.SetColumnSpan(this.lblNPS, 2);

            // cbNPS
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_orf";
            this.cbNPS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbNPS, 2, 0);
            this.layout1.SetColumnSpan(this.cbNPS, 2);


            // lblPS
            this.lblPS.Anchor = AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";
            this.layout1.Controls.Add(this.lblPS, 4, 0);
            this.layout1.SetColumnSpan(this.lblPS, 2);

            // cbPS
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_orf";
            this.cbPS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbPS, 6, 0);
            this.layout1.SetColumnSpan(this.cbPS, 2);
            std_GroupType1 = new GroupType1(lblNPS, cbNPS, lblPS, cbPS);



            // lblMTDiameter
            this.lblMTDiameter.Anchor = AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);

            // tbMTDiameter
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_orf";
            this.tbMTDiameter.Name = "tbMTDiameter";
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatString = "";
            this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.EnterMoveNextControl = true;
            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);

            // lblMTDiameterUnit
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_orf";
            this.lblMTDiameterUnit.Anchor = AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);

            // lblMTAt
            this.lblMTAt.Anchor = AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = System.Drawing.Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);

            // tbMTTemp
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_orf";
            this.tbMTTemp.Name = "tbMTTemp";
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatString = "";
            this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.EnterMoveNextControl = true;
            this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);

            // lblMTTemp
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_orf";
            this.lblMTTemp.Anchor = AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);
            std_GroupType3 = new GroupType3(lblMTDiameter, tbMTDiameter, lblMTDiameterUnit, lblMTAt, tbMTTemp, lblMTTemp);


            // lblMTMatl
            this.lblMTMatl.Anchor = AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);

            // cbMTMatl
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_orf";
            this.cbMTMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbMTMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);

            // lblBest
            this.lblBest.Anchor = AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);
            std_GroupType5 = new GroupType5(lblMTMatl, cbMTMatl, lblBest);



            // lblOrificeDiameter
            this.lblOrificeDiameter.Anchor = AnchorStyles.Right;
            this.lblOrificeDiameter.AutoSize = true;
            this.lblOrificeDiameter.Name = "lblOrificeDiameter";
            this.lblOrificeDiameter.Text = "Orifice diameter:";
            this.lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeDiameter, 0, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameter, 2);

            // tbOrificeDiameter
            this.tbOrificeDiameter.AccessibleName = "pe_pzOrfDiam_orf";
            this.tbOrificeDiameter.Name = "tbOrificeDiameter";
            this.tbOrificeDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbOrificeDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbOrificeDiameter.Properties.EditFormat.FormatString = "";
            this.tbOrificeDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbOrificeDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbOrificeDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOrificeDiameter.EnterMoveNextControl = true;
            this.layout3.Controls.Add(this.tbOrificeDiameter, 2, 0);
            this.layout3.SetColumnSpan(this.tbOrificeDiameter, 2);


            // lblOrificeDiameterUnit
            this.lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_orf";
            this.lblOrificeDiameterUnit.Anchor = AnchorStyles.Left;
            this.lblOrificeDiameterUnit.AutoSize = true;
            this.lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
            this.lblOrificeDiameterUnit.Text = "UOM";
            this.lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout3.Controls.Add(this.lblOrificeDiameterUnit, 4, 0);
            this.layout3.SetColumnSpan(this.lblOrificeDiameterUnit, 1);

            // lblOrificeAt
            this.lblOrificeAt.Anchor = AnchorStyles.Right;
            this.lblOrificeAt.AutoSize = true;
            this.lblOrificeAt.Name = "lblOrificeAt";
            this.lblOrificeAt.Text = "at";
            this.lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeAt, 5, 0);
            this.layout3.SetColumnSpan(this.lblOrificeAt, 1);

            // tbOrificeTemp
            this.tbOrificeTemp.AccessibleName = "pe_pzOrfTemp_orf";
            this.tbOrificeTemp.Name = "tbOrificeTemp";
            this.tbOrificeTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbOrificeTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbOrificeTemp.Properties.EditFormat.FormatString = "";
            this.tbOrificeTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbOrificeTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbOrificeTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbOrificeTemp.EnterMoveNextControl = true;
            this.layout3.Controls.Add(this.tbOrificeTemp, 6, 0);
            this.layout3.SetColumnSpan(this.tbOrificeTemp, 2);


            // lblOrificeTemp
            this.lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_orf";
            this.lblOrificeTemp.Anchor = AnchorStyles.Left;
            this.lblOrificeTemp.AutoSize = true;
            this.lblOrificeTemp.Name = "lblOrificeTemp";
            this.lblOrificeTemp.Text = "UOM";
            this.lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout3.Controls.Add(this.lblOrificeTemp, 8, 0);
            this.layout3.SetColumnSpan(this.lblOrificeTemp, 1);
            std_GroupType10 = new GroupType10(lblOrificeDiameter, tbOrificeDiameter, lblOrificeDiameterUnit, lblOrificeAt, tbOrificeTemp, lblOrificeTemp);



            // lblOrificeMatl
            this.lblOrificeMatl.Anchor = AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);

            // cbOrificeMatl
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_orf";
            this.cbOrificeMatl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cbOrificeMatl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);
            std_GroupType7 = new GroupType7(lblOrificeMatl, cbOrificeMatl);
        }

        #endregion

        #region Methods

        public void SetGroupBox4Visibility(bool visible)
        {
            this.group4.Visible = visible;
        }

        #endregion
    }
}
