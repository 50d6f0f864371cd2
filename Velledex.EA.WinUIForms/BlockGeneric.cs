/*
 * Builds the sizing block from the designer layout, then hides each quadrant group whose table
 * received no controls. On Load it assigns a tab order. Validation runs the base checks and then
 * checks the meter tube and orifice diameter and temperature fields, reached through the group
 * wrappers that InitializeComponent creates.
 */
#region

using System.Windows.Forms;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.WinUIControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

#endregion

namespace Velledex.EA.WinUIForms
{
    public partial class BlockGeneric : BlockBase
    {
        #region Constructors

        public BlockGeneric(PrimaryElementPageCtrl owner) : base(owner)
        {
            InitializeComponent();
            // These checks count controls that InitializeComponent placed, so it must run first.
            // As the layout stands, layout2 and layout4 receive no controls, so group2 and group4
            // are hidden here.
            if (this.layout1.Controls.Count == 0)
            {
                this.group1.Visible = false;
            }
            if (this.layout2.Controls.Count == 0)
            {
                this.group2.Visible = false;
            }
            if (this.layout3.Controls.Count == 0)
            {
                this.group3.Visible = false;
            }
            if (this.layout4.Controls.Count == 0)
            {
                this.group4.Visible = false;
            }

            this.Load += OnLoad;

            ManualCtor();
        }

        #endregion

        #region Methods

        private void ManualCtor()
        {
            // Tab indexes are assigned on Load. Handlers fire in subscription order, so this one
            // runs after OnLoad.
            this.Load += (a, e) =>
                           {
                               SetTabIndex();
                           };
        }

        internal override void ValidateFields()
        {
            // The orifice temperature reuses the meter tube temperature check and passes a
            // different label resource.
            base.ValidateFields();

            // Meter Tube diameter validity';
            ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);

            // Meter Tube temperature validity';
            ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Resources.LblMeterTubeTemperature, false);

            // Orifice diameter validity';
            ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);

            // Orifice temperature validity';
            ValidateMeterTubeTemperature(std_GroupType10.tbOrificeTemp, Resources.LblOrificeTemperature, false);
        }

        public override bool ValidateMeterTubeDiameterWarnings(TextEdit te, ValidationMode vm)
        {
            return ValidateMeterTubeDiameterWarningsBase(te, vm);
        }

        public override bool ValidateOrificeDiameterWarnings(TextEdit te, ValidationMode vm)
        {
            return ValidateOrificeDiameterWarningsBase(te, vm);
        }

        #endregion

        #region Tab Order

        /// <summary>
        /// For the first two layout rows, idx walks down the left column before the right one. For
        /// example, cbNPS gets 1, tbMTDiameter 2, cbPS 3 and tbMTTemp 4, and cbOrificeMatl ends at
        /// 8.
        /// </summary>
        private void SetTabIndex()
        {
            this.group0.TabIndex = 0;
            this.group0.TabStop = false;

            this.group3.TabIndex = 0;
            this.group3.TabStop = false;
            int idx = 1;

            this.cbNPS.TabIndex = idx++;
            this.tbMTDiameter.TabIndex = idx++;
            this.cbPS.TabIndex = idx++;
            this.tbMTTemp.TabIndex = idx++;
            this.cbMTMatl.TabIndex = idx++;
            this.tbOrificeDiameter.TabIndex = idx++;
            this.tbOrificeTemp.TabIndex = idx++;
            this.cbOrificeMatl.TabIndex = idx++;
        }

        #endregion
    }
}
