using System.Windows.Forms;
using Velledex.Common.Calc;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Screen of the GOST 8.586-2005 orifices (flange, corner and D and D/2 taps). It is the orifice
    /// block with the Joule-Thomson group of BlockJT, and holds in group2 the pipe roughness, the
    /// initial radius and the intercontrol interval. BlockBase binds, enables and checks the three
    /// through std_GroupType14 to std_GroupType16, as it does the groups of the other blocks.
    /// </summary>
    public class BlockGOST : BlockJT
    {
        #region Controls

        private Label lblPipeRoughness;
        private EATextEdit tbPipeRoughness;
        private Label lblPipeRoughnessUnit;
        private Label lblInitialRadius;
        private EATextEdit tbInitialRadius;
        private Label lblInitialRadiusUnit;
        private Label lblIntercontrolInterval;
        private EATextEdit tbIntercontrolInterval;
        private Label lblIntercontrolIntervalUnit;

        #endregion

        public BlockGOST(PrimaryElementPageCtrl owner) : base(owner)
        {
            InitializeGost();
            // BlockJT hid group2 while its layout was empty.
            group2.Visible = true;
        }

        private void InitializeGost()
        {
            this.lblPipeRoughness = new Label();
            this.tbPipeRoughness = new EATextEdit();
            this.lblPipeRoughnessUnit = new Label();
            this.lblInitialRadius = new Label();
            this.tbInitialRadius = new EATextEdit();
            this.lblInitialRadiusUnit = new Label();
            this.lblIntercontrolInterval = new Label();
            this.tbIntercontrolInterval = new EATextEdit();
            this.lblIntercontrolIntervalUnit = new Label();

            this.group2.Text = "GOST 8.586-2005";

            // One row each: name label over columns 0-1, textbox over 2-3, unit label in 4.
            AddRow(0, this.lblPipeRoughness, "Pipe roughness:", this.tbPipeRoughness, "pe_pzPipeRoughness_gost", this.lblPipeRoughnessUnit);
            AddRow(1, this.lblInitialRadius, "Initial radius (rH):", this.tbInitialRadius, "pe_pzInitialRadius_gost", this.lblInitialRadiusUnit);
            AddRow(2, this.lblIntercontrolInterval, "Intercontrol interval:", this.tbIntercontrolInterval, "pe_pzIntercontrolInterval_gost", this.lblIntercontrolIntervalUnit);
            this.lblIntercontrolIntervalUnit.Text = "years";

            this.std_GroupType14 = new GroupType14(this.lblPipeRoughness, this.tbPipeRoughness, this.lblPipeRoughnessUnit);
            this.std_GroupType15 = new GroupType15(this.lblInitialRadius, this.tbInitialRadius, this.lblInitialRadiusUnit);
            this.std_GroupType16 = new GroupType16(this.lblIntercontrolInterval, this.tbIntercontrolInterval, this.lblIntercontrolIntervalUnit);
            // Their units as BlockBase shows them when the units change: micro-inches where lengths are in inches.
            Load += (sender, e) => lblPipeRoughnessUnit.Text = lblInitialRadiusUnit.Text =
                Units.GetCurrentUnit(Units.CategoryLength).ShortName.Equals("in") ? Units.LengthMicroIn.ShortName : Units.GetCurrentUnit(Units.CategoryLength).ShortName;
        }

        private void AddRow(int row, Label name, string text, EATextEdit edit, string accessibleName, Label unit)
        {
            name.AutoSize = true;
            name.Anchor = AnchorStyles.Left;
            name.Text = text;
            this.layout2.Controls.Add(name, 0, row);
            this.layout2.SetColumnSpan(name, 2);

            edit.AccessibleName = accessibleName;
            edit.EnterMoveNextControl = true;
            edit.Dock = DockStyle.Fill;
            // A value typed makes the flow configuration incomplete and sets the page's Next from the fields.
            edit.TextChanged += (sender, e) =>
            {
                if (edit.IsEditorActive)
                {
                    SystemState.Instance.AppState.SetToIncomplete();
                }
                RequestManageState();
            };
            this.layout2.Controls.Add(edit, 2, row);
            this.layout2.SetColumnSpan(edit, 2);

            unit.AutoSize = true;
            unit.Anchor = AnchorStyles.Left;
            unit.Text = "UOM";
            this.layout2.Controls.Add(unit, 4, row);
        }
    }
}
