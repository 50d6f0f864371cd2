/*
 * Drives the wedge-meter sizing block of the primary element page. The constructor builds the
 * designer layout, hides groups whose layouts have no controls, relabels the orifice diameter row
 * as the open segment height, sets a tab order and hooks Load and text-change handlers. Pipe size
 * and pipe schedule changes fill the schedule combo from ScheduleBuilder, write the chosen
 * schedule and diameter into SystemState's primary element, mark the application state incomplete
 * and ask the base block to manage state. Validation overrides apply fixed meter tube diameter
 * limits and use the open segment wording for the second temperature field.
 */
using System;
using System.Windows.Forms;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.WinUIForms.Properties;
using DevExpress.XtraEditors;

namespace Velledex.EA.WinUIForms
{
    public partial class Block9195Wedge : BlockBase    
    {
        /// <summary>
        /// OnLoad is subscribed here before ManualCtor adds Block9195CustomLoad, so on Load OnLoad
        /// runs first.
        /// </summary>
        public Block9195Wedge(PrimaryElementPageCtrl owner)
            : base(owner)
        {
            // This must come first: the visibility checks, ManualCtor and SetTabIndex all use
            // controls and std_GroupType fields that InitializeComponent creates.
            InitializeComponent();
            //// Hides the group if it has no controls
            if (layout1.Controls.Count == 0)
            {
                group1.Visible = false;
            }
            //// Hides the group if it has no controls
            if (layout2.Controls.Count == 0)
            {
                group2.Visible = false;
            }
            //// Hides the group if it has no controls
            if (layout3.Controls.Count == 0)
            {
                group3.Visible = false;
            }
            //// Hides the group if it has no controls
            if (layout4.Controls.Count == 0)
            {
                // InitializeComponent adds no controls to layout4, so this branch hides group4 at
                // construction; SetGroupBox4Visibility can show it again.
                group4.Visible = false;
            }
            this.Load += OnLoad;
            ManualCtor();

        }

        private void lblCalibrationFactor_Click(object sender, EventArgs e)
        {

        }

        private void tbCalibrationFactor_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void ManualCtor()
        {
            this.Load += Block9195CustomLoad;
            // Only the visible text changes; the row's controls keep their Orifice names and are
            // still validated by ValidateOrificeDiameter.
            lblOrificeDiameter.Text = "Open segment height (H):";
            SetTabIndex();
            tbCalibrationFactor.TextChanged += CalibrationFactor_TextChanged;
            
        }


        /// <summary>
        /// The IsEditorActive check limits the reaction to edits made while the editor is active,
        /// so setting the text from code with the editor inactive does not mark the state
        /// incomplete.
        /// </summary>
        private void CalibrationFactor_TextChanged(object sender, EventArgs e)
        {
            if (sender is TextEdit txtedit && txtedit.IsEditorActive)
            {
                SystemState.Instance.AppState.SetToIncomplete();
                txtedit.CausesValidation = true;
                base.RequestManageState();
            }
        }

