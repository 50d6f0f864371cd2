/*
 * Builds a device settings page for whichever process variable the device maps to its fourth slot.
 * The page shows the device tags, the live reading and its status, a unit list, damping, and upper
 * and lower sensor limits. InitializeComponent lays out three group boxes in a table, and
 * InitializeBinding binds the tag edits and a starting set of process-temperature properties.
 * ManualCtor then subscribes the page to notifications from the device singleton. When VarMap4
 * changes, OnFvChanged relabels the fields and rebinds the unit, damping and limit controls to the
 * new variable. Per-variable unit and value handlers keep the shared combo and reading in step,
 * and pending limit and unit edits lock each other while online.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms.DevicePages {
  /// <summary>
  /// Settings page for whichever device variable is mapped to slot 4 (VarMap4). The labels, unit
  /// list, damping and sensor-limit bindings follow that mapping.
  /// </summary>
  internal class FourthVariablePageCtrl : BasePageCtrl {
    /// <summary>
    /// Created at the start of InitializeComponent and disposed in Dispose. The null check in
    /// Dispose covers the case where it was never created.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.GroupBox deviceTagGroup;
    private DevExpress.XtraEditors.LabelControl deviceTagLabel;
    private Velledex.EA.WinUIControls.EATextEdit deviceTagEdit;
    private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
    private Velledex.EA.WinUIControls.EATextEdit deviceLongTagEdit;
    /// <summary>
    /// Holds the reading, status, unit and damping fields for the variable in the fourth slot. The
    /// field names stay the same for every mapping, and OnFvChanged rewrites the caption labels.
    /// </summary>
    private System.Windows.Forms.GroupBox secondVariableInformationGroup;
    private DevExpress.XtraEditors.LabelControl processTemperatureLabel;
    private DevExpress.XtraEditors.LabelControl processTemperatureULabel;
    /// <summary>
    /// Read-only display of the mapped variable's reading. Its binding 0 is the one that
    /// OnValueChanged re-reads.
    /// </summary>
    private Velledex.EA.WinUIControls.EATextEdit processTemperatureEdit;
    private DevExpress.XtraEditors.LabelControl processTemperatureStatusLabel;
    private Velledex.EA.WinUIControls.EATextEdit processTemperatureStatusEdit;
    private DevExpress.XtraEditors.LabelControl unitLabel;
    /// <summary>
    /// Shared unit list for every mapping. AddUnitsDeviceProperty gives it binding 0, which
    /// OnFvChanged, VisibleChanged and OnReset use by position.
    /// </summary>
    private Velledex.EA.WinUIControls.BackComboBox unitCombo;
    private DevExpress.XtraEditors.LabelControl dampingLabel;
    private DevExpress.XtraEditors.LabelControl dampingULabel;
    /// <summary>
    /// Hidden, and left without a damping binding, when the fourth variable is module temperature
    /// or totalizer.
    /// </summary>
    private Velledex.EA.WinUIControls.EATextEdit dampingEdit;
    private System.Windows.Forms.GroupBox sensorLimitsGroup;
    private DevExpress.XtraEditors.LabelControl upperSensorLimitLabel;
    private DevExpress.XtraEditors.LabelControl upperSensorLimitULabel;
    /// <summary>
    /// In InitializeBinding, EditValue is bound before BackColor. For the limit edits this makes
    /// index 0 the value and index 1 the highlight colour, and the process temperature unit handler
    /// reads index 1.
    /// </summary>
    private Velledex.EA.WinUIControls.EATextEdit upperSensorLimitEdit;
    private DevExpress.XtraEditors.LabelControl lowerSensorLimitLabel;
    private DevExpress.XtraEditors.LabelControl lowerSensorLimitULabel;
    private Velledex.EA.WinUIControls.EATextEdit lowerSensorLimitEdit;

    /// <summary>
    /// Frees the designer container before the base disposes the control tree.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control in code and sets the page header, icon and help handler. It places
    /// three groups in a 7-row by 3-column table: tags at column 0 row 0, the variable group at
    /// column 0 row 1, and limits at column 1 row 1. The table is a local variable and is reached
    /// afterwards only through Controls. The reading and status edits are read-only. The tag edit
    /// takes at most 8 upper-case characters and the long tag at most 32, and each has its own
    /// validating handler.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      // FourthVariablePageCtrl
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.HeaderTextLeft = "Process Variables";
      this.HeaderTextRight = "4th Variable";
      this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.LookAndFeel.UseDefaultLookAndFeel = false;
      this.Name = "FourthVariablePageCtrl";
      this.HeaderIcon = Resources.lcd48;
      this.helpBtn.Click += new EventHandler(OnHelpBtn);

      var layout = new TableLayoutPanel();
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

      //
      // DeviceTagGroup
      // 
      this.deviceTagGroup = new System.Windows.Forms.GroupBox();
      this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173))))); ;
      this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.deviceTagGroup.Text = "Device Tag";
      this.deviceTagGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.deviceTagGroup.TabStop = false;
      this.deviceTagGroup.Name = "deviceTagGroup";
      this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);

      //
      // deviceTagLabel
      //
      this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
      this.deviceTagLabel.AccessibleName = "deviceTagLabel";
      this.deviceTagLabel.Name = "deviceTagLabel";
      this.deviceTagLabel.AutoSizeMode = LabelAutoSizeMode.None;
      this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
      this.deviceTagLabel.Text = "Tag:";
      this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.deviceTagLabel.Location = new System.Drawing.Point(10, 32);
      this.deviceTagGroup.Controls.Add(this.deviceTagLabel);

      //
      // deviceTagEdit
      //
      this.deviceTagEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.deviceTagEdit.AccessibleName = "deviceTagEdit";
      this.deviceTagEdit.Name = "deviceTagEdit";
      this.deviceTagEdit.Size = new System.Drawing.Size(95, 20);
      this.deviceTagEdit.Location = new System.Drawing.Point(120, 30);
      this.deviceTagEdit.EnterMoveNextControl = true;
      this.deviceTagEdit.Properties.NullText = string.Empty;
      this.deviceTagEdit.ToolTipController = this.toolTipController;
      this.deviceTagEdit.ToolTip = "tt";
      this.deviceTagGroup.Controls.Add(this.deviceTagEdit);
      this.deviceTagEdit.Properties.MaxLength = 8;
      this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
      this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
      this.deviceTagEdit.TextChanged += new EventHandler(EditTextChanged);

      //
      // deviceLongTagLabel
      //
      this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
      this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
      this.deviceLongTagLabel.Name = "deviceLongTagLabel";
      this.deviceLongTagLabel.AutoSizeMode = LabelAutoSizeMode.None;
      this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
      this.deviceLongTagLabel.Text = "Long Tag:";
      this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.deviceLongTagLabel.Location = new System.Drawing.Point(10, 62);
      this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);

      //
      // deviceLongTagEdit
      //
      this.deviceLongTagEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
      this.deviceLongTagEdit.Name = "deviceLongTagEdit";
      this.deviceLongTagEdit.Size = new System.Drawing.Size(95, 20);
      this.deviceLongTagEdit.Location = new System.Drawing.Point(120, 60);
      this.deviceLongTagEdit.EnterMoveNextControl = true;
      this.deviceLongTagEdit.Properties.NullText = string.Empty;
      this.deviceLongTagEdit.ToolTipController = this.toolTipController;
      this.deviceLongTagEdit.ToolTip = "tt";
      this.deviceTagGroup.Controls.Add(this.deviceLongTagEdit);
      this.deviceLongTagEdit.Properties.MaxLength = 32;
      this.deviceLongTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.IsoLatinValidating);
      this.deviceLongTagEdit.TextChanged += new EventHandler(EditTextChanged);
      layout.Controls.Add(this.deviceTagGroup, 0, 0);


      // 
      // SecondVariableInformationGroup
      // 
      this.secondVariableInformationGroup = new System.Windows.Forms.GroupBox();
      this.secondVariableInformationGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173))))); ;
      this.secondVariableInformationGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.secondVariableInformationGroup.Text = "4th Variable Information";
      this.secondVariableInformationGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.secondVariableInformationGroup.TabStop = false;
      this.secondVariableInformationGroup.Name = "secondVariableInformationGroup";
      this.secondVariableInformationGroup.Size = new System.Drawing.Size(256, 150);

      //
      // processTemperatureLabel
      //
      this.processTemperatureLabel = new DevExpress.XtraEditors.LabelControl();
      this.processTemperatureLabel.AccessibleName = "processTemperatureLabel";
      this.processTemperatureLabel.Name = "processTemperatureLabel";
      this.processTemperatureLabel.AutoSizeMode = LabelAutoSizeMode.None;
      this.processTemperatureLabel.Size = new System.Drawing.Size(100, 20);
      this.processTemperatureLabel.Text = "Process Temperature:";
      this.processTemperatureLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.processTemperatureLabel.Location = new System.Drawing.Point(10, 32);
      this.secondVariableInformationGroup.Controls.Add(this.processTemperatureLabel);

      //
      // processTemperatureULabel
      //
      this.processTemperatureULabel = new DevExpress.XtraEditors.LabelControl();
      this.processTemperatureULabel.AccessibleName = "processTemperatureULabel";
      this.processTemperatureULabel.Name = "processTemperatureULabel";
      this.processTemperatureULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
      this.processTemperatureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.processTemperatureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.processTemperatureULabel.Size = new System.Drawing.Size(42, 28);
      this.processTemperatureULabel.Text = "UOM";
      this.processTemperatureULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.processTemperatureULabel.Location = new System.Drawing.Point(225, 26);
      this.secondVariableInformationGroup.Controls.Add(this.processTemperatureULabel);

      //
      // processTemperatureEdit
      //
      this.processTemperatureEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.processTemperatureEdit.AccessibleName = "processTemperatureEdit";
      this.processTemperatureEdit.Name = "processTemperatureEdit";
      this.processTemperatureEdit.Size = new System.Drawing.Size(95, 20);
      this.processTemperatureEdit.Location = new System.Drawing.Point(120, 30);
      this.processTemperatureEdit.EnterMoveNextControl = true;
      this.processTemperatureEdit.Properties.NullText = string.Empty;
      this.processTemperatureEdit.ToolTipController = this.toolTipController;
      this.processTemperatureEdit.ToolTip = "tt";
      this.secondVariableInformationGroup.Controls.Add(this.processTemperatureEdit);
      this.processTemperatureEdit.Properties.ReadOnly = true;
      this.processTemperatureEdit.ForeColor = System.Drawing.SystemColors.WindowText;
      this.processTemperatureEdit.Properties.DisplayFormat.FormatString = "F2";
      this.processTemperatureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.processTemperatureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.processTemperatureEdit.Properties.EditFormat.FormatString = "F2";

      //
      // processTemperatureStatusLabel
      //
      this.processTemperatureStatusLabel = new DevExpress.XtraEditors.LabelControl();
      this.processTemperatureStatusLabel.AccessibleName = "processTemperatureStatusLabel";
      this.processTemperatureStatusLabel.Name = "processTemperatureStatusLabel";
      this.processTemperatureStatusLabel.AutoSizeMode = LabelAutoSizeMode.None;
      this.processTemperatureStatusLabel.Size = new System.Drawing.Size(100, 20);
      this.processTemperatureStatusLabel.Text = "Process Temperature Status:";
      this.processTemperatureStatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.processTemperatureStatusLabel.Location = new System.Drawing.Point(10, 62);
      this.secondVariableInformationGroup.Controls.Add(this.processTemperatureStatusLabel);

      //
      // processTemperatureStatusEdit
      //
      this.processTemperatureStatusEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.processTemperatureStatusEdit.AccessibleName = "processTemperatureStatusEdit";
      this.processTemperatureStatusEdit.Name = "processTemperatureStatusEdit";
      this.processTemperatureStatusEdit.Size = new System.Drawing.Size(95, 20);
      this.processTemperatureStatusEdit.Location = new System.Drawing.Point(120, 60);
      this.processTemperatureStatusEdit.EnterMoveNextControl = true;
      this.processTemperatureStatusEdit.Properties.NullText = string.Empty;
      this.processTemperatureStatusEdit.ToolTipController = this.toolTipController;
      this.processTemperatureStatusEdit.ToolTip = "tt";
      this.secondVariableInformationGroup.Controls.Add(this.processTemperatureStatusEdit);
      this.processTemperatureStatusEdit.Properties.ReadOnly = true;
      this.processTemperatureStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;

      //
      // unitLabel
      //
      this.unitLabel = new DevExpress.XtraEditors.LabelControl();
      this.unitLabel.AccessibleName = "unitLabel";
      this.unitLabel.Name = "unitLabel";
      this.unitLabel.AutoSizeMode = LabelAutoSizeMode.None;
      this.unitLabel.Size = new System.Drawing.Size(100, 20);
      this.unitLabel.Text = "Unit:";
      this.unitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.unitLabel.Location = new System.Drawing.Point(10, 92);
      this.secondVariableInformationGroup.Controls.Add(this.unitLabel);

      //
      // unitCombo
      //
      this.unitCombo = new Velledex.EA.WinUIControls.BackComboBox();
      this.unitCombo.AccessibleName = "unitCombo";
      this.unitCombo.Name = "unitCombo";
      this.unitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.unitCombo.Size = new System.Drawing.Size(95, 20);
      this.unitCombo.Location = new System.Drawing.Point(120, 90);
      this.toolTipController.SetToolTip(this.unitCombo, "tt");
      this.secondVariableInformationGroup.Controls.Add(this.unitCombo);

      //
      // dampingLabel
      //
      this.dampingLabel = new DevExpress.XtraEditors.LabelControl();
      this.dampingLabel.AccessibleName = "dampingLabel";
      this.dampingLabel.Name = "dampingLabel";
      this.dampingLabel.AutoSizeMode = LabelAutoSizeMode.None;
      this.dampingLabel.Size = new System.Drawing.Size(100, 20);
      this.dampingLabel.Text = "Damping:";
      this.dampingLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.dampingLabel.Location = new System.Drawing.Point(10, 122);
      this.secondVariableInformationGroup.Controls.Add(this.dampingLabel);

      //
      // dampingULabel
      //
      this.dampingULabel = new DevExpress.XtraEditors.LabelControl();
      this.dampingULabel.AccessibleName = "dampingULabel";
      this.dampingULabel.Name = "dampingULabel";
      this.dampingULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
      this.dampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.dampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.dampingULabel.Size = new System.Drawing.Size(42, 28);
      this.dampingULabel.Text = "Sec.";
      this.dampingULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.dampingULabel.Location = new System.Drawing.Point(225, 116);
      this.secondVariableInformationGroup.Controls.Add(this.dampingULabel);

      //
      // dampingEdit
      //
      this.dampingEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.dampingEdit.AccessibleName = "dampingEdit";
      this.dampingEdit.Name = "dampingEdit";
      this.dampingEdit.Size = new System.Drawing.Size(95, 20);
      this.dampingEdit.Location = new System.Drawing.Point(120, 120);
      this.dampingEdit.EnterMoveNextControl = true;
      this.dampingEdit.Properties.NullText = string.Empty;
      this.dampingEdit.ToolTipController = this.toolTipController;
      this.dampingEdit.ToolTip = "tt";
      this.secondVariableInformationGroup.Controls.Add(this.dampingEdit);
      this.dampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
      this.dampingEdit.TextChanged += new EventHandler(EditTextChanged);
      this.dampingEdit.Properties.DisplayFormat.FormatString = "F2";
      this.dampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.dampingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.dampingEdit.Properties.EditFormat.FormatString = "G8";
      layout.Controls.Add(this.secondVariableInformationGroup, 0, 1);

      // 
      // SensorLimitsGroup
      // 
      this.sensorLimitsGroup = new System.Windows.Forms.GroupBox();
      this.sensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173))))); ;
      this.sensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.sensorLimitsGroup.Text = "Sensor Limits";
      this.sensorLimitsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.sensorLimitsGroup.TabStop = false;
      this.sensorLimitsGroup.Name = "sensorLimitsGroup";
      this.sensorLimitsGroup.Size = new System.Drawing.Size(256, 90);

      //
      // upperSensorLimitLabel
      //
      this.upperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
      this.upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
      this.upperSensorLimitLabel.Name = "upperSensorLimitLabel";
      this.upperSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.None;
      this.upperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
      this.upperSensorLimitLabel.Text = "Upper Sensor Limit:";
      this.upperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.upperSensorLimitLabel.Location = new System.Drawing.Point(10, 32);
      this.sensorLimitsGroup.Controls.Add(this.upperSensorLimitLabel);

      //
      // upperSensorLimitULabel
      //
      this.upperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
      this.upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
      this.upperSensorLimitULabel.Name = "upperSensorLimitULabel";
      this.upperSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
      this.upperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.upperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.upperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
      this.upperSensorLimitULabel.Text = "UOM";
      this.upperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.upperSensorLimitULabel.Location = new System.Drawing.Point(225, 26);
      this.sensorLimitsGroup.Controls.Add(this.upperSensorLimitULabel);

      //
      // upperSensorLimitEdit
      //
      this.upperSensorLimitEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.upperSensorLimitEdit.AccessibleName = "upperSensorLimitEdit";
      this.upperSensorLimitEdit.Name = "upperSensorLimitEdit";
      this.upperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
      this.upperSensorLimitEdit.Location = new System.Drawing.Point(120, 30);
      this.upperSensorLimitEdit.EnterMoveNextControl = true;
      this.upperSensorLimitEdit.Properties.NullText = string.Empty;
      this.upperSensorLimitEdit.ToolTipController = this.toolTipController;
      this.upperSensorLimitEdit.ToolTip = "tt";
      this.sensorLimitsGroup.Controls.Add(this.upperSensorLimitEdit);
      this.upperSensorLimitEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
      this.upperSensorLimitEdit.TextChanged += new EventHandler(EditTextChanged);
      this.upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
      this.upperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.upperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.upperSensorLimitEdit.Properties.EditFormat.FormatString = "G8";

      //
      // lowerSensorLimitLabel
      //
      this.lowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
      this.lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
      this.lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
      this.lowerSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.None;
      this.lowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
      this.lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
      this.lowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.lowerSensorLimitLabel.Location = new System.Drawing.Point(10, 62);
      this.sensorLimitsGroup.Controls.Add(this.lowerSensorLimitLabel);

      //
      // lowerSensorLimitULabel
      //
      this.lowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
      this.lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
      this.lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
      this.lowerSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
      this.lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.lowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
      this.lowerSensorLimitULabel.Text = "UOM";
      this.lowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69))))); ;
      this.lowerSensorLimitULabel.Location = new System.Drawing.Point(225, 56);
      this.sensorLimitsGroup.Controls.Add(this.lowerSensorLimitULabel);

      //
      // lowerSensorLimitEdit
      //
      this.lowerSensorLimitEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.lowerSensorLimitEdit.AccessibleName = "lowerSensorLimitEdit";
      this.lowerSensorLimitEdit.Name = "lowerSensorLimitEdit";
      this.lowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
      this.lowerSensorLimitEdit.Location = new System.Drawing.Point(120, 60);
      this.lowerSensorLimitEdit.EnterMoveNextControl = true;
      this.lowerSensorLimitEdit.Properties.NullText = string.Empty;
      this.lowerSensorLimitEdit.ToolTipController = this.toolTipController;
      this.lowerSensorLimitEdit.ToolTip = "tt";
      this.sensorLimitsGroup.Controls.Add(this.lowerSensorLimitEdit);
      this.lowerSensorLimitEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
      this.lowerSensorLimitEdit.TextChanged += new EventHandler(EditTextChanged);
      this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
      this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.lowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.lowerSensorLimitEdit.Properties.EditFormat.FormatString = "G8";
      layout.Controls.Add(this.sensorLimitsGroup, 1, 1);
    }

    /// <summary>
    /// Wired to the inherited help button in InitializeComponent. It passes the fixed topic string
    /// to owner.UIPManager.Help.
    /// </summary>
    private void OnHelpBtn(object sender, EventArgs args) {
      owner.UIPManager.Help("4th Variable");
    }

    private void InitializeBinding() {
      // The Tag and LongTag bindings, together with their write-list entries, are fixed for the
      // life of the page. OnFvChanged rebuilds only the variable-specific bindings.
      this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
      // The BackColor binding follows the property's highlight colour, so an edited field changes
      // colour through the binding itself.
      this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
      // propertyListRW is the inherited list of properties the page reads and writes. Adding the
      // tag here keeps it in the list for the page's life.
      this.propertyListRW.Add(Device3051SMV.Instance.Tag);
      this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
      this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
      this.propertyListRW.Add(Device3051SMV.Instance.LongTag);
      // These three controls are bound to DeviceGuiHelpers members keyed to the fourth slot rather
      // than to a device property. OnFvChanged therefore never clears them, and a mapping change
      // is shown by re-reading them.
      this.processTemperatureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap4Unit);
      this.processTemperatureEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap4Value);
      this.processTemperatureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap4Status);
      // Until OnFvChanged rebinds for a mapped variable, damping and both limits start out bound
      // to the process temperature properties.
      this.dampingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempDamping, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
      this.dampingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempDamping, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
      this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempDamping);

      // Both limit unit labels share the reading's unit source, so all three show the same unit
      // text.
      this.upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap4Unit);
      this.upperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempUSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
      this.upperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempUSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
      this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempUSL);

      this.lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMap4Unit);
      this.lowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.ProcessTempLSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
      this.lowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.ProcessTempLSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
      this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempLSL);
    }

    /// <summary>
    /// The order matters here. The controls must exist before binding, and the handlers in
    /// ManualCtor rely on both the controls and the bindings.
    /// </summary>
    public FourthVariablePageCtrl(MainFrame owner)
      : base(owner) {
      // Controls first, then bindings, then subscriptions. ManualCtor's handlers index into the
      // bindings made by InitializeBinding.
      this.InitializeComponent();
      InitializeBinding();
      ManualCtor();
    }

    /// <summary>
    /// Applies visual tweaks, then wires handlers. Neither step calls OnFvChanged, so the
    /// variable-specific rebinding waits for the first VarMap4 notification.
    /// </summary>
    private void ManualCtor() {
      Finetune();
      WireConditionals();
    }

    private void Finetune() {
      this.unitCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
      // Combo items show their First member and give their Second member as SelectedValue. The
      // unit handlers set SelectedValue to a unit code, so the code must match some item's Second.
      this.unitCombo.DisplayMember = "First";
      this.unitCombo.ValueMember = "Second";
      // The reading and status edits have no BackColor binding, so they are given the control
      // colour once here.
      this.processTemperatureEdit.BackColor = SystemColors.Control;
      this.processTemperatureStatusEdit.BackColor = SystemColors.Control;
    }

    /// <summary>
    /// Subscribed to the device singleton's own PropertyChanged, so it receives every device-level
    /// property name and acts only on the status one.
    /// </summary>
    private void DevicePropertyChanged(object sender, PropertyChangedEventArgs e) {
      // Only a device status change toggles the page, enabling its controls when online and
      // disabling them when offline.
      if (e.PropertyName == Device3051SMV.IdDeviceStatus) {
        SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);
      }
    }

    /// <summary>
    /// Subscribes the page to the device singleton. This covers a refresh on show, the status
    /// toggle, one unit handler and one value handler per variable kind, the VarMap4 rebind, the
    /// combo handler added on Load, and limit locking. Each unit and value handler acts only when
    /// VarMap4 currently maps to its own variable, so the shared combo and reading follow one
    /// variable at a time.
    /// </summary>
    private void WireConditionals() {
      VisibleChanged += (a, e) => {
        if (Visible) {
          // Each time the page is shown, enablement is re-applied from the current online state
          // before the unit list is reloaded.
          SetEnableAllControls(this, Device3051SMV.Instance.IsOnline, false);
          // Re-reading the binding resets the combo, with selected index -1, before LoadUnits
          // fills it for the variable that is currently mapped.
          if (this.unitCombo.DataBindings.Count >= 1) {
            // nudge the bindings to set selected index -1
            this.unitCombo.DataBindings[0].ReadValue();
          }

          // Passes the mapped variable code to LoadUnits as is; VarMap4.Value can be null here.
          LoadUnits(unitCombo, Device3051SMV.Instance.VarMap4.Value);

          // Read-only limits, which means any mapping other than process temperature, get the
          // control colour so they look display-only.
          if (this.upperSensorLimitEdit.Properties.ReadOnly) {
            this.upperSensorLimitEdit.BackColor = SystemColors.Control;
          }

          // A disabled limit edit gets the control colour on both limits, because a disabled edit
          // is not repainted by its BackColor binding here.
          if (!this.upperSensorLimitEdit.Enabled) {
            this.upperSensorLimitEdit.BackColor = SystemColors.Control;
            this.lowerSensorLimitEdit.BackColor = SystemColors.Control;
          }
        }
      };

      Device3051SMV.Instance.PropertyChanged += DevicePropertyChanged;
      // The flow unit code is an int property, so this handler listens for
      // DeviceProperty<int>.IdChanged and skips every other notification name.
      Device3051SMV.Instance.FlowRateUnitCode.PropertyChanged += (sender, args) => {
        if (args.PropertyName == DeviceProperty<int>.IdChanged) {
          // VarMap4.Value is nullable, and the null test comes first so that .Value is not read on
          // null.
          if (Device3051SMV.Instance.VarMap4.Value != null && Device3051SMV.Instance.VarMap4.Value.Value == DeviceVariableCode.Flow) {
            // For flow, zero means no unit is set, whereas the other unit codes use null for that.
            if (Device3051SMV.Instance.FlowRateUnitCode.Value == 0) {
              this.unitCombo.SelectedIndex = -1;
            } else {
              this.unitCombo.SelectedValue = Device3051SMV.Instance.FlowRateUnitCode.Value;
            }
            // Unlike the other unit handlers except the totalizer one, the flow branch refreshes
            // the modified state without calling ChangeFormat.
            UpdateModified();
          }
        }
      };
      Device3051SMV.Instance.EnergyRateUnitCode.PropertyChanged += (sender, args) => {
        // The energy unit code is a nullable enum, so null is what marks it as unset.
        if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged) {
          if (Device3051SMV.Instance.VarMap4.Value != null && Device3051SMV.Instance.VarMap4.Value.Value == DeviceVariableCode.EnergyRate) {
            if (Device3051SMV.Instance.EnergyRateUnitCode.Value == null) {
              this.unitCombo.SelectedIndex = -1;
            }
            else {
              this.unitCombo.SelectedValue = Device3051SMV.Instance.EnergyRateUnitCode.Value;
            }
            // Reformats the reading and both limit edits through ChangeEditboxFormat for the
            // mapped variable, then refreshes the modified state.
            ChangeFormat();
            UpdateModified();
          }
        }
      };
      // Unlike the flow, energy and totalizer handlers, this one does not filter on PropertyName,
      // so it runs on every property notification from the unit code.
      Device3051SMV.Instance.ProcessTempUnitCode.PropertyChanged += (a, e) => {
        if (Device3051SMV.Instance.VarMap4.Value != null && Device3051SMV.Instance.VarMap4.Value.Value == DeviceVariableCode.ProcessTemperature) {
          if (Device3051SMV.Instance.ProcessTempUnitCode.Value == null) {
            this.unitCombo.SelectedIndex = -1;
          } else {
            this.unitCombo.SelectedValue = Device3051SMV.Instance.ProcessTempUnitCode.Value;
          }
          ChangeFormat();
          UpdateModified();
          // When online, sensor limits stay locked while the unit or the variable mapping has a
          // pending change, because they would be entered in a unit the device has not applied
          // yet.
          var canSetSensorLimits = !Device3051SMV.Instance.IsOnline ||
            (!Device3051SMV.Instance.ProcessTempUnitCode.Changed && !Device3051SMV.Instance.VarMap4.Changed);
          // Both limit edits are enabled or disabled together. For example, when online with
          // ProcessTempUnitCode.Changed true, canSetSensorLimits is false and both lock until the
          // change is applied.
          this.upperSensorLimitEdit.Enabled = canSetSensorLimits;
          this.lowerSensorLimitEdit.Enabled = canSetSensorLimits;
          if (canSetSensorLimits) {
            // nudge the bindings to set units new change
            if (this.upperSensorLimitEdit.DataBindings.Count == 2) {
              // Count == 2 guards the index 1 read. Binding 1 of each edit is re-read so it picks
              // up the property's current state.
              this.upperSensorLimitEdit.DataBindings[1].ReadValue();
              this.lowerSensorLimitEdit.DataBindings[1].ReadValue();
            }
            this.upperSensorLimitEdit.ForeColor = SystemColors.ControlText;
            this.lowerSensorLimitEdit.ForeColor = SystemColors.ControlText;
          } else {
            // Locked limits get a pale background and grey text. The enabled branch above resets
            // only ForeColor and leaves BackColor to the re-read binding.
            this.upperSensorLimitEdit.BackColor = SystemColors.ControlLightLight;
            this.lowerSensorLimitEdit.BackColor = SystemColors.ControlLightLight;
            this.upperSensorLimitEdit.ForeColor = SystemColors.GrayText;
            this.lowerSensorLimitEdit.ForeColor = SystemColors.GrayText;
          }

        }
      };
      // Like the remaining unit handlers, this one filters only on the mapped variable, not on
      // PropertyName, so any notification from the unit code re-syncs the combo.
      Device3051SMV.Instance.DiffPressUnitCode.PropertyChanged += (a, e) => {
        if (Device3051SMV.Instance.VarMap4.Value != null && Device3051SMV.Instance.VarMap4.Value.Value == DeviceVariableCode.DifferentialPressure) {
          if (Device3051SMV.Instance.DiffPressUnitCode.Value == null) {
            this.unitCombo.SelectedIndex = -1;
          } else {
            this.unitCombo.SelectedValue = Device3051SMV.Instance.DiffPressUnitCode.Value;
          }
          ChangeFormat();
          UpdateModified();
        }
      };
      // Absolute and gauge static pressure have separate unit codes here, even though OnFvChanged
      // binds both to the same damping property.
      Device3051SMV.Instance.StaticPressAbsoluteUnitCode.PropertyChanged += (a, e) => {
        if (Device3051SMV.Instance.VarMap4.Value != null && Device3051SMV.Instance.VarMap4.Value.Value == DeviceVariableCode.StaticPressureAbsolute) {
          if (Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value == null) {
            this.unitCombo.SelectedIndex = -1;
          } else {
            this.unitCombo.SelectedValue = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value;
          }
          ChangeFormat();
          UpdateModified();
        }
      };
      Device3051SMV.Instance.StaticPressGageUnitCode.PropertyChanged += (a, e) => {
        if (Device3051SMV.Instance.VarMap4.Value != null && Device3051SMV.Instance.VarMap4.Value.Value == DeviceVariableCode.StaticPressureGauge) {
          if (Device3051SMV.Instance.StaticPressGageUnitCode.Value == null) {
            this.unitCombo.SelectedIndex = -1;
          } else {
            this.unitCombo.SelectedValue = Device3051SMV.Instance.StaticPressGageUnitCode.Value;
          }
          ChangeFormat();
          UpdateModified();
        }
      };
      Device3051SMV.Instance.ModuleTempUnitCode.PropertyChanged += (a, e) => {
        if (Device3051SMV.Instance.VarMap4.Value != null && Device3051SMV.Instance.VarMap4.Value.Value == DeviceVariableCode.ModuleTemperature) {
          if (Device3051SMV.Instance.ModuleTempUnitCode.Value == null) {
            this.unitCombo.SelectedIndex = -1;
          }
          else {
            this.unitCombo.SelectedValue = Device3051SMV.Instance.ModuleTempUnitCode.Value;
          }
          ChangeFormat();
          UpdateModified();
        }
      };
      // The filter uses the IdChanged key from DeviceProperty<EnergyFlowUnit?>. Because of the
      // early return on zero, a totalizer unit change never calls ChangeFormat or UpdateModified.
      Device3051SMV.Instance.TotalizerUnitCode.PropertyChanged += (sender, args) => {
        if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged) {
          if (Device3051SMV.Instance.VarMap4.Value != null
              && Device3051SMV.Instance.VarMap4.Value.Value == DeviceVariableCode.Totalizer) {
            // A unit code of zero clears the combo selection instead of looking up a matching
            // item.
            if (Device3051SMV.Instance.TotalizerUnitCode.Value == 0) {
              this.unitCombo.SelectedIndex = -1;
              return;
            }
            // SelectedValue is set for any nonzero totalizer code; this handler never updates
            // formats.
            this.unitCombo.SelectedValue = Device3051SMV.Instance.TotalizerUnitCode.Value;
          }
        }
      };

      // Each value handler forwards its variable code. UpdateDeviceVariable ignores every code
      // except the one mapped to the fourth slot, so only one reading refreshes the shared edit.
      // These handlers do not filter on PropertyName.
      Device3051SMV.Instance.FlowRateValue.PropertyChanged += (a, e) => {
        UpdateDeviceVariable(DeviceVariableCode.Flow);
      };
      Device3051SMV.Instance.EnergyRateValue.PropertyChanged += (a, e) => {
        UpdateDeviceVariable(DeviceVariableCode.EnergyRate);
      };
      Device3051SMV.Instance.TotalizerValue.PropertyChanged += (a, e) => {
        UpdateDeviceVariable(DeviceVariableCode.Totalizer);
      };
      Device3051SMV.Instance.DiffPressValue.PropertyChanged += (a, e) => {
        UpdateDeviceVariable(DeviceVariableCode.DifferentialPressure);
      };
      Device3051SMV.Instance.StaticPressAbsoluteValue.PropertyChanged += (a, e) => {
        UpdateDeviceVariable(DeviceVariableCode.StaticPressureAbsolute);
      };
      Device3051SMV.Instance.StaticPressGageValue.PropertyChanged += (a, e) => {
        UpdateDeviceVariable(DeviceVariableCode.StaticPressureGauge);
      };
      Device3051SMV.Instance.ProcessTempValue.PropertyChanged += (a, e) => {
        UpdateDeviceVariable(DeviceVariableCode.ProcessTemperature);
      };
      Device3051SMV.Instance.ModuleTempValue.PropertyChanged += (a, e) => {
        UpdateDeviceVariable(DeviceVariableCode.ModuleTemperature);
      };

      // The full rebind runs on every VarMap4 notification, not only on a change of value.
      Device3051SMV.Instance.VarMap4.PropertyChanged += OnFvChanged;
      // The handler is attached on Load and not in the constructor, so that filling and binding
      // the combo during construction does not call UpdateUnits.
      this.Load += (a, e) => {
        // Setting SelectedIndex or SelectedValue from the unit handlers also raises this event
        // once the page has loaded, so those assignments end in UpdateUnits as well.
        unitCombo.SelectedIndexChanged += (f, m) => {
          UpdateUnits();
        };
      };
      // Only the process temperature limits drive the unit-combo lock in OnSensorChanged.
      Device3051SMV.Instance.ProcessTempUSL.PropertyChanged += OnSensorChanged;
      Device3051SMV.Instance.ProcessTempLSL.PropertyChanged += OnSensorChanged;
    }

    /// <summary>
    /// First applies what depends only on the new value: damping visibility, read-only limits and
    /// formats. Then, unless the change is still pending online or the value is null, it relabels
    /// the fields and moves the unit, damping and limit bindings to the new variable's properties.
    /// </summary>
    private void OnFvChanged(object sender, PropertyChangedEventArgs e) {
      // The comparisons are lifted over a nullable value. With VarMap4 null, every != test is
      // true, so damping stays visible and both limits become read-only.
      this.dampingLabel.Visible = (Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.ModuleTemperature
        && Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.Totalizer);
      this.dampingEdit.Visible = (Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.ModuleTemperature
        && Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.Totalizer);
      this.dampingULabel.Visible = (Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.ModuleTemperature
        && Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.Totalizer);
      // Sensor limits can be edited only when the fourth variable is process temperature; for
      // every other mapping they are display-only.
      this.upperSensorLimitEdit.Properties.ReadOnly = (Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.ProcessTemperature);
      this.lowerSensorLimitEdit.Properties.ReadOnly = (Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.ProcessTemperature);
      // Enabled is restored here because the process temperature unit handler may have disabled
      // it. For flow and energy rate it is left as it is.
      if (Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.Flow && Device3051SMV.Instance.VarMap4.Value != DeviceVariableCode.EnergyRate) {
        this.upperSensorLimitEdit.Enabled = true;
      }

      // This runs before the pending-change return, so formats follow the new mapping even while
      // labels and bindings still show the old variable.
      UpdateSensorLimitsFormat();

      // While online, a changed VarMap4 is an edit the device has not applied yet, so labels and
      // bindings keep following the old variable until the change is confirmed.
      if (Device3051SMV.Instance.IsOnline && Device3051SMV.Instance.VarMap4.Changed) {
        // Device setting its 4th variable
        return;
      }

      // A null mapping leaves the existing labels and bindings in place.
      if (Device3051SMV.Instance.VarMap4.Value == null) {
        return;
      }

      // The helper names come without punctuation, so the colon is added here to match the other
      // captions.
      this.processTemperatureLabel.Text = DeviceGuiHelpers.GetVariableName(Device3051SMV.Instance.VarMap4.Value.Value) + ":";
      this.processTemperatureStatusLabel.Text = DeviceGuiHelpers.GetVariableStatusName(Device3051SMV.Instance.VarMap4.Value.Value) + ":";
      // Runs before the switch, whose ProcessTemperature case then adds that variable's limits
      // back.
      RemoveDeviceVariableFromPropertyListRw();
      // Damping and sensor-limit bindings are cleared and rebuilt for the new variable; without
      // this, the edits would stay bound to the previous variable's properties and write to them.
      this.dampingEdit.DataBindings.Clear();
      this.lowerSensorLimitEdit.DataBindings.Clear();
      this.upperSensorLimitEdit.DataBindings.Clear();
      // ModuleTemperature and Totalizer bind no damping property, which matches OnFvChanged hiding
      // the damping controls for those two variables.
      switch (Device3051SMV.Instance.VarMap4.Value.Value) {
        case DeviceVariableCode.StaticPressureAbsolute:
          // Absolute and gauge static pressure share StaticPressDamping but have their own unit
          // codes and limit properties.
          AddUnitsDeviceProperty(Device3051SMV.Instance.StaticPressAbsoluteUnitCode, DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits);
          AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.StaticPressDamping);
          AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.StaticPressAbsoluteUSL, Device3051SMV.Instance.StaticPressAbsoluteLSL);
          break;
        case DeviceVariableCode.DifferentialPressure:
          AddUnitsDeviceProperty(Device3051SMV.Instance.DiffPressUnitCode, DeviceGuiHelpers.Instance.DiffPressUnits);
          AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.DiffPressDamping);
          AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.DiffPressUSL, Device3051SMV.Instance.DiffPressLSL);
          break;
        case DeviceVariableCode.EnergyRate:
          AddUnitsDeviceProperty(Device3051SMV.Instance.EnergyRateUnitCode, DeviceGuiHelpers.Instance.EnergyRateUnits);
          AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.EnergyRateDamping);
          AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.EnergyRateUSL, Device3051SMV.Instance.EnergyRateLSL);
          break;
        case DeviceVariableCode.Flow:
          AddUnitsDeviceProperty(Device3051SMV.Instance.FlowRateUnitCode, DeviceGuiHelpers.Instance.FlowRateUnits);
          AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.FlowRateDamping);
          AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.FlowRateUSL, Device3051SMV.Instance.FlowRateLSL);
          break;
        case DeviceVariableCode.StaticPressureGauge:
          AddUnitsDeviceProperty(Device3051SMV.Instance.StaticPressGageUnitCode, DeviceGuiHelpers.Instance.StaticPressGageUnits);
          AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.StaticPressDamping);
          AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.StaticPressGageUSL, Device3051SMV.Instance.StaticPressGageLSL);
          break;
        case DeviceVariableCode.ProcessTemperature:
          AddUnitsDeviceProperty(Device3051SMV.Instance.ProcessTempUnitCode, DeviceGuiHelpers.Instance.ProcessTempUnits);
          AddDampingDeviceProperty(dampingEdit, Device3051SMV.Instance.ProcessTempDamping);
          AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.ProcessTempUSL, Device3051SMV.Instance.ProcessTempLSL);
          // Only process temperature limits are put in the write list; for other variables the
          // limit edits are read-only, so they have nothing to send.
          propertyListRW.Add(Device3051SMV.Instance.ProcessTempUSL);
          propertyListRW.Add(Device3051SMV.Instance.ProcessTempLSL);
          break;
        case DeviceVariableCode.ModuleTemperature:
          AddUnitsDeviceProperty(Device3051SMV.Instance.ModuleTempUnitCode, DeviceGuiHelpers.Instance.ModuleTempUnits);
          AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.ModuleTempUSL, Device3051SMV.Instance.ModuleTempLSL);
          break;
        case DeviceVariableCode.Totalizer:
          AddUnitsDeviceProperty(Device3051SMV.Instance.TotalizerUnitCode, DeviceGuiHelpers.Instance.TotalizerUnits);
          AddSensorLimitsDeviceProrerties(upperSensorLimitEdit, lowerSensorLimitEdit, Device3051SMV.Instance.TotalizerUSL, Device3051SMV.Instance.TotalizerLSL);
          break;
        default:
          // An unknown code clears the combo's item list and returns. Damping and limits are left
          // with no bindings, because they were cleared above.
          this.unitCombo.DataSource = null;
          return;
      }

      // Every case that reaches here has just bound unitCombo through AddUnitsDeviceProperty, so
      // binding 0 exists; the default case returns before this line because it binds nothing.
      this.unitCombo.DataBindings[0].ReadValue();

      // Repeated after rebinding because the new bindings can set the limit edit's BackColor
      // again.
      if (this.upperSensorLimitEdit.Properties.ReadOnly) {
        this.upperSensorLimitEdit.BackColor = SystemColors.Control;
      }
    }

    private void UpdateSensorLimitsFormat() {
      // When the third variable is mapped to Flow, the value and limit fields all use G6 display;
      // otherwise the format follows the fourth variable's own type.
      if (Device3051SMV.Instance.VarMap3 != null && Device3051SMV.Instance.VarMap3.Value == DeviceVariableCode.Flow) {
        this.processTemperatureEdit.Properties.DisplayFormat.Format = new G6Formatter();
        this.upperSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
        this.lowerSensorLimitEdit.Properties.DisplayFormat.Format = new G6Formatter();
      }
      else {
        // Otherwise the formats come from the fourth variable through ChangeFormat.
        ChangeFormat();
      }
    }

    private void UpdateDeviceVariable(DeviceVariableCode variable) {
      // Created is checked so the binding is not read before the control's handle exists, which
      // can happen when device values arrive early.
      if (Device3051SMV.Instance.VarMap4.Value == variable && this.Created) {
        OnValueChanged(4);
      }
    }

    private void OnValueChanged(int varMap) {
      // The argument is ignored. Binding 0 is the EditValue binding to DeviceGuiHelpers' VarMap4
      // value, which is re-read to show the new reading.
      this.processTemperatureEdit.DataBindings[0].ReadValue();
    }

    /// <summary>
    /// Runs on any notification from either process temperature limit. For other mappings, the
    /// combo's enabled state is left as it is.
    /// </summary>
    private void OnSensorChanged(object sender, PropertyChangedEventArgs e) {
      if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.ProcessTemperature) {
        // This is the reverse of the lock above. While online, the unit can't be changed while
        // either process temperature limit has a pending edit.
        unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || (!Device3051SMV.Instance.ProcessTempLSL.Changed && !Device3051SMV.Instance.ProcessTempUSL.Changed);
      }
    }

    /// <summary>
    /// All three edits get the format for the mapped variable, and ChangeEditboxFormat receives
    /// VarMap4.Value even when it is null.
    /// </summary>
    private void ChangeFormat() {
      ChangeEditboxFormat(processTemperatureEdit, Device3051SMV.Instance.VarMap4.Value);
      ChangeEditboxFormat(upperSensorLimitEdit, Device3051SMV.Instance.VarMap4.Value);
      ChangeEditboxFormat(lowerSensorLimitEdit, Device3051SMV.Instance.VarMap4.Value);
    }

    /// <summary>
    /// Always targets the page's single unit combo; each case of OnFvChanged's switch goes through
    /// here.
    /// </summary>
    private void AddUnitsDeviceProperty(IDeviceProperty property, object units) {
      AddUnitsDeviceProperty(property, units, this.unitCombo);
    }

    /// <summary>
    /// Called from the combo's SelectedIndexChanged handler, which is attached on Load.
    /// </summary>
    private void UpdateUnits() {
      UpdateUnits(unitCombo, Device3051SMV.Instance.VarMap4.Value);
    }

    /// <summary>
    /// In addition to the base check, pending process temperature limit edits count as modified
    /// while online, because those limits are registered in the write list separately.
    /// </summary>
    protected override bool GetModified() {
      if (base.GetModified()) {
        return true;
      }

      // For example, when online and mapped to process temperature with ProcessTempUSL.Changed
      // true, this returns true even if the base check finds nothing. Offline, the same state
      // returns false unless the base finds a change.
      if (Device3051SMV.Instance.IsOnline) {
        if (Device3051SMV.Instance.VarMap4.Value == DeviceVariableCode.ProcessTemperature) {
          if (Device3051SMV.Instance.ProcessTempUSL.Changed || Device3051SMV.Instance.ProcessTempLSL.Changed) {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// base.SetupHandlers runs first, then this page adds its own entry and subscriptions.
    /// </summary>
    public override void SetupHandlers() {
      base.SetupHandlers();
      // The process temperature unit code is always in the write list, even when a different
      // variable is mapped to the fourth slot.
      this.propertyListRW.Add(Device3051SMV.Instance.ProcessTempUnitCode);
      // OnPropertyChanged is inherited. Together with OnSensorChanged from WireConditionals, a
      // limit notification runs both handlers.
      Device3051SMV.Instance.ProcessTempUSL.PropertyChanged += OnPropertyChanged;
      Device3051SMV.Instance.ProcessTempLSL.PropertyChanged += OnPropertyChanged;
    }

    public override void OnReset() {
      base.OnReset();
      // Before OnFvChanged has bound the combo there is no binding, so the reset skips it.
      // base.OnReset has already run at this point.
      if (this.unitCombo.DataBindings.Count > 0) {
        // The combo may be bound to a property typed as DeviceProperty<object> or
        // DeviceProperty<int>. Each type is tried in turn, and any other type is left unchanged on
        // reset.
        DeviceProperty<object> obj = this.unitCombo.DataBindings[0].DataSource as DeviceProperty<object>;
        if (obj == null) {
          DeviceProperty<int> val = this.unitCombo.DataBindings[0].DataSource as DeviceProperty<int>;
          if (val != null) {
            // Reset puts back the value the property had before editing.
            val.Set(val.OldValue);
          }
        } else {
          // Restores the unit code to OldValue through Set, the same step as in the int branch.
          obj.Set(obj.OldValue);
        }
      }
    }
  }
}
