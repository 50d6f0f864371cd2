/*
 * Drives a primary-element input block in which the user picks a line size, then a meter schedule,
 * then a standard beta, and each pick fills the next list and writes into
 * SystemState.Instance.PrimaryElement. A line size rebuilds the schedule list, a schedule sets the
 * meter tube diameter and rebuilds the beta list, and a beta sets the equivalent orifice bore. The
 * Load handler relabels and hides controls, and UpdatePresentation rebuilds every list from the
 * stored state. Change handlers act only on the focused combo, and several also skip work while
 * uiIgnore is set, so selections made from code don't feed back into the state. The two material
 * combos are kept on the same index.
 */
using System;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;
using System.Windows.Forms;
using Velledex.EA.WinUIForms.Properties;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;

namespace Velledex.EA.WinUIForms {
    public partial class Block9295Standard : BlockBase {

        private readonly BindingList<LineSizeInfo> lineSizes = new BindingList<LineSizeInfo>();
        /// <summary>
        /// True only while UpdatePresentation or ResetBlock selects items from code; the material
        /// and pipe-size handlers skip their work while it is set.
        /// </summary>
        private bool uiIgnore;

        public Block9295Standard(PrimaryElementPageCtrl owner)
            : base(owner) {

            // Any group whose layout received no controls is hidden; InitializeComponent leaves
            // only layout4 empty, so group4 is the one hidden here.
            InitializeComponent();
            if (layout1.Controls.Count == 0) {
                group1.Visible = false;
            }

            if (layout2.Controls.Count == 0) {
                group2.Visible = false;
            }

            if (layout3.Controls.Count == 0) {
                group3.Visible = false;
            }

            if (layout4.Controls.Count == 0) {
                group4.Visible = false;
            }

            // Subscribed before ManualCtor adds Block9295StandardLoad, so on Load the OnLoad
            // handler runs first.
            this.Load += new EventHandler(OnLoad);

            ManualCtor();
        }

        /// <summary>
        /// This ctor is usefull for updating entity state with the UI.
        /// </summary>
        private void ManualCtor() {

            // Block9295StandardLoad runs after OnLoad because handlers fire in subscription order.
            this.Load += new EventHandler(Block9295StandardLoad);
            tbCalibrationFactor.TextChanged += CalibrationFactor_TextChanged;
            cbStandardBeta.SelectedIndexChanged += StandardBetaChanged;
            SetTabIndex();
        }

