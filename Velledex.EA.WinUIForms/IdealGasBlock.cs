/*
 * Implements a DevExpress user control where the ideal-gas reference data of a fluid are entered:
 * one value chosen through a combo box (nominal density, specific gravity or molecular weight),
 * plus compressibility and viscosity. When an editor is left, its Leave handler parses the text,
 * stores it in page.Owner.State.Fluid, runs UIPManager.CheckFluidRange and passes the result to
 * HandleError. HandleError enables or disables fields, puts error text on the editors and shows
 * message boxes. ManageState unlocks the fields in a fixed cascade and sets the page's next
 * button. The handlers share currentControl, which picks the field whose messages are shown. They
 * also use each editor's CausesValidation as a gate: a failed check clears it, and a key press or
 * mouse click sets it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;
using Velledex.Common.Calc;

namespace Velledex.EA.WinUIForms {
	/// <summary>
	/// Input block for the ideal gas parameters of a user-defined fluid.
	/// </summary>
	public class IdealGasBlock:DevExpress.XtraEditors.XtraUserControl, IResetable, IFieldValidate, Velledex.Common.ConfigLogic.IValidate
	{
		/// <summary>
		/// Owning page. It supplies the FluidBS binding source, the nominal temperature and
		/// pressure editors in DbGasOpCondBlock, the message formatting in OpCondCurrentBlock, and
		/// Owner with its State, UIPManager and controller.
		/// </summary>
		private readonly FluidSelectionPageCtrl page;
		/// <summary>
		/// Holds this control's three editors plus the nominal temperature and pressure editors of
		/// the operating-condition block. A change to any of them re-runs ManageState through the
		/// handlers added in SubscribeTextChange.
		/// </summary>
		private readonly TextEdit[] editContols;
		/// <summary>
		/// Set to the editor whose Leave handler is running. ManageTooltipField and
		/// ManageMessageDialog act only for the editor whose Name matches it, so a range check
		/// started from one field reports only on that field.
		/// </summary>
		public TextEdit currentControl;
		/// <summary>
		/// When true, the next EditTextChanged call only resets the flag and returns, skipping the
		/// text restore and the controller update.
		/// </summary>
		private bool disableOnValidation = false;

		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.GroupBox referenceGroupCtrl;
		public DevExpress.XtraEditors.LabelControl viscUnitLbl;
		public DevExpress.XtraEditors.LabelControl densUnitLbl;
		private DevExpress.XtraEditors.LabelControl refViscLbl;
		private DevExpress.XtraEditors.LabelControl refCompressLbl;

		public Velledex.EA.WinUIControls.EATextEdit refViscosity;
		public Velledex.EA.WinUIControls.EATextEdit refIdealGasParameter;
		public Velledex.EA.WinUIControls.EATextEdit refCompressibility;
		/// <summary>
		/// Item order comes from the designer: index 0 is nominal density, 1 is specific gravity
		/// and 2 is molecular weight. The index decides which quantity refIdealGasParameter shows,
		/// validates and stores, and it is data-bound to the fluid's IdealGasParameter.
		/// </summary>
		public System.Windows.Forms.ComboBox cbIGParameter;
		/// <summary>
		/// Divisor between molecular weight and specific gravity. Specific gravity is shown as
		/// MolecularWeight / mwAirGas and stored back as value * mwAirGas. For example, a molecular
		/// weight of 17.3775 displays as 0.6000000.
		/// </summary>
		public double mwAirGas = 28.9625;
		/// <summary>
		/// Text that failed to parse, kept so EditTextChanged can put it back into the editor. Each
		/// *Validating method clears it at the start.
		/// </summary>
		private string lastWrongText = "";
		/// <summary>
		/// InitializeComponent must run first, because AddHandlers and Bind attach to the controls
		/// it creates. page must be assigned before Bind and before editContols is built, since
		/// both read from it.
		/// </summary>
		public IdealGasBlock(FluidSelectionPageCtrl page) {
			InitializeComponent();
			AddHandlers();
			this.page = page;
			Bind();
			// Built after page is set because two of the entries come from page.DbGasOpCondBlock.
			this.editContols = new TextEdit[] { this.refIdealGasParameter, this.refViscosity, this.refCompressibility, page.DbGasOpCondBlock.tempNomEdit, page.DbGasOpCondBlock.pressNomEdit};
			// Navigation and unit-system changes both refresh this block. The unit event is static
			// on Common.Calc.Units.
			page.Owner.UIPManager.PageChanged += new PageChangedEventHandler(UIPManager_PageChanged);
			Common.Calc.Units.UnitsChanged += new UnitsChangedEventHandler(UnitsChanged);
			// Runs after editContols is filled, because it iterates that array.
			this.SubscribeTextChange();
		}

		/// <summary>
		/// Adds one handler per entry of editContols, so every edit of any of the five values
		/// re-runs ManageState with its default argument.
		/// </summary>
		private void SubscribeTextChange() {
			foreach (TextEdit edit in editContols) 
				edit.EditValueChanged += (a, e) => ManageState();
		}

		/// <summary>
		/// Re-displays unit-dependent values after the unit system changes. The stored user density
		/// is written back into the editor only in density mode, and it is blanked when null. The
		/// viscosity label is refreshed in every mode.
		/// </summary>
		private void UnitsChanged() {
			if (cbIGParameter.SelectedIndex == 0) {
				// A null density clears the text rather than binding a null EditValue.
				if (this.page.Owner.State.Fluid.NullableUserIdealGasDensity != null)
					this.refIdealGasParameter.EditValue = this.page.Owner.State.Fluid.NullableUserIdealGasDensity;
				else this.refIdealGasParameter.Text = "";
				Common.Calc.Units.Unit u = Common.Calc.Units.GetCurrentUnit("Density");
				densUnitLbl.Text = string.Format("{0}", u.ShortName);
			}
			viscUnitLbl.Text = Common.Calc.Units.GetCurrentUnit("Viscosity").ShortName;
			// Any field that still shows an error is emptied and its fluid property set to null,
			// so no rejected value or message from the previous unit remains. In modes 1 and 2 the
			// cleared property is NullableMolecularWeight, because specific gravity is also stored
			// as molecular weight.
			if (refIdealGasParameter.ErrorText.Length > 0) {
				this.refIdealGasParameter.Text = null;
				this.refIdealGasParameter.ErrorText = null;
				if (cbIGParameter.SelectedIndex == 0)
					this.page.Owner.State.Fluid.NullableUserIdealGasDensity = null;
				else this.page.Owner.State.Fluid.NullableMolecularWeight = null;
			}
			if (refCompressibility.ErrorText.Length > 0) {
				this.refCompressibility.Text = null;
				this.refCompressibility.ErrorText = null;
				this.page.Owner.State.Fluid.NullableCompressibility = null;
			}
			if (refViscosity.ErrorText.Length > 0) {
				this.refViscosity.Text = null;
				this.refViscosity.ErrorText = null;
				this.page.Owner.State.Fluid.NullableViscosity = null;
			}
			// The cleared fields may now be empty, so the enable cascade and the next button are
			// recomputed.
			ManageState();
		}

		/// <summary>
		/// Any key other than Return, Escape, Shift, Tab, Print, Snapshot, Zoom or Control sets
		/// CausesValidation on the editor again, so a field blocked by a failed check validates on
		/// its next Leave.
		/// </summary>
		private void KeyDown(object sender, PreviewKeyDownEventArgs e) {
			if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape
				&& e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Tab
				&& e.KeyCode != Keys.Print && e.KeyCode != Keys.Snapshot
				&& e.KeyCode != Keys.Zoom && e.KeyCode != Keys.Control
				&& e.KeyCode != Keys.ControlKey) {
				(sender as TextEdit).CausesValidation = true;
				// Typing can empty or fill the field, which changes the cascade handled in
				// ManageState.
				ManageState();
			}
			else if (e.KeyCode == Keys.Escape) {
				// Escape on a field that shows an error marks it modified and runs DoValidate at
				// once, so the editor validates its current text again.
				TextEdit tEdit = sender as TextEdit;
				if (tEdit.ErrorText.Length != 0) {
					tEdit.IsModified = true;
					tEdit.CausesValidation = true;
					tEdit.DoValidate();
				}
			}
		}

		/// <summary>
		/// Clicking into an editor also sets CausesValidation again, the same way a typed key does
		/// in KeyDown.
		/// </summary>
		private void MouseDown(object sender, MouseEventArgs e) {
			(sender as TextEdit).CausesValidation = true;
		}

		/// <summary>
		/// Only the three editors of this control get the key and mouse handlers. The combo box's
		/// handler is attached in InitializeComponent.
		/// </summary>
		private void AddHandlers() {
			this.refIdealGasParameter.PreviewKeyDown += new PreviewKeyDownEventHandler(KeyDown);
			this.refCompressibility.PreviewKeyDown += new PreviewKeyDownEventHandler(KeyDown);
			this.refViscosity.PreviewKeyDown += new PreviewKeyDownEventHandler(KeyDown);
			this.refIdealGasParameter.MouseDown += new MouseEventHandler(MouseDown);
			this.refCompressibility.MouseDown += new MouseEventHandler(MouseDown);
			this.refViscosity.MouseDown += new MouseEventHandler(MouseDown);
		}

		/// <summary>
		/// Compressibility and viscosity are two-way bound to the nullable fluid properties with
		/// formatting enabled, and the combo index is bound to IdealGasParameter.
		/// refIdealGasParameter is not bound; its text is always set by code for the selected mode.
		/// </summary>
		private void Bind() {
			this.refCompressibility.DataBindings.Add("EditValue",
				page.FluidBS, "NullableCompressibility", true);
			this.refViscosity.DataBindings.Add("EditValue",
				page.FluidBS, "NullableViscosity", true);
			this.cbIGParameter.DataBindings.Add("SelectedIndex", page.FluidBS, "IdealGasParameter", true);
		}

		/// <summary>
		/// Acts only when navigation targets the page named "fluidSelectionPageCtrl". Both branches
		/// below apply only to the fluid whose ID is 145.
		/// </summary>
		private void UIPManager_PageChanged(PageChangedEventArgs args) {
			if (args.To.Equals("fluidSelectionPageCtrl")) {
				// When ImportOrDevice is true, compressibility is taken from the fluid, the
				// reference values are recalculated and reset, and in density mode the calculated
				// user density is loaded. The four inputs are then set to ImportOrDevice, which is
				// true inside this branch, so they are all enabled.
				if (page.Owner.State.Fluid.ImportOrDevice == true && page.Owner.State.Fluid.ID == 145) {
					this.refCompressibility.EditValue = page.Owner.State.Fluid.Compressibility.Value;
					page.Owner.UIPManager.CalculateFluidRefValues();
					page.Owner.UIPManager.ResetCfp();
					if (this.cbIGParameter.SelectedIndex == 0)
						this.refIdealGasParameter.EditValue = SystemState.Instance.CalculatedFluidProperties.UserDensity;

					//Enable fields only when page is changed
					this.refIdealGasParameter.Enabled = page.Owner.State.Fluid.ImportOrDevice;
					this.refViscosity.Enabled = page.Owner.State.Fluid.ImportOrDevice;
					this.refCompressibility.Enabled = page.Owner.State.Fluid.ImportOrDevice;
					this.cbIGParameter.Enabled = page.Owner.State.Fluid.ImportOrDevice;
				}
				// Refills the parameter editor for the selected mode whether or not ImportOrDevice
				// is set. In density mode the values are recalculated again. In the other modes
				// the text is formatted with seven decimals from MolecularWeight.
				if (page.Owner.State.Fluid.ID == 145) {
					if (this.cbIGParameter.SelectedIndex == 0) {
						page.Owner.UIPManager.CalculateFluidRefValues();
						page.Owner.UIPManager.ResetCfp();
						// A calculated density of 0 blanks the text, and NaN clears EditValue. Any
						// other value is shown as it is.
						if (SystemState.Instance.CalculatedFluidProperties.UserDensity != 0) {
							if (double.IsNaN(SystemState.Instance.CalculatedFluidProperties.UserDensity))
								refIdealGasParameter.EditValue = null;
							else refIdealGasParameter.EditValue = SystemState.Instance.CalculatedFluidProperties.UserDensity;
						}
						else this.refIdealGasParameter.Text = "";
					}
					else if (this.cbIGParameter.SelectedIndex == 1)
						this.refIdealGasParameter.Text = string.Format("{0:F7}", (page.Owner.State.Fluid.MolecularWeight / mwAirGas));
					else if (this.cbIGParameter.SelectedIndex == 2)
						this.refIdealGasParameter.Text = string.Format("{0:F7}", page.Owner.State.Fluid.MolecularWeight);
				}
			}
		}

		/// <summary>
		/// Puts the block back to an enabled, error-free state and reloads the parameter text from
		/// the fluid. For example, molecular weight 16 in mode 1 gives "0.5524385".
		/// </summary>
		public void ResetBlock() {
			this.refIdealGasParameter.ResetText();
			this.refIdealGasParameter.ErrorText = null;
			this.refIdealGasParameter.Enabled = true;
			this.refCompressibility.ErrorText = null;
			this.refCompressibility.Refresh();
			this.refCompressibility.Enabled = true;
			this.refViscosity.ErrorText = null;
			this.refViscosity.Refresh();
			this.refViscosity.Enabled = true;
			// Any index other than 1 or 2, including -1 when nothing is selected, is forced to 0
			// (density). In that case the text shows NullableUserIdealGasDensity; format "{0:F7}"
			// on a null value produces an empty string.
			if (this.cbIGParameter.SelectedIndex == 2)
				this.refIdealGasParameter.Text = string.Format("{0:F7}", page.Owner.State.Fluid.MolecularWeight);
			else if (this.cbIGParameter.SelectedIndex == 1)
				this.refIdealGasParameter.Text = string.Format("{0:F7}", page.Owner.State.Fluid.MolecularWeight / mwAirGas);
			else {
				this.cbIGParameter.SelectedIndex = 0;
				this.refIdealGasParameter.Text = string.Format("{0:F7}", page.Owner.State.Fluid.NullableUserIdealGasDensity);
			}
			// Recomputes enablement and the next button after the reset.
			ManageState();
		}

		/// <summary>
		/// True only when the nominal pressure (if visible) and the nominal temperature are
		/// non-empty and show no error, and each visible editor of this block is the same. Hidden
		/// editors count as valid. The temperature editor is checked even when it is hidden.
		/// </summary>
		public bool ValidateBlock() {
			return
				((page.DbGasOpCondBlock.pressNomEdit.Visible ? (page.DbGasOpCondBlock.pressNomEdit.Text.Length > 0 && page.DbGasOpCondBlock.pressNomEdit.ErrorText.Length == 0) : true)
				&& page.DbGasOpCondBlock.tempNomEdit.Text.Length > 0
				&& page.DbGasOpCondBlock.tempNomEdit.ErrorText.Length == 0
				&& (refIdealGasParameter.Visible ? (this.refIdealGasParameter.Text.Length > 0 && this.refIdealGasParameter.ErrorText.Length == 0) : true)
				&& (refCompressibility.Visible ? (this.refCompressibility.Text.Length > 0 && this.refCompressibility.ErrorText.Length == 0) : true)
				&& (refViscosity.Visible ? (this.refViscosity.Text.Length > 0 && this.refViscosity.ErrorText.Length == 0) : true));
		}

		/// <summary>
		/// Recomputes enablement and the next button through ManageState, passing false for its
		/// unused flag.
		/// </summary>
		public void UpdatePresentation() {
			ManageState(false);
		}

		/// <summary>
		/// Leave handler for the parameter editor. It returns at once while CausesValidation is
		/// false, which is the state a failed check leaves behind until a key or click sets it
		/// again.
		/// </summary>
		private void IdealGasParameterValidated(object sender, EventArgs e) {
			if (!(sender as TextEdit).CausesValidation)
				return;
			currentControl = (TextEdit)sender;
			if (cbIGParameter.SelectedIndex == 0) {
				if (!DensityValidating(sender)) {
					ManageState();
					return;
				}
				// Change notifications are held back during the derived calculation and then
				// raised once for the edited quantity. Density raises "IdealGasDensity". Specific
				// gravity and molecular weight both raise "MolecularWeight", because both are
				// stored in that property.
				page.Owner.State.Fluid.AvoidPropertyChanged = true;
				page.Owner.UIPManager.CalculateIdealGasParameter(CalcIdealGasParamters.Density);
				page.Owner.State.Fluid.AvoidPropertyChanged = false;
				page.Owner.State.Fluid.NotifyPropertyChanged("IdealGasDensity");
			}
			// Only one of the three branches can match, since nothing in them changes the combo
			// index.
			if (cbIGParameter.SelectedIndex == 2) {
				if (!MolecularWeightValidating(sender)) {
					ManageState();
					return;
				}
				page.Owner.State.Fluid.AvoidPropertyChanged = true;
				page.Owner.UIPManager.CalculateIdealGasParameter(CalcIdealGasParamters.MolecularWeight);
				page.Owner.State.Fluid.AvoidPropertyChanged = false;
				page.Owner.State.Fluid.NotifyPropertyChanged("MolecularWeight");
			}
			if (cbIGParameter.SelectedIndex == 1) {
				if (!SpecificGravityValidating(sender)) {
					ManageState();
					return;
				}
				page.Owner.State.Fluid.AvoidPropertyChanged = true;
				page.Owner.UIPManager.CalculateIdealGasParameter(CalcIdealGasParamters.SpecificGravity);
				page.Owner.State.Fluid.AvoidPropertyChanged = false;
				page.Owner.State.Fluid.NotifyPropertyChanged("MolecularWeight");
			}

			ManageState();
		}

		/// <summary>
		/// Checks run in order: a hidden editor fails silently; an empty field keeps the error text
		/// set by CheckEmpty; an unparsable one gets InvalidCaracters and keeps focus. A parsed
		/// value is written to the fluid before the range check. If HandleError then rejects it,
		/// the field is disarmed and refocused.
		/// </summary>
		private bool MolecularWeightValidating(object sender) {
			lastWrongText = "";
			TextEdit te = sender as TextEdit;
			if (!te.Visible) return false;
			te.ErrorText = "";
			// The error text that CheckEmpty leaves is saved and put back around DoValidate, so
			// whatever DoValidate does to ErrorText does not remove it.
			if (page.Owner.controller.CheckEmpty(te)) {
				string err = te.ErrorText;
				te.DoValidate();
				te.ErrorText = err;
				return false;
			}
			double value;
			if (!Double.TryParse(te.Text, out value)) {
				te.ErrorText = Properties.Resources.InvalidCaracters;
				lastWrongText = te.Text;
				// Clearing CausesValidation before Focus keeps the Leave handler from running
				// again until the user types or clicks in the field.
				te.CausesValidation = false;
				te.Focus();
				return false;
			}
			// Replacing the text with the parsed double lets the editor apply its "F7" display
			// format.
			te.EditValue = value;
			page.Owner.State.Fluid.AvoidPropertyChanged = true;
			page.Owner.State.Fluid.MolecularWeight = value;
			page.Owner.State.Fluid.Changed = true;
			page.Owner.State.Fluid.AvoidPropertyChanged = false;
			// The range check runs only after the new value has been stored in the fluid with
			// notifications suppressed.
			CheckRangeResult result = UIPManager.CheckFluidRange();

			if (!HandleError(result, true)) {
				te.CausesValidation = false;
				te.Focus();
				return false;
			}
			te.DoValidate();
			return true;
		}

		/// <summary>
		/// Same steps as MolecularWeightValidating, except that the entered gravity is stored as a
		/// molecular weight. For example, 0.6 is stored as 0.6 * 28.9625 = 17.3775.
		/// </summary>
		private bool SpecificGravityValidating(object sender) {
			lastWrongText = "";
			TextEdit te = sender as TextEdit;
			if (!te.Visible) return false;
			te.ErrorText = "";
			if (page.Owner.controller.CheckEmpty(te)) {
				string err = te.ErrorText;
				te.DoValidate();
				te.ErrorText = err;
				return false;
			}
			double value;
			if (!Double.TryParse(te.Text, out value)) {
				te.ErrorText = Properties.Resources.InvalidCaracters;
				lastWrongText = te.Text;
				te.CausesValidation = false;
				te.Focus();
				return false;
			}
			te.EditValue = value;
			page.Owner.State.Fluid.AvoidPropertyChanged = true;
			page.Owner.State.Fluid.MolecularWeight = value * mwAirGas;
			page.Owner.State.Fluid.Changed = true;
			page.Owner.State.Fluid.AvoidPropertyChanged = false;
			CheckRangeResult result = UIPManager.CheckFluidRange();

			if (!HandleError(result, true)) {
				te.CausesValidation = false;
				te.Focus();
				return false;
			}
			te.DoValidate();
			return true;
		}

		/// <summary>
		/// Density differs from the other two modes: it runs an extra DoValidate before the empty
		/// check, and it stores the value only when it differs from IdealGasDensity by more than
		/// 1e-12. It also always sets MolecularWeight to 0.
		/// </summary>
		private bool DensityValidating(object sender) {
			lastWrongText = "";
			double value;
			TextEdit tEdit = sender as TextEdit;
			if (!tEdit.Visible) return false;
			tEdit.ErrorText = "";
			tEdit.DoValidate();
			if (page.Owner.controller.CheckEmpty(tEdit)) {
				string err = tEdit.ErrorText;
				tEdit.DoValidate();
				tEdit.ErrorText = err;
				return false;
			}
			if (!Double.TryParse(tEdit.Text, out value)) {
				tEdit.ErrorText = Properties.Resources.InvalidCaracters;
				lastWrongText = tEdit.Text;
				tEdit.CausesValidation = false;
				tEdit.Focus();
				return false;
			}
			tEdit.EditValue = value;
			page.Owner.State.Fluid.AvoidPropertyChanged = true;
			// For example, with IdealGasDensity at 1.2 an entry of 1.2 leaves the fluid untouched
			// and Changed unset. An entry of 0 or a negative value stores null instead of the
			// number.
			if (Math.Abs(page.Owner.State.Fluid.IdealGasDensity - value) > 0.000000000001) {
				if (value <= 0)
					page.Owner.State.Fluid.NullableUserIdealGasDensity = null;
				else page.Owner.State.Fluid.NullableUserIdealGasDensity = value;
				page.Owner.State.Fluid.Changed = true;
			}
			// Density mode always zeroes the molecular weight. cbDensitySelectedIndexChanged later
			// shows a zero molecular weight as an empty field.
			page.Owner.State.Fluid.MolecularWeight = 0;
			page.Owner.State.Fluid.AvoidPropertyChanged = false;

			CheckRangeResult result = UIPManager.CheckFluidRange();
			if (!HandleError(result, true)) {
				tEdit.CausesValidation = false;
				tEdit.Focus();
				return false;
			}
			tEdit.DoValidate();
			return true;
		}

		/// <summary>
		/// Leave handler for viscosity. isChanged is taken before validation runs, so the operating
		/// range is recalculated only when the edit value differed from OldEditValue.
		/// </summary>
		private void ViscosityValidated(object sender, EventArgs e) {
			if (!(sender as TextEdit).CausesValidation)
				return;
			bool isChanged = false;
			if (refViscosity.EditValue != refViscosity.OldEditValue) {
				isChanged = true;
			}
			currentControl = (TextEdit)sender;
			if (!ViscosityValidating(sender)) {
				ManageState();
				return;
			}

			try {
				if (isChanged) {
					page.Owner.UIPManager.CalculateOperatingRange();
				}
			}
			catch (System.ArithmeticException) {
				return;
			}
			ManageState();
		}

		/// <summary>
		/// Same parse and range checks as the other validators. It does not write the value to the
		/// fluid itself and does not call DoValidate after success.
		/// </summary>
		private bool ViscosityValidating(object sender) {
			lastWrongText = "";
			TextEdit te = sender as TextEdit;
			if (!te.Visible) return false;
			te.ErrorText = "";
			te.DoValidate();
			if (page.Owner.controller.CheckEmpty(te)) {
				string err = te.ErrorText;
				te.DoValidate();
				te.ErrorText = err;
				return false;
			}
			double value;
			if (!Double.TryParse(te.Text, out value)) {
				te.ErrorText = Properties.Resources.InvalidCaracters;
				lastWrongText = te.Text;
				te.CausesValidation = false;
				te.Focus();
				return false;
			}
			CheckRangeResult result = UIPManager.CheckFluidRange();

			if (!HandleError(result, true)) {
				te.CausesValidation = false;
				te.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Leave handler for compressibility. After the operating range is updated, the selected
		/// ideal-gas quantity is recalculated, because it depends on the new compressibility.
		/// </summary>
		private void CompressibilityValidated(object sender, EventArgs e) {
			if (!(sender as TextEdit).CausesValidation)
				return;
			bool isChanged = false;
			if (refCompressibility.EditValue != refCompressibility.OldEditValue) {
				isChanged = true;
			}
			currentControl = (TextEdit)sender;
			if (!CompressibilityValidating(sender)) {
				ManageState();
				return;
			}

			try {
				if (isChanged) {
					page.Owner.UIPManager.CalculateOperatingRange();
				}
			}
			catch (System.ArithmeticException) {
				return;
			}
			switch (cbIGParameter.SelectedIndex) {
				case 0:
					page.Owner.UIPManager.CalculateIdealGasParameter(CalcIdealGasParamters.Density);
					break;
				case 1:
					page.Owner.UIPManager.CalculateIdealGasParameter(CalcIdealGasParamters.SpecificGravity);
					break;
				case 2:
					page.Owner.UIPManager.CalculateIdealGasParameter(CalcIdealGasParamters.MolecularWeight);
					break;
			}
			// In density mode the error text is cleared and the range check is run again, this
			// time on behalf of the density field.
			if (cbIGParameter.SelectedIndex == 0) {
				refIdealGasParameter.ErrorText = null;
				CheckRangeResult result = UIPManager.CheckFluidRange();
				// A generic range error on density is retargeted to the density editor and
				// relabelled FluidIdealGasDensityRangeError before HandleError. If HandleError
				// rejects it, both editors are disarmed and focus moves to the density field.
				if (result.IdealGasParamter.DensityValidation.DialogMessageId == CheckRangeResult.MessageId.FluidParameterValueValidRangeError) {
					currentControl = refIdealGasParameter;
					result.IdealGasParamter.DensityValidation.DialogMessageId =
						CheckRangeResult.MessageId.FluidIdealGasDensityRangeError;
					if (!HandleError(result, true)) {
						refIdealGasParameter.CausesValidation = false;
						refCompressibility.CausesValidation = false;
						refIdealGasParameter.Focus();
						return;
					}
				}

				// Refreshes the parameter text from the recalculated fluid values, formatted with
				// seven decimals.
				if (page.Owner.State.Fluid.NullableUserIdealGasDensity != null)
					refIdealGasParameter.Text = string.Format("{0:F7}", page.Owner.State.Fluid.NullableUserIdealGasDensity);
				else refIdealGasParameter.EditValue = null;
			}
			if (cbIGParameter.SelectedIndex == 2)
				refIdealGasParameter.Text = string.Format("{0:F7}", page.Owner.State.Fluid.MolecularWeight);
			if (cbIGParameter.SelectedIndex == 1)
				refIdealGasParameter.Text = string.Format("{0:F7}", (page.Owner.State.Fluid.MolecularWeight / mwAirGas));
			ManageState();
		}

		/// <summary>
		/// Mirrors ViscosityValidating: hidden, empty, unparsable and out-of-range input each
		/// return false. Only the last two also disarm and refocus the editor.
		/// </summary>
		private bool CompressibilityValidating(object sender) {
			lastWrongText = "";
			TextEdit te = sender as TextEdit;
			if (!te.Visible) return false;
			te.ErrorText = "";
			te.DoValidate();
			if (page.Owner.controller.CheckEmpty(te)) {
				string err = te.ErrorText;
				te.DoValidate();
				te.ErrorText = err;
				return false;
			}
			double value;
			if (!Double.TryParse(te.Text, out value)) {
				te.ErrorText = Properties.Resources.InvalidCaracters;
				lastWrongText = te.Text;
				te.CausesValidation = false;
				te.Focus();
				return false;
			}
			CheckRangeResult result = UIPManager.CheckFluidRange();

			if (!HandleError(result, true)) {
				te.CausesValidation = false;
				te.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// If the editor is disarmed and a rejected text is stored, that text is put back so the
		/// user sees what failed. lastWrongText is emptied before the assignment. The controller
		/// then updates the editor's validation state.
		/// </summary>
		private void EditTextChanged(TextEdit te) {
			if (disableOnValidation) {
				disableOnValidation = false;
				return;
			}

			if (!te.CausesValidation && !string.IsNullOrEmpty(lastWrongText)) {
				string lastText = lastWrongText;
				lastWrongText = "";
				te.Text = lastText;
			}

			this.page.Owner.controller.UpdateValidation(te);
		}

		/// <summary>
		/// Reports valid unless the parameter editor or the viscosity editor shows error text.
		/// Compressibility is not consulted here.
		/// </summary>
		public bool Validate() {
			bool isValid = true;
			if (!string.IsNullOrEmpty(this.refIdealGasParameter.ErrorText) || !string.IsNullOrEmpty(this.refViscosity.ErrorText))
				isValid = false;
			return isValid;
		}

		/// <summary>
		/// The block never provides its own message text to the IValidate caller.
		/// </summary>
		public string ErrorMessage {
			get {
				return string.Empty;
			}
		}

		/// <summary>
		/// Together with ErrorMessage, tells the caller that no message is to be shown for this
		/// block.
		/// </summary>
		public bool IsShowMessage {
			get {
				return false;
			}
		}

		public void ValidateFields() { }

		/// <summary>
		/// Updates the unit label and refills the parameter editor when the mode changes. Only
		/// density has a unit label; the other modes blank it. A null density or a zero molecular
		/// weight leaves the editor empty.
		/// </summary>
		private void cbDensitySelectedIndexChanged(object sender, EventArgs e) {
			if (cbIGParameter.SelectedIndex != 0)
				densUnitLbl.Text = "";
			else {
				Common.Calc.Units.Unit u = Common.Calc.Units.GetCurrentUnit("Density");
				viscUnitLbl.Text = Common.Calc.Units.GetCurrentUnit("Viscosity").ShortName;
				densUnitLbl.Text = string.Format("{0}", u.ShortName);
			}
			if (cbIGParameter.SelectedIndex == 0) {
				Common.Calc.Units.Unit u = Common.Calc.Units.GetCurrentUnit("Density");
				densUnitLbl.Text = string.Format("{0}", u.ShortName);
				if (page.Owner.State.Fluid.NullableUserIdealGasDensity != null)
					refIdealGasParameter.Text = string.Format("{0:F7}", page.Owner.State.Fluid.NullableUserIdealGasDensity);
				else refIdealGasParameter.EditValue = null;
			}
			if (cbIGParameter.SelectedIndex == 2) {
				if (page.Owner.State.Fluid.MolecularWeight != 0)
					refIdealGasParameter.Text = string.Format("{0:F7}", (page.Owner.State.Fluid.MolecularWeight));
				else refIdealGasParameter.EditValue = null;
			}
			if (cbIGParameter.SelectedIndex == 1) {
				if (page.Owner.State.Fluid.MolecularWeight != 0)
					refIdealGasParameter.Text = string.Format("{0:F7}", (page.Owner.State.Fluid.MolecularWeight / mwAirGas));
				else refIdealGasParameter.EditValue = null;
			}
			// Stores the new mode on the fluid, even though the combo box is also data-bound to
			// IdealGasParameter.
			page.Owner.State.Fluid.IdealGasParameter = cbIGParameter.SelectedIndex;
			ManageState();
		}

		#region Original
		/// <summary>
		/// Runs all three steps every time, because each call is made before its result is
		/// combined. The block counts as accepted only if the state, tooltip and dialog steps all
		/// return true; for example, a tooltip error with a passing state step still gives false.
		/// </summary>
		public bool HandleError(CheckRangeResult chResult, bool showMessages) {
			//show error messages
			bool boolResult = true;

			bool tempResult = ManageStateFields(chResult);
			boolResult = boolResult && tempResult;

			tempResult = ManageTooltipFields(chResult);
			boolResult = boolResult && tempResult;

			tempResult = ManageMessageDialogs(chResult);
			boolResult = boolResult && tempResult;

			return boolResult;
		}

		/// <summary>
		/// Applies the enabled flags from the range result to compressibility, viscosity and the
		/// editor for the current mode. The next button is then set from the combined result.
		/// </summary>
		public bool ManageStateFields(CheckRangeResult chResult) {
			bool result = true;

			bool tempResult = ManageStateField(this.refCompressibility,
				chResult.IdealGasParamter.CompressibilityValidation.Enabled, chResult.IdealGasParamter.CompressibilityValidation.EnabledChanged);
			result = result && tempResult;
			tempResult = ManageStateField(this.refViscosity,
				chResult.IdealGasParamter.ViscosityValidation.Enabled, chResult.IdealGasParamter.ViscosityValidation.EnabledChanged);
			result = result && tempResult;
			if (cbIGParameter.SelectedIndex == 0) {
				tempResult = ManageStateField(this.refIdealGasParameter,
				chResult.IdealGasParamter.DensityValidation.Enabled, chResult.IdealGasParamter.DensityValidation.EnabledChanged);
				result = result && tempResult;
			}
			if (cbIGParameter.SelectedIndex == 2) {
				tempResult = ManageStateField(this.refIdealGasParameter,
				chResult.IdealGasParamter.MolecularWeightValidation.Enabled, chResult.IdealGasParamter.MolecularWeightValidation.EnabledChanged);
				result = result && tempResult;
			}
			if (cbIGParameter.SelectedIndex == 1) {
				tempResult = ManageStateField(this.refIdealGasParameter,
				chResult.IdealGasParamter.SpecificGravityValidation.Enabled, chResult.IdealGasParamter.SpecificGravityValidation.EnabledChanged);
				result = result && tempResult;
			}

			//Enable-disable next button
			this.SetStateForNextBtn(result);
			return result;
		}

		/// <summary>
		/// Acts only when the range result marks the enabled state as changed. It then returns that
		/// new state, so a field just disabled counts as a failure; an unchanged state counts as
		/// success.
		/// </summary>
		public bool ManageStateField(EATextEdit textEdit, bool state, bool stateChanged) {
			if (stateChanged == true) {
				//Make state of current textbox be the same as in chresult
				if (state == true)
					EnableControl(textEdit, true);
				else
					EnableControl(textEdit, false);

				return state;
			}
			else return true;
		}

		/// <summary>
		/// Shows dialogs for the same three fields as ManageStateFields. The unit and field names
		/// passed in select the unit for conversion and the label used in the message.
		/// </summary>
		public bool ManageMessageDialogs(CheckRangeResult chResult) {
			//show error messages
			bool result = true;
			bool tempResult = ManageMessageDialog(this.refCompressibility,
				chResult.IdealGasParamter.CompressibilityValidation,
				"Compressibility", "Compressibility");
			result = result && tempResult;

			tempResult = ManageMessageDialog(this.refViscosity,
				chResult.IdealGasParamter.ViscosityValidation,
				"Viscosity", "Viscosity");
			result = result && tempResult;

			if (cbIGParameter.SelectedIndex == 0) {
				tempResult = ManageMessageDialog(this.refIdealGasParameter,
				chResult.IdealGasParamter.DensityValidation,
				"Density", "Nominal Density");
				result = result && tempResult;
			}
			if (cbIGParameter.SelectedIndex == 2) {
				tempResult = ManageMessageDialog(this.refIdealGasParameter,
				chResult.IdealGasParamter.MolecularWeightValidation,
				"MolecularWeight", "Molecular Weight");
				result = result && tempResult;
			}
			if (cbIGParameter.SelectedIndex == 1) {
				tempResult = ManageMessageDialog(this.refIdealGasParameter,
				chResult.IdealGasParamter.SpecificGravityValidation,
				"SpecificGravity", "Specific Gravity");
				result = result && tempResult;
			}

			//Enable-disable next button
			this.SetStateForNextBtn(result);
			return result;
		}

		/// <summary>
		/// Returns true when the dialog flag did not change, and also when this editor is not
		/// currentControl. The unit short name falls back to "Not Found" when the unit lookup
		/// returns null.
		/// </summary>
		public bool ManageMessageDialog(EATextEdit textEdit, CheckRangeResult.ValidatedItem validatedItem,
			string unitName, string fieldName) {
			bool result = true;
			if (validatedItem.DialogUsedChanged == false)
				return !validatedItem.DialogUsedChanged;
			if (currentControl.Name != textEdit.Name)
				return true;

			Velledex.EA.Entities.Fluid fluidObj = page.Owner.State.Fluid;

			string str;
			if (Common.Calc.Units.GetCurrentUnit(unitName) != null)
				str = Common.Calc.Units.GetCurrentUnit(unitName).ShortName;
			else str = "Not Found";
			string message;

			// Each template passes through page.OpCondCurrentBlock.ConvertToDisplayFormat once for
			// each listed index before string.Format fills it. The limits are converted with
			// ConvertFromInt before they are inserted.
			if (validatedItem.DialogUsed) {
				switch (validatedItem.DialogMessageId) {
					case CheckRangeResult.MessageId.FluidParameterValueValidRangeError:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage1, 3, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 4, textEdit);
						message = string.Format(message, textEdit.EditValue, str, fieldName,
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1), str);
						break;
					case CheckRangeResult.MessageId.FluidOpConditionValueTooLowHighError:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage4, 2, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 3, textEdit);
						message = string.Format(message, textEdit.EditValue, fieldName,
						validatedItem.MinValue1, validatedItem.MaxValue1);
						break;
					case CheckRangeResult.MessageId.FluidTempProxValidationNotPossible:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage7, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt("Temperature", validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt("Temperature", validatedItem.MaxValue1), Common.Calc.Units.GetCurrentUnit("Temperature").ShortName);
						break;
					case CheckRangeResult.MessageId.FluidPresProxValidationNotPossible:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage18, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1), str);
						break;
					case CheckRangeResult.MessageId.FluidTempProxWarningNotPossible:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage20, 3, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 4, textEdit);
						message = string.Format(message, textEdit.EditValue, str, fieldName,
						Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
						Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1), str);
						break;
					case CheckRangeResult.MessageId.FluidPresProxValidationTempWarningNotPossible:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage30, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt("Pressure", validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt("Pressure", validatedItem.MaxValue1), Common.Calc.Units.GetCurrentUnit("Pressure").ShortName);
						break;
					case CheckRangeResult.MessageId.FluidPresProxValidationRangeError:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage31, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 3, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 4, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1),
							Common.Calc.Units.GetCurrentUnit(unitName).ShortName,
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue2),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue2),
							Common.Calc.Units.GetCurrentUnit(unitName).ShortName);
						break;
					case CheckRangeResult.MessageId.FluidPresProxValidationTempWarningRangeError:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage32, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 3, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 4, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1),
							Common.Calc.Units.GetCurrentUnit(unitName).ShortName,
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue2),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue2),
							Common.Calc.Units.GetCurrentUnit(unitName).ShortName);
						break;
					case CheckRangeResult.MessageId.FluidOpConditionValueTooLowHighWarning:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage34, 2, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 3, textEdit);
						message = string.Format(message, textEdit.EditValue, fieldName,
						validatedItem.MinValue1, validatedItem.MaxValue1);
						break;
					case CheckRangeResult.MessageId.FluidIdealGasDensityRangeError:
						message = string.Format(Properties.Resources.ErrMessage35, Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1), Common.Calc.Units.GetCurrentUnit("Density").ShortName);
						break;
					default:
						//If not implemented
						message = string.Format("Message with Id {0} is not supported", ((int)validatedItem.DialogMessageId).ToString());
						break;
				}
				// The two warning ids give an OK/Cancel warning, and OK accepts the value. Every
				// other id shows a stop dialog and rejects it. When DialogUsed is false, no dialog
				// is shown and the result stays true.
				if (validatedItem.DialogMessageId == CheckRangeResult.MessageId.FluidTempProxWarningNotPossible ||
					validatedItem.DialogMessageId == CheckRangeResult.MessageId.FluidOpConditionValueTooLowHighWarning
					) {
					if (MessageBox.Show(page.Owner, message, Properties.Resources.ProgramName,
				   MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
						result = true;
					}
					else {
						result = false;
					}
				}
				else {
					MessageBox.Show(page.Owner, message, Properties.Resources.ProgramName,
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					result = false;
				}
			}

			return result;
		}

		/// <summary>
		/// Sets the tooltips for the same fields and modes as ManageMessageDialogs. It also sets
		/// the next button from its own combined result.
		/// </summary>
		public bool ManageTooltipFields(CheckRangeResult chResult) {
			//show error messages
			bool result = true;
			bool tempResult = ManageTooltipField(this.refCompressibility,
				chResult.IdealGasParamter.CompressibilityValidation,
				"Compressibility", "Compressibility");
			result = result && tempResult;
			tempResult = ManageTooltipField(this.refViscosity,
				chResult.IdealGasParamter.ViscosityValidation,
				"Viscosity", "Viscosity");
			result = result && tempResult;
			if (cbIGParameter.SelectedIndex == 0) {
				tempResult = ManageTooltipField(this.refIdealGasParameter,
				chResult.IdealGasParamter.DensityValidation,
				"Density", "Nominal Density");
				result = result && tempResult;
			}
			if (cbIGParameter.SelectedIndex == 2) {
				tempResult = ManageTooltipField(this.refIdealGasParameter,
				chResult.IdealGasParamter.MolecularWeightValidation,
				"MolecularWeight", "Molecular Weight");
				result = result && tempResult;
			}
			if (cbIGParameter.SelectedIndex == 1) {
				tempResult = ManageTooltipField(this.refIdealGasParameter,
				chResult.IdealGasParamter.SpecificGravityValidation,
				"SpecificGravity", "Specific Gravity");
				result = result && tempResult;
			}

			//Enable-disable next button
			this.SetStateForNextBtn(result);
			return result;
		}

		/// <summary>
		/// The currentControl check comes before the change check here, the reverse of
		/// ManageMessageDialog. An unchanged flag returns !TooltipUsed, so a tooltip that is still
		/// active keeps the block failing.
		/// </summary>
		public bool ManageTooltipField(EATextEdit textEdit,
			CheckRangeResult.ValidatedItem validatedItem, string unitName, string fieldName) {
			bool result = true;
			if (currentControl.Name != textEdit.Name)
				return result;
			if (validatedItem.TooltipUsedChanged == false)
				return !validatedItem.TooltipUsed;

			Velledex.EA.Entities.Fluid fluidObj = page.Owner.State.Fluid;

			string str;
			if (Common.Calc.Units.GetCurrentUnit(unitName) != null)
				str = Common.Calc.Units.GetCurrentUnit(unitName).ShortName;
			else str = "Not Found";
			string message;

			if (validatedItem.TooltipUsed) {
				// DoValidate runs before the new error text is assigned, so the message set
				// afterwards is the one the editor keeps.
				textEdit.DoValidate();
				switch (validatedItem.TooltipMessageId) {
					case CheckRangeResult.MessageId.FluidParameterValueValidRangeError:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage1, 3, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 4, textEdit);
						message = string.Format(message, textEdit.Text, str, fieldName,
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1), str);
						break;
					case CheckRangeResult.MessageId.FluidTempProxValidationNotPossible:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage7, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt("Temperature", validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt("Temperature", validatedItem.MaxValue1), Common.Calc.Units.GetCurrentUnit("Temperature").ShortName);
						break;
					case CheckRangeResult.MessageId.FluidPresProxValidationNotPossible:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage18, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1), str);
						break;
					case CheckRangeResult.MessageId.FluidPresProxValidationTempWarningNotPossible:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage30, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt("Pressure", validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt("Pressure", validatedItem.MaxValue1), Common.Calc.Units.GetCurrentUnit("Pressure").ShortName);
						break;
					case CheckRangeResult.MessageId.FluidPresProxValidationRangeError:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage31, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 3, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 4, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1),
							Common.Calc.Units.GetCurrentUnit(unitName).ShortName,
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue2),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue2),
							Common.Calc.Units.GetCurrentUnit(unitName).ShortName);
						break;
					case CheckRangeResult.MessageId.FluidPresProxValidationTempWarningRangeError:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage32, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 3, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 4, textEdit);
						message = string.Format(message, Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue1),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue1),
							Common.Calc.Units.GetCurrentUnit(unitName).ShortName,
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MinValue2),
							Common.Calc.Units.ConvertFromInt(unitName, validatedItem.MaxValue2),
							Common.Calc.Units.GetCurrentUnit(unitName).ShortName);
						break;
					case CheckRangeResult.MessageId.FluidDensityRangeError:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage33, 0, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 1, textEdit);
						message = string.Format(message, validatedItem.MinValue1, validatedItem.MaxValue1);
						break;
					case CheckRangeResult.MessageId.FluidOpConditionValueTooLowHighWarning:
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(Properties.Resources.ErrMessage34, 2, textEdit);
						message = page.OpCondCurrentBlock.ConvertToDisplayFormat(message, 3, textEdit);
						message = string.Format(message, textEdit.Text, fieldName,
						validatedItem.MinValue1, validatedItem.MaxValue1);
						break;
					default:
						//If not implemented
						message = string.Format("Tooltip Message with Id {0} is not supported",
							((int)validatedItem.TooltipMessageId).ToString());
						break;
				}
				// The editor is disarmed and the message becomes its ErrorText, which also makes
				// ValidateBlock and ManageState treat it as invalid. When no tooltip is used,
				// ErrorText is cleared instead.
				textEdit.CausesValidation = false;
				textEdit.ErrorText = message;
				result = false;
			}
			else {
				textEdit.ErrorText = null;
			}
			return result;
		}
		/// <summary>
		/// Leaves the button alone when no flow page is current or the global fluid's ID is not
		/// 145. This reads SystemState.Instance.Fluid, not page.Owner.State.Fluid.
		/// </summary>
		private void SetStateForNextBtn(bool state) {
			if (FlowPagesManager.Instance.CurrentPage == null)
				return;
			if (SystemState.Instance.Fluid.ID == 145)
				page.Owner.fluidSelectionPageCtrl.nextBtn.Enabled = state;
		}

		/// <summary>
		/// CausesValidation is turned off while Enabled changes and then restored. The toggle
		/// therefore runs with validation suspended, and the editor's armed or disarmed state is
		/// kept.
		/// </summary>
		private void EnableControl(EATextEdit eaTextEdit, bool state) {
			bool isValidated = eaTextEdit.CausesValidation;
			eaTextEdit.CausesValidation = false;
			eaTextEdit.Enabled = state;
			eaTextEdit.CausesValidation = isValidated;
		}

		/// <summary>
		/// Enables fields in a cascade. The parameter editor and the combo box open only when the
		/// nominal pressure (if visible) and the temperature are filled and error-free.
		/// Compressibility and viscosity then open only when the parameter editor is hidden, has
		/// text, or shows an error.
		/// </summary>
		private void ManageState(bool isFocused = true) {
			bool state = true;
			
			state = page.DbGasOpCondBlock.pressNomEdit.Visible ? page.DbGasOpCondBlock.pressNomEdit.Text.Length > 0 && page.DbGasOpCondBlock.pressNomEdit.ErrorText.Length == 0 : true;
			state = state && page.DbGasOpCondBlock.tempNomEdit.Text.Length > 0 && page.DbGasOpCondBlock.tempNomEdit.ErrorText.Length == 0;
			if (state != this.refIdealGasParameter.Enabled) {
				EnableControl(this.refIdealGasParameter, state);
				// The combo box gets the same CausesValidation save-and-restore as EnableControl
				// gives the editors.
				bool cous = cbIGParameter.CausesValidation;
				cbIGParameter.CausesValidation = false;
				cbIGParameter.Enabled = state;
				cbIGParameter.CausesValidation = cous;
			}
			// For example, an empty parameter editor with no error gives false, so compressibility
			// and viscosity are disabled. Typing "1" gives true and enables both.
			state = this.refIdealGasParameter.Visible ? 
				this.refIdealGasParameter.Text.Length > 0 && this.refIdealGasParameter.ErrorText.Length == 0 ||
				this.refIdealGasParameter.ErrorText.Length > 0 : true;
			if (state != this.refCompressibility.Enabled)
				EnableControl(this.refCompressibility, state);
			if (state != this.refViscosity.Enabled)
				EnableControl(this.refViscosity, state);
			foreach (TextEdit edit in this.editContols) {
				if (edit.Visible && edit.Text.Trim().Length == 0) {
					state = false;
					break;
				}
			}
			// The next-button state is recomputed from scratch with the same rules as
			// ValidateBlock.
			state = page.DbGasOpCondBlock.pressNomEdit.Visible ? page.DbGasOpCondBlock.pressNomEdit.Text.Length > 0 && page.DbGasOpCondBlock.pressNomEdit.ErrorText.Length == 0 : true;
			state = state && page.DbGasOpCondBlock.tempNomEdit.Text.Length > 0 && page.DbGasOpCondBlock.tempNomEdit.ErrorText.Length == 0;
			state = state && (refIdealGasParameter.Visible ? (this.refIdealGasParameter.Text.Length > 0 && this.refIdealGasParameter.ErrorText.Length == 0) : true);
			state = state && (refCompressibility.Visible ? (this.refCompressibility.Text.Length > 0 && this.refCompressibility.ErrorText.Length == 0) : true);
			state = state && (refViscosity.Visible ? (this.refViscosity.Text.Length > 0 && this.refViscosity.ErrorText.Length == 0) : true);
			SetStateForNextBtn(state);
		}

		/// <summary>
		/// Recalculates the quantity only when every required input is complete and error-free,
		/// with notifications suppressed. In either case it then loads the editor's EditValue from
		/// the fluid for the current mode; the specific-gravity value is derived by dividing by
		/// mwAirGas.
		/// </summary>
		public void CalculateIdealGasParameter(CalcIdealGasParamters calcIdealGasParams) {
			if ((page.DbGasOpCondBlock.pressNomEdit.Visible ? (page.DbGasOpCondBlock.pressNomEdit.Text.Length > 0 && page.DbGasOpCondBlock.pressNomEdit.ErrorText.Length == 0) : true)
				&& page.DbGasOpCondBlock.tempNomEdit.Text.Length > 0
				&& page.DbGasOpCondBlock.tempNomEdit.ErrorText.Length == 0
				&& (refIdealGasParameter.Visible ? (this.refIdealGasParameter.Text.Length > 0 && this.refIdealGasParameter.ErrorText.Length == 0) : true)
				&& (refCompressibility.Visible ? (this.refCompressibility.Text.Length > 0 && this.refCompressibility.ErrorText.Length == 0) : true)
				&& (refViscosity.Visible ? (this.refViscosity.Text.Length > 0 && this.refViscosity.ErrorText.Length == 0) : true)
				) {
				page.Owner.State.Fluid.AvoidPropertyChanged = true;
				page.Owner.UIPManager.CalculateIdealGasParameter(calcIdealGasParams);
				page.Owner.State.Fluid.AvoidPropertyChanged = false;
			}
			if (cbIGParameter.SelectedIndex == 0)
				refIdealGasParameter.EditValue = page.Owner.State.Fluid.NullableUserIdealGasDensity;
			if (cbIGParameter.SelectedIndex == 2)
				refIdealGasParameter.EditValue = page.Owner.State.Fluid.MolecularWeight;
			if (cbIGParameter.SelectedIndex == 1)
				refIdealGasParameter.EditValue = (page.Owner.State.Fluid.MolecularWeight / mwAirGas);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Disposes the designer's component container only during explicit disposal, then lets
			// the base class release the control.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.referenceGroupCtrl = new System.Windows.Forms.GroupBox();
            this.refCompressibility = new Velledex.EA.WinUIControls.EATextEdit();
            this.cbIGParameter = new System.Windows.Forms.ComboBox();
            this.viscUnitLbl = new DevExpress.XtraEditors.LabelControl();
            this.densUnitLbl = new DevExpress.XtraEditors.LabelControl();
            this.refViscLbl = new DevExpress.XtraEditors.LabelControl();
            this.refCompressLbl = new DevExpress.XtraEditors.LabelControl();
            this.refViscosity = new Velledex.EA.WinUIControls.EATextEdit();
            this.refIdealGasParameter = new Velledex.EA.WinUIControls.EATextEdit();
            this.referenceGroupCtrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refCompressibility.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refViscosity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refIdealGasParameter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // referenceGroupCtrl
            // 
            this.referenceGroupCtrl.AccessibleName = "Fluid Parameter";
            this.referenceGroupCtrl.Controls.Add(this.refCompressibility);
            this.referenceGroupCtrl.Controls.Add(this.cbIGParameter);
            this.referenceGroupCtrl.Controls.Add(this.viscUnitLbl);
            this.referenceGroupCtrl.Controls.Add(this.densUnitLbl);
            this.referenceGroupCtrl.Controls.Add(this.refViscLbl);
            this.referenceGroupCtrl.Controls.Add(this.refCompressLbl);
            this.referenceGroupCtrl.Controls.Add(this.refViscosity);
            this.referenceGroupCtrl.Controls.Add(this.refIdealGasParameter);
            this.referenceGroupCtrl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.referenceGroupCtrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.referenceGroupCtrl.Location = new System.Drawing.Point(0, 0);
            this.referenceGroupCtrl.Name = "referenceGroupCtrl";
            this.referenceGroupCtrl.Size = new System.Drawing.Size(333, 150);
            this.referenceGroupCtrl.TabIndex = 3;
            this.referenceGroupCtrl.TabStop = false;
            this.referenceGroupCtrl.Text = "Ideal gas";
            // 
            // refCompressibility
            // 
            this.refCompressibility.EditValue = "1.000";
            this.refCompressibility.EnterMoveNextControl = true;
            this.refCompressibility.Location = new System.Drawing.Point(154, 59);
            this.refCompressibility.Name = "refCompressibility";
            this.refCompressibility.Properties.AccessibleName = "fs_igComValue";
            this.refCompressibility.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.refCompressibility.Properties.Appearance.Options.UseForeColor = true;
            this.refCompressibility.Properties.Appearance.Options.UseTextOptions = true;
            this.refCompressibility.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.refCompressibility.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.refCompressibility.Properties.DisplayFormat.FormatString = "F5";
            this.refCompressibility.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.refCompressibility.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.refCompressibility.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.refCompressibility.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.refCompressibility.Properties.MaxLength = 32;
            this.refCompressibility.Size = new System.Drawing.Size(81, 22);
            this.refCompressibility.TabIndex = 7;
            this.refCompressibility.TabStop = false;
            this.refCompressibility.Leave += new System.EventHandler(this.CompressibilityValidated);
            // 
            // cbIGParameter
            // 
            this.cbIGParameter.AccessibleName = "fs_igFluidParamSelect";
            this.cbIGParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIGParameter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cbIGParameter.Items.AddRange(new object[] {
            "Nominal Density",
            "Specific Gravity",
            "Molecular Weight"});
            this.cbIGParameter.Location = new System.Drawing.Point(15, 29);
            this.cbIGParameter.Name = "cbIGParameter";
            this.cbIGParameter.Size = new System.Drawing.Size(113, 21);
            this.cbIGParameter.TabIndex = 5;
            this.cbIGParameter.TabStop = false;
            this.cbIGParameter.SelectedIndexChanged += new System.EventHandler(this.cbDensitySelectedIndexChanged);
            // 
            // viscUnitLbl
            // 
            this.viscUnitLbl.AccessibleName = "fs_igViscUnit";
            this.viscUnitLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.viscUnitLbl.Location = new System.Drawing.Point(241, 93);
            this.viscUnitLbl.Name = "viscUnitLbl";
            this.viscUnitLbl.Size = new System.Drawing.Size(23, 13);
            this.viscUnitLbl.TabIndex = 99;
            this.viscUnitLbl.Text = "UOM";
            // 
            // densUnitLbl
            // 
            this.densUnitLbl.AccessibleName = "fs_igFluidParamUnit";
            this.densUnitLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.densUnitLbl.CausesValidation = false;
            this.densUnitLbl.Location = new System.Drawing.Point(241, 33);
            this.densUnitLbl.Name = "densUnitLbl";
            this.densUnitLbl.Size = new System.Drawing.Size(63, 13);
            this.densUnitLbl.TabIndex = 91;
            this.densUnitLbl.Text = "UOM or NULL";
            // 
            // refViscLbl
            // 
            this.refViscLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.refViscLbl.Location = new System.Drawing.Point(15, 93);
            this.refViscLbl.Name = "refViscLbl";
            this.refViscLbl.Size = new System.Drawing.Size(45, 13);
            this.refViscLbl.TabIndex = 5;
            this.refViscLbl.Text = "Viscosity:";
            // 
            // refCompressLbl
            // 
            this.refCompressLbl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.refCompressLbl.Location = new System.Drawing.Point(15, 63);
            this.refCompressLbl.Name = "refCompressLbl";
            this.refCompressLbl.Size = new System.Drawing.Size(75, 13);
            this.refCompressLbl.TabIndex = 4;
            this.refCompressLbl.Text = "Compressibility:";
            // 
            // refViscosity
            // 
            this.refViscosity.EditValue = "";
            this.refViscosity.EnterMoveNextControl = true;
            this.refViscosity.Location = new System.Drawing.Point(154, 89);
            this.refViscosity.Name = "refViscosity";
            this.refViscosity.Properties.AccessibleName = "fs_igViscValue";
            this.refViscosity.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.refViscosity.Properties.Appearance.Options.UseForeColor = true;
            this.refViscosity.Properties.Appearance.Options.UseTextOptions = true;
            this.refViscosity.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.refViscosity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.refViscosity.Properties.DisplayFormat.FormatString = "F4";
            this.refViscosity.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.refViscosity.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.refViscosity.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.refViscosity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.refViscosity.Size = new System.Drawing.Size(81, 22);
            this.refViscosity.TabIndex = 8;
            this.refViscosity.Leave += new System.EventHandler(this.ViscosityValidated);
            // 
            // refIdealGasParameter
            // 
            this.refIdealGasParameter.EditValue = "";
            this.refIdealGasParameter.EnterMoveNextControl = true;
            this.refIdealGasParameter.Location = new System.Drawing.Point(154, 27);
            this.refIdealGasParameter.Name = "refIdealGasParameter";
            this.refIdealGasParameter.Properties.AccessibleName = "fs_igFluidParamValue";
            this.refIdealGasParameter.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.refIdealGasParameter.Properties.Appearance.Options.UseForeColor = true;
            this.refIdealGasParameter.Properties.Appearance.Options.UseTextOptions = true;
            this.refIdealGasParameter.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.refIdealGasParameter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.refIdealGasParameter.Properties.DisplayFormat.FormatString = "F7";
            this.refIdealGasParameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.refIdealGasParameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.refIdealGasParameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.refIdealGasParameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.refIdealGasParameter.Properties.MaxLength = 32;
            this.refIdealGasParameter.Size = new System.Drawing.Size(81, 22);
            this.refIdealGasParameter.TabIndex = 6;
            this.refIdealGasParameter.Leave += new System.EventHandler(this.IdealGasParameterValidated);
            // 
            // IdealGasBlock
            // 
            this.AccessibleDescription = "Reference / Atmospheric Conditions Complete Block";
            this.AccessibleName = "rc";
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.referenceGroupCtrl);
            this.DoubleBuffered = true;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "IdealGasBlock";
            this.Size = new System.Drawing.Size(333, 153);
            this.referenceGroupCtrl.ResumeLayout(false);
            this.referenceGroupCtrl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refCompressibility.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refViscosity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refIdealGasParameter.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}

}
