/*
 * Builds a configuration page for a device's analog output and binds its controls to properties of
 * the shared Device3051SMV.Instance and to display values from DeviceGuiHelpers.Instance. The
 * constructor runs three steps in a fixed order: it creates the controls, binds them, and then
 * adjusts the layout and attaches event handlers. Writable properties are collected in
 * propertyListRW. Handlers on the unit codes and the primary variable lock the range edits online
 * while a related change is pending, and they refresh number formats, unit labels and limit
 * colours. On apply, a modified upper and lower range are written to the device together as one
 * range write, with retry and cancel, before the remaining properties are applied.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages
{
  /// <summary>
  /// Represents a UI page for controlling the analog output of a device.
  /// </summary>
  /// <remarks>The AnalogOutputPageCtrl class provides a user interface for configuring and monitoring the analog
  /// output settings of a device, including tag information, output ranges, and diagnostic indicators. It is typically
  /// used as part of a device configuration workflow, allowing users to view and update device parameters in a
  /// structured layout. This class inherits from BasePageCtrl and is intended for use only within the corresponding
  /// application framework.</remarks>
  internal class AnalogOutputPageCtrl : BasePageCtrl
  {
    /// <summary>
    /// Releases the unmanaged resources used by the AnalogOutputPageCtrl and optionally releases the managed resources.
    /// </summary>
    /// <remarks>This method is intended to be called when the AnalogOutputPageCtrl is no longer needed to free
    /// resources in a timely manner. Always call the base class implementation to ensure proper resource management.</remarks>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      // The container is created at the start of InitializeComponent, so the null check covers a
      // page whose construction stopped before that point.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The base call runs on both paths; it is what disposes the inherited parts of the page.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Created in InitializeComponent and disposed in Dispose when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// The Device Tag group holds two writable text edits: the tag, limited to 8 characters and
    /// forced to upper case, and the long tag, limited to 32 characters.
    /// </summary>
    private System.Windows.Forms.GroupBox deviceTagGroup;
    private DevExpress.XtraEditors.LabelControl deviceTagLabel;
    private Velledex.EA.WinUIControls.EATextEdit deviceTagEdit;
    private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
    private Velledex.EA.WinUIControls.EATextEdit deviceLongTagEdit;
    /// <summary>
    /// The setup group holds the only controls that write analog output settings: the primary
    /// variable combo and the upper and lower range edits.
    /// </summary>
    private System.Windows.Forms.GroupBox analogOutputSetupGroup;
    private DevExpress.XtraEditors.LabelControl primaryVariableLabel;
    private Velledex.EA.WinUIControls.BackComboBox primaryVariableCombo;
    /// <summary>
    /// Each field ending in ULabel is a fixed-size unit label beside its edit. Its Text is bound to
    /// the primary variable unit, and that binding is the label's only one.
    /// </summary>
    private DevExpress.XtraEditors.LabelControl outputUpperLabel;
    private DevExpress.XtraEditors.LabelControl outputUpperULabel;
    private EATextEdit outputUpperEdit;
    private DevExpress.XtraEditors.LabelControl outputLowerLabel;
    private DevExpress.XtraEditors.LabelControl outputLowerULabel;
    private EATextEdit outputLowerEdit;
    /// <summary>
    /// The information group shows the live output in mA and the percent of range as read-only
    /// values with three decimals.
    /// </summary>
    private System.Windows.Forms.GroupBox analogOutputInformationGroup;
    private DevExpress.XtraEditors.LabelControl analogOutputLabel;
    private DevExpress.XtraEditors.LabelControl analogOutputULabel;
    private EATextEdit analogOutputEdit;
    private DevExpress.XtraEditors.LabelControl percentOfRangeLabel;
    private DevExpress.XtraEditors.LabelControl percentOfRangeULabel;
    private EATextEdit percentOfRangeEdit;
    /// <summary>
    /// The diagnostics group uses PictureEdits as indicator lamps, with their images bound to
    /// DeviceGuiHelpers properties.
    /// </summary>
    private System.Windows.Forms.GroupBox diagnosticsGroup;
    private DevExpress.XtraEditors.PictureEdit outputFixedImg;
    private DevExpress.XtraEditors.LabelControl outputFixedLabel;
    private DevExpress.XtraEditors.PictureEdit outputSaturatedImg;
    private DevExpress.XtraEditors.LabelControl outputSaturatedLabel;
    /// <summary>
    /// The sensor limits group shows the upper limit, lower limit and minimum span of the primary
    /// variable as read-only values.
    /// </summary>
    private System.Windows.Forms.GroupBox primaryVariableSensorLimitsGroup;
    private DevExpress.XtraEditors.LabelControl upperSensorLimitLabel;
    private DevExpress.XtraEditors.LabelControl upperSensorLimitULabel;
    private EATextEdit upperSensorLimitEdit;
    private DevExpress.XtraEditors.LabelControl lowerSensorLimitLabel;
    private DevExpress.XtraEditors.LabelControl lowerSensorLimitULabel;
    private EATextEdit lowerSensorLimitEdit;
    private DevExpress.XtraEditors.LabelControl minimumSpanLabel;
    private DevExpress.XtraEditors.LabelControl minimumSpanULabel;
    private EATextEdit minimumSpanEdit;

    /// <summary>
    /// Builds a three-column table and places each group in a (column, row) cell: tag at (0,0),
    /// setup at (0,1), information at (1,1), diagnostics at (2,1) and limits at (0,2). Controls
    /// inside a group use fixed pixel positions. The writable range edits display with G6 and edit
    /// with G8, so 1.23456789 displays as 1.23457 but opens for editing as 1.2345679. The read-only
    /// live values use F3, so 12.3456 shows as 12.346. Tag validation uses PackedAsciiValidating,
    /// the long tag uses IsoLatinValidating, and the range edits use FloatValidating. These are
    /// inherited handlers, as is EditTextChanged.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();

      //
      // AnalogOutputPageCtrl
      //
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.HeaderTextLeft = "Configure / Setup";
      this.HeaderTextRight = "Analog Output";
      this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.LookAndFeel.UseDefaultLookAndFeel = false;
      this.Name = "AnalogOutputPageCtrl";
      this.HeaderIcon = global::Velledex.EA.WinUIForms.Properties.Resources.lcd48;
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

      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));

      layout.Location = new System.Drawing.Point(10, 40);
      layout.Size = new System.Drawing.Size(820, 590);
      layout.Name = "layout";
      layout.AccessibleName = "layout";
      Controls.Add(layout);

      //
      // deviceTagGroup
      //
      this.deviceTagGroup = new System.Windows.Forms.GroupBox();
      this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
      this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.deviceTagGroup.Text = "Device Tag";
      this.deviceTagGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right));
      this.deviceTagGroup.TabStop = false;
      this.deviceTagGroup.Name = "deviceTagGroup";
      this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);

      //
      // deviceTagLabel
      //
      this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
      this.deviceTagLabel.AccessibleName = "deviceTagLabel";
      this.deviceTagLabel.Name = "deviceTagLabel";
      this.deviceTagLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
      this.deviceTagLabel.Text = "Tag:";
      this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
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
      this.deviceTagEdit.Properties.NullText = "";
      this.deviceTagEdit.ToolTipController = this.toolTipController;
      this.deviceTagEdit.ToolTip = "tt";
      this.deviceTagGroup.Controls.Add(this.deviceTagEdit);
      this.deviceTagEdit.Properties.MaxLength = 8;
      this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
      this.deviceTagEdit.Validating += new CancelEventHandler(PackedAsciiValidating);
      this.deviceTagEdit.TextChanged += new System.EventHandler(EditTextChanged);

      //
      // deviceLongTagLabel
      //
      this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
      this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
      this.deviceLongTagLabel.Name = "deviceLongTagLabel";
      this.deviceLongTagLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
      this.deviceLongTagLabel.Text = "Long Tag:";
      this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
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
      this.deviceLongTagEdit.Properties.NullText = "";
      this.deviceLongTagEdit.ToolTipController = this.toolTipController;
      this.deviceLongTagEdit.ToolTip = "tt";
      this.deviceTagGroup.Controls.Add(this.deviceLongTagEdit);
      this.deviceLongTagEdit.Properties.MaxLength = 32;
      this.deviceLongTagEdit.Validating += new CancelEventHandler(IsoLatinValidating);
      this.deviceLongTagEdit.TextChanged += new System.EventHandler(EditTextChanged);

      layout.Controls.Add(this.deviceTagGroup, 0, 0);
      //
      // analogOutputSetupGroup
      //
      this.analogOutputSetupGroup = new System.Windows.Forms.GroupBox();
      this.analogOutputSetupGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
      this.analogOutputSetupGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.analogOutputSetupGroup.Text = "Analog Output Setup";
      this.analogOutputSetupGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right));
      this.analogOutputSetupGroup.TabStop = false;
      this.analogOutputSetupGroup.Name = "analogOutputSetupGroup";
      this.analogOutputSetupGroup.Size = new System.Drawing.Size(256, 120);

      //
      // primaryVariableLabel
      //
      this.primaryVariableLabel = new DevExpress.XtraEditors.LabelControl();
      this.primaryVariableLabel.AccessibleName = "primaryVariableLabel";
      this.primaryVariableLabel.Name = "primaryVariableLabel";
      this.primaryVariableLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.primaryVariableLabel.Size = new System.Drawing.Size(100, 20);
      this.primaryVariableLabel.Text = "Primary Variable:";
      this.primaryVariableLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.primaryVariableLabel.Location = new System.Drawing.Point(10, 32);
      this.analogOutputSetupGroup.Controls.Add(this.primaryVariableLabel);

      //
      // primaryVariableCombo
      //
      this.primaryVariableCombo = new Velledex.EA.WinUIControls.BackComboBox();
      this.primaryVariableCombo.AccessibleName = "primaryVariableCombo";
      this.primaryVariableCombo.Name = "primaryVariableCombo";
      this.primaryVariableCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      this.primaryVariableCombo.Size = new System.Drawing.Size(95, 20);
      this.primaryVariableCombo.Location = new System.Drawing.Point(120, 30);
      this.toolTipController.SetToolTip(this.primaryVariableCombo, "tt");
      this.analogOutputSetupGroup.Controls.Add(this.primaryVariableCombo);

      //
      // outputUpperLabel
      //
      this.outputUpperLabel = new DevExpress.XtraEditors.LabelControl();
      this.outputUpperLabel.AccessibleName = "outputUpperLabel";
      this.outputUpperLabel.Name = "outputUpperLabel";
      this.outputUpperLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.outputUpperLabel.Size = new System.Drawing.Size(100, 20);
      this.outputUpperLabel.Text = "Upper Range Value (20 mA):";
      this.outputUpperLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.outputUpperLabel.Location = new System.Drawing.Point(10, 62);
      this.analogOutputSetupGroup.Controls.Add(this.outputUpperLabel);

      //
      // outputUpperULabel
      //
      this.outputUpperULabel = new DevExpress.XtraEditors.LabelControl();
      this.outputUpperULabel.AccessibleName = "outputUpperULabel";
      this.outputUpperULabel.Name = "outputUpperULabel";
      this.outputUpperULabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
      this.outputUpperULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.outputUpperULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.outputUpperULabel.Size = new System.Drawing.Size(42, 28);
      this.outputUpperULabel.Text = "UOM";
      this.outputUpperULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.outputUpperULabel.Location = new System.Drawing.Point(225, 56);
      this.analogOutputSetupGroup.Controls.Add(this.outputUpperULabel);

      //
      // outputUpperEdit
      //
      this.outputUpperEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.outputUpperEdit.AccessibleName = "outputUpperEdit";
      this.outputUpperEdit.Name = "outputUpperEdit";
      this.outputUpperEdit.Size = new System.Drawing.Size(95, 20);
      this.outputUpperEdit.Location = new System.Drawing.Point(120, 60);
      this.outputUpperEdit.EnterMoveNextControl = true;
      this.outputUpperEdit.Properties.NullText = "";
      this.outputUpperEdit.ToolTipController = this.toolTipController;
      this.outputUpperEdit.ToolTip = "tt";
      this.analogOutputSetupGroup.Controls.Add(this.outputUpperEdit);
      this.outputUpperEdit.Validating += new CancelEventHandler(FloatValidating);
      this.outputUpperEdit.TextChanged += new System.EventHandler(EditTextChanged);
      this.outputUpperEdit.Properties.DisplayFormat.FormatString = "G6";
      this.outputUpperEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
      this.outputUpperEdit.Properties.EditFormat.FormatType = FormatType.Custom;
      this.outputUpperEdit.Properties.EditFormat.FormatString = "G8";

      //
      // outputLowerLabel
      //
      this.outputLowerLabel = new DevExpress.XtraEditors.LabelControl();
      this.outputLowerLabel.AccessibleName = "outputLowerLabel";
      this.outputLowerLabel.Name = "outputLowerLabel";
      this.outputLowerLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.outputLowerLabel.Size = new System.Drawing.Size(100, 20);
      this.outputLowerLabel.Text = "Lower Range Value (4 mA):";
      this.outputLowerLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.outputLowerLabel.Location = new System.Drawing.Point(10, 92);
      this.analogOutputSetupGroup.Controls.Add(this.outputLowerLabel);

      //
      // outputLowerULabel
      //
      this.outputLowerULabel = new DevExpress.XtraEditors.LabelControl();
      this.outputLowerULabel.AccessibleName = "outputLowerULabel";
      this.outputLowerULabel.Name = "outputLowerULabel";
      this.outputLowerULabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
      this.outputLowerULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.outputLowerULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.outputLowerULabel.Size = new System.Drawing.Size(42, 28);
      this.outputLowerULabel.Text = "UOM";
      this.outputLowerULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.outputLowerULabel.Location = new System.Drawing.Point(225, 86);
      this.analogOutputSetupGroup.Controls.Add(this.outputLowerULabel);

      //
      // outputLowerEdit
      //
      this.outputLowerEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.outputLowerEdit.AccessibleName = "outputLowerEdit";
      this.outputLowerEdit.Name = "outputLowerEdit";
      this.outputLowerEdit.Size = new System.Drawing.Size(95, 20);
      this.outputLowerEdit.Location = new System.Drawing.Point(120, 90);
      this.outputLowerEdit.EnterMoveNextControl = true;
      this.outputLowerEdit.Properties.NullText = "";
      this.outputLowerEdit.ToolTipController = this.toolTipController;
      this.outputLowerEdit.ToolTip = "tt";
      this.analogOutputSetupGroup.Controls.Add(this.outputLowerEdit);
      this.outputLowerEdit.Validating += new CancelEventHandler(FloatValidating);
      this.outputLowerEdit.TextChanged += new System.EventHandler(EditTextChanged);
      this.outputLowerEdit.Properties.DisplayFormat.FormatString = "G6";
      this.outputLowerEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
      this.outputLowerEdit.Properties.EditFormat.FormatType = FormatType.Custom;
      this.outputLowerEdit.Properties.EditFormat.FormatString = "G8";
      layout.Controls.Add(this.analogOutputSetupGroup, 0, 1);

      //
      // analogOutputInformationGroup
      //
      this.analogOutputInformationGroup = new System.Windows.Forms.GroupBox();
      this.analogOutputInformationGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
      this.analogOutputInformationGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.analogOutputInformationGroup.Text = "Analog Output Information";
      this.analogOutputInformationGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right));
      this.analogOutputInformationGroup.TabStop = false;
      this.analogOutputInformationGroup.Name = "analogOutputInformationGroup";
      this.analogOutputInformationGroup.Size = new System.Drawing.Size(256, 90);

      //
      // analogOutputLabel
      //
      this.analogOutputLabel = new DevExpress.XtraEditors.LabelControl();
      this.analogOutputLabel.AccessibleName = "analogOutputLabel";
      this.analogOutputLabel.Name = "analogOutputLabel";
      this.analogOutputLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.analogOutputLabel.Size = new System.Drawing.Size(100, 20);
      this.analogOutputLabel.Text = "Analog Output:";
      this.analogOutputLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.analogOutputLabel.Location = new System.Drawing.Point(10, 32);
      this.analogOutputInformationGroup.Controls.Add(this.analogOutputLabel);

      //
      // analogOutputULabel
      //
      this.analogOutputULabel = new DevExpress.XtraEditors.LabelControl();
      this.analogOutputULabel.AccessibleName = "analogOutputULabel";
      this.analogOutputULabel.Name = "analogOutputULabel";
      this.analogOutputULabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
      this.analogOutputULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.analogOutputULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.analogOutputULabel.Size = new System.Drawing.Size(42, 28);
      this.analogOutputULabel.Text = "mA";
      this.analogOutputULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.analogOutputULabel.Location = new System.Drawing.Point(225, 26);
      this.analogOutputInformationGroup.Controls.Add(this.analogOutputULabel);

      //
      // analogOutputEdit
      //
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
      this.analogOutputEdit.Properties.DisplayFormat.FormatString = "F3";
      this.analogOutputEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
      this.analogOutputEdit.Properties.EditFormat.FormatType = FormatType.Custom;
      this.analogOutputEdit.Properties.EditFormat.FormatString = "F3";

      //
      // percentOfRangeLabel
      //
      this.percentOfRangeLabel = new DevExpress.XtraEditors.LabelControl();
      this.percentOfRangeLabel.AccessibleName = "percentOfRangeLabel";
      this.percentOfRangeLabel.Name = "percentOfRangeLabel";
      this.percentOfRangeLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.percentOfRangeLabel.Size = new System.Drawing.Size(100, 20);
      this.percentOfRangeLabel.Text = "Percent of Range:";
      this.percentOfRangeLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.percentOfRangeLabel.Location = new System.Drawing.Point(10, 62);
      this.analogOutputInformationGroup.Controls.Add(this.percentOfRangeLabel);

      //
      // percentOfRangeULabel
      //
      this.percentOfRangeULabel = new DevExpress.XtraEditors.LabelControl();
      this.percentOfRangeULabel.AccessibleName = "percentOfRangeULabel";
      this.percentOfRangeULabel.Name = "percentOfRangeULabel";
      this.percentOfRangeULabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
      this.percentOfRangeULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.percentOfRangeULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.percentOfRangeULabel.Size = new System.Drawing.Size(42, 28);
      this.percentOfRangeULabel.Text = "%";
      this.percentOfRangeULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.percentOfRangeULabel.Location = new System.Drawing.Point(225, 56);
      this.analogOutputInformationGroup.Controls.Add(this.percentOfRangeULabel);

      //
      // percentOfRangeEdit
      //
      this.percentOfRangeEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.percentOfRangeEdit.AccessibleName = "percentOfRangeEdit";
      this.percentOfRangeEdit.Name = "percentOfRangeEdit";
      this.percentOfRangeEdit.Size = new System.Drawing.Size(95, 20);
      this.percentOfRangeEdit.Location = new System.Drawing.Point(120, 60);
      this.percentOfRangeEdit.EnterMoveNextControl = true;
      this.percentOfRangeEdit.Properties.NullText = "";
      this.percentOfRangeEdit.ToolTipController = this.toolTipController;
      this.percentOfRangeEdit.ToolTip = "tt";
      this.analogOutputInformationGroup.Controls.Add(this.percentOfRangeEdit);
      this.percentOfRangeEdit.Properties.ReadOnly = true;
      this.percentOfRangeEdit.ForeColor = System.Drawing.SystemColors.WindowText;
      this.percentOfRangeEdit.Properties.DisplayFormat.FormatString = "F3";
      this.percentOfRangeEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
      this.percentOfRangeEdit.Properties.EditFormat.FormatType = FormatType.Custom;
      this.percentOfRangeEdit.Properties.EditFormat.FormatString = "F3";
      layout.Controls.Add(this.analogOutputInformationGroup, 1, 1);

      //
      // diagnosticsGroup
      //
      this.diagnosticsGroup = new System.Windows.Forms.GroupBox();
      this.diagnosticsGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
      this.diagnosticsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.diagnosticsGroup.Text = "Diagnostics";
      this.diagnosticsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right));
      this.diagnosticsGroup.TabStop = false;
      this.diagnosticsGroup.Name = "diagnosticsGroup";
      this.diagnosticsGroup.Size = new System.Drawing.Size(256, 90);

      //
      // outputFixedImg
      //
      this.outputFixedImg = new DevExpress.XtraEditors.PictureEdit();
      this.outputFixedImg.AccessibleName = "outputFixedImg";
      this.outputFixedImg.Name = "outputFixedImg";
      this.outputFixedImg.BackColor = System.Drawing.Color.Transparent;
      this.outputFixedImg.Size = new System.Drawing.Size(15, 15);
      this.outputFixedImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
      this.outputFixedImg.Properties.AllowFocused = false;
      this.outputFixedImg.Properties.ShowMenu = false;
      this.outputFixedImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.outputFixedImg.Location = new System.Drawing.Point(10, 30);
      this.diagnosticsGroup.Controls.Add(this.outputFixedImg);

      //
      // outputFixedLabel
      //
      this.outputFixedLabel = new DevExpress.XtraEditors.LabelControl();
      this.outputFixedLabel.AccessibleName = "outputFixedLabel";
      this.outputFixedLabel.Name = "outputFixedLabel";
      this.outputFixedLabel.Size = new System.Drawing.Size(205, 20);
      this.outputFixedLabel.Text = "mA Output Fixed";
      this.outputFixedLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.outputFixedLabel.Location = new System.Drawing.Point(35, 30);
      this.outputFixedLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.diagnosticsGroup.Controls.Add(this.outputFixedLabel);

      //
      // outputSaturatedImg
      //
      this.outputSaturatedImg = new DevExpress.XtraEditors.PictureEdit();
      this.outputSaturatedImg.AccessibleName = "outputSaturatedImg";
      this.outputSaturatedImg.Name = "outputSaturatedImg";
      this.outputSaturatedImg.BackColor = System.Drawing.Color.Transparent;
      this.outputSaturatedImg.Size = new System.Drawing.Size(15, 15);
      this.outputSaturatedImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
      this.outputSaturatedImg.Properties.AllowFocused = false;
      this.outputSaturatedImg.Properties.ShowMenu = false;
      this.outputSaturatedImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.outputSaturatedImg.Location = new System.Drawing.Point(10, 60);
      this.diagnosticsGroup.Controls.Add(this.outputSaturatedImg);

      //
      // outputSaturatedLabel
      //
      this.outputSaturatedLabel = new DevExpress.XtraEditors.LabelControl();
      this.outputSaturatedLabel.AccessibleName = "outputSaturatedLabel";
      this.outputSaturatedLabel.Name = "outputSaturatedLabel";
      this.outputSaturatedLabel.Size = new System.Drawing.Size(205, 20);
      this.outputSaturatedLabel.Text = "mA Output Saturated";
      this.outputSaturatedLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.outputSaturatedLabel.Location = new System.Drawing.Point(35, 60);
      this.outputSaturatedLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.diagnosticsGroup.Controls.Add(this.outputSaturatedLabel);
      layout.Controls.Add(this.diagnosticsGroup, 2, 1);

      //
      // primaryVariableSensorLimitsGroup
      //
      this.primaryVariableSensorLimitsGroup = new System.Windows.Forms.GroupBox();
      this.primaryVariableSensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
      this.primaryVariableSensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.primaryVariableSensorLimitsGroup.Text = "Primary Variable Sensor Limits";
      this.primaryVariableSensorLimitsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right));
      this.primaryVariableSensorLimitsGroup.TabStop = false;
      this.primaryVariableSensorLimitsGroup.Name = "primaryVariableSensorLimitsGroup";
      this.primaryVariableSensorLimitsGroup.Size = new System.Drawing.Size(256, 120);

      //
      // upperSensorLimitLabel
      //
      this.upperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
      this.upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
      this.upperSensorLimitLabel.Name = "upperSensorLimitLabel";
      this.upperSensorLimitLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.upperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
      this.upperSensorLimitLabel.Text = "Upper Sensor Limit:";
      this.upperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.upperSensorLimitLabel.Location = new System.Drawing.Point(10, 32);
      this.primaryVariableSensorLimitsGroup.Controls.Add(this.upperSensorLimitLabel);

      //
      // upperSensorLimitULabel
      //
      this.upperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
      this.upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
      this.upperSensorLimitULabel.Name = "upperSensorLimitULabel";
      this.upperSensorLimitULabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
      this.upperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.upperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.upperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
      this.upperSensorLimitULabel.Text = "UOM";
      this.upperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.upperSensorLimitULabel.Location = new System.Drawing.Point(225, 26);
      this.primaryVariableSensorLimitsGroup.Controls.Add(this.upperSensorLimitULabel);

      //
      // upperSensorLimitEdit
      //
      this.upperSensorLimitEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.upperSensorLimitEdit.AccessibleName = "upperSensorLimitEdit";
      this.upperSensorLimitEdit.Name = "upperSensorLimitEdit";
      this.upperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
      this.upperSensorLimitEdit.Location = new System.Drawing.Point(120, 30);
      this.upperSensorLimitEdit.EnterMoveNextControl = true;
      this.upperSensorLimitEdit.Properties.NullText = "";
      this.upperSensorLimitEdit.ToolTipController = this.toolTipController;
      this.upperSensorLimitEdit.ToolTip = "tt";
      this.primaryVariableSensorLimitsGroup.Controls.Add(this.upperSensorLimitEdit);
      this.upperSensorLimitEdit.Properties.ReadOnly = true;
      this.upperSensorLimitEdit.ForeColor = System.Drawing.SystemColors.WindowText;
      this.upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
      this.upperSensorLimitEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
      this.upperSensorLimitEdit.Properties.EditFormat.FormatType = FormatType.Custom;
      this.upperSensorLimitEdit.Properties.EditFormat.FormatString = "G6";

      //
      // lowerSensorLimitLabel
      //
      this.lowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
      this.lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
      this.lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
      this.lowerSensorLimitLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.lowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
      this.lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
      this.lowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.lowerSensorLimitLabel.Location = new System.Drawing.Point(10, 62);
      this.primaryVariableSensorLimitsGroup.Controls.Add(this.lowerSensorLimitLabel);

      //
      // lowerSensorLimitULabel
      //
      this.lowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
      this.lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
      this.lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
      this.lowerSensorLimitULabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
      this.lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.lowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
      this.lowerSensorLimitULabel.Text = "UOM";
      this.lowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.lowerSensorLimitULabel.Location = new System.Drawing.Point(225, 56);
      this.primaryVariableSensorLimitsGroup.Controls.Add(this.lowerSensorLimitULabel);

      //
      // lowerSensorLimitEdit
      //
      this.lowerSensorLimitEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.lowerSensorLimitEdit.AccessibleName = "lowerSensorLimitEdit";
      this.lowerSensorLimitEdit.Name = "lowerSensorLimitEdit";
      this.lowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
      this.lowerSensorLimitEdit.Location = new System.Drawing.Point(120, 60);
      this.lowerSensorLimitEdit.EnterMoveNextControl = true;
      this.lowerSensorLimitEdit.Properties.NullText = "";
      this.lowerSensorLimitEdit.ToolTipController = this.toolTipController;
      this.lowerSensorLimitEdit.ToolTip = "tt";
      this.primaryVariableSensorLimitsGroup.Controls.Add(this.lowerSensorLimitEdit);
      this.lowerSensorLimitEdit.Properties.ReadOnly = true;
      this.lowerSensorLimitEdit.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
      this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
      this.lowerSensorLimitEdit.Properties.EditFormat.FormatType = FormatType.Custom;
      this.lowerSensorLimitEdit.Properties.EditFormat.FormatString = "G6";

      //
      // minimumSpanLabel
      //
      this.minimumSpanLabel = new DevExpress.XtraEditors.LabelControl();
      this.minimumSpanLabel.AccessibleName = "minimumSpanLabel";
      this.minimumSpanLabel.Name = "minimumSpanLabel";
      this.minimumSpanLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.Vertical));
      this.minimumSpanLabel.Size = new System.Drawing.Size(100, 20);
      this.minimumSpanLabel.Text = "Minimum Span:";
      this.minimumSpanLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.minimumSpanLabel.Location = new System.Drawing.Point(10, 92);
      this.primaryVariableSensorLimitsGroup.Controls.Add(this.minimumSpanLabel);

      //
      // minimumSpanULabel
      //
      this.minimumSpanULabel = new DevExpress.XtraEditors.LabelControl();
      this.minimumSpanULabel.AccessibleName = "minimumSpanULabel";
      this.minimumSpanULabel.Name = "minimumSpanULabel";
      this.minimumSpanULabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
      this.minimumSpanULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.minimumSpanULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.minimumSpanULabel.Size = new System.Drawing.Size(42, 28);
      this.minimumSpanULabel.Text = "UOM";
      this.minimumSpanULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
      this.minimumSpanULabel.Location = new System.Drawing.Point(225, 86);
      this.primaryVariableSensorLimitsGroup.Controls.Add(this.minimumSpanULabel);

      //
      // minimumSpanEdit
      //
      this.minimumSpanEdit = new Velledex.EA.WinUIControls.EATextEdit();
      this.minimumSpanEdit.AccessibleName = "minimumSpanEdit";
      this.minimumSpanEdit.Name = "minimumSpanEdit";
      this.minimumSpanEdit.Size = new System.Drawing.Size(95, 20);
      this.minimumSpanEdit.Location = new System.Drawing.Point(120, 90);
      this.minimumSpanEdit.EnterMoveNextControl = true;
      this.minimumSpanEdit.Properties.NullText = "";
      this.minimumSpanEdit.ToolTipController = this.toolTipController;
      this.minimumSpanEdit.ToolTip = "tt";
      this.primaryVariableSensorLimitsGroup.Controls.Add(this.minimumSpanEdit);
      this.minimumSpanEdit.Properties.ReadOnly = true;
      this.minimumSpanEdit.ForeColor = System.Drawing.SystemColors.WindowText;
      this.minimumSpanEdit.Properties.DisplayFormat.FormatString = "G6";
      this.minimumSpanEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
      this.minimumSpanEdit.Properties.EditFormat.FormatType = FormatType.Custom;
      this.minimumSpanEdit.Properties.EditFormat.FormatString = "G6";
      layout.Controls.Add(this.primaryVariableSensorLimitsGroup, 0, 2);
    }

    #region Help
    /// <summary>
    /// Generic help handler attached in InitializeComponent; WireConditionals detaches it again and
    /// replaces it with one that chooses a page by primary variable.
    /// </summary>
    private void OnHelpBtn(object sender, EventArgs args)
    {
      owner.UIPManager.Help("Analog Calibration");
    }
    #endregion  // Help



    /// <summary>
    /// Every edit gets two bindings to the same device property. EditValue is bound to IdValue and
    /// BackColor to IdHighlightColor, both with formatting enabled and
    /// DataSourceUpdateMode.OnPropertyChanged. A typed value therefore reaches the property as the
    /// edit value changes, not only when the edit is validated.
    /// </summary>
    private void InitializeBinding()
    {
      // Each writable property is added to propertyListRW, which feeds the apply step. The live
      // output, percent of range and sensor limits are only displayed and are not added.
      this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      // The highlight colour travels from the property to the control, so a modified or flagged
      // value changes the edit's background.
      this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.propertyListRW.Add(Device3051SMV.Instance.Tag);
      this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.propertyListRW.Add(Device3051SMV.Instance.LongTag);
      // The options list supplies pairs: First is the text shown in the drop-down, and Second is
      // the value bound to VarMapPrimary.
      this.primaryVariableCombo.DataSource = DeviceGuiHelpers.Instance.VarMapPrimaryOptions;
      this.primaryVariableCombo.DisplayMember = "First";
      this.primaryVariableCombo.ValueMember = "Second";
      this.primaryVariableCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
      // When the option list changes, both existing combo bindings are read again so the colour
      // and selection follow the new list; this relies on the two bindings added below being the
      // only ones.
      DeviceGuiHelpers.Instance.VarMapPrimaryOptions.ListChanged += (a, e) => { this.primaryVariableCombo.DataBindings[0].ReadValue(); this.primaryVariableCombo.DataBindings[1].ReadValue(); };
      // The order of these two Add calls matters. BackColor lands at index 0 and SelectedValue at
      // index 1, and the ListChanged handler above reads both by index.
      this.primaryVariableCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.VarMapPrimary, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.primaryVariableCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.VarMapPrimary, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.propertyListRW.Add(Device3051SMV.Instance.VarMapPrimary);
      // This binding has no formatting or update mode, so it only reads the unit text. UpdateUnits
      // reads it again by index 0 when a custom unit label changes.
      this.outputUpperULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit);
      this.outputUpperEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.AnalogOutputUpperRange, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.outputUpperEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.AnalogOutputUpperRange, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.propertyListRW.Add(Device3051SMV.Instance.AnalogOutputUpperRange);
      this.outputLowerULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit);
      this.outputLowerEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.AnalogOutputLowerRange, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.outputLowerEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.AnalogOutputLowerRange, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.propertyListRW.Add(Device3051SMV.Instance.AnalogOutputLowerRange);
      // The live output and percent of range bind value and highlight but are not added to
      // propertyListRW, so the apply step never writes them.
      this.analogOutputEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.AnalogOutputValue, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.analogOutputEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.AnalogOutputValue, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.percentOfRangeEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.AnalogOutputPercentRange, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.percentOfRangeEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.AnalogOutputPercentRange, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      // Each lamp image comes from a DeviceGuiHelpers property, so the lamp follows that helper
      // rather than the device property directly.
      this.outputFixedImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdAnalogOutputFixed);
      this.outputSaturatedImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdAnalogOutputSaturated);
      this.upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit);
      // The sensor limits bind BackColor like the other edits, but UpdateLimitsColor later
      // overrides any highlight that is not yellow.
      this.upperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.VarMapPrimaryUSL, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.upperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.VarMapPrimaryUSL, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit);
      this.lowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.VarMapPrimaryLSL, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.lowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.VarMapPrimaryLSL, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.minimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit);
      this.minimumSpanEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.VarMapPrimaryMinimumSpan, Entities.DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      this.minimumSpanEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.VarMapPrimaryMinimumSpan, Entities.DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
    }

    /// <summary>
    /// Initializes a new instance of the page control for analog output configuration and display.
    /// </summary>
    public AnalogOutputPageCtrl(MainFrame owner)
      : base(owner)
    {

      // Binding needs the controls that InitializeComponent creates, and ManualCtor handlers act
      // on bound controls, so this order must hold.
      InitializeComponent();

      // Must follow InitializeComponent because every binding names a control field that is still
      // null before then.
      InitializeBinding();

      // Runs last because its handlers and layout moves act on controls that are already bound.
      ManualCtor();
    }

    /// <summary>
    /// Layout tweaks come first, then the event wiring. No handler can fire before the labels are
    /// in place.
    /// </summary>
    private void ManualCtor()
    {
      Finetune();
      WireConditionals();
    }

    /// <summary>
    /// Moves the two range labels by a shared offset from DeviceGuiHelpers. This is done after
    /// creation because the positions set in InitializeComponent assume a single line of text.
    /// </summary>
    private void Finetune()
    {
      // The range labels use two lines of text, so they are moved down to line up with their
      // edits.
      this.outputUpperLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
      this.outputLowerLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
    }

    /// <summary>
    /// Runs when the page becomes visible and after the primary variable settles. It writes
    /// BackColor directly, so the bound highlight shows again only when a later binding update sets
    /// it.
    /// </summary>
    private void UpdateLimitsColor()
    {
      // A yellow highlight is kept; any other highlight on the read-only sensor limits is shown as
      // the plain control colour.
      if (Device3051SMV.Instance.VarMapPrimaryUSL.HighlightColor != Color.Yellow)
      {
        this.upperSensorLimitEdit.BackColor = SystemColors.Control;
      }
      if (Device3051SMV.Instance.VarMapPrimaryLSL.HighlightColor != Color.Yellow)
      {
        this.lowerSensorLimitEdit.BackColor = SystemColors.Control;
      }
    }

    /// <summary>
    /// Attaches handlers to events on the shared device properties and to this page's help button
    /// and visibility. Each unit handler checks that the primary variable currently uses that unit
    /// before it touches the range edits, so edits to an unrelated unit are ignored.
    /// </summary>
    private void WireConditionals()
    {
      // Flow rate uses a named handler with the same rule that the lambdas below follow.
      Device3051SMV.Instance.FlowRateUnitCode.PropertyChanged += new PropertyChangedEventHandler(FlowRateUnitChanged);
      Device3051SMV.Instance.FlowRateCustomUnitLabel.PropertyChanged += (a, e) =>
      {
        // Online, the unit labels are refreshed only after the custom label change has been
        // written; offline they follow every edit.
        if (!Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.FlowRateCustomUnitLabel.Changed)
        {
          // VarMapPrimary.Value is nullable, so this comparison is false when no primary variable
          // is set, and then nothing is relabelled.
          if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.FlowRate)
          {
            // Only these two flow unit codes use the custom unit label, so other codes need no
            // relabelling.
            if ((Device3051SMV.Instance.FlowRateUnitCode.Value == 248)
                || (Device3051SMV.Instance.FlowRateUnitCode.Value == 249))
            {
              // Only the unit label bindings are read again; the number formats are left as they
              // are.
              UpdateUnits();
            }
          }
        }
      };
      // Unlike the other unit handlers, this one reacts only to IdChanged notifications. A change
      // of value alone, without a change in pending state, does not re-run it.
      Device3051SMV.Instance.EnergyRateUnitCode.PropertyChanged += (sender, args) =>
      {
        // Only changes to the pending state of the energy unit are acted on; other property
        // notifications from this unit are ignored.
        if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged)
        {
          // The nullable is checked before Value.Value is read, because reading it with no value
          // would throw.
          if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
          {
            if (Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.EnergyRate)
            {
              // Each unit handler below follows the same rule: the range edits are locked online
              // while the unit of the selected primary variable or the variable itself is pending.
              this.EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline ||
                (!Device3051SMV.Instance.EnergyRateUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
              // The format is refreshed together with the lock, even while the unit is still
              // pending.
              this.UpdateAoFormat();
            }
          }
        }
      };
      // Same pattern as the flow rate custom label, with the energy unit in place of the flow
      // unit.
      Device3051SMV.Instance.EnergyRateCustomUnitLabel.PropertyChanged += (a, e) =>
      {
        if (!Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.EnergyRateCustomUnitLabel.Changed)
        {
          if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.EnergyRate)
          {
            // Only these energy unit values use the custom unit label.
            if ((Device3051SMV.Instance.EnergyRateUnitCode.Value == EnergyFlowUnit.FlowAnyOtherUnit)
                || (Device3051SMV.Instance.EnergyRateUnitCode.Value == EnergyFlowUnit.Kgs))
            {
              // Reached only when energy rate is the primary variable and its unit is one of the
              // two values that use the custom label.
              UpdateUnits();
            }
          }
        }
      };
      // Same pattern for the totalizer custom label. Here no unit code handler is attached for the
      // totalizer, so only the label triggers a refresh.
      Device3051SMV.Instance.TotalizerCustomUnitLabel.PropertyChanged += (a, e) =>
      {
        if (!Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.TotalizerCustomUnitLabel.Changed)
        {
          if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.Totalizer)
          {
            // Only these two totalizer unit codes use the custom unit label.
            if ((Device3051SMV.Instance.TotalizerUnitCode.Value == 248)
                || (Device3051SMV.Instance.TotalizerUnitCode.Value == 249))
            {
              UpdateUnits();
            }
          }
        }
      };
      // Process temperature unit: every notification re-runs the lock and the format refresh while
      // this variable is primary.
      Device3051SMV.Instance.ProcessTempUnitCode.PropertyChanged += (a, e) =>
      {
        if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
        {
          if (Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.ProcessTemperature)
          {
            this.EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline ||
              (!Device3051SMV.Instance.ProcessTempUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
            this.UpdateAoFormat();
          }
        }
      };
      // Differential pressure unit, following the same rule as process temperature.
      Device3051SMV.Instance.DiffPressUnitCode.PropertyChanged += (a, e) =>
      {
        if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
        {
          if (Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.DifferentialPressure)
          {
            this.EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline ||
              (!Device3051SMV.Instance.DiffPressUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
            this.UpdateAoFormat();
          }
        }
      };
      // Absolute static pressure unit, following the same rule.
      Device3051SMV.Instance.StaticPressAbsoluteUnitCode.PropertyChanged += (a, e) =>
      {
        if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
        {
          if (Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.AbsolutePressure)
          {
            this.EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline ||
              (!Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
            this.UpdateAoFormat();
          }
        }
      };
      // Gauge static pressure unit, following the same rule.
      Device3051SMV.Instance.StaticPressGageUnitCode.PropertyChanged += (a, e) =>
      {
        if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
        {
          if (Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.GaugePressure)
          {
            this.EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline ||
              (!Device3051SMV.Instance.StaticPressGageUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
            this.UpdateAoFormat();
          }
        }
      };
      // Module temperature unit, following the same rule.
      Device3051SMV.Instance.ModuleTempUnitCode.PropertyChanged += (a, e) =>
      {
        if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
        {
          if (Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.ModuleTemperature)
          {
            this.EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline ||
              (!Device3051SMV.Instance.ModuleTempUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
            this.UpdateAoFormat();
          }
        }
      };
      // Each notification from the primary variable, whether a value change or a pending-state
      // change, passes through OnPvChanged.
      Device3051SMV.Instance.VarMapPrimary.PropertyChanged += OnPvChanged;
      // The primary variable cannot be changed online while a range value is pending, because the
      // pending range belongs to the variable currently selected. Each handler looks at only its
      // own range value.
      Device3051SMV.Instance.AnalogOutputLowerRange.PropertyChanged += (a, e) =>
        this.primaryVariableCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.AnalogOutputLowerRange.Changed;
      // Mirrors the lower range handler, so an upper range pending online also disables the combo.
      Device3051SMV.Instance.AnalogOutputUpperRange.PropertyChanged += (a, e) =>
        this.primaryVariableCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.AnalogOutputUpperRange.Changed;

      // replace the default help handler with a variable-specific one
      this.helpBtn.Click -= OnHelpBtn;
      // Builds the help page name from the current primary variable when the button is clicked,
      // not when it is wired, so a later variable change is followed.
      this.helpBtn.Click += (a, e) =>
      {
        string helpPage = "";

        // With no primary variable set, the flow output help page is shown.
        if (!Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
        {
          helpPage = "AoFlowOutput";
        }
        else
        {
          // Each variable code maps to one help page; flow rate shares the page that is used when
          // no variable is set.
          switch (Device3051SMV.Instance.VarMapPrimary.Value.Value)
          {
            case DeviceVariableCode.AbsolutePressure:
              helpPage = "AoAp";
              break;
            case DeviceVariableCode.DifferentialPressure:
              helpPage = "AoDp";
              break;
            case DeviceVariableCode.EnergyRate:
              helpPage = "AoEnergy";
              break;
            case DeviceVariableCode.FlowRate:
              helpPage = "AoFlowOutput";
              break;
            case DeviceVariableCode.GaugePressure:
              helpPage = "AoGp";
              break;
            case DeviceVariableCode.ProcessTemperature:
              helpPage = "AoPt";
              break;
            case DeviceVariableCode.ModuleTemperature:
              helpPage = "AoModuleTemperature";
              break;
            case DeviceVariableCode.Totalizer:
              helpPage = "AoTotalizer";
              break;
            // Codes not listed leave helpPage empty, and the check below then skips the help call.
            default:
              break;
          }
        }

        // A variable without its own help page opens no help at all.
        if (helpPage != "")
        {
          // Uses the owner passed to the constructor, through the base page.
          owner.UIPManager.Help(helpPage);
        }
      };

      // Updates UI colors when the page becomes visible
      this.VisibleChanged += (a, e) =>
      {
        // Colours are refreshed each time the page is shown, since bindings may have changed them
        // while it was hidden.
        if (Visible)
        {
          // Only the transition to visible refreshes the colours; hiding the page does nothing.
          this.UpdateLimitsColor();
        }
      };
    }

    /// <summary>
    /// Called for every PropertyChanged from VarMapPrimary. It combines the pending state of the
    /// variable with that of its unit, which is read through PvUnit.
    /// </summary>
    private void OnPvChanged(object sender, PropertyChangedEventArgs e)
    {
      // The range edits stay enabled offline; online they are locked while the primary variable or
      // its unit has a pending change, because the range is tied to the variable and unit the
      // device holds now. A null PvUnit counts as unchanged.
      this.EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline ||
        (!Device3051SMV.Instance.VarMapPrimary.Changed && (Device3051SMV.Instance.PvUnit == null || !Device3051SMV.Instance.PvUnit.Changed)));
      // Formats and limit colours are refreshed only once the primary variable holds a value that
      // is no longer pending.
      if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue
        && !Device3051SMV.Instance.VarMapPrimary.Changed)
      {
        // Uses the format for the new variable, so flow rate switches to G6Formatter and other
        // variables go through ChangeEditboxFormat.
        this.UpdateAoFormat();
        // The limit colours are refreshed here because the limits shown belong to the newly
        // selected variable.
        this.UpdateLimitsColor();
      }
    }

    /// <summary>
    /// While flow rate is primary, a pending flow unit online locks the range edits; offline they
    /// stay enabled.
    /// </summary>
    private void FlowRateUnitChanged(object sender, PropertyChangedEventArgs args)
    {
      if (Device3051SMV.Instance.VarMapPrimary.Value.HasValue)
      {
        if (Device3051SMV.Instance.VarMapPrimary.Value.Value == DeviceVariableCode.FlowRate)
        {
          this.EnableAnalogOutputValues(!Device3051SMV.Instance.IsOnline ||
            (!Device3051SMV.Instance.FlowRateUnitCode.Changed && !Device3051SMV.Instance.VarMapPrimary.Changed));
          this.UpdateAoFormat();
        }
      }
    }

    /// <summary>
    /// Only the two range edits are switched; the primary variable combo is enabled separately by
    /// the range handlers.
    /// </summary>
    private void EnableAnalogOutputValues(bool enable)
    {
      this.outputLowerEdit.Enabled = enable;
      this.outputUpperEdit.Enabled = enable;
    }

    private void UpdateAoFormat()
    {
      // Flow rate gets one shared G6Formatter for all range and limit edits; every other variable
      // gets its format from ChangeEditboxFormat.
      if (Device3051SMV.Instance.VarMapPrimary == null)
        return;

      // The nullable comparison sends a missing value to the else branch with a null code.
      if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.FlowRate)
      {
        // A single formatter instance is shared by all five edits.
        var formatter = new G6Formatter();

        this.outputLowerEdit.Properties.DisplayFormat.Format = formatter;
        this.outputUpperEdit.Properties.DisplayFormat.Format = formatter;
        this.upperSensorLimitEdit.Properties.DisplayFormat.Format = formatter;
        this.lowerSensorLimitEdit.Properties.DisplayFormat.Format = formatter;
        this.minimumSpanEdit.Properties.DisplayFormat.Format = formatter;
      }
      else
      {
        // The same variable code is passed for each of the five range and limit edits.
        this.ChangeEditboxFormat(this.outputLowerEdit, Device3051SMV.Instance.VarMapPrimary.Value);
        this.ChangeEditboxFormat(this.outputUpperEdit, Device3051SMV.Instance.VarMapPrimary.Value);
        this.ChangeEditboxFormat(this.upperSensorLimitEdit, Device3051SMV.Instance.VarMapPrimary.Value);
        this.ChangeEditboxFormat(this.lowerSensorLimitEdit, Device3051SMV.Instance.VarMapPrimary.Value);
        this.ChangeEditboxFormat(this.minimumSpanEdit, Device3051SMV.Instance.VarMapPrimary.Value);
      }
    }

    /// <summary>
    /// Reads each unit label binding again so a changed custom unit text appears. It is called only
    /// from the custom label handlers.
    /// </summary>
    private void UpdateUnits()
    {
      // Each unit label has a single binding, so index 0 is the unit binding; reading it again
      // picks up a new custom unit text.
      this.outputUpperULabel.DataBindings[0].ReadValue();
      this.outputLowerULabel.DataBindings[0].ReadValue();
      this.upperSensorLimitULabel.DataBindings[0].ReadValue();
      this.lowerSensorLimitULabel.DataBindings[0].ReadValue();
      this.minimumSpanULabel.DataBindings[0].ReadValue();
    }

    /// <summary>
    /// Applies the current property values to the underlying data source and returns a value indicating whether the operation succeeded.
    /// </summary>
    /// <returns>true if the properties were successfully applied; otherwise, false.</returns>
    protected override bool ApplyProperties()
    {
      // Errors from an earlier apply are cleared so the list holds only the failures from this
      // call.
      SystemState.Instance.DeviceSvc.Errors.Clear();
      // ModifiedProperties comes from the base page; the range entries may be removed from this
      // list below.
      List<IDeviceProperty> props = this.ModifiedProperties;
      // Property ids of the two range values; GetDependentModifiedProperties returns those among
      // them that are modified.
      string[] propIds = new string[] { "AnalogOutputUpperRange",
                                        "AnalogOutputLowerRange" };

      // A count above 1 means both range values are modified. For example, if the user changed
      // only the upper range, the count is 1, and the upper range goes out through
      // ApplyPropertyList on its own.
      List<IDeviceProperty> dependentProps = this.GetDependentModifiedProperties(propIds);
      // Starts as success; it is set to false by a failed range write or a failed list apply.
      bool ret = true;
      // The range values are only handled here when both upper and lower are modified and the
      // device is connected; otherwise they stay in the list and go out through ApplyPropertyList
      // like any other property.
      if (dependentProps.Count > 1 && SystemState.Instance.DeviceSvc != null
        && SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.OFFLINE)
      {
        // both range values are written to the device together
        foreach (IDeviceProperty prop in dependentProps)
        {
          // Both range values are removed from the general list so they are not written a second
          // time below.
          props.Remove(prop);
        }
        // Repeats the connection check from the enclosing condition, so this block always runs
        // whenever that condition holds.
        if (SystemState.Instance.DeviceSvc != null)
        {
          if (SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.OFFLINE)
          {
            // Starts from a default UnitsCode; the switch fills in the unit of the current primary
            // variable.
            UnitsCode unit = new UnitsCode();
            // Switches on the nullable value; a null value matches no case and leaves the unit at
            // its default.
            switch (Device3051SMV.Instance.VarMapPrimary.Value)
            {
              case DeviceVariableCode.AbsolutePressure:
                // Absolute pressure sets PressureUnits, while every other variable sets the byte
                // field Unit.
                unit.PressureUnits = Device3051SMV.Instance.StaticPressAbsoluteUnitCode.Value.Value;
                break;
              case DeviceVariableCode.DifferentialPressure:
                unit.Unit = (byte)Device3051SMV.Instance.DiffPressUnitCode.Value.Value;
                break;
              case DeviceVariableCode.EnergyRate:
                unit.Unit = (byte)Device3051SMV.Instance.EnergyRateUnitCode.Value.Value;
                break;
              case DeviceVariableCode.FlowRate:
                // The flow and totalizer unit codes are cast directly from Value, whereas the
                // other units read Value.Value first.
                unit.Unit = (byte)Device3051SMV.Instance.FlowRateUnitCode.Value;
                break;
              case DeviceVariableCode.GaugePressure:
                unit.Unit = (byte)Device3051SMV.Instance.StaticPressGageUnitCode.Value.Value;
                break;
              case DeviceVariableCode.ProcessTemperature:
                unit.Unit = (byte)Device3051SMV.Instance.ProcessTempUnitCode.Value.Value;
                break;
              case DeviceVariableCode.ModuleTemperature:
                unit.Unit = (byte)Device3051SMV.Instance.ModuleTempUnitCode.Value.Value;
                break;
              case DeviceVariableCode.Totalizer:
                unit.Unit = (byte)Device3051SMV.Instance.TotalizerUnitCode.Value;
                break;
            }

            // The range pair is sent as one write with the unit of the current primary variable; a
            // variable not in the switch leaves the unit at its default. The casts narrow both
            // range values to float before they go out.
            RangeValues rangeValues = new RangeValues(unit,
                                                      (float)Device3051SMV.Instance.AnalogOutputLowerRange.Value.Value,
                                                      (float)Device3051SMV.Instance.AnalogOutputUpperRange.Value.Value);
            // The loop repeats the write only when the user picks Retry on a communication error;
            // every other path leaves it through the break below.
            while (true)
            {
              try
              {
                // Assigning this property performs the range write to the device; it may throw
                // CommunicationException.
                SystemState.Instance.DeviceSvc.PrimaryVariableRanges = rangeValues;
              }
              catch (CommunicationException cex)
              {
                // Cancel on a device that does not respond takes the whole connection offline and
                // returns false at once, so no other modified property is applied.
                if (cex.IsCommunicationError)
                {
                  // The dialog result decides the path: Cancel goes offline, Retry loops, and any
                  // other answer falls through to record the error.
                  DialogResult dr = ErrorDialog.DeviceNotRespond(this, cex);
                  if (dr == DialogResult.Cancel)
                  {
                    // Going offline happens before the early return, so ApplyPropertyList is never
                    // reached on this path.
                    owner.controller.SetOffline();
                    return false;
                  }
                  else if (dr == DialogResult.Retry)
                  {
                    // Retry runs the same write again with the same range values.
                    continue;
                  }
                }
                // A communication exception that is not a communication error, or any other dialog
                // answer, is recorded in the service error list and marks the apply as failed, and
                // the loop stops.
                SystemState.Instance.DeviceSvc.Errors.Add(cex);
                // The error is kept in the service error list for the caller, and the remaining
                // properties are still applied below.
                ret = false;
              }
              // Reached after a successful write or after a recorded error; only Retry skips it.
              break;
            }
            // Submitting and reading back happen only when the write raised no exception.
            if (ret)
            {
              foreach (IDeviceProperty prop in dependentProps)
              {
                // The range properties are submitted only after the device write succeeded, so a
                // failed write leaves them still marked as modified.
                prop.Submit();
              }

              // get back active values...
              try
              {
                // The device may adjust the range it receives, so the values are read back and
                // stored; if the read fails, the values just written remain in place.
                rangeValues = SystemState.Instance.DeviceSvc.PrimaryVariableRanges;
                // The read-back minimum becomes the lower range and the maximum becomes the upper
                // range. For example, a write of 0 to 100 that the device stores as 0 to 99.5
                // leaves the upper edit showing 99.5.
                Device3051SMV.Instance.AnalogOutputLowerRange.Set(rangeValues.MinimumValue);
                Device3051SMV.Instance.AnalogOutputUpperRange.Set(rangeValues.MaximumValue);
              }
              catch (CommunicationException)
              {
              }
            }
          }
        }
      }
      // The remaining modified properties are always applied, even after a failed range write; the
      // result is false if either step failed.
      if (!ApplyPropertyList(props))
      {
        // A failure here makes the result false even when the range write succeeded.
        ret = false;
      }
      // True only when the range step, if it ran, and the list apply both succeeded.
      return ret;
    }
  }
}