        private void Block9295StandardLoad(object sender, EventArgs e) {

            // The temperature part of the diameter row and the hint label are hidden, so that row
            // shows only the diameter and its unit.
            lblMTDiameter.Text = "Meter tube diameter:";
            lblMTTemp.Visible = false;
            tbMTTemp.Visible = false;
            lblMTAt.Visible = false;
            lblBest.Visible = false;

            this.lblNPS.Text = "Nominal line size:";
            this.lblPS.Text = "Meter schedule:";
            this.lblOrificeMatl.Text = "Orifice material:";

            // Both material combos start on the same index, which keeps the index pairing that the
            // material handlers rely on.
            cbMTMatl.SelectedIndex = 1;
            cbOrificeMatl.SelectedIndex = 1;

            cbNPS.DataSource =
               LineSizesBuilder.Build(PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta);
            // ValueMember is XMLEnumeration, so cbNPS.SelectedValue is that value; later code
            // casts it to int for the schedule and beta builders.
            cbNPS.DisplayMember = "TextAndUnit";
            cbNPS.ValueMember = "XMLEnumeration";

            if (SystemState.Instance.PrimaryElement.SelectedLineSize != null) {
                cbNPS.SelectedItem = SystemState.Instance.PrimaryElement.SelectedLineSize;

                // The list is freshly built, so the stored object may not be one of its items and
                // SelectedItem may not take; matching on XMLEnumeration selects the equal entry
                // either way.
                for (int i = 0; i < cbNPS.Items.Count; i++) {
                    if (((LineSizeInfo)cbNPS.Items[i]).XMLEnumeration ==
                            SystemState.Instance.PrimaryElement.SelectedLineSize.XMLEnumeration) {
                        cbNPS.SelectedIndex = i;
                        break;
                    }
                }
            }

            if (SystemState.Instance.PrimaryElement.PipeSchedule != null) {
                // The schedule list is built for the stored schedule's own NominalLineSize and
                // then matched by MeterSchedule, as with the line size above.
                this.cbPS.DataSource = Velledex.EA.Entities.ScheduleBuilder.Build(
                                        PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta,
                                        SystemState.Instance.PrimaryElement.PipeSchedule.NominalLineSize);
                this.cbPS.SelectedItem = SystemState.Instance.PrimaryElement.PipeSchedule;

                for (int i = 0; i < cbPS.Items.Count; i++) {
                    if (((ScheduleMeterInfo)cbPS.Items[i]).MeterSchedule ==
                            SystemState.Instance.PrimaryElement.PipeSchedule.MeterSchedule) {
                        cbPS.SelectedIndex = i;
                        break;
                    }
                }
            }

            if (SystemState.Instance.PrimaryElement.StandardBeta != null) {

                // Relies on the line size and schedule selected above, since it casts
                // cbNPS.SelectedValue and reads the selected schedule's MeterSchedule.
                this.cbStandardBeta.DataSource = Beta9295Builder.Build(
                                            (int)std_GroupType20.cbNPS.SelectedValue, 
                                            ((ScheduleMeterInfo)std_GroupType20.cbPS.SelectedItem).MeterSchedule);
                this.cbStandardBeta.SelectedItem = SystemState.Instance.PrimaryElement.StandardBeta;

                for (int i = 0; i < cbStandardBeta.Items.Count; i++) {
                    if (((Beta9295Info)cbStandardBeta.Items[i]).BetaSize == SystemState.Instance.PrimaryElement.StandardBeta.BetaSize) {
                        cbStandardBeta.SelectedIndex = i;
                        // The beta combo is enabled only when the stored beta is found in the
                        // rebuilt list; if no beta is stored it stays disabled until a schedule is
                        // picked.
                        this.cbStandardBeta.Enabled = true;
                        break;
                    }
                }
            }
            else {
                cbStandardBeta.Enabled = false;
            }

            // The bore and diameter boxes are filled from the selected beta and schedule, not
            // typed; black text keeps them readable while disabled.
            this.tbEquivalentOrificeBore.Enabled = false;
            this.tbEquivalentOrificeBore.ForeColor = System.Drawing.Color.Black;
            this.tbMTDiameter.Enabled = false;
            this.tbMTDiameter.ForeColor = System.Drawing.Color.Black;

            lblEquivalentOrificeBoreUnit.Text = Velledex.Common.Calc.Units.GetCurrentUnit("Length").ShortName;

            //Standard beta
            std_GroupType19.cbStandardBeta.DisplayMember = "Text";
            // With this ValueMember, cbStandardBeta.SelectedValue is the beta's equivalent orifice
            // bore, which StandardBetaChanged copies into the bore box.
            std_GroupType19.cbStandardBeta.ValueMember = "UserEquivalentOrificeBore";
            std_GroupType20.cbPS.DisplayMember = "Text";
            // Here cbPS.SelectedValue is the MeterSchedule; PipeSizeChanged later switches
            // ValueMember to UserMeterTube, so its meaning depends on which ran last.
            std_GroupType20.cbPS.ValueMember = "MeterSchedule";

            // The calibration factor is enabled again by CalibrationFactorOrKValueBehaviour once
            // line size, schedule and beta are all chosen, and cbPS is enabled by PipeSizeChanged.
            tbCalibrationFactor.Enabled = false;
            cbPS.Enabled = false;
            cbOrificeMatl.Enabled = false; 
        }

