/*
 * A user control that edits a single reference temperature bound to the owning page's fluid
 * binding source, checks it against a configured range and pushes parsed values into the shared
 * system state. The public constructor wires the key, mouse and unit-change handlers, and
 * ResetBlock rebinds the editor. A key or mouse press turns CausesValidation on, and
 * ValidateTemperature turns it off again after every run, so a check follows only user input.
 * TextChanged puts back rejected text and asks the page controller to refresh validation.
 * Validated may empty the custom liquid reference list when the fluid ID is 33.
 */
using DevExpress.XtraEditors;
using Velledex.Common.Calc;
using Velledex.Common.ConfigLogic;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    public class TempAtmBlock : XtraUserControl, IResetable, IFieldValidate, IValidate
    {
        private FluidSelectionPageCtrl page;
        /// <summary>
        /// Set just before the error box is shown so that the next TextChanged returns early, once,
        /// without calling the controller.
        /// </summary>
        private bool disableOnValidation = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds text that could not be parsed, so TextChanged can put it back while validation is
        /// switched off.
        /// </summary>
        string lastWrongText = "";

        public System.Windows.Forms.GroupBox referenceGroupCtrl;
        public DevExpress.XtraEditors.LabelControl tempUnitLbl;
        private DevExpress.XtraEditors.LabelControl refTempLbl;
        public EATextEdit refTempEdit;



        /// <summary>
        /// Only builds the designer controls; page stays unset, so the public constructor is the
        /// one to use.
        /// </summary>
        private TempAtmBlock()
        {
            InitializeComponent();
        }


        /// <summary>
        /// page must be non-null, because AddHandlers and every validation path read from it.
        /// </summary>
        public TempAtmBlock(FluidSelectionPageCtrl page)
            : this()
        {
            this.page = page;

            AddHandlers();
        }

        private void Rebind()
        {

            // Existing bindings are cleared first, since WinForms rejects a second binding on the
            // same EditValue property.
            refTempEdit.DataBindings.Clear();
            refTempEdit.DataBindings.Add("EditValue", page.FluidBS, "NullableUserReferenceTemperature");
        }

        #region Event Handlers
        /// <summary>
        /// Turns validation back on after the user types; ValidateTemperature turns it off after
        /// every run.
        /// </summary>
        private void KeyDown(object sender, KeyEventArgs e)
        {
            TextEdit edit = sender as TextEdit;
            edit.CausesValidation = true;
        }

        private void MouseDown(object sender, MouseEventArgs e)
        {
            TextEdit edit = sender as TextEdit;
            edit.CausesValidation = true;
        }

        private void AddHandlers()
        {
            refTempEdit.KeyDown += new KeyEventHandler(KeyDown);
            refTempEdit.MouseDown += new MouseEventHandler(MouseDown);

            // A unit change updates the label and drops any current error, because the range
            // message was written in the old unit.
            Units.UnitsChanged += () =>
            {
                tempUnitLbl.Text = Units.GetCurrentUnit("Temperature").ShortName;
                CleanErrors();
            };

            tempUnitLbl.Text = Units.GetCurrentUnit("Temperature").ShortName;
        }

        #endregion

        #region Operation
        public void ResetBlock()
        {
            Rebind();
        }

        /// <summary>
        /// Returns true without any check; the editor's state is reported through Validate.
        /// </summary>
        public bool ValidateBlock()
        {
            return true;
        }

        public void UpdatePresentation()
        {
        }
        #endregion

        #region Interface
        private void CleanErrors()
        {
            // Only acts when an error is shown: it empties the text and sets the model's nullable
            // temperature to null.
            if (refTempEdit.ErrorText.Length != 0)
            {
                refTempEdit.ErrorText = "";
                refTempEdit.Text = "";
                page.Owner.State.Fluid.NullableUserReferenceTemperature = null;
            }

        }

        private void refTempEdit_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the editor while the value is invalid.
            e.Cancel = !ValidateTemperature(true);
        }

        private bool ValidateTemperature(bool showMessages)
        {
            lastWrongText = "";
            TextEdit edit = refTempEdit;

            bool valid = true;

            // check empty
            if (page.Owner.controller.CheckEmpty(edit))
            {
                valid = false;
            }

            // check value
            else
            {
                var ranges = Validation.GetRefTempRanges();
                double value = 0.0;
                if (page.Owner.controller.GetEditFloatValue(edit, out value))  // convert the value and validate the range
                {
                    // The parsed value is stored before the range check, so an out-of-range value
                    // also reaches the state. With a range of 0 to 100 and input 150, the state
                    // gets 150, valid is false and the message shows "150.00" with the unit label.
                    if (SystemState.Instance.Fluid.UserReferenceTemperature != value)
                    {
                        SystemState.Instance.Fluid.UserReferenceTemperature = value;
                    }

                    if (value < ranges.First || value > ranges.Second)
                    {
                        valid = false;
                        string error = string.Format(Properties.Resources.ReferenceTempOutsideRange, value.ToString("F2", CultureInfo.CurrentCulture), tempUnitLbl.Text, ranges.First, ranges.Second);
                        edit.ErrorText = error;
                        if (showMessages)
                        {
                            // Set before the message box, so the TextChanged that follows is
                            // skipped once.
                            disableOnValidation = true;
                            MessageBox.Show(this, error, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    valid = false;
                    edit.ErrorText = Properties.Resources.InvalidCaracters;
                    // The bad text is kept so that TextChanged can restore it.
                    lastWrongText = edit.Text;
                }
            }

            // Runs on every path, whatever the result, so a new key or mouse press is needed
            // before the next check.
            edit.CausesValidation = false;
            return valid;
        }

        private void refTempEdit_TextChanged(object sender, EventArgs e)
        {

            if (disableOnValidation)
            {
                disableOnValidation = false;
                return;
            }

            // Restores the rejected text only while validation is switched off; the field is
            // cleared first, so restoring once does not repeat.
            if (!refTempEdit.CausesValidation && !String.IsNullOrEmpty(lastWrongText))
            {
                string lastText = lastWrongText;
                lastWrongText = "";
                refTempEdit.Text = lastText;
            }

            page.Owner.controller.UpdateValidation(refTempEdit);
        }
        #endregion

        #region IValidate Members

        public bool Validate()
        {
            // Valid exactly when the editor has no error text.
            return string.IsNullOrEmpty(refTempEdit.ErrorText);
        }

        public string ErrorMessage
        {
            get
            {
                return string.Empty;
            }
        }

        public bool IsShowMessage
        {
            get { return false; }
        }
        #endregion

        #region IFieldValidate Members

        public void ValidateFields()
        {
        }

        #endregion

        private void refTempEdit_Validated(object sender, EventArgs e)
        {
            // Only fluid ID 33 has its reference list checked.
            if (SystemState.Instance.Fluid.ID == 33)
            {
                TextEdit edit = sender as TextEdit;
                // Skipped when either value is null or the control is hidden.
                if (edit.EditValue != null && edit.OldEditValue != null && this.Visible)
                {
                    CheckRefListCustomLiquid();
                }
            }
        }

        private void CheckRefListCustomLiquid()
        {
            // Skips an empty ReferencePoint list; the reference density is cleared once the system
            // reference temperature no longer matches its first point.
            if (SystemState.Instance.Fluid.ID == 33 && SystemState.Instance.Fluid.CustomLiquidTData.ReferencePoint.Any() && SystemState.Instance.Fluid.SystemReferenceTemperature != SystemState.Instance.Fluid.CustomLiquidTData.ReferencePoint[0].SystemTemperature)
            {
                SystemState.Instance.Fluid.CustomLiquidTData.SetRefListToEmpty();
            }
        }

        #region Designer

/// <summary> 
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
{
    // components is released only on explicit disposal, and only if the designer created it.
    if (disposing && (components != null))
    {
                components.Dispose();
    }
            base.Dispose(disposing);
}

    #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.referenceGroupCtrl = new System.Windows.Forms.GroupBox();
            this.tempUnitLbl = new DevExpress.XtraEditors.LabelControl();
            this.refTempLbl = new DevExpress.XtraEditors.LabelControl();
            this.refTempEdit = new EATextEdit();
            this.referenceGroupCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refTempEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // referenceGroupCtrl
            // 
            this.referenceGroupCtrl.AccessibleName = "rc_rcmp";
            this.referenceGroupCtrl.Controls.Add(this.tempUnitLbl);
            this.referenceGroupCtrl.Controls.Add(this.refTempLbl);
            this.referenceGroupCtrl.Controls.Add(this.refTempEdit);
            this.referenceGroupCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.referenceGroupCtrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.referenceGroupCtrl.Location = new System.Drawing.Point(0, 0);
            this.referenceGroupCtrl.Name = "referenceGroupCtrl";
            this.referenceGroupCtrl.Size = new System.Drawing.Size(333, 106);
            this.referenceGroupCtrl.TabIndex = 3;
            this.referenceGroupCtrl.TabStop = false;
            this.referenceGroupCtrl.Text = "Reference Conditions";
            // 
            // tempUnitLbl
            // 
            this.tempUnitLbl.AccessibleName = "rcRefTempUnit_cmp";
            this.tempUnitLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.tempUnitLbl.Appearance.Options.UseForeColor = true;
            this.tempUnitLbl.Location = new System.Drawing.Point(241, 33);
            this.tempUnitLbl.Name = "tempUnitLbl";
            this.tempUnitLbl.Size = new System.Drawing.Size(11, 13);
            this.tempUnitLbl.TabIndex = 9;
            this.tempUnitLbl.Text = "°F";
            // 
            // refTempLbl
            // 
            this.refTempLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.refTempLbl.Appearance.Options.UseForeColor = true;
            this.refTempLbl.Location = new System.Drawing.Point(19, 33);
            this.refTempLbl.Name = "refTempLbl";
            this.refTempLbl.Size = new System.Drawing.Size(117, 13);
            this.refTempLbl.TabIndex = 5;
            this.refTempLbl.Text = "Reference temperature:";
            // 
            // refTempEdit
            // 
            this.refTempEdit.EditValue = "68.00";
            this.refTempEdit.EnterMoveNextControl = true;
            this.refTempEdit.Location = new System.Drawing.Point(154, 29);
            this.refTempEdit.Name = "refTempEdit";
            this.refTempEdit.Properties.AccessibleName = "rcRefTempValue_cmp";
            this.refTempEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.refTempEdit.Properties.Appearance.Options.UseForeColor = true;
            this.refTempEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.refTempEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.refTempEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.refTempEdit.Properties.DisplayFormat.FormatString = "F2";
            this.refTempEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.refTempEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.refTempEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.refTempEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.refTempEdit.Size = new System.Drawing.Size(81, 22);
            this.refTempEdit.TabIndex = 2;
            this.refTempEdit.Validating += new System.ComponentModel.CancelEventHandler(this.refTempEdit_Validating);
            this.refTempEdit.Validated += new System.EventHandler(this.refTempEdit_Validated);
            this.refTempEdit.TextChanged += new System.EventHandler(this.refTempEdit_TextChanged);
            // 
            // TempAtmBlock
            // 
            this.AccessibleDescription = "Reference / Atmospheric Conditions Complete Block";
            this.AccessibleName = "rc";
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.referenceGroupCtrl);
            this.DoubleBuffered = true;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "TempAtmBlock";
            this.Size = new System.Drawing.Size(333, 106);
            this.referenceGroupCtrl.ResumeLayout(false);
            this.referenceGroupCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refTempEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
