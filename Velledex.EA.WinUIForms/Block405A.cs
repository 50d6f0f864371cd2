/*
 * Drives a sizing block for an Annubar 405A primary element. The block covers pipe size and
 * schedule, meter tube diameter, temperature and material, line size, orifice material, and a K
 * value that is either looked up or typed by the user. The constructor lays out the controls,
 * hides group boxes whose layouts are empty and wires the handlers; Load405A then fills the
 * line-size list and starts with the K box and checkbox disabled. Input changes flow into
 * VariablesChanged, which, once enough fields are set and K is not user-defined, asks the service
 * for a K, stores it on the shared primary element and shows it to four decimals. The checkbox
 * switches the element between Id 1 and Id 2 and reloads it while keeping the user's entries, and
 * UpdatePresentation, ResetBlock and the Behaviour overrides keep the controls and the next-page
 * flag in line with that shared state.
 */
using DevExpress.XtraEditors;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;
using Velledex.EA.WinUIControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Block for the 405A
    /// The control block containing the controls for
    /// specifying the users line size, material and annubar type. 
    /// </summary>
    public class Block405A : BlockBase
    {
        #region Private Fields
        /// <summary>
        /// Primary panel containing the controls
        /// </summary>
        private GroupBox group0;
        /// <summary>
        /// Quadrants of layout0: group1 top-left, group2 top-right, group3 bottom-left, group4
        /// bottom-right.
        /// </summary>
        private GroupBox group1;
        private GroupBox group3;
        private GroupBox group2;
        private GroupBox group4;
        private TableLayoutPanel layout0;
        private TableLayoutPanel layout1;
        private TableLayoutPanel layout2;
        private TableLayoutPanel layout3;
        private TableLayoutPanel layout4;
        private Label lblNPS;
        private ComboBox cbNPS;
        private Label lblPS;
        private ComboBox cbPS;
        private Label lblMTDiameter;
        private EATextEdit tbMTDiameter;
        private Label lblMTDiameterUnit;
        private Label lblMTAt;
        private EATextEdit tbMTTemp;
        private Label lblMTTemp;
        private Label lblMTMatl;
        private ComboBox cbMTMatl;
        private Label lblBest;
        private Label lblElemSize;
        private ComboBox cbElemSize;
        private Label lblElemSizeUnit;
        private Label lblBeta;
        private ComboBox cbBeta;
        private Label lblOrificeMatl;
        private ComboBox cbOrificeMatl;        
        /// <summary>
        /// Checked means the element uses Id 2 and the K box is editable; unchecked means Id 1 with
        /// a looked-up K.
        /// </summary>
        private CheckBox chbUseUserDefinedK;
        private Label lblUseKValue;
        private Label lblCalibrationFactor;
        /// <summary>
        /// Shows K to four decimals and is editable only in user-defined mode.
        /// </summary>
        private EATextEdit tbCalibrationFactor;
        #endregion

        #region Public Methods
        /// <summary>
        /// Shows or hides the K quadrant (checkbox and K box), which lets a caller reverse the
        /// hiding the constructor may have done.
        /// </summary>
        public void SetGroupBox4Visibility(bool visible)
        {
            this.group4.Visible = visible;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs the block with the mandatory instance of the primary
        /// page control as the owner.
        /// </summary>
        /// <param name="owner"></param>
        public Block405A(PrimaryElementPageCtrl owner)
            : base(owner)
        {
            InitializeComponent();

            // InitializeComponent must run first so the layouts are populated before they are
            // counted. As built here, layout2 receives no controls, so group2 is always hidden.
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

            // OnLoad is subscribed before Load405A, which is added in ManualCtor, and an event
            // runs its handlers in subscription order, so the block's own load setup runs after
            // OnLoad.
            this.Load += new EventHandler(OnLoad);

            ManualCtor();
        }

        /// <summary>
        /// Manual ctor method that attaches all the event handlers for the
        /// incremental complete checking.
        /// </summary>
        private void ManualCtor()
        {
            // Attach the event handlers
            this.Load += new EventHandler(Load405A);

            // Constant K or User Defined K checkbox
            this.chbUseUserDefinedK.CheckedChanged += UserDefinedKCheckedChanged;

            // Attach the events for the completion check on controls supply the Changed Event
            this.std_GroupType3.tbMTDiameter.Validated += VariablesChanged;
            this.std_GroupType3.tbMTTemp.Validated += VariablesChanged;

            // Material selections are copied onto the shared element before VariablesChanged runs,
            // so the K lookup sees the new names.
            this.std_GroupType5.cbMTMatl.SelectedIndexChanged += TubeMaterialNameChanged;
            this.std_GroupType7.cbOrificeMatl.SelectedIndexChanged += OrificeMaterialNameChanged;

            // Attach a handler for any changes to the user edittable K-value:
            this.tbCalibrationFactor.TextChanged += CalibrationFactor_TextChanged;
        }

        /// <summary>
        /// Skips the change unless the sender is an editor being actively edited, so K text written
        /// while the box isn't in edit mode doesn't mark the application incomplete. A typed edit
        /// marks it incomplete, turns on validation for the box and asks the block to recompute its
        /// state.
        /// </summary>
        private void CalibrationFactor_TextChanged(object sender, EventArgs e)
        {
            var tb = sender as TextEdit;
            if ((tb == null) || (!tb.IsEditorActive))
            {
                return;
            }

            SystemState.Instance.AppState.SetToIncomplete();
            tb.CausesValidation = true;
            RequestManageState();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// On Load for the block
        /// </summary>
        private void Load405A(object sender, EventArgs e)
        {
            // The 405A shows no beta selection.
            this.lblBeta.Visible = false;
            this.cbBeta.Visible = false;
            // LineSizeChanged later casts SelectedItem back to LineSizeInfo, so the list must hold
            // items of that type.
            this.cbElemSize.DataSource = LineSizesBuilder.Build(PrimaryElementHelpers.PrimaryElementID.Annubar405A);
            this.cbElemSize.DisplayMember = "Text";
            this.cbElemSize.ValueMember = "XMLEnumeration";

            this.lblCalibrationFactor.Text = "K Value:";
            // Bindings are cleared so the K box holds only text this block writes; it starts empty
            // and disabled.
            this.std_GroupType9.tbCalibrationFactor.DataBindings.Clear();
            this.std_GroupType9.tbCalibrationFactor.Text = string.Empty;
            this.std_GroupType9.tbCalibrationFactor.Enabled = false;

            // Checkbox : Use user specific value for K
            chbUseUserDefinedK.Checked = false;
            // The checkbox stays disabled until LineSizeBehaviour sees a selected line size.
            chbUseUserDefinedK.Enabled = false;
            this.SetTabIndex();       
        }

        /// <summary>
        /// Method handling the "Use User Defined K" checkbox behaviour
        ///  Checked          - Text Editable
        ///  Not Checked      - Text is derived from K-Value search
        /// </summary>
        private void UserDefinedKCheckedChanged(object sender, EventArgs e)
        {
            // Only user clicks proceed. UpdatePresentation and ResetBlock set Checked from code
            // while the checkbox lacks focus, and returning here keeps those calls from reloading
            // the element.
            var cb = sender as CheckBox;
            if (!cb.Focused)
            {
                return;
            }

            // Held true while the element is reloaded, and cleared before the saved selections are
            // reapplied.
            this.ignoreUpdatePresentation = true;

            // GetPrimaryElement below refills the element for the new Id; these copies let the
            // user's selections and entries be written back afterwards.
            var pe = SystemState.Instance.PrimaryElement;

            int nps = this.std_GroupType1.cbNPS.SelectedIndex;
            int ps = this.std_GroupType1.cbPS.SelectedIndex;
            double userTubeTemp = pe.UserTubeTemperature;
            double userOrificeTemp = pe.UserOrificeTemperature;
            double? userTubeDia = pe.NullableUserTubeDiameter;
            int mtm = this.std_GroupType5.cbMTMatl.SelectedIndex;
            int om = this.std_GroupType7.cbOrificeMatl.SelectedIndex;
            string orificeMaterialName = pe.OrificeMaterialName;
            string tubeMaterialName = pe.TubeMaterialName;
            int orificeLineSize = pe.OrificeLineSize;
            double? flowCoefficient = pe.NullableFlowCoefficient;
            double? constantK = pe.NullableConstantK;
            double c1 = pe.C1;
            double c2 = pe.C2;
            double probeWidth = pe.ProbeWidth;
            string userDefinedK = this.std_GroupType9.tbCalibrationFactor.Text;
            string fullName = pe.FullName;

            if (this.chbUseUserDefinedK.Checked)
            {
                // Id 2 is the user-defined variant. The name gains the suffix only once, e.g. "X"
                // becomes "X User Defined K" and a repeat toggle does not double it.
                pe.Id = 2;

                if (!fullName.Contains("User Defined K"))
                {
                    fullName += " User Defined K";
                }
            }
            else
            {
                // Leaving user mode clears any K error, selects Id 1 and cuts the name at the
                // suffix, so "X User Defined K" becomes "X".
                this.std_GroupType9.tbCalibrationFactor.ErrorText = string.Empty;
                pe.Id = 1;

                if (fullName.IndexOf("User Defined K") >= 0)
                {
                    fullName = fullName.Remove(fullName.IndexOf(" User Defined K"));
                }
            }

            // Reloads the shared element for its category, type and the new Id.
            this.page.Owner.State.Svc.GetPrimaryElement(pe, pe.Category, pe.Type, pe.Id, this.page.Owner.State.FlowRepository, SystemState.FlowRepCulture);

            if (this.chbUseUserDefinedK.Checked)
            {
                // Writes back the K text captured before the reload.
                this.std_GroupType9.tbCalibrationFactor.Text = userDefinedK;
            }

            this.ignoreUpdatePresentation = false;

            // Every snapshot value is written back here, so only fields not captured above keep
            // what the reload produced.
            this.std_GroupType1.cbPS.SelectedIndex = ps;
            this.std_GroupType1.cbNPS.SelectedIndex = nps;
            pe.UserTubeTemperature = userTubeTemp;
            pe.UserOrificeTemperature = userOrificeTemp;
            pe.NullableUserTubeDiameter = userTubeDia;
            this.std_GroupType5.cbMTMatl.SelectedIndex = mtm;
            this.std_GroupType7.cbOrificeMatl.SelectedIndex = om;
            pe.OrificeMaterialName = orificeMaterialName;
            pe.TubeMaterialName = tubeMaterialName;
            pe.NullableFlowCoefficient = flowCoefficient;
            pe.NullableConstantK = constantK;
            pe.OrificeLineSize = orificeLineSize;
            pe.C1 = c1;
            pe.C2 = c2;
            pe.ProbeWidth = probeWidth;
            pe.FullName = fullName;

            // The element has changed, so the page is marked incomplete and its state rechecked.
            SystemState.Instance.AppState.SetToIncomplete();
            this.RequestManageState();

            // Behaviour
            tbCalibrationFactor.Enabled = this.chbUseUserDefinedK.Checked;

            // If we are going back to inbuilt K value, recalculate it.
            if (!this.chbUseUserDefinedK.Checked && this.page.Owner.State.PrimaryElement.OrificeLineSize != 0)
            {
                this.page.Owner.State.PrimaryElement.ConstantK =
                    Convert.ToDouble(SystemState.Instance.Svc.GetKValueForAnnubars(SystemState.Instance.Fluid,
                                                                            SystemState.Instance.PrimaryElement).ToString());
                this.std_GroupType9.tbCalibrationFactor.Text = SystemState.Instance.PrimaryElement.ConstantK.ToString("F4");
            }
        }

       
        /// <summary>
        /// Sets initial tabstop values for controls in this block
        /// </summary>
        private void SetTabIndex()
        {
            //block tabstops
            this.group0.TabIndex = 0;
            // The group boxes themselves are not tab stops; focus goes to the inputs.
            group0.TabStop = false;
            this.group3.TabIndex = 0;
            group3.TabStop = false;

            //control tab stops
            this.cbNPS.TabIndex = 1;
            // Tab order runs pipe size, schedule, diameter, temperature, tube material, line size,
            // then orifice material; the checkbox and K box get no index here.
            this.cbPS.TabIndex = 2;
            this.std_GroupType3.tbMTDiameter.TabIndex = 3;
            this.std_GroupType3.tbMTTemp.TabIndex = 4;
            this.cbMTMatl.TabIndex = 5;
            this.cbElemSize.TabIndex = 6;
            this.cbOrificeMatl.TabIndex = 7;
        }

        /// <summary>
        /// Code to be called to handle the LineSize
        /// Overridden from BlockBase
        /// </summary>
        protected override void LineSizeBehaviour(ref bool nextPageState)
        {
            // Line size can be picked only after a meter tube diameter is typed. The checkbox is
            // enabled once a line size is chosen, and nothing here disables it again.
            this.cbElemSize.Enabled = this.tbMTDiameter.Text.Length > 0;

            if (this.cbElemSize.SelectedIndex >= 0)
            {
                this.chbUseUserDefinedK.Enabled = true;
            }
            // Each Behaviour override can only turn nextPageState from true to false; here a
            // missing line size blocks the next page.
            if (nextPageState)
            {
                nextPageState = nextPageState && this.cbElemSize.SelectedIndex >= 0;
            }
        }

        /// <summary>
        /// Code to be called to handle the Orifice Material
        /// Overridden from BlockBase
        /// </summary>
        protected override void OrificeMaterialBehaviour(ref bool nextPageState)
        {
            // Orifice material follows the line size: it is enabled only when a line size is
            // selected and that combo is enabled.
            this.cbOrificeMatl.Enabled = cbElemSize.SelectedIndex > -1 && cbElemSize.Enabled;
            if (nextPageState)
            {
                nextPageState = nextPageState && this.cbOrificeMatl.SelectedIndex >= 0;
            }
        }

        /// <summary>
        /// Code to be called to handle the Calibration Factor
        /// Overridden from BlockBase
        /// </summary>
        protected override void CalibrationFactorOrKValueBehaviour(ref bool nextPageState)
        {
            // This only disables the box; enabling it is left to the checkbox handler and
            // UpdatePresentation.
            if (!this.chbUseUserDefinedK.Checked)
            {
                tbCalibrationFactor.Enabled = false;
            }

            // The next page also needs a non-empty K with no validation error.
            if (nextPageState)
            {
                nextPageState = nextPageState && String.IsNullOrEmpty(this.tbCalibrationFactor.ErrorText) && this.tbCalibrationFactor.Text.Length > 0;
            }
        }

        /// <summary>
        /// Fire the base event and our event handler when the new line size is
        /// clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LineSizeChanged(object sender, EventArgs e)
        {
            // Base handling runs first. The rest runs only for user selections, because the combo
            // must have focus.
            base.LineSizeChanged(sender, e);

            if (this.cbElemSize.Focused)
            {
                // Stores the chosen LineSizeInfo, then recomputes and shows K unless the user
                // supplies it.
                SystemState.Instance.PrimaryElement.SelectedLineSize = (LineSizeInfo)this.cbElemSize.SelectedItem;
                if (!this.chbUseUserDefinedK.Checked)
                {
                    this.page.Owner.State.PrimaryElement.ConstantK =
                    Convert.ToDouble(SystemState.Instance.Svc.GetKValueForAnnubars(SystemState.Instance.Fluid,
                                                                            SystemState.Instance.PrimaryElement).ToString());
                    this.std_GroupType9.tbCalibrationFactor.Text = SystemState.Instance.PrimaryElement.ConstantK.ToString("F4");
                    this.VariablesChanged(sender, e);
                }
            }
        }

        protected override void PipeScheduleChanged(object sender, EventArgs e)
        {
            base.PipeScheduleChanged(sender, e);
            // Reruns the K lookup and state check after base handling.
            VariablesChanged(sender, e);
        }

        private void TubeMaterialNameChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected; the previous name is then kept, but
            // VariablesChanged still runs.
            if (this.std_GroupType5.cbMTMatl.SelectedItem != null)
            {
                this.page.Owner.State.PrimaryElement.TubeMaterialName = (string)this.std_GroupType5.cbMTMatl.SelectedItem;
            }

            VariablesChanged(sender, e);
        }

        private void OrificeMaterialNameChanged(object sender, EventArgs e)
        {
            // As with tube material, a null selection keeps the old name, and the lookup still
            // reruns.
            if (this.std_GroupType7.cbOrificeMatl.SelectedItem != null)
            {
                this.page.Owner.State.PrimaryElement.OrificeMaterialName = (string)this.std_GroupType7.cbOrificeMatl.SelectedItem;
            }

            VariablesChanged(sender, e);
        }
        #endregion
        #region Hand Re-Write of Designer Code
        /// <summary>
        /// InitializeComponent sets up all the components
        /// </summary>
        private void InitializeComponent()
        {
            this.group0 = new System.Windows.Forms.GroupBox();
            this.group1 = new System.Windows.Forms.GroupBox();
            this.group2 = new System.Windows.Forms.GroupBox();
            this.group3 = new System.Windows.Forms.GroupBox();
            this.group4 = new System.Windows.Forms.GroupBox();
            this.layout0 = new System.Windows.Forms.TableLayoutPanel();
            this.layout1 = new System.Windows.Forms.TableLayoutPanel();
            this.layout2 = new System.Windows.Forms.TableLayoutPanel();
            this.layout3 = new System.Windows.Forms.TableLayoutPanel();
            this.layout4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNPS = new System.Windows.Forms.Label();
            this.cbNPS = new System.Windows.Forms.ComboBox();
            this.lblPS = new System.Windows.Forms.Label();
            this.cbPS = new System.Windows.Forms.ComboBox();
            this.lblMTDiameter = new System.Windows.Forms.Label();
            this.tbMTDiameter = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblMTDiameterUnit = new System.Windows.Forms.Label();
            this.lblMTAt = new System.Windows.Forms.Label();
            this.tbMTTemp = new Velledex.EA.WinUIControls.EATextEdit();
            this.lblMTTemp = new System.Windows.Forms.Label();
            this.lblMTMatl = new System.Windows.Forms.Label();
            this.cbMTMatl = new System.Windows.Forms.ComboBox();
            this.lblBest = new System.Windows.Forms.Label();
            this.lblElemSize = new System.Windows.Forms.Label();
            this.cbElemSize = new System.Windows.Forms.ComboBox();
            this.lblBeta = new System.Windows.Forms.Label();
            this.cbBeta = new System.Windows.Forms.ComboBox();
            this.lblElemSizeUnit = new System.Windows.Forms.Label();
            this.lblOrificeMatl = new System.Windows.Forms.Label();
            this.cbOrificeMatl = new System.Windows.Forms.ComboBox();
            this.chbUseUserDefinedK = new System.Windows.Forms.CheckBox();
            this.lblUseKValue = new System.Windows.Forms.Label();
            this.lblCalibrationFactor = new System.Windows.Forms.Label();
            this.tbCalibrationFactor = new Velledex.EA.WinUIControls.EATextEdit();
            // 
            // group0
            // 
            this.group0.Controls.Add(this.layout0);
            this.group0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group0.Location = new System.Drawing.Point(0, 0);
            this.group0.Name = "group0";
            this.group0.Size = new System.Drawing.Size(804, 252);
            this.group0.TabStop = false;
            this.group0.Text = "Primary Element Sizing";
            // 
            // layout0
            // 
            this.layout0.ColumnCount = 2;
            this.layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.layout0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.layout0.Controls.Add(this.group1, 0, 0);
            this.layout0.Controls.Add(this.group3, 0, 1);
            this.layout0.Controls.Add(this.group2, 1, 0);
            this.layout0.Controls.Add(this.group4, 1, 1);
            this.layout0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout0.Location = new System.Drawing.Point(3, 17);
            this.layout0.Name = "layout0";
            this.layout0.RowCount = 2;
            this.layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layout0.Size = new System.Drawing.Size(798, 232);
            // 
            // group1
            // 
            this.group1.Controls.Add(this.layout1);
            this.group1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group1.Location = new System.Drawing.Point(3, 3);
            this.group1.Name = "group1";
            this.group1.Size = new System.Drawing.Size(512, 110);
            this.group1.TabStop = false;
            // 
            // group2
            // 
            this.group2.Controls.Add(this.layout2);
            this.group2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group2.Location = new System.Drawing.Point(521, 3);
            this.group2.Name = "group2";
            this.group2.Size = new System.Drawing.Size(274, 110);
            this.group2.TabStop = false;
            // 
            // group3
            // 
            this.group3.Controls.Add(this.layout3);
            this.group3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group3.Location = new System.Drawing.Point(3, 119);
            this.group3.Name = "group3";
            this.group3.Size = new System.Drawing.Size(512, 110);
            this.group3.TabStop = false;
            // 
            // group4
            // 
            this.group4.Controls.Add(this.layout4);
            this.group4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group4.Location = new System.Drawing.Point(521, 119);
            this.group4.Name = "group4";
            this.group4.Size = new System.Drawing.Size(274, 110);
            this.group4.TabStop = false;
            // 
            // layout1
            // 
            this.layout1.ColumnCount = 10;
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.layout1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout1.Location = new System.Drawing.Point(3, 17);
            this.layout1.Name = "layout1";
            this.layout1.RowCount = 3;
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout1.Size = new System.Drawing.Size(506, 90);
            // 
            // layout2
            // 
            this.layout2.ColumnCount = 5;
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout2.Location = new System.Drawing.Point(3, 17);
            this.layout2.Name = "layout2";
            this.layout2.RowCount = 3;
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout2.Size = new System.Drawing.Size(506, 90);
            // 
            // layout3
            // 
            this.layout3.ColumnCount = 10;
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.layout3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout3.Location = new System.Drawing.Point(3, 17);
            this.layout3.Name = "layout3";
            this.layout3.RowCount = 3;
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout3.Size = new System.Drawing.Size(506, 90);
            // 
            // layout4
            // 
            this.layout4.ColumnCount = 5;
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.layout4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout4.Location = new System.Drawing.Point(3, 17);
            this.layout4.Name = "layout4";
            this.layout4.RowCount = 3;
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.layout4.Size = new System.Drawing.Size(506, 90);
            // 
            // Block405A
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.group0);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DefaultBlock";
            this.Size = new System.Drawing.Size(804, 252);
            // 
            // lblNPS
            // 
            this.lblNPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNPS.AutoSize = true;
            this.lblNPS.ForeColor = System.Drawing.Color.Black;
            this.lblNPS.Name = "lblNPS";
            this.lblNPS.Text = "Nominal pipe size:";
            this.layout1.Controls.Add(this.lblNPS, 0, 0);
            this.layout1.SetColumnSpan(this.lblNPS, 2);
            // 
            // cbNPS
            // 
            this.cbNPS.AccessibleName = "pe_pzNomPipeSize_405A";
            this.cbNPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNPS.FormattingEnabled = true;
            this.cbNPS.Name = "cbNPS";
            this.cbNPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbNPS, 2, 0);
            this.layout1.SetColumnSpan(this.cbNPS, 2);
            // 
            // lblPS
            // 
            this.lblPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPS.AutoSize = true;
            this.lblPS.ForeColor = System.Drawing.Color.Black;
            this.lblPS.Name = "lblPS";
            this.lblPS.Text = "Pipe schedule:";
            this.layout1.Controls.Add(this.lblPS, 4, 0);
            this.layout1.SetColumnSpan(this.lblPS, 2);
            // 
            // cbPS
            // 
            this.cbPS.AccessibleName = "pe_pzPipeSchedule_405A";
            this.cbPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPS.FormattingEnabled = true;
            this.cbPS.Name = "cbPS";
            this.cbPS.SelectedIndex = -1;
            this.layout1.Controls.Add(this.cbPS, 6, 0);
            this.layout1.SetColumnSpan(this.cbPS, 2);
            // 
            // std_GroupType1 new instantiation
            // 
            std_GroupType1 = new GroupType1(this.lblNPS, this.cbNPS, this.lblPS, this.cbPS);
            // 
            // lblMTDiameter
            // 
            this.lblMTDiameter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTDiameter.AutoSize = true;
            this.lblMTDiameter.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameter.Name = "lblMTDiameter";
            this.lblMTDiameter.Text = "Meter tube diameter (pipe ID):";
            this.lblMTDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTDiameter, 0, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameter, 2);
            //  
            // tbMTDiameter
            //   
            this.tbMTDiameter.AccessibleName = "pe_pzMeterTubeDiam_405A";
            this.tbMTDiameter.Name = "tbMTDiameter";
            this.tbMTDiameter.Properties.DisplayFormat.FormatString = "F4";
            this.tbMTDiameter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTDiameter.Properties.EditFormat.FormatString = "";
            this.tbMTDiameter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTDiameter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTDiameter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTDiameter.EnterMoveNextControl = true;
            this.layout1.Controls.Add(this.tbMTDiameter, 2, 1);
            this.layout1.SetColumnSpan(this.tbMTDiameter, 2);
            // 
            // lblMTDiameterUnit
            // 
            this.lblMTDiameterUnit.AccessibleName = "pe_pzMeterTubeDiamUnit_405A";
            this.lblMTDiameterUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTDiameterUnit.AutoSize = true;
            this.lblMTDiameterUnit.ForeColor = System.Drawing.Color.Black;
            this.lblMTDiameterUnit.Name = "lblMTDiameterUnit";
            this.lblMTDiameterUnit.Text = "UOM";
            this.lblMTDiameterUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.lblMTDiameterUnit, 4, 1);
            this.layout1.SetColumnSpan(this.lblMTDiameterUnit, 1);
            // 
            // lblMTAt
            // 
            this.lblMTAt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTAt.AutoSize = true;
            this.lblMTAt.ForeColor = System.Drawing.Color.Black;
            this.lblMTAt.Name = "lblMTAt";
            this.lblMTAt.Text = "at";
            this.lblMTAt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTAt, 5, 1);
            this.layout1.SetColumnSpan(this.lblMTAt, 1);
            // 
            // tbMTTemp
            // 
            this.tbMTTemp.AccessibleName = "pe_pzMeterTubeTemp_405A";
            this.tbMTTemp.Name = "tbMTTemp";
            this.tbMTTemp.Properties.DisplayFormat.FormatString = "F2";
            this.tbMTTemp.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbMTTemp.Properties.EditFormat.FormatString = "";
            this.tbMTTemp.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbMTTemp.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbMTTemp.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMTTemp.EnterMoveNextControl = true;
            this.lblMTTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout1.Controls.Add(this.tbMTTemp, 6, 1);
            this.layout1.SetColumnSpan(this.tbMTTemp, 2);
            // 
            // lblMTTemp
            // 
            this.lblMTTemp.AccessibleName = "pe_pzMeterTubeTempUnit_405A";
            this.lblMTTemp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMTTemp.AutoSize = true;
            this.lblMTTemp.ForeColor = System.Drawing.Color.Black;
            this.lblMTTemp.Name = "lblMTTemp";
            this.lblMTTemp.Text = "UOM";
            this.layout1.Controls.Add(this.lblMTTemp, 8, 1);
            this.layout1.SetColumnSpan(this.lblMTTemp, 1);
            // 
            // std_GroupType3 new instantiation
            // 
            std_GroupType3 = new GroupType3(this.lblMTDiameter, this.tbMTDiameter, this.lblMTDiameterUnit, this.lblMTAt,
                                            this.tbMTTemp, this.lblMTTemp);
            // 
            // lblMTMatl
            // 
            this.lblMTMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMTMatl.AutoSize = true;
            this.lblMTMatl.Name = "lblMTMatl";
            this.lblMTMatl.Text = "Meter tube material:";
            this.lblMTMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout1.Controls.Add(this.lblMTMatl, 0, 2);
            this.layout1.SetColumnSpan(this.lblMTMatl, 2);
            // 
            // cbMTMatl
            // 
            this.cbMTMatl.AccessibleName = "pe_pzMeterTubeMatl_405A";
            this.cbMTMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMTMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMTMatl.FormattingEnabled = true;
            this.cbMTMatl.Name = "cbMTMatl";
            this.layout1.Controls.Add(this.cbMTMatl, 2, 2);
            this.layout1.SetColumnSpan(this.cbMTMatl, 3);
            // 
            // lblBest
            // 
            this.lblBest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBest.AutoSize = false;
            this.lblBest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBest.Name = "lblBest";
            this.lblBest.Text = "For best results enter actual pipe/meter tube ID";
            this.layout1.Controls.Add(this.lblBest, 6, 2);
            this.layout1.SetColumnSpan(this.lblBest, 4);
            // 
            // std_GroupType5 new instantiation
            // 
            std_GroupType5 = new GroupType5(this.lblMTMatl, this.cbMTMatl, this.lblBest);
            // 
            // lblElemSize
            // 
            this.lblElemSize.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblElemSize.AutoSize = true;
            this.lblElemSize.ForeColor = System.Drawing.Color.Black;
            this.lblElemSize.Name = "lblElemSize";
            this.lblElemSize.Text = "Line Size:";
            this.layout3.Controls.Add(this.lblElemSize, 0, 0);
            this.layout3.SetColumnSpan(this.lblElemSize, 2);
            // 
            // cbElemSize
            // 
            this.cbElemSize.AccessibleName = "pe_pzSize_405A";
            this.cbElemSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbElemSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbElemSize.FormattingEnabled = true;
            this.cbElemSize.Name = "cbElemSize";
            this.layout3.Controls.Add(this.cbElemSize, 2, 0);
            this.layout3.SetColumnSpan(this.cbElemSize, 2);
            // 
            // lblElemSizeUnit
            // 
            this.lblElemSizeUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblElemSizeUnit.AutoSize = true;
            this.lblElemSizeUnit.ForeColor = System.Drawing.Color.Black;
            this.lblElemSizeUnit.Name = "lblElemSizeUnit";
            this.lblElemSizeUnit.Text = "UOM";
            this.lblElemSizeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.layout3.Controls.Add(this.lblElemSizeUnit, 4, 0);
            this.layout3.SetColumnSpan(this.lblElemSizeUnit, 1);
            // 
            // lblBeta
            // 
            this.lblBeta.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBeta.AutoSize = true;
            this.lblBeta.ForeColor = System.Drawing.Color.Black;
            this.lblBeta.Name = "lblBeta";
            this.lblBeta.Text = "Beta:";
            this.layout3.Controls.Add(this.lblBeta, 5, 0);
            this.layout3.SetColumnSpan(this.lblBeta, 1);
            // 
            // cbBeta
            // 
            this.cbBeta.AccessibleName = "pe_pzBeta_405A";
            this.cbBeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBeta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBeta.FormattingEnabled = true;
            this.cbBeta.Name = "cbBeta";
            this.layout3.Controls.Add(this.cbBeta, 6, 0);
            this.layout3.SetColumnSpan(this.cbBeta, 2);
            // 
            // std_GroupType6 new instatiation
            // 
            std_GroupType6 = new GroupType6(this.lblElemSize, this.cbElemSize, this.lblElemSizeUnit, this.lblBeta, this.cbBeta);
            // 
            // lblOrificeMatl
            // 
            this.lblOrificeMatl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrificeMatl.AutoSize = true;
            this.lblOrificeMatl.ForeColor = System.Drawing.Color.Black;
            this.lblOrificeMatl.Name = "lblOrificeMatl";
            this.lblOrificeMatl.Text = "Material:";
            this.lblOrificeMatl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout3.Controls.Add(this.lblOrificeMatl, 0, 1);
            this.layout3.SetColumnSpan(this.lblOrificeMatl, 2);
            // 
            // cbOrificeMatl
            // 
            this.cbOrificeMatl.AccessibleName = "pe_pzOrfMatl_405A";
            this.cbOrificeMatl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbOrificeMatl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrificeMatl.FormattingEnabled = true;
            this.cbOrificeMatl.Name = "cbOrificeMatl";
            this.layout3.Controls.Add(this.cbOrificeMatl, 2, 1);
            this.layout3.SetColumnSpan(this.cbOrificeMatl, 3);
            // 
            // std_GroupType7 new instantiation
            // 
            std_GroupType7 = new GroupType7(this.lblOrificeMatl, this.cbOrificeMatl);
            // 
            // chbUseUserDefinedK
            // 
            this.chbUseUserDefinedK.AccessibleName = "pe_pzUseUserDefinedK_405A";
            this.chbUseUserDefinedK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chbUseUserDefinedK.AutoSize = true;
            this.chbUseUserDefinedK.Name = "chbUseUserDefinedK";
            this.chbUseUserDefinedK.UseVisualStyleBackColor = true;
            this.chbUseUserDefinedK.Text = "Enter User Defined K";
            this.layout4.Controls.Add(this.chbUseUserDefinedK, 1, 0);
            this.layout4.SetColumnSpan(this.chbUseUserDefinedK, 2);
            // 
            // lblCalibrationFactor
            // 
            this.lblCalibrationFactor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCalibrationFactor.AutoSize = true;
            this.lblCalibrationFactor.Name = "lblCalibrationFactor";
            this.lblCalibrationFactor.Text = "Calibration Factor:";
            this.lblCalibrationFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.layout4.Controls.Add(this.lblCalibrationFactor, 1, 1);
            this.layout4.SetColumnSpan(this.lblCalibrationFactor, 1);
            // 
            // tbCalibrationFactor
            // 
            this.tbCalibrationFactor.AccessibleName = "pe_pzCalibrationFactor_405A";
            this.tbCalibrationFactor.Name = "tbCalibrationFactor";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatString = "F4";
            this.tbCalibrationFactor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tbCalibrationFactor.Properties.EditFormat.FormatString = "";
            this.tbCalibrationFactor.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.tbCalibrationFactor.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tbCalibrationFactor.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbCalibrationFactor.EnterMoveNextControl = true;
            this.layout4.Controls.Add(this.tbCalibrationFactor, 2, 1);
            this.layout4.SetColumnSpan(this.tbCalibrationFactor, 2);
            // 
            // std_GroupType9 new instantiation
            // 
            std_GroupType9 = new GroupType9(this.lblCalibrationFactor, this.tbCalibrationFactor);
        }
        #endregion

        #region UpdatePresentation

        /// <summary>
        /// set the presentation of the block according to the the primary element state
        /// </summary>
        public override void UpdatePresentation()
        {
            // Checkbox : Use user specific value for K
            this.chbUseUserDefinedK.Checked = (SystemState.Instance.PrimaryElement.Id == 2);

            //Text field for user defined K and Share Code
            if (SystemState.Instance.PrimaryElement.Id == 1)
            {
                // do not update presentation if the validation exist.
                if (this.std_GroupType9.tbCalibrationFactor.ErrorText == String.Empty)
                {
                    // if the derived k from selected primary element id is different from
                    // the saved K value, the new K value takes over the old one except if
                    // the K value is zero;
                    // the K value is zero when there is a temporary mismatch between the
                    // selected primary element id and the encoded child id, exemple from
                    // Integral to Probe Type.
                    if (SystemState.Instance.PrimaryElement.ConstantK > 0)
                    {
                        // For Id 1, a stored K of zero or less is not shown, so the box keeps its
                        // last text.
                        this.std_GroupType9.tbCalibrationFactor.Text = SystemState.Instance.PrimaryElement.ConstantK.ToString("F4");
                    }
                }
                // The lookup and state check then run, recomputing K if the inputs are complete.
                this.VariablesChanged(this, EventArgs.Empty);
            }
            else if (SystemState.Instance.PrimaryElement.Id == 2)
            {
                // do not update presentation if the validation exist.
                if (this.std_GroupType9.tbCalibrationFactor.ErrorText == String.Empty)
                {
                    // For Id 2, the stored K is shown unless the box has an error, so an invalid
                    // entry stays visible to correct; the box is then enabled for editing.
                    this.std_GroupType9.tbCalibrationFactor.Text = SystemState.Instance.PrimaryElement.ConstantK.ToString("F4");
                }
                this.std_GroupType9.tbCalibrationFactor.Enabled = true;
            }
            else
            {
                // Any other Id only runs the lookup and state check.
                this.VariablesChanged(this, EventArgs.Empty);
            }
            // Base presentation runs after the K fields are set.
            base.UpdatePresentation();
        }

        #endregion

        #region ResetBlock

        /// <summary>
        /// Overridden to custom Reset the Block 405A
        /// </summary>
        public override void ResetBlock()
        {
            // Base reset runs first, then the K controls return to the state Load405A leaves them
            // in: empty, disabled and unchecked.
            base.ResetBlock();

            this.std_GroupType9.tbCalibrationFactor.Text = string.Empty;
            this.std_GroupType9.tbCalibrationFactor.Enabled = false;
            chbUseUserDefinedK.Checked = false;
            chbUseUserDefinedK.Enabled = false;
        }
        #endregion
        #region ValidateFields method

        /// <summary>
        /// ValidateFields - The base class already has a command that handles common fields.
        /// This overridden ValidateFields adds additional validating commands specific to physical
        /// properties of the selected device.
        /// </summary>
        internal override void ValidateFields()
        {
            // Base checks run first, then the diameter (errors only), the temperature and K, each
            // passing false as its last argument.
            base.ValidateFields();
            // Validate the physical param specific text editors.
            ValidateMeterTubeDiameter(this.std_GroupType3.tbMTDiameter, ValidationMode.OnlyErrorsCheck, false);
            ValidateMeterTubeTemperature(this.std_GroupType3.tbMTTemp, Properties.Resources.LblMeterTubeTemperature, false);

            // Adding Validate for the Calibration Factor
            ValidateCalibrationFactor(this.std_GroupType9.tbCalibrationFactor, this.std_GroupType9.lblCalibrationFactor, false);
        }
        #endregion
        #region ValidateCalibrationFactor
        /// <summary>
        /// Calibration Factor validation
        /// </summary>
        /// <param name="te"></param>
        /// <returns></returns>
        public override bool ValidateCalibrationFactor(TextEdit te, Label lbl, bool showMessage)
        {
            // The label text without trailing colons names the field, e.g. "K Value:" gives "K
            // Value".
            var propertyName = lbl.Text.TrimEnd(':');
            var retval = ValidateTextEdit(te, propertyName, String.Empty, 0.3, 1.0, showMessage, false);
            double result;
            // Parses this block's own K box rather than te.
            if (retval && double.TryParse(this.tbCalibrationFactor.Text, out result))
            {
                // Compares against K formatted to four decimals, so an unchanged display keeps the
                // full-precision value. With K at 0.61234 shown as "0.6123", the text "0.6123"
                // leaves K alone, while "0.65" sets K to 0.65 and redisplays "0.6500".
                if (this.tbCalibrationFactor.Text != SystemState.Instance.PrimaryElement.ConstantK.ToString("F4"))
                {
                    //application state has changed due to user action
                    SystemState.Instance.PrimaryElement.ConstantK = result;
                }

                this.std_GroupType9.tbCalibrationFactor.Text = SystemState.Instance.PrimaryElement.ConstantK.ToString("F4");
            }
            return retval;
        }
        #endregion
        #region Variables Changed

        /// <summary>
        /// Handles when the users values have been changed. Forces a new K value to be derived 
        /// and the system to be updated
        /// </summary>
        private void VariablesChanged(object sender, EventArgs e)
        {
            // The lookup runs only with a line size, an error-free diameter and lookup mode;
            // ManageState runs either way.
            if (IsAllVariablesFilled())
            {
                bool bLastErrorFlag = false;
                bool bPEStateChanged = false;
                // Both exception states are remembered so that they can be set again after the
                // lookup.
                bool isLineSizeHaveErrorState = SystemState.Instance.AppState.GetCurrentState() == ApplicationStates.AppState_LINE_SIZE_EXCEPTION;  
                
                if (SystemState.Instance.AppState.GetCurrentState() == ApplicationStates.AppState_ANNUBAR_TYPE_EXCEPTION)
                {
                    bLastErrorFlag = true;
                }

                // If the element was unchanged beforehand, Changed is reset to false at the end,
                // so this recalculation alone leaves it unchanged.
                if (!page.Owner.State.PrimaryElement.Changed)
                {
                    bPEStateChanged = true;
                }

                int appState = this.page.Owner.State.AppState.GetCurrentState();

                // In the working-exception state, K is always looked up and that state is set
                // again.
                if (this.page.Owner.State.AppState.GetCurrentState() == ApplicationStates.AppState_PRIMARY_ELEMENT_WORKING_EXCEPTION)
                {
                    // set the application state to try and resolve the exceptions
                    this.page.Owner.State.PrimaryElement.ConstantK = Convert.ToDouble(SystemState.Instance.Svc.GetKValueForAnnubars(SystemState.Instance.Fluid,
                                                                            SystemState.Instance.PrimaryElement).ToString());
                    this.page.Owner.State.AppState.SetState(ApplicationStates.AppState_PRIMARY_ELEMENT_WORKING_EXCEPTION);
                }
                else
                {
                    // Otherwise K is looked up only when both the system tube diameter and the
                    // orifice line size are non-zero, and the state read earlier is then restored.
                    if (this.page.Owner.State.PrimaryElement.SystemTubeDiameter != 0 && this.page.Owner.State.PrimaryElement.OrificeLineSize != 0)
                    {
                        // set the application state to try and resolve the exceptions
                        this.page.Owner.State.PrimaryElement.ConstantK = Convert.ToDouble(SystemState.Instance.Svc.GetKValueForAnnubars(SystemState.Instance.Fluid,
                                                                                SystemState.Instance.PrimaryElement).ToString());
                    }
                    this.page.Owner.State.AppState.SetState(appState);
                }

                //If previous state was an error state then set te back to error state as SystemState.Instance.Svc.GetKValueForAnnubars method returns true state flag 
                if (bLastErrorFlag)
                {
                    SystemState.Instance.AppState.SetState(ApplicationStates.AppState_ANNUBAR_TYPE_EXCEPTION);
                }

                if (isLineSizeHaveErrorState)
                {
                    SystemState.Instance.AppState.SetState(ApplicationStates.AppState_LINE_SIZE_EXCEPTION);
                }

                if(bPEStateChanged)
                {
                    page.Owner.State.PrimaryElement.Changed = false;
                }

                //Set the Text box content as both Annubar types uses the same textbox
                this.std_GroupType9.tbCalibrationFactor.Text = this.page.Owner.State.PrimaryElement.ConstantK.ToString("F4");
            }
            // Runs even when the inputs are incomplete, so control enabling and the page flag stay
            // current.
            ManageState();
        }

        /// <summary>
        /// Determines if the users fields contain enough data to select
        /// a K value from the Annubar.
        /// </summary>
        private bool IsAllVariablesFilled()
        {
            // False in user-defined mode, so VariablesChanged never replaces a typed K with a
            // lookup.
            return this.cbElemSize.SelectedIndex > -1 && this.tbMTDiameter.Text.Length > 0 && String.IsNullOrEmpty(this.tbMTDiameter.ErrorText) && !this.chbUseUserDefinedK.Checked;
        }

        #endregion

        /// <summary>
        /// The empty override replaces the base handling for K text changes; typed edits are
        /// handled by CalibrationFactor_TextChanged instead.
        /// </summary>
        protected override void CalibrationFactorTextChanged(object sender, EventArgs e)
        {            
        }
    }
}