        protected override void PipeScheduleChanged(object sender, EventArgs e) {
            // Focus limits this to the user's own pick; selections made from code while another
            // control has focus are ignored.
            if(((ComboBox)sender).Focused) {
                // The diameter goes through the text box and back through double.Parse, so the
                // stored UserTubeDiameter is the value as the box shows it.
                std_GroupType3.tbMTDiameter.Text = ((ScheduleMeterInfo)std_GroupType20.cbPS.SelectedItem).UserMeterTube.ToString();
                SystemState.Instance.PrimaryElement.PipeSchedule = cbPS.SelectedItem as ScheduleMeterInfo; 
                SystemState.Instance.PrimaryElement.UserTubeDiameter = double.Parse(std_GroupType3.tbMTDiameter.Text);
                // Setting a DataSource selects the first item, so SelectedIndex = -1 afterwards is
                // needed to leave the beta unselected until the user picks one.
                std_GroupType19.cbStandardBeta.DataSource = Beta9295Builder.Build(
                                                        (int)std_GroupType20.cbNPS.SelectedValue, 
                                                        ((ScheduleMeterInfo)std_GroupType20.cbPS.SelectedItem).MeterSchedule);

                std_GroupType19.cbStandardBeta.DisplayMember = "Text";
                std_GroupType19.cbStandardBeta.ValueMember = "UserEquivalentOrificeBore";
                std_GroupType19.cbStandardBeta.SelectedIndex = -1;
                cbStandardBeta.Enabled = true;

                // A new schedule invalidates the old beta, so the bore text, stored orifice
                // diameter and stored beta are all cleared together.
                tbEquivalentOrificeBore.Text = string.Empty;
                SystemState.Instance.PrimaryElement.NullableUserOrificeDiameter = null; 
                SystemState.Instance.PrimaryElement.StandardBeta = null;

                ManageState();
            }
        }

        protected void StandardBetaChanged(object sender, EventArgs e) {
            if (((ComboBox)sender).Focused) {
                // SelectedValue is UserEquivalentOrificeBore, per ValueMember; it is shown in the
                // bore box and parsed back as the stored orifice diameter.
                this.tbEquivalentOrificeBore.Text = cbStandardBeta.SelectedValue.ToString();
                SystemState.Instance.PrimaryElement.UserOrificeDiameter = double.Parse(tbEquivalentOrificeBore.Text);
                SystemState.Instance.PrimaryElement.StandardBeta = cbStandardBeta.SelectedItem as Beta9295Info;

                // Both the beta object and its Name are stored, so the chosen beta is kept as an
                // item and as a name.
                SystemState.Instance.PrimaryElement.NominalBetaName = (cbStandardBeta.SelectedItem as Beta9295Info).Name;
                ManageState();
            }
        }