        /// <summary>
        /// Runs only when a schedule is already stored. The list is rebuilt for the stored nominal
        /// line size, and the loop then selects the first item whose MeterSchedule equals the
        /// stored one, matching by value rather than by object.
        /// </summary>
        private void Block9195CustomLoad(object sender, EventArgs e)
        {
            if (SystemState.Instance.PrimaryElement.PipeSchedule != null)
            {
                cbPS.DataSource = ScheduleBuilder.Build(PrimaryElementHelpers.PrimaryElementID.WedgeMeter9195, SystemState.Instance.PrimaryElement.PipeSchedule.NominalLineSize);
                cbPS.SelectedItem = SystemState.Instance.PrimaryElement.PipeSchedule;
                for (int i = 0; i < cbPS.Items.Count; i++)
                {
                    if (((ScheduleMeterInfo)cbPS.Items[i]).MeterSchedule == SystemState.Instance.PrimaryElement.PipeSchedule.MeterSchedule)
                    {
                        cbPS.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        
        #region Methods and functions
        
        /// <summary>
        /// Every check passes false for showMessage, so problems only appear as ErrorText on the
        /// editors and no message box opens.
        /// </summary>
        internal override void ValidateFields()
        {
            base.ValidateFields();
                ValidateMeterTubeDiameter(std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
                ValidateMeterTubeTemperature(std_GroupType3.tbMTTemp, Properties.Resources.LblMeterTubeTemperature, false);
                ValidateOrificeDiameter(std_GroupType10.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
                ValidateMeterTubeTemperature(std_GroupType10.tbOrificeTemp, "Open Segment Temperature", false);
        }

        public override void ResetBlock()
        {
            base.ResetBlock();
            this.std_GroupType1.cbNPS.DataSource = page.Owner.State.PrimaryElement.PipeSizes;
            this.std_GroupType1.cbPS.SelectedIndex = -1;
            this.std_GroupType1.cbPS.Enabled = false; 
            this.std_GroupType1.cbNPS.SelectedIndex = -1;
            page.Owner.State.PrimaryElement.SelectedLineSize = null;
            // FindString returns the first item starting with "316", or -1 when none does; -1
            // clears the selection, SelectedItem becomes null and the material name falls back to
            // "" on the next line.
            this.std_GroupType5.cbMTMatl.SelectedIndex = this.std_GroupType5.cbMTMatl.FindString("316");
            page.Owner.State.PrimaryElement.TubeMaterialName = ((string)this.std_GroupType5.cbMTMatl.SelectedItem) ?? "";
            page.Owner.State.PrimaryElement.NullableCalibrationFactor = 1;
        }


        /// <summary>
        /// Tab indices apply within each parent container: cbNPS, tbMTDiameter, cbPS, tbMTTemp and
        /// cbMTMatl share layout1, so tabbing goes down the left column before the right, while
        /// indices 6 to 8 order the controls inside layout3.
        /// </summary>
        private void SetTabIndex()
        {
            //This function creates an order in the tab for the controls in this block
            //This function needs to be run on the constructor after InitializeComponent();

            //Fisrt goes the containers
            this.group0.TabIndex = 0;
            this.group0.TabStop = false;
            this.group3.TabIndex = 0;
            this.group3.TabStop = false;

            //Then the rest of the controls in the tab
            cbNPS.TabIndex = 1;
            tbMTDiameter.TabIndex = 2;
            cbPS.TabIndex = 3;
            tbMTTemp.TabIndex = 4;
            cbMTMatl.TabIndex = 5;
            tbOrificeDiameter.TabIndex = 6;
            tbOrificeTemp.TabIndex = 7;
            cbOrificeMatl.TabIndex = 8;

        }

        public override bool ValidateMeterTubeDiameter(TextEdit te, ValidationMode vm, bool showMessage)
        {
            // Both limits go through Units.ConvertFromInt for the "Length" quantity before
            // comparison, and the unit shown in messages comes from the current Length unit.
            double METER_TUBE_MAX = Units.ConvertFromInt("Length", 23.623);
            double METER_TUBE_MIN = Units.ConvertFromInt("Length", 1.968);

            // The label text with its trailing colon removed becomes the field name in messages,
            // for example "Meter tube diameter (pipe ID)".
            string teName = std_GroupType3.lblMTDiameter.Text.TrimEnd(':');
            return ValidateTextEditWithHardLimits(te, teName, Units.GetCurrentUnit("Length").ShortName, METER_TUBE_MIN, METER_TUBE_MAX, showMessage);
        }

        public override bool ValidateMeterTubeTemperature(TextEdit te, string teName, bool showMessage)
        {
            // Any caller passing tbOrificeTemp gets the open segment name, whatever name it
            // supplied.
            if (te.Equals(tbOrificeTemp))
                teName = "Open Segment Temperature";
            return base.ValidateMeterTubeTemperature(te, teName, showMessage);
        }

        public override bool ValidateTextEditWithHardLimits(TextEdit te, string teName,string teUnit, double? loLimit, double? hiLimit, bool isShowMsgbox)
        {
            bool isValuePass = true;
            double value = 0;
            string errMessage = string.Empty;

            // Empty text records ErrMessage5 in ErrorText but returns true, so an empty field does
            // not fail this check.
            if (string.IsNullOrEmpty(te.Text))
            {
                errMessage = Properties.Resources.ErrMessage5;
                te.ErrorText = errMessage;
                return true;
            }

            // Double.TryParse uses the current culture; on failure the InvalidCaracters text is
            // recorded and false is returned without a message box.
            isValuePass = Double.TryParse(te.Text, out value);
            if (!isValuePass)
            {
                errMessage = Properties.Resources.InvalidCaracters;
            }
            else if (!hiLimit.HasValue && loLimit.HasValue && value < loLimit) // only check low limit
            {
                isValuePass = false;
                errMessage = String.Format(Properties.Resources.ErrMessage2, value, teUnit, teName, loLimit);
                if (isShowMsgbox) { MessageBox.Show(errMessage, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error); } 
            }
            else if (!loLimit.HasValue && hiLimit.HasValue && value > hiLimit) // only check high limit
            {
                isValuePass = false;
                errMessage = String.Format(Properties.Resources.ErrMessage29);
                if (isShowMsgbox) { MessageBox.Show(errMessage, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            else if (loLimit.HasValue && hiLimit.HasValue && (value > hiLimit || value < loLimit)) // check both low and high limit
            {
                isValuePass = false;
                errMessage = String.Format(Properties.Resources.ErrMessage1, value, teUnit, teName, loLimit, hiLimit);
                if (isShowMsgbox) { MessageBox.Show(errMessage, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }

            te.ErrorText = errMessage;
            return isValuePass;
        }


        #endregion

        #region Data Exchange
        protected override void PipeSizeChanged(object sender, EventArgs e)
        {
            // The guard ignores changes that happen while the combo lacks focus, the block is
            // hidden or nothing is selected; the state update at the end still runs in every case.
            if (((ComboBox)sender).Focused && Visible && ((ComboBox)sender).SelectedIndex != -1)
            {
                if (std_GroupType1 != null)
                {
                    if (((ComboBox)sender).SelectedIndex != std_GroupType1.cbNPS.Items.IndexOf("Custom"))
                    {
                        // SelectedValue text such as "6 Inch" becomes "6" and then 6;
                        // Convert.ToInt32 throws FormatException if what remains is not an integer
                        // string.
                        std_GroupType1.cbPS.DataSource = ScheduleBuilder.Build(PrimaryElementHelpers.PrimaryElementID.WedgeMeter9195, Convert.ToInt32(((ComboBox)sender).SelectedValue.ToString().Replace(" Inch","")));
                        std_GroupType1.cbPS.DisplayMember = "Text";
                        std_GroupType1.cbPS.ValueMember = "UserMeterTube";
                        std_GroupType1.cbPS.TabStop = true;
                        std_GroupType1.cbPS.Enabled = true;
                        // The schedule selection is cleared so a schedule must be picked again for
                        // the new size; the Custom branch below uses a different third
                        // LineSizeInfo argument.
                        std_GroupType1.cbPS.SelectedIndex = -1;
                        page.Owner.State.PrimaryElement.SelectedLineSize = new LineSizeInfo(-1, -1, 255);
                    }
                    else if (((ComboBox)sender).Focused && ((ComboBox)sender).SelectedIndex == std_GroupType1.cbNPS.Items.IndexOf("Custom"))
                    {
                        std_GroupType1.cbPS.SelectedIndex = -1;
                        std_GroupType1.cbPS.Enabled = false;
                        page.Owner.State.PrimaryElement.SelectedLineSize = new LineSizeInfo(-1, -1, 0);
                    }
                }
                // std_GroupType20 is only acted on when it is non-null.
                if (std_GroupType20 != null)
                {
                    std_GroupType20.cbPS.SelectedIndex = -1;
                    std_GroupType20.cbPS.TabStop = true;
                }

                if (std_GroupType3 != null)
                {
                    std_GroupType3.tbMTDiameter.TabStop = false;
                }
            }
            SystemState.Instance.AppState.SetToIncomplete();
            ManageState();
        }

        /// <summary>
        /// When cbNPS is not on Custom, the combos are brought in line with the stored line size:
        /// Custom in state selects Custom, anything else clears both combos. With cbNPS already on
        /// Custom nothing changes here.
        /// </summary>
        public override void UpdatePresentation()
        {
            base.UpdatePresentation();

            if (std_GroupType1 != null)
            {
                if (std_GroupType1.cbNPS.Text != "Custom")
                {
                    if (page.Owner.State.PrimaryElement.SelectedLineSize != null && page.Owner.State.PrimaryElement.SelectedLineSize.TextAndUnit == "Custom")
                    {
                        std_GroupType1.cbNPS.SelectedIndex = std_GroupType1.cbNPS.Items.IndexOf("Custom");
                        std_GroupType1.cbPS.SelectedIndex = -1;
                        std_GroupType1.cbPS.Enabled = false;
                    }
                    else
                    {
                        std_GroupType1.cbPS.SelectedIndex = -1;
                        std_GroupType1.cbPS.Enabled = false;
                        std_GroupType1.cbNPS.SelectedIndex = -1;
                    }
                }
            }
        }

        protected override void PipeScheduleChanged(object sender, EventArgs e)
        {
            // Acts only on a focused change to an actual schedule, so setting the selection from
            // code does not overwrite the diameter.
            if (std_GroupType1.cbPS.SelectedIndex >= 0 && ((ComboBox)sender).Focused)
            {
                double userTubeDiameter;
                // The diameter comes from the text box when it parses, otherwise from the stored
                // UserTubeDiameter.
                if (Double.TryParse(std_GroupType3.tbMTDiameter.Text, out userTubeDiameter))
                {
                    if (userTubeDiameter == page.Owner.State.PrimaryElement.UserTubeDiameter)
                        userTubeDiameter = page.Owner.State.PrimaryElement.UserTubeDiameter;
                }
                else
                    userTubeDiameter = page.Owner.State.PrimaryElement.UserTubeDiameter;

                // A zero diameter clears the manual-input flag, so no confirmation box opens and
                // the schedule's diameter is applied straight away.
                if (userTubeDiameter == 0)
                    tbMTDiameterManualInput = false;
                // When the diameter was entered by hand, ErrMessage23 is formatted with the
                // invariant culture and shown with OK and Cancel; OK, or no manual input, takes
                // the schedule's diameter, while Cancel clears both combos.
                if (!tbMTDiameterManualInput || System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show(page.Owner, String.Format(System.Globalization.CultureInfo.InvariantCulture, Properties.Resources.ErrMessage23, userTubeDiameter, Units.GetCurrentUnit("Length").USShortName), Properties.Resources.ProgramName, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Information))
                { 
                    tbMTDiameterManualInput = false;
                    if (std_GroupType1.cbPS.SelectedItem != null)
                    {
                        std_GroupType3.tbMTDiameter.Text = (std_GroupType1.cbPS.SelectedItem as ScheduleMeterInfo).UserMeterTube.ToString();
                        SystemState.Instance.PrimaryElement.PipeSchedule = cbPS.SelectedItem as ScheduleMeterInfo;
                        // The diameter is stored by parsing back the text just written from
                        // UserMeterTube, and the stored user orifice diameter is cleared along
                        // with it.
                        SystemState.Instance.PrimaryElement.UserTubeDiameter = Double.Parse(std_GroupType3.tbMTDiameter.Text);
                        SystemState.Instance.PrimaryElement.NullableUserOrificeDiameter = null;
                    }
                }  
                else
                {
                    std_GroupType1.cbPS.SelectedIndex = -1;
                    std_GroupType1.cbNPS.SelectedIndex = -1;
                }
                SystemState.Instance.AppState.SetToIncomplete();
                RequestManageState();
            }
        }

        protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
