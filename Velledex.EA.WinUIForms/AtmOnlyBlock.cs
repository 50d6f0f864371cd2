/*
 * A DevExpress user control with one numeric editor for atmospheric pressure, bound to the page's
 * FluidBS data source. The constructor builds the controls and subscribes to page changes so the
 * unit label follows the current pressure unit. ResetBlock rebinds the editor, and the Validating
 * handler range-checks typed values against limits converted into that unit. A rejected entry
 * writes its message into ErrorText, which Validate later reads to report the block's state.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Velledex.Common.Calc;
using Velledex.Common.ConfigLogic;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms
{
    public class AtmOnlyBlock : DevExpress.XtraEditors.XtraUserControl, IResetable, IValidate
    {
        /// <summary>
        /// Owning page; supplies the binding source, the controller used for parsing and checks,
        /// and the page manager whose events drive the unit label.
        /// </summary>
        private readonly FluidSelectionPageCtrl page;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.GroupBox referenceGroupCtrl;
        public DevExpress.XtraEditors.LabelControl atmPressureLbl;
        private DevExpress.XtraEditors.LabelControl refAtmLabel;
        public EATextEdit atmPressureEdit;

        public AtmOnlyBlock(FluidSelectionPageCtrl page)
        {
            InitializeComponent();
            this.page = page;
            // The handler is attached to the owner's page manager and is never detached in this
            // class.
            this.page.Owner.UIPManager.PageChanged += new PageChangedEventHandler(UIPManager_PageChanged);
            
        }

        void UIPManager_PageChanged(PageChangedEventArgs args)
        {
            // The unit label is refreshed only when navigating to the fluid selection page, so a
            // unit change elsewhere shows up on arrival.
            if (args.To.Equals("fluidSelectionPageCtrl"))
            {
                Units.Unit p = Units.GetCurrentUnit("Pressure");
                atmPressureLbl.Text = string.Format("{0} (absolute)",p.ShortName);
            }
        }

        #region IResetable Members

        /// <summary>
        /// A reset only rebinds, so the editor shows whatever the bound source currently holds.
        /// </summary>
        public void ResetBlock()
        {
            Rebind();
        }

        #endregion

        #region IValidator Members

        /// <summary>
        /// Reports valid unconditionally; the real check is Validate, which reads ErrorText.
        /// </summary>
        public bool ValidateBlock()
        {
            return true;
        }

        #endregion

        public void UpdatePresentation()
        {
        }


        #region private function

        private void Rebind()
        {
            // Clearing first keeps repeated resets from adding a second EditValue binding.
            atmPressureEdit.DataBindings.Clear();
            atmPressureEdit.DataBindings.Add("EditValue", this.page.FluidBS, "UserAtmosphericPressure");
        }

        #endregion

        private void atmPressureEdit_Validating(object sender, CancelEventArgs e)
        {
            TextEdit edit = (TextEdit)sender;
            // An empty editor is rejected before any message is built, so no MessageBox appears,
            // ErrorText is left as it was and CausesValidation stays true.
            if (this.page.Owner.controller.CheckEmpty(edit))
            {
                e.Cancel = true;
                return;
            }
            double outValue;
            string strTip = null;
            // Limits are fixed integers converted into the current pressure unit, so the accepted
            // range follows the unit shown in the label.
            double min = Units.ConvertFromInt("Pressure", 7);
            double max = Units.ConvertFromInt("Pressure", 18);
            if (this.page.Owner.controller.GetEditFloatValue(edit, out outValue))
            {
                // Both limits are inclusive: a value exactly equal to min or max passes.
                if (outValue < min || outValue > max)
                {
                    e.Cancel = true;
                    // The placeholders receive value, unit, min, unit, max, unit; the unit comes
                    // from the label text, e.g. "psia (absolute)" after a page change.
                    strTip = string.Format(WinUIForms.Properties.Resources.ReferencePressureOutsideRange, outValue.ToString("F3"), atmPressureLbl.Text, min, atmPressureLbl.Text, max,atmPressureLbl.Text);
                    // The rejected value is cleared after the message text is built, so the tip
                    // still quotes the number the user typed.
                    edit.EditValue = null;
                }
            }
            else
            {
                e.Cancel = true;
                // Text that cannot be parsed as a number gets the same out-of-range message,
                // quoting the raw text instead of a formatted value.
                strTip = string.Format(WinUIForms.Properties.Resources.ReferencePressureOutsideRange, edit.Text, atmPressureLbl.Text, min, atmPressureLbl.Text, max, atmPressureLbl.Text);
            }
            if (e.Cancel)
            {
                // Validate() reads ErrorText, so a rejected entry keeps the block invalid until
                // ErrorText is cleared.
                edit.ErrorText = strTip;
                MessageBox.Show(this, strTip, WinUIForms.Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            // Runs whether or not the value was rejected, so this editor's Validating handler is
            // not raised again after the first check.
            edit.CausesValidation = false;
        }

        /// <summary>
        /// Every text change asks the controller to re-evaluate this editor, so error state can
        /// change while typing rather than only on leaving the field.
        /// </summary>
        private void atmPressureEdit_TextChanged(object sender, EventArgs e)
        {
            this.page.Owner.controller.UpdateValidation(this.atmPressureEdit);
        }

        #region IValidate Members


        /// <summary>
        /// Valid when ErrorText is null or empty.
        /// </summary>
        public bool Validate()
        {
            return string.IsNullOrEmpty(this.atmPressureEdit.ErrorText);
        }

        /// <summary>
        /// The block supplies no message text of its own and asks for none to be shown.
        /// </summary>
        public string ErrorMessage
        {
            get { return string.Empty; }
        }

        public bool IsShowMessage
        {
            get { return false; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults: the editor starts at "14.696" and the label at "psia" until a rebind
        /// or a page change replaces them. Validating and TextChanged are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.referenceGroupCtrl = new System.Windows.Forms.GroupBox();
            this.atmPressureLbl = new DevExpress.XtraEditors.LabelControl();
            this.refAtmLabel = new DevExpress.XtraEditors.LabelControl();
            this.atmPressureEdit = new EATextEdit();
            this.referenceGroupCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.atmPressureEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // referenceGroupCtrl
            // 
            this.referenceGroupCtrl.AccessibleName = "fs_atm";
            this.referenceGroupCtrl.Controls.Add(this.atmPressureLbl);
            this.referenceGroupCtrl.Controls.Add(this.refAtmLabel);
            this.referenceGroupCtrl.Controls.Add(this.atmPressureEdit);
            this.referenceGroupCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.referenceGroupCtrl.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.referenceGroupCtrl.Location = new System.Drawing.Point(0, 0);
            this.referenceGroupCtrl.Name = "referenceGroupCtrl";
            this.referenceGroupCtrl.Size = new System.Drawing.Size(333, 106);
            this.referenceGroupCtrl.TabIndex = 3;
            this.referenceGroupCtrl.TabStop = false;
            this.referenceGroupCtrl.Text = "Atmospheric Pressure";
            // 
            // atmPressureLbl
            // 
            this.atmPressureLbl.AccessibleName = "fs_atmUnit";
            this.atmPressureLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.atmPressureLbl.Appearance.Options.UseForeColor = true;
            this.atmPressureLbl.Location = new System.Drawing.Point(240, 51);
            this.atmPressureLbl.Name = "atmPressureLbl";
            this.atmPressureLbl.Size = new System.Drawing.Size(19, 13);
            this.atmPressureLbl.TabIndex = 10;
            this.atmPressureLbl.Text = "psia";
            // 
            // refAtmLabel
            // 
            this.refAtmLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.refAtmLabel.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.refAtmLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.refAtmLabel.Appearance.Options.UseBackColor = true;
            this.refAtmLabel.Appearance.Options.UseForeColor = true;
            this.refAtmLabel.Location = new System.Drawing.Point(18, 51);
            this.refAtmLabel.Name = "refAtmLabel";
            this.refAtmLabel.Size = new System.Drawing.Size(108, 13);
            this.refAtmLabel.TabIndex = 6;
            this.refAtmLabel.Text = "Atmospheric pressure:";
            // 
            // atmPressureEdit
            // 
            this.atmPressureEdit.EditValue = "14.696";
            this.atmPressureEdit.EnterMoveNextControl = true;
            this.atmPressureEdit.Location = new System.Drawing.Point(153, 46);
            this.atmPressureEdit.Name = "atmPressureEdit";
            this.atmPressureEdit.Properties.AccessibleName = "fs_atmValue";
            this.atmPressureEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.atmPressureEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.atmPressureEdit.Properties.Appearance.Options.UseForeColor = true;
            this.atmPressureEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.atmPressureEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.atmPressureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.atmPressureEdit.Properties.DisplayFormat.FormatString = "F3";
            this.atmPressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.atmPressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.atmPressureEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.atmPressureEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.atmPressureEdit.Properties.NullText = "N/A";
            this.atmPressureEdit.Size = new System.Drawing.Size(81, 22);
            this.atmPressureEdit.TabIndex = 3;
            this.atmPressureEdit.Validating += new System.ComponentModel.CancelEventHandler(this.atmPressureEdit_Validating);
            this.atmPressureEdit.TextChanged += new System.EventHandler(this.atmPressureEdit_TextChanged);
            // 
            // AtmOnlyBlock
            // 
            this.AccessibleDescription = "Atmospheric Pressure-Only Block";
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.referenceGroupCtrl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "AtmOnlyBlock";
            this.Size = new System.Drawing.Size(333, 106);
            this.referenceGroupCtrl.ResumeLayout(false);
            this.referenceGroupCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.atmPressureEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