        public override void UpdatePresentation() {
            base.UpdatePresentation();

            // Set before any selection from code so the handlers guarded by uiIgnore don't treat
            // these selections as user edits.
            uiIgnore = true;

            // A null diameter formats as an empty string; 2.067 becomes "2.0670".
            this.tbMTDiameter.Text = string.Format("{0:f4}",
                        SystemState.Instance.PrimaryElement.NullableUserTubeDiameter);

            // With no stored line size the lists are reset and the schedule combo disabled, since
            // a schedule only has meaning for a chosen size.
            if (SystemState.Instance.PrimaryElement.SelectedLineSize == null) {
                std_GroupType20.cbNPS.DataSource =
                LineSizesBuilder.Build(PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta);
                std_GroupType20.cbNPS.SelectedIndex = -1;
                std_GroupType20.cbPS.SelectedIndex = -1;
                std_GroupType20.cbPS.Enabled = false;
            }
            else {
                this.cbNPS.DataSource =
                LineSizesBuilder.Build(PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta);
                // Matching here uses SystemValue, while the Load handler matches line sizes by
                // XMLEnumeration.
                foreach (LineSizeInfo lineSizeInfo in std_GroupType20.cbNPS.Items) {
                    if (lineSizeInfo.SystemValue == SystemState.Instance.PrimaryElement.SelectedLineSize.SystemValue) {
                        std_GroupType20.cbNPS.SelectedIndex = std_GroupType20.cbNPS.Items.IndexOf(lineSizeInfo);
                        break;
                    }
                }
            }

            if (SystemState.Instance.PrimaryElement.PipeSchedule == null) {
                std_GroupType20.cbPS.SelectedIndex = -1;
            }
            else {
                this.cbPS.DataSource = Velledex.EA.Entities.ScheduleBuilder.Build(
                                        PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta,
                                        SystemState.Instance.PrimaryElement.PipeSchedule.NominalLineSize);
                foreach (ScheduleMeterInfo scheduleMeterInfo in std_GroupType20.cbPS.Items) {
                    if (scheduleMeterInfo.MeterSchedule == SystemState.Instance.PrimaryElement.PipeSchedule.MeterSchedule ) {
                        std_GroupType20.cbPS.SelectedIndex = std_GroupType20.cbPS.Items.IndexOf(scheduleMeterInfo);
                        break;
                    }
                }
            }

            // Materials are selected by name from page.Owner.State, not by index.
            this.std_GroupType5.cbMTMatl.SelectedItem = page.Owner.State.PrimaryElement.TubeMaterialName;
            this.std_GroupType7.cbOrificeMatl.SelectedItem = page.Owner.State.PrimaryElement.OrificeMaterialName;
            this.std_GroupType7.cbOrificeMatl.Enabled = false;

            // When a schedule is selected, its UserMeterTube replaces the diameter text written
            // above, again with four decimals.
            if (std_GroupType20.cbPS.SelectedValue != null) {
                std_GroupType3.tbMTDiameter.Enabled = false;
                std_GroupType3.tbMTDiameter.Text = (std_GroupType20.cbPS.SelectedItem as ScheduleMeterInfo).UserMeterTube.ToString("f4");
            }

            if (SystemState.Instance.PrimaryElement.StandardBeta != null) {
                // The beta list is rebuilt for the current line size and schedule before the
                // stored beta is looked up by BetaSize.
                std_GroupType19.cbStandardBeta.DataSource = Beta9295Builder.Build(
                                        (int)std_GroupType20.cbNPS.SelectedValue, 
                                        ((ScheduleMeterInfo)std_GroupType20.cbPS.SelectedItem).MeterSchedule);

                foreach (Beta9295Info beta in cbStandardBeta.Items)
                {
                    if (beta.BetaSize == SystemState.Instance.PrimaryElement.StandardBeta.BetaSize)
                    {
                        // Selects the stored object's index and then sets SelectedValue to its
                        // bore, so the combo still lands on the equal item when the stored object
                        // isn't one of the rebuilt items.
                        std_GroupType19.cbStandardBeta.SelectedIndex = std_GroupType19.cbStandardBeta.Items.IndexOf(SystemState.Instance.PrimaryElement.StandardBeta);
                        cbStandardBeta.SelectedValue = SystemState.Instance.PrimaryElement.StandardBeta.UserEquivalentOrificeBore;
                        break;
                    }
                }
                // The bore box is filled only when a beta ended up selected.
                if (cbStandardBeta.SelectedValue != null) {
                    tbEquivalentOrificeBore.Text =
                        cbStandardBeta.SelectedValue.ToString();
                }

            }

            uiIgnore = false;

            // ManageState runs after uiIgnore is cleared so that it sees the fully restored
            // selections.
            ManageState();
        }

