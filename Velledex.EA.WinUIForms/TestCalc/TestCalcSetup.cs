/*
 * Lets the operator pick the input units for a test calculation and turns those picks into a table
 * of units for every test value. The constructor fills the three combo boxes from the HART
 * pressure and temperature unit enums and preselects the unit the device reports, or a fixed
 * default. Clicking OK runs Accept, which rebuilds Parameters. Accept takes the picked input units
 * with their codes, then the flow and energy units from the device's unit codes, then the density,
 * viscosity, thermal expansion and heating units from the user's current units. Callers read
 * Parameters after the dialog returns OK; the absolute pressure entry appears only when the fluid
 * needs static pressure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.TestCalc;

namespace Velledex.EA.WinUIForms.TestCalc
{
    /// <summary>
    /// First dialog of the test calculation: the operator picks the units in which the
    /// differential pressure, absolute pressure and process temperature are entered (and written
    /// to the device). On OK, <see cref="Parameters"/> holds one unit per test value: the three
    /// inputs as picked, flow and energy in the units the device reports them, and the
    /// intermediate values in the user's units.
    /// </summary>
    internal class TestCalcSetup : Form
    {
        /// <summary>
        /// Cleared at the start of every Accept, so a second OK replaces the earlier entries
        /// instead of merging with them.
        /// </summary>
        private readonly Dictionary<string, TestCalcDecoratorUnit> parameters = new Dictionary<string, TestCalcDecoratorUnit>();

        /// <summary>
        /// True when the fluid's flow depends on the static pressure, which is then entered too.
        /// </summary>
        private readonly bool withAbsPressure;

        private Label lblDiffPressure;
        private Label lblAbsPressure;
        private Label lblTemperature;
        /// <summary>
        /// Internal, so code in the same assembly can read or set the picks without showing the
        /// dialog.
        /// </summary>
        internal ComboBox cbDiffPressure;
        internal ComboBox cbAbsPressure;
        internal ComboBox cbTemperature;
        private Button btnOk;
        private Button btnCancel;

        public TestCalcSetup()
        {
            InitializeComponent();

            Device3051SMV device = Device3051SMV.Instance;
            // When the device holds no unit code, the value is null and the ?? default is
            // preselected instead. If that code then maps to no unit, FillUnits selects the first
            // item.
            FillUnits(cbDiffPressure, Enum.GetValues(typeof(PressureUnit)).Cast<PressureUnit>().Select(u => (byte)u),
                (byte?)device.DiffPressUnitCode.Value ?? (byte)PressureUnit.InH2OAt68F);
            FillUnits(cbAbsPressure, Enum.GetValues(typeof(PressureUnit)).Cast<PressureUnit>().Select(u => (byte)u),
                (byte?)device.StaticPressAbsoluteUnitCode.Value ?? (byte)PressureUnit.Psi);
            FillUnits(cbTemperature, Enum.GetValues(typeof(TemperatureUnit)).Cast<TemperatureUnit>().Select(u => (byte)u),
                (byte?)device.ProcessTempUnitCode.Value ?? (byte)TemperatureUnit.DegreesFahrenheit);

            // The absolute pressure is entered only for fluids whose flow depends on it.
            withAbsPressure = FluidCategory.IsSpRequired(SystemState.Instance.Fluid.Category);
            lblAbsPressure.Visible = cbAbsPressure.Visible = withAbsPressure;
        }

        /// <summary>
        /// The units of the test values by their keys (see <see cref="TestCalcKeys"/>); filled
        /// when the dialog is accepted.
        /// </summary>
        public Dictionary<string, TestCalcDecoratorUnit> Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// One item per HART unit code that has a unit, without the codes' repeated names.
        /// </summary>
        private static void FillUnits(ComboBox comboBox, IEnumerable<byte> codes, byte selected)
        {
            // A code whose conversion gives no unit is skipped, so an item's index is not its
            // code.
            foreach (byte code in codes.Distinct())
            {
                Units.Unit unit = Device3051SMV.ConvertUnits(new UnitsCode { Unit = code });
                if (unit != null)
                {
                    int index = comboBox.Items.Add(new UnitItem(code, unit));
                    if (code == selected)
                    {
                        comboBox.SelectedIndex = index;
                    }
                }
            }
            // This fallback applies only when the preselected code gave no item; a box with no
            // items keeps no selection.
            if (comboBox.SelectedIndex < 0 && comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills <see cref="Parameters"/> from the picked units and the device's output units.
        /// </summary>
        internal void Accept()
        {
            // Clearing first matters because the absolute pressure and energy entries are added
            // only conditionally and would otherwise linger from a previous pass.
            parameters.Clear();
            Add(TestCalcKeys.DiffPressure, (UnitItem)cbDiffPressure.SelectedItem);
            if (withAbsPressure)
            {
                Add(TestCalcKeys.AbsPressure, (UnitItem)cbAbsPressure.SelectedItem);
            }
            Add("Temperature", (UnitItem)cbTemperature.SelectedItem);

            Fluid fluid = SystemState.Instance.Fluid;
            Device3051SMV device = Device3051SMV.Instance;
            // The same code object is converted to a unit and also stored with it, so the unit and
            // the device code stay paired.
            UnitsCode flowCode = new UnitsCode { Unit = (byte)device.FlowRateUnitCode.Value };
            parameters[TestCalcKeys.FlowRate] = new TestCalcDecoratorUnit(
                OutputUnit(flowCode, device.FlowRateCustomUnitLabel.Value, "Flow"), flowCode);

            parameters["Density"] = new TestCalcDecoratorUnit(Units.UserDensityUnit);
            parameters["Viscosity"] = new TestCalcDecoratorUnit(Units.UserViscosityUnit);
            // Any standard other than "SI" for Length gives the inch-based unit.
            parameters[TestCalcKeys.ThermalExpansion] = new TestCalcDecoratorUnit(
                Units.GetCurrentUnit("Length").Standard == "SI" ? Units.LengthMm2 : Units.LengthIn2);

            // Energy flow and heating value exist for natural gas, steam and water only.
            if (FluidCategory.IsNaturalGas(fluid.Category) || FluidCategory.IsSteam(fluid.Category) || fluid.ID == 17)
            {
                parameters[TestCalcKeys.Heating] = new TestCalcDecoratorUnit(Units.UserHVSteam);
                // With no energy unit on the device, the code keeps its default value, and
                // OutputUnit may then fall back to the custom label.
                UnitsCode energyCode = new UnitsCode();
                if (device.EnergyRateUnitCode.Value.HasValue)
                {
                    energyCode.EnergyFlowUnits = device.EnergyRateUnitCode.Value.Value;
                }
                parameters[TestCalcKeys.EnergyFlow] = new TestCalcDecoratorUnit(
                    OutputUnit(energyCode, device.EnergyRateCustomUnitLabel.Value, "Energy Flow"), energyCode);
            }
        }

        private void Add(string key, UnitItem item)
        {
            parameters[key] = new TestCalcDecoratorUnit(item.Unit, new UnitsCode { Unit = item.Code });
        }

        /// <summary>
        /// The unit of a device output; a custom unit (code 248 or 249) is named by its label.
        /// </summary>
        private static Units.Unit OutputUnit(UnitsCode code, string customLabel, string category)
        {
            // The fluid's system reference density is passed along with the code to the
            // conversion.
            Units.Unit unit = Device3051SMV.ConvertUnits(code, SystemState.Instance.Fluid.GetSystemReferenceDensity());
            if (unit == null)
            {
                // Example: the label "X" gives "en-US=X;ru=X". That text is both the long and the
                // short name, and the factor 1.0 with offset 0.0 leaves values unconverted.
                string label = string.Format("en-US={0};ru={0}", customLabel);
                unit = new Units.Unit(label, label, string.Empty, category, 1.0, 0.0, null, null, false);
            }
            return unit;
        }

        /// <summary>
        /// btnOk also carries DialogResult.OK, so the dialog closes after this handler. Cancel
        /// never calls Accept, so Parameters keeps its earlier contents.
        /// </summary>
        private void BtnOkClick(object sender, EventArgs e)
        {
            Accept();
        }

        /// <summary>
        /// A unit in a combo box, shown by its long and short name.
        /// </summary>
        private sealed class UnitItem
        {
            /// <summary>
            /// The HART code is kept beside the unit so Accept can store the code the device uses.
            /// </summary>
            public readonly byte Code;
            public readonly Units.Unit Unit;

            public UnitItem(byte code, Units.Unit unit)
            {
                Code = code;
                Unit = unit;
            }

            public override string ToString()
            {
                return Unit.ToString();
            }
        }

        /// <summary>
        /// OK and Cancel are set as AcceptButton and CancelButton, so Enter and Esc act like them;
        /// the constructor hides the absolute pressure row when it is not needed.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDiffPressure = new Label();
            this.lblAbsPressure = new Label();
            this.lblTemperature = new Label();
            this.cbDiffPressure = new ComboBox();
            this.cbAbsPressure = new ComboBox();
            this.cbTemperature = new ComboBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblDiffPressure
            // 
            this.lblDiffPressure.Location = new Point(12, 15);
            this.lblDiffPressure.Name = "lblDiffPressure";
            this.lblDiffPressure.Size = new Size(160, 20);
            this.lblDiffPressure.Text = "Differential Pressure Units:";
            // 
            // cbDiffPressure
            // 
            this.cbDiffPressure.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDiffPressure.Location = new Point(178, 12);
            this.cbDiffPressure.Name = "cbDiffPressure";
            this.cbDiffPressure.Size = new Size(250, 21);
            this.cbDiffPressure.TabIndex = 0;
            // 
            // lblAbsPressure
            // 
            this.lblAbsPressure.Location = new Point(12, 45);
            this.lblAbsPressure.Name = "lblAbsPressure";
            this.lblAbsPressure.Size = new Size(160, 20);
            this.lblAbsPressure.Text = "Absolute Pressure Units:";
            // 
            // cbAbsPressure
            // 
            this.cbAbsPressure.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAbsPressure.Location = new Point(178, 42);
            this.cbAbsPressure.Name = "cbAbsPressure";
            this.cbAbsPressure.Size = new Size(250, 21);
            this.cbAbsPressure.TabIndex = 1;
            // 
            // lblTemperature
            // 
            this.lblTemperature.Location = new Point(12, 75);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new Size(160, 20);
            this.lblTemperature.Text = "Process Temperature Units:";
            // 
            // cbTemperature
            // 
            this.cbTemperature.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTemperature.Location = new Point(178, 72);
            this.cbTemperature.Name = "cbTemperature";
            this.cbTemperature.Size = new Size(250, 21);
            this.cbTemperature.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(272, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 26);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new EventHandler(this.BtnOkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(353, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // TestCalcSetup
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(440, 148);
            this.Controls.Add(this.lblDiffPressure);
            this.Controls.Add(this.cbDiffPressure);
            this.Controls.Add(this.lblAbsPressure);
            this.Controls.Add(this.cbAbsPressure);
            this.Controls.Add(this.lblTemperature);
            this.Controls.Add(this.cbTemperature);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestCalcSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Test Calculation Setup";
            this.ResumeLayout(false);
        }
    }
}
