/*
 * Builds and drives a read-mostly page for the Device3051SMV singleton: the device tag and long
 * tag, the four mapped device variables, up to seven extra measurement rows, and density and
 * enthalpy. The constructor must run InitializeComponent, then InitializeBinding, then ManualCtor,
 * because each later step uses the controls and the first bindings that the earlier steps create.
 * When a variable mapping changes, its handler updates the slot's labels, its format and the
 * pv/sv/tv/fv fields. UpdateAdditionalMeasurement then fills the extra rows with available
 * variables the four slots do not already show, and records each choice in ms.
 * UpdateAdditionalCount hides the surplus rows and moves density and enthalpy up under the last
 * visible row, while value and unit-code events only re-read bindings or reset display formats.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// The groups sit in a 3-column TableLayoutPanel. The tag group is in cell (0,0) and the four
    /// mapped variables fill rows 1 and 2 of the first two columns. The additional-measurement
    /// group is in column 2 and spans three rows from row 1.
    /// </summary>
    internal class AllVariablesPageCtrl : BasePageCtrl
    {
        #region Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The two tag edits are the only editors here without ReadOnly. InitializeBinding binds
        /// them two-way and registers them in propertyListRW.
        /// </summary>
        private System.Windows.Forms.GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private WinUIControls.EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private WinUIControls.EATextEdit deviceLongTagEdit;
        private System.Windows.Forms.GroupBox primaryVariableGroup;
        private DevExpress.XtraEditors.LabelControl flowRateLabel;
        private DevExpress.XtraEditors.LabelControl flowRateULabel;
        private WinUIControls.EATextEdit flowRateEdit;
        private DevExpress.XtraEditors.LabelControl flowRateStatusLabel;
        private WinUIControls.EATextEdit flowRateStatusEdit;
        private System.Windows.Forms.GroupBox secondVariableGroup;
        private DevExpress.XtraEditors.LabelControl differentialPressureLabel;
        private DevExpress.XtraEditors.LabelControl differentialPressureULabel;
        private WinUIControls.EATextEdit differentialPressureEdit;
        private DevExpress.XtraEditors.LabelControl differentialPressureStatusLabel;
        private WinUIControls.EATextEdit differentialPressureStatusEdit;
        /// <summary>
        /// Code finds this group's measurement children at run time with Controls.Find(name,
        /// false), so they must stay direct children of this group.
        /// </summary>
        private System.Windows.Forms.GroupBox additionalMeasurementGroup;
        /// <summary>
        /// Row k's five controls must keep the names measurementkLabel, measurementkULabel,
        /// measurementkEdit, measurementkStatusLabel and measurementkStatusEdit, because Finetune,
        /// UpdateFormat, UpdateAdditionalMeasurement and UpdateAdditionalCount build these names as
        /// strings to look them up.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl measurement1Label;
        private DevExpress.XtraEditors.LabelControl measurement1ULabel;
        private WinUIControls.EATextEdit measurement1Edit;
        private DevExpress.XtraEditors.LabelControl measurement1StatusLabel;
        private WinUIControls.EATextEdit measurement1StatusEdit;
        private DevExpress.XtraEditors.LabelControl measurement2Label;
        private DevExpress.XtraEditors.LabelControl measurement2ULabel;
        private WinUIControls.EATextEdit measurement2Edit;
        private DevExpress.XtraEditors.LabelControl measurement2StatusLabel;
        private WinUIControls.EATextEdit measurement2StatusEdit;
        private DevExpress.XtraEditors.LabelControl measurement3Label;
        private DevExpress.XtraEditors.LabelControl measurement3ULabel;
        private WinUIControls.EATextEdit measurement3Edit;
        private DevExpress.XtraEditors.LabelControl measurement3StatusLabel;
        private WinUIControls.EATextEdit measurement3StatusEdit;
        private DevExpress.XtraEditors.LabelControl measurement4Label;
        private DevExpress.XtraEditors.LabelControl measurement4ULabel;
        private WinUIControls.EATextEdit measurement4Edit;
        private DevExpress.XtraEditors.LabelControl measurement4StatusLabel;
        private WinUIControls.EATextEdit measurement4StatusEdit;
        private DevExpress.XtraEditors.LabelControl measurement5Label;
        private DevExpress.XtraEditors.LabelControl measurement5ULabel;
        private WinUIControls.EATextEdit measurement5Edit;
        private DevExpress.XtraEditors.LabelControl measurement5StatusLabel;
        private WinUIControls.EATextEdit measurement5StatusEdit;
        private DevExpress.XtraEditors.LabelControl measurement6Label;
        private DevExpress.XtraEditors.LabelControl measurement6ULabel;
        private WinUIControls.EATextEdit measurement6Edit;
        private DevExpress.XtraEditors.LabelControl measurement6StatusLabel;
        private WinUIControls.EATextEdit measurement6StatusEdit;
        private DevExpress.XtraEditors.LabelControl measurement7Label;
        private DevExpress.XtraEditors.LabelControl measurement7ULabel;
        private WinUIControls.EATextEdit measurement7Edit;
        private DevExpress.XtraEditors.LabelControl measurement7StatusLabel;
        private WinUIControls.EATextEdit measurement7StatusEdit;
        /// <summary>
        /// The density and enthalpy rows have no status edit and keep fixed unit text.
        /// UpdateAdditionalCount recomputes their Top positions.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl densityLabel;
        private DevExpress.XtraEditors.LabelControl densityULabel;
        private WinUIControls.EATextEdit densityEdit;
        private DevExpress.XtraEditors.LabelControl enthalpyLabel;
        private DevExpress.XtraEditors.LabelControl enthalpyULabel;
        private WinUIControls.EATextEdit enthalpyEdit;
        private System.Windows.Forms.GroupBox thirdVariableGroup;
        private DevExpress.XtraEditors.LabelControl absolutePressureLabel;
        private DevExpress.XtraEditors.LabelControl absolutePressureULabel;
        private WinUIControls.EATextEdit absolutePressureEdit;
        private DevExpress.XtraEditors.LabelControl absolutePressureStatusLabel;
        private WinUIControls.EATextEdit absolutePressureStatusEdit;
        private System.Windows.Forms.GroupBox fourthVariableGroup;
        private DevExpress.XtraEditors.LabelControl processTemperatureLabel;
        private DevExpress.XtraEditors.LabelControl processTemperatureULabel;
        private WinUIControls.EATextEdit processTemperatureEdit;
        private DevExpress.XtraEditors.LabelControl processTemperatureStatusLabel;
        private WinUIControls.EATextEdit processTemperatureStatusEdit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The child controls in Controls are
            // disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            components = new System.ComponentModel.Container();
            base.Appearance.BackColor = System.Drawing.Color.Transparent;
            base.Appearance.Options.UseBackColor = true;
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            HeaderTextLeft = "Process Variables";
            HeaderTextRight = "All Variables";
            base.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            base.LookAndFeel.UseDefaultLookAndFeel = false;
            base.Name = "AllVariablesPageCtrl";
            HeaderIcon = Properties.Resources.lcd48;
            helpBtn.Click += new EventHandler(OnHelpBtn);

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
            Controls.Add(layout);

            // deviceTagGroup
            deviceTagGroup = new System.Windows.Forms.GroupBox();
            deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            deviceTagGroup.Text = "Device Tag";
            deviceTagGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            deviceTagGroup.TabStop = false;
            deviceTagGroup.Name = "deviceTagGroup";
            deviceTagGroup.Size = new System.Drawing.Size(256, 90);

            // deviceTagLabel
            deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            deviceTagLabel.AccessibleName = "deviceTagLabel";
            deviceTagLabel.Name = "deviceTagLabel";
            deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            deviceTagLabel.Text = "Tag:";
            deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            deviceTagLabel.Location = new System.Drawing.Point(10, 32);
            deviceTagGroup.Controls.Add(deviceTagLabel);

            // deviceTagEdit
            deviceTagEdit = new EA.WinUIControls.EATextEdit();
            deviceTagEdit.AccessibleName = "deviceTagEdit";
            deviceTagEdit.Name = "deviceTagEdit";
            deviceTagEdit.Size = new System.Drawing.Size(95, 20);
            deviceTagEdit.Location = new System.Drawing.Point(120, 30);
            deviceTagEdit.EnterMoveNextControl = true;
            deviceTagEdit.Properties.NullText = "";
            deviceTagEdit.ToolTipController = toolTipController;
            deviceTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceTagEdit);
            deviceTagEdit.Properties.MaxLength = 8;
            deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            deviceTagEdit.Validating += PackedAsciiValidating;
            deviceTagEdit.TextChanged += EditTextChanged;

            // deviceLongTagLabel
            deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            deviceLongTagLabel.Name = "deviceLongTagLabel";
            deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            deviceLongTagLabel.Text = "Long Tag:";
            deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            deviceLongTagLabel.Location = new System.Drawing.Point(10, 62);
            deviceTagGroup.Controls.Add(deviceLongTagLabel);

            // deviceLongTagEdit
            deviceLongTagEdit = new EA.WinUIControls.EATextEdit();
            deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            deviceLongTagEdit.Name = "deviceLongTagEdit";
            deviceLongTagEdit.Size = new System.Drawing.Size(95, 20);
            deviceLongTagEdit.Location = new System.Drawing.Point(120, 60);
            deviceLongTagEdit.EnterMoveNextControl = true;
            deviceLongTagEdit.Properties.NullText = "";
            deviceLongTagEdit.ToolTipController = toolTipController;
            deviceLongTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceLongTagEdit);
            deviceLongTagEdit.Properties.MaxLength = 32;
            deviceLongTagEdit.Validating += IsoLatinValidating;
            deviceLongTagEdit.TextChanged += EditTextChanged;

            layout.Controls.Add(deviceTagGroup, 0, 0);

            // primaryVariableGroup
            primaryVariableGroup = new System.Windows.Forms.GroupBox();
            primaryVariableGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            primaryVariableGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            primaryVariableGroup.Text = "Primary Variable";
            primaryVariableGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            primaryVariableGroup.TabStop = false;
            primaryVariableGroup.Name = "primaryVariableGroup";
            primaryVariableGroup.Size = new System.Drawing.Size(256, 90);

            // flowRateLabel
            flowRateLabel = new DevExpress.XtraEditors.LabelControl();
            flowRateLabel.AccessibleName = "flowRateLabel";
            flowRateLabel.Name = "flowRateLabel";
            flowRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            flowRateLabel.Size = new System.Drawing.Size(100, 20);
            flowRateLabel.Text = "Flow Rate:";
            flowRateLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            flowRateLabel.Location = new System.Drawing.Point(10, 32);
            primaryVariableGroup.Controls.Add(flowRateLabel);

            // flowRateULabel
            flowRateULabel = new DevExpress.XtraEditors.LabelControl();
            flowRateULabel.AccessibleName = "flowRateULabel";
            flowRateULabel.Name = "flowRateULabel";
            flowRateULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            flowRateULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            flowRateULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            flowRateULabel.Size = new System.Drawing.Size(42, 28);
            flowRateULabel.Text = "UOM";
            flowRateULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            flowRateULabel.Location = new System.Drawing.Point(225, 26);
            primaryVariableGroup.Controls.Add(flowRateULabel);

            // flowRateEdit
            flowRateEdit = new EA.WinUIControls.EATextEdit();
            flowRateEdit.AccessibleName = "flowRateEdit";
            flowRateEdit.Name = "flowRateEdit";
            flowRateEdit.Size = new System.Drawing.Size(95, 20);
            flowRateEdit.Location = new System.Drawing.Point(120, 30);
            flowRateEdit.EnterMoveNextControl = true;
            flowRateEdit.Properties.NullText = "";
            flowRateEdit.ToolTipController = toolTipController;
            flowRateEdit.ToolTip = "tt";
            primaryVariableGroup.Controls.Add(flowRateEdit);
            flowRateEdit.Properties.ReadOnly = true;
            flowRateEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            flowRateEdit.Properties.DisplayFormat.FormatString = "G6";
            flowRateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            flowRateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            flowRateEdit.Properties.EditFormat.FormatString = "G6";

            // flowRateStatusLabel
            flowRateStatusLabel = new DevExpress.XtraEditors.LabelControl();
            flowRateStatusLabel.AccessibleName = "flowRateStatusLabel";
            flowRateStatusLabel.Name = "flowRateStatusLabel";
            flowRateStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            flowRateStatusLabel.Size = new System.Drawing.Size(100, 20);
            flowRateStatusLabel.Text = "Flow Rate Status:";
            flowRateStatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            flowRateStatusLabel.Location = new System.Drawing.Point(10, 62);
            primaryVariableGroup.Controls.Add(flowRateStatusLabel);

            // flowRateStatusEdit
            flowRateStatusEdit = new EA.WinUIControls.EATextEdit();
            flowRateStatusEdit.AccessibleName = "flowRateStatusEdit";
            flowRateStatusEdit.Name = "flowRateStatusEdit";
            flowRateStatusEdit.Size = new System.Drawing.Size(95, 20);
            flowRateStatusEdit.Location = new System.Drawing.Point(120, 60);
            flowRateStatusEdit.EnterMoveNextControl = true;
            flowRateStatusEdit.Properties.NullText = "";
            flowRateStatusEdit.ToolTipController = toolTipController;
            flowRateStatusEdit.ToolTip = "tt";
            primaryVariableGroup.Controls.Add(flowRateStatusEdit);
            flowRateStatusEdit.Properties.ReadOnly = true;
            flowRateStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            layout.Controls.Add(primaryVariableGroup, 0, 1);

            // secondVariableGroup
            secondVariableGroup = new System.Windows.Forms.GroupBox();
            secondVariableGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            secondVariableGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            secondVariableGroup.Text = "2nd Variable";
            secondVariableGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            secondVariableGroup.TabStop = false;
            secondVariableGroup.Name = "secondVariableGroup";
            secondVariableGroup.Size = new System.Drawing.Size(256, 90);

            // differentialPressureLabel
            differentialPressureLabel = new DevExpress.XtraEditors.LabelControl();
            differentialPressureLabel.AccessibleName = "differentialPressureLabel";
            differentialPressureLabel.Name = "differentialPressureLabel";
            differentialPressureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            differentialPressureLabel.Size = new System.Drawing.Size(100, 20);
            differentialPressureLabel.Text = "Differential Pressure:";
            differentialPressureLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            differentialPressureLabel.Location = new System.Drawing.Point(10, 32);
            secondVariableGroup.Controls.Add(differentialPressureLabel);

            // differentialPressureULabel
            differentialPressureULabel = new DevExpress.XtraEditors.LabelControl();
            differentialPressureULabel.AccessibleName = "differentialPressureULabel";
            differentialPressureULabel.Name = "differentialPressureULabel";
            differentialPressureULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            differentialPressureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            differentialPressureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            differentialPressureULabel.Size = new System.Drawing.Size(42, 28);
            differentialPressureULabel.Text = "UOM";
            differentialPressureULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            differentialPressureULabel.Location = new System.Drawing.Point(225, 26);
            secondVariableGroup.Controls.Add(differentialPressureULabel);

            // differentialPressureEdit
            differentialPressureEdit = new EA.WinUIControls.EATextEdit();
            differentialPressureEdit.AccessibleName = "differentialPressureEdit";
            differentialPressureEdit.Name = "differentialPressureEdit";
            differentialPressureEdit.Size = new System.Drawing.Size(95, 20);
            differentialPressureEdit.Location = new System.Drawing.Point(120, 30);
            differentialPressureEdit.EnterMoveNextControl = true;
            differentialPressureEdit.Properties.NullText = "";
            differentialPressureEdit.ToolTipController = toolTipController;
            differentialPressureEdit.ToolTip = "tt";
            secondVariableGroup.Controls.Add(differentialPressureEdit);
            differentialPressureEdit.Properties.ReadOnly = true;
            differentialPressureEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            differentialPressureEdit.Properties.DisplayFormat.FormatString = "F2";
            differentialPressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            differentialPressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            differentialPressureEdit.Properties.EditFormat.FormatString = "F2";

            // differentialPressureStatusLabel
            differentialPressureStatusLabel = new DevExpress.XtraEditors.LabelControl();
            differentialPressureStatusLabel.AccessibleName = "differentialPressureStatusLabel";
            differentialPressureStatusLabel.Name = "differentialPressureStatusLabel";
            differentialPressureStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            differentialPressureStatusLabel.Size = new System.Drawing.Size(100, 20);
            differentialPressureStatusLabel.Text = "DP Status:";
            differentialPressureStatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            differentialPressureStatusLabel.Location = new System.Drawing.Point(10, 62);
            secondVariableGroup.Controls.Add(differentialPressureStatusLabel);

            // differentialPressureStatusEdit
            differentialPressureStatusEdit = new EA.WinUIControls.EATextEdit();
            differentialPressureStatusEdit.AccessibleName = "differentialPressureStatusEdit";
            differentialPressureStatusEdit.Name = "differentialPressureStatusEdit";
            differentialPressureStatusEdit.Size = new System.Drawing.Size(95, 20);
            differentialPressureStatusEdit.Location = new System.Drawing.Point(120, 60);
            differentialPressureStatusEdit.EnterMoveNextControl = true;
            differentialPressureStatusEdit.Properties.NullText = "";
            differentialPressureStatusEdit.ToolTipController = toolTipController;
            differentialPressureStatusEdit.ToolTip = "tt";
            secondVariableGroup.Controls.Add(differentialPressureStatusEdit);
            differentialPressureStatusEdit.Properties.ReadOnly = true;
            differentialPressureStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            layout.Controls.Add(secondVariableGroup, 1, 1);

            // additionalMeasurementGroup
            additionalMeasurementGroup = new System.Windows.Forms.GroupBox();
            additionalMeasurementGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            additionalMeasurementGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            additionalMeasurementGroup.Text = "Additional Measurement";
            additionalMeasurementGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            additionalMeasurementGroup.TabStop = false;
            additionalMeasurementGroup.Name = "additionalMeasurementGroup";
            additionalMeasurementGroup.Size = new System.Drawing.Size(256, 510);

            // measurement1Label
            measurement1Label = new DevExpress.XtraEditors.LabelControl();
            measurement1Label.AccessibleName = "measurement1Label";
            measurement1Label.Name = "measurement1Label";
            measurement1Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement1Label.Size = new System.Drawing.Size(100, 20);
            measurement1Label.Text = "Module Temperature:";
            measurement1Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement1Label.Location = new System.Drawing.Point(10, 32);
            additionalMeasurementGroup.Controls.Add(measurement1Label);

            // measurement1ULabel
            measurement1ULabel = new DevExpress.XtraEditors.LabelControl();
            measurement1ULabel.AccessibleName = "measurement1ULabel";
            measurement1ULabel.Name = "measurement1ULabel";
            measurement1ULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            measurement1ULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            measurement1ULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            measurement1ULabel.Size = new System.Drawing.Size(42, 28);
            measurement1ULabel.Text = "UOM";
            measurement1ULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement1ULabel.Location = new System.Drawing.Point(225, 26);
            additionalMeasurementGroup.Controls.Add(measurement1ULabel);

            // measurement1Edit
            measurement1Edit = new EA.WinUIControls.EATextEdit();
            measurement1Edit.AccessibleName = "measurement1Edit";
            measurement1Edit.Name = "measurement1Edit";
            measurement1Edit.Size = new System.Drawing.Size(95, 20);
            measurement1Edit.Location = new System.Drawing.Point(120, 30);
            measurement1Edit.EnterMoveNextControl = true;
            measurement1Edit.Properties.NullText = "";
            measurement1Edit.ToolTipController = toolTipController;
            measurement1Edit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement1Edit);
            measurement1Edit.Properties.ReadOnly = true;
            measurement1Edit.ForeColor = System.Drawing.SystemColors.WindowText;
            measurement1Edit.Properties.DisplayFormat.FormatString = "G6";
            measurement1Edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement1Edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement1Edit.Properties.EditFormat.FormatString = "G6";

            // measurement1StatusLabel
            measurement1StatusLabel = new DevExpress.XtraEditors.LabelControl();
            measurement1StatusLabel.AccessibleName = "measurement1StatusLabel";
            measurement1StatusLabel.Name = "measurement1StatusLabel";
            measurement1StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement1StatusLabel.Size = new System.Drawing.Size(100, 20);
            measurement1StatusLabel.Text = "Module Temp Status:";
            measurement1StatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement1StatusLabel.Location = new System.Drawing.Point(10, 62);
            additionalMeasurementGroup.Controls.Add(measurement1StatusLabel);

            // measurement1StatusEdit
            measurement1StatusEdit = new EA.WinUIControls.EATextEdit();
            measurement1StatusEdit.AccessibleName = "measurement1StatusEdit";
            measurement1StatusEdit.Name = "measurement1StatusEdit";
            measurement1StatusEdit.Size = new System.Drawing.Size(95, 20);
            measurement1StatusEdit.Location = new System.Drawing.Point(120, 60);
            measurement1StatusEdit.EnterMoveNextControl = true;
            measurement1StatusEdit.Properties.NullText = "";
            measurement1StatusEdit.ToolTipController = toolTipController;
            measurement1StatusEdit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement1StatusEdit);
            measurement1StatusEdit.Properties.ReadOnly = true;
            measurement1StatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            // measurement2Label
            measurement2Label = new DevExpress.XtraEditors.LabelControl();
            measurement2Label.AccessibleName = "measurement2Label";
            measurement2Label.Name = "measurement2Label";
            measurement2Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement2Label.Size = new System.Drawing.Size(100, 20);
            measurement2Label.Text = "Energy Rate:";
            measurement2Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement2Label.Location = new System.Drawing.Point(10, 92);
            additionalMeasurementGroup.Controls.Add(measurement2Label);

            // measurement2ULabel
            measurement2ULabel = new DevExpress.XtraEditors.LabelControl();
            measurement2ULabel.AccessibleName = "measurement2ULabel";
            measurement2ULabel.Name = "measurement2ULabel";
            measurement2ULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            measurement2ULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            measurement2ULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            measurement2ULabel.Size = new System.Drawing.Size(42, 28);
            measurement2ULabel.Text = "UOM";
            measurement2ULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement2ULabel.Location = new System.Drawing.Point(225, 86);
            additionalMeasurementGroup.Controls.Add(measurement2ULabel);

            // measurement2Edit
            measurement2Edit = new EA.WinUIControls.EATextEdit();
            measurement2Edit.AccessibleName = "measurement2Edit";
            measurement2Edit.Name = "measurement2Edit";
            measurement2Edit.Size = new System.Drawing.Size(95, 20);
            measurement2Edit.Location = new System.Drawing.Point(120, 90);
            measurement2Edit.EnterMoveNextControl = true;
            measurement2Edit.Properties.NullText = "";
            measurement2Edit.ToolTipController = toolTipController;
            measurement2Edit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement2Edit);
            measurement2Edit.Properties.ReadOnly = true;
            measurement2Edit.ForeColor = System.Drawing.SystemColors.WindowText;
            measurement2Edit.Properties.DisplayFormat.FormatString = "G6";
            measurement2Edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement2Edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement2Edit.Properties.EditFormat.FormatString = "G6";

            // measurement2StatusLabel
            measurement2StatusLabel = new DevExpress.XtraEditors.LabelControl();
            measurement2StatusLabel.AccessibleName = "measurement2StatusLabel";
            measurement2StatusLabel.Name = "measurement2StatusLabel";
            measurement2StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement2StatusLabel.Size = new System.Drawing.Size(100, 20);
            measurement2StatusLabel.Text = "Energy Rate Status:";
            measurement2StatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement2StatusLabel.Location = new System.Drawing.Point(10, 122);
            additionalMeasurementGroup.Controls.Add(measurement2StatusLabel);

            // measurement2StatusEdit
            measurement2StatusEdit = new EA.WinUIControls.EATextEdit();
            measurement2StatusEdit.AccessibleName = "measurement2StatusEdit";
            measurement2StatusEdit.Name = "measurement2StatusEdit";
            measurement2StatusEdit.Size = new System.Drawing.Size(95, 20);
            measurement2StatusEdit.Location = new System.Drawing.Point(120, 120);
            measurement2StatusEdit.EnterMoveNextControl = true;
            measurement2StatusEdit.Properties.NullText = "";
            measurement2StatusEdit.ToolTipController = toolTipController;
            measurement2StatusEdit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement2StatusEdit);
            measurement2StatusEdit.Properties.ReadOnly = true;
            measurement2StatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            // measurement3Label
            measurement3Label = new DevExpress.XtraEditors.LabelControl();
            measurement3Label.AccessibleName = "measurement3Label";
            measurement3Label.Name = "measurement3Label";
            measurement3Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement3Label.Size = new System.Drawing.Size(100, 20);
            measurement3Label.Text = "Totalizer:";
            measurement3Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement3Label.Location = new System.Drawing.Point(10, 152);
            additionalMeasurementGroup.Controls.Add(measurement3Label);

            // measurement3ULabel
            measurement3ULabel = new DevExpress.XtraEditors.LabelControl();
            measurement3ULabel.AccessibleName = "measurement3ULabel";
            measurement3ULabel.Name = "measurement3ULabel";
            measurement3ULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            measurement3ULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            measurement3ULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            measurement3ULabel.Size = new System.Drawing.Size(42, 28);
            measurement3ULabel.Text = "UOM";
            measurement3ULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement3ULabel.Location = new System.Drawing.Point(225, 146);
            additionalMeasurementGroup.Controls.Add(measurement3ULabel);

            // measurement3Edit
            measurement3Edit = new EA.WinUIControls.EATextEdit();
            measurement3Edit.AccessibleName = "measurement3Edit";
            measurement3Edit.Name = "measurement3Edit";
            measurement3Edit.Size = new System.Drawing.Size(95, 20);
            measurement3Edit.Location = new System.Drawing.Point(120, 150);
            measurement3Edit.EnterMoveNextControl = true;
            measurement3Edit.Properties.NullText = "";
            measurement3Edit.ToolTipController = toolTipController;
            measurement3Edit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement3Edit);
            measurement3Edit.Properties.ReadOnly = true;
            measurement3Edit.ForeColor = System.Drawing.SystemColors.WindowText;
            measurement3Edit.Properties.DisplayFormat.FormatString = "G5";
            measurement3Edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement3Edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement3Edit.Properties.EditFormat.FormatString = "G5";

            // measurement3StatusLabel
            measurement3StatusLabel = new DevExpress.XtraEditors.LabelControl();
            measurement3StatusLabel.AccessibleName = "measurement3StatusLabel";
            measurement3StatusLabel.Name = "measurement3StatusLabel";
            measurement3StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement3StatusLabel.Size = new System.Drawing.Size(100, 20);
            measurement3StatusLabel.Text = "Totalizer Status:";
            measurement3StatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement3StatusLabel.Location = new System.Drawing.Point(10, 182);
            additionalMeasurementGroup.Controls.Add(measurement3StatusLabel);

            // measurement3StatusEdit
            measurement3StatusEdit = new EA.WinUIControls.EATextEdit();
            measurement3StatusEdit.AccessibleName = "measurement3StatusEdit";
            measurement3StatusEdit.Name = "measurement3StatusEdit";
            measurement3StatusEdit.Size = new System.Drawing.Size(95, 20);
            measurement3StatusEdit.Location = new System.Drawing.Point(120, 180);
            measurement3StatusEdit.EnterMoveNextControl = true;
            measurement3StatusEdit.Properties.NullText = "";
            measurement3StatusEdit.ToolTipController = toolTipController;
            measurement3StatusEdit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement3StatusEdit);
            measurement3StatusEdit.Properties.ReadOnly = true;
            measurement3StatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            // measurement4Label
            measurement4Label = new DevExpress.XtraEditors.LabelControl();
            measurement4Label.AccessibleName = "measurement4Label";
            measurement4Label.Name = "measurement4Label";
            measurement4Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement4Label.Size = new System.Drawing.Size(100, 20);
            measurement4Label.Text = "Gage Pressure:";
            measurement4Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement4Label.Location = new System.Drawing.Point(10, 212);
            additionalMeasurementGroup.Controls.Add(measurement4Label);

            // measurement4ULabel
            measurement4ULabel = new DevExpress.XtraEditors.LabelControl();
            measurement4ULabel.AccessibleName = "measurement4ULabel";
            measurement4ULabel.Name = "measurement4ULabel";
            measurement4ULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            measurement4ULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            measurement4ULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            measurement4ULabel.Size = new System.Drawing.Size(42, 28);
            measurement4ULabel.Text = "UOM";
            measurement4ULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement4ULabel.Location = new System.Drawing.Point(225, 206);
            additionalMeasurementGroup.Controls.Add(measurement4ULabel);

            // measurement4Edit
            measurement4Edit = new EA.WinUIControls.EATextEdit();
            measurement4Edit.AccessibleName = "measurement4Edit";
            measurement4Edit.Name = "measurement4Edit";
            measurement4Edit.Size = new System.Drawing.Size(95, 20);
            measurement4Edit.Location = new System.Drawing.Point(120, 210);
            measurement4Edit.EnterMoveNextControl = true;
            measurement4Edit.Properties.NullText = "";
            measurement4Edit.ToolTipController = toolTipController;
            measurement4Edit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement4Edit);
            measurement4Edit.Properties.ReadOnly = true;
            measurement4Edit.ForeColor = System.Drawing.SystemColors.WindowText;
            measurement4Edit.Properties.DisplayFormat.FormatString = "F2";
            measurement4Edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement4Edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement4Edit.Properties.EditFormat.FormatString = "F2";

            // measurement4StatusLabel
            measurement4StatusLabel = new DevExpress.XtraEditors.LabelControl();
            measurement4StatusLabel.AccessibleName = "measurement4StatusLabel";
            measurement4StatusLabel.Name = "measurement4StatusLabel";
            measurement4StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement4StatusLabel.Size = new System.Drawing.Size(100, 20);
            measurement4StatusLabel.Text = "Gage Press Status:";
            measurement4StatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement4StatusLabel.Location = new System.Drawing.Point(10, 242);
            additionalMeasurementGroup.Controls.Add(measurement4StatusLabel);

            // measurement4StatusEdit
            measurement4StatusEdit = new EA.WinUIControls.EATextEdit();
            measurement4StatusEdit.AccessibleName = "measurement4StatusEdit";
            measurement4StatusEdit.Name = "measurement4StatusEdit";
            measurement4StatusEdit.Size = new System.Drawing.Size(95, 20);
            measurement4StatusEdit.Location = new System.Drawing.Point(120, 240);
            measurement4StatusEdit.EnterMoveNextControl = true;
            measurement4StatusEdit.Properties.NullText = "";
            measurement4StatusEdit.ToolTipController = toolTipController;
            measurement4StatusEdit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement4StatusEdit);
            measurement4StatusEdit.Properties.ReadOnly = true;
            measurement4StatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            // measurement5Label
            measurement5Label = new DevExpress.XtraEditors.LabelControl();
            measurement5Label.AccessibleName = "measurement5Label";
            measurement5Label.Name = "measurement5Label";
            measurement5Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement5Label.Size = new System.Drawing.Size(100, 20);
            measurement5Label.Text = "Flow Rate:";
            measurement5Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement5Label.Location = new System.Drawing.Point(10, 272);
            additionalMeasurementGroup.Controls.Add(measurement5Label);

            // measurement5ULabel
            measurement5ULabel = new DevExpress.XtraEditors.LabelControl();
            measurement5ULabel.AccessibleName = "measurement5ULabel";
            measurement5ULabel.Name = "measurement5ULabel";
            measurement5ULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            measurement5ULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            measurement5ULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            measurement5ULabel.Size = new System.Drawing.Size(42, 28);
            measurement5ULabel.Text = "UOM";
            measurement5ULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement5ULabel.Location = new System.Drawing.Point(225, 266);
            additionalMeasurementGroup.Controls.Add(measurement5ULabel);

            // measurement5Edit
            measurement5Edit = new EA.WinUIControls.EATextEdit();
            measurement5Edit.AccessibleName = "measurement5Edit";
            measurement5Edit.Name = "measurement5Edit";
            measurement5Edit.Size = new System.Drawing.Size(95, 20);
            measurement5Edit.Location = new System.Drawing.Point(120, 270);
            measurement5Edit.EnterMoveNextControl = true;
            measurement5Edit.Properties.NullText = "";
            measurement5Edit.ToolTipController = toolTipController;
            measurement5Edit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement5Edit);
            measurement5Edit.Properties.ReadOnly = true;
            measurement5Edit.ForeColor = System.Drawing.SystemColors.WindowText;
            measurement5Edit.Properties.DisplayFormat.FormatString = "G6";
            measurement5Edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement5Edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement5Edit.Properties.EditFormat.FormatString = "G6";

            // measurement5StatusLabel
            measurement5StatusLabel = new DevExpress.XtraEditors.LabelControl();
            measurement5StatusLabel.AccessibleName = "measurement5StatusLabel";
            measurement5StatusLabel.Name = "measurement5StatusLabel";
            measurement5StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement5StatusLabel.Size = new System.Drawing.Size(100, 20);
            measurement5StatusLabel.Text = "Flow Rate Status:";
            measurement5StatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement5StatusLabel.Location = new System.Drawing.Point(10, 302);
            additionalMeasurementGroup.Controls.Add(measurement5StatusLabel);

            // measurement5StatusEdit
            measurement5StatusEdit = new EA.WinUIControls.EATextEdit();
            measurement5StatusEdit.AccessibleName = "measurement5StatusEdit";
            measurement5StatusEdit.Name = "measurement5StatusEdit";
            measurement5StatusEdit.Size = new System.Drawing.Size(95, 20);
            measurement5StatusEdit.Location = new System.Drawing.Point(120, 300);
            measurement5StatusEdit.EnterMoveNextControl = true;
            measurement5StatusEdit.Properties.NullText = "";
            measurement5StatusEdit.ToolTipController = toolTipController;
            measurement5StatusEdit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement5StatusEdit);
            measurement5StatusEdit.Properties.ReadOnly = true;
            measurement5StatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            // measurement6Label
            measurement6Label = new DevExpress.XtraEditors.LabelControl();
            measurement6Label.AccessibleName = "measurement6Label";
            measurement6Label.Name = "measurement6Label";
            measurement6Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement6Label.Size = new System.Drawing.Size(100, 20);
            measurement6Label.Text = "Differential Pressure:";
            measurement6Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement6Label.Location = new System.Drawing.Point(10, 332);
            additionalMeasurementGroup.Controls.Add(measurement6Label);

            // measurement6ULabel
            measurement6ULabel = new DevExpress.XtraEditors.LabelControl();
            measurement6ULabel.AccessibleName = "measurement6ULabel";
            measurement6ULabel.Name = "measurement6ULabel";
            measurement6ULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            measurement6ULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            measurement6ULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            measurement6ULabel.Size = new System.Drawing.Size(42, 28);
            measurement6ULabel.Text = "UOM";
            measurement6ULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement6ULabel.Location = new System.Drawing.Point(225, 326);
            additionalMeasurementGroup.Controls.Add(measurement6ULabel);

            // measurement6Edit
            measurement6Edit = new EA.WinUIControls.EATextEdit();
            measurement6Edit.AccessibleName = "measurement6Edit";
            measurement6Edit.Name = "measurement6Edit";
            measurement6Edit.Size = new System.Drawing.Size(95, 20);
            measurement6Edit.Location = new System.Drawing.Point(120, 330);
            measurement6Edit.EnterMoveNextControl = true;
            measurement6Edit.Properties.NullText = "";
            measurement6Edit.ToolTipController = toolTipController;
            measurement6Edit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement6Edit);
            measurement6Edit.Properties.ReadOnly = true;
            measurement6Edit.ForeColor = System.Drawing.SystemColors.WindowText;
            measurement6Edit.Properties.DisplayFormat.FormatString = "G6";
            measurement6Edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement6Edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement6Edit.Properties.EditFormat.FormatString = "G6";

            // measurement6StatusLabel
            measurement6StatusLabel = new DevExpress.XtraEditors.LabelControl();
            measurement6StatusLabel.AccessibleName = "measurement6StatusLabel";
            measurement6StatusLabel.Name = "measurement6StatusLabel";
            measurement6StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement6StatusLabel.Size = new System.Drawing.Size(100, 20);
            measurement6StatusLabel.Text = "DP Status:";
            measurement6StatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement6StatusLabel.Location = new System.Drawing.Point(10, 362);
            additionalMeasurementGroup.Controls.Add(measurement6StatusLabel);

            // measurement6StatusEdit
            measurement6StatusEdit = new EA.WinUIControls.EATextEdit();
            measurement6StatusEdit.AccessibleName = "measurement6StatusEdit";
            measurement6StatusEdit.Name = "measurement6StatusEdit";
            measurement6StatusEdit.Size = new System.Drawing.Size(95, 20);
            measurement6StatusEdit.Location = new System.Drawing.Point(120, 360);
            measurement6StatusEdit.EnterMoveNextControl = true;
            measurement6StatusEdit.Properties.NullText = "";
            measurement6StatusEdit.ToolTipController = toolTipController;
            measurement6StatusEdit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement6StatusEdit);
            measurement6StatusEdit.Properties.ReadOnly = true;
            measurement6StatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            // measurement7Label
            measurement7Label = new DevExpress.XtraEditors.LabelControl();
            measurement7Label.AccessibleName = "measurement7Label";
            measurement7Label.Name = "measurement7Label";
            measurement7Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement7Label.Size = new System.Drawing.Size(100, 20);
            measurement7Label.Text = "Absolute Pressure:";
            measurement7Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement7Label.Location = new System.Drawing.Point(10, 392);
            additionalMeasurementGroup.Controls.Add(measurement7Label);

            // measurement7ULabel
            measurement7ULabel = new DevExpress.XtraEditors.LabelControl();
            measurement7ULabel.AccessibleName = "measurement7ULabel";
            measurement7ULabel.Name = "measurement7ULabel";
            measurement7ULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            measurement7ULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            measurement7ULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            measurement7ULabel.Size = new System.Drawing.Size(42, 28);
            measurement7ULabel.Text = "UOM";
            measurement7ULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement7ULabel.Location = new System.Drawing.Point(225, 386);
            additionalMeasurementGroup.Controls.Add(measurement7ULabel);

            // measurement7Edit
            measurement7Edit = new EA.WinUIControls.EATextEdit();
            measurement7Edit.AccessibleName = "measurement7Edit";
            measurement7Edit.Name = "measurement7Edit";
            measurement7Edit.Size = new System.Drawing.Size(95, 20);
            measurement7Edit.Location = new System.Drawing.Point(120, 390);
            measurement7Edit.EnterMoveNextControl = true;
            measurement7Edit.Properties.NullText = "";
            measurement7Edit.ToolTipController = toolTipController;
            measurement7Edit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement7Edit);
            measurement7Edit.Properties.ReadOnly = true;
            measurement7Edit.ForeColor = System.Drawing.SystemColors.WindowText;
            measurement7Edit.Properties.DisplayFormat.FormatString = "G6";
            measurement7Edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement7Edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            measurement7Edit.Properties.EditFormat.FormatString = "G6";

            // measurement7StatusLabel
            measurement7StatusLabel = new DevExpress.XtraEditors.LabelControl();
            measurement7StatusLabel.AccessibleName = "measurement7StatusLabel";
            measurement7StatusLabel.Name = "measurement7StatusLabel";
            measurement7StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            measurement7StatusLabel.Size = new System.Drawing.Size(100, 20);
            measurement7StatusLabel.Text = "AP Status:";
            measurement7StatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            measurement7StatusLabel.Location = new System.Drawing.Point(10, 422);
            additionalMeasurementGroup.Controls.Add(measurement7StatusLabel);

            // measurement7StatusEdit
            measurement7StatusEdit = new EA.WinUIControls.EATextEdit();
            measurement7StatusEdit.AccessibleName = "measurement7StatusEdit";
            measurement7StatusEdit.Name = "measurement7StatusEdit";
            measurement7StatusEdit.Size = new System.Drawing.Size(95, 20);
            measurement7StatusEdit.Location = new System.Drawing.Point(120, 420);
            measurement7StatusEdit.EnterMoveNextControl = true;
            measurement7StatusEdit.Properties.NullText = "";
            measurement7StatusEdit.ToolTipController = toolTipController;
            measurement7StatusEdit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(measurement7StatusEdit);
            measurement7StatusEdit.Properties.ReadOnly = true;
            measurement7StatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            // densityLabel
            densityLabel = new DevExpress.XtraEditors.LabelControl();
            densityLabel.AccessibleName = "densityLabel";
            densityLabel.Name = "densityLabel";
            densityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            densityLabel.Size = new System.Drawing.Size(100, 20);
            densityLabel.Text = "Density:";
            densityLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            densityLabel.Location = new System.Drawing.Point(10, 452);
            additionalMeasurementGroup.Controls.Add(densityLabel);

            // densityULabel
            densityULabel = new DevExpress.XtraEditors.LabelControl();
            densityULabel.AccessibleName = "densityULabel";
            densityULabel.Name = "densityULabel";
            densityULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            densityULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            densityULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            densityULabel.Size = new System.Drawing.Size(42, 28);
            densityULabel.Text = "Lbm/cuft";
            densityULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            densityULabel.Location = new System.Drawing.Point(225, 446);
            additionalMeasurementGroup.Controls.Add(densityULabel);

            // densityEdit
            densityEdit = new EA.WinUIControls.EATextEdit();
            densityEdit.AccessibleName = "densityEdit";
            densityEdit.Name = "densityEdit";
            densityEdit.Size = new System.Drawing.Size(95, 20);
            densityEdit.Location = new System.Drawing.Point(120, 450);
            densityEdit.EnterMoveNextControl = true;
            densityEdit.Properties.NullText = "";
            densityEdit.ToolTipController = toolTipController;
            densityEdit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(densityEdit);
            densityEdit.Properties.ReadOnly = true;
            densityEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            densityEdit.Properties.DisplayFormat.FormatString = "F6";
            densityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            densityEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            densityEdit.Properties.EditFormat.FormatString = "F6";

            // enthalpyLabel
            enthalpyLabel = new DevExpress.XtraEditors.LabelControl();
            enthalpyLabel.AccessibleName = "enthalpyLabel";
            enthalpyLabel.Name = "enthalpyLabel";
            enthalpyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            enthalpyLabel.Size = new System.Drawing.Size(100, 20);
            enthalpyLabel.Text = "Enthalpy:";
            enthalpyLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            enthalpyLabel.Location = new System.Drawing.Point(10, 482);
            additionalMeasurementGroup.Controls.Add(enthalpyLabel);

            // enthalpyULabel
            enthalpyULabel = new DevExpress.XtraEditors.LabelControl();
            enthalpyULabel.AccessibleName = "enthalpyULabel";
            enthalpyULabel.Name = "enthalpyULabel";
            enthalpyULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            enthalpyULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            enthalpyULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            enthalpyULabel.Size = new System.Drawing.Size(42, 28);
            enthalpyULabel.Text = "BTU/lbm";
            enthalpyULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            enthalpyULabel.Location = new System.Drawing.Point(225, 476);
            additionalMeasurementGroup.Controls.Add(enthalpyULabel);

            // enthalpyEdit
            enthalpyEdit = new EA.WinUIControls.EATextEdit();
            enthalpyEdit.AccessibleName = "enthalpyEdit";
            enthalpyEdit.Name = "enthalpyEdit";
            enthalpyEdit.Size = new System.Drawing.Size(95, 20);
            enthalpyEdit.Location = new System.Drawing.Point(120, 480);
            enthalpyEdit.EnterMoveNextControl = true;
            enthalpyEdit.Properties.NullText = "";
            enthalpyEdit.ToolTipController = toolTipController;
            enthalpyEdit.ToolTip = "tt";
            additionalMeasurementGroup.Controls.Add(enthalpyEdit);
            enthalpyEdit.Properties.ReadOnly = true;
            enthalpyEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            enthalpyEdit.Properties.DisplayFormat.FormatString = "F6";
            enthalpyEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            enthalpyEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            enthalpyEdit.Properties.EditFormat.FormatString = "F6";

            layout.SetRowSpan(additionalMeasurementGroup, 3);
            layout.Controls.Add(additionalMeasurementGroup, 2, 1);

            // thirdVariableGroup
            thirdVariableGroup = new System.Windows.Forms.GroupBox();
            thirdVariableGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            thirdVariableGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            thirdVariableGroup.Text = "3rd Variable";
            thirdVariableGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            thirdVariableGroup.TabStop = false;
            thirdVariableGroup.Name = "thirdVariableGroup";
            thirdVariableGroup.Size = new System.Drawing.Size(256, 90);

            // absolutePressureLabel
            absolutePressureLabel = new DevExpress.XtraEditors.LabelControl();
            absolutePressureLabel.AccessibleName = "absolutePressureLabel";
            absolutePressureLabel.Name = "absolutePressureLabel";
            absolutePressureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            absolutePressureLabel.Size = new System.Drawing.Size(100, 20);
            absolutePressureLabel.Text = "Absolute Pressure:";
            absolutePressureLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            absolutePressureLabel.Location = new System.Drawing.Point(10, 32);
            thirdVariableGroup.Controls.Add(absolutePressureLabel);

            // absolutePressureULabel
            absolutePressureULabel = new DevExpress.XtraEditors.LabelControl();
            absolutePressureULabel.AccessibleName = "absolutePressureULabel";
            absolutePressureULabel.Name = "absolutePressureULabel";
            absolutePressureULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            absolutePressureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            absolutePressureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            absolutePressureULabel.Size = new System.Drawing.Size(42, 28);
            absolutePressureULabel.Text = "UOM";
            absolutePressureULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            absolutePressureULabel.Location = new System.Drawing.Point(225, 26);
            thirdVariableGroup.Controls.Add(absolutePressureULabel);

            // absolutePressureEdit
            absolutePressureEdit = new EA.WinUIControls.EATextEdit();
            absolutePressureEdit.AccessibleName = "absolutePressureEdit";
            absolutePressureEdit.Name = "absolutePressureEdit";
            absolutePressureEdit.Size = new System.Drawing.Size(95, 20);
            absolutePressureEdit.Location = new System.Drawing.Point(120, 30);
            absolutePressureEdit.EnterMoveNextControl = true;
            absolutePressureEdit.Properties.NullText = "";
            absolutePressureEdit.ToolTipController = toolTipController;
            absolutePressureEdit.ToolTip = "tt";
            thirdVariableGroup.Controls.Add(absolutePressureEdit);
            absolutePressureEdit.Properties.ReadOnly = true;
            absolutePressureEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            absolutePressureEdit.Properties.DisplayFormat.FormatString = "F2";
            absolutePressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            absolutePressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            absolutePressureEdit.Properties.EditFormat.FormatString = "F2";

            // absolutePressureStatusLabel
            absolutePressureStatusLabel = new DevExpress.XtraEditors.LabelControl();
            absolutePressureStatusLabel.AccessibleName = "absolutePressureStatusLabel";
            absolutePressureStatusLabel.Name = "absolutePressureStatusLabel";
            absolutePressureStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            absolutePressureStatusLabel.Size = new System.Drawing.Size(100, 20);
            absolutePressureStatusLabel.Text = "AP Status:";
            absolutePressureStatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            absolutePressureStatusLabel.Location = new System.Drawing.Point(10, 62);
            thirdVariableGroup.Controls.Add(absolutePressureStatusLabel);

            // absolutePressureStatusEdit
            absolutePressureStatusEdit = new EA.WinUIControls.EATextEdit();
            absolutePressureStatusEdit.AccessibleName = "absolutePressureStatusEdit";
            absolutePressureStatusEdit.Name = "absolutePressureStatusEdit";
            absolutePressureStatusEdit.Size = new System.Drawing.Size(95, 20);
            absolutePressureStatusEdit.Location = new System.Drawing.Point(120, 60);
            absolutePressureStatusEdit.EnterMoveNextControl = true;
            absolutePressureStatusEdit.Properties.NullText = "";
            absolutePressureStatusEdit.ToolTipController = toolTipController;
            absolutePressureStatusEdit.ToolTip = "tt";
            thirdVariableGroup.Controls.Add(absolutePressureStatusEdit);
            absolutePressureStatusEdit.Properties.ReadOnly = true;
            absolutePressureStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            layout.Controls.Add(thirdVariableGroup, 0, 2);

            // fourthVariableGroup
            fourthVariableGroup = new System.Windows.Forms.GroupBox();
            fourthVariableGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            fourthVariableGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            fourthVariableGroup.Text = "4th Variable";
            fourthVariableGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            fourthVariableGroup.TabStop = false;
            fourthVariableGroup.Name = "fourthVariableGroup";
            fourthVariableGroup.Size = new System.Drawing.Size(256, 90);

            // processTemperatureLabel
            processTemperatureLabel = new DevExpress.XtraEditors.LabelControl();
            processTemperatureLabel.AccessibleName = "processTemperatureLabel";
            processTemperatureLabel.Name = "processTemperatureLabel";
            processTemperatureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            processTemperatureLabel.Size = new System.Drawing.Size(100, 20);
            processTemperatureLabel.Text = "Process Temperature:";
            processTemperatureLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            processTemperatureLabel.Location = new System.Drawing.Point(10, 32);
            fourthVariableGroup.Controls.Add(processTemperatureLabel);

            // processTemperatureULabel
            processTemperatureULabel = new DevExpress.XtraEditors.LabelControl();
            processTemperatureULabel.AccessibleName = "processTemperatureULabel";
            processTemperatureULabel.Name = "processTemperatureULabel";
            processTemperatureULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            processTemperatureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            processTemperatureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            processTemperatureULabel.Size = new System.Drawing.Size(42, 28);
            processTemperatureULabel.Text = "UOM";
            processTemperatureULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            processTemperatureULabel.Location = new System.Drawing.Point(225, 26);
            fourthVariableGroup.Controls.Add(processTemperatureULabel);

            // processTemperatureEdit
            processTemperatureEdit = new EA.WinUIControls.EATextEdit();
            processTemperatureEdit.AccessibleName = "processTemperatureEdit";
            processTemperatureEdit.Name = "processTemperatureEdit";
            processTemperatureEdit.Size = new System.Drawing.Size(95, 20);
            processTemperatureEdit.Location = new System.Drawing.Point(120, 30);
            processTemperatureEdit.EnterMoveNextControl = true;
            processTemperatureEdit.Properties.NullText = "";
            processTemperatureEdit.ToolTipController = toolTipController;
            processTemperatureEdit.ToolTip = "tt";
            fourthVariableGroup.Controls.Add(processTemperatureEdit);
            processTemperatureEdit.Properties.ReadOnly = true;
            processTemperatureEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            processTemperatureEdit.Properties.DisplayFormat.FormatString = "F2";
            processTemperatureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            processTemperatureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            processTemperatureEdit.Properties.EditFormat.FormatString = "F2";

            // processTemperatureStatusLabel
            processTemperatureStatusLabel = new DevExpress.XtraEditors.LabelControl();
            processTemperatureStatusLabel.AccessibleName = "processTemperatureStatusLabel";
            processTemperatureStatusLabel.Name = "processTemperatureStatusLabel";
            processTemperatureStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            processTemperatureStatusLabel.Size = new System.Drawing.Size(100, 20);
            processTemperatureStatusLabel.Text = "Process Temp Status:";
            processTemperatureStatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            processTemperatureStatusLabel.Location = new System.Drawing.Point(10, 62);
            fourthVariableGroup.Controls.Add(processTemperatureStatusLabel);

            // processTemperatureStatusEdit
            processTemperatureStatusEdit = new EA.WinUIControls.EATextEdit();
            processTemperatureStatusEdit.AccessibleName = "processTemperatureStatusEdit";
            processTemperatureStatusEdit.Name = "processTemperatureStatusEdit";
            processTemperatureStatusEdit.Size = new System.Drawing.Size(95, 20);
            processTemperatureStatusEdit.Location = new System.Drawing.Point(120, 60);
            processTemperatureStatusEdit.EnterMoveNextControl = true;
            processTemperatureStatusEdit.Properties.NullText = "";
            processTemperatureStatusEdit.ToolTipController = toolTipController;
            processTemperatureStatusEdit.ToolTip = "tt";
            fourthVariableGroup.Controls.Add(processTemperatureStatusEdit);
            processTemperatureStatusEdit.Properties.ReadOnly = true;
            processTemperatureStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            layout.Controls.Add(fourthVariableGroup, 1, 2);
        }

        /// <summary>
        /// Called when help button is clicked.
        /// </summary>
        private void OnHelpBtn(object sender, EventArgs args)
        {
            // Shows help under the topic key "All Variables" through the owner frame's UIPManager.
            // InitializeComponent attaches this handler to the base helpBtn.
            owner.UIPManager.Help("All Variables");
        }

        /// <summary>
        /// Creates the fixed bindings. Each mapped-variable edit gets its EditValue binding first,
        /// so DataBindings[0] in OnValueChanged and in the VisibleChanged handler refers to the
        /// value binding.
        /// </summary>
        private void InitializeBinding()
        {
            // Device Tag
            deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);
            // BackColor follows the property's highlight colour. OnPropertyChanged mode on the
            // EditValue binding above writes each keystroke back to Tag.
            deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);
            // The page registers only Tag and LongTag in the base class's propertyListRW.
            this.propertyListRW.Add(Device3051SMV.Instance.Tag);

            // LongTag uses the same two-way value binding and highlight binding as Tag.
            deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);
            deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.LongTag);

            // Primary Variable
            flowRateULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit);
            // These use the three-argument Add, so formatting is off and the default update mode
            // applies. The edits are read-only, so nothing is written back.
            flowRateEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryValue);
            flowRateStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryStatus);

            // Secondary Variable
            differentialPressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap2Unit);
            // The second slot uses the same three DeviceGuiHelpers bindings as the primary slot,
            // keyed by the VarMap2 identifiers.
            differentialPressureEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap2Value);
            differentialPressureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap2Status);

            // Additional Measurement
            densityEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.AuxDensity, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);
            // Density and enthalpy bind straight to device properties rather than to
            // DeviceGuiHelpers. An AuxDensity change also forces a re-read in WireConditionals.
            densityEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.AuxDensity, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);
            enthalpyEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.FlowEnthalpy, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);
            enthalpyEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.FlowEnthalpy, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            // Third Variable
            absolutePressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap3Unit);
            // The third slot follows the same pattern with the VarMap3 identifiers.
            absolutePressureEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap3Value);
            absolutePressureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap3Status);

            // Fourth Variable
            processTemperatureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap4Unit);
            // The fourth slot follows the same pattern with the VarMap4 identifiers.
            processTemperatureEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap4Value);
            processTemperatureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap4Status);
        }

        /// <summary>
        /// All four mapping handlers write this field. When online with the mapping's Changed flag
        /// set they store OldValue, and otherwise they store PreviousValue, so it holds whatever
        /// the last handler to run stored.
        /// </summary>
        private DeviceVariableCode? oldVariable;
        /// <summary>
        /// pv, sv, tv and fv mirror the last accepted code of each variable mapping, and they start
        /// at the variables named by the designer labels. sv has no initializer and starts at the
        /// enum's default value. UpdateFormat and UpdateAdditionalCount read these four fields, and
        /// FindNonExistingDeviceVariable treats them as already shown.
        /// </summary>
        private DeviceVariableCode pv = DeviceVariableCode.FlowRate;
        private DeviceVariableCode sv;
        private DeviceVariableCode tv = DeviceVariableCode.StaticPressAbsolute;
        private DeviceVariableCode fv = DeviceVariableCode.ProcessTemp;
        #endregion
        #endregion

        /// <summary>
        /// ms[k-1] is the variable that measurement row k is bound to, or null if the row has never
        /// been assigned. An entry is overwritten only when the row's computed variable changes.
        /// </summary>
        private DeviceVariableCode?[] ms = new DeviceVariableCode?[7];
        /// <summary>
        /// This is the number of measurement rows in the group. The loop in Finetune declares a
        /// local also named add, which hides this constant inside that loop.
        /// </summary>
        private const int add = 7;
        /// <summary>
        /// These hold the Top values of densityEdit and enthalpyEdit after Finetune's shift.
        /// UpdateAdditionalCount restores them when all seven rows are visible.
        /// </summary>
        private int densityTop, enthalpyTop;

        /// <summary>
        /// Page initialization.
        /// </summary>
        public AllVariablesPageCtrl(MainFrame owner)
            : base(owner)
        {
            // Call the designer generated method.
            InitializeComponent();

            // Perform data binding.
            InitializeBinding();

            // Other intialization.
            ManualCtor();
        }

        /// <summary>
        /// Performs manual control intialization.
        /// </summary>
        private void ManualCtor()
        {
            // Finetune input controls.
            Finetune();

            // Wire up conditional behavior.
            WireConditionals();
        }

        /// <summary>
        /// Finetunes visual presentation of some input controls.
        /// </summary>
        private void Finetune()
        {
            // The read-only slot edits get the Control background. The loop below gives the same
            // background to the measurement edits.
            flowRateEdit.BackColor = System.Drawing.SystemColors.Control;
            flowRateStatusEdit.BackColor = System.Drawing.SystemColors.Control;
            differentialPressureEdit.BackColor = System.Drawing.SystemColors.Control;
            differentialPressureStatusEdit.BackColor = System.Drawing.SystemColors.Control;
            absolutePressureEdit.BackColor = System.Drawing.SystemColors.Control;
            absolutePressureStatusEdit.BackColor = System.Drawing.SystemColors.Control;
            processTemperatureEdit.BackColor = System.Drawing.SystemColors.Control;
            processTemperatureStatusEdit.BackColor = System.Drawing.SystemColors.Control;

            // Move the measurement rows closer together.
            int move = 7;
            // Row k's value controls move up by 7 + 6(k-1) pixels and its status controls by 3
            // more. For example, row 1 goes 30→23 and 60→50, and row 2 goes 90→77 and 120→104.
            // Every line then sits 27 pixels below the one before instead of 30.
            for (int add = 1; add <= 7; add++)
            {
                string measBaseName = "measurement" + add.ToString(CultureInfo.InvariantCulture);

                // Edit
                Control[] list = additionalMeasurementGroup.Controls.Find(measBaseName + "Edit", false);
                // Find returns an empty array for a name with no matching control, so the length
                // check skips that control.
                if (list != null && list.Length > 0) { list[0].Top -= move; list[0].BackColor = System.Drawing.SystemColors.Control; }
                list = additionalMeasurementGroup.Controls.Find(measBaseName + "Label", false);
                if (list != null && list.Length > 0) { list[0].Top -= move; }
                list = additionalMeasurementGroup.Controls.Find(measBaseName + "ULabel", false);
                if (list != null && list.Length > 0) { list[0].Top -= move; }

                // Each row adds 6 to move in total, 3 of it between its value line and its status
                // line.
                move += 3;

                // Status Edit
                list = additionalMeasurementGroup.Controls.Find(measBaseName + "StatusEdit", false);
                if (list != null && list.Length > 0) { list[0].Top -= move; list[0].BackColor = System.Drawing.SystemColors.Control; }
                list = additionalMeasurementGroup.Controls.Find(measBaseName + "StatusLabel", false);
                if (list != null && list.Length > 0) { list[0].Top -= move; }

                move += 3;
            }

            // After seven rows move is 49, so density goes from 450 to 401, which is 27 below
            // measurement7StatusEdit at 374.
            densityEdit.Top -= move;
            densityLabel.Top -= move;
            densityULabel.Top -= move;

            // Enthalpy moves up 52, from 480 to 428, which keeps the 27-pixel pitch below density.
            enthalpyEdit.Top -= 52;
            enthalpyLabel.Top -= 52;
            enthalpyULabel.Top -= 52;

            // Shrinks the group from 510 to 457 pixels high to match the tighter rows.
            additionalMeasurementGroup.Height -= 53;

            // These tops must be captured after the shift above, because UpdateAdditionalCount
            // restores exactly these positions.
            densityTop = densityEdit.Top;
            enthalpyTop = enthalpyEdit.Top;

            // Sets the initial row visibility from the starting pv/sv/tv/fv values, before any
            // mapping event arrives.
            UpdateAdditionalCount();
        }

        /// <summary>
        /// Wires up conditional behavior.
        /// </summary>
        private void WireConditionals()
        {
            // Each time the page becomes visible, its controls are enabled according to the
            // device's online state. The second to fourth slot edits then re-read their value
            // binding, and the Count checks avoid indexing an empty binding list.
            VisibleChanged += delegate (object sender, EventArgs e)
            {
                if (Visible)
                {
                    SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);

                    // Refresh values of the mapped variables.
                    if (differentialPressureEdit.DataBindings.Count > 0)
                        differentialPressureEdit.DataBindings[0].ReadValue();
                    if (absolutePressureEdit.DataBindings.Count > 0)
                        absolutePressureEdit.DataBindings[0].ReadValue();
                    if (processTemperatureEdit.DataBindings.Count > 0)
                        processTemperatureEdit.DataBindings[0].ReadValue();
                }
            };

            // Mapping changes drive the On*Changed handlers, which update the labels, the format
            // and the measurement rows.
            Device3051SMV.Instance.VarMapPrimary.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPvChanged);
            Device3051SMV.Instance.VarMap2.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnSvChanged);
            Device3051SMV.Instance.VarMap3.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnTvChanged);
            Device3051SMV.Instance.VarMap4.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnFvChanged);

            // A unit-code change only resets the display format of edits that show that variable.
            // The bindings are left in place.
            Device3051SMV.Instance.StaticPressAbsoluteUnitCode.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateFormat(DeviceVariableCode.StaticPressAbsolute); };
            Device3051SMV.Instance.StaticPressGageUnitCode.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateFormat(DeviceVariableCode.StaticPressGage); };
            Device3051SMV.Instance.DiffPressUnitCode.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateFormat(DeviceVariableCode.DiffPress); };

            // A value change re-reads the binding of each of the four slots that currently shows
            // that variable.
            Device3051SMV.Instance.FlowRateValue.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateDeviceVariable(DeviceVariableCode.FlowRate); };
            Device3051SMV.Instance.EnergyRateValue.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateDeviceVariable(DeviceVariableCode.EnergyRate); };
            Device3051SMV.Instance.TotalizerValue.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateDeviceVariable(DeviceVariableCode.Totalizer); };
            Device3051SMV.Instance.DiffPressValue.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateDeviceVariable(DeviceVariableCode.DiffPress); };
            Device3051SMV.Instance.StaticPressAbsoluteValue.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateDeviceVariable(DeviceVariableCode.StaticPressAbsolute); };
            Device3051SMV.Instance.StaticPressGageValue.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateDeviceVariable(DeviceVariableCode.StaticPressGage); };
            Device3051SMV.Instance.ProcessTempValue.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            { UpdateDeviceVariable(DeviceVariableCode.ProcessTemp); };
            // densityEdit's first binding is its EditValue binding, so this re-read refreshes the
            // displayed density.
            Device3051SMV.Instance.AuxDensity.PropertyChanged += delegate (object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                // Special case to update density edit value
                if (densityEdit.DataBindings.Count > 0)
                    densityEdit.DataBindings[0].ReadValue();
            };
        }

        /// <summary>
        /// OnVarMap4 changed.
        /// </summary>
        private void OnFvChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //Check if the fourth variable has actually been loaded
            if (!Device3051SMV.Instance.VarMap4.Value.HasValue)
                return;

            // When online with VarMap4's Changed flag set, the handler only records OldValue and
            // returns. Labels, format, fv and the extra rows stay unchanged. When offline it
            // records PreviousValue and continues.
            if (Device3051SMV.Instance.IsOnline)
            {
                if (Device3051SMV.Instance.VarMap4.Changed)
                {
                    //Store old value in case we have to override a legacy variable
                    oldVariable = Device3051SMV.Instance.VarMap4.OldValue;
                    return;
                }
            }
            else
                oldVariable = Device3051SMV.Instance.VarMap4.PreviousValue;

            // Update fourth variable meta data (name).
            processTemperatureLabel.Text = DeviceGuiHelpers.GetVariableName(Device3051SMV.Instance.VarMap4.Value.Value) + ":";
            processTemperatureStatusLabel.Text = DeviceGuiHelpers.GetVariableStatusName(Device3051SMV.Instance.VarMap4.Value.Value) + ":";

            // The display format follows the new variable. UpdateEditFormat gives FlowRate the
            // G6Formatter path.
            UpdateEditFormat(processTemperatureEdit, Device3051SMV.Instance.VarMap4.Value);

            // Update field reference to the fourth variable for later use.
            if (Device3051SMV.Instance.VarMap4.Value.HasValue)
                fv = Device3051SMV.Instance.VarMap4.Value.Value;

            // This call must come after fv is updated, because the row search and
            // UpdateAdditionalCount both read fv.
            UpdateAdditionalMeasurement(Device3051SMV.Instance.VarMap4);
        }

        /// <summary>
        /// OnVarMap3.
        /// </summary>
        private void OnTvChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //Check if the third variable has actually been loaded
            if (!Device3051SMV.Instance.VarMap3.Value.HasValue)
                return;

            // Same online/Changed gate as OnFvChanged, applied to VarMap3.
            if (Device3051SMV.Instance.IsOnline)
            {
                if (Device3051SMV.Instance.VarMap3.Changed)
                {
                    //Store previous value in case we need to save legacy variable
                    oldVariable = Device3051SMV.Instance.VarMap3.OldValue;
                    return;
                }
            }
            else
                oldVariable = Device3051SMV.Instance.VarMap3.PreviousValue;

            // Update third variable meta data (name).
            absolutePressureLabel.Text = DeviceGuiHelpers.GetVariableName(Device3051SMV.Instance.VarMap3.Value.Value) + ":";
            absolutePressureStatusLabel.Text = DeviceGuiHelpers.GetVariableStatusName(Device3051SMV.Instance.VarMap3.Value.Value) + ":";

            UpdateEditFormat(absolutePressureEdit, Device3051SMV.Instance.VarMap3.Value);

            // Update field reference to the third variable for later use.
            if (Device3051SMV.Instance.VarMap3.Value.HasValue)
                tv = Device3051SMV.Instance.VarMap3.Value.Value;

            // This call must come after tv is updated, because the row search and the row count
            // read tv.
            UpdateAdditionalMeasurement(Device3051SMV.Instance.VarMap3);
        }

        /// <summary>
        /// OnVarMap2.
        /// </summary>
        private void OnSvChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //Check if the second variable has actually been loaded
            if (!Device3051SMV.Instance.VarMap2.Value.HasValue)
                return;

            // Same online/Changed gate, applied to VarMap2.
            if (Device3051SMV.Instance.IsOnline)
            {
                if (Device3051SMV.Instance.VarMap2.Changed)
                {
                    //Store previous value in case we need to save legacy variable
                    oldVariable = Device3051SMV.Instance.VarMap2.OldValue;
                    return;
                }
            }
            else
                oldVariable = Device3051SMV.Instance.VarMap2.PreviousValue;

            // Update second variable meta data (name).
            differentialPressureLabel.Text = DeviceGuiHelpers.GetVariableName(Device3051SMV.Instance.VarMap2.Value.Value) + ":";
            differentialPressureStatusLabel.Text = DeviceGuiHelpers.GetVariableStatusName(Device3051SMV.Instance.VarMap2.Value.Value) + ":";

            UpdateEditFormat(differentialPressureEdit, Device3051SMV.Instance.VarMap2.Value);

            // Update field reference to the second variable for later use.
            if (Device3051SMV.Instance.VarMap2.Value.HasValue)
                sv = Device3051SMV.Instance.VarMap2.Value.Value;

            // This call must come after sv is updated, because the row search and the row count
            // read sv.
            UpdateAdditionalMeasurement(Device3051SMV.Instance.VarMap2);
        }

        /// <summary>
        /// OnVarMapPrimary.
        /// </summary>
        private void OnPvChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //Check if the primary variable has actually been loaded
            if (!Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
                return;

            // Same online/Changed gate, applied to VarMapPrimary.
            if (Device3051SMV.Instance.IsOnline)
            {
                if (Device3051SMV.Instance.VarMapPrimary.Changed)
                {
                    //store	old value in case we need to save legacy variable
                    oldVariable = Device3051SMV.Instance.VarMapPrimary.OldValue;
                    return;
                }
            }
            else
                oldVariable = Device3051SMV.Instance.VarMapPrimary.PreviousValue;

            // Update primary variable meta data (name).
            flowRateLabel.Text = DeviceGuiHelpers.GetVariableName(Device3051SMV.Instance.VarMapPrimary.Value.Value) + ":";
            flowRateStatusLabel.Text = DeviceGuiHelpers.GetVariableStatusName(Device3051SMV.Instance.VarMapPrimary.Value.Value) + ":";

            UpdateEditFormat(flowRateEdit, Device3051SMV.Instance.VarMapPrimary.Value);

            // Update field reference to the primary variable for later use.
            if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
                pv = Device3051SMV.Instance.VarMapPrimary.Value.Value;

            // This call must come after pv is updated, because the row search and the row count
            // read pv.
            UpdateAdditionalMeasurement(Device3051SMV.Instance.VarMapPrimary);
        }

        /// <summary>
        /// For FlowRate, a G6Formatter object is assigned to DisplayFormat.Format and the format
        /// strings are left as they are. Any other code, null included, gets its format string from
        /// DeviceGuiHelpers.GetDeviceVariableFormat through SetEditFormat.
        /// </summary>
        private void UpdateEditFormat(DevExpress.XtraEditors.TextEdit edit, DeviceVariableCode? variable)
        {
            if (variable == DeviceVariableCode.FlowRate)
                edit.Properties.DisplayFormat.Format = new G6Formatter();
            else
                SetEditFormat(edit, DeviceGuiHelpers.GetDeviceVariableFormat(variable));
        }

        /// <summary>
        /// Updates content with specified device variable.
        /// </summary>
        private void UpdateDeviceVariable(DeviceVariableCode variable)
        {
            // Created stays false until the control has been created, so value events that arrive
            // before then are dropped.
            if (!Created)
            {
                return;
            }
            // The four checks are independent, so a code mapped to several slots refreshes each of
            // them. A null mapping matches none.
            if (Device3051SMV.Instance.VarMapPrimary.Value == variable) OnValueChanged(1);
            if (Device3051SMV.Instance.VarMap2.Value == variable) OnValueChanged(2);
            if (Device3051SMV.Instance.VarMap3.Value == variable) OnValueChanged(3);
            if (Device3051SMV.Instance.VarMap4.Value == variable) OnValueChanged(4);
        }

        /// <summary>
        /// Rebinds one measurement row to variable. Any control argument may be null and is then
        /// skipped, except that labelStatus is used whenever labelName or editStatus is given. With
        /// a null variable the row's bindings are cleared and the row is left visible.
        /// </summary>
        private void SelectDeviceVariable(DeviceVariableCode? variable, DevExpress.XtraEditors.LabelControl labelName, DevExpress.XtraEditors.TextEdit editValue,
            DevExpress.XtraEditors.LabelControl labelUnits, DevExpress.XtraEditors.LabelControl labelStatus, DevExpress.XtraEditors.TextEdit editStatus)
        {
            if (variable.HasValue && labelName != null)
            {
                labelName.Text = DeviceGuiHelpers.GetVariableName(variable.Value) + ":";
                labelStatus.Text = DeviceGuiHelpers.GetVariableStatusName(variable.Value) + ":";
            }

            IDeviceProperty value = null;
            string unit = "", status = "";
            bool visible = true;

            if (variable.HasValue)
            {
                // Each case picks the device property for the value and the names of the
                // DeviceGuiHelpers unit and status properties. visible is false only when
                // AuxStatusDataStatus has a value and the relevant availability bit is clear. For
                // example, StaticPressAbsolute stays visible when only IsAvailableGaugePressure is
                // set. FlowRate, ModuleTemp and Totalizer have no availability test.
                switch (variable.GetValueOrDefault())
                {
                    case DeviceVariableCode.StaticPressAbsolute:
                        value = Device3051SMV.Instance.StaticPressAbsoluteValue;
                        unit = DeviceGuiHelpers.IdStaticPressAbsoluteUnit;
                        status = DeviceGuiHelpers.IdStaticPressAbsoluteStatus;
                        visible = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                            ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)(StatusOptions.IsAvailableAbsolutePressure | StatusOptions.IsAvailableGaugePressure)) != 0;
                        break;

                    case DeviceVariableCode.DiffPress:
                        value = Device3051SMV.Instance.DiffPressValue;
                        unit = DeviceGuiHelpers.IdDiffPressUnit;
                        status = DeviceGuiHelpers.IdDiffPressStatus;
                        visible = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                            ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)StatusOptions.IsAvailableDP) != 0;
                        break;

                    case DeviceVariableCode.EnergyRate:
                        value = Device3051SMV.Instance.EnergyRateValue;
                        unit = DeviceGuiHelpers.IdEnergyRateUnit;
                        status = DeviceGuiHelpers.IdEnergyRateStatus;
                        visible = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                            ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)StatusOptions.IsAvailableEnergyRate) != 0;
                        break;

                    case DeviceVariableCode.FlowRate:
                        value = Device3051SMV.Instance.FlowRateValue;
                        unit = DeviceGuiHelpers.IdFlowRateUnit;
                        status = DeviceGuiHelpers.IdFlowRateStatus;
                        break;

                    case DeviceVariableCode.StaticPressGage:
                        value = Device3051SMV.Instance.StaticPressGageValue;
                        unit = DeviceGuiHelpers.IdStaticPressGageUnit;
                        status = DeviceGuiHelpers.IdStaticPressGageStatus;
                        visible = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                            ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)(StatusOptions.IsAvailableAbsolutePressure | StatusOptions.IsAvailableGaugePressure)) != 0;
                        break;

                    case DeviceVariableCode.ProcessTemp:
                        value = Device3051SMV.Instance.ProcessTempValue;
                        unit = DeviceGuiHelpers.IdProcessTempUnit;
                        status = DeviceGuiHelpers.IdProcessTempStatus;
                        visible = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                            ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)StatusOptions.IsAvailableProcessTemp) != 0;
                        break;

                    case DeviceVariableCode.ModuleTemp:
                        value = Device3051SMV.Instance.ModuleTempValue;
                        unit = DeviceGuiHelpers.IdModuleTempUnit;
                        status = DeviceGuiHelpers.IdModuleTempStatus;
                        break;

                    case DeviceVariableCode.Totalizer:
                        value = Device3051SMV.Instance.TotalizerValue;
                        unit = DeviceGuiHelpers.IdTotalizerUnit;
                        status = DeviceGuiHelpers.IdTotalizerStatus;
                        break;
                }
            }

            // Bindings are cleared first so that a reused row does not keep the previous
            // variable's binding alongside the new one.
            if (editValue != null)
            {
                // Process value control.
                editValue.DataBindings.Clear();
                if (variable.HasValue)
                {
                    // EditValue is added before BackColor, so index 0 is the value binding, as on
                    // the fixed edits.
                    editValue.DataBindings.Add("EditValue", value, DeviceProperty<object>.IdValue,
                      true, DataSourceUpdateMode.OnPropertyChanged);
                    editValue.DataBindings.Add("BackColor", value, DeviceProperty<object>.IdHighlightColor,
                      true, DataSourceUpdateMode.OnPropertyChanged);
                    // Configure control.
                    UpdateEditFormat(editValue, variable);
                }
                editValue.Visible = visible;
            }

            if (labelUnits != null)
            {
                // Units control.
                labelUnits.DataBindings.Clear();
                if (variable.HasValue)
                    labelUnits.DataBindings.Add("Text", DeviceGuiHelpers.Instance, unit);
                labelUnits.Visible = visible;
            }

            if (editStatus != null)
            {
                // Process status control.
                editStatus.DataBindings.Clear();
                if (variable.HasValue)
                    editStatus.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, status);
                // The status label's visibility is set inside the editStatus block, so it changes
                // only when editStatus is given.
                labelStatus.Visible = visible;
            }

            if (labelName != null)
            {
                labelName.Visible = visible;
            }
            if (editStatus != null)
            {
                editStatus.Visible = visible;
            }
        }

        /// <summary>
        /// varMap 1 to 4 selects the primary to fourth slot, and any other number does nothing.
        /// Each of these edits needs a binding at index 0, which InitializeBinding adds.
        /// </summary>
        private void OnValueChanged(int varMap)
        {
            switch (varMap)
            {
                case 1:
                    flowRateEdit.DataBindings[0].ReadValue();
                    break;
                case 2:
                    differentialPressureEdit.DataBindings[0].ReadValue();
                    break;
                case 3:
                    absolutePressureEdit.DataBindings[0].ReadValue();
                    break;
                case 4:
                    processTemperatureEdit.DataBindings[0].ReadValue();
                    break;
            }
        }

        /// <summary>
        /// Updates display format for the specified device variable.
        /// </summary>
        private void UpdateFormat(DeviceVariableCode variable)
        {
            // Every slot and measurement row currently showing variable gets the new format
            // string. Null ms entries are skipped.
            if (pv == variable)
                SetEditFormat(flowRateEdit, DeviceGuiHelpers.GetDeviceVariableFormat(variable));
            if (sv == variable)
                SetEditFormat(differentialPressureEdit, DeviceGuiHelpers.GetDeviceVariableFormat(variable));
            if (tv == variable)
                SetEditFormat(absolutePressureEdit, DeviceGuiHelpers.GetDeviceVariableFormat(variable));
            if (fv == variable)
                SetEditFormat(processTemperatureEdit, DeviceGuiHelpers.GetDeviceVariableFormat(variable));
            // Each row's edit is looked up by name. If the cast yields null, SetEditFormat ignores
            // it.
            for (int i = 0; i < add; i++)
                if (ms[i].HasValue && ms[i].Value == variable)
                    SetEditFormat(additionalMeasurementGroup.Controls.Find("measurement" + (i + 1).ToString(CultureInfo.InvariantCulture) + "Edit", false)[0] as DevExpress.XtraEditors.TextEdit, DeviceGuiHelpers.GetDeviceVariableFormat(variable));
        }

        /// <summary>
        /// Returns at once when the mapping that fired has no value.
        /// </summary>
        private void UpdateAdditionalMeasurement(DeviceProperty<DeviceVariableCode?> changedVariable)
        {
            //If the passed variable was invalid leave
            if (changedVariable.Value == null)
                return;
            // Pass through dynamic list of measurements, set and update current set.
            DeviceVariableCode? v;
            // FindNonExistingDeviceVariable advances i, so after each call i is the 1-based row
            // just chosen and ms[i-1] is its slot. The loop ends after seven rows or when no
            // unused variable remains. For example, with pv=FlowRate, sv=DiffPress,
            // tv=StaticPressAbsolute, fv=ProcessTemp and everything available, rows 1–4 get
            // ModuleTemp, EnergyRate, Totalizer and StaticPressGage, and the fifth search returns
            // null.
            for (int i = 0; i < add; )
            {
                // Get next variable (advances the counter)
                v = FindNonExistingDeviceVariable(ref i);

                // If null there is no more measurements to select.
                if (!v.HasValue)
                    break;

                // Process only the measerment field that needs it.
                if (!ms[i - 1].HasValue || v.Value != ms[i - 1].Value)
                {
                    // A row is rebound only when its computed variable differs from ms, so
                    // unchanged rows keep their bindings.
                    string measBaseName = "measurement" + i.ToString(CultureInfo.InvariantCulture);

                    SelectDeviceVariable(v, additionalMeasurementGroup.Controls.Find(measBaseName + "Label", false)[0] as DevExpress.XtraEditors.LabelControl,
                        additionalMeasurementGroup.Controls.Find(measBaseName + "Edit", false)[0] as DevExpress.XtraEditors.TextEdit,
                        additionalMeasurementGroup.Controls.Find(measBaseName + "ULabel", false)[0] as DevExpress.XtraEditors.LabelControl,
                        additionalMeasurementGroup.Controls.Find(measBaseName + "StatusLabel", false)[0] as DevExpress.XtraEditors.LabelControl,
                        additionalMeasurementGroup.Controls.Find(measBaseName + "StatusEdit", false)[0] as DevExpress.XtraEditors.TextEdit);
                    // ms must be written before the next search, because that search compares
                    // against the rows chosen before it. Rows after an early break keep their old
                    // entries, and UpdateAdditionalCount hides them.
                    ms[i - 1] = v.Value;
                }
            }

            // Fix absence of variables
            UpdateAdditionalCount();
        }
        /// <summary>
        /// Shows as many rows as there are available variables not already shown by the four slots.
        /// Density and enthalpy are then placed on the first two lines below the last visible row.
        /// </summary>
        private void UpdateAdditionalCount()
        {
            int presentVariable;

            // presentVariable counts the distinct codes among pv, sv, tv and fv. The first pair
            // gives 1 or 2, and tv and fv each add one when they differ from all the codes before
            // them. For example, pv=sv=FlowRate, tv=StaticPressAbsolute and fv=ProcessTemp give 3.
            if (pv == sv)
            {
                presentVariable = 1;
            }
            else
            {
                presentVariable = 2;
            }

            if (pv != tv && sv != tv)
            {
                presentVariable++;
            }

            if (pv != fv && sv != fv && tv != fv)
            {
                presentVariable++;
            }

            // With 8 available and 3 distinct, rows 1 to 5 are shown. A result of zero or less
            // hides every row.
            int noOfMeasurements = GetAvailableVariablesCount() - presentVariable;

            for (int i = 0; i < add; i++)
            {
                string name = "measurement" + (i + 1).ToString(CultureInfo.InvariantCulture);
                bool visible = i < noOfMeasurements;
                // Indexing [0] requires each named control to exist, because Find returns an empty
                // array otherwise.
                additionalMeasurementGroup.Controls.Find(name + "Edit", false)[0].Visible = visible;
                additionalMeasurementGroup.Controls.Find(name + "Label", false)[0].Visible = visible;
                additionalMeasurementGroup.Controls.Find(name + "StatusEdit", false)[0].Visible = visible;
                additionalMeasurementGroup.Controls.Find(name + "StatusLabel", false)[0].Visible = visible;
                additionalMeasurementGroup.Controls.Find(name + "ULabel", false)[0].Visible = visible;
            }

            int densityTopEdit, enthalpiTopEdit;

            // When all seven rows are visible, the tops saved by Finetune are used.
            if (noOfMeasurements >= add)
            {
                densityTopEdit = densityTop;
                enthalpiTopEdit = enthalpyTop;
            }
            else
            {
                // Otherwise density takes the value line and enthalpy the status line of the first
                // hidden row. For example, with 4 rows shown they go to measurement5Edit at 239
                // and measurement5StatusEdit at 266. When no control has the name, as with
                // measurement0 for a count of -1, the top falls back to 0.
                string name = "measurement" + (noOfMeasurements + 1).ToString(CultureInfo.InvariantCulture);

                Control[] matches = additionalMeasurementGroup.Controls.Find(name + "Edit", false);
                if (matches.Length != 0)
                {
                    densityTopEdit = matches[0].Top;
                }
                else
                {
                    densityTopEdit = 0;
                }

                matches = additionalMeasurementGroup.Controls.Find(name + "StatusEdit", false);
                if (matches.Length != 0)
                {
                    enthalpiTopEdit = matches[0].Top;
                }
                else
                {
                    enthalpiTopEdit = 0;
                }
            }

            // Offsets of +2 for the label and -4 for the unit label reproduce the designer
            // positions of 32 and 26 against the edit's 30.
            densityLabel.Top = densityTopEdit + 2;
            densityEdit.Top = densityTopEdit;
            densityULabel.Top = densityTopEdit - 4;

            enthalpyLabel.Top = enthalpiTopEdit + 2;
            enthalpyEdit.Top = enthalpiTopEdit;
            enthalpyULabel.Top = enthalpiTopEdit - 4;
        }

        /// <summary>
        /// Starts from the eight selectable variables and subtracts those whose availability bit is
        /// clear. With no AuxStatusDataStatus value every test passes and 8 is returned. Losing
        /// absolute/gauge removes two (StaticPressAbsolute and StaticPressGage), and losing both DP
        /// and absolute/gauge also removes ModuleTemp, which matches the list in
        /// FindNonExistingDeviceVariable. For example, only IsAvailableDP clear gives 7.
        /// </summary>
        private int GetAvailableVariablesCount()
        {
            // Count available variables
            bool isAvailAbsolute = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)(StatusOptions.IsAvailableGaugePressure | StatusOptions.IsAvailableAbsolutePressure)) != 0;
            bool isAvailEnergyRate = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)StatusOptions.IsAvailableEnergyRate) != 0;
            bool isAvailDP = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)StatusOptions.IsAvailableDP) != 0;
            bool isAvailPT = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)StatusOptions.IsAvailableProcessTemp) != 0;
            int availablevars = 8;
            if (!isAvailAbsolute) availablevars -= 2;
            if (!isAvailEnergyRate) availablevars--;
            if (!isAvailDP) availablevars--;
            if (!isAvailPT) availablevars--;
            if (!isAvailDP && !isAvailAbsolute) availablevars--;
            return availablevars;
        }

        /// <summary>
        /// Attempts to locate next device variable what does not exist in the list of all selected ones.
        /// Returns null if there is no such a variable.
        /// </summary>
        private DeviceVariableCode? FindNonExistingDeviceVariable(ref int searchCounter)
        {
            // The array is resized to exactly the available count, so the conditional writes below
            // must stay in step with GetAvailableVariablesCount or the indexing goes out of step
            // with the array length.
            DeviceVariableCode[] variables = new DeviceVariableCode[8];
            Array.Resize(ref variables, GetAvailableVariablesCount());
            int l = 0;
            // The order here decides which variable each row gets: FlowRate, DiffPress,
            // StaticPressAbsolute, ProcessTemp, ModuleTemp, EnergyRate, Totalizer,
            // StaticPressGage, each added only if it passes its availability test.
            variables[l++] = DeviceVariableCode.FlowRate;
            bool isAvailAbsolute = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)(StatusOptions.IsAvailableGaugePressure | StatusOptions.IsAvailableAbsolutePressure)) != 0;
            bool isAvailDP = !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)StatusOptions.IsAvailableDP) != 0;
            if (isAvailDP) variables[l++] = DeviceVariableCode.DiffPress;
            if (isAvailAbsolute) variables[l++] = DeviceVariableCode.StaticPressAbsolute;
            if (!Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)StatusOptions.IsAvailableProcessTemp) != 0) variables[l++] = DeviceVariableCode.ProcessTemp;
            if (isAvailDP || isAvailAbsolute) variables[l++] = DeviceVariableCode.ModuleTemp;
            if (!Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                ((int)Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (int)StatusOptions.IsAvailableEnergyRate) != 0) variables[l++] = DeviceVariableCode.EnergyRate;
            variables[l++] = DeviceVariableCode.Totalizer;
            if (isAvailAbsolute) variables[l++] = DeviceVariableCode.StaticPressGage;

            // Slots 0–3 hold the four mapped codes and slots 4–10 hold ms[0] to ms[6]. A null slot
            // never equals a real code.
            DeviceVariableCode?[] list = new DeviceVariableCode?[] { pv, sv, tv, fv, null, null, null, null, null, null, null };

            for (l = 0; l < 7; l++)
                if (ms[l].HasValue)
                    list[4 + l] = ms[l].Value;

            // Only the mapped codes and the earlier rows are compared. For row index 2, max is 6,
            // which covers pv, sv, tv, fv, ms[0] and ms[1]. The post-increment advances the
            // caller's loop counter.
            int max = 4 + (searchCounter++);

            // Pass through all device variables and find one missing.
            for (l = 0; l < variables.Length; l++)
            {
                // The first listed variable found in none of the compared slots is returned. The
                // method returns null once every available variable is taken.
                DeviceVariableCode v = variables[l];
                bool exist = false;
                for (int j = 0; j < max; j++)
                    if (v == list[j])
                    {
                        exist = true;
                        break;
                    }

                // If not found, return it.
                if (!exist)
                    return v;
            }

            // Not found.
            return null;
        }

        /// <summary>
        /// Sets edit format while being careful about read-only edit controls.
        /// </summary>
        private void SetEditFormat(DevExpress.XtraEditors.TextEdit edit, string format)
        {
            // A null edit, such as one from a failed cast in UpdateFormat, is ignored. The edit
            // format string changes only on read-only edits, so a writable edit keeps its existing
            // EditFormat.
            if (edit != null)
            {
                edit.Properties.DisplayFormat.FormatString = format;
                if (edit.Properties.ReadOnly)
                    edit.Properties.EditFormat.FormatString = format;
            }
        }
    }
}
