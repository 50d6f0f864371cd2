/*
 * Builds a device page that shows and edits the primary variable of the shared
 * Device3051SMV.Instance: tags, current value and status, unit, damping, range points, analog
 * output, sensor limits and an out-of-limits indicator. The constructor creates the controls,
 * binds them to device properties or to DeviceGuiHelpers.Instance and registers writable
 * properties in propertyListRW, then subscribes to device events. When VarMapPrimary (the variable
 * mapped as primary) changes, OnPvChanged rebinds the unit combo and damping box to that
 * variable's own properties. The unit, value and limit handlers act only when their variable is
 * the current primary. ApplyProperties writes range points and sensor limits as grouped device
 * calls under DeviceCommLock, with retry and offline dialogs, and sends the remaining modified
 * properties through ApplyPropertyList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.Communication;
using DevExpress.Utils;

using Velledex.EA.WinUIControls;
using Velledex.Common.SvcLogic;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// <c>PrimaryVariablePageCtrl</c> class is responsible for implementing the EDD Primary variable.
    /// </summary>
    internal class PrimaryVariablePageCtrl : BasePageCtrl
    {
        /// <summary>The components</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>The device tag group</summary>
        private GroupBox deviceTagGroup;
        /// <summary>The device tag label</summary>
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        /// <summary>The device tag edit box</summary>
        private EATextEdit deviceTagEdit;
        /// <summary>The device long tag label</summary>
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        /// <summary>The device long tag edit box</summary>
        private EATextEdit deviceLongTagEdit;
        /// <summary>The primary variable information group</summary>
        private GroupBox primaryVariableInformationGroup;
        /// <summary>The flow rate label</summary>
        private DevExpress.XtraEditors.LabelControl flowRateLabel;
        /// <summary>The flow rate unit label</summary>
        private DevExpress.XtraEditors.LabelControl flowRateULabel;
        /// <summary>The flow rate edit box</summary>
        private EATextEdit flowRateEdit;
        /// <summary>The flow status label</summary>
        private DevExpress.XtraEditors.LabelControl flowStatusLabel;
        /// <summary>The flow status edit box</summary>
        private EATextEdit flowStatusEdit;
        /// <summary>The unit label</summary>
        private DevExpress.XtraEditors.LabelControl unitLabel;
        /// <summary>The unit combo box</summary>
        private BackComboBox unitCombo;
        /// <summary>The damping label</summary>
        private DevExpress.XtraEditors.LabelControl dampingLabel;
        /// <summary>The damping unit label</summary>
        private DevExpress.XtraEditors.LabelControl dampingULabel;
        /// <summary>The damping edit box</summary>
        private EATextEdit dampingEdit;
        /// <summary>The range points group</summary>
        private GroupBox rangePointsGroup;
        /// <summary>The upper range value label</summary>
        private DevExpress.XtraEditors.LabelControl upperRangeValueLabel;
        /// <summary>The upper range value unit label</summary>
        private DevExpress.XtraEditors.LabelControl upperRangeValueULabel;
        /// <summary>The upper range value edit box</summary>
        private EATextEdit upperRangeValueEdit;
        /// <summary>The lower range value label</summary>
        private DevExpress.XtraEditors.LabelControl lowerRangeValueLabel;
        /// <summary>The lower range value unit label</summary>
        private DevExpress.XtraEditors.LabelControl lowerRangeValueULabel;
        /// <summary>The lower range value edit box</summary>
        private EATextEdit lowerRangeValueEdit;
        /// <summary>The analog output information group</summary>
        private GroupBox analogOutputInformationGroup;
        /// <summary>The analog output label</summary>
        private DevExpress.XtraEditors.LabelControl analogOutputLabel;
        /// <summary>The analog output unit label</summary>
        private DevExpress.XtraEditors.LabelControl analogOutputULabel;
        /// <summary>The analog output edit box</summary>
        private EATextEdit analogOutputEdit;
        /// <summary>The percent range label</summary>
        private DevExpress.XtraEditors.LabelControl percentRangeLabel;
        /// <summary>The percent range unit label</summary>
        private DevExpress.XtraEditors.LabelControl percentRangeULabel;
        /// <summary>The percent range edit box</summary>
        private EATextEdit percentRangeEdit;
        /// <summary>The sensor limits group</summary>
        private GroupBox sensorLimitsGroup;
        /// <summary>The upper sensor limit label</summary>
        private DevExpress.XtraEditors.LabelControl upperSensorLimitLabel;
        /// <summary>The upper sensor limit unit label</summary>
        private DevExpress.XtraEditors.LabelControl upperSensorLimitULabel;
        /// <summary>The upper sensor limit edit box</summary>
        private EATextEdit upperSensorLimitEdit;
        /// <summary>The lower sensor limit label</summary>
        private DevExpress.XtraEditors.LabelControl lowerSensorLimitLabel;
        /// <summary>The lower sensor limit unit label</summary>
        private DevExpress.XtraEditors.LabelControl lowerSensorLimitULabel;
        /// <summary>The lower sensor limit edit box</summary>
        private EATextEdit lowerSensorLimitEdit;
        /// <summary>The diagnostics group</summary>
        private GroupBox diagnosticsGroup;
        /// <summary>The out of limits image</summary>
        private DevExpress.XtraEditors.PictureEdit primaryVariableLimitImg;
        /// <summary>The out of limits label</summary>
        private DevExpress.XtraEditors.LabelControl primaryVariableLimitLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is created in InitializeComponent, so it is disposed only
            // on the explicit dispose path (disposing true) and only if construction got that far.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base page releases its own resources whether or not disposing is true, so this
            // call must stay outside the if.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            base.Appearance.BackColor = System.Drawing.Color.Transparent;
            base.Appearance.Options.UseBackColor = true;
            base.AutoScaleMode = AutoScaleMode.Font;
            this.HeaderTextLeft = "Process Variables";
            this.HeaderTextRight = "Primary Variable";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "PrimaryVariablePageCtrl";
            this.HeaderIcon = Properties.Resources.lcd48;
            this.helpBtn.Click += new System.EventHandler(this.OnHelpBtn);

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

            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));

            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";

            this.Controls.Add(layout);

            //DEVICE TAG GROUPBOX

            this.deviceTagGroup = new System.Windows.Forms.GroupBox();
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle(8.25, CultureInfo.CurrentCulture), System.Drawing.FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left) | AnchorStyles.Right));
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);

            //DEVICE TAG LABEL

            this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.deviceTagLabel.Location = new System.Drawing.Point(10, 32);

            this.deviceTagGroup.Controls.Add(this.deviceTagLabel);

            //DEVICE TAG EDITBOX

            this.deviceTagEdit = new Velledex.EA.WinUIControls.EATextEdit();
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
            this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;

            this.deviceTagEdit.Validating += new CancelEventHandler(this.PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            //DEVICE LONG TAG LABEL

            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.deviceLongTagLabel.Location = new System.Drawing.Point(10, 62);

            this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);

            //DEVICE TAG EDITBOX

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

            this.deviceLongTagEdit.Validating += new CancelEventHandler(this.IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            // add group box to layout
            layout.Controls.Add(this.deviceTagGroup, 0, 0);

            //PRIMARY VARIABLE INFORMATION GROUPBOX

            this.primaryVariableInformationGroup = new System.Windows.Forms.GroupBox();
            this.primaryVariableInformationGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.primaryVariableInformationGroup.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle(8.25, CultureInfo.CurrentCulture), System.Drawing.FontStyle.Bold);
            this.primaryVariableInformationGroup.Text = "Primary Variable Information";
            this.primaryVariableInformationGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left) | AnchorStyles.Right));
            this.primaryVariableInformationGroup.TabStop = false;
            this.primaryVariableInformationGroup.Name = "primaryVariableInformationGroup";
            this.primaryVariableInformationGroup.Size = new System.Drawing.Size(256, 150);

            //FLOW RATE LABEL

            this.flowRateLabel = new DevExpress.XtraEditors.LabelControl();
            this.flowRateLabel.AccessibleName = "flowRateLabel";
            this.flowRateLabel.Name = "flowRateLabel";
            this.flowRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.flowRateLabel.Size = new System.Drawing.Size(100, 20);
            this.flowRateLabel.Text = "Flow Rate:";
            this.flowRateLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.flowRateLabel.Location = new System.Drawing.Point(10, 32);

            this.primaryVariableInformationGroup.Controls.Add(this.flowRateLabel);

            //FLOW RATE UNIT LABEL

            this.flowRateULabel = new DevExpress.XtraEditors.LabelControl();
            this.flowRateULabel.AccessibleName = "flowRateULabel";
            this.flowRateULabel.Name = "flowRateULabel";
            this.flowRateULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.flowRateULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.flowRateULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.flowRateULabel.Size = new System.Drawing.Size(42, 28);
            this.flowRateULabel.Text = "UOM";
            this.flowRateULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.flowRateULabel.Location = new System.Drawing.Point(225, 26);

            this.primaryVariableInformationGroup.Controls.Add(this.flowRateULabel);

            //FLOW RATE EDITBOX

            this.flowRateEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.flowRateEdit.AccessibleName = "flowRateEdit";
            this.flowRateEdit.Name = "flowRateEdit";
            this.flowRateEdit.Size = new System.Drawing.Size(95, 20);
            this.flowRateEdit.Location = new System.Drawing.Point(120, 30);
            this.flowRateEdit.EnterMoveNextControl = true;
            this.flowRateEdit.Properties.NullText = "";
            this.flowRateEdit.ToolTipController = this.toolTipController;
            this.flowRateEdit.ToolTip = "tt";
            this.primaryVariableInformationGroup.Controls.Add(this.flowRateEdit);

            this.flowRateEdit.Properties.ReadOnly = true;
            this.flowRateEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.flowRateEdit.Properties.DisplayFormat.FormatString = "G6"; // Default display format string
            this.flowRateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.flowRateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.flowRateEdit.Properties.EditFormat.FormatString = "G6"; // Default edit format string

            //FLOW STATUS LABEL

            this.flowStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.flowStatusLabel.AccessibleName = "flowStatusLabel";
            this.flowStatusLabel.Name = "flowStatusLabel";
            this.flowStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.flowStatusLabel.Size = new System.Drawing.Size(100, 20);
            this.flowStatusLabel.Text = "Flow Status:";
            this.flowStatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.flowStatusLabel.Location = new System.Drawing.Point(10, 62);

            this.primaryVariableInformationGroup.Controls.Add(this.flowStatusLabel);

            //FLOW STATUS EDITBOX

            this.flowStatusEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.flowStatusEdit.AccessibleName = "flowStatusEdit";
            this.flowStatusEdit.Name = "flowStatusEdit";
            this.flowStatusEdit.Size = new System.Drawing.Size(95, 20);
            this.flowStatusEdit.Location = new System.Drawing.Point(120, 60);
            this.flowStatusEdit.EnterMoveNextControl = true;
            this.flowStatusEdit.Properties.NullText = "";
            this.flowStatusEdit.ToolTipController = this.toolTipController;
            this.flowStatusEdit.ToolTip = "tt";
            this.primaryVariableInformationGroup.Controls.Add(this.flowStatusEdit);

            this.flowStatusEdit.Properties.ReadOnly = true;
            this.flowStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            //UNIT LABEL

            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitLabel.AccessibleName = "unitLabel";
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.unitLabel.Size = new System.Drawing.Size(100, 20);
            this.unitLabel.Text = "Unit:";
            this.unitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.unitLabel.Location = new System.Drawing.Point(10, 92);

            this.primaryVariableInformationGroup.Controls.Add(this.unitLabel);

            //UNIT COMBO

            this.unitCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.unitCombo.AccessibleName = "unitCombo";
            this.unitCombo.Name = "unitCombo";
            this.unitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitCombo.Size = new System.Drawing.Size(95, 20);
            this.unitCombo.Location = new System.Drawing.Point(120, 90);
            this.toolTipController.SetToolTip(this.unitCombo, "tt");
            this.primaryVariableInformationGroup.Controls.Add(this.unitCombo);

            //DAMPING LABEL

            this.dampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingLabel.AccessibleName = "dampingLabel";
            this.dampingLabel.Name = "dampingLabel";
            this.dampingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.dampingLabel.Size = new System.Drawing.Size(100, 20);
            this.dampingLabel.Text = "Damping:";
            this.dampingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.dampingLabel.Location = new System.Drawing.Point(10, 122);

            this.primaryVariableInformationGroup.Controls.Add(this.dampingLabel);

            //DAMPING UNIT LABEL

            this.dampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingULabel.AccessibleName = "dampingULabel";
            this.dampingULabel.Name = "dampingULabel";
            this.dampingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.dampingULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.dampingULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.dampingULabel.Size = new System.Drawing.Size(42, 28);
            this.dampingULabel.Text = "Sec.";
            this.dampingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.dampingULabel.Location = new System.Drawing.Point(225, 116);

            this.primaryVariableInformationGroup.Controls.Add(this.dampingULabel);

            //DAMPING EDITBOX

            this.dampingEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.dampingEdit.AccessibleName = "dampingEdit";
            this.dampingEdit.Name = "dampingEdit";
            this.dampingEdit.Size = new System.Drawing.Size(95, 20);
            this.dampingEdit.Location = new System.Drawing.Point(120, 120);
            this.dampingEdit.EnterMoveNextControl = true;
            this.dampingEdit.Properties.NullText = "";
            this.dampingEdit.ToolTipController = this.toolTipController;
            this.dampingEdit.ToolTip = "tt";
            this.primaryVariableInformationGroup.Controls.Add(this.dampingEdit);

            this.dampingEdit.Validating += new CancelEventHandler(this.FloatValidating);
            this.dampingEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.dampingEdit.Properties.DisplayFormat.FormatString = "F2"; // Default display format string
            this.dampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatString = "G8"; // Default edit format string

            //add group box

            layout.SetRowSpan(this.primaryVariableInformationGroup, 2);
            layout.Controls.Add(this.primaryVariableInformationGroup, 0, 1);

            //RANGE POINTS GROUPBOX

            this.rangePointsGroup = new System.Windows.Forms.GroupBox();
            this.rangePointsGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.rangePointsGroup.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle(8.25, CultureInfo.CurrentCulture), System.Drawing.FontStyle.Bold);
            this.rangePointsGroup.Text = "Range Points";
            this.rangePointsGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left) | AnchorStyles.Right));
            this.rangePointsGroup.TabStop = false;
            this.rangePointsGroup.Name = "rangePointsGroup";
            this.rangePointsGroup.Size = new System.Drawing.Size(256, 90);

            //UPPER RANGE VALUE LABEL

            this.upperRangeValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.upperRangeValueLabel.AccessibleName = "upperRangeValueLabel";
            this.upperRangeValueLabel.Name = "upperRangeValueLabel";
            this.upperRangeValueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.upperRangeValueLabel.Size = new System.Drawing.Size(100, 20);
            this.upperRangeValueLabel.Text = "Upper Range Value (20 mA):";
            this.upperRangeValueLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.upperRangeValueLabel.Location = new System.Drawing.Point(10, 32);

            this.rangePointsGroup.Controls.Add(this.upperRangeValueLabel);

            //UPPER RANGE VALUE UNIT LABEL

            this.upperRangeValueULabel = new DevExpress.XtraEditors.LabelControl();
            this.upperRangeValueULabel.AccessibleName = "upperRangeValueULabel";
            this.upperRangeValueULabel.Name = "upperRangeValueULabel";
            this.upperRangeValueULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.upperRangeValueULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.upperRangeValueULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.upperRangeValueULabel.Size = new System.Drawing.Size(42, 28);
            this.upperRangeValueULabel.Text = "UOM";
            this.upperRangeValueULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.upperRangeValueULabel.Location = new System.Drawing.Point(225, 26);

            this.rangePointsGroup.Controls.Add(this.upperRangeValueULabel);

            //UPPER RANGE VALUE EDITBOX

            this.upperRangeValueEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.upperRangeValueEdit.AccessibleName = "upperRangeValueEdit";
            this.upperRangeValueEdit.Name = "upperRangeValueEdit";
            this.upperRangeValueEdit.Size = new System.Drawing.Size(95, 20);
            this.upperRangeValueEdit.Location = new System.Drawing.Point(120, 30);
            this.upperRangeValueEdit.EnterMoveNextControl = true;
            this.upperRangeValueEdit.Properties.NullText = "";
            this.upperRangeValueEdit.ToolTipController = this.toolTipController;
            this.upperRangeValueEdit.ToolTip = "tt";
            this.rangePointsGroup.Controls.Add(this.upperRangeValueEdit);

            this.upperRangeValueEdit.Validating += new CancelEventHandler(this.FloatValidating);
            this.upperRangeValueEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.upperRangeValueEdit.Properties.DisplayFormat.FormatString = "G6"; // Default display format string
            this.upperRangeValueEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperRangeValueEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperRangeValueEdit.Properties.EditFormat.FormatString = "G8"; // Default edit format string

            //LOWER RANGE VALUE LABEL

            this.lowerRangeValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerRangeValueLabel.AccessibleName = "lowerRangeValueLabel";
            this.lowerRangeValueLabel.Name = "lowerRangeValueLabel";
            this.lowerRangeValueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lowerRangeValueLabel.Size = new System.Drawing.Size(100, 20);
            this.lowerRangeValueLabel.Text = "Lower Range Value (4 mA):";
            this.lowerRangeValueLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.lowerRangeValueLabel.Location = new System.Drawing.Point(10, 62);

            this.rangePointsGroup.Controls.Add(this.lowerRangeValueLabel);

            //LOWER RANGE VALUE UNIT LABEL

            this.lowerRangeValueULabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerRangeValueULabel.AccessibleName = "lowerRangeValueULabel";
            this.lowerRangeValueULabel.Name = "lowerRangeValueULabel";
            this.lowerRangeValueULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lowerRangeValueULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lowerRangeValueULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lowerRangeValueULabel.Size = new System.Drawing.Size(42, 28);
            this.lowerRangeValueULabel.Text = "UOM";
            this.lowerRangeValueULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.lowerRangeValueULabel.Location = new System.Drawing.Point(225, 56);

            this.rangePointsGroup.Controls.Add(this.lowerRangeValueULabel);

            //LOWER RANGE VALUE EDITBOX

            this.lowerRangeValueEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.lowerRangeValueEdit.AccessibleName = "lowerRangeValueEdit";
            this.lowerRangeValueEdit.Name = "lowerRangeValueEdit";
            this.lowerRangeValueEdit.Size = new System.Drawing.Size(95, 20);
            this.lowerRangeValueEdit.Location = new System.Drawing.Point(120, 60);
            this.lowerRangeValueEdit.EnterMoveNextControl = true;
            this.lowerRangeValueEdit.Properties.NullText = "";
            this.lowerRangeValueEdit.ToolTipController = this.toolTipController;
            this.lowerRangeValueEdit.ToolTip = "tt";
            this.rangePointsGroup.Controls.Add(this.lowerRangeValueEdit);

            this.lowerRangeValueEdit.Validating += new CancelEventHandler(this.FloatValidating);
            this.lowerRangeValueEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.lowerRangeValueEdit.Properties.DisplayFormat.FormatString = "G6"; // Default display format string
            this.lowerRangeValueEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerRangeValueEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerRangeValueEdit.Properties.EditFormat.FormatString = "G8"; // Default edit format string

            // add group box to layout
            layout.Controls.Add(this.rangePointsGroup, 1, 1);

            //ANALOG OUTPUT INFORMATION GROUPBOX

            this.analogOutputInformationGroup = new System.Windows.Forms.GroupBox();
            this.analogOutputInformationGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.analogOutputInformationGroup.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle(8.25, CultureInfo.CurrentCulture), System.Drawing.FontStyle.Bold);
            this.analogOutputInformationGroup.Text = "Analog Output Information";
            this.analogOutputInformationGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left) | AnchorStyles.Right));
            this.analogOutputInformationGroup.TabStop = false;
            this.analogOutputInformationGroup.Name = "analogOutputInformationGroup";
            this.analogOutputInformationGroup.Size = new System.Drawing.Size(256, 90);

            //ANALOG OUTPUT LABEL

            this.analogOutputLabel = new DevExpress.XtraEditors.LabelControl();
            this.analogOutputLabel.AccessibleName = "analogOutputLabel";
            this.analogOutputLabel.Name = "analogOutputLabel";
            this.analogOutputLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.analogOutputLabel.Size = new System.Drawing.Size(100, 20);
            this.analogOutputLabel.Text = "Analog Output:";
            this.analogOutputLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.analogOutputLabel.Location = new System.Drawing.Point(10, 32);

            this.analogOutputInformationGroup.Controls.Add(this.analogOutputLabel);

            //ANALOG OUTPUT UNIT LABEL

            this.analogOutputULabel = new DevExpress.XtraEditors.LabelControl();
            this.analogOutputULabel.AccessibleName = "analogOutputULabel";
            this.analogOutputULabel.Name = "analogOutputULabel";
            this.analogOutputULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.analogOutputULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.analogOutputULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.analogOutputULabel.Size = new System.Drawing.Size(42, 28);
            this.analogOutputULabel.Text = "mA";
            this.analogOutputULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.analogOutputULabel.Location = new System.Drawing.Point(225, 26);

            this.analogOutputInformationGroup.Controls.Add(this.analogOutputULabel);

            //ANALOG OUTPUT EDITBOX

            this.analogOutputEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.analogOutputEdit.AccessibleName = "analogOutputEdit";
            this.analogOutputEdit.Name = "analogOutputEdit";
            this.analogOutputEdit.Size = new System.Drawing.Size(95, 20);
            this.analogOutputEdit.Location = new System.Drawing.Point(120, 30);
            this.analogOutputEdit.EnterMoveNextControl = true;
            this.analogOutputEdit.Properties.NullText = "";
            this.analogOutputEdit.ToolTipController = this.toolTipController;
            this.analogOutputEdit.ToolTip = "tt";
            this.analogOutputInformationGroup.Controls.Add(this.analogOutputEdit);

            this.analogOutputEdit.Properties.ReadOnly = true;
            this.analogOutputEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.analogOutputEdit.Properties.DisplayFormat.FormatString = "######0.000"; // Default display format string
            this.analogOutputEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.analogOutputEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.analogOutputEdit.Properties.EditFormat.FormatString = "######0.000"; // Default edit format string

            //PERCENT RANGE LABEL

            this.percentRangeLabel = new DevExpress.XtraEditors.LabelControl();
            this.percentRangeLabel.AccessibleName = "percentRangeLabel";
            this.percentRangeLabel.Name = "percentRangeLabel";
            this.percentRangeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.percentRangeLabel.Size = new System.Drawing.Size(100, 20);
            this.percentRangeLabel.Text = "Percent of Range:";
            this.percentRangeLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.percentRangeLabel.Location = new System.Drawing.Point(10, 62);

            this.analogOutputInformationGroup.Controls.Add(this.percentRangeLabel);

            //PERCENT RANGE UNIT LABEL

            this.percentRangeULabel = new DevExpress.XtraEditors.LabelControl();
            this.percentRangeULabel.AccessibleName = "percentRangeULabel";
            this.percentRangeULabel.Name = "percentRangeULabel";
            this.percentRangeULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.percentRangeULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.percentRangeULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.percentRangeULabel.Size = new System.Drawing.Size(42, 28);
            this.percentRangeULabel.Text = "%";
            this.percentRangeULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.percentRangeULabel.Location = new System.Drawing.Point(225, 56);

            this.analogOutputInformationGroup.Controls.Add(this.percentRangeULabel);

            //PERCENT RANGE EDITBOX

            this.percentRangeEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.percentRangeEdit.AccessibleName = "percentRangeEdit";
            this.percentRangeEdit.Name = "percentRangeEdit";
            this.percentRangeEdit.Size = new System.Drawing.Size(95, 20);
            this.percentRangeEdit.Location = new System.Drawing.Point(120, 60);
            this.percentRangeEdit.EnterMoveNextControl = true;
            this.percentRangeEdit.Properties.NullText = "";
            this.percentRangeEdit.ToolTipController = this.toolTipController;
            this.percentRangeEdit.ToolTip = "tt";
            this.analogOutputInformationGroup.Controls.Add(this.percentRangeEdit);

            this.percentRangeEdit.Properties.ReadOnly = true;
            this.percentRangeEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.percentRangeEdit.Properties.DisplayFormat.FormatString = "######0.000"; // Default display format string
            this.percentRangeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.percentRangeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.percentRangeEdit.Properties.EditFormat.FormatString = "######0.000"; // Default edit format string

            // add group box to layout
            layout.Controls.Add(this.analogOutputInformationGroup, 2, 1);

            //SENSOR LIMITS GROUPOBX

            this.sensorLimitsGroup = new System.Windows.Forms.GroupBox();
            this.sensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.sensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle(8.25, CultureInfo.CurrentCulture), System.Drawing.FontStyle.Bold);
            this.sensorLimitsGroup.Text = "Sensor Limits";
            this.sensorLimitsGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left) | AnchorStyles.Right));
            this.sensorLimitsGroup.TabStop = false;
            this.sensorLimitsGroup.Name = "sensorLimitsGroup";
            this.sensorLimitsGroup.Size = new System.Drawing.Size(256, 90);

            //UPPER SENSOR LIMIT LABEL

            this.upperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.Name = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.upperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.upperSensorLimitLabel.Text = "Upper Sensor Limit:";
            this.upperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.upperSensorLimitLabel.Location = new System.Drawing.Point(10, 32);

            this.sensorLimitsGroup.Controls.Add(this.upperSensorLimitLabel);

            //UPPER SENSOR LIMIT UNIT LABEL

            this.upperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.Name = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.upperSensorLimitULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.upperSensorLimitULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.upperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.upperSensorLimitULabel.Text = "UOM";
            this.upperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.upperSensorLimitULabel.Location = new System.Drawing.Point(225, 26);

            this.sensorLimitsGroup.Controls.Add(this.upperSensorLimitULabel);

            //UPPER SENSOR LIMIT EDITBOX

            this.upperSensorLimitEdit = new Velledex.EA.WinUIControls.EATextEdit();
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
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6"; // Default display format string
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatString = "G6"; // Default edit format string

            //LOWER SENSOR LIMIT LABEL

            this.lowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            this.lowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.lowerSensorLimitLabel.Location = new System.Drawing.Point(10, 62);

            this.sensorLimitsGroup.Controls.Add(this.lowerSensorLimitLabel);

            //LOWER SENSOR LIMIT UNIT LABEL

            this.lowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.lowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.lowerSensorLimitULabel.Text = "UOM";
            this.lowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.lowerSensorLimitULabel.Location = new System.Drawing.Point(225, 56);

            this.sensorLimitsGroup.Controls.Add(this.lowerSensorLimitULabel);

            //LOWER SENSOR LIMIT EDITBOX

            this.lowerSensorLimitEdit = new Velledex.EA.WinUIControls.EATextEdit();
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
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6"; // Default display format string
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatString = "G6"; // Default edit format string

            // add group box to layout
            layout.Controls.Add(this.sensorLimitsGroup, 1, 2);

            //DIAGNOSTIC GROUPBOX

            this.diagnosticsGroup = new System.Windows.Forms.GroupBox();
            this.diagnosticsGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.diagnosticsGroup.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle(8.25, CultureInfo.CurrentCulture), System.Drawing.FontStyle.Bold);
            this.diagnosticsGroup.Text = "Diagnostics";
            this.diagnosticsGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left) | AnchorStyles.Right));
            this.diagnosticsGroup.TabStop = false;
            this.diagnosticsGroup.Name = "diagnosticsGroup";
            this.diagnosticsGroup.Size = new System.Drawing.Size(256, 60);

            //OUT OF LIMITS IMAGE

            this.primaryVariableLimitImg = new DevExpress.XtraEditors.PictureEdit();
            this.primaryVariableLimitImg.AccessibleName = "primaryVariableLimitImg";
            this.primaryVariableLimitImg.Name = "primaryVariableLimitImg";
            this.primaryVariableLimitImg.BackColor = System.Drawing.Color.Transparent;
            this.primaryVariableLimitImg.Size = new System.Drawing.Size(15, 15);
            this.primaryVariableLimitImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;      
            this.primaryVariableLimitImg.Properties.AllowFocused = false;
            this.primaryVariableLimitImg.Properties.ShowMenu = false;
            this.primaryVariableLimitImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.primaryVariableLimitImg.Location = new System.Drawing.Point(10, 30);
            this.diagnosticsGroup.Controls.Add(this.primaryVariableLimitImg);

            //OUT OF LIMITS LABEL

            this.primaryVariableLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.primaryVariableLimitLabel.AccessibleName = "primaryVariableLimitLabel";
            this.primaryVariableLimitLabel.Name = "primaryVariableLimitLabel";
            this.primaryVariableLimitLabel.Size = new System.Drawing.Size(205, 20);
            this.primaryVariableLimitLabel.Text = "Primary Variable Out of Limits";
            this.primaryVariableLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.primaryVariableLimitLabel.Location = new System.Drawing.Point(35, 30);
            this.primaryVariableLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.diagnosticsGroup.Controls.Add(this.primaryVariableLimitLabel);

            // add group box to layout
            layout.Controls.Add(this.diagnosticsGroup, 2, 2);
        }

        /// <summary>
        /// Called when the help button is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The arguments.</param>
        private void OnHelpBtn(Object sender, EventArgs args)
        {
            // Wired to helpBtn.Click in InitializeComponent; passes the fixed topic "Primary
            // Variable", the same text used as the page's right header.
            owner.UIPManager.Help("Primary Variable");   
        }

        /// <summary>
        /// Initializes the binding.
        /// </summary>
        private void InitializeBinding()
        {
            //DEVICE TAG BINDING

            this.deviceTagEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged));
            // Each writable edit gets two bindings: EditValue at index 0 and BackColor at index 1,
            // the color coming from the property's highlight member. The process temperature
            // handler relies on this index order when it rereads binding 1 on the sensor limit
            // boxes.
            this.deviceTagEdit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // Puts the short tag in the page's read/write list, the same list that OnPvChanged and
            // SetupHandlers add properties to.
            this.propertyListRW.Add(Device3051SMV.Instance.Tag);

            //DEVICE LONG TAG BINDING

            this.deviceLongTagEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged));
            // Same two-binding pattern as the short tag; length is capped at 32 characters in
            // InitializeComponent and checked by IsoLatinValidating.
            this.deviceLongTagEdit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // Registered as writable alongside the short tag.
            this.propertyListRW.Add(Device3051SMV.Instance.LongTag);

            //FLOW RATE UNIT BINDING
           
            this.flowRateULabel.DataBindings.Add(new Binding("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit));

            //FLOW RATE BINDING

            this.flowRateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryValue));

            //FLOW STATUS BINDING

            this.flowStatusEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue",DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryStatus));

            //DAMPING BINDING

            this.dampingEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", Device3051SMV.Instance.FlowRateDamping, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged));
            // Only the starting binding: OnPvChanged clears dampingEdit.DataBindings and rebinds
            // the box to the damping property of whichever variable is primary, for example
            // StaticPressDamping when the primary is static pressure.
            this.dampingEdit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Device3051SMV.Instance.FlowRateDamping, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // Registered here. OnPvChanged calls RemoveDeviceVariableFromPropertyListRw before it
            // adds the new damping property.
            this.propertyListRW.Add(Device3051SMV.Instance.FlowRateDamping);

            //UPPER RANGE VALUE UNIT BINDING

            this.upperRangeValueULabel.DataBindings.Add(new Binding("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit));

            //UPPER RANGE VALUE BINDING

            this.upperRangeValueEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", Device3051SMV.Instance.AnalogOutputUpperRange, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged));
            // The upper and lower range values are the two properties ApplyProperties picks out by
            // name and writes together as one RangeValues object rather than one by one.
            this.upperRangeValueEdit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Device3051SMV.Instance.AnalogOutputUpperRange, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // Registered as writable; ApplyProperties later removes it from the generic list so it
            // is not written twice.
            this.propertyListRW.Add(Device3051SMV.Instance.AnalogOutputUpperRange);

            //LOWER RANGE VALUE UNIT BINDING

            this.lowerRangeValueULabel.DataBindings.Add(new Binding("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit));

            //LOWER RANGE VALUE BINDING

            this.lowerRangeValueEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", Device3051SMV.Instance.AnalogOutputLowerRange, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged));
            // Bound like the upper range value; both range edits are enabled or disabled together
            // by EnableAnalogOutputValues.
            this.lowerRangeValueEdit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Device3051SMV.Instance.AnalogOutputLowerRange, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            // Registered as writable and later handled by name in ApplyProperties together with
            // the upper range value.
            this.propertyListRW.Add(Device3051SMV.Instance.AnalogOutputLowerRange);

            //ANALOG OUTPUT BINDING

            this.analogOutputEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", Device3051SMV.Instance.AnalogOutputValue, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged));
            // Analog output and percent of range are bound for display only. They are never added
            // to propertyListRW, which matches their read-only edit boxes.
            this.analogOutputEdit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Device3051SMV.Instance.AnalogOutputValue, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            //PERCENT RANGE BINDING

            this.percentRangeEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", Device3051SMV.Instance.AnalogOutputPercentRange, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged));
            // Display-only like the analog output; its highlight color still follows the property.
            this.percentRangeEdit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Device3051SMV.Instance.AnalogOutputPercentRange, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            //UPPER SENSOR LIMIT UNIT BINDING
            this.upperSensorLimitULabel.DataBindings.Add(new Binding("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit));

            //UPPER SENSOR LIMIT BINDING

            this.upperSensorLimitEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", Device3051SMV.Instance.VarMapPrimaryUSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged));
            // The sensor limits are bound here but are not made writable here. OnPvChanged adds
            // VarMapPrimaryUSL and VarMapPrimaryLSL to propertyListRW only when the primary is
            // process temperature.
            this.upperSensorLimitEdit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Device3051SMV.Instance.VarMapPrimaryUSL, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            //LOWER SENSOR LIMIT UNIT BINDING
            this.lowerSensorLimitULabel.DataBindings.Add(new Binding("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit));

            //LOWER SENSOR LIMIT BINDING

            this.lowerSensorLimitEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", Device3051SMV.Instance.VarMapPrimaryLSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged));
            // The lower limit mirrors the upper one: it is read-only unless the primary is process
            // temperature.
            this.lowerSensorLimitEdit.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", Device3051SMV.Instance.VarMapPrimaryLSL, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            //OUT OF LIMITS BINDING

            this.primaryVariableLimitImg.DataBindings.Add(new Binding("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusPrimaryOutOfLimit));
        }
        
        /// <summary>
        /// Initializes a new instance of the PrimaryVariablePageCtrl class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public PrimaryVariablePageCtrl(MainFrame owner)
            : base(owner)
        {
            // Order matters: InitializeBinding needs the controls created here, and the event
            // wiring in ManualCtor reads bindings such as flowRateEdit.DataBindings[0], so binding
            // must precede wiring.
            InitializeComponent();
            this.InitializeBinding();
            ManualCtor();
        }

        /// <summary>
        /// manual constructor
        /// </summary>
        private void ManualCtor()
        {
            // Runs first so the combo's DisplayMember and ValueMember are set before any handler
            // fills the combo through LoadUnits or AddUnitsDeviceProperty.
            Finetune();
            WireConditionals();   
        }

        /// <summary>
        /// Finetunes this instance.
        /// </summary>
        private void Finetune()
        {
            this.unitCombo.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle(8.25, CultureInfo.CurrentCulture));
            // Unit list items must expose a First member, shown as text, and a Second member, used
            // as the value. The unit handlers assign unit codes to SelectedValue, which is matched
            // against Second.
            this.unitCombo.DisplayMember = "First";
            this.unitCombo.ValueMember = "Second";
           // The read-only value and status boxes have no highlight binding, so they get the
           // control color here to look non-editable. Other read-only boxes take their color from
           // BackColor bindings.
           flowRateEdit.BackColor = SystemColors.Control;
           flowStatusEdit.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Wires the conditionals.
        /// </summary>
        private void WireConditionals()
        {
            //visible changed
            VisibleChanged += delegate(object a, EventArgs e)
            {
                // Each time the page is shown, the enabled state is recomputed from the online
                // flag and the unit list is reloaded for the current primary variable, so a
                // primary changed on another page is picked up.
                if (Visible)
                {
                    SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);
                    LoadUnits(unitCombo, Device3051SMV.Instance.VarMapPrimary.Value);
                }
                // Runs on hide as well as show: while the upper sensor limit is read-only (any
                // primary other than process temperature), its box is repainted with the control
                // color.
                if (upperSensorLimitEdit.Properties.ReadOnly)
                {
                    upperSensorLimitEdit.BackColor = SystemColors.Control;
                }                
            };

            //combo unit changed
            unitCombo.SelectedIndexChanged += delegate(Object a, EventArgs e)
            {
                // Every selection change, including those made by the unit handlers through
                // SelectedValue or SelectedIndex, goes to UpdateUnits with the current primary
                // code.
                UpdateUnits();
            };

            //property changed
            Device3051SMV.Instance.PropertyChanged += DevicePropertyChanged;

            // Flow rate unit handler. It reacts only to the IdChanged notification of the
            // int-typed property. The INVALID code clears the selection (index -1); any other code
            // selects the matching item.
            Device3051SMV.Instance.FlowRateUnitCode.PropertyChanged += delegate(object sender, PropertyChangedEventArgs args)
                {
                    if (args.PropertyName == DeviceProperty<int>.IdChanged)
                    {
                        // Ignored unless flow rate is the current primary, because the single unit
                        // combo shows only the primary's unit.
                        if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.FlowRate)
                        {
                            if (Device3051SMV.Instance.FlowRateUnitCode.Value == (int)FlowUnit.INVALID)
                            {
                                this.unitCombo.SelectedIndex = -1;
                            }
                            else
                            {
                                this.unitCombo.SelectedValue = Device3051SMV.Instance.FlowRateUnitCode.Value;
                            }
                            // The range boxes are enabled when offline, or when online with
                            // neither the unit nor the primary mapping pending. For example,
                            // online with a changed unit leaves both disabled until the change is
                            // applied.
                            EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.FlowRateUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
                            // Unlike the other unit handlers, this one does not call ChangeFormat;
                            // for flow rate, UpdatePvFormatValues sets G6Formatter instead.
                            UpdateModified();
                        }
                    }
                };
            // Energy rate unit handler, filtered on the IdChanged name of the nullable property. A
            // null unit clears the combo selection instead of using a sentinel code.
            Device3051SMV.Instance.EnergyRateUnitCode.PropertyChanged += delegate(object sender, PropertyChangedEventArgs args)
                {
                    if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged)
                    {
                        if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.EnergyRate)
                        {
                            if (!Device3051SMV.Instance.EnergyRateUnitCode.Value.HasValue)
                            {
                                this.unitCombo.SelectedIndex = -1;
                            }
                            else
                            {
                                this.unitCombo.SelectedValue = Device3051SMV.Instance.EnergyRateUnitCode.Value;
                            }
                            // Same enable rule as for flow rate, but tested against the energy
                            // rate unit's pending flag.
                            EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.EnergyRateUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
                            // Reapplies the number format of the value, range and sensor limit
                            // boxes for the primary code after the unit changes.
                            ChangeFormat();
                            UpdateModified();
                        }
                    }
                };
            // Process temperature unit handler. It has no PropertyName filter, so it runs on every
            // notification from the unit property, not only IdChanged.
            Device3051SMV.Instance.ProcessTempUnitCode.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.ProcessTemperature)
                {
                    if(!Device3051SMV.Instance.ProcessTempUnitCode.Value.HasValue)
                    {
                        this.unitCombo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.unitCombo.SelectedValue = Device3051SMV.Instance.ProcessTempUnitCode.Value;
                    }
                    // The same enable flag drives the range boxes and, below, the sensor limit
                    // boxes, because in process temperature mode the limits are editable and
                    // depend on the unit.
                    bool fEnable = !Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.ProcessTempUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed);
                    EnableAnalogOutputValues(fEnable);
                    ChangeFormat();
                    UpdateModified();
                    // When disabled, the sensor limits cannot be edited against a unit that has
                    // not been applied yet.
                    upperSensorLimitEdit.Enabled = fEnable;
                    lowerSensorLimitEdit.Enabled = fEnable;
                    if (fEnable)
                    {
                        // A count of 2 means the value and BackColor bindings from
                        // InitializeBinding are both present. Rereading binding 1 restores the
                        // highlight color from the property after the box is re-enabled.
                        if (upperSensorLimitEdit.DataBindings.Count == 2)
                        {
                            upperSensorLimitEdit.DataBindings[1].ReadValue();
                            lowerSensorLimitEdit.DataBindings[1].ReadValue();	
                        }
                    }
                    else
                    {
                        // When disabled, the limit boxes copy the upper range box's background,
                        // which the same flag has just disabled, so both groups look alike.
                        upperSensorLimitEdit.BackColor = upperRangeValueEdit.BackColor;
                        lowerSensorLimitEdit.BackColor = upperRangeValueEdit.BackColor;
                    }                    
                    // The text color is copied in both cases so the limit boxes match the range
                    // boxes.
                    upperSensorLimitEdit.ForeColor = upperRangeValueEdit.ForeColor;
                    lowerSensorLimitEdit.ForeColor = upperRangeValueEdit.ForeColor;
                }
            };
            // Differential pressure unit handler. It follows the process temperature pattern
            // without the sensor limit steps: select or clear the unit, set range enable,
            // reformat, update the modified state.
            Device3051SMV.Instance.DiffPressUnitCode.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.DifferentialPressure)
                {
                    if (!Device3051SMV.Instance.DiffPressUnitCode.Value.HasValue)
                    {
                        this.unitCombo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.unitCombo.SelectedValue = Device3051SMV.Instance.DiffPressUnitCode.Value;
                    }
                    EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.DiffPressUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
                    ChangeFormat();
                    UpdateModified();
                }
            };
            // Absolute static pressure unit handler; it acts only when the primary is
            // StaticPressure.
            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.StaticPressure)
                {
                    if (!Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value.HasValue)
                    {
                        this.unitCombo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.unitCombo.SelectedValue = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value;
                    }
                    EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
                    ChangeFormat();
                    UpdateModified();
                }
            };
            // Gage static pressure unit handler; it acts only when the primary is
            // StaticPressureGage.
            Device3051SMV.Instance.StaticPressGageUnitCode.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.StaticPressureGage)
                {
                    if (!Device3051SMV.Instance.StaticPressGageUnitCode.Value.HasValue)
                    {
                        this.unitCombo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.unitCombo.SelectedValue = Device3051SMV.Instance.StaticPressGageUnitCode.Value;
                    }
                    EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.StaticPressGageUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
                    ChangeFormat();
                    UpdateModified();
                }
            };
            // Module temperature unit handler, same pattern, guarded by ModuleTemperature.
            Device3051SMV.Instance.ModuleTempUnitCode.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.ModuleTemperature)
                {
                    if (!Device3051SMV.Instance.ModuleTempUnitCode.Value.HasValue)
                    {
                        this.unitCombo.SelectedIndex = -1;
                    }
                    else
                    {
                        this.unitCombo.SelectedValue = Device3051SMV.Instance.ModuleTempUnitCode.Value;
                    }
                    EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.ModuleTempUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
                    ChangeFormat();
                    UpdateModified();
                }
            };
            // Totalizer unit handler. It only syncs the combo selection (INVALID clears it) and
            // does not touch range enable, format or modified state as the others do.
            Device3051SMV.Instance.TotalizerUnitCode.PropertyChanged += delegate(object sender, PropertyChangedEventArgs args)
                {
                    if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged)
                    {
                        if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.Totalizer)
                        {
                            if(Device3051SMV.Instance.TotalizerUnitCode.Value == TotalizerUnit.INVALID)
                            {                          
                                this.unitCombo.SelectedIndex = -1;
                            }
                            else
                            {
                                this.unitCombo.SelectedValue = Device3051SMV.Instance.TotalizerUnitCode.Value;
                            }
                        }
                    }
                };
            // A change to the primary mapping rebinds units, damping and labels through
            // OnPvChanged.
            Device3051SMV.Instance.VarMapPrimary.PropertyChanged += OnPvChanged;

            //property changeds
            Device3051SMV.Instance.FlowRateValue.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                // Each value property passes its own variable code. UpdateDeviceVariable refreshes
                // the displayed value only for the code that is currently primary, so a change to
                // a non-primary variable is ignored.
                UpdateDeviceVariable(DeviceVariableCode.FlowRate);
            };
            Device3051SMV.Instance.EnergyRateValue.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                UpdateDeviceVariable(DeviceVariableCode.EnergyRate);
            };
            Device3051SMV.Instance.TotalizerValue.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                UpdateDeviceVariable(DeviceVariableCode.Totalizer);
            };
            Device3051SMV.Instance.DiffPressValue.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                UpdateDeviceVariable(DeviceVariableCode.DifferentialPressure);
            };
            Device3051SMV.Instance.StaticPressAbsoluteValue.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                UpdateDeviceVariable(DeviceVariableCode.StaticPressure);
            };
            Device3051SMV.Instance.StaticPressGageValue.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                UpdateDeviceVariable(DeviceVariableCode.StaticPressureGage);
            };
            Device3051SMV.Instance.ProcessTempValue.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                UpdateDeviceVariable(DeviceVariableCode.ProcessTemperature);
            };
            Device3051SMV.Instance.ModuleTempValue.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                UpdateDeviceVariable(DeviceVariableCode.ModuleTemperature);
            };

            // While a range value has a pending change online, the unit combo is disabled so the
            // unit cannot move under unapplied ranges. Each handler checks only its own property,
            // so the latest event decides.
            Device3051SMV.Instance.AnalogOutputLowerRange.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.AnalogOutputLowerRange.Changed;
            };
            Device3051SMV.Instance.AnalogOutputUpperRange.PropertyChanged += delegate(Object a, PropertyChangedEventArgs e)
            {
                unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.AnalogOutputUpperRange.Changed;
            };

            // Both limits share one handler, which locks the unit combo while either limit is
            // pending in process temperature mode.
            Device3051SMV.Instance.VarMapPrimaryUSL.PropertyChanged += OnSensorChanged;
            Device3051SMV.Instance.VarMapPrimaryLSL.PropertyChanged += OnSensorChanged;
        }

        /// <summary>
        /// Called when [pv changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnPvChanged(object sender, PropertyChangedEventArgs e)
        {
            // The range boxes are enabled when offline, or when neither the mapping nor PvUnit is
            // pending. A null PvUnit counts as not pending.
            EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.VarMapPrimary.Changed && ((Device3051SMV.Instance.PvUnit == null) || !Device3051SMV.Instance.PvUnit.Changed)));
            // Damping is hidden for module temperature and totalizer, the two switch cases below
            // that bind no damping property. A null primary leaves it visible.
            dampingLabel.Visible = !(Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.ModuleTemperature || Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.Totalizer);           
            dampingEdit.Visible = !(Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.ModuleTemperature || Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.Totalizer);
            dampingULabel.Visible = !(Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.ModuleTemperature || Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.Totalizer);
            // The limits are editable only for process temperature. A null primary compares
            // unequal in the lifted comparison, so the boxes become read-only.
            upperSensorLimitEdit.Properties.ReadOnly = Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.ProcessTemperature ? false : true;
            lowerSensorLimitEdit.Properties.ReadOnly = Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.ProcessTemperature ? false : true;

            // Formats are set before the early returns below, so they update even when rebinding
            // is skipped.
            UpdatePvFormatValues();

            // With no primary mapped, all rebinding is skipped, but the device-side ReadOnly flags
            // at the end are still set.
            if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
            {
                // Online with an unapplied mapping change, the labels and bindings stay on the
                // previous variable until the change is applied.
                if (!Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.VarMapPrimary.Changed)
                {
                    // The value and status labels take the helper's name for the new variable plus
                    // a colon.
                    this.flowRateLabel.Text = DeviceGuiHelpers.GetVariableName(Device3051SMV.Instance.VarMapPrimary.Value.Value)+ ":";
                    this.flowStatusLabel.Text = DeviceGuiHelpers.GetVariableStatusName(Device3051SMV.Instance.VarMapPrimary.Value.Value) + ":";

                    // The previous variable's properties and the damping bindings are dropped
                    // before new ones are added, so switching the primary several times does not
                    // stack bindings or list entries.
                    RemoveDeviceVariableFromPropertyListRw();
                    this.dampingEdit.DataBindings.Clear();

                    if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
                    {
                        switch (Device3051SMV.Instance.VarMapPrimary.Value.Value)
                        {
                            // Absolute and gage static pressure both bind StaticPressDamping; only
                            // their unit properties and lists differ.
                            case DeviceVariableCode.StaticPressure:
                                AddUnitsDeviceProperty(Device3051SMV.Instance.StaticPressAbsoluteUnitCode, DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits);
                                AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.StaticPressDamping);
                                break;
                            case DeviceVariableCode.DifferentialPressure:
                                AddUnitsDeviceProperty(Device3051SMV.Instance.DiffPressUnitCode, DeviceGuiHelpers.Instance.DiffPressUnits);
                                AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.DiffPressDamping);
                                break;
                            case DeviceVariableCode.EnergyRate:
                                AddUnitsDeviceProperty(Device3051SMV.Instance.EnergyRateUnitCode, DeviceGuiHelpers.Instance.EnergyRateUnits);
                                AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.EnergyRateDamping);
                                break;
                            case DeviceVariableCode.FlowRate:
                                AddUnitsDeviceProperty(Device3051SMV.Instance.FlowRateUnitCode, DeviceGuiHelpers.Instance.FlowRateUnits);
                                AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.FlowRateDamping);
                                break;
                            case DeviceVariableCode.StaticPressureGage:
                                AddUnitsDeviceProperty(Device3051SMV.Instance.StaticPressGageUnitCode, DeviceGuiHelpers.Instance.StaticPressGageUnits);
                                AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.StaticPressDamping);
                                break;
                            case DeviceVariableCode.ProcessTemperature:
                                AddUnitsDeviceProperty(Device3051SMV.Instance.ProcessTempUnitCode, DeviceGuiHelpers.Instance.ProcessTempUnits);
                                AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.ProcessTempDamping);

                                // Only in process temperature mode do the sensor limits become
                                // writable properties of this page, matching the ReadOnly settings
                                // above.
                                this.propertyListRW.Add(Device3051SMV.Instance.VarMapPrimaryUSL);
                                this.propertyListRW.Add(Device3051SMV.Instance.VarMapPrimaryLSL);
                                break;
                            // Module temperature binds no damping, so dampingEdit stays unbound;
                            // it is hidden above.
                            case DeviceVariableCode.ModuleTemperature:
                                AddUnitsDeviceProperty(Device3051SMV.Instance.ModuleTempUnitCode, DeviceGuiHelpers.Instance.ModuleTempUnits);
                                break;
                            case DeviceVariableCode.Totalizer:
                                AddUnitsDeviceProperty(Device3051SMV.Instance.TotalizerUnitCode, DeviceGuiHelpers.Instance.TotalizerUnits);
                                break;
                            // An unknown code clears the combo's list and returns. The return also
                            // skips the ReadValue and the device-side ReadOnly assignments at the
                            // end of the method.
                            default:
                                this.unitCombo.DataSource = null;
                                return;
                        }
                    }
                    else
                    {
                        this.unitCombo.DataSource = null;
                        return;
                    }
                    // Pulls the current unit into the combo through the binding that
                    // AddUnitsDeviceProperty just added; it assumes that binding is at index 0.
                    this.unitCombo.DataBindings[0].ReadValue();

                    // Only the upper limit box is repainted here, as in the VisibleChanged
                    // handler.
                    if (upperSensorLimitEdit.Properties.ReadOnly)
                    {
                        upperSensorLimitEdit.BackColor = SystemColors.Control;
                    }
                }
            }

            // The device properties' ReadOnly flags mirror the edit boxes, so the limits are
            // writable on the device object only while process temperature is primary.
            Device3051SMV.Instance.VarMapPrimaryUSL.ReadOnly = Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.ProcessTemperature ? false : true;
            Device3051SMV.Instance.VarMapPrimaryLSL.ReadOnly = Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.ProcessTemperature ? false : true;
        }

        /// <summary>
        /// Flow rate gets a new G6Formatter on each of the five numeric boxes. Every other primary,
        /// including null, goes through ChangeFormat, which formats by primary code.
        /// </summary>
        private void UpdatePvFormatValues()
        {
            if ((Device3051SMV.Instance.VarMapPrimary != null) && (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.FlowRate))
            {
                this.flowRateEdit.Properties.DisplayFormat.Format = new G6Formatter();
                this.upperRangeValueEdit.Properties.DisplayFormat.Format = new G6Formatter();
                this.lowerRangeValueEdit.Properties.DisplayFormat.Format = new G6Formatter();
                this.upperSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
                this.lowerSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
            }
            else
            {
                ChangeFormat();
            }
        }

        /// <summary>
        /// Devices the property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void DevicePropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Only device status notifications matter here. Going online or offline re-enables or
            // disables all controls of the page.
            if (e.PropertyName == Device3051SMV.IdDeviceStatus)
            {
                SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);
            }
        }

        /// <summary>
        /// Updates the device variable.
        /// </summary>
        /// <param name="variable">The variable.</param>
        private void UpdateDeviceVariable(DeviceVariableCode variable)
        {
            // Refreshes only when the changed variable is the current primary and the control has
            // been created, so no binding is read before the page exists.
            if (Device3051SMV.Instance.VarMapPrimary.Value == variable && Created)
            {
                OnValueChanged();
            }
        }

        /// <summary>
        /// Called when the value of primary value changed.
        /// </summary>
        private void OnValueChanged()
        {
            // Binding 0 is flowRateEdit's EditValue binding to the helper's primary value;
            // ReadValue forces the box to reread it from the source.
            this.flowRateEdit.DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Called when sensor limit changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnSensorChanged(object sender, PropertyChangedEventArgs e)
        {
            // Outside process temperature mode the limits are read-only, so they should not affect
            // the unit combo.
            if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.ProcessTemperature)
            {
                // The combo is disabled online while either limit has a pending change; offline it
                // is always enabled.
                unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.VarMapPrimaryLSL.Changed && !Device3051SMV.Instance.VarMapPrimaryUSL.Changed);
            }
        }

        /// <summary>
        /// Changes the format.
        /// </summary>
        private void ChangeFormat()
        {
            // All five numeric boxes get the format for the current primary code, which may be
            // null.
            ChangeEditboxFormat(this.flowRateEdit, Device3051SMV.Instance.VarMapPrimary.Value);
            ChangeEditboxFormat(this.upperRangeValueEdit, Device3051SMV.Instance.VarMapPrimary.Value);
            ChangeEditboxFormat(this.lowerRangeValueEdit, Device3051SMV.Instance.VarMapPrimary.Value);
            ChangeEditboxFormat(this.upperSensorLimitEdit, Device3051SMV.Instance.VarMapPrimary.Value);
            ChangeEditboxFormat(this.lowerSensorLimitEdit, Device3051SMV.Instance.VarMapPrimary.Value);
        }

        /// <summary>
        /// Adds the units device property.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="units">The units.</param>
        private void AddUnitsDeviceProperty(IDeviceProperty property, object units)
        {
            // Binds the given unit property and its list to this page's single unit combo.
            AddUnitsDeviceProperty(property, units, unitCombo);
        }

        /// <summary>
        /// Enables the analog output values.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void EnableAnalogOutputValues(bool enable)
        {
            // Only the range boxes; the process temperature handler sets the sensor limit boxes'
            // Enabled separately.
            upperRangeValueEdit.Enabled = enable;
            lowerRangeValueEdit.Enabled = enable;
        }

        /// <summary>
        /// Updates the units.
        /// </summary>
        private void UpdateUnits()
        {
            // Passes the combo and the current primary code to the base overload, so the selected
            // unit is applied to that variable.
            UpdateUnits(unitCombo, Device3051SMV.Instance.VarMapPrimary.Value);            
        }

        /// <summary>
        /// Determines whether this instance modified.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance modified; otherwise, <c>false</c>.
        /// </returns>
        protected override Boolean GetModified()
        {
            // If the base already reports changes, no further checks are needed.
            bool fModified = base.GetModified();
            if (fModified) return true;

            // Offline, only the base result counts. Online, pending sensor limits in process
            // temperature mode also count, since they are handled outside the base list in
            // ApplyProperties.
            if (Device3051SMV.Instance.IsOnline)
            {
                if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue && Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.ProcessTemperature &&
                    (Device3051SMV.Instance.VarMapPrimaryLSL.Changed || Device3051SMV.Instance.VarMapPrimaryUSL.Changed))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the properties.
        /// </summary>
        /// <returns>true if applied correctly</returns>
        protected override Boolean ApplyProperties()
        {
            // Errors are cleared first, so after this call the error list holds only failures from
            // this apply.
            SystemState.Instance.DeviceSvc.Errors.Clear();
            List<IDeviceProperty> list = this.ModifiedProperties;

            // The two range values are pulled out of the generic list and sent together as one
            // RangeValues write.
            List<IDeviceProperty> depModified1 = GetDependentModifiedProperties(new string[]{"AnalogOutputUpperRange",
                                                                                              "AnalogOutputLowerRange"});

            // The two sensor limits are likewise grouped and sent through
            // SetProcessTemperatureSensorLimits.
            List<IDeviceProperty> depModified2 = GetDependentModifiedProperties(new string[]{"VarMapPrimaryUSL",
                                                                                              "VarMapPrimaryLSL"});

            bool fApply = true;
            if (depModified1.Count > 0)
            {
                foreach (IDeviceProperty property in depModified1)
                {
                    list.Remove(property);
                }

                // Both range values must be non-null here (.Value.Value); the unit comes from
                // Smv3051HartDeviceLogic.UserPrimaryVariableUnits rather than the combo.
                Velledex.EA.Entities.UnitsCode uc2 = new UnitsCode();
                uc2.Unit = Smv3051HartDeviceLogic.UserPrimaryVariableUnits;
                RangeValues rv = new RangeValues(uc2,
                                                 (float)Device3051SMV.Instance.AnalogOutputLowerRange.Value.Value,
                                                 (float)Device3051SMV.Instance.AnalogOutputUpperRange.Value.Value);
                // Holding DeviceCommLock keeps other device communication from interleaving with
                // the write and its read-back.
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    // Retry loops back to the write. Cancel goes offline and returns false with
                    // the changes still pending. Any other dialog result, or an error that is not
                    // a communication error, is recorded and clears fApply.
                    while (true)
                    {
                        try
                        {
                            SystemState.Instance.DeviceSvc.PrimaryVariableRanges = rv;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            if (ce.IsCommunicationError)
                            {
                                DialogResult dr = ErrorDialog.DeviceNotRespond(this, ce);
                                if (dr == DialogResult.Cancel)
                                {
                                    // set UI to offline
                                    owner.controller.SetOffline();                                    
                                    return false;
                                }
                                else if (dr == DialogResult.Retry)
                                {
                                    continue;
                                }
                            }
                            SystemState.Instance.DeviceSvc.Errors.Add(ce);
                            fApply = false;
                        }
                        // Reached after a recorded failure; the successful write leaves through
                        // the break inside try.
                        break;
                    }

                    // On success both range properties are submitted, then the ranges are read
                    // back and stored so the boxes show what the device reports. A failed
                    // read-back is ignored and keeps the submitted values.
                    if (fApply)
                    {
                        foreach (IDeviceProperty property in depModified1)
                        {
                            property.Submit();
                        }
                        try
                        {
                            rv = SystemState.Instance.DeviceSvc.PrimaryVariableRanges;
                            Device3051SMV.Instance.AnalogOutputUpperRange.Set(rv.MaximumValue);
                            Device3051SMV.Instance.AnalogOutputLowerRange.Set(rv.MinimumValue);
                        }
                        catch (CommunicationException)
                        {
                        }
                    }
                }
            }

            // Sensor limit path, taken only when a limit was modified; OnPvChanged makes them
            // writable only in process temperature mode.
            if (depModified2.Count > 0)
            {
                foreach (IDeviceProperty property in depModified2)
                {
                    list.Remove(property);
                }
                
                // Set on any failure so the read-back below is skipped.
                bool fgListDirty = false;             
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    while (true)
                    {
                        try
                        {
                            // Requires ProcessTempUnitCode and both limits to have values. The
                            // limits are submitted inside the try, only after the write succeeds.
                            SystemState.Instance.DeviceSvc.SetProcessTemperatureSensorLimits(Device3051SMV.Instance.ProcessTempUnitCode.Value.Value,
                                                                                             (float)Device3051SMV.Instance.VarMapPrimaryLSL.Value.Value,
                                                                                             (float)Device3051SMV.Instance.VarMapPrimaryUSL.Value.Value);

                            foreach (IDeviceProperty property in depModified2)
                            {
                                property.Submit();
                            }

                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            if (ce.IsCommunicationError)
                            {
                                DialogResult dr;
                                // A busy device shows its own dialog and is treated as Cancel, so
                                // the page goes offline and returns false without a retry.
                                if (ce.ErrorCode == CommunicationError.DEVICE_BUSY)
                                {
                                    ErrorDialog.DeviceBusy(this, ce);
                                    dr = DialogResult.Cancel;
                                }
                                else
                                {                                    
                                    dr = ErrorDialog.DeviceNotRespond(this, ce);
                                }
                                if (dr == DialogResult.Cancel)
                                {
                                    // set UI to offline
                                    if(ce.IsCommunicationError)
                                    {
                                        owner.controller.SetOffline();
                                        return false;
                                    }
                                }
                                else if (dr == DialogResult.Retry)
                                {
                                    continue;
                                }
                                // Reached for dialog results other than Cancel or Retry. Unlike
                                // the other failures, this one is not added to the error list.
                                fApply = false;
                            }
                            else
                            {
                                SystemState.Instance.DeviceSvc.Errors.Add(ce);
                                fApply = false;
                            }
                            fgListDirty = true;
                            break;
                        }
                    }
                    // After a successful write, the primary info is reread, then the process
                    // temperature info. Each read's communication failure is caught separately.
                    if(!fgListDirty)
                    {
                        VariableInformation vi = null;                        
                        try
                        {
                            vi = SystemState.Instance.DeviceSvc.GetPrimaryVariableInformation();
                        }
                        catch (CommunicationException)
                        {
                        }
                        if(vi != null)
                        {
                            // Stores the device's reported limits in the primary limit properties.
                            Device3051SMV.Instance.VarMapPrimaryUSL.Set(vi.UpperSensorLimit);
                            Device3051SMV.Instance.VarMapPrimaryLSL.Set(vi.LowerSensorLimit);
                        }
                        try
                        {
                            vi = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.ProcessTemperature);
                        }
                        catch (CommunicationException)
                        {
                        }
                        if (vi != null)
                        {
                            // Process temperature is the primary here, so its own unit and limits
                            // are refreshed from the same device data.
                            Device3051SMV.Instance.ProcessTempUnitCode.Set(vi.VariableUnits.TemperatureUnits);
                            Device3051SMV.Instance.ProcessTempLSL.Set(vi.LowerSensorLimit);
                            Device3051SMV.Instance.ProcessTempUSL.Set(vi.UpperSensorLimit);
                        }
                    }                 
                }
            }

            // ApplyPropertyList is called first in the expression, so the remaining properties are
            // always applied even when a grouped write failed. The result is false if either part
            // failed.
            fApply = ApplyPropertyList(list) && fApply;
            return fApply;
        }

        /// <summary>
        /// Sets up the handlers.
        /// </summary>
        public override void SetupHandlers()
        {
            // The base setup runs first; the flow rate unit is then made writable whatever the
            // current primary.
            base.SetupHandlers();

            this.propertyListRW.Add(Device3051SMV.Instance.FlowRateUnitCode);
            
            // The limits already feed OnSensorChanged; this also routes them to the base
            // OnPropertyChanged.
            Device3051SMV.Instance.VarMapPrimaryLSL.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
            Device3051SMV.Instance.VarMapPrimaryUSL.PropertyChanged += new PropertyChangedEventHandler(OnPropertyChanged);
        }

        /// <summary>
        /// Called when the page is reset.
        /// </summary>
        public override void OnReset()
        {
            // The base reset runs first, then the property bound to the unit combo is rolled back
            // to its old value. That property's type depends on which variable is primary.
            base.OnReset();
            if (this.unitCombo.DataBindings.Count > 0)
            {
                // The unit binding may come from a nullable-typed property or from the int-typed
                // flow rate unit code; types matching neither cast are handled through their
                // OldValue and Set members. The pending unit is rolled back to its old value.
                DeviceProperty<object> p = this.unitCombo.DataBindings[0].DataSource as DeviceProperty<object>;
                if (p == null)
                {
                    // The int-typed case is the flow rate unit code, whose handler compares it to
                    // an int-cast sentinel.
                    DeviceProperty<int> unitCodeProperty = this.unitCombo.DataBindings[0].DataSource as DeviceProperty<int>;
                    if (unitCodeProperty != null)
                    {
                        unitCodeProperty.Set(unitCodeProperty.OldValue);
                    }
                    else
                    {
                        object source = this.unitCombo.DataBindings[0].DataSource;
                        // Looks up a public OldValue property, then a Set overload whose single
                        // parameter has exactly OldValue's type. If the source is null or either
                        // member is missing, nothing is rolled back.
                        PropertyInfo oldValueInfo = source == null ? null : source.GetType().GetProperty("OldValue");
                        if (oldValueInfo != null)
                        {
                            MethodInfo setInfo = source.GetType().GetMethod("Set", new Type[] { oldValueInfo.PropertyType });
                            if (setInfo != null)
                            {
                                // Calls Set with the current OldValue, the same rollback the typed
                                // branches perform directly.
                                setInfo.Invoke(source, new object[] { oldValueInfo.GetValue(source, null) });
                            }
                        }
                    }
                }
                else
                {
                    // Object-typed unit property: restore its old value directly.
                    p.Set(p.OldValue);
                }
            }
        }
    }
}