        protected override void OrificeMaterialChanged(object senderComBox, EventArgs e) {
            if (std_GroupType7.cbOrificeMatl.SelectedIndex >= 0 && ((ComboBox)senderComBox).Focused && !uiIgnore) {
                // The orifice and meter tube materials are kept on the same index: picking index 2
                // here moves cbMTMatl to index 2 and stores that item as the tube material name.
                if (cbOrificeMatl.SelectedIndex != cbMTMatl.SelectedIndex) {
                    cbMTMatl.SelectedIndex = cbOrificeMatl.SelectedIndex;
                    page.Owner.State.PrimaryElement.TubeMaterialName = (string)std_GroupType5.cbMTMatl.SelectedItem;
                }
                base.OrificeMaterialChanged(senderComBox, e);
            }
        }

        protected override void MeterTubeMaterialChanged(object senderComBox, EventArgs e) {
            if (std_GroupType5.cbMTMatl.SelectedIndex >= 0 && ((ComboBox)senderComBox).Focused && !uiIgnore) {
                // Mirror of OrificeMaterialChanged: the orifice combo follows the meter tube
                // combo, and its item is stored as the orifice material name.
                if(cbOrificeMatl.SelectedIndex != cbMTMatl.SelectedIndex) {
                    cbOrificeMatl.SelectedIndex = cbMTMatl.SelectedIndex;
                    page.Owner.State.PrimaryElement.OrificeMaterialName = (string)std_GroupType7.cbOrificeMatl.SelectedItem;
                }
                base.MeterTubeMaterialChanged(senderComBox, e);
            }
        }

        protected override void PipeSizeChanged(object sender, EventArgs e) {
            if (((ComboBox)sender).Focused && !uiIgnore) {
                // The schedule list is built for the chosen size's SelectedValue, its
                // XMLEnumeration, and ValueMember becomes UserMeterTube.
                std_GroupType20.cbPS.DataSource = Velledex.EA.Entities.ScheduleBuilder.Build(
                                    PrimaryElementHelpers.PrimaryElementID.ProcessMeter9295StandardBeta, 
                                    (int)((ComboBox)sender).SelectedValue);
                std_GroupType20.cbPS.DisplayMember = "Text";
                std_GroupType20.cbPS.ValueMember = "UserMeterTube";
                std_GroupType20.cbPS.TabStop = true;
                std_GroupType20.cbPS.Enabled = true;
                // A new line size invalidates everything below it, so diameter, beta and bore are
                // cleared in the UI and the beta combo waits for a schedule.
                this.std_GroupType3.tbMTDiameter.Text = string.Empty;
                this.cbStandardBeta.SelectedIndex = -1;
                cbStandardBeta.Enabled = false;
                this.tbEquivalentOrificeBore.Text = string.Empty;

                SystemState.Instance.PrimaryElement.SelectedLineSize = (LineSizeInfo)std_GroupType20.cbNPS.SelectedItem;

                // The calibration factor is reset to 1, and the schedule, both diameters and the
                // beta are cleared in the stored state to match the cleared controls.
                SystemState.Instance.PrimaryElement.CalibrationFactor = 1;
                SystemState.Instance.PrimaryElement.PipeSchedule = null;                
                SystemState.Instance.PrimaryElement.NullableUserOrificeDiameter = null;
                SystemState.Instance.PrimaryElement.NullableUserTubeDiameter = null;
                SystemState.Instance.PrimaryElement.StandardBeta = null;

                base.PipeSizeChanged(sender, e);
                ManageState();
            }

        }

        /// <summary>
        /// Tab order applies only among controls in the same container: cbNPS, cbPS and cbMTMatl
        /// are in layout1, cbStandardBeta in layout3 and tbCalibrationFactor in layout2.
        /// </summary>
        private void SetTabIndex() {
            this.group0.TabIndex = 0;
            this.group0.TabStop = false;
            this.group3.TabIndex = 0;
            this.group3.TabStop = false;
            this.group4.TabIndex = 0;
            this.group4.TabStop = false;
            this.cbNPS.TabIndex = 1;
            this.cbPS.TabIndex = 2;
            this.cbMTMatl.TabIndex = 3;
            this.cbStandardBeta.TabIndex = 4;
            this.tbCalibrationFactor.TabIndex = 5;
        }

