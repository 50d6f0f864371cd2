/*
 * Runs one primary element sizing block. On load it fills a line-size list and three orifice-size
 * lists, binds the line-size combo, hides unused controls and hooks change handlers. When the user
 * picks a line size, the orifice combo is rebound to the list at the same index. The stored
 * orifice diameter is then cleared, and the next button and orifice material combo are disabled.
 * ValidateOrificeDiameterCombo re-enables the next button only for a value that parses and is
 * above zero, storing it in page.Owner.State.PrimaryElement and reporting errors through an
 * ErrorProvider beside the orifice combo. UpdatePresentation pushes the stored diameter back into
 * the controls while uiIgnore is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.Properties;
using Velledex.Common.Calc;

namespace Velledex.EA.WinUIForms
{
    public partial class Block1195 : BlockBase
    {
        /// <summary>
        /// The Load handler sets this provider's icon, alignment, padding and blink style; in this
        /// class errors are set only on the orifice diameter combo.
        /// </summary>
        private ErrorProvider _errorProvider = new ErrorProvider();
        /// <summary>
        /// The line-size combo shows these entries in the order added, and the selected index (0 to
        /// 2) picks which orifice list below is bound.
        /// </summary>
        readonly BindingList<LineSizeInfo> lineSizes = new BindingList<LineSizeInfo>();
        /// <summary>
        /// Orifice list for line-size index 0, as orfSizes2 and orfSizes3 are for indices 1 and 2;
        /// all are filled in the Load handler, so they are empty before Load.
        /// </summary>
        readonly BindingList<LineSizeInfo> orfSizes1 = new BindingList<LineSizeInfo>();
        readonly BindingList<LineSizeInfo> orfSizes2 = new BindingList<LineSizeInfo>();
        readonly BindingList<LineSizeInfo> orfSizes3 = new BindingList<LineSizeInfo>();

        /// <summary>
        /// Goes from 0 to 2: each qualifying VisibleChanged adds one, and a user line-size pick
        /// sets it to 2 at once, after which VisibleChanged does nothing.
        /// </summary>
        private int lineSizeInitialized;
        /// <summary>
        /// True only while UpdatePresentation runs, so the line-size handler skips changes made
        /// then.
        /// </summary>
        private bool uiIgnore;

        public Block1195(PrimaryElementPageCtrl owner)
            : base(owner)
        {
            InitializeComponent();
            // InitializeComponent places controls only in layout1 and layout3, so group2 and
            // group4 start hidden; SetGroupBox4Visibility can show group4 later.
            if (layout1.Controls.Count == 0)
            {
                group1.Visible = false;
            }
            if (layout2.Controls.Count == 0)
            {
                group2.Visible = false;
            }
            if (layout3.Controls.Count == 0)
            {
                group3.Visible = false;
            }
            if (layout4.Controls.Count == 0)
            {
                group4.Visible = false;
            }

            // OnLoad is subscribed before ManualCtor adds its own Load handler, so it runs first
            // when Load fires.
            Load += OnLoad;
            ManualCtor();
        }

        void ManualCtor()
        {
            Load += (a, e) =>
            {
                lineSizes.Add(new LineSizeInfo(0.5, 15));
                lineSizes.Add(new LineSizeInfo(1, 25));
                lineSizes.Add(new LineSizeInfo(1.5, 40));

                orfSizes1.Add(new LineSizeInfo(0.01, 0.25));
                orfSizes1.Add(new LineSizeInfo(0.014, 0.36));
                orfSizes1.Add(new LineSizeInfo(0.02, 0.51));
                orfSizes1.Add(new LineSizeInfo(0.034, 0.86));
                orfSizes1.Add(new LineSizeInfo(0.066, 1.68));
                orfSizes1.Add(new LineSizeInfo(0.109, 2.77));
                orfSizes1.Add(new LineSizeInfo(0.16, 4.06));
                orfSizes1.Add(new LineSizeInfo(0.196, 4.98));
                orfSizes1.Add(new LineSizeInfo(0.26, 6.6));
                orfSizes1.Add(new LineSizeInfo(0.34, 8.64));

                orfSizes2.Add(new LineSizeInfo(0.15, 3.81));
                orfSizes2.Add(new LineSizeInfo(0.25, 6.35));
                orfSizes2.Add(new LineSizeInfo(0.345, 8.76));
                orfSizes2.Add(new LineSizeInfo(0.5, 12.7));
                orfSizes2.Add(new LineSizeInfo(0.63, 16));
                orfSizes2.Add(new LineSizeInfo(0.8, 20.32));

                orfSizes3.Add(new LineSizeInfo(0.295, 7.49));
                orfSizes3.Add(new LineSizeInfo(0.376, 9.55));
                orfSizes3.Add(new LineSizeInfo(0.512, 13));
                orfSizes3.Add(new LineSizeInfo(0.748, 19));
                orfSizes3.Add(new LineSizeInfo(1.022, 25.96));
                orfSizes3.Add(new LineSizeInfo(1.184, 30.07));

                // Tab order is set before the combos are bound and the hidden controls are
                // switched off.
                SetTabIndex();

                std_GroupType2.cbLineSize.DataSource = lineSizes;
                std_GroupType2.cbLineSize.DisplayMember = "Text";
                std_GroupType2.lblLineSizeUnit.AccessibleName = "pe_pzLineSizeUnit_1195";

                // The meter tube diameter is read-only in this block, and the temperature controls
                // and the hint label are hidden.
                std_GroupType3.tbMTDiameter.Enabled = false;

                std_GroupType3.lblMTAt.Visible = false;
                std_GroupType3.tbMTTemp.Visible = false;
                std_GroupType3.lblMTTemp.Visible = false;

                std_GroupType5.lblBest.Visible = false;

                // The icon comes from the Error bitmap resource; NeverBlink keeps it steady while
                // an error is shown.
                _errorProvider.Icon = Icon.FromHandle(Properties.Resources.Error.GetHicon());
                _errorProvider.SetIconAlignment(std_GroupType8.cbOrificeDiameter, ErrorIconAlignment.MiddleLeft);
                _errorProvider.SetIconPadding(std_GroupType8.cbOrificeDiameter, 2);
                _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;


                std_GroupType2.cbLineSize.SelectedIndexChanged += (sender, f) =>
                {
                    // Requiring focus limits this to picks by the user, not selection changes made
                    // while binding or loading.
                    if (((ComboBox)sender).Focused && !uiIgnore)
                    {
                        lineSizeInitialized = 2;
                        OnLineSizeIndexChanged();
                        // Clearing the selection after rebinding leaves no orifice size
                        // preselected for the new line size.
                        std_GroupType8.cbOrificeDiameter.SelectedIndex = -1;
                        page.Owner.State.PrimaryElement.LineSizeName = cbLineSize.Text;
                    }
                };

            };
            // Subscribed at construction, not on Load: any text change in the orifice text edit
            // rebinds the orifice combo for the current line size, and an index outside 0 to 2,
            // including -1, keeps the current binding.
            std_GroupType8.tbOrificeDiameter.TextChanged += (sender, e) =>
            {
                std_GroupType8.cbOrificeDiameter.DisplayMember = "Text";
                switch (std_GroupType2.cbLineSize.SelectedIndex)
                {
                    case 0:
                        std_GroupType8.cbOrificeDiameter.DataSource = orfSizes1;
                        break;
                    case 1:
                        std_GroupType8.cbOrificeDiameter.DataSource = orfSizes2;
                        break;
                    case 2:
                        std_GroupType8.cbOrificeDiameter.DataSource = orfSizes3;
                        break;
                }
            };

            VisibleChanged += (a, e) =>
            {
                // Example: the first qualifying show only moves the counter from 0 to 1. On the
                // second, if no orifice list is bound yet, OnLineSizeIndexChanged binds one, and
                // the counter reaches 2.
                if (Visible && std_GroupType2.cbLineSize.SelectedIndex >= 0 && std_GroupType2.cbLineSize.Items.Count > 0 && lineSizeInitialized < 2)
                {
                    if (lineSizeInitialized == 1 && std_GroupType8.cbOrificeDiameter.DataSource == null)
                    {
                        OnLineSizeIndexChanged();
                    }

                    lineSizeInitialized++;
                }
            };
        }

        private void OnLineSizeIndexChanged()
        {
            // An empty message removes any error icon left from the previous line size.
            _errorProvider.SetError(std_GroupType8.cbOrificeDiameter, "");
            std_GroupType8.cbOrificeDiameter.DisplayMember = "Text";
            switch (std_GroupType2.cbLineSize.SelectedIndex)
            {
                case 0:
                    std_GroupType8.cbOrificeDiameter.DataSource = orfSizes1;
                    break;
                case 1:
                    std_GroupType8.cbOrificeDiameter.DataSource = orfSizes2;
                    break;
                case 2:
                    std_GroupType8.cbOrificeDiameter.DataSource = orfSizes3;
                    break;
            }

            // A diameter chosen for the previous line size is dropped, so the user must enter or
            // pick one again before moving on.
            page.Owner.State.PrimaryElement.NullableUserOrificeDiameter = null;
            page.nextBtn.Enabled = false;
            std_GroupType7.cbOrificeMatl.Enabled = false;
        }
        
        // Add TabIndex code
        private void SetTabIndex()
        {
            // group0 and group3 take no tab stop themselves, and the orifice combo and meter tube
            // edits are skipped. TabIndex ranks only controls with the same parent, so these
            // numbers order line size, tube material, orifice edit and orifice material within
            // their own containers.
            group0.TabIndex = 0;
            group0.TabStop = false;
            group3.TabIndex = 0;
            group3.TabStop = false;
            cbOrificeDiameter.TabStop = false;
            tbMTDiameter.TabStop = false;
            tbMTTemp.TabStop = false;
            cbLineSize.TabIndex = 1;
            cbMTMatl.TabIndex = 2;
            tbOrificeDiameter.TabIndex = 3;
            cbOrificeMatl.TabIndex = 4;
        }

        internal override void ValidateFields()
        {
            base.ValidateFields();
            // Runs after the base checks, in errors-only mode and with no message box.
            ValidateOrificeDiameter(std_GroupType8.tbOrificeDiameter, ValidationMode.OnlyErrorsCheck, false);
        }


        /***********************
         * Fields Validation
         **********************/
        
        public override bool ValidateOrificeDiameterCombo(ComboBox cb, bool isShowMsgbox)
        {
            bool valid = true;
            string message = "";
            Double val = 0;

            // A null combo fails at once, without touching the error icon or the next button.
            if (cb == null)
                return false;

            if (string.IsNullOrEmpty(cb.Text))
            {
                message = Properties.Resources.NumericFieldBlank;
                valid = false;
            }

            // The number is parsed from the orifice diameter combo's text.
            if (valid)
                valid = double.TryParse(std_GroupType8.cbOrificeDiameter.Text, out val);

            if (!valid)
            {
                message = string.Format(Properties.Resources.InvalidCaracters);
            }
            else
            {
                if (val <= 0)
                {
                    message = string.Format(Properties.Resources.ErrMessage2, val, Units.GetCurrentUnit("Length").ShortName, "Orifice Diameter", 0d);
                    if (isShowMsgbox)
                        MessageBox.Show(message, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    valid = false;
                }
                else
                {
                    // Only a value above zero is written to the state.
                    page.Owner.State.PrimaryElement.UserOrificeDiameter = double.Parse(std_GroupType8.cbOrificeDiameter.Text);
                }
                // Both branches rewrite the text to four decimals, for example "0.5" becomes
                // "0.5000" and "-1" becomes "-1.0000".
                std_GroupType8.cbOrificeDiameter.Text = val.ToString("F4");
            }

            // An empty message clears the icon, and the next button follows the result.
            _errorProvider.SetError(cb, message);
            page.nextBtn.Enabled = valid;

            return valid;
        }

        public override bool ValidateOrificeDiameter(TextEdit te, ValidationMode vm, bool showMessage)
        {
            bool valid = true;
            PrimaryElement pe = page.Owner.State.PrimaryElement;
            // The lower limit is zero passed through the Length unit conversion.
            double dMin = (double)Units.ConvertFromInt("Length", 0d);
            // For example, "Orifice Size:" gives "Orifice Size" for use in messages.
            string fieldDesignation = std_GroupType8.lblOrificeDiameter.Text.TrimEnd(':');

            // The tube diameter is used as a limit only when its edit shows no error. Then the
            // value is checked against the tube diameter alone, and if that passes, against dMin
            // and the tube diameter together.
            if (std_GroupType3 != null && std_GroupType3.tbMTDiameter.ErrorText == string.Empty)
            {
                valid = ValidateTextEditWithLimits(te, fieldDesignation, Units.GetCurrentUnit("Length").ShortName, null, pe.UserTubeDiameter, showMessage);
                if (valid)
                    valid = ValidateTextEditWithLimits(te, fieldDesignation, Units.GetCurrentUnit("Length").ShortName, dMin, pe.UserTubeDiameter, showMessage);
            }
            else
                valid = ValidateTextEditWithLimits(te, fieldDesignation, Units.GetCurrentUnit("Length").ShortName, dMin, null, showMessage);

            return valid;
        }



        public override void ResetBlock()
        {
            base.ResetBlock();

            // FindString takes the first item starting with "316"; if none matches it returns -1,
            // which clears the selection, and an empty name is stored.
            std_GroupType5.cbMTMatl.SelectedIndex = std_GroupType5.cbMTMatl.FindString(@"316");
            page.Owner.State.PrimaryElement.TubeMaterialName = (string)std_GroupType5.cbMTMatl.SelectedItem ?? "";

            std_GroupType8.cbOrificeDiameter.Text = "";
            std_GroupType8.tbOrificeDiameter.Text = "";
            page.Owner.State.PrimaryElement.NullableUserOrificeDiameter = null;

            _errorProvider.SetError(std_GroupType8.cbOrificeDiameter, "");
            std_GroupType8.tbOrificeDiameter.ErrorText = string.Empty;
        }

        public override void UpdatePresentation()
        {
            uiIgnore = true;
            base.UpdatePresentation();
            // Nothing is written when the stored diameter is 0 or the state is
            // EAOnlineUnsentDeviceChanges, so the controls keep their current text.
            if (page.Owner.State.PrimaryElement.UserOrificeDiameter != 0 && page.Owner.State.AppState.GetCurrentState() != EAStateConst.EAOnlineUnsentDeviceChanges)
            {
                // Casting to float before formatting can change the last digits, so the value
                // shown may differ slightly from the stored double. The text edit is set first: its
                // TextChanged may rebind the orifice list, which replaces the combo's text.
                std_GroupType8.tbOrificeDiameter.Text = string.Format("{0:F4}", (float)page.Owner.State.PrimaryElement.UserOrificeDiameter);
                std_GroupType8.cbOrificeDiameter.Text = string.Format("{0:F4}", (float)page.Owner.State.PrimaryElement.UserOrificeDiameter);
            }
            // Cleared here so that later user line-size picks are handled again.
            uiIgnore = false;
        }

        public void SetGroupBox4Visibility(bool visible)
        {
            // This method is the only code in this class that can show group4 again after the
            // constructor hides it.
            group4.Visible = visible;
        }
    }
}
