/*
 * A DevExpress page that shows and edits a device's totalizer settings: the short and long tags,
 * the totalizer mode and unit, the custom unit's label, base unit and factor, and the read-only
 * reading, maximum, parameter and status. The constructor builds the controls, binds them to
 * properties of the Device3051SMV singleton and to the DeviceGuiHelpers singleton, then adjusts
 * positions and wires buttons and property handlers. Editable properties go into the base class's
 * read/write list. The maximum and the parameter change only through wizards, so GetModified,
 * OnReset and the button highlighting handle them separately. ApplyProperties can write the
 * custom-unit fields as one device command, read them back, and then apply the rest of the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.EA.WinUIForms.DevicePages.Wizards;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Uses members inherited from BasePageCtrl: owner, helpBtn, toolTipController, propertyListRW,
    /// ModifiedProperties, GetDependentModifiedProperties, ApplyPropertyList, Modified and
    /// UpdateAppState.
    /// </summary>
    internal class TotalizerPageCtrl : BasePageCtrl
    {
        /// <summary>
        /// Created at the start of InitializeComponent and disposed in Dispose; no component in
        /// this class is added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private GroupBox deviceTagGroup;

        private LabelControl deviceTagLabel;

        private EATextEdit deviceTagEdit;

        private LabelControl deviceLongTagLabel;

        private EATextEdit deviceLongTagEdit;

        private GroupBox totalizerSetupGroup;

        private LabelControl totalizedReadingLabel;

        /// <summary>
        /// Shows the totalizer unit text from DeviceGuiHelpers next to the reading;
        /// maximumValueULabel is bound to the same helper property.
        /// </summary>
        private LabelControl totalizedReadingULabel;

        /// <summary>
        /// Read-only display of the live totalizer value, formatted with two decimals for both
        /// display and edit.
        /// </summary>
        private EATextEdit totalizedReadingEdit;

        private LabelControl modeLabel;

        private BackComboBox modeCombo;

        private LabelControl maximumValueLabel;

        private LabelControl maximumValueULabel;

        private EATextEdit maximumValueEdit;

        private LabelControl unitLabel;

        private BackComboBox unitCombo;

        private LabelControl totalizedParameterLabel;

        private EATextEdit totalizedParameterEdit;

        private GroupBox customUnitsSetupGroup;

        private LabelControl labelLabel;

        private EATextEdit labelEdit;

        private LabelControl baseUnitLabel;

        private BackComboBox baseUnitCombo;

        private LabelControl conversionFactorLabel;

        private EATextEdit conversionFactorEdit;

        /// <summary>
        /// Despite its name, this group is captioned "Totalizer Control" and holds the three wizard
        /// buttons.
        /// </summary>
        private GroupBox energyRateSensorLimitsGroup;

        private SimpleButton configureTotalizerBtn;

        private SimpleButton setTotalizerMaxValueBtn;

        private SimpleButton resetTotalizerBtn;

        private GroupBox statusGroup;

        private LabelControl totalizerStatusLabel;

        private EATextEdit totalizerStatusEdit;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose. The finalizer path
            // passes false and skips them.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 7-row, 3-column TableLayoutPanel with equal-percent columns at (10,40), sized
        /// 820x590. The tag group goes at cell (0,0), the setup group spans all three columns in
        /// row 1, the custom-units group is at (0,2), the control group at (1,2) and the status
        /// group at (0,3). Inside each group, editors sit at x=120 in rows 30 pixels apart, with
        /// each label 2 pixels lower than its editor. The tag is capped at 8 upper-case characters,
        /// the long tag at 32 and the custom label at 5. The factor displays as G6 but edits as G8,
        /// so 1.23456789 shows 1.23457 and opens for editing as 1.2345679.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Totalizer";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "TotalizerPageCtrl";
            this.HeaderIcon = global::Velledex.EA.WinUIForms.Properties.Resources.lcd48;
            // 
            // helpBtn
            // 
            this.helpBtn.Click += new System.EventHandler(this.OnHelpBtn);
            //
            // layout
            //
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
            // 
            // deviceTagGroup
            // 
            this.deviceTagGroup = new GroupBox();
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);
            // 
            // deviceTagLabel
            // 
            this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.deviceTagLabel.Location = new System.Drawing.Point(10, 32);
            this.deviceTagGroup.Controls.Add(this.deviceTagLabel);
            // 
            // deviceTagEdit
            // 
            this.deviceTagEdit = new EATextEdit();
            this.deviceTagEdit.AccessibleName = "deviceTagEdit";
            this.deviceTagEdit.Name = "deviceTagEdit";
            this.deviceTagEdit.Size = new System.Drawing.Size(95, 20);
            this.deviceTagEdit.Location = new System.Drawing.Point(120, 30);
            this.deviceTagEdit.EnterMoveNextControl = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.deviceTagEdit.Properties)).NullText = "";
            this.deviceTagEdit.ToolTipController = this.toolTipController;
            this.deviceTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceTagEdit);
            this.deviceTagEdit.Properties.MaxLength = 8;
            this.deviceTagEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.deviceTagEdit.Validating += new CancelEventHandler(PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            //
            // deviceLongTagLabel
            //
            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.deviceLongTagLabel.Location = new System.Drawing.Point(10, (32 + 30));
            this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);
            //
            // deviceLongTagEdit
            //
            this.deviceLongTagEdit = new EATextEdit();
            this.deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            this.deviceLongTagEdit.Name = "deviceLongTagEdit";
            this.deviceLongTagEdit.Size = new System.Drawing.Size(95, 20);
            this.deviceLongTagEdit.Location = new System.Drawing.Point(deviceTagEdit.Left, (30 + 30));
            this.deviceLongTagEdit.EnterMoveNextControl = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.deviceLongTagEdit.Properties)).NullText = "";
            this.deviceLongTagEdit.ToolTipController = this.toolTipController;
            this.deviceLongTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceLongTagEdit);
            this.deviceLongTagEdit.Properties.MaxLength = 32;
            this.deviceLongTagEdit.Validating += new CancelEventHandler(IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            //
            // deviceTagGroup
            //
            layout.Controls.Add(this.deviceTagGroup, 0, 0);
            //
            // totalizerSetupGroup
            //
            this.totalizerSetupGroup = new GroupBox();
            this.totalizerSetupGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.totalizerSetupGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.totalizerSetupGroup.Text = "Totalizer Setup";
            this.totalizerSetupGroup.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.totalizerSetupGroup.TabStop = false;
            this.totalizerSetupGroup.Name = "totalizerSetupGroup";
            this.totalizerSetupGroup.Size = new System.Drawing.Size(810, 90);
            //
            // totalizedReadingLabel
            //
            this.totalizedReadingLabel = new DevExpress.XtraEditors.LabelControl();
            this.totalizedReadingLabel.AccessibleName = "totalizedReadingLabel";
            this.totalizedReadingLabel.Name = "totalizedReadingLabel";
            this.totalizedReadingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.totalizedReadingLabel.Size = new System.Drawing.Size(100, 20);
            this.totalizedReadingLabel.Text = "Totalized Reading:";
            this.totalizedReadingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.totalizedReadingLabel.Location = new System.Drawing.Point(10, 32);
            this.totalizerSetupGroup.Controls.Add(this.totalizedReadingLabel);
            //
            // totalizedReadingULabel
            //
            this.totalizedReadingULabel = new DevExpress.XtraEditors.LabelControl();
            this.totalizedReadingULabel.AccessibleName = "totalizedReadingULabel";
            this.totalizedReadingULabel.Name = "totalizedReadingULabel";
            this.totalizedReadingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.totalizedReadingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.totalizedReadingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.totalizedReadingULabel.Size = new System.Drawing.Size(42, 28);
            this.totalizedReadingULabel.Text = "UOM";
            this.totalizedReadingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.totalizedReadingULabel.Location = new System.Drawing.Point((225), 26);
            this.totalizerSetupGroup.Controls.Add(this.totalizedReadingULabel);
            //
            // totalizedReadingEdit
            //
            this.totalizedReadingEdit = new EATextEdit();
            this.totalizedReadingEdit.AccessibleName = "totalizedReadingEdit";
            this.totalizedReadingEdit.Name = "totalizedReadingEdit";
            this.totalizedReadingEdit.Size = new System.Drawing.Size(95, 20);
            this.totalizedReadingEdit.Location = new System.Drawing.Point((120), 30);
            this.totalizedReadingEdit.EnterMoveNextControl = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.totalizedReadingEdit.Properties)).NullText = "";
            this.totalizedReadingEdit.ToolTipController = this.toolTipController;
            this.totalizedReadingEdit.ToolTip = "tt";
            this.totalizerSetupGroup.Controls.Add(this.totalizedReadingEdit);
            this.totalizedReadingEdit.Properties.ReadOnly = true;
            this.totalizedReadingEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.totalizedReadingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.totalizedReadingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.totalizedReadingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.totalizedReadingEdit.Properties.EditFormat.FormatString = "F2";
            //
            // unitLabel
            //
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitLabel.AccessibleName = "unitLabel";
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.unitLabel.Size = new System.Drawing.Size(100, 20);
            this.unitLabel.Text = "Unit:";
            this.unitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.unitLabel.Location = new System.Drawing.Point(10, (32 + 30));
            this.totalizerSetupGroup.Controls.Add(this.unitLabel);
            //
            // unitCombo
            //
            this.unitCombo = new BackComboBox();
            this.unitCombo.AccessibleName = "unitCombo";
            this.unitCombo.Name = "unitCombo";
            this.unitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitCombo.Size = new System.Drawing.Size(95, 20);
            this.unitCombo.Location = new System.Drawing.Point((120), (30 + 30));
            this.toolTipController.SetToolTip(this.unitCombo, "tt");
            this.totalizerSetupGroup.Controls.Add(this.unitCombo);
            //
            // modeLabel
            //
            this.modeLabel = new DevExpress.XtraEditors.LabelControl();
            this.modeLabel.AccessibleName = "modeLabel";
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.modeLabel.Size = new System.Drawing.Size(100, 20);
            this.modeLabel.Text = "Mode:";
            this.modeLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.modeLabel.Location = new System.Drawing.Point(286, 32);
            this.totalizerSetupGroup.Controls.Add(this.modeLabel);
            //
            // modeCombo
            //
            this.modeCombo = new BackComboBox();
            this.modeCombo.AccessibleName = "modeCombo";
            this.modeCombo.Name = "modeCombo";
            this.modeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeCombo.Size = new System.Drawing.Size(95, 20);
            this.modeCombo.Location = new System.Drawing.Point((396), 30);
            this.toolTipController.SetToolTip(this.modeCombo, "tt");
            this.totalizerSetupGroup.Controls.Add(this.modeCombo);
            //
            // totalizedParameterLabel
            //
            this.totalizedParameterLabel = new DevExpress.XtraEditors.LabelControl();
            this.totalizedParameterLabel.AccessibleName = "totalizedParameterLabel";
            this.totalizedParameterLabel.Name = "totalizedParameterLabel";
            this.totalizedParameterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.totalizedParameterLabel.Size = new System.Drawing.Size(100, 20);
            this.totalizedParameterLabel.Text = "Totalized Parameter:";
            this.totalizedParameterLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.totalizedParameterLabel.Location = new System.Drawing.Point(286, (32 + 30));
            this.totalizerSetupGroup.Controls.Add(this.totalizedParameterLabel);
            //
            // totalizedParameterEdit
            //
            this.totalizedParameterEdit = new EATextEdit();
            this.totalizedParameterEdit.AccessibleName = "totalizedParameterEdit";
            this.totalizedParameterEdit.Name = "totalizedParameterEdit";
            this.totalizedParameterEdit.Size = new System.Drawing.Size(95, 20);
            this.totalizedParameterEdit.Location = new System.Drawing.Point((396), (30 + 30));
            this.totalizedParameterEdit.EnterMoveNextControl = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.totalizedParameterEdit.Properties)).NullText = "";
            this.totalizedParameterEdit.ToolTipController = this.toolTipController;
            this.totalizedParameterEdit.ToolTip = "tt";
            this.totalizerSetupGroup.Controls.Add(this.totalizedParameterEdit);
            this.totalizedParameterEdit.Properties.ReadOnly = true;
            this.totalizedParameterEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            //
            // maximumValueLabel
            //
            this.maximumValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.maximumValueLabel.AccessibleName = "maximumValueLabel";
            this.maximumValueLabel.Name = "maximumValueLabel";
            this.maximumValueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.maximumValueLabel.Size = new System.Drawing.Size(100, 20);
            this.maximumValueLabel.Text = "Maximum Value:";
            this.maximumValueLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.maximumValueLabel.Location = new System.Drawing.Point(562, 32);
            this.totalizerSetupGroup.Controls.Add(this.maximumValueLabel);
            //
            // maximumValueULabel
            //
            this.maximumValueULabel = new DevExpress.XtraEditors.LabelControl();
            this.maximumValueULabel.AccessibleName = "maximumValueULabel";
            this.maximumValueULabel.Name = "maximumValueULabel";
            this.maximumValueULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.maximumValueULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.maximumValueULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.maximumValueULabel.Size = new System.Drawing.Size(42, 28);
            this.maximumValueULabel.Text = "UOM";
            this.maximumValueULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.maximumValueULabel.Location = new System.Drawing.Point(777, 26);
            this.totalizerSetupGroup.Controls.Add(this.maximumValueULabel);
            //
            // maximumValueEdit
            //
            this.maximumValueEdit = new EATextEdit();
            this.maximumValueEdit.AccessibleName = "maximumValueEdit";
            this.maximumValueEdit.Name = "maximumValueEdit";
            this.maximumValueEdit.Size = new System.Drawing.Size(95, 20);
            this.maximumValueEdit.Location = new System.Drawing.Point((672), 30);
            this.maximumValueEdit.EnterMoveNextControl = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.maximumValueEdit.Properties)).NullText = "";
            this.maximumValueEdit.ToolTipController = this.toolTipController;
            this.maximumValueEdit.ToolTip = "tt";
            this.totalizerSetupGroup.Controls.Add(this.maximumValueEdit);
            this.maximumValueEdit.Properties.ReadOnly = true;
            this.maximumValueEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.maximumValueEdit.Properties.DisplayFormat.FormatString = "F2";
            this.maximumValueEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.maximumValueEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.maximumValueEdit.Properties.EditFormat.FormatString = "F2";
            //
            // totalizerSetupGroup
            //
            layout.SetColumnSpan(this.totalizerSetupGroup, 3);
            layout.Controls.Add(this.totalizerSetupGroup, 0, 1);
            // 
            // customUnitsSetupGroup
            // 
            this.customUnitsSetupGroup = new GroupBox();
            this.customUnitsSetupGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.customUnitsSetupGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.customUnitsSetupGroup.Text = "Custom Units Setup";
            this.customUnitsSetupGroup.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.customUnitsSetupGroup.TabStop = false;
            this.customUnitsSetupGroup.Name = "customUnitsSetupGroup";
            this.customUnitsSetupGroup.Size = new System.Drawing.Size(256, 120);
            // 
            // labelLabel
            // 
            this.labelLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelLabel.AccessibleName = "labelLabel";
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelLabel.Size = new System.Drawing.Size(100, 20);
            this.labelLabel.Text = "Custom Unit:";
            this.labelLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.labelLabel.Location = new System.Drawing.Point(10, 32);
            this.customUnitsSetupGroup.Controls.Add(this.labelLabel);
            // 
            // labelEdit
            // 
            this.labelEdit = new EATextEdit();
            this.labelEdit.AccessibleName = "labelEdit";
            this.labelEdit.Name = "labelEdit";
            this.labelEdit.Size = new System.Drawing.Size(95, 20);
            this.labelEdit.Location = new System.Drawing.Point(120, 30);
            this.labelEdit.EnterMoveNextControl = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.labelEdit.Properties)).NullText = "";
            this.labelEdit.ToolTipController = this.toolTipController;
            this.labelEdit.ToolTip = "tt";
            this.customUnitsSetupGroup.Controls.Add(this.labelEdit);
            this.labelEdit.Properties.MaxLength = 5;
            this.labelEdit.Validating += new CancelEventHandler(IsoUnitValidating);
            this.labelEdit.EditValueChanged += new System.EventHandler(this.EditTextChanged);
            // 
            // baseUnitLabel
            // 
            this.baseUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.baseUnitLabel.AccessibleName = "baseUnitLabel";
            this.baseUnitLabel.Name = "baseUnitLabel";
            this.baseUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.baseUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.baseUnitLabel.Text = "Base Unit:";
            this.baseUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.baseUnitLabel.Location = new System.Drawing.Point(10, 62);
            this.customUnitsSetupGroup.Controls.Add(this.baseUnitLabel);
            // 
            // baseUnitCombo
            // 
            this.baseUnitCombo = new BackComboBox();
            this.baseUnitCombo.AccessibleName = "baseUnitCombo";
            this.baseUnitCombo.Name = "baseUnitCombo";
            this.baseUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.baseUnitCombo.Location = new System.Drawing.Point(120, 60);
            this.toolTipController.SetToolTip(this.baseUnitCombo, "tt");
            this.customUnitsSetupGroup.Controls.Add(this.baseUnitCombo);
            // 
            // conversionFactorLabel
            // 
            this.conversionFactorLabel = new DevExpress.XtraEditors.LabelControl();
            this.conversionFactorLabel.AccessibleName = "conversionFactorLabel";
            this.conversionFactorLabel.Name = "conversionFactorLabel";
            this.conversionFactorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.conversionFactorLabel.Size = new System.Drawing.Size(100, 20);
            this.conversionFactorLabel.Text = "Base per Custom:";
            this.conversionFactorLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.conversionFactorLabel.Location = new System.Drawing.Point(10, 92);
            this.customUnitsSetupGroup.Controls.Add(this.conversionFactorLabel);
            // 
            // conversionFactorEdit
            // 
            this.conversionFactorEdit = new EATextEdit();
            this.conversionFactorEdit.AccessibleName = "conversionFactorEdit";
            this.conversionFactorEdit.Name = "conversionFactorEdit";
            this.conversionFactorEdit.Size = new System.Drawing.Size(95, 20);
            this.conversionFactorEdit.Location = new System.Drawing.Point(120, 90);
            this.conversionFactorEdit.EnterMoveNextControl = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.conversionFactorEdit.Properties)).NullText = "";
            this.conversionFactorEdit.ToolTipController = this.toolTipController;
            this.conversionFactorEdit.ToolTip = "tt";
            this.customUnitsSetupGroup.Controls.Add(this.conversionFactorEdit);
            this.conversionFactorEdit.Validating += new CancelEventHandler(FloatUnitValidating);
            this.conversionFactorEdit.EditValueChanged += new System.EventHandler(this.EditTextChanged);
            this.conversionFactorEdit.Properties.DisplayFormat.FormatString = "G6";
            this.conversionFactorEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.conversionFactorEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.conversionFactorEdit.Properties.EditFormat.FormatString = "G8";
            //
            // customUnitsSetupGroup
            //
            layout.Controls.Add(this.customUnitsSetupGroup, 0, 2);
            // 
            // energyRateSensorLimitsGroup
            // 
            this.energyRateSensorLimitsGroup = new GroupBox();
            this.energyRateSensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.energyRateSensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.energyRateSensorLimitsGroup.Text = "Totalizer Control";
            this.energyRateSensorLimitsGroup.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.energyRateSensorLimitsGroup.TabStop = false;
            this.energyRateSensorLimitsGroup.Name = "energyRateSensorLimitsGroup";
            this.energyRateSensorLimitsGroup.Size = new System.Drawing.Size(256, 120);
            // 
            // configureTotalizerBtn
            // 
            this.configureTotalizerBtn = new DevExpress.XtraEditors.SimpleButton();
            this.configureTotalizerBtn.AccessibleName = "configureTotalizerBtn";
            this.configureTotalizerBtn.Name = "configureTotalizerBtn";
            this.configureTotalizerBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.configureTotalizerBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.configureTotalizerBtn.Appearance.Options.UseBackColor = true;
            this.configureTotalizerBtn.Appearance.Options.UseForeColor = true;
            this.configureTotalizerBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.configureTotalizerBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.configureTotalizerBtn.Size = new System.Drawing.Size(245, 25);
            this.configureTotalizerBtn.Text = "Configure Totalizer";
            this.configureTotalizerBtn.Location = new System.Drawing.Point(10, 30);
            this.energyRateSensorLimitsGroup.Controls.Add(this.configureTotalizerBtn);
            // 
            // setTotalizerMaxValueBtn
            // 
            this.setTotalizerMaxValueBtn = new DevExpress.XtraEditors.SimpleButton();
            this.setTotalizerMaxValueBtn.AccessibleName = "setTotalizerMaxValueBtn";
            this.setTotalizerMaxValueBtn.Name = "setTotalizerMaxValueBtn";
            this.setTotalizerMaxValueBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.setTotalizerMaxValueBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.setTotalizerMaxValueBtn.Appearance.Options.UseBackColor = true;
            this.setTotalizerMaxValueBtn.Appearance.Options.UseForeColor = true;
            this.setTotalizerMaxValueBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.setTotalizerMaxValueBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.setTotalizerMaxValueBtn.Size = new System.Drawing.Size(245, 25);
            this.setTotalizerMaxValueBtn.Text = "Set Totalizer Max Value";
            this.setTotalizerMaxValueBtn.Location = new System.Drawing.Point(10, (30 + 30));
            this.energyRateSensorLimitsGroup.Controls.Add(this.setTotalizerMaxValueBtn);
            // 
            // resetTotalizerBtn
            // 
            this.resetTotalizerBtn = new DevExpress.XtraEditors.SimpleButton();
            this.resetTotalizerBtn.AccessibleName = "resetTotalizerBtn";
            this.resetTotalizerBtn.Name = "resetTotalizerBtn";
            this.resetTotalizerBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.resetTotalizerBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.resetTotalizerBtn.Appearance.Options.UseBackColor = true;
            this.resetTotalizerBtn.Appearance.Options.UseForeColor = true;
            this.resetTotalizerBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.resetTotalizerBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.resetTotalizerBtn.Size = new System.Drawing.Size(245, 25);
            this.resetTotalizerBtn.Text = "Reset Totalizer";
            this.resetTotalizerBtn.Location = new System.Drawing.Point(10, (30 + 30 + 30));
            this.energyRateSensorLimitsGroup.Controls.Add(this.resetTotalizerBtn);
            //
            // energyRateSensorLimitsGroup
            //
            layout.Controls.Add(this.energyRateSensorLimitsGroup, 1, 2);
            // 
            // statusGroup
            // 
            this.statusGroup = new GroupBox();
            this.statusGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.statusGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.statusGroup.Text = "Status";
            this.statusGroup.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right;
            this.statusGroup.TabStop = false;
            this.statusGroup.Name = "statusGroup";
            this.statusGroup.Size = new System.Drawing.Size(256, 60);
            // 
            // totalizerStatusLabel
            // 
            this.totalizerStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.totalizerStatusLabel.AccessibleName = "totalizerStatusLabel";
            this.totalizerStatusLabel.Name = "totalizerStatusLabel";
            this.totalizerStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.totalizerStatusLabel.Size = new System.Drawing.Size(100, 20);
            this.totalizerStatusLabel.Text = "Totalizer Status:";
            this.totalizerStatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.totalizerStatusLabel.Location = new System.Drawing.Point(10, 32);
            this.statusGroup.Controls.Add(this.totalizerStatusLabel);
            // 
            // totalizerStatusEdit
            // 
            this.totalizerStatusEdit = new EATextEdit();
            this.totalizerStatusEdit.AccessibleName = "totalizerStatusEdit";
            this.totalizerStatusEdit.Name = "totalizerStatusEdit";
            this.totalizerStatusEdit.Size = new System.Drawing.Size(95, 20);
            this.totalizerStatusEdit.Location = new System.Drawing.Point(120, 30);
            this.totalizerStatusEdit.EnterMoveNextControl = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this.totalizerStatusEdit.Properties)).NullText = "";
            this.totalizerStatusEdit.ToolTipController = this.toolTipController;
            this.totalizerStatusEdit.ToolTip = "tt";
            this.statusGroup.Controls.Add(this.totalizerStatusEdit);
            this.totalizerStatusEdit.Properties.ReadOnly = true;
            this.totalizerStatusEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            //
            // statusGroup
            //
            layout.Controls.Add(this.statusGroup, 0, 3);
        }

        /// <summary>
        /// Wired to the inherited helpBtn in InitializeComponent; opens the help topic "Totalizer"
        /// through the owner frame's UIPManager.
        /// </summary>
        void OnHelpBtn(object sender, System.EventArgs args)
        {
            owner.UIPManager.Help("Totalizer");
        }

        /// <summary>
        /// Every device-property binding enables formatting and uses OnPropertyChanged, so each
        /// keystroke or selection is pushed into the property at once rather than on validation.
        /// Each combo pairs its items' "First" member for display with "Second" as the stored code.
        /// </summary>
        private void InitializeBinding()
        {
            // Each editable device property is bound both for its value and for its highlight
            // color, and is then added to propertyListRW so that it takes part in modified
            // tracking and in ApplyProperties.
            this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            base.propertyListRW.Add(Device3051SMV.Instance.Tag);
            this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            base.propertyListRW.Add(Device3051SMV.Instance.LongTag);
            // The unit labels and the read-only parameter and status fields are bound to the
            // helper singleton, not to a device property, and are never added to the read/write
            // list.
            this.totalizedReadingULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdTotalizerUnit);
            // TotalizerValue is bound but never added to propertyListRW, so it is shown with its
            // highlight color but is not tracked for modification or applied.
            this.totalizedReadingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.TotalizerValue, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.totalizedReadingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.TotalizerValue, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // The data source and its members are set before any binding is added, so the
            // SelectedValue binding below resolves against a populated list.
            this.modeCombo.DataSource = DeviceGuiHelpers.Instance.TotalizerModes;
            this.modeCombo.DisplayMember = "First";
            this.modeCombo.ValueMember = "Second";
            this.modeCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            // When the list of options is rebuilt, both bindings are read again so the highlight
            // color and the selected value follow the new items. This handler depends on BackColor
            // being bound first and SelectedValue second further down.
            DeviceGuiHelpers.Instance.TotalizerModes.ListChanged += (a, e) =>
            {
                // Indices 0 and 1 refer to the BackColor and SelectedValue bindings added below;
                // adding another binding before them would change what these calls re-read.
                this.modeCombo.DataBindings[0].ReadValue();
                this.modeCombo.DataBindings[1].ReadValue();
            };
            this.modeCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.TotalizerModeCode, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // SelectedValue is bound after DataSource, DisplayMember and ValueMember are set, so
            // the value is looked up in the option list that is already in place.
            this.modeCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.TotalizerModeCode, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // Only the mode code is tracked for apply; the option list itself comes from
            // DeviceGuiHelpers and is not a device property.
            base.propertyListRW.Add(Device3051SMV.Instance.TotalizerModeCode);
            this.maximumValueULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdTotalizerUnit);
            // TotalizerMaximum is bound for display only and kept out of propertyListRW;
            // WireConditionals makes its changes refresh the modified state instead.
            this.maximumValueEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.TotalizerMaximum, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.maximumValueEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.TotalizerMaximum, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // Follows the same order as the mode combo: source, members, a ListChanged handler,
            // then BackColor as binding 0 and SelectedValue as binding 1.
            this.unitCombo.DataSource = DeviceGuiHelpers.Instance.TotalizerUnits;
            this.unitCombo.DisplayMember = "First";
            this.unitCombo.ValueMember = "Second";
            this.unitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.TotalizerUnits.ListChanged += (a, e) =>
            {
                this.unitCombo.DataBindings[0].ReadValue();
                this.unitCombo.DataBindings[1].ReadValue();
            };
            this.unitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.TotalizerUnitCode, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.unitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.TotalizerUnitCode, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            base.propertyListRW.Add(Device3051SMV.Instance.TotalizerUnitCode);
            // This field has no BackColor binding; OnTotalizerSelectionChanged copies the
            // highlight color of TotalizerSelection into it instead.
            this.totalizedParameterEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdTotalizerSelection);
            this.labelEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.TotalizerCustomUnitLabel, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.labelEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.TotalizerCustomUnitLabel, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            base.propertyListRW.Add(Device3051SMV.Instance.TotalizerCustomUnitLabel);
            // The base-unit choices come from a separate helper list, TotalizerCustomUnits, not
            // from the list used by unitCombo.
            this.baseUnitCombo.DataSource = DeviceGuiHelpers.Instance.TotalizerCustomUnits;
            this.baseUnitCombo.DisplayMember = "First";
            this.baseUnitCombo.ValueMember = "Second";
            this.baseUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.TotalizerCustomUnits.ListChanged += (a, e) =>
            {
                this.baseUnitCombo.DataBindings[0].ReadValue();
                this.baseUnitCombo.DataBindings[1].ReadValue();
            };
            this.baseUnitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.TotalizerCustomUnitCode, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.baseUnitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.TotalizerCustomUnitCode, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            base.propertyListRW.Add(Device3051SMV.Instance.TotalizerCustomUnitCode);
            // The factor, label and base unit code are all in propertyListRW, and ApplyProperties
            // may pull them back out to write them as a group.
            this.conversionFactorEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.TotalizerCustomFactor, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.conversionFactorEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.TotalizerCustomFactor, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            base.propertyListRW.Add(Device3051SMV.Instance.TotalizerCustomFactor);
            this.totalizerStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdTotalizerStatus);
        }

        /// <summary>
        /// The owner frame is passed to the base, which makes it available as owner for help, going
        /// offline and the error dialog.
        /// </summary>
        public TotalizerPageCtrl(MainFrame owner) : base(owner)
        {
            // Binding needs the controls created by InitializeComponent, and the event handlers
            // wired in ManualCtor assume the bindings already exist, so these three calls must
            // stay in this order.
            InitializeComponent();
            InitializeBinding();
            ManualCtor();
        }

        /// <summary>
        /// Finetune runs first so that the button offsets and read-only colors are set before any
        /// handler can change them.
        /// </summary>
        private void ManualCtor()
        {
            Finetune();
            WireButtons();
            WireConditionals();
        }

        /// <summary>
        /// totalizedParameterEdit and totalizerStatusEdit have no BackColor binding, so the Control
        /// color set here stays until code sets it again. For the parameter field,
        /// OnTotalizerSelectionChanged does that.
        /// </summary>
        private void Finetune()
        {
            // The buttons are moved up after layout, so their positions are 5 pixels above the Y
            // offsets set in InitializeComponent, which are 30, 60 and 90.
            this.configureTotalizerBtn.Top -= 5;
            this.setTotalizerMaxValueBtn.Top -= 5;
            this.resetTotalizerBtn.Top -= 5;
            this.totalizedParameterEdit.BackColor = System.Drawing.SystemColors.Control;
            this.totalizerStatusEdit.BackColor = System.Drawing.SystemColors.Control;
        }

        private void WireButtons()
        {
            this.configureTotalizerBtn.Click += this.OnConfigureTotalizerBtnClick;
            this.setTotalizerMaxValueBtn.Click += this.OnSetTotalizerMaxValueClick;
            this.resetTotalizerBtn.Click += this.OnResetTotalizerClick;
        }

        /// <summary>
        /// The reset wizard is shown modally; ShowWizard highlights resetTotalizerBtn if it reports
        /// an error, and this handler does nothing further.
        /// </summary>
        void OnResetTotalizerClick(object sender, EventArgs e)
        {
            WizardBase wizard = new ResetTotalizer();
            this.ShowWizard(wizard, this.resetTotalizerBtn);
        }

        /// <summary>
        /// ShowDialog blocks until the wizard closes, so wizard.Error is read only after the user
        /// has finished with it.
        /// </summary>
        void ShowWizard(WizardBase wizard, BaseButton errorControl)
        {
            wizard.ShowDialog();

            // When the wizard reports an error, its button stays highlighted; callers remove the
            // highlight only when the wizard succeeds.
            if (wizard.Error)
            {
                ControlHighliter.HighlightButton(errorControl);
            }
        }

        /// <summary>
        /// After a successful wizard the button highlight is cleared, even if
        /// UpdateMethodHidhLighting had set it because the maximum had a pending change.
        /// </summary>
        private void OnSetTotalizerMaxValueClick(object sender, System.EventArgs e)
        {
            SetTotalizerMaxValue wizard = new SetTotalizerMaxValue();
            this.ShowWizard(wizard, setTotalizerMaxValueBtn);

            if (!wizard.Error)
            {
                ControlHighliter.UnHighlightButton(this.setTotalizerMaxValueBtn);
            }
        }

        /// <summary>
        /// The same pattern as the maximum wizard, with an extra application-state refresh after
        /// success.
        /// </summary>
        private void OnConfigureTotalizerBtnClick(object sender, System.EventArgs e)
        {
            ConfigureTotalizer wizard = new ConfigureTotalizer();
            this.ShowWizard(wizard, configureTotalizerBtn);

            if (!wizard.Error)
            {
                ControlHighliter.UnHighlightButton(this.configureTotalizerBtn);

                // Once the wizard succeeds, the application state is refreshed only when the page
                // holds no other pending changes and the application is in the Offline state.
                if (!Modified && (SystemState.Instance.AppState.GetCurrentState() == (int)ApplicationStates.Offline))
                {
                    // Reached only on the success path and only when nothing else on the page is
                    // modified, per the condition above.
                    UpdateAppState();
                }
            }
        }

        /// <summary>
        /// Each handler is attached to a property of the shared Device3051SMV singleton, so it runs
        /// whenever that property raises PropertyChanged, whichever page caused the change.
        /// </summary>
        private void WireConditionals()
        {
            // For example, online with a changed unit code, all three custom-unit editors are
            // disabled; once the change is submitted or cleared and the event fires again, they
            // are enabled.
            Device3051SMV.Instance.TotalizerUnitCode.PropertyChanged += (a, e) =>
            {
                // Online, a pending change to the totalizer unit locks the custom-unit editors
                // until that change is applied or cleared; offline they always stay editable.
                baseUnitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.TotalizerUnitCode.Changed;
                labelEdit.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.TotalizerUnitCode.Changed;
                conversionFactorEdit.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.TotalizerUnitCode.Changed;
            };

            Device3051SMV.Instance.TotalizerCustomFactor.PropertyChanged += (a, e) =>
            {
                // Each of the three custom-unit properties sets unitCombo on its own, so the
                // combo's enabled state follows whichever of them raised its event last, not all
                // three together.
                unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.TotalizerCustomFactor.Changed;
            };

            Device3051SMV.Instance.TotalizerCustomUnitCode.PropertyChanged += (a, e) =>
            {
                unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.TotalizerCustomUnitCode.Changed;
            };

            Device3051SMV.Instance.TotalizerCustomUnitLabel.PropertyChanged += (a, e) =>
            {
                 unitCombo.Enabled = !Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.TotalizerCustomUnitLabel.Changed;
            };

            // The selection handler is a named method because it also adjusts the unit code's
            // changed flag and refreshes the modified state.
            Device3051SMV.Instance.TotalizerSelection.PropertyChanged += OnTotalizerSelectionChanged;
            // The maximum value is not in the read/write list, so changes to it have to refresh
            // the modified state and the button highlighting through this handler.
            Device3051SMV.Instance.TotalizerMaximum.PropertyChanged += (a, e) => { UpdateModified(); };
        }

        /// <summary>
        /// The parameter field's background follows the selection property's highlight color,
        /// replacing the Control color set in Finetune.
        /// </summary>
        void OnTotalizerSelectionChanged(object sender, PropertyChangedEventArgs e)
        {
            this.totalizedParameterEdit.BackColor = Device3051SMV.Instance.TotalizerSelection.HighlightColor;
            
            // A pending change to the totalized parameter clears the changed flag of the totalizer
            // unit code, so that unit code is not counted as a separate edit.
            if (Device3051SMV.Instance.TotalizerSelection.Changed)
            {
                Device3051SMV.Instance.TotalizerUnitCode.Changed = false;
            }

            // GetModified counts TotalizerSelection.Changed directly, so this recomputation
            // reflects the selection even though it is not in propertyListRW.
            UpdateModified();
        }

        /// <summary>
        /// Reads the current application state once and applies the same state test to both wizard
        /// buttons. resetTotalizerBtn is never touched here.
        /// </summary>
        private void UpdateMethodHidhLighting()
        {
            int state = SystemState.Instance.AppState.GetCurrentState();

            // The wizard buttons are highlighted only in the Offline or OfflinePending states
            // while the matching value still has an unapplied change; in every other state the
            // highlight is removed.
            if (((state == (int)ApplicationStates.OfflinePending) || (state == (int)ApplicationStates.Offline)) && Device3051SMV.Instance.TotalizerMaximum.Changed)
            {
                // For example, Offline with an unapplied maximum highlights the button; the same
                // change while Online leaves it unhighlighted.
                ControlHighliter.HighlightButton(this.setTotalizerMaxValueBtn);
            }
            else
            {
                ControlHighliter.UnHighlightButton(this.setTotalizerMaxValueBtn);
            }

            if (((state == (int)ApplicationStates.OfflinePending) || (state == (int)ApplicationStates.Offline)) && Device3051SMV.Instance.TotalizerSelection.Changed)
            {
                ControlHighliter.HighlightButton(this.configureTotalizerBtn);
            }
            else
            {
                ControlHighliter.UnHighlightButton(this.configureTotalizerBtn);
            }
        }

        /// <summary>
        /// For example, if the label and factor are modified, the count is 2. Both are removed from
        /// the list, and the current unit code, factor and label are all sent together, including
        /// the unmodified code. If only the factor is modified, the count is 1 and it goes through
        /// ApplyPropertyList alone.
        /// </summary>
        protected override bool ApplyProperties()
        {
            // Clearing the error list first means the entries added below, and any added by
            // ApplyPropertyList, belong to this apply only.
            SystemState.Instance.DeviceSvc.Errors.Clear();

            // This list is changed below by removing the custom-unit properties, so any caller
            // that shares the returned list sees those removals.
            List<IDeviceProperty> properties = ModifiedProperties;

            // The three names select only those dependent properties that are currently modified,
            // so the count below is between zero and three.
            List<IDeviceProperty> customProperties = GetDependentModifiedProperties(new[] { "TotalizerCustomUnitCode", "TotalizerCustomUnitLabel", "TotalizerCustomFactor" });

            bool ok = true;

            // The custom unit code, label and factor are sent to the device together in one
            // command, so when two or more of them are modified they are taken out of the normal
            // property list and written as a group. When only one is modified it stays in the list
            // and goes through ApplyPropertyList like any other property.
            if (customProperties.Count > 1)
            {
                foreach (IDeviceProperty p in customProperties)
                {
                    properties.Remove(p);
                }

                // The group write is attempted only when a device service exists and reports a
                // connection; otherwise the else branch puts the properties back.
                if ((SystemState.Instance.DeviceSvc != null) && (SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.NotConnected))
                {
                    // The custom-unit write retries only while the user picks Retry on a
                    // communication error; Cancel takes the page offline and abandons the whole
                    // apply, including the other modified properties. Any other
                    // CommunicationException is recorded in the service error list and the loop
                    // exits through the break below with ok set to false.
                    while (true)
                    {
                        try
                        {
                            UnitsCode code = new UnitsCode();
                            // The unit code is read at write time from the current value, whether
                            // or not it was itself modified.
                            code.Unit = (byte)Device3051SMV.Instance.TotalizerCustomUnitCode.Value;
                            // A null factor is sent as NaN cast to float, so the command is still
                            // built when no factor value is held.
                            SystemState.Instance.DeviceSvc.SetFlowTotalCustomUnits(new CustomUnitDto(code,
                                (float)(Device3051SMV.Instance.TotalizerCustomFactor.Value ?? double.NaN),
                                Device3051SMV.Instance.TotalizerCustomUnitLabel.Value));
                        }
                        catch (CommunicationException x)
                        {
                            if (x.IsCommunicationError)
                            {
                                // Any dialog result other than Cancel or Retry falls through,
                                // records the exception and ends the loop with ok false.
                                var result = ErrorDialog.DeviceNotRespond(this, x);

                                if (result == System.Windows.Forms.DialogResult.Cancel)
                                {
                                    // Returning here skips ApplyPropertyList, so the custom
                                    // properties just removed from the list and all other modified
                                    // properties stay unapplied.
                                    owner.controller.SetOffline();
                                    return false;
                                }

                                if (result == System.Windows.Forms.DialogResult.Retry)
                                {
                                    continue;
                                }
                            }

                            SystemState.Instance.DeviceSvc.Errors.Add(x);
                            ok = false;
                        }

                        // Reached after a successful write or after an error has been recorded;
                        // only Retry skips it.
                        break;
                    }

                    if (ok)
                    {
                        // The three custom properties are submitted only after the group write
                        // succeeded, so a failed write leaves them marked as modified for the next
                        // apply.
                        foreach (IDeviceProperty p in customProperties)
                        {
                            p.Submit();
                        }

                        try
                        {
                            // After the write, the code, factor and label are read back from the
                            // device so the page shows what the device actually stored. Failures
                            // of this read-back are swallowed and do not change the result of the
                            // apply.
                            var customUnits = SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.TotalizerValue);

                            // These reads happen after Submit, so the values the device returns
                            // replace what the page had just submitted.
                            Device3051SMV.Instance.TotalizerCustomUnitCode.Set((int)customUnits.BaseUnit.Unit);
                            Device3051SMV.Instance.TotalizerCustomFactor.Set(customUnits.ScalingFactor);
                            Device3051SMV.Instance.TotalizerCustomUnitLabel.Set(customUnits.UnitString);

                            // When the totalizer unit code is 248 or 249, the limits of the
                            // totalizer variable are reloaded from the device, and the maximum is
                            // reset to the upper sensor limit. If the totalizer is also mapped as
                            // the primary variable, the primary limits, minimum span and analog
                            // output range are refreshed as well.
                            if ((Device3051SMV.Instance.TotalizerUnitCode.Value == 248) || (Device3051SMV.Instance.TotalizerUnitCode.Value == 249))
                            {
                                // The variable information is fetched with a second device call,
                                // inside the same try, so a failure here keeps the values read
                                // back above.
                                var info = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.TotalizerValue);

                                Device3051SMV.Instance.TotalizerUSL.Set(info.UpperSensorLimit);
                                Device3051SMV.Instance.TotalizerLSL.Set(info.LowerSensorLimit);
                                // The maximum is set to the upper sensor limit that was just read,
                                // not to a value entered on this page.
                                Device3051SMV.Instance.TotalizerMaximum.Set(info.UpperSensorLimit);

                                if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.TotalizerValue)
                                {
                                    Device3051SMV.Instance.VarMapPrimaryLSL.Set(info.LowerSensorLimit);
                                    Device3051SMV.Instance.VarMapPrimaryUSL.Set(info.UpperSensorLimit);
                                    Device3051SMV.Instance.VarMapPrimaryMinimumSpan.Set(info.MinimumSpan);

                                    // The analog output range is read from the service's
                                    // PrimaryVariableRanges property, not from the variable
                                    // information fetched above.
                                    var ranges = SystemState.Instance.DeviceSvc.PrimaryVariableRanges;
                                    Device3051SMV.Instance.AnalogOutputUpperRange.Set(ranges.MaximumValue);
                                    Device3051SMV.Instance.AnalogOutputLowerRange.Set(ranges.MinimumValue);
                                }
                            }
                        }
                        catch (CommunicationException)
                        {
                        }
                    }
                }
                else
                {
                    // Without a connection they go back to the list and are applied one by one.
                    properties.AddRange(customProperties);
                }
            }

            // The remaining properties are applied even after a failed custom-unit write, so ok
            // can only go from true to false here, never back.
            if (!ApplyPropertyList(properties))
            {
                // A false result from the remaining list marks the whole apply as failed even when
                // the group write succeeded.
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// The base handler runs first; the button highlights are then recomputed only for the five
        /// listed states, and other states leave them as they are.
        /// </summary>
        protected override void OnAppStateChanged(int newState)
        {
            base.OnAppStateChanged(newState);

            if ((newState == (int)ApplicationStates.OfflinePending) ||
                (newState == (int)ApplicationStates.Offline) ||
                (newState == (int)ApplicationStates.Online) ||
                (newState == (int)ApplicationStates.Monitoring) ||
                (newState == (int)ApplicationStates.Calibrating))
            {
                UpdateMethodHidhLighting();
            }
        }

        /// <summary>
        /// For example, with only the maximum changed, this returns true without asking the base,
        /// so the page counts as modified though propertyListRW holds no change.
        /// </summary>
        protected override bool GetModified()
        {
            // The maximum value and the totalized parameter are set through wizards rather than
            // through the bound property list, so their pending changes have to be counted here
            // separately.
            if (Device3051SMV.Instance.TotalizerMaximum.Changed || Device3051SMV.Instance.TotalizerSelection.Changed)
            {
                return true;
            }

            return base.GetModified();
        }

        /// <summary>
        /// The button highlights are recomputed after every modified-state refresh, so they follow
        /// edits as well as state changes.
        /// </summary>
        protected override void UpdateModified()
        {
            base.UpdateModified();
            UpdateMethodHidhLighting();
        }

        /// <summary>
        /// The base reset runs first, and then the two wizard-set values are cancelled, because the
        /// base reset does not cover them.
        /// </summary>
        public override void OnReset()
        {
            base.OnReset();
            // The maximum value and the totalized parameter are outside the base property list, so
            // a reset has to cancel them here, and then the button highlights are updated.
            Device3051SMV.Instance.TotalizerMaximum.Cancel();
            Device3051SMV.Instance.TotalizerSelection.Cancel();
            this.UpdateMethodHidhLighting();
        }
    }
}
