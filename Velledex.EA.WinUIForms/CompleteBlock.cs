/*
 * Presents the reference pressure and temperature editors on the fluid selection page and keeps
 * them in step with the fluid state. Rebind ties the editors' values and visibility to
 * page.FluidBS. The Validating handlers call ValidatePressure or ValidateTemperature, which parse
 * text through page.Owner.controller, write changed values into SystemState.Instance.Fluid,
 * range-check them, set ErrorText and call page.ManageState. ErrorText is the shared state that
 * ValidateBlock, Validate and UnitsChanged read. CausesValidation is switched off after a range
 * error and back on by key presses and clicks, while disableOnValidation and lastWrongText
 * coordinate EditValueChanged with those error paths.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using System.ComponentModel;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms
{
	public partial class CompleteBlock : DevExpress.XtraEditors.XtraUserControl, IResetable, IFieldValidate, Velledex.Common.ConfigLogic.IValidate
	{
		#region Fields

		/// <summary>
		/// Set once in the constructor; supplies Owner (state, controller, UIPManager), the FluidBS
		/// binding source, nextBtn and ManageState.
		/// </summary>
		private readonly FluidSelectionPageCtrl page;
		private string lastTemp;
		private string lastPress;
		/// <summary>
		/// Text that failed parsing. EditTextChanged puts it back into an editor whose
		/// CausesValidation is off and then clears it; each validation clears it before it starts.
		/// </summary>
		private string lastWrongText = "";
		/// <summary>
		/// Set just before a range-error message box, so the next EditTextChanged call consumes it
		/// and returns without restoring text or updating validation.
		/// </summary>
		private bool disableOnValidation;

		#endregion

		#region Member variables

		protected bool showRefPressure = true;
		protected bool showRefTemperature = true;

		#endregion

		public CompleteBlock(FluidSelectionPageCtrl page)
		{
			// Must precede AddHandlers, which dereferences the editors this call creates.
			InitializeComponent();

			AddHandlers();

			this.page = page;

			// PageChanged refreshes the unit labels; UnitsChanged clears any editor that is
			// showing an error.
			page.Owner.UIPManager.PageChanged += UIPManager_PageChanged;
			Units.UnitsChanged += UnitsChanged;
		}

		/// <summary>
		/// An editor with no ErrorText keeps its text and value. An editor with an error loses its
		/// text and its error, and its stored user value becomes null.
		/// </summary>
		private void UnitsChanged()
		{
			if (!string.IsNullOrEmpty(this.refTempEdit.ErrorText))
			{
				this.refTempEdit.ErrorText = "";
				this.refTempEdit.Text = "";
				page.Owner.State.Fluid.NullableUserReferenceTemperature = null;
			}
			if (!string.IsNullOrEmpty(this.refPressureEdit.ErrorText))
			{
				this.refPressureEdit.ErrorText = "";
				this.refPressureEdit.Text = "";
				page.Owner.State.Fluid.NullableUserReferencePressure = null;
			}
		}

		#region UI Event handlers

		/// <summary>
		/// Any key other than the listed navigation and modifier keys re-enables validation on the
		/// sender. Tab is excluded here, so Shift+Tab is handled separately and re-enables the
		/// pressure editor even when the sender is the temperature editor. Escape re-enables
		/// validation only when the editor has an error.
		/// </summary>
		private void KeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if ((e.KeyCode != Keys.Return) &&
				(e.KeyCode != Keys.Escape) &&
				(e.KeyCode != Keys.ShiftKey) &&
				(e.KeyCode != Keys.Tab) &&
				(e.KeyCode != Keys.Print) &&
				(e.KeyCode != Keys.Snapshot) &&
				(e.KeyCode != Keys.Zoom) &&
				(e.KeyCode != Keys.Control) &&
				(e.KeyCode != Keys.ControlKey))
			{
				(sender as TextEdit).CausesValidation = true;
			}

			if (e.Shift && e.KeyCode == Keys.Tab)
				this.refPressureEdit.CausesValidation = true;

			if (e.KeyCode == Keys.Escape)
			{
				TextEdit te = sender as TextEdit;
				if (!string.IsNullOrEmpty(te.ErrorText))
				{
					te.CausesValidation = true;
				}
			}
		}

		/// <summary>
		/// A click in an editor re-enables validation that a range error switched off.
		/// </summary>
		private void MouseDown(object sender, MouseEventArgs e)
		{
			(sender as TextEdit).CausesValidation = true;
		}

		private void AddHandlers()
		{
			this.refPressureEdit.PreviewKeyDown += KeyDown;
			this.refTempEdit.PreviewKeyDown += KeyDown;
			this.refPressureEdit.MouseDown += MouseDown;
			this.refTempEdit.MouseDown += MouseDown;
		}

		#endregion

		/// <summary>
		/// Acts only when navigating to "fluidSelectionPageCtrl". A pressure ShortName of X is
		/// shown as "X (absolute)".
		/// </summary>
		private void UIPManager_PageChanged(PageChangedEventArgs args)
		{
			if (args.To.Equals("fluidSelectionPageCtrl"))
			{
				Units.Unit currentPressureUnit = Units.GetCurrentUnit("Pressure");
				pressUnitLbl.Text = string.Format("{0} (absolute)", currentPressureUnit.ShortName);
				tempUnitLbl.Text = Units.GetCurrentUnit("Temperature").ShortName;
			}
		}

		public void ResetBlock()
		{
			Rebind();
		}

		public bool ValidateBlock()
		{
			// Category must be in the range 1 to 5 and both editors must have no ErrorText. This
			// method only ever turns Next on and always returns true.
			if ((page.Owner.State.Fluid.Category >= 1) &&
				(page.Owner.State.Fluid.Category <= 5) &&
				string.IsNullOrEmpty(refTempEdit.ErrorText) &&
				string.IsNullOrEmpty(refPressureEdit.ErrorText))
			{
				page.nextBtn.Enabled = true;
			}

			return true;
		}

		public void UpdatePresentation()
		{
		}

		#region Private Methods

		/// <summary>
		/// Rebinds data.
		/// </summary>
		private void Rebind()
		{
			// Clearing first is required: WinForms throws ArgumentException if a second binding is
			// added for the same property.
			refTempEdit.DataBindings.Clear();
			refTempLbl.DataBindings.Clear();
			tempUnitLbl.DataBindings.Clear();
			refPressureEdit.DataBindings.Clear();
			refPressLbl.DataBindings.Clear();
			pressUnitLbl.DataBindings.Clear();
			referenceGroupCtrl.DataBindings.Clear();


			// The values bind to nullable properties. Every visibility binding uses the same
			// IsWaterOrNotLiquid flag, so the group and its children show and hide together.
			refPressureEdit.DataBindings.Add("EditValue", page.FluidBS, "NullableUserReferencePressure");
			refTempEdit.DataBindings.Add("EditValue", page.FluidBS, "NullableUserReferenceTemperature");
			refPressureEdit.DataBindings.Add("Visible", page.FluidBS, "IsWaterOrNotLiquid");
			refPressLbl.DataBindings.Add("Visible", page.FluidBS, "IsWaterOrNotLiquid");
			pressUnitLbl.DataBindings.Add("Visible", page.FluidBS, "IsWaterOrNotLiquid");
			refTempEdit.DataBindings.Add("Visible", page.FluidBS, "IsWaterOrNotLiquid");
			refTempLbl.DataBindings.Add("Visible", page.FluidBS, "IsWaterOrNotLiquid");
			tempUnitLbl.DataBindings.Add("Visible", page.FluidBS, "IsWaterOrNotLiquid");
			referenceGroupCtrl.DataBindings.Add("Visible", page.FluidBS, "IsWaterOrNotLiquid");
		}

		private void refPressureEdit_Validating(object sender, CancelEventArgs e)
		{
			// Cancel keeps focus in the editor while the value is invalid.
			e.Cancel = !(ValidatePressure(true));
		}

		/// <summary>
		/// An empty editor fails without parsing. Otherwise the parsed pressure is written to the
		/// state when it differs by more than double.Epsilon. The temperature editor is also read,
		/// and a nonzero changed temperature is stored and revalidated. ManageState runs on every
		/// path.
		/// </summary>
		private bool ValidatePressure(bool showMessages)
		{
			lastWrongText = "";
			var te = refPressureEdit;
			lastPress = te.Text;
			bool valid = true;
			if (page.Owner.controller.CheckEmpty(te))
			{
				valid = false;
			}
			else
			{
				double minValue = Units.ConvertFromInt("Pressure", 7);
				double maxValue = Units.ConvertFromInt("Pressure", 18);

				double refPressure;
				string unitName = Units.GetCurrentUnit("Pressure").ShortName;
				if (page.Owner.controller.GetEditFloatValue(te, out refPressure))
				{
					double refTemp;
					// The return value is ignored; the refTemp != 0 test below is the only guard
					// on the value it produced.
					page.Owner.controller.GetEditFloatValue(this.refTempEdit, out refTemp);
					if ((Math.Abs(SystemState.Instance.Fluid.UserReferencePressure - refPressure) > double.Epsilon))
						SystemState.Instance.Fluid.UserReferencePressure = refPressure;
					if (refTemp != 0 && (Math.Abs(SystemState.Instance.Fluid.UserReferenceTemperature - refTemp) > double.Epsilon))
					{
						SystemState.Instance.Fluid.UserReferenceTemperature = refTemp;
						ValidateTemperature(true);
					}

					// The value is already stored by now, so the state can hold an out-of-range
					// pressure while the editor shows the error. The message uses F3, so 14.7
					// appears as "14.700".
					if (refPressure < minValue || refPressure > maxValue)
					{
						valid = false;
						var sError = string.Format(Properties.Resources.ReferencePressureOutsideRange, refPressure.ToString("F3", CultureInfo.CurrentCulture), unitName, minValue, maxValue);
						te.ErrorText = sError;
						if (showMessages)
						{
							disableOnValidation = true;
							MessageBox.Show(this, sError, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button1);
							// Lets focus leave without Validating firing again; KeyDown and
							// MouseDown turn it back on.
							te.CausesValidation = false;
						}
					}
				}
				else
				{
					valid = false;
					te.ErrorText = Properties.Resources.InvalidCaracters;
					// Saved so EditTextChanged can restore the unparseable text.
					lastWrongText = te.Text;
				}
			}

			page.ManageState();
			return valid;
		}

		private void refTempEdit_Validating(object sender, CancelEventArgs e)
		{
			e.Cancel = !(ValidateTemperature(true));
		}

		/// <summary>
		/// Validates the temperature.
		/// </summary>
		/// <returns>True - validation OK, false validation not passed.</returns>
		private bool ValidateTemperature(bool showMessages)
		{
			// Bounds come from Validation.GetRefTempRanges as First and Second. oldRefP is
			// captured before parsing, and the pressure is copied from its editor only when it
			// changed and the editor is not empty.
			lastWrongText = "";
			var te = refTempEdit;
			lastTemp = te.Text;
			bool valid = true;
			if (page.Owner.controller.CheckEmpty(te))
			{
				valid = false;
			}
			else
			{
				var refRanges = Validation.GetRefTempRanges();

				double minValue = refRanges.First;
				double maxValue = refRanges.Second;

				double refTemp;
				if (page.Owner.controller.GetEditFloatValue(te, out refTemp))
				{
					double refPress;
					var oldRefP = SystemState.Instance.Fluid.UserReferencePressure;
					page.Owner.controller.GetEditFloatValue(this.refPressureEdit, out refPress);
					if (Math.Abs(SystemState.Instance.Fluid.UserReferenceTemperature - refTemp) > double.Epsilon)
						SystemState.Instance.Fluid.UserReferenceTemperature = refTemp;
					if ((Math.Abs(refPress - oldRefP) > double.Epsilon) && !page.Owner.controller.CheckEmpty(this.refPressureEdit))
						SystemState.Instance.Fluid.UserReferencePressure = refPress;

					if (refTemp < minValue || refTemp > maxValue)
					{
						valid = false;
						// Uses F2, and the unit text comes from tempUnitLbl as the page last set
						// it.
						var sError = string.Format(Properties.Resources.ReferenceTempOutsideRange, refTemp.ToString("F2", CultureInfo.CurrentCulture), tempUnitLbl.Text, minValue, maxValue);
						te.ErrorText = sError;
						if (showMessages)
						{
							disableOnValidation = true;
							MessageBox.Show(this, sError, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error,
								MessageBoxDefaultButton.Button1);
						}
						// Unlike the pressure path, this runs even without messages, so
						// ValidateFields also switches validation off.
						te.CausesValidation = false;
					}
					else
					{
						// A temperature that passed clears its error. ValidateBlock enables the Next
						// button only when both ErrorText values are empty.
						te.ErrorText = null;
					}
				}
				else
				{
					valid = false;

					te.ErrorText = Properties.Resources.InvalidCaracters;
					lastWrongText = te.Text;
				}
			}

			page.ManageState();
			return valid;
		}

		/// <summary>
		/// Skips exactly one call after a message box. Otherwise, when validation is off and a
		/// failed text is pending, it writes that text back, which re-enters this method through
		/// EditValueChanged.
		/// </summary>
		private void EditTextChanged(TextEdit te)
		{
			if (disableOnValidation)
			{
				disableOnValidation = false;
				return;
			}
			if (!te.CausesValidation && !string.IsNullOrEmpty(lastWrongText))
			{
				var tmp = lastWrongText;
				lastWrongText = "";
				te.Text = tmp;
			}
			page.Owner.controller.UpdateValidation(te);
		}

		/// <summary>
		/// Only ErrorText counts, so an empty editor with no error passes.
		/// </summary>
		public bool Validate()
		{
			bool allValid = true;
			if (!string.IsNullOrEmpty(refPressureEdit.ErrorText) ||
				!string.IsNullOrEmpty(refTempEdit.ErrorText))
			{
				allValid = false;
			}

			return allValid;
		}

		/// <summary>
		/// Clears the errors only; the text and bound values are left unchanged.
		/// </summary>
		public void CleanAfterReset()
		{
			this.refPressureEdit.ErrorText = "";
			this.refTempEdit.ErrorText = "";
		}

		public string ErrorMessage
		{
			get { return string.Empty; }
		}

		public bool IsShowMessage
		{
			get { return false; }
		}

		/// <summary>
		/// Runs without message boxes, pressure first. ManageState runs at least twice, and a third
		/// time when the pressure path revalidates the temperature.
		/// </summary>
		public void ValidateFields()
		{
			ValidatePressure(false);
			ValidateTemperature(false);
		}
		#endregion

		#region UI Event handlers

		private void refPressureEdit_EditValueChanged(object sender, EventArgs e)
		{
			EditTextChanged(refPressureEdit);
		}

		private void refTempEdit_EditValueChanged(object sender, EventArgs e)
		{
			EditTextChanged(refTempEdit);
		}

		#endregion

		/// <summary>
		/// Acts only for fluid ID 16, and only when both the new and old EditValue are non-null and
		/// the control is visible.
		/// </summary>
		private void textEditValidated(object sender, EventArgs e)
		{

			if (SystemState.Instance.Fluid.ID == 16)
			{
				TextEdit te = sender as TextEdit;
				if (te.EditValue != null && te.OldEditValue != null && Visible)
					CheckRefListCustomGas();
			}
		}

		/// <summary>
		/// If either system reference value differs from the first ReferenceData entry, the custom
		/// gas reference list is emptied.
		/// </summary>
		private void CheckRefListCustomGas()
		{
			if (SystemState.Instance.Fluid.ID == 16)
			{
				if ((SystemState.Instance.Fluid.SystemReferencePressure != SystemState.Instance.Fluid.CustomGasData.ReferenceData[0].SystemPressure) ||
					(SystemState.Instance.Fluid.SystemReferenceTemperature != SystemState.Instance.Fluid.CustomGasData.ReferenceData[0].SystemTemperature))
					SystemState.Instance.Fluid.CustomGasData.SetRefListToEmpty();
			}
		}

		/// <summary>
		/// Only the pressure editor is wired to Leave; it forces validation when CausesValidation
		/// is on.
		/// </summary>
		private void refPressureEdit_Leave(object sender, EventArgs e)
		{
			var te = sender as TextEdit;
			if (te != null && te.CausesValidation)
			{
				te.DoValidate();
			}
		}
	}
}
