/*
 * Displays reference-condition fluid properties as caption and value label pairs inside one group
 * box. Both constructors build the same layout through InitializeComponent, and the second one
 * also stores the owning properties page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Shows fluid properties at reference conditions. The value labels are public so the owning
    /// properties page can write their text directly; the text set in InitializeComponent is only
    /// sample content.
    /// </summary>
    public class BasicBlock : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only by the page-taking constructor; it stays null when the parameterless one is
        /// used.
        /// </summary>
        private Velledex.EA.WinUIForms.FluidPropsPageCtrl page;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// All eleven labels are children of this box, so their locations are relative to it rather
        /// than to the control.
        /// </summary>
        private System.Windows.Forms.GroupBox groupControl3;
        /// <summary>
        /// Each value label sits under a bold caption in its column; this one is at x 136, below
        /// the "Molecular weight" caption.
        /// </summary>
        public DevExpress.XtraEditors.LabelControl molWeightLbl;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        public DevExpress.XtraEditors.LabelControl isentropicLbl;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        public DevExpress.XtraEditors.LabelControl refDensityLbl;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        public DevExpress.XtraEditors.LabelControl refTempLbl;
        /// <summary>
        /// Shown at y 64, with refTempLbl at y 83 under it, both beneath the "Reference Conditions"
        /// caption.
        /// </summary>
        public DevExpress.XtraEditors.LabelControl refPressLbl;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        public DevExpress.XtraEditors.LabelControl refCompressibilityLbl;
        private DevExpress.XtraEditors.LabelControl labelControl22;

        public BasicBlock()
        {
            InitializeComponent();
        }

        public BasicBlock(Velledex.EA.WinUIForms.FluidPropsPageCtrl page)
        {
            InitializeComponent();
            this.page = page;
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned here and stays null, so the check is what keeps Dispose
            // from failing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base control always gets its own
            // cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the labels are added and resumed at the end, so the group box
        /// is arranged once rather than once per label.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl3 = new System.Windows.Forms.GroupBox();
            this.molWeightLbl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.isentropicLbl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.refDensityLbl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.refTempLbl = new DevExpress.XtraEditors.LabelControl();
            this.refPressLbl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.refCompressibilityLbl = new DevExpress.XtraEditors.LabelControl();
            this.groupControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.refCompressibilityLbl);
            this.groupControl3.Controls.Add(this.labelControl22);
            this.groupControl3.Controls.Add(this.molWeightLbl);
            this.groupControl3.Controls.Add(this.labelControl16);
            this.groupControl3.Controls.Add(this.isentropicLbl);
            this.groupControl3.Controls.Add(this.labelControl15);
            this.groupControl3.Controls.Add(this.refDensityLbl);
            this.groupControl3.Controls.Add(this.labelControl21);
            this.groupControl3.Controls.Add(this.refTempLbl);
            this.groupControl3.Controls.Add(this.refPressLbl);
            this.groupControl3.Controls.Add(this.labelControl14);
            this.groupControl3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl3.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.groupControl3.Location = new System.Drawing.Point(0, 0);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(416, 191);
            this.groupControl3.TabIndex = 5;
            this.groupControl3.TabStop = false;
            this.groupControl3.Text = "Fluid Properties at Reference Conditions";
            // 
            // molWeightLbl
            // 
            this.molWeightLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.molWeightLbl.Location = new System.Drawing.Point(136, 146);
            this.molWeightLbl.Name = "molWeightLbl";
            this.molWeightLbl.Size = new System.Drawing.Size(70, 13);
            this.molWeightLbl.TabIndex = 88;
            this.molWeightLbl.Text = "3.1415926535";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.labelControl16.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl16.Location = new System.Drawing.Point(136, 102);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(71, 38);
            this.labelControl16.TabIndex = 87;
            this.labelControl16.Text = "Molecular weight";
            // 
            // isentropicLbl
            // 
            this.isentropicLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.isentropicLbl.Location = new System.Drawing.Point(6, 146);
            this.isentropicLbl.Name = "isentropicLbl";
            this.isentropicLbl.Size = new System.Drawing.Size(28, 13);
            this.isentropicLbl.TabIndex = 86;
            this.isentropicLbl.Text = "1.400";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl15.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.labelControl15.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl15.Location = new System.Drawing.Point(6, 102);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(71, 38);
            this.labelControl15.TabIndex = 85;
            this.labelControl15.Text = "Isentropic exponent";
            // 
            // refDensityLbl
            // 
            this.refDensityLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.refDensityLbl.Location = new System.Drawing.Point(136, 64);
            this.refDensityLbl.Name = "refDensityLbl";
            this.refDensityLbl.Size = new System.Drawing.Size(46, 13);
            this.refDensityLbl.TabIndex = 83;
            this.refDensityLbl.Text = "0.998078";
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl21.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.labelControl21.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl21.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl21.Location = new System.Drawing.Point(136, 20);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(100, 38);
            this.labelControl21.TabIndex = 82;
            this.labelControl21.Text = "Reference Density";
            // 
            // refTempLbl
            // 
            this.refTempLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.refTempLbl.Location = new System.Drawing.Point(6, 83);
            this.refTempLbl.Name = "refTempLbl";
            this.refTempLbl.Size = new System.Drawing.Size(63, 13);
            this.refTempLbl.TabIndex = 81;
            this.refTempLbl.Text = "and 0.0 °Zog";
            // 
            // refPressLbl
            // 
            this.refPressLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.refPressLbl.Location = new System.Drawing.Point(6, 64);
            this.refPressLbl.Name = "refPressLbl";
            this.refPressLbl.Size = new System.Drawing.Size(61, 13);
            this.refPressLbl.TabIndex = 73;
            this.refPressLbl.Text = "101.325 KPa";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.labelControl14.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl14.Location = new System.Drawing.Point(6, 20);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(124, 38);
            this.labelControl14.TabIndex = 72;
            this.labelControl14.Text = "Reference Conditions";
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl22.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.labelControl22.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl22.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl22.Location = new System.Drawing.Point(253, 20);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(111, 38);
            this.labelControl22.TabIndex = 89;
            this.labelControl22.Text = "Reference Compressibility";
            // 
            // refCompressibilityLbl
            // 
            this.refCompressibilityLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.refCompressibilityLbl.Location = new System.Drawing.Point(253, 64);
            this.refCompressibilityLbl.Name = "refCompressibilityLbl";
            this.refCompressibilityLbl.Size = new System.Drawing.Size(46, 13);
            this.refCompressibilityLbl.TabIndex = 90;
            this.refCompressibilityLbl.Text = "0.998078";
            // 
            // BasicBlock
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.groupControl3);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "BasicBlock";
            this.Size = new System.Drawing.Size(416, 191);
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
