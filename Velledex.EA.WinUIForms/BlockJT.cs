/*
 * A DevExpress user control derived from BlockBase that builds the primary element sizing panel.
 * The panel is a two-by-two grid of group boxes for pipe size and schedule, meter tube diameter,
 * temperature and material, orifice diameter, temperature and material, and a Joule-Thomson
 * coefficient section. InitializeComponent creates the controls and hands each row of them to a
 * std_GroupType bundle, which ValidateFields later reads from. The constructor hides empty groups
 * and defers event wiring and tab order to Load. Ticking the checkbox writes JouleThomsonSpecified
 * into the owner's state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using Velledex.EA.Entities;
using DevExpress.XtraEditors.Repository;
using DevExpress.LookAndFeel;
using Velledex.EA.WinUIForms.Properties;
using DevExpress.XtraEditors;

namespace Velledex.EA.WinUIForms
{
    public class BlockJT : BlockBase
    {
        #region Controls

            #region Group0             
        
            private GroupBox group0;
            private GroupBox group1;
            private GroupBox group3;
            protected GroupBox group2;
            private GroupBox group4;

            /// <summary>
            /// layout0 is the outer two-by-two grid. Its 60% left column holds group1 above group3,
            /// and its 40% right column holds group2 above group4.
            /// </summary>
            private TableLayoutPanel layout0;
            private TableLayoutPanel layout1;
            protected TableLayoutPanel layout2;
            private TableLayoutPanel layout3;
            private TableLayoutPanel layout4;

            // Primary Pipe        
            private Label lblNPS;
            /// <summary>
            /// Starts with no item selected because SelectedIndex is set to -1.
            /// </summary>
            private ComboBox cbNPS;
            private Label lblPS;
            private ComboBox cbPS;

            // Meter Tube
            private Label lblMTDiameter;
            /// <summary>
            /// Diameters are shown with format F4 and temperatures with F2, so 7.981 is displayed
            /// as 7.9810. Editing uses a plain numeric format.
            /// </summary>
            private Velledex.EA.WinUIControls.EATextEdit tbMTDiameter;
            private Label lblMTDiameterUnit;
            private Label lblMTAt;
            private Velledex.EA.WinUIControls.EATextEdit tbMTTemp;
            private Label lblMTTemp;
            private Label lblMTMatl;
            private ComboBox cbMTMatl;
            private Label lblBest;

            // Orifice
            private Label lblOrificeDiameter;
            private Velledex.EA.WinUIControls.EATextEdit tbOrificeDiameter;
            private Label lblOrificeDiameterUnit;
            private Label lblOrificeAt;
            private Velledex.EA.WinUIControls.EATextEdit tbOrificeTemp;
            private Label lblOrificeTemp;
            private Label lblOrificeMatl;
            private ComboBox cbOrificeMatl;

            //Joule Thomson
            private Label lblJTUnit;
            /// <summary>
            /// Declared as TextEdit but created as an EATextEdit. It starts disabled, and its
            /// display format e4 shows 0.000123 as 1.2300e-004.
            /// </summary>
            private TextEdit tbJTCoeff;
            private CheckBox chbUseJT;
            private Label lblUseJT;
            private Label lblJtNominal;
        
                /// <summary>
                /// Controls are placed by column and row, and then given a column span. In layout1
                /// and layout3, column 0 is 15% wide, columns 1 to 8 are 10% each and column 9 is
                /// 5%. A label at column 0 with span 2 therefore covers 25%. Each GroupType bundle
                /// is created only after all of its controls have been configured.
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
                this.lblOrificeDiameter = new System.Windows.Forms.Label();
                this.tbOrificeDiameter = new Velledex.EA.WinUIControls.EATextEdit();
                this.lblOrificeDiameterUnit = new System.Windows.Forms.Label();
                this.lblOrificeAt = new System.Windows.Forms.Label();
                this.tbOrificeTemp = new Velledex.EA.WinUIControls.EATextEdit();
                this.lblOrificeTemp = new System.Windows.Forms.Label();
                this.lblOrificeMatl = new System.Windows.Forms.Label();
                this.cbOrificeMatl = new System.Windows.Forms.ComboBox();
                this.lblJTUnit = new System.Windows.Forms.Label();
                this.tbJTCoeff = new Velledex.EA.WinUIControls.EATextEdit();
                this.chbUseJT = new System.Windows.Forms.CheckBox();
                this.lblUseJT = new System.Windows.Forms.Label();
                this.lblJtNominal = new System.Windows.Forms.Label();

                #region group0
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
                #endregion

                #region group1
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
                #endregion

                #region group2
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
                #endregion

                #region group3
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
                #endregion

                #region group4
                // 
                // group4
                // 
                this.group4.Controls.Add(this.layout4);
                this.group4.Dock = System.Windows.Forms.DockStyle.Fill;
                this.group4.Location = new System.Drawing.Point(521, 119);
                this.group4.Name = "group4";
                this.group4.Size = new System.Drawing.Size(274, 110);
                this.group4.TabStop = false;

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
                #endregion

                // control foundation                    
                this.Appearance.BackColor = System.Drawing.Color.Transparent;
                this.Appearance.Options.UseBackColor = true;
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
                this.Controls.Add(this.group0);
                this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                this.LookAndFeel.UseDefaultLookAndFeel = false;
                this.Name = "DefaultBlock";
                this.Size = new System.Drawing.Size(804, 252);

            // labels for the text boxes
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
                this.cbNPS.AccessibleName = "pe_pzNomPipeSize_orf";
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
                this.layout1.SetColumnSpan(this.lblPS,2);
                // 
                // cbPS
                // 
                this.cbPS.AccessibleName = "pe_pzPipeSchedule_orf";
                this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cbPS.FormattingEnabled = true;
                this.cbPS.Name = "cbPS";
                this.cbPS.SelectedIndex = -1;
                this.layout1.Controls.Add(this.cbPS, 6, 0);
                this.layout1.SetColumnSpan(this.cbPS, 2);
                this.std_GroupType1 = new GroupType1(this.lblNPS, this.cbNPS, this.lblPS, this.cbPS);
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
                // 
                // lblMTDiameterUnit
                // 
                this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_orf";
                this.lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.lblMTDiameterUnit.AutoSize = true;
                this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
                this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
                this.lblMTDiameterUnit.Text = "UOM";
                this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1); 
                this.layout1.SetColumnSpan(this.lblMTDiameterUnit,1);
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
                this.layout1.SetColumnSpan(this.lblMTAt,1);
                // 
                // tbMTTemp
                // 
                this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_orf";
                this.tbMTTemp.Name = "tbMTTemp";
                this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
                this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                this.tbMTTemp.Properties.EditFormat.FormatString = "";
                this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
                this.tbMTTemp.EnterMoveNextControl = true;
                this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
                this.layout1.SetColumnSpan(this.tbMTTemp, 2);
                // 
                // lblMTTemp
                // 
                this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_orf";
                this.lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.lblMTTemp.AutoSize = true;
                this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
                this.lblMTTemp.Name = "lblMTTemp";
                this.lblMTTemp.Text = "UOM";
                this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.layout1.Controls.Add(this.lblMTTemp, 8, 1); 
                this.layout1.SetColumnSpan(this.lblMTTemp,1);
                this.std_GroupType3 = new GroupType3(this.lblMTDiameter, this.tbMTDiameter, this.lblMTDiameterUnit, this.lblMTAt, this.tbMTTemp, this.lblMTTemp);
                // 
                // lblMTMatl
                // 
                this.lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
                this.lblMTMatl.AutoSize = true;
                this.lblMTMatl.Name = "lblMTMatl";
                this.lblMTMatl.Text = "Meter tube material:";
                this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.layout1.Controls.Add(lblMTMatl, 0, 2);
                this.layout1.SetColumnSpan(this.lblMTMatl, 2);
                // 
                // cbMTMatl
                // 
                this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_orf";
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
                this.lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
                this.lblBest.Name = "lblBest";
                this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
                this.layout1.Controls.Add(this.lblBest, 6, 2); 
                this.layout1.SetColumnSpan(this.lblBest,4);
                this.std_GroupType5 = new GroupType5(this.lblMTMatl, this.cbMTMatl, this.lblBest);
                // 
                // lblOrificeDiameter
                // 
                this.lblOrificeDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
                this.lblOrificeDiameter.AutoSize = true;
                this.lblOrificeDiameter.Name = "lblOrificeDiameter";
                this.lblOrificeDiameter.Text = "Orifice diameter:";
                this.lblOrificeDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.layout3.Controls.Add(this.lblOrificeDiameter, 0, 0);
                this.layout3.SetColumnSpan(this.lblOrificeDiameter, 2);
                // 
                // tbOrificeDiameter
                // 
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
                // 
                // lblOrificeDiameterUnit
                // 
                this.lblOrificeDiameterUnit.AccessibleName = "pe_pzOrfDiamUnit_orf";
                this.lblOrificeDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.lblOrificeDiameterUnit.AutoSize = true;
                this.lblOrificeDiameterUnit.Name = "lblOrificeDiameterUnit";
                this.lblOrificeDiameterUnit.Text = "UOM";
                this.lblOrificeDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.layout3.Controls.Add(this.lblOrificeDiameterUnit, 4, 0); 
                this.layout3.SetColumnSpan(this.lblOrificeDiameterUnit,1);
                // 
                // lblOrificeAt
                // 
                this.lblOrificeAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
                this.lblOrificeAt.AutoSize = true;
                this.lblOrificeAt.Name = "lblOrificeAt";
                this.lblOrificeAt.Text = "at";
                this.lblOrificeAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.layout3.Controls.Add(this.lblOrificeAt, 5, 0);
                this.layout3.SetColumnSpan(this.lblOrificeAt, 1);
                // 
                // tbOrificeTemp
                // 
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
                // 
                // lblOrificeTemp
                // 
                this.lblOrificeTemp.AccessibleName = "pe_pzOrfTempUnit_orf";
                this.lblOrificeTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.lblOrificeTemp.AutoSize = true;
                this.lblOrificeTemp.Name = "lblOrificeTemp";
                this.lblOrificeTemp.Text = "UOM";
                this.lblOrificeTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.layout3.Controls.Add(this.lblOrificeTemp, 8, 0); 
                this.layout3.SetColumnSpan(this.lblOrificeTemp,1);
                this.std_GroupType10 = new GroupType10(this.lblOrificeDiameter, this.tbOrificeDiameter, this.lblOrificeDiameterUnit, this.lblOrificeAt, this.tbOrificeTemp, this.lblOrificeTemp);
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
                this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_orf";
                this.cbOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cbOrificeMatl.FormattingEnabled = true;
                this.cbOrificeMatl.Name = "cbOrificeMatl";
                this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
                this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);
                this.std_GroupType7 = new GroupType7(this.lblOrificeMatl, this.cbOrificeMatl);
                // 
                // chbUseJT
                // 
                this.chbUseJT.AccessibleName = "pe_pzUseJT_orf";
                this.chbUseJT.Anchor = System.Windows.Forms.AnchorStyles.Right;
                this.chbUseJT.AutoSize = true;
                this.chbUseJT.Location = new System.Drawing.Point(3, 6);
                this.chbUseJT.Name = "chbUseJT";
                this.chbUseJT.UseVisualStyleBackColor = true;
                this.layout4.Controls.Add(this.chbUseJT, 0, 0);
                this.layout4.SetColumnSpan(this.chbUseJT, 1);
                // 
                // lblUseJT
                // 
                this.lblUseJT.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.lblUseJT.AutoSize = true;
                this.lblUseJT.Name = "lblUseJT";
                this.lblUseJT.Text = "Use Joule-Thomson Coefficient to calculate temperature at upstream tap location";
                this.layout4.Controls.Add(this.lblUseJT, 1, 0); 
                this.layout4.SetColumnSpan(this.lblUseJT,4);
                // 
                // tbJTCoeff
                // 
                this.tbJTCoeff.AccessibleName = "pe_pzJT_orf";
                this.tbJTCoeff.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                this.tbJTCoeff.Name = "tbJTCoeff";
                this.tbJTCoeff.Enabled = false;
                this.tbJTCoeff.Properties.DisplayFormat.FormatString = "e4";
                this.tbJTCoeff.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                this.tbJTCoeff.Properties.EditFormat.FormatString = "";
                this.tbJTCoeff.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.tbJTCoeff.EnterMoveNextControl = true;
                this.layout4.Controls.Add(this.tbJTCoeff, 1, 1);
                this.layout4.SetColumnSpan(this.tbJTCoeff, 2);
                // 
                // lblJTUnit
                // 
                this.lblJTUnit.AccessibleName = "pe_pzJTUnit_orf";
                this.lblJTUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.lblJTUnit.AutoSize = true;
                this.lblJTUnit.Name = "lblJTUnit";
                this.lblJTUnit.Text = "UOM";
                this.layout4.Controls.Add(this.lblJTUnit, 3, 1);
                this.layout4.SetColumnSpan(this.lblJTUnit, 1);
                // 
                // lblJtNominal
                // 
                this.lblJtNominal.AccessibleName = "pe_pzJTNominal_orf";
                this.lblJtNominal.AutoSize = true;
                this.lblJtNominal.Anchor = System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Left;
                this.lblJtNominal.Name = "lblJtNominal";
                this.lblJtNominal.Text = "at nominal operating conditions";
                this.layout4.Controls.Add(this.lblJtNominal, 1, 2); 
                this.layout4.SetColumnSpan(this.lblJtNominal,3);
                this.std_GroupType11 = new GroupType11(this.lblJTUnit, this.tbJTCoeff, this.chbUseJT, this.lblUseJT, this.lblJtNominal);
            }                
            #endregion            

        #endregion

        /// <summary>
        /// This only changes visibility. The Joule-Thomson handlers and the flag in the state stay
        /// as they are.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            group4.Visible = visible;
        }
        
        public BlockJT(PrimaryElementPageCtrl owner) : base(owner)
        {
            // This must run before the emptiness checks below, because the layouts hold no
            // controls until InitializeComponent has filled them.
            InitializeComponent();
            // A group box is hidden when its layout received no controls. Nothing is placed in
            // layout2, so group2 always starts hidden. group4 stays visible unless
            // SetGroupBox4Visibility turns it off.
            if (layout1.Controls.Count == 0)
                group1.Visible = false;
            if (layout2.Controls.Count == 0)
                group2.Visible = false;
            if (layout3.Controls.Count == 0)
                group3.Visible = false;
            if (layout4.Controls.Count == 0)
                group4.Visible = false;
            Load += OnLoad;
            ManualCtor();
        }
        
        private void ManualCtor()
        {
            // Handlers are attached on Load, not in the constructor, and run after OnLoad, which
            // was subscribed first. Tab order and the Joule-Thomson wiring are only in place once
            // the control has loaded.
            Load += (a, e) =>
            {
                // Because this is subscribed inside Load, any change to the checkbox before
                // loading does not write to the state.
                this.chbUseJT.CheckedChanged += new System.EventHandler(chbUseJT_CheckedChanged);
                SetTabIndex();

                // The coefficient blocks focus from leaving only while "use Joule-Thomson" is
                // checked. When the box is unchecked, an empty coefficient is accepted.
                this.tbJTCoeff.Validating += (sender, f) =>
                {
                    if (chbUseJT.Checked)
                    {
                        // A true result from CheckEmpty means the field is empty. Cancelling keeps
                        // focus in the box until a value is entered.
                        if (page.Owner.controller.CheckEmpty(tbJTCoeff))
                            f.Cancel = true;
                    }
                };

                // Every edit of the coefficient re-runs the controller's validation for that box,
                // whether or not the checkbox is ticked.
                tbJTCoeff.EditValueChanged += (m, n) => page.Owner.controller.UpdateValidation(this.tbJTCoeff);
            };
        }

        private void chbUseJT_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches store the flag. In the sized-updated state the flag is written first,
            // and the same state is then set again so that anything SetState triggers sees the new
            // value.
            if (page.Owner.State.AppState.GetCurrentState() == Constants.C_APP_STATE.C_APP_STATE_SIZED_UPDATED)
            {
                page.Owner.State.PrimaryElement.JouleThomsonSpecified = chbUseJT.Checked;
                page.Owner.State.AppState.SetState(Constants.C_APP_STATE.C_APP_STATE_SIZED_UPDATED);
            }
            else
                page.Owner.State.PrimaryElement.JouleThomsonSpecified = chbUseJT.Checked;
        }

        #region ValidationEmptyField

        /// <summary>
        /// The base checks run first. The four numeric fields are then read through their GroupType
        /// bundles rather than the private fields. Both diameters are checked in OnlyErrorsCheck
        /// mode.
        /// </summary>
        internal override void ValidateFields()
        {
            base.ValidateFields();

            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
            ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Resources.LblMeterTubeTemperature, false);
            ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
            // The orifice temperature goes through the meter tube temperature check. Only the
            // label resource differs, so both temperatures share the same rules.
            ValidateMeterTubeTemperature(std_GroupType10.tbOrificeTemp, Resources.LblOrificeTemperature, false);

        }

        // EA-783
        public override bool ValidateMeterTubeDiameterWarnings(TextEdit te, ValidationMode vm)
        {
            // Warnings for the meter tube diameter use the base rules unchanged. The orifice
            // diameter override below does the same.
            return base.ValidateMeterTubeDiameterWarningsBase(te, vm);
        }

        public override bool ValidateOrificeDiameterWarnings(TextEdit te, ValidationMode vm)
        {
            return base.ValidateOrificeDiameterWarningsBase(te, vm);
        }


        #endregion ValidationEmptyField

        // Tab index memos for the controls
        // tbMTDiameter 2  
        // tbMTTemp 4
        // tbOrificeDiameter 6
        // tbOrificeTemp 7
        private void SetTabIndex()
        {
            // group0 and group3 are only containers. With TabStop set to false, tabbing lands on
            // their child controls and not on the boxes.
            group0.TabIndex = 0;
            group0.TabStop = false;

            group3.TabIndex = 1;
            group3.TabStop = false;

            // Tab order alternates between the first and second rows of layout1: pipe size, then
            // meter tube diameter, then schedule, then temperature. Indices are relative to each
            // parent container, so the duplicate 1 on group3 does not clash.
            cbNPS.TabIndex = 1;
            tbMTDiameter.TabIndex = 2;
            cbPS.TabIndex = 3;
            tbMTTemp.TabIndex = 4;
            cbMTMatl.TabIndex = 5;

            // layout 3
            tbOrificeDiameter.TabIndex = 6;
            tbOrificeTemp.TabIndex = 7;

            cbOrificeMatl.TabIndex = 8;

            // The checkbox comes last, after the orifice material.
            chbUseJT.TabIndex = 9;
            // A single space leaves the checkbox with no visible caption, since its description is
            // shown in lblUseJT next to it.
            chbUseJT.Text = " ";
        }
    }

}