        internal override void ValidateFields() {
            base.ValidateFields();
            // The base checks run first, then this block's diameter, temperature and calibration
            // factor fields.
            ValidateMeterTubeDiameter(this.std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
            ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Resources.LblMeterTubeTemperature, false);
            ValidateCalibrationFactor(std_GroupType9.tbCalibrationFactor, std_GroupType9.lblCalibrationFactor, false);
        }

        public override void ResetBlock() {
            // Suppresses the material handlers while both combos are set from code.
            uiIgnore = true;
            base.ResetBlock();

            // FindString returns -1 when the text isn't in the list, which leaves the combo
            // unselected and stores a null material name.
            std_GroupType5.cbMTMatl.SelectedIndex = std_GroupType5.cbMTMatl.FindString("316 Stainless Steel");
            std_GroupType7.cbOrificeMatl.SelectedIndex = std_GroupType7.cbOrificeMatl.FindString("316 Stainless Steel");
            page.Owner.State.PrimaryElement.TubeMaterialName = (string)std_GroupType5.cbMTMatl.SelectedItem;
            page.Owner.State.PrimaryElement.OrificeMaterialName = (string)std_GroupType7.cbOrificeMatl.SelectedItem;
            // Restores the stored defaults: calibration factor 1 and no schedule, line size, beta
            // or orifice diameter.
            SystemState.Instance.PrimaryElement.NullableCalibrationFactor = 1;
            SystemState.Instance.PrimaryElement.NullableUserOrificeDiameter = null;
            SystemState.Instance.PrimaryElement.PipeSchedule = null;
            SystemState.Instance.PrimaryElement.SelectedLineSize = null;
            SystemState.Instance.PrimaryElement.StandardBeta = null;

            std_GroupType7.cbOrificeMatl.Enabled = false;
            this.tbEquivalentOrificeBore.Text = string.Empty;
            this.std_GroupType3.tbMTDiameter.Text = string.Empty;
            this.std_GroupType3.tbMTDiameter.Enabled = false;
            uiIgnore = false;
        }

        private void CalibrationFactor_TextChanged(object sender, EventArgs e) {
            var tb = sender as DevExpress.XtraEditors.TextEdit;
            // IsEditorActive limits this to typing in the editor; text set from code doesn't mark
            // the state incomplete.
            if (tb != null && tb.IsEditorActive) {
                SystemState.Instance.AppState.SetToIncomplete();
                tb.CausesValidation = true;
                RequestManageState();
            }
        }

        /// <summary>
        /// Does nothing until std_GroupType20 is assigned in InitializeComponent.
        /// </summary>
        protected override void CalibrationFactorOrKValueBehaviour(ref bool nextPageState) {
            if (std_GroupType20 != null) {
                // The calibration factor can be edited only once line size, schedule and beta are
                // all selected; if any index is -1 it is disabled.
                if (std_GroupType20.cbNPS.SelectedIndex == -1 ||
                                        std_GroupType20.cbPS.SelectedIndex == -1 ||
                                        std_GroupType19.cbStandardBeta.SelectedIndex == -1) {
                    std_GroupType9.tbCalibrationFactor.Enabled = false;
                }
                else {
                    std_GroupType9.tbCalibrationFactor.Enabled = true;
                }

                // A true nextPageState stays true only if the calibration factor has no error
                // text, is not empty and is enabled; a false value is left as it is.
                if (nextPageState) {
                    nextPageState = nextPageState & (std_GroupType9.tbCalibrationFactor.ErrorText.Length == 0 &&
                                    std_GroupType9.tbCalibrationFactor.Text.Length > 0 &&
                                    std_GroupType9.tbCalibrationFactor.Enabled);
                }
            }
        }

        /// <summary>
        /// Overrides the base handler with no action; CalibrationFactor_TextChanged, wired in
        /// ManualCtor, handles edits to this field.
        /// </summary>
        protected override void CalibrationFactorTextChanged(object sender, EventArgs e) {
        }
    }
}
