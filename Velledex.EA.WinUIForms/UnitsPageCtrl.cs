/*
 * A settings page that lets the user pick a unit system and one unit per measurement category. It
 * saves each choice to the application settings and makes it the current unit in the calculation
 * unit library. The constructor fills six combo boxes from the library, restores the saved indexes
 * and registers the page with FlowPagesManager. When a selection changes, the handler turns page
 * validation off while the new unit is applied, then stores the index. If the sending control has
 * focus, the handler also records the application state before the change and restores it
 * afterwards. The heating value unit is worked out again from the fluid ID and the energy unit
 * whenever a combo box changes or the owner's fluid ID changes.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.ComponentModel;
using Velledex.Common.ConfigLogic;

namespace Velledex.EA.WinUIForms
{
	/// <summary>
	/// Summary description for Preferences.
	/// </summary>
	public class UnitsPageCtrl : DevExpress.XtraEditors.XtraUserControl, IResetBackNextHelp, IFlowPage, IFieldValidate, IValidate
	{
		/// <summary>
		/// Null when the page is built with the parameterless constructor; the constructor and
		/// SetUnitsOfHeatingValue check for that, but Next, Help and Enabled need it set.
		/// </summary>
		public MainFrame Owner;

		//Private datamembers
		
		private System.ComponentModel.IContainer components;
		private Velledex.EA.WinUIControls.EATextEdit textEdit2;
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private Velledex.EA.WinUIControls.EATextEdit textEdit1;
		private DevExpress.XtraEditors.CheckEdit retainPreferencesCheck;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		public System.Windows.Forms.GroupBox groupControl3;
		private DevExpress.XtraEditors.RadioGroup unitGroup;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		public System.Windows.Forms.GroupBox groupControl4;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		public System.Windows.Forms.ComboBox pressureBox;
		public System.Windows.Forms.ComboBox heatingValueBox;
		public System.Windows.Forms.ComboBox viscosityBox;
		public System.Windows.Forms.ComboBox densityBox;
		public System.Windows.Forms.ComboBox lengthBox;
		public System.Windows.Forms.ComboBox temperatureBox;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.SimpleButton resetBtn;
		private DevExpress.XtraEditors.SimpleButton helpBtn;
		public DevExpress.XtraEditors.SimpleButton nextBtn;

		// Datamembers
		private int appState;

		/// <summary>
		/// Returned by ScreenName.
		/// </summary>
		private const string name = "Preferences";
		#region Constructor

		/// <summary>
		/// Passes a null owner, so there is no fluid subscription and the heating value unit is
		/// never derived.
		/// </summary>
		public UnitsPageCtrl() : this(null)
		{
		}

		public UnitsPageCtrl(MainFrame owner)
		{
			// Must run first, because it creates the combo boxes that the lines below fill and
			// select.
			InitializeComponent();
			// Page Ownership

			//Initializing owner
			Owner = owner;
			if (Owner != null)
				Owner.State.Fluid.PropertyChanged += new PropertyChangedEventHandler(OnFluidChange);

			//populating units 
			pressureBox.Items.AddRange(Velledex.Common.Calc.Units.GetUnitsByCategory("Pressure"));
			temperatureBox.Items.AddRange(Velledex.Common.Calc.Units.GetUnitsByCategory("Temperature"));
			lengthBox.Items.AddRange(Velledex.Common.Calc.Units.GetUnitsByCategory("Length"));
			densityBox.Items.AddRange(Velledex.Common.Calc.Units.GetUnitsByCategory("Density"));
			viscosityBox.Items.AddRange(Velledex.Common.Calc.Units.GetUnitsByCategory("Viscosity"));
			heatingValueBox.Items.AddRange(Velledex.Common.Calc.Units.GetUnitsByCategory("Energy"));

			// Reads the same setting again in UnitsPageCtrl_Load.
			retainPreferencesCheck.Checked = (bool)Properties.Settings.Default["SkipUnitsScreen"];

			// The items must be added before these indexes are set, because a SelectedIndex past
			// Items.Count throws ArgumentOutOfRangeException. Each assignment that changes the
			// index raises the matching SelectedIndexChanged handler. Nothing has focus yet, so no
			// application state is saved; the handler only applies the unit and writes the index
			// back to settings.
			unitGroup.SelectedIndex = Properties.Settings.Default.UnitGroup;
			pressureBox.SelectedIndex = Properties.Settings.Default.PressureUnit;
			temperatureBox.SelectedIndex = Properties.Settings.Default.TemperatureUnit;
			lengthBox.SelectedIndex = Properties.Settings.Default.LengthUnit;
			densityBox.SelectedIndex = Properties.Settings.Default.DensityUnit;
			viscosityBox.SelectedIndex = Properties.Settings.Default.ViscosityUnit;
			heatingValueBox.SelectedIndex = Properties.Settings.Default.HeatValUnit;

			// Registers this page so the flow manager can reach it, for example through
			// AvoidValidatePages.
			FlowPagesManager.Instance.AddPage(this);
		}

		#endregion

		/// <summary>
		/// Index 0 selects the US standard, 1 selects SI, and 2 is the only index that enables the
		/// six combo boxes for picking units one by one.
		/// </summary>
		private void unitGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.RadioGroup radioGroup=(DevExpress.XtraEditors.RadioGroup)sender;

			// Focus is used to tell a change made on this control from one set in code, such as
			// the constructor. Only the focused case captures the application state here, so it
			// can be put back after the unit changes below.
			if (radioGroup.Focused)
			{
				SaveApplicationState();
			}

			pressureBox.Enabled = 
			temperatureBox.Enabled = 
			lengthBox.Enabled = 
			densityBox.Enabled = 
			viscosityBox.Enabled = 
			heatingValueBox.Enabled = unitGroup.SelectedIndex == 2;

			//preventing page validation since it is not necessary 
			FlowPagesManager.Instance.AvoidValidatePages = true;
			// For US or SI, the standard is set in the library, and each combo box is moved to the
			// matching current unit. Those moves raise the combo boxes' handlers. The combo boxes
			// are not focused, so they do not overwrite the appState saved above.
			if (unitGroup.SelectedIndex != 2)
			{
				string standard = (unitGroup.SelectedIndex == 0 ? "US" : "SI");
                Velledex.Common.Calc.Units.SetCurrentStandard(standard);

				SynchronizeUnits(pressureBox, "Pressure", standard);
				SynchronizeUnits(temperatureBox, "Temperature", standard);
				SynchronizeUnits(lengthBox, "Length", standard);
				SynchronizeUnits(densityBox, "Density", standard);
				SynchronizeUnits(viscosityBox, "Viscosity", standard);
				SynchronizeUnits(heatingValueBox, "Energy", standard);
			}
			FlowPagesManager.Instance.AvoidValidatePages = false;

			// Focus has not changed since the first check, so this runs exactly when
			// SaveApplicationState did.
			if (radioGroup.Focused)
			{
				RestoreApplicationState();
			}
		}


		/// <summary>
		/// Synchonizes units because there is the possibility of a unit to be 
		/// Enforced or more please see ( Units.AllConfiguredUnits)
		/// If there were more than one unit selected by the preferences page but
		/// the ean be enforced for some reason this operation will allow to try to
		/// keep synchronized Units , Units.CurrentUnit , and the selection of the comboboxes
		/// </summary>
		/// <param name="edit">combobox containing units - i.e. pressureBox</param>
		/// <param name="category">Unit type - i.e. Pressure</param>
		/// <param name="code">Standard unit </param>
		private void SynchronizeUnits(System.Windows.Forms.ComboBox edit, string category, string code)
		{
			// Collects the string form of every current unit in the library, from all categories.
			List<string> unitperCategories = new List<string>();
			foreach (Common.Calc.Units.Unit item in Velledex.Common.Calc.Units.CurrUnits)
			{
				unitperCategories.Add(item.ToString());
			}

			// Selects each item whose text equals any current unit string. If several items match,
			// the one with the highest index stays selected. If none match, the selection is left
			// as it was.
			for (int index = 0; index < edit.Items.Count; index++)
			{
				foreach (string category_item in unitperCategories)
				{
					if (((string)edit.Items[index]).Equals(category_item))
						edit.SelectedIndex = index;
				}
			}
		}

		/// <summary>
		/// Shared by all six combo box handlers. Each handler calls it before storing its own index
		/// in settings.
		/// </summary>
		private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			//preventing page validation since it is not necessary 
			FlowPagesManager.Instance.AvoidValidatePages = true;
			// The combo box text is the unit name passed to the library. This relies on the items
			// coming from GetUnitsByCategory.
			Velledex.Common.Calc.Units.SetCurrentUnit(((System.Windows.Forms.ComboBox)sender).Text);
			// Stored again on every unit change, so the saved group always matches the group
			// selected when the last unit was applied.
			Properties.Settings.Default.UnitGroup = unitGroup.SelectedIndex;
			// The energy unit may have changed, so the heating value unit is derived again.
			SetUnitsOfHeatingValue();
			FlowPagesManager.Instance.AvoidValidatePages = false;
		}

		#region events

		private void retainPreferencesCheck_CheckedChanged(object sender, EventArgs e)
		{
			// Stored under the key that the constructor and the Load handler read back.
			Properties.Settings.Default["SkipUnitsScreen"] = retainPreferencesCheck.Checked;
		}

		private void UnitsPageCtrl_Load(object sender, EventArgs e)
		{
			retainPreferencesCheck.Checked = (bool)Properties.Settings.Default["SkipUnitsScreen"];
		}
		#endregion

		#region IResetBackNextHelp Members

		/// <summary>
		/// Wired to resetBtn's Click; it throws an Exception on every call.
		/// </summary>
		public void Reset(object sender, EventArgs e)
		{
			//For businessmodel changes Not Used
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Wired to simpleButton1's Click; it throws an Exception on every call.
		/// </summary>
		public void Back(object sender, EventArgs e)
		{
			//For businessmodel changes Not Used
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Moves on without calling Validate.
		/// </summary>
		public void Next(object sender, EventArgs e)
		{
			//For businessmodel changes. Is always enabled to go Next
			Owner.GoNextPage();
		}

		/// <summary>
		/// Asks the owner's UIPManager for the "Units" help topic.
		/// </summary>
		public void Help(object sender, EventArgs e)
		{
			//Calling our standar help
			Owner.UIPManager.Help("Units");
		}

		#endregion

        public void UpdatePresentation(object sender, EventArgs e)
        {
            // no data dependent validations to perform
        }

		/// <summary>
		/// Same pattern as the other five box handlers: capture the state if focused, apply the
		/// unit, persist the index, then restore the state if focused.
		/// </summary>
		private void pressureBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				SaveApplicationState();
			}

			ComboBoxSelectedIndexChanged(sender, e);
			// Persisted after the unit is applied, so the setting holds the index of the unit now
			// in the library.
			Properties.Settings.Default.PressureUnit = pressureBox.SelectedIndex;

			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				RestoreApplicationState();
			}
		}

		private void temperatureBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				SaveApplicationState();
			}

			ComboBoxSelectedIndexChanged(sender, e);
			Properties.Settings.Default.TemperatureUnit = temperatureBox.SelectedIndex;

			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				RestoreApplicationState();
			}
		}

		private void lengthBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				SaveApplicationState();
			}

			ComboBoxSelectedIndexChanged(sender, e);
			Properties.Settings.Default.LengthUnit = lengthBox.SelectedIndex;

			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				RestoreApplicationState();
			}
		}

		private void densityBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				SaveApplicationState();
			}

			ComboBoxSelectedIndexChanged(sender, e);
			Properties.Settings.Default.DensityUnit = densityBox.SelectedIndex;

			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				RestoreApplicationState();
			}
		}

		private void viscosityBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				SaveApplicationState();
			}

			ComboBoxSelectedIndexChanged(sender, e);
			Properties.Settings.Default.ViscosityUnit = viscosityBox.SelectedIndex;

			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				RestoreApplicationState();
			}
		}

		/// <summary>
		/// Unlike the other handlers, this runs SetUnitsOfHeatingValue once more after the index is
		/// stored.
		/// </summary>
		private void heatingValueBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				SaveApplicationState();
			}

			ComboBoxSelectedIndexChanged(sender, e);
			Properties.Settings.Default.HeatValUnit = heatingValueBox.SelectedIndex;
			SetUnitsOfHeatingValue();

			if (((System.Windows.Forms.ComboBox)sender).Focused)
			{
				RestoreApplicationState();
			}
		}

		private void OnFluidChange(object sender, PropertyChangedEventArgs e)
		{
			// Only a change to the fluid's ID changes the heating value unit; other property
			// changes are ignored.
			if (e.PropertyName == "ID")
			{
				SetUnitsOfHeatingValue();
			}
		}

		/// <summary>
		/// Must be paired with RestoreApplicationState. The saved state lives in the single
		/// appState field, so a second save before the restore would replace it.
		/// </summary>
		private void SaveApplicationState()
		{
			FlowPagesManager.Instance.AvoidValidatePages = true;
			appState = Velledex.EA.WinUIForms.SystemState.Instance.AppState.GetCurrentState();
		}

		private void RestoreApplicationState()
		{
			// Turns page validation back on before the saved state is set.
			FlowPagesManager.Instance.AvoidValidatePages = false;
			SystemState.Instance.AppState.SetState(appState);
		}

		/// <summary>
		/// Fluid IDs 0 and -1 change nothing. IDs 1 to 5 get a per-volume unit and every other ID
		/// gets a per-mass unit. The current Energy unit's USShortName picks between MJ and BTU.
		/// For example, ID 3 with short name "MJ" sets MegaJoules per Cubic Meter (MJ/m³); ID 7
		/// with any other short name sets BTUs per pound-mass (BTU/lbm).
		/// </summary>
		private void SetUnitsOfHeatingValue()
		{
			if (Owner == null)
				return;
			int fluidID = Owner.State.Fluid.ID;
			if (fluidID == 0 || fluidID == -1)
			{
				//Undefined fluid
				return;
			}
			else if (fluidID == 1 || fluidID == 2 || fluidID == 3 || fluidID == 4 || fluidID == 5)
			{
				//gas
				if (Velledex.Common.Calc.Units.GetCurrentUnit("Energy").USShortName == "MJ")
					Velledex.Common.Calc.Units.SetCurrentUnit("MegaJoules per Cubic Meter (MJ/m³)");
				else
					Velledex.Common.Calc.Units.SetCurrentUnit("BTUs per Cubic Foot (BTU/ft³)");
			}
			else
			{
				// Any positive ID above 5, or any negative ID other than -1, reaches this branch.
				if (Velledex.Common.Calc.Units.GetCurrentUnit("Energy").USShortName == "MJ")
					Velledex.Common.Calc.Units.SetCurrentUnit("MegaJoules per Kilogram (MJ/kg)");
				else
					Velledex.Common.Calc.Units.SetCurrentUnit("BTUs per pound-mass (BTU/lbm)");
			}
		}

		#region IFlowPage Members

		public string ScreenName
		{
			get { return name; }
		}

		public string PageName
		{
			get { return "UnitsPage"; }
		}

		public void Activate()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool Enabled
		{
			// Read from the owner's page table rather than from this control's own Enabled state.
			get { return Owner.PageIsEnabled(Pages.UnitsPageCtrl); }
			set
			{
				// The owner's UIPManager is only called when the value actually changes, so
				// setting the same value again does not change navigation.
				if (Enabled != value)
				{
					//Warning This change the navigation from the left buttons
					Owner.UIPManager.NavEnabledChange(Pages.UnitsPageCtrl,
						value);
				}
			}
		}

		#endregion

		#region IFieldValidate Members

		public void ValidateFields()
		{
			//Not Used
		}

		#endregion

		#region IValidate Members

		/// <summary>
		/// This page never blocks moving to the next page; ErrorMessage and IsShowMessage give the
		/// matching empty results.
		/// </summary>
		public bool Validate()
		{
			return true;
		}

		public string ErrorMessage
		{
			get { return string.Empty; }
		}

		public bool IsShowMessage
		{
			get { return false; }
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is only disposed on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitsPageCtrl));
			this.textEdit2 = new Velledex.EA.WinUIControls.EATextEdit();
			this.textEdit1 = new Velledex.EA.WinUIControls.EATextEdit();
			this.retainPreferencesCheck = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.groupControl3 = new System.Windows.Forms.GroupBox();
			this.unitGroup = new DevExpress.XtraEditors.RadioGroup();
			this.groupControl4 = new System.Windows.Forms.GroupBox();
			this.heatingValueBox = new System.Windows.Forms.ComboBox();
			this.viscosityBox = new System.Windows.Forms.ComboBox();
			this.densityBox = new System.Windows.Forms.ComboBox();
			this.lengthBox = new System.Windows.Forms.ComboBox();
			this.temperatureBox = new System.Windows.Forms.ComboBox();
			this.pressureBox = new System.Windows.Forms.ComboBox();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.resetBtn = new DevExpress.XtraEditors.SimpleButton();
			this.helpBtn = new DevExpress.XtraEditors.SimpleButton();
			this.nextBtn = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.retainPreferencesCheck.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.unitGroup.Properties)).BeginInit();
			this.groupControl4.SuspendLayout();
			this.SuspendLayout();
			// 
			// textEdit2
			// 
			resources.ApplyResources(this.textEdit2, "textEdit2");
			this.textEdit2.EnterMoveNextControl = true;
			this.textEdit2.Name = "textEdit2";
			this.textEdit2.Properties.AllowFocused = false;
			this.textEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.textEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEdit2.Properties.Appearance.BackColor")));
			this.textEdit2.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("textEdit2.Properties.Appearance.BorderColor")));
			this.textEdit2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit2.Properties.Appearance.Font")));
			this.textEdit2.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("textEdit2.Properties.Appearance.ForeColor")));
			this.textEdit2.Properties.Appearance.Options.UseBackColor = true;
			this.textEdit2.Properties.Appearance.Options.UseBorderColor = true;
			this.textEdit2.Properties.Appearance.Options.UseFont = true;
			this.textEdit2.Properties.Appearance.Options.UseForeColor = true;
			this.textEdit2.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.textEdit2.Properties.ReadOnly = true;
			// 
			// textEdit1
			// 
			resources.ApplyResources(this.textEdit1, "textEdit1");
			this.textEdit1.EnterMoveNextControl = true;
			this.textEdit1.Name = "textEdit1";
			this.textEdit1.Properties.AllowFocused = false;
			this.textEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.textEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.BackColor")));
			this.textEdit1.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.BorderColor")));
			this.textEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit1.Properties.Appearance.Font")));
			this.textEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.ForeColor")));
			this.textEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.textEdit1.Properties.Appearance.Options.UseBorderColor = true;
			this.textEdit1.Properties.Appearance.Options.UseFont = true;
			this.textEdit1.Properties.Appearance.Options.UseForeColor = true;
			this.textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.textEdit1.Properties.ReadOnly = true;
			// 
			// retainPreferencesCheck
			// 
			resources.ApplyResources(this.retainPreferencesCheck, "retainPreferencesCheck");
			this.retainPreferencesCheck.Name = "retainPreferencesCheck";
			this.retainPreferencesCheck.Properties.AccessibleName = resources.GetString("retainPreferencesCheck.Properties.AccessibleName");
			this.retainPreferencesCheck.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("retainPreferencesCheck.Properties.Appearance.Font")));
			this.retainPreferencesCheck.Properties.Appearance.Options.UseFont = true;
			this.retainPreferencesCheck.Properties.Caption = resources.GetString("retainPreferencesCheck.Properties.Caption");
			this.retainPreferencesCheck.Properties.LookAndFeel.SkinName = "The Asphalt World";
			this.retainPreferencesCheck.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.retainPreferencesCheck.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.retainPreferencesCheck.CheckedChanged += new System.EventHandler(this.retainPreferencesCheck_CheckedChanged);
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl7.Appearance.ForeColor")));
			this.labelControl7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.labelControl7, "labelControl7");
			this.labelControl7.Name = "labelControl7";
			// 
			// pictureEdit1
			// 
			resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
			this.pictureEdit1.EditValue = global::Velledex.EA.WinUIForms.Properties.Resources.preferences_units_right_transparent;
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.AllowFocused = false;
			this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
			this.pictureEdit1.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor2")));
			this.pictureEdit1.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BorderColor")));
			this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit1.Properties.Appearance.Options.UseBorderColor = true;
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit1.Properties.ReadOnly = true;
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.unitGroup);
			resources.ApplyResources(this.groupControl3, "groupControl3");
			this.groupControl3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.TabStop = false;
			// 
			// unitGroup
			// 
			resources.ApplyResources(this.unitGroup, "unitGroup");
			this.unitGroup.Name = "unitGroup";
			this.unitGroup.Properties.AccessibleName = resources.GetString("unitGroup.Properties.AccessibleName");
			this.unitGroup.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("unitGroup.Properties.Appearance.BackColor")));
			this.unitGroup.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("unitGroup.Properties.Appearance.ForeColor")));
			this.unitGroup.Properties.Appearance.Options.UseBackColor = true;
			this.unitGroup.Properties.Appearance.Options.UseForeColor = true;
			this.unitGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.unitGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("unitGroup.Properties.Items"), resources.GetString("unitGroup.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("unitGroup.Properties.Items2"), resources.GetString("unitGroup.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("unitGroup.Properties.Items4"), resources.GetString("unitGroup.Properties.Items5"))});
			this.unitGroup.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.unitGroup.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.unitGroup.SelectedIndexChanged += new System.EventHandler(this.unitGroup_SelectedIndexChanged);
			// 
			// groupControl4
			// 
			this.groupControl4.Controls.Add(this.heatingValueBox);
			this.groupControl4.Controls.Add(this.viscosityBox);
			this.groupControl4.Controls.Add(this.densityBox);
			this.groupControl4.Controls.Add(this.lengthBox);
			this.groupControl4.Controls.Add(this.temperatureBox);
			this.groupControl4.Controls.Add(this.pressureBox);
			this.groupControl4.Controls.Add(this.labelControl6);
			this.groupControl4.Controls.Add(this.labelControl5);
			this.groupControl4.Controls.Add(this.labelControl4);
			this.groupControl4.Controls.Add(this.labelControl3);
			this.groupControl4.Controls.Add(this.labelControl2);
			this.groupControl4.Controls.Add(this.labelControl1);
			resources.ApplyResources(this.groupControl4, "groupControl4");
			this.groupControl4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.TabStop = false;
			// 
			// heatingValueBox
			// 
			resources.ApplyResources(this.heatingValueBox, "heatingValueBox");
			this.heatingValueBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.heatingValueBox.FormattingEnabled = true;
			this.heatingValueBox.Name = "heatingValueBox";
			this.heatingValueBox.SelectedIndexChanged += new System.EventHandler(this.heatingValueBox_SelectedIndexChanged);
			// 
			// viscosityBox
			// 
			resources.ApplyResources(this.viscosityBox, "viscosityBox");
			this.viscosityBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.viscosityBox.FormattingEnabled = true;
			this.viscosityBox.Name = "viscosityBox";
			this.viscosityBox.SelectedIndexChanged += new System.EventHandler(this.viscosityBox_SelectedIndexChanged);
			// 
			// densityBox
			// 
			resources.ApplyResources(this.densityBox, "densityBox");
			this.densityBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.densityBox.FormattingEnabled = true;
			this.densityBox.Name = "densityBox";
			this.densityBox.SelectedIndexChanged += new System.EventHandler(this.densityBox_SelectedIndexChanged);
			// 
			// lengthBox
			// 
			resources.ApplyResources(this.lengthBox, "lengthBox");
			this.lengthBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lengthBox.FormattingEnabled = true;
			this.lengthBox.Name = "lengthBox";
			this.lengthBox.SelectedIndexChanged += new System.EventHandler(this.lengthBox_SelectedIndexChanged);
			// 
			// temperatureBox
			// 
			resources.ApplyResources(this.temperatureBox, "temperatureBox");
			this.temperatureBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.temperatureBox.FormattingEnabled = true;
			this.temperatureBox.Name = "temperatureBox";
			this.temperatureBox.SelectedIndexChanged += new System.EventHandler(this.temperatureBox_SelectedIndexChanged);
			// 
			// pressureBox
			// 
			resources.ApplyResources(this.pressureBox, "pressureBox");
			this.pressureBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pressureBox.FormattingEnabled = true;
			this.pressureBox.Name = "pressureBox";
			this.pressureBox.SelectedIndexChanged += new System.EventHandler(this.pressureBox_SelectedIndexChanged);
			// 
			// labelControl6
			// 
			this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
			this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.labelControl6, "labelControl6");
			this.labelControl6.Name = "labelControl6";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			// 
			// simpleButton1
			// 
			resources.ApplyResources(this.simpleButton1, "simpleButton1");
			this.simpleButton1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButton1.Appearance.BackColor")));
			this.simpleButton1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleButton1.Appearance.ForeColor")));
			this.simpleButton1.Appearance.Options.UseBackColor = true;
			this.simpleButton1.Appearance.Options.UseForeColor = true;
			this.simpleButton1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Click += new System.EventHandler(this.Back);
			// 
			// resetBtn
			// 
			resources.ApplyResources(this.resetBtn, "resetBtn");
			this.resetBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resetBtn.Appearance.BackColor")));
			this.resetBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resetBtn.Appearance.ForeColor")));
			this.resetBtn.Appearance.Options.UseBackColor = true;
			this.resetBtn.Appearance.Options.UseForeColor = true;
			this.resetBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.resetBtn.LookAndFeel.UseDefaultLookAndFeel = false;
			this.resetBtn.Name = "resetBtn";
			this.resetBtn.Click += new System.EventHandler(this.Reset);
			// 
			// helpBtn
			// 
			resources.ApplyResources(this.helpBtn, "helpBtn");
			this.helpBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("helpBtn.Appearance.BackColor")));
			this.helpBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("helpBtn.Appearance.ForeColor")));
			this.helpBtn.Appearance.Options.UseBackColor = true;
			this.helpBtn.Appearance.Options.UseForeColor = true;
			this.helpBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.helpBtn.LookAndFeel.UseDefaultLookAndFeel = false;
			this.helpBtn.Name = "helpBtn";
			this.helpBtn.Click += new System.EventHandler(this.Help);
			// 
			// nextBtn
			// 
			resources.ApplyResources(this.nextBtn, "nextBtn");
			this.nextBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("nextBtn.Appearance.BackColor")));
			this.nextBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("nextBtn.Appearance.ForeColor")));
			this.nextBtn.Appearance.Options.UseBackColor = true;
			this.nextBtn.Appearance.Options.UseForeColor = true;
			this.nextBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.nextBtn.LookAndFeel.UseDefaultLookAndFeel = false;
			this.nextBtn.Name = "nextBtn";
			this.nextBtn.Click += new System.EventHandler(this.Next);
			// 
			// UnitsPageCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("UnitsPageCtrl.Appearance.BackColor")));
			this.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("UnitsPageCtrl.Appearance.BackColor2")));
			this.Appearance.Options.UseBackColor = true;
			this.Controls.Add(this.simpleButton1);
			this.Controls.Add(this.resetBtn);
			this.Controls.Add(this.helpBtn);
			this.Controls.Add(this.nextBtn);
			this.Controls.Add(this.groupControl4);
			this.Controls.Add(this.groupControl3);
			this.Controls.Add(this.labelControl7);
			this.Controls.Add(this.retainPreferencesCheck);
			this.Controls.Add(this.textEdit2);
			this.Controls.Add(this.pictureEdit1);
			this.Controls.Add(this.textEdit1);
			this.DoubleBuffered = true;
			this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "UnitsPageCtrl";
			this.Load += new System.EventHandler(this.UnitsPageCtrl_Load);
			((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.retainPreferencesCheck.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			this.groupControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.unitGroup.Properties)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region IFlowPage Members


		/// <summary>
		/// Explicit implementation, so IFlowPage callers reach the base control's Visible property.
		/// </summary>
		bool IFlowPage.Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		#endregion

	}
}
