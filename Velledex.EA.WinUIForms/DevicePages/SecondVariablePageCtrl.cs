/*
 * Builds and runs a settings page for whichever variable the Device3051SMV singleton maps to its
 * second slot (VarMap2). It shows that variable's live value, status, unit, damping and sensor
 * limits next to the device tag fields. The constructor builds the controls, then adds default
 * bindings, then hooks device notifications, and each step relies on the one before it. When the
 * mapping changes, OnSvChanged swaps the unit, damping and limit bindings and the read/write
 * entries, and it does this through the base page's helpers. Per-variable unit and value handlers
 * act only while their variable is mapped. Several handlers read DataBindings by index, so the
 * number and order of bindings on each control is part of the page's state.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.Utils;
using Velledex.EA.WinUIControls;

#endregion

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Settings page for the second mapped device variable. The controls in the variable and
    /// sensor-limit groups are rebound whenever VarMap2 changes, so their bindings depend on which
    /// variable is mapped at that moment.
    /// </summary>
    internal class SecondVariablePageCtrl : BasePageCtrl
    {
        /// <summary>
        /// Container for designer components, released in Dispose. It is created at the start of
        /// InitializeComponent, so it is null only if that method never ran.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the short and long tag editors. It sits in the top-left cell of the layout.
        /// </summary>
        private GroupBox deviceTagGroup;
        private LabelControl deviceTagLabel;
        /// <summary>
        /// Short tag editor, limited to 8 upper-case characters and checked by the base page's
        /// PackedAsciiValidating handler.
        /// </summary>
        private EATextEdit deviceTagEdit;
        private LabelControl deviceLongTagLabel;
        /// <summary>
        /// Long tag editor, limited to 32 characters and checked by IsoLatinValidating. No casing
        /// is forced here.
        /// </summary>
        private EATextEdit deviceLongTagEdit;

        /// <summary>
        /// Holds the value, status, unit and damping rows for the mapped variable. It sits in
        /// column 0, row 1 of the layout.
        /// </summary>
        private GroupBox secondVariableInformationGroup;
        private LabelControl differentialPressureLabel;
        /// <summary>
        /// Shows the unit text of the mapped variable through the IdVarMap2Unit binding, so its
        /// "UOM" text is replaced once that binding reads a value.
        /// </summary>
        private LabelControl differentialPressureULabel;
        /// <summary>
        /// Read-only, G6-formatted display of the mapped variable's value. Despite the field name,
        /// OnSvChanged relabels it for whatever variable is mapped.
        /// </summary>
        private EATextEdit differentialPressureEdit;
        private LabelControl differentialPressureStatusLabel;
        /// <summary>
        /// Read-only status display for the mapped variable. Its index-0 binding to IdVarMap2Status
        /// is never cleared, and OnSvChanged relies on that.
        /// </summary>
        private EATextEdit differentialPressureStatusEdit;
        private LabelControl unitLabel;
        /// <summary>
        /// Unit selector. It is a drop-down list only, so users can pick an entry but cannot type a
        /// unit. Its list and binding are supplied per variable by OnSvChanged and LoadUnits.
        /// </summary>
        private BackComboBox unitCombo;
        private LabelControl dampingLabel;
        private LabelControl dampingULabel;
        /// <summary>
        /// Damping editor. OnSvChanged rebinds it to the damping property of the mapped variable,
        /// or hides it for variables without damping.
        /// </summary>
        private EATextEdit dampingEdit;

        /// <summary>
        /// Holds the upper and lower limit rows. It sits in column 1, row 1, to the right of the
        /// variable group.
        /// </summary>
        private GroupBox sensorLimitsGroup;
        private LabelControl upperSensorLimitLabel;
        private LabelControl upperSensorLimitULabel;
        /// <summary>
        /// Upper limit editor. It is read-only unless process temperature is mapped, and handlers
        /// refer to its BackColor binding at index 1.
        /// </summary>
        private EATextEdit upperSensorLimitEdit;
        private LabelControl lowerSensorLimitLabel;
        private LabelControl lowerSensorLimitULabel;
        private EATextEdit lowerSensorLimitEdit;

        #region Control Initialization

        /// <summary>
        /// Releases the designer container only when disposing is true, meaning on an explicit
        /// Dispose rather than from a finalizer. It then lets the base release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base call comes last, so the components are gone before the base page tears down
            // its own state.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in a 7-row, 3-column table with equal column widths. Each group is
        /// added to a cell with Controls.Add(control, column, row). Labels sit at x=10 and editors
        /// at x=120, and each unit label sits at x=225 to the right of its editor. Edit, validation
        /// and text-change handlers are wired here, but data bindings are added later by
        /// InitializeBinding.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = "Process Variables";
            this.HeaderTextRight = "2nd Variable";
            ((DevExpress.LookAndFeel.UserLookAndFeel)this.LookAndFeel).Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            ((DevExpress.LookAndFeel.UserLookAndFeel)this.LookAndFeel).UseDefaultLookAndFeel = false;
            this.Name = "SecondVariablePageCtrl";

            this.HeaderIcon = Resources.lcd48;
            this.helpBtn.Click += new EventHandler(this.OnHelpBtn);

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.RowCount = 7;
            layout.ColumnCount = 3;
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.RowStyles.Add(new RowStyle());
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            this.Controls.Add(layout);

            #region Device Tag

            this.deviceTagGroup = new System.Windows.Forms.GroupBox();
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);

            this.deviceTagLabel = new LabelControl();
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.deviceTagLabel.Location = new System.Drawing.Point(10, 32);
            this.deviceTagGroup.Controls.Add(this.deviceTagLabel);

            this.deviceTagEdit = new EATextEdit();
            this.deviceTagEdit.AccessibleName = "deviceTagEdit";
            this.deviceTagEdit.Name = "deviceTagEdit";
            this.deviceTagEdit.Size = new System.Drawing.Size(95, 20);
            this.deviceTagEdit.Location = new System.Drawing.Point(120, 30);
            this.deviceTagEdit.EnterMoveNextControl = true;
            this.deviceTagEdit.Properties.NullText = "";
            this.deviceTagEdit.ToolTipController = this.toolTipController;
            this.deviceTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceTagEdit);
            this.deviceTagEdit.Properties.MaxLength = 8;
            this.deviceTagEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new EventHandler(this.EditTextChanged);

            this.deviceLongTagLabel = new LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.deviceLongTagLabel.Location = new System.Drawing.Point(10, 62);
            this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);

            this.deviceLongTagEdit = new EATextEdit();
            this.deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            this.deviceLongTagEdit.Name = "deviceLongTagEdit";
            this.deviceLongTagEdit.Size = new System.Drawing.Size(95, 20);
            this.deviceLongTagEdit.Location = new System.Drawing.Point(120, 60);
            this.deviceLongTagEdit.EnterMoveNextControl = true;
            this.deviceLongTagEdit.Properties.NullText = "";
            this.deviceLongTagEdit.ToolTipController = this.toolTipController;
            this.deviceLongTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceLongTagEdit);
            this.deviceLongTagEdit.Properties.MaxLength = 32;
            this.deviceLongTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += new EventHandler(this.EditTextChanged);

            layout.Controls.Add(this.deviceTagGroup, 0, 0);

            #endregion

            #region 2nd Variable Information

            this.secondVariableInformationGroup = new System.Windows.Forms.GroupBox();
            this.secondVariableInformationGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.secondVariableInformationGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.secondVariableInformationGroup.Text = "2nd Variable Information";
            this.secondVariableInformationGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.secondVariableInformationGroup.TabStop = false;
            this.secondVariableInformationGroup.Name = "secondVariableInformationGroup";
            this.secondVariableInformationGroup.Size = new System.Drawing.Size(256, 150);

            this.differentialPressureLabel = new LabelControl();
            this.differentialPressureLabel.AccessibleName = "differentialPressureLabel";
            this.differentialPressureLabel.Name = "differentialPressureLabel";
            this.differentialPressureLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.differentialPressureLabel.Size = new System.Drawing.Size(100, 20);
            this.differentialPressureLabel.Text = "Differential Pressure:";
            this.differentialPressureLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.differentialPressureLabel.Location = new System.Drawing.Point(10, 32);
            this.secondVariableInformationGroup.Controls.Add(this.differentialPressureLabel);

            this.differentialPressureULabel = new LabelControl();
            this.differentialPressureULabel.AccessibleName = "differentialPressureULabel";
            this.differentialPressureULabel.Name = "differentialPressureULabel";
            this.differentialPressureULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.differentialPressureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.differentialPressureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.differentialPressureULabel.Size = new System.Drawing.Size(42, 28);
            this.differentialPressureULabel.Text = "UOM";
            this.differentialPressureULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.differentialPressureULabel.Location = new System.Drawing.Point(225, 26);
            this.secondVariableInformationGroup.Controls.Add(this.differentialPressureULabel);

            this.differentialPressureEdit = new EATextEdit();
            this.differentialPressureEdit.AccessibleName = "differentialPressureEdit";
            this.differentialPressureEdit.Name = "differentialPressureEdit";
            this.differentialPressureEdit.Size = new System.Drawing.Size(95, 20);
            this.differentialPressureEdit.Location = new System.Drawing.Point(120, 30);
            this.differentialPressureEdit.EnterMoveNextControl = true;
            this.differentialPressureEdit.Properties.NullText = "";
            this.differentialPressureEdit.ToolTipController = this.toolTipController;
            this.differentialPressureEdit.ToolTip = "tt";
            this.secondVariableInformationGroup.Controls.Add(this.differentialPressureEdit);
            this.differentialPressureEdit.Properties.ReadOnly = true;
            this.differentialPressureEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.differentialPressureEdit.Properties.DisplayFormat.FormatString = "G6";
            this.differentialPressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.differentialPressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.differentialPressureEdit.Properties.EditFormat.FormatString = "G6";

            this.differentialPressureStatusLabel = new LabelControl();
            this.differentialPressureStatusLabel.AccessibleName = "differentialPressureStatusLabel";
            this.differentialPressureStatusLabel.Name = "differentialPressureStatusLabel";
            this.differentialPressureStatusLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.differentialPressureStatusLabel.Size = new System.Drawing.Size(100, 20);
            this.differentialPressureStatusLabel.Text = "Differential Pressure Status:";
            this.differentialPressureStatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.differentialPressureStatusLabel.Location = new System.Drawing.Point(10, 62);
            this.secondVariableInformationGroup.Controls.Add(this.differentialPressureStatusLabel);

            this.differentialPressureStatusEdit = new EATextEdit();
            this.differentialPressureStatusEdit.AccessibleName = "differentialPressureStatusEdit";
            this.differentialPressureStatusEdit.Name = "differentialPressureStatusEdit";
            this.differentialPressureStatusEdit.Size = new System.Drawing.Size(95, 20);
            this.differentialPressureStatusEdit.Location = new System.Drawing.Point(120, 60);
            this.differentialPressureStatusEdit.EnterMoveNextControl = true;
            this.differentialPressureStatusEdit.Properties.NullText = "";
            this.differentialPressureStatusEdit.ToolTipController = this.toolTipController;
            this.differentialPressureStatusEdit.ToolTip = "tt";
            this.secondVariableInformationGroup.Controls.Add(this.differentialPressureStatusEdit);
            this.differentialPressureStatusEdit.Properties.ReadOnly = true;
            this.differentialPressureStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            this.unitLabel = new LabelControl();
            this.unitLabel.AccessibleName = "unitLabel";
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.unitLabel.Size = new System.Drawing.Size(100, 20);
            this.unitLabel.Text = "Unit:";
            this.unitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.unitLabel.Location = new System.Drawing.Point(10, 92);
            this.secondVariableInformationGroup.Controls.Add(this.unitLabel);

            this.unitCombo = new BackComboBox();
            this.unitCombo.AccessibleName = "unitCombo";
            this.unitCombo.Name = "unitCombo";
            this.unitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitCombo.Size = new System.Drawing.Size(95, 20);
            this.unitCombo.Location = new System.Drawing.Point(120, 90);
            toolTipController.SetToolTip(this.unitCombo, "tt");
            this.secondVariableInformationGroup.Controls.Add(this.unitCombo);

            this.dampingLabel = new LabelControl();
            this.dampingLabel.AccessibleName = "dampingLabel";
            this.dampingLabel.Name = "dampingLabel";
            this.dampingLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.dampingLabel.Size = new System.Drawing.Size(100, 20);
            this.dampingLabel.Text = "Damping:";
            this.dampingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.dampingLabel.Location = new System.Drawing.Point(10, 122);
            this.secondVariableInformationGroup.Controls.Add(this.dampingLabel);

            this.dampingULabel = new LabelControl();
            this.dampingULabel.AccessibleName = "dampingULabel";
            this.dampingULabel.Name = "dampingULabel";
            this.dampingULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.dampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dampingULabel.Size = new System.Drawing.Size(42, 28);
            this.dampingULabel.Text = "Sec.";
            this.dampingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.dampingULabel.Location = new System.Drawing.Point(225, 116);
            this.secondVariableInformationGroup.Controls.Add(this.dampingULabel);

            this.dampingEdit = new EATextEdit();
            this.dampingEdit.AccessibleName = "dampingEdit";
            this.dampingEdit.Name = "dampingEdit";
            this.dampingEdit.Size = new System.Drawing.Size(95, 20);
            this.dampingEdit.Location = new System.Drawing.Point(120, 120);
            this.dampingEdit.EnterMoveNextControl = true;
            this.dampingEdit.Properties.NullText = "";
            this.dampingEdit.ToolTipController = this.toolTipController;
            this.dampingEdit.ToolTip = "tt";
            this.secondVariableInformationGroup.Controls.Add(this.dampingEdit);
            this.dampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.dampingEdit.TextChanged += new EventHandler(this.EditTextChanged);
            this.dampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.dampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatString = "G8";

            layout.Controls.Add(this.secondVariableInformationGroup, 0, 1);

            #endregion 2nd Variable Information

            #region Sensor Limits

            this.sensorLimitsGroup = new System.Windows.Forms.GroupBox();
            this.sensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.sensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.sensorLimitsGroup.Text = "Sensor Limits";
            this.sensorLimitsGroup.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.sensorLimitsGroup.TabStop = false;
            this.sensorLimitsGroup.Name = "sensorLimitsGroup";
            this.sensorLimitsGroup.Size = new System.Drawing.Size(256, 90);

            this.upperSensorLimitLabel = new LabelControl();
            this.upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.Name = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.upperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.upperSensorLimitLabel.Text = "Upper Sensor Limit:";
            this.upperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.upperSensorLimitLabel.Location = new System.Drawing.Point(10, 32);
            this.sensorLimitsGroup.Controls.Add(this.upperSensorLimitLabel);

            this.upperSensorLimitULabel = new LabelControl();
            this.upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.Name = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.upperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.upperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.upperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.upperSensorLimitULabel.Text = "UOM";
            this.upperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.upperSensorLimitULabel.Location = new System.Drawing.Point(225, 26);
            this.sensorLimitsGroup.Controls.Add(this.upperSensorLimitULabel);

            this.upperSensorLimitEdit = new EATextEdit();
            this.upperSensorLimitEdit.AccessibleName = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Name = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.upperSensorLimitEdit.Location = new System.Drawing.Point(120, 30);
            this.upperSensorLimitEdit.EnterMoveNextControl = true;
            this.upperSensorLimitEdit.Properties.NullText = "";
            this.upperSensorLimitEdit.ToolTipController = this.toolTipController;
            this.upperSensorLimitEdit.ToolTip = "tt";
            this.sensorLimitsGroup.Controls.Add(this.upperSensorLimitEdit);
            this.upperSensorLimitEdit.Properties.ReadOnly = true;
            this.upperSensorLimitEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatString = "G6";

            this.lowerSensorLimitLabel = new LabelControl();
            this.lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            this.lowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.lowerSensorLimitLabel.Location = new System.Drawing.Point(10, 62);
            this.sensorLimitsGroup.Controls.Add(this.lowerSensorLimitLabel);

            this.lowerSensorLimitULabel = new LabelControl();
            this.lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.lowerSensorLimitULabel.Text = "UOM";
            this.lowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.lowerSensorLimitULabel.Location = new System.Drawing.Point(225, 56);
            this.sensorLimitsGroup.Controls.Add(this.lowerSensorLimitULabel);

            this.lowerSensorLimitEdit = new EATextEdit();
            this.lowerSensorLimitEdit.AccessibleName = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Name = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.lowerSensorLimitEdit.Location = new System.Drawing.Point(120, 60);
            this.lowerSensorLimitEdit.EnterMoveNextControl = true;
            this.lowerSensorLimitEdit.Properties.NullText = "";
            this.lowerSensorLimitEdit.ToolTipController = this.toolTipController;
            this.lowerSensorLimitEdit.ToolTip = "tt";
            this.sensorLimitsGroup.Controls.Add(this.lowerSensorLimitEdit);
            this.lowerSensorLimitEdit.Properties.ReadOnly = true;
            this.lowerSensorLimitEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatString = "G6";

            layout.Controls.Add(this.sensorLimitsGroup, 1, 1);

            #endregion Sensor Limits
        }

        #endregion Control Initialization

        #region Event Handling

        /// <summary>
        /// Opens help for this page when the header help button is clicked. The button is wired in
        /// InitializeComponent.
        /// </summary>
        private void OnHelpBtn(object sender, EventArgs args)
        {
            // The topic key is the same text as HeaderTextRight. The owner frame's UIP manager
            // resolves it.
            this.owner.UIPManager.Help("2nd Variable");
        }

        #endregion Event Handling

        #region Data Binding

        /// <summary>
        /// Adds the bindings the page starts with: the tags, plus the differential pressure damping
        /// and limits as defaults until OnSvChanged rebinds them. Formatted bindings with
        /// OnPropertyChanged push each edit to the device property as soon as the control value
        /// changes, not on validation.
        /// </summary>
        private void InitializeBinding()
        {
            #region Device Tag

            // EditValue is bound to the property's value member. The BackColor binding on the next
            // call shows the same property's highlight colour, so a pending edit is marked on the
            // field itself.
            this.deviceTagEdit.DataBindings.Add("EditValue",
                Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true,
                DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor",
                Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true,
                DataSourceUpdateMode.OnPropertyChanged);
            // Registering the tag in the read/write list makes it count toward the page's modified
            // state and makes the base page handle it as writable.
            this.propertyListRW.Add(Device3051SMV.Instance.Tag);

            this.deviceLongTagEdit.DataBindings.Add("EditValue",
                Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true,
                DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor",
                Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true,
                DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.LongTag);

            #endregion Device Tag

            #region 2nd Variable Information

            // The unit label, value edit and status edit read from the DeviceGuiHelpers singleton
            // under the VarMap2 ids. These bindings follow the mapping without being rebuilt.
            this.differentialPressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance,
                DeviceGuiHelpers.IdVarMap2Unit);

            this.differentialPressureEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance,
                DeviceGuiHelpers.IdVarMap2Value);

            this.differentialPressureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance,
                DeviceGuiHelpers.IdVarMap2Status);

            // This damping binding and its read/write entry are defaults. OnSvChanged clears the
            // damping bindings and removes the variable's read/write entries before it binds the
            // damping of the actual mapping.
            this.dampingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressDamping,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.dampingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressDamping,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.DiffPressDamping);

            #endregion 2nd Variable Information

            #region Sensor Limits

            // Both limit unit labels share the IdVarMap2Unit source with the value's unit label,
            // so all three always show the same unit.
            this.upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance,
                DeviceGuiHelpers.IdVarMap2Unit);
            // Each limit edit ends up with exactly two bindings, EditValue at index 0 and
            // BackColor at index 1. The Count == 2 checks and DataBindings[1] reads elsewhere
            // depend on this order. These default limits are not added to the read/write list.
            this.upperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressUSL,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.upperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressUSL,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance,
                DeviceGuiHelpers.IdVarMap2Unit);
            this.lowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressLSL,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.lowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressLSL,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            #endregion Sensor Limits
        }
        #endregion Data Binding

        /// <summary>
        /// The order matters. Controls must exist before InitializeBinding binds them, and the
        /// bindings must exist before WireConditionals hooks handlers that read them by index.
        /// </summary>
        public SecondVariablePageCtrl(MainFrame owner) : base(owner)
        {
            this.InitializeComponent();
            this.InitializeBinding();
            this.ManualCtor();
        }

        /// <summary>
        /// Runs the steps that follow binding: visual tuning first, then the event wiring that can
        /// start calling back into the page.
        /// </summary>
        private void ManualCtor()
        {
            this.Finetune();
            this.WireConditionals();
        }

        /// <summary>
        /// Sets up the unit combo and the read-only backgrounds after binding, so a BackColor
        /// binding added earlier does not overwrite these colours.
        /// </summary>
        private void Finetune()
        {
            this.unitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            // Each combo item is shown by its First property and identified by its Second
            // property. SelectedValue in the unit handlers is therefore compared with Second.
            this.unitCombo.DisplayMember = "First";
            this.unitCombo.ValueMember = "Second";
            // The combo starts disabled. Only OnSensorChanged or a base helper such as
            // SetEnableAllControls turns it back on.
            this.unitCombo.Enabled = false;
            // The live value and status fields get the Control background so they look read-only,
            // in the same way the read-only limit fields are treated.
            this.differentialPressureEdit.BackColor = System.Drawing.SystemColors.Control;
            this.differentialPressureStatusEdit.BackColor = System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Reacts to the device's connection status. Every other device-level property name is
        /// ignored here.
        /// </summary>
        private void DevicePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Device3051SMV.IdDeviceStatus)
            {
                // Enables or disables the page's controls to match IsOnline, with the same call
                // the page makes when it is shown.
                this.SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);
            }
        }

        /// <summary>
        /// Subscribes the page to visibility, device, unit, value and combo events. The handlers
        /// are lambdas on the device singleton and are never removed in the code shown, so they
        /// stay for the life of the device object.
        /// </summary>
        private void WireConditionals()
        {
            #region General

            // VisibleChanged fires on both hide and show. All the refresh work below runs only on
            // show.
            this.VisibleChanged += (sender, args) =>
            {
                if (this.Visible)
                {
                    // Applies the online state first, so the binding re-reads below land on
                    // controls that are already enabled or disabled correctly.
                    this.SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);

                    // The unit combo has a binding only after OnSvChanged has mapped a known
                    // variable. Before that, or after the default case, there is nothing to
                    // refresh.
                    if (this.unitCombo.DataBindings.Count == 1)
                    {
                        this.unitCombo.DataBindings[0].ReadValue();
                    }

                    // The unit list is reloaded every time the page is shown, so it follows the
                    // variable mapped while the page was hidden.
                    this.LoadUnits(this.unitCombo, Device3051SMV.Instance.VarMap2.Value);

                    // The value binding is re-read on show because value change notifications are
                    // ignored until the control has been created.
                    if (this.differentialPressureEdit.DataBindings.Count > 0)
                    {
                        this.differentialPressureEdit.DataBindings[0].ReadValue();
                    }

                    // Read-only limit fields get the Control back colour. This overrides any
                    // colour the binding set while the page was hidden.
                    if (this.upperSensorLimitEdit.Properties.ReadOnly)
                    {
                        this.upperSensorLimitEdit.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
            };

            // Device-level changes, such as the connection status, are routed to
            // DevicePropertyChanged.
            Device3051SMV.Instance.PropertyChanged += this.DevicePropertyChanged;

            // Keeps the combo in step when the flow rate unit changes, but only while flow rate is
            // the mapped variable. For example, a unit code of 5 with flow rate mapped selects the
            // item whose Second is 5.
            Device3051SMV.Instance.FlowRateUnitCode.PropertyChanged += (sender, args) =>
            {
                // Only the IdChanged notification is handled. Other property notifications on the
                // unit are ignored.
                if (args.PropertyName == DeviceProperty<int>.IdChanged)
                {
                    if (Device3051SMV.Instance.VarMap2.Value.HasValue)
                    {
                        if (Device3051SMV.Instance.VarMap2.Value.Value == DeviceVariableCode.FlowRate)
                        {
                            if (Device3051SMV.Instance.FlowRateUnitCode.Value == 0)
                            {
                                // A unit code of 0 is treated as "no unit" and clears the
                                // selection instead of looking it up in the list.
                                this.unitCombo.SelectedIndex = -1;
                            }
                            else
                            {
                                // SelectedValue is matched against the items' Second members.
                                this.unitCombo.SelectedValue = Device3051SMV.Instance.FlowRateUnitCode.Value;
                            }

                            // This handler does not call ChangeFormat, unlike the other unit
                            // handlers. UpdateSensorLimitsFormat gives flow rate its own
                            // G6Formatter.
                            this.UpdateModified();
                        }
                    }
                }
            };

            // Same pattern for energy rate, except that its unit is nullable and a null value
            // clears the selection. It is filtered to IdChanged like the flow rate handler.
            Device3051SMV.Instance.EnergyRateUnitCode.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged)
                {
                    if (Device3051SMV.Instance.VarMap2.Value.HasValue)
                    {
                        if (Device3051SMV.Instance.VarMap2.Value.Value == DeviceVariableCode.EnergyRate)
                        {
                            if (!Device3051SMV.Instance.EnergyRateUnitCode.Value.HasValue)
                            {
                                this.unitCombo.SelectedIndex = -1;
                            }
                            else
                            {
                                this.unitCombo.SelectedValue = Device3051SMV.Instance.EnergyRateUnitCode.Value;
                            }

                            // The formats are refreshed before the modified state, so the value
                            // and limits are shown in the new unit's format.
                            this.ChangeFormat();
                            this.UpdateModified();
                        }
                    }
                }
            };

            // Besides syncing the combo and formats, this handler also decides whether the process
            // temperature limits can be used, because those are the only editable limits.
            Device3051SMV.Instance.ProcessTempUnitCode.PropertyChanged += (sender, args) =>
            {
                // This handler and the pressure and module-temperature handlers react to every
                // property notification, not only IdChanged. The combo and formats are therefore
                // re-applied on any change to the unit property.
                if (Device3051SMV.Instance.VarMap2.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap2.Value.Value == DeviceVariableCode.ProcessTemp)
                    {
                        if (!Device3051SMV.Instance.ProcessTempUnitCode.Value.HasValue)
                        {
                            // A null unit clears the selection rather than leaving the previous
                            // unit shown.
                            this.unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            this.unitCombo.SelectedValue = Device3051SMV.Instance.ProcessTempUnitCode.Value;
                        }

                        this.ChangeFormat();
                        this.UpdateModified();

                        // The limits stay usable offline, or online when neither the temperature
                        // unit nor the mapping has a pending change. Editing limits in a unit the
                        // device has not yet accepted would be ambiguous.
                        bool online =
                            !Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.ProcessTempUnitCode.Changed &&
                                                                 !Device3051SMV.Instance.VarMap2.Changed);

                        // Example: online with a pending temperature unit change, so IsOnline is
                        // true and ProcessTempUnitCode.Changed is true. That gives false, and both
                        // limits are disabled and greyed. Offline, the result is always true.
                        this.upperSensorLimitEdit.Enabled = online;
                        this.lowerSensorLimitEdit.Enabled = online;

                        // The foreground is set in both branches. Without that, the GrayText
                        // colour would stay after the pending change is written.
                        if (online)
                        {
                            // The limit bindings exist only after OnSvChanged has run. Index 1 is
                            // the BackColor binding, re-read so the highlight comes back after the
                            // greyed-out state.
                            if (this.upperSensorLimitEdit.DataBindings.Count == 2)
                            {
                                this.upperSensorLimitEdit.DataBindings[1].ReadValue();
                                this.lowerSensorLimitEdit.DataBindings[1].ReadValue();
                            }

                            this.upperSensorLimitEdit.ForeColor = System.Drawing.SystemColors.ControlText;
                            this.lowerSensorLimitEdit.ForeColor = System.Drawing.SystemColors.ControlText;
                        }
                        else
                        {
                            // Pending unit or mapping change online: the limits are greyed out
                            // until it is written.
                            this.upperSensorLimitEdit.BackColor = System.Drawing.SystemColors.ControlLightLight;
                            // The BackColor set here stays until the BackColor binding is re-read
                            // in the online branch.
                            this.lowerSensorLimitEdit.BackColor = System.Drawing.SystemColors.ControlLightLight;
                            this.upperSensorLimitEdit.ForeColor = System.Drawing.SystemColors.GrayText;
                            this.lowerSensorLimitEdit.ForeColor = System.Drawing.SystemColors.GrayText;
                        }
                    }
                }
            };

            // The differential pressure, static pressure and module temperature handlers follow
            // the same pattern. Each acts only while its own variable is mapped, syncs the combo,
            // then refreshes formats and the modified state.
            Device3051SMV.Instance.DiffPressUnitCode.PropertyChanged += (sender, args) =>
            {
                if (Device3051SMV.Instance.VarMap2.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap2.Value.Value == DeviceVariableCode.DifferentialPressure)
                    {
                        if (!Device3051SMV.Instance.DiffPressUnitCode.Value.HasValue)
                        {
                            this.unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            this.unitCombo.SelectedValue = Device3051SMV.Instance.DiffPressUnitCode.Value;
                        }

                        this.ChangeFormat();
                        this.UpdateModified();
                    }
                }
            };

            // Absolute static pressure uses its own unit property, but OnSvChanged binds the same
            // shared StaticPressDamping for it as for gage pressure.
            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.PropertyChanged += (sender, args) =>
            {
                if (Device3051SMV.Instance.VarMap2.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap2.Value.Value == DeviceVariableCode.StaticPressAbsolute)
                    {
                        if (!Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value.HasValue)
                        {
                            this.unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            this.unitCombo.SelectedValue = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value;
                        }

                        this.ChangeFormat();
                        this.UpdateModified();
                    }
                }
            };

            Device3051SMV.Instance.StaticPressGageUnitCode.PropertyChanged += (sender, args) =>
            {
                if (Device3051SMV.Instance.VarMap2.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap2.Value.Value == DeviceVariableCode.StaticPressGage)
                    {
                        if (!Device3051SMV.Instance.StaticPressGageUnitCode.Value.HasValue)
                        {
                            this.unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            this.unitCombo.SelectedValue = Device3051SMV.Instance.StaticPressGageUnitCode.Value;
                        }

                        this.ChangeFormat();
                        this.UpdateModified();
                    }
                }
            };

            // Module temperature has no damping, so a unit change here only touches the combo,
            // formats and modified state.
            Device3051SMV.Instance.ModuleTempUnitCode.PropertyChanged += (sender, args) =>
            {
                if (Device3051SMV.Instance.VarMap2.Value.HasValue)
                {
                    if (Device3051SMV.Instance.VarMap2.Value.Value == DeviceVariableCode.ModuleTemp)
                    {
                        if (!Device3051SMV.Instance.ModuleTempUnitCode.Value.HasValue)
                        {
                            this.unitCombo.SelectedIndex = -1;
                        }
                        else
                        {
                            this.unitCombo.SelectedValue = Device3051SMV.Instance.ModuleTempUnitCode.Value;
                        }

                        this.ChangeFormat();
                        this.UpdateModified();
                    }
                }
            };

            // Totalizer is matched by VarMap2 like the other handlers, and only the combo
            // selection is updated.
            Device3051SMV.Instance.TotalizerUnitCode.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged)
                {
                    if (Device3051SMV.Instance.VarMap2.Value.HasValue)
                    {
                        if (Device3051SMV.Instance.VarMap2.Value.Value == DeviceVariableCode.Totalizer)
                        {
                            // The totalizer unit uses 0 as "no unit", like the flow rate handler.
                            // It does not refresh formats or the modified state.
                            if (Device3051SMV.Instance.TotalizerUnitCode.Value == 0)
                            {
                                this.unitCombo.SelectedIndex = -1;
                            }
                            else
                            {
                                this.unitCombo.SelectedValue = Device3051SMV.Instance.TotalizerUnitCode.Value;
                            }
                        }
                    }
                }
            };
            #endregion General

            #region Device Variable

            // OnSvChanged does all the per-variable rebinding, so it must run before any value or
            // unit handler relies on the bindings.
            Device3051SMV.Instance.VarMap2.PropertyChanged += this.OnSvChanged;
            // Each value notification is forwarded only when that variable is the one currently
            // mapped to the second slot.
            Device3051SMV.Instance.FlowRateValue.PropertyChanged +=
                (sender, args) => this.UpdateDeviceVariable(DeviceVariableCode.FlowRate);
            // Every value notification is forwarded, whatever property name it carries.
            // UpdateDeviceVariable filters by the current mapping.
            Device3051SMV.Instance.EnergyRateValue.PropertyChanged +=
                (sender, args) => this.UpdateDeviceVariable(DeviceVariableCode.EnergyRate);
            Device3051SMV.Instance.TotalizerValue.PropertyChanged +=
                (sender, args) => this.UpdateDeviceVariable(DeviceVariableCode.Totalizer);
            Device3051SMV.Instance.DiffPressValue.PropertyChanged +=
                (sender, args) => this.UpdateDeviceVariable(DeviceVariableCode.DifferentialPressure);
            Device3051SMV.Instance.StaticPressAbsoluteValue.PropertyChanged +=
                (sender, args) => this.UpdateDeviceVariable(DeviceVariableCode.StaticPressAbsolute);
            Device3051SMV.Instance.StaticPressGageValue.PropertyChanged +=
                (sender, args) => this.UpdateDeviceVariable(DeviceVariableCode.StaticPressGage);
            Device3051SMV.Instance.ProcessTempValue.PropertyChanged +=
                (sender, args) => this.UpdateDeviceVariable(DeviceVariableCode.ProcessTemp);
            Device3051SMV.Instance.ModuleTempValue.PropertyChanged +=
                (sender, args) => this.UpdateDeviceVariable(DeviceVariableCode.ModuleTemp);
            // Subscribing to the combo only on Load keeps the selection changes made while binding
            // during construction from being written back as user edits.
            this.Load += (sender, args) =>
            {
                // This subscribes on each Load event, and each selection change afterwards writes
                // the unit back through UpdateUnits.
                this.unitCombo.SelectedIndexChanged += (comboSender, comboArgs) => this.UpdateUnits();
            };

            // The process temperature limits are the only writable limits, so only their pending
            // edits affect the unit combo.
            Device3051SMV.Instance.ProcessTempUSL.PropertyChanged += this.OnSensorChanged;
            // These limit notifications also reach OnPropertyChanged once SetupHandlers has run.
            Device3051SMV.Instance.ProcessTempLSL.PropertyChanged += this.OnSensorChanged;

            #endregion Device Variable
        }

        /// <summary>
        /// Rebinds the page to the variable now in VarMap2. Module temperature and totalizer have
        /// no damping, so the damping controls are hidden for them.
        /// </summary>
        private void OnSvChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // 2nd Variables
            this.dampingLabel.Visible =
                (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.ModuleTemp ||
                 Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.Totalizer) == false;

            // A null mapping leaves the damping controls visible. Both comparisons are false, and
            // false == false is true. Only module temperature and totalizer hide them.
            this.dampingEdit.Visible = (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.ModuleTemp ||
                                        Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.Totalizer) ==
                                       false;

            this.dampingULabel.Visible = (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.ModuleTemp ||
                                          Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.Totalizer) ==
                                         false;

            // 2nd Variable Sensor Limits
            this.upperSensorLimitEdit.Properties.ReadOnly =
                (Device3051SMV.Instance.VarMap2.Value != DeviceVariableCode.ProcessTemp);

            // Only process temperature limits can be edited; every other mapping shows its limits
            // read-only.
            this.lowerSensorLimitEdit.Properties.ReadOnly =
                (Device3051SMV.Instance.VarMap2.Value != DeviceVariableCode.ProcessTemp);

            // For flow and energy rate the upper limit keeps whatever Enabled state it already
            // has. Every other mapping re-enables it here.
            if (Device3051SMV.Instance.VarMap2.Value != DeviceVariableCode.FlowRate &&
                Device3051SMV.Instance.VarMap2.Value != DeviceVariableCode.EnergyRate)
            {
                // The lower limit's Enabled state is not touched here. It changes only in the
                // process temperature unit handler.
                this.upperSensorLimitEdit.Enabled = true;
            }

            // Formats are updated even when the mapping is null or a pending change blocks
            // rebinding, so the display format follows VarMap2 right away.
            this.UpdateSensorLimitsFormat();

            // With no mapping value, only the visibility, read-only and format steps above apply,
            // and the existing bindings stay as they are.
            if (Device3051SMV.Instance.VarMap2.Value.HasValue)
            {
                // Online, a mapping change not yet written to the device keeps the previous
                // bindings. The page then keeps showing the variable the device actually reports
                // until the write completes.
                if (!Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.VarMap2.Changed)
                {
                    // The variable and status labels take their names from DeviceGuiHelpers and a
                    // trailing colon. For example, a name "Process Temperature" becomes "Process
                    // Temperature:".
                    this.differentialPressureLabel.Text =
                        DeviceGuiHelpers.GetVariableName(Device3051SMV.Instance.VarMap2.Value.Value) + ":";
                    this.differentialPressureStatusLabel.Text =
                        DeviceGuiHelpers.GetVariableStatusName(Device3051SMV.Instance.VarMap2.Value.Value) + ":";

                    // Old bindings and read/write entries are dropped first. Adding bindings to a
                    // property the controls are already bound to would throw, and stale properties
                    // would still count toward the modified state.
                    this.RemoveDeviceVariableFromPropertyListRw();

                    // Clearing the damping and limit bindings here means that in the default case
                    // these controls stay unbound, because that case returns before anything is
                    // rebound.
                    this.dampingEdit.DataBindings.Clear();
                    this.lowerSensorLimitEdit.DataBindings.Clear();
                    this.upperSensorLimitEdit.DataBindings.Clear();

                    // Each known variable binds its unit property and unit list to the combo, its
                    // damping to the damping edit (where it has one), and its own upper and lower
                    // limits to the two limit edits, in that order.
                    switch (Device3051SMV.Instance.VarMap2.Value.Value)
                    {
                        case DeviceVariableCode.StaticPressAbsolute:
                            this.AddUnitsDeviceProperty(Device3051SMV.Instance.StaticPressAbsoluteUnitCode,
                                DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits);
                            // Both static pressure mappings bind the same StaticPressDamping
                            // property.
                            this.AddDampingDeviceProperty(Device3051SMV.Instance.StaticPressDamping);
                            this.AddSensorLimitsDeviceProrerties(this.upperSensorLimitEdit, this.lowerSensorLimitEdit,
                                Device3051SMV.Instance.StaticPressAbsoluteUSL,
                                Device3051SMV.Instance.StaticPressAbsoluteLSL);
                            break;

                        case DeviceVariableCode.DifferentialPressure:
                            this.AddUnitsDeviceProperty(Device3051SMV.Instance.DiffPressUnitCode,
                                DeviceGuiHelpers.Instance.DiffPressUnits);
                            this.AddDampingDeviceProperty(Device3051SMV.Instance.DiffPressDamping);
                            this.AddSensorLimitsDeviceProrerties(this.upperSensorLimitEdit, this.lowerSensorLimitEdit,
                                Device3051SMV.Instance.DiffPressUSL, Device3051SMV.Instance.DiffPressLSL);
                            break;

                        case DeviceVariableCode.EnergyRate:
                            this.AddUnitsDeviceProperty(Device3051SMV.Instance.EnergyRateUnitCode,
                                DeviceGuiHelpers.Instance.EnergyRateUnits);
                            this.AddDampingDeviceProperty(Device3051SMV.Instance.EnergyRateDamping);
                            this.AddSensorLimitsDeviceProrerties(this.upperSensorLimitEdit, this.lowerSensorLimitEdit,
                                Device3051SMV.Instance.EnergyRateUSL, Device3051SMV.Instance.EnergyRateLSL);
                            break;

                        case DeviceVariableCode.FlowRate:
                            this.AddUnitsDeviceProperty(Device3051SMV.Instance.FlowRateUnitCode,
                                DeviceGuiHelpers.Instance.FlowRateUnits);
                            this.AddDampingDeviceProperty(Device3051SMV.Instance.FlowRateDamping);
                            this.AddSensorLimitsDeviceProrerties(this.upperSensorLimitEdit, this.lowerSensorLimitEdit,
                                Device3051SMV.Instance.FlowRateUSL, Device3051SMV.Instance.FlowRateLSL);
                            break;

                        case DeviceVariableCode.StaticPressGage:
                            this.AddUnitsDeviceProperty(Device3051SMV.Instance.StaticPressGageUnitCode,
                                DeviceGuiHelpers.Instance.StaticPressGageUnits);
                            this.AddDampingDeviceProperty(Device3051SMV.Instance.StaticPressDamping);
                            this.AddSensorLimitsDeviceProrerties(this.upperSensorLimitEdit, this.lowerSensorLimitEdit,
                                Device3051SMV.Instance.StaticPressGageUSL,
                                Device3051SMV.Instance.StaticPressGageLSL);
                            break;

                        case DeviceVariableCode.ProcessTemp:
                            this.AddUnitsDeviceProperty(Device3051SMV.Instance.ProcessTempUnitCode,
                                DeviceGuiHelpers.Instance.ProcessTempUnits);
                            this.AddDampingDeviceProperty(Device3051SMV.Instance.ProcessTempDamping);
                            this.AddSensorLimitsDeviceProrerties(this.upperSensorLimitEdit, this.lowerSensorLimitEdit,
                                Device3051SMV.Instance.ProcessTempUSL, Device3051SMV.Instance.ProcessTempLSL);
                            // The process temperature limits become writable only under this
                            // mapping, so they are added to the read/write list here.
                            this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempUSL);
                            // These entries are added after the helper calls, so OnSvChanged
                            // removes them through RemoveDeviceVariableFromPropertyListRw on the
                            // next mapping change.
                            this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempLSL);
                            break;

                        // Module temperature and totalizer bind no damping. Their damping controls
                        // are hidden above.
                        case DeviceVariableCode.ModuleTemp:
                            // No AddDampingDeviceProperty call, so the damping edit stays without
                            // bindings after the Clear above.
                            this.AddUnitsDeviceProperty(Device3051SMV.Instance.ModuleTempUnitCode,
                                DeviceGuiHelpers.Instance.ModuleTempUnits);
                            this.AddSensorLimitsDeviceProrerties(this.upperSensorLimitEdit, this.lowerSensorLimitEdit,
                                Device3051SMV.Instance.ModuleTempUSL, Device3051SMV.Instance.ModuleTempLSL);
                            break;

                        case DeviceVariableCode.Totalizer:
                            this.AddUnitsDeviceProperty(Device3051SMV.Instance.TotalizerUnitCode,
                                DeviceGuiHelpers.Instance.TotalizerUnits);
                            this.AddSensorLimitsDeviceProrerties(this.upperSensorLimitEdit, this.lowerSensorLimitEdit,
                                Device3051SMV.Instance.TotalizerUSL, Device3051SMV.Instance.TotalizerLSL);
                            break;

                        // An unrecognised variable clears the combo and returns before the
                        // ReadValue calls below, because no unit binding was added.
                        default:
                            // Clearing the data source empties the combo list, so no unit from the
                            // previous variable stays selectable.
                            this.unitCombo.DataSource = null;
                            // Returning here also skips the status re-read and the upper-limit
                            // colour below.
                            return;
                    }

                    // After a recognised mapping the combo is known to have a unit binding at
                    // index 0, and the status edit keeps its binding from InitializeBinding.
                    this.unitCombo.DataBindings[0].ReadValue();
                    // The status is re-read so it shows the newly mapped variable at once, without
                    // waiting for the next status notification.
                    this.differentialPressureStatusEdit.DataBindings[0].ReadValue();
                    if (this.upperSensorLimitEdit.Properties.ReadOnly)
                    {
                        // Only the upper limit's background is reset here. It is set after
                        // binding, so it overrides the colour the new BackColor binding just
                        // applied.
                        this.upperSensorLimitEdit.BackColor = System.Drawing.SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// Flow rate values always use G6Formatter. Other variables get their format from
        /// ChangeEditboxFormat for the mapped variable.
        /// </summary>
        private void UpdateSensorLimitsFormat()
        {
            // The null-conditional read means a null VarMap2 does not match flow rate and takes
            // the ChangeFormat branch.
            var varMap = Device3051SMV.Instance.VarMap2;
            if (varMap?.Value == DeviceVariableCode.FlowRate)
            {
                // Each edit gets its own formatter instance. The damping edit keeps the F2 display
                // and G8 edit formats from InitializeComponent.
                this.differentialPressureEdit.Properties.DisplayFormat.Format = new G6Formatter();
                this.upperSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
                this.lowerSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
            }
            else
            {
                // Non-flow variables get their formats from the base ChangeEditboxFormat through
                // ChangeFormat.
                this.ChangeFormat();
            }
        }

        /// <summary>
        /// Gate for all eight value subscriptions. Example: with ProcessTemp mapped, a
        /// DiffPressValue notification passes DifferentialPressure, which does not match, so
        /// nothing happens.
        /// </summary>
        private void UpdateDeviceVariable(DeviceVariableCode variable)
        {
            // Created guards against reading the binding before the control handle exists.
            // Notifications for other variables are ignored.
            if (Device3051SMV.Instance.VarMap2.Value == variable && this.Created)
            {
                // The argument 2 names the second slot.
                this.OnValueChanged(2);
            }
        }

        /// <summary>
        /// The varMap argument is not used. It always refreshes the value binding at index 0.
        /// </summary>
        private void OnValueChanged(int varMap)
        {
            // Index 0 is the IdVarMap2Value binding from InitializeBinding. Re-reading it pulls
            // the current value from DeviceGuiHelpers into the read-only edit.
            this.differentialPressureEdit.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Online, a pending process-temperature limit edit locks the unit combo. This stops the
        /// unit changing under limits that have not been written yet.
        /// </summary>
        private void OnSensorChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // For any other mapping the combo's Enabled state is left unchanged.
            if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.ProcessTemp)
            {
                // Offline the combo is always enabled here, whatever edits are pending.
                this.unitCombo.Enabled = (!Device3051SMV.Instance.IsOnline ||
                                          (!Device3051SMV.Instance.ProcessTempLSL.Changed &&
                                           !Device3051SMV.Instance.ProcessTempUSL.Changed));
            }
        }

        /// <summary>
        /// Applies the base page's per-variable format to the value and both limit edits. The
        /// damping edit is not included.
        /// </summary>
        private void ChangeFormat()
        {
            // All three edits receive the same mapped variable, so the value and its limits always
            // share a format.
            this.ChangeEditboxFormat(this.differentialPressureEdit, Device3051SMV.Instance.VarMap2.Value);
            this.ChangeEditboxFormat(this.upperSensorLimitEdit, Device3051SMV.Instance.VarMap2.Value);
            this.ChangeEditboxFormat(this.lowerSensorLimitEdit, Device3051SMV.Instance.VarMap2.Value);
        }

        /// <summary>
        /// Binds the given unit property and unit list to this page's combo through the base
        /// helper.
        /// </summary>
        private void AddUnitsDeviceProperty(IDeviceProperty property, object units)
        {
            this.AddUnitsDeviceProperty(property, units, this.unitCombo);
        }

        /// <summary>
        /// Binds the given damping property to this page's damping edit through the base helper.
        /// </summary>
        private void AddDampingDeviceProperty(IDeviceProperty property)
        {
            this.AddDampingDeviceProperty(this.dampingEdit, property);
        }

        /// <summary>
        /// Writes the combo's selection back through the base helper for the current mapping. It is
        /// reached only through the selection handler added on Load.
        /// </summary>
        private void UpdateUnits()
        {
            this.UpdateUnits(this.unitCombo, Device3051SMV.Instance.VarMap2.Value);
        }

        /// <summary>
        /// Adds pending process temperature limit edits to the base modified check. Those limits
        /// are only in the read/write list while process temperature is mapped.
        /// </summary>
        protected override bool GetModified()
        {
            // The base check runs first, and a true result from it short-circuits the limit
            // checks.
            if (base.GetModified())
            {
                return true;
            }

            // Offline, limit edits alone do not mark the page modified.
            if (Device3051SMV.Instance.IsOnline)
            {
                // Example: online, with ProcessTemp mapped and only ProcessTempUSL changed, this
                // returns true even when the base check found nothing.
                if (Device3051SMV.Instance.VarMap2.Value == DeviceVariableCode.ProcessTemp)
                {
                    if (Device3051SMV.Instance.ProcessTempUSL.Changed || Device3051SMV.Instance.ProcessTempLSL.Changed)
                    {
                        return true;
                    }
                }
            }

            // Reached when the base found nothing and no process temperature limit is pending
            // online.
            return false;
        }

        #region Implement IPage

        /// <summary>
        /// Runs the base setup first, then adds this page's extras. Each call adds another event
        /// subscription for both limits.
        /// </summary>
        public override void SetupHandlers()
        {
            // Base setup goes first, presumably so the page's own list entries and subscriptions
            // are added after the base has set up its handlers.
            base.SetupHandlers();

            // The differential pressure unit is always tracked for read/write, whatever variable
            // is mapped.
            this.propertyListRW.Add(Device3051SMV.Instance.DiffPressUnitCode);
            // The limits are tied to the base OnPropertyChanged handler, in addition to
            // OnSensorChanged from WireConditionals.
            Device3051SMV.Instance.ProcessTempUSL.PropertyChanged += this.OnPropertyChanged;
            Device3051SMV.Instance.ProcessTempLSL.PropertyChanged += this.OnPropertyChanged;
        }

        /// <summary>
        /// The bound unit property is set back to its previous value. Only
        /// DeviceProperty&lt;object&gt; and DeviceProperty&lt;int&gt; sources are handled; other
        /// unit types are left as they are.
        /// </summary>
        public override void OnReset()
        {
            // The base reset runs first, then the unit selected in the combo is rolled back.
            base.OnReset();
            // Without a unit binding, for example before any known mapping or after the default
            // case, there is nothing to roll back.
            if (this.unitCombo.DataBindings.Count > 0)
            {
                // The pattern match both tests the binding source's type and gives a typed
                // reference to it for the Set call.
                if (this.unitCombo.DataBindings[0].DataSource is DeviceProperty<object> result)
                {
                    // Setting OldValue through Set raises the property's own change notification,
                    // so the unit handlers above can resync the combo.
                    result.Set(result.OldValue);
                }
                else if (this.unitCombo.DataBindings[0].DataSource is DeviceProperty<int> iresult)
                {
                    iresult.Set(iresult.OldValue);
                }
            }
        }
        #endregion Implement IPage

    }
}
