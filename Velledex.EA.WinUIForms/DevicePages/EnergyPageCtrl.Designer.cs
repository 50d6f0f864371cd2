using Velledex.EA.Communication;
using Velledex.EA.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Velledex.EA.WinUIForms.DevicePages
{
    class EnergyPageCtrl : BasePageCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private WinUIControls.EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private WinUIControls.EATextEdit deviceLongTagEdit;
        private System.Windows.Forms.GroupBox energyRateSetupGroup;
        private DevExpress.XtraEditors.LabelControl energyRateLabel;
        private DevExpress.XtraEditors.LabelControl energyRateULabel;
        private WinUIControls.EATextEdit energyRateEdit;
        private DevExpress.XtraEditors.LabelControl energyRateUnitLabel;
        private WinUIControls.BackComboBox energyRateUnitCombo;
        private DevExpress.XtraEditors.LabelControl energyRateDampingLabel;
        private DevExpress.XtraEditors.LabelControl energyRateDampingULabel;
        private WinUIControls.EATextEdit energyRateDampingEdit;
        private System.Windows.Forms.GroupBox statusGroup;
        private DevExpress.XtraEditors.LabelControl energyRateStatusLabel;
        private WinUIControls.EATextEdit energyRateStatusEdit;
        private System.Windows.Forms.GroupBox customUnitsSetupGroup;
        private DevExpress.XtraEditors.LabelControl labelLabel;
        private WinUIControls.EATextEdit labelEdit;
        private DevExpress.XtraEditors.LabelControl baseUnitLabel;
        private WinUIControls.BackComboBox baseUnitCombo;
        private DevExpress.XtraEditors.LabelControl conversionFactorLabel;
        private WinUIControls.EATextEdit conversionFactorEdit;
        private System.Windows.Forms.GroupBox energyRateSensorLimitsGroup;
        private DevExpress.XtraEditors.LabelControl upperSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl upperSensorLimitULabel;
        private WinUIControls.EATextEdit upperSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl lowerSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl lowerSensorLimitULabel;
        private WinUIControls.EATextEdit lowerSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl minimumSpanLabel;
        private DevExpress.XtraEditors.LabelControl minimumSpanULabel;
        private WinUIControls.EATextEdit minimumSpanEdit;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            components = new Container();

            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;

            // this
            //
            this.AutoScaleMode = AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Energy";
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "EnergyPageCtrl";
            this.HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;

            this.helpBtn.Click += new System.EventHandler(OnHelpBtn);

            #region layout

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
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / 3));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / 3));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / 3));
            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            this.Controls.Add(layout);

            #region deviceTagGroup

            this.deviceTagGroup = new System.Windows.Forms.GroupBox();
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);

            // deviceTagLabel
            //
            this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.deviceTagLabel.Location = new System.Drawing.Point(10, 32);
            this.deviceTagGroup.Controls.Add(this.deviceTagLabel);

            // deviceTagEdit
            //
            this.deviceTagEdit = new WinUIControls.EATextEdit();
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
            this.deviceTagEdit.TextChanged += new EventHandler(EditTextChanged);

            // deviceLongTagLabel
            //
            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.deviceLongTagLabel.Location = new System.Drawing.Point(10, 32 + 30);
            this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);

            // deviceLongTagEdit
            //
            this.deviceLongTagEdit = new WinUIControls.EATextEdit();
            this.deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            this.deviceLongTagEdit.Name = "deviceLongTagEdit";
            this.deviceLongTagEdit.Size = new System.Drawing.Size(95, 20);
            this.deviceLongTagEdit.Location = new System.Drawing.Point(120, 30 + 30);
            this.deviceLongTagEdit.EnterMoveNextControl = true;
            this.deviceLongTagEdit.Properties.NullText = "";
            this.deviceLongTagEdit.ToolTipController = this.toolTipController;
            this.deviceLongTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceLongTagEdit);

            this.deviceLongTagEdit.Properties.MaxLength = 32;
            this.deviceLongTagEdit.Validating += new CancelEventHandler(IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += new EventHandler(EditTextChanged);

            layout.Controls.Add(this.deviceTagGroup, 0, 0);

            #endregion

            #region energyRateSetupGroup

            this.energyRateSetupGroup = new System.Windows.Forms.GroupBox();
            this.energyRateSetupGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.energyRateSetupGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.energyRateSetupGroup.Text = "Energy Rate Setup";
            this.energyRateSetupGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.energyRateSetupGroup.TabStop = false;
            this.energyRateSetupGroup.Name = "energyRateSetupGroup";
            this.energyRateSetupGroup.Size = new System.Drawing.Size(256, 120);

            // energyRateLabel
            //
            this.energyRateLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateLabel.AccessibleName = "energyRateLabel";
            this.energyRateLabel.Name = "energyRateLabel";
            this.energyRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.energyRateLabel.Size = new System.Drawing.Size(100, 20);
            this.energyRateLabel.Text = "Energy Rate:";
            this.energyRateLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.energyRateLabel.Location = new System.Drawing.Point(10, 32);
            this.energyRateSetupGroup.Controls.Add(this.energyRateLabel);

            // energyRateULabel
            //
            this.energyRateULabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateULabel.AccessibleName = "energyRateULabel";
            this.energyRateULabel.Name = "energyRateULabel";
            this.energyRateULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.energyRateULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.energyRateULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.energyRateULabel.Size = new System.Drawing.Size(42, 28);
            this.energyRateULabel.Text = "UOM";
            this.energyRateULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.energyRateULabel.Location = new System.Drawing.Point(225, 32 - 6);
            this.energyRateSetupGroup.Controls.Add(this.energyRateULabel);

            // energyRateEdit
            //
            this.energyRateEdit = new WinUIControls.EATextEdit();
            this.energyRateEdit.AccessibleName = "energyRateEdit";
            this.energyRateEdit.Name = "energyRateEdit";
            this.energyRateEdit.Size = new System.Drawing.Size(95, 20);
            this.energyRateEdit.Location = new System.Drawing.Point(120, 30);
            this.energyRateEdit.EnterMoveNextControl = true;
            this.energyRateEdit.Properties.NullText = "";
            this.energyRateEdit.ToolTipController = this.toolTipController;
            this.energyRateEdit.ToolTip = "tt";
            this.energyRateSetupGroup.Controls.Add(this.energyRateEdit);

            // energyRateEdit
            //
            this.energyRateEdit.Properties.ReadOnly = true;
            this.energyRateEdit.ForeColor = SystemColors.WindowText;

            this.energyRateEdit.Properties.DisplayFormat.FormatString = "G6";
            this.energyRateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.energyRateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.energyRateEdit.Properties.EditFormat.FormatString = "G6";

            // energyRateUnitLabel
            // 
            this.energyRateUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateUnitLabel.AccessibleName = "energyRateUnitLabel";
            this.energyRateUnitLabel.Name = "energyRateUnitLabel";
            this.energyRateUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.energyRateUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.energyRateUnitLabel.Text = "Unit:";
            this.energyRateUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.energyRateUnitLabel.Location = new System.Drawing.Point(10, 32 + 30);
            this.energyRateSetupGroup.Controls.Add(this.energyRateUnitLabel);

            // energyRateUnitCombo
            // 
            this.energyRateUnitCombo = new WinUIControls.BackComboBox();
            this.energyRateUnitCombo.AccessibleName = "energyRateUnitCombo";
            this.energyRateUnitCombo.Name = "energyRateUnitCombo";
            this.energyRateUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.energyRateUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.energyRateUnitCombo.Location = new System.Drawing.Point(120, 30 + 30);
            this.toolTipController.SetToolTip(this.energyRateUnitCombo, "tt");
            this.energyRateSetupGroup.Controls.Add(this.energyRateUnitCombo);

            // energyRateDampingLabel
            //
            this.energyRateDampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateDampingLabel.AccessibleName = "energyRateDampingLabel";
            this.energyRateDampingLabel.Name = "energyRateDampingLabel";
            this.energyRateDampingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.energyRateDampingLabel.Size = new System.Drawing.Size(100, 20);
            this.energyRateDampingLabel.Text = "Damping:";
            this.energyRateDampingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.energyRateDampingLabel.Location = new System.Drawing.Point(10, 32 + 60);
            this.energyRateSetupGroup.Controls.Add(this.energyRateDampingLabel);

            // energyRateDampingULabel
            //
            this.energyRateDampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateDampingULabel.AccessibleName = "energyRateDampingULabel";
            this.energyRateDampingULabel.Name = "energyRateDampingULabel";
            this.energyRateDampingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.energyRateDampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.energyRateDampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.energyRateDampingULabel.Size = new System.Drawing.Size(42, 28);
            this.energyRateDampingULabel.Text = "Sec.";
            this.energyRateDampingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.energyRateDampingULabel.Location = new System.Drawing.Point(225, 32 + 60 - 6);
            this.energyRateSetupGroup.Controls.Add(this.energyRateDampingULabel);

            // energyRateDampingEdit
            //
            this.energyRateDampingEdit = new WinUIControls.EATextEdit();
            this.energyRateDampingEdit.AccessibleName = "energyRateDampingEdit";
            this.energyRateDampingEdit.Name = "energyRateDampingEdit";
            this.energyRateDampingEdit.Size = new System.Drawing.Size(95, 20);
            this.energyRateDampingEdit.Location = new System.Drawing.Point(120, 30 + 60);
            this.energyRateDampingEdit.EnterMoveNextControl = true;
            this.energyRateDampingEdit.Properties.NullText = "";
            this.energyRateDampingEdit.ToolTipController = this.toolTipController;
            this.energyRateDampingEdit.ToolTip = "tt";
            this.energyRateSetupGroup.Controls.Add(this.energyRateDampingEdit);

            this.energyRateDampingEdit.Validating += new CancelEventHandler(FloatValidating);
            this.energyRateDampingEdit.TextChanged += new EventHandler(EditTextChanged);

            this.energyRateDampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.energyRateDampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.energyRateDampingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.energyRateDampingEdit.Properties.EditFormat.FormatString = "G8";

            layout.Controls.Add(this.energyRateSetupGroup, 0, 1);

            #endregion

            #region statusGroup

            this.statusGroup = new System.Windows.Forms.GroupBox();
            this.statusGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.statusGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.statusGroup.Text = "Status";
            this.statusGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.statusGroup.TabStop = false;
            this.statusGroup.Name = "statusGroup";
            this.statusGroup.Size = new System.Drawing.Size(256, 60);

            // energyRateStatusLabel
            //
            this.energyRateStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateStatusLabel.AccessibleName = "energyRateStatusLabel";
            this.energyRateStatusLabel.Name = "energyRateStatusLabel";
            this.energyRateStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.energyRateStatusLabel.Size = new System.Drawing.Size(100, 20);
            this.energyRateStatusLabel.Text = "Energy Rate Status:";
            this.energyRateStatusLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.energyRateStatusLabel.Location = new System.Drawing.Point(10, 32);
            this.statusGroup.Controls.Add(this.energyRateStatusLabel);

            // energyRateStatusEdit
            //
            this.energyRateStatusEdit = new WinUIControls.EATextEdit();
            this.energyRateStatusEdit.AccessibleName = "energyRateStatusEdit";
            this.energyRateStatusEdit.Name = "energyRateStatusEdit";
            this.energyRateStatusEdit.Size = new System.Drawing.Size(95, 20);
            this.energyRateStatusEdit.Location = new System.Drawing.Point(120, 30);
            this.energyRateStatusEdit.EnterMoveNextControl = true;
            this.energyRateStatusEdit.Properties.NullText = "";
            this.energyRateStatusEdit.ToolTipController = this.toolTipController;
            this.energyRateStatusEdit.ToolTip = "tt";
            this.statusGroup.Controls.Add(this.energyRateStatusEdit);

            // energyRateStatusEdit
            //
            this.energyRateStatusEdit.Properties.ReadOnly = true;
            this.energyRateStatusEdit.ForeColor = SystemColors.WindowText;

            layout.Controls.Add(this.statusGroup, 0, 2);

            #endregion

            #region customUnitsSetupGroup

            this.customUnitsSetupGroup = new System.Windows.Forms.GroupBox();
            this.customUnitsSetupGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.customUnitsSetupGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.customUnitsSetupGroup.Text = "Custom Units Setup";
            this.customUnitsSetupGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customUnitsSetupGroup.TabStop = false;
            this.customUnitsSetupGroup.Name = "customUnitsSetupGroup";
            this.customUnitsSetupGroup.Size = new System.Drawing.Size(256, 120);

            // labelLabel
            //
            this.labelLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelLabel.AccessibleName = "labelLabel";
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelLabel.Size = new System.Drawing.Size(100, 20);
            this.labelLabel.Text = "Custom Unit:";
            this.labelLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.labelLabel.Location = new System.Drawing.Point(10, 32);
            this.customUnitsSetupGroup.Controls.Add(this.labelLabel);

            // labelEdit
            //
            this.labelEdit = new WinUIControls.EATextEdit();
            this.labelEdit.AccessibleName = "labelEdit";
            this.labelEdit.Name = "labelEdit";
            this.labelEdit.Size = new System.Drawing.Size(95, 20);
            this.labelEdit.Location = new System.Drawing.Point(120, 30);
            this.labelEdit.EnterMoveNextControl = true;
            this.labelEdit.Properties.NullText = "";
            this.labelEdit.ToolTipController = this.toolTipController;
            this.labelEdit.ToolTip = "tt";
            this.customUnitsSetupGroup.Controls.Add(this.labelEdit);


            this.labelEdit.Properties.MaxLength = 5;
            this.labelEdit.Validating += new CancelEventHandler(IsoUnitValidating);
            this.labelEdit.EditValueChanged += new EventHandler(EditTextChanged);

            // baseUnitLabel
            //
            this.baseUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.baseUnitLabel.AccessibleName = "baseUnitLabel";
            this.baseUnitLabel.Name = "baseUnitLabel";
            this.baseUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.baseUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.baseUnitLabel.Text = "Base Unit:";
            this.baseUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.baseUnitLabel.Location = new System.Drawing.Point(10, 32 + 30);
            this.customUnitsSetupGroup.Controls.Add(this.baseUnitLabel);

            // baseUnitCombo
            // 
            this.baseUnitCombo = new WinUIControls.BackComboBox();
            this.baseUnitCombo.AccessibleName = "baseUnitCombo";
            this.baseUnitCombo.Name = "baseUnitCombo";
            this.baseUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.baseUnitCombo.Location = new System.Drawing.Point(120, 30 + 30);
            this.toolTipController.SetToolTip(this.baseUnitCombo, "tt");
            this.customUnitsSetupGroup.Controls.Add(this.baseUnitCombo);
            
            // conversionFactorLabel
            //
            this.conversionFactorLabel = new DevExpress.XtraEditors.LabelControl();
            this.conversionFactorLabel.AccessibleName = "conversionFactorLabel";
            this.conversionFactorLabel.Name = "conversionFactorLabel";
            this.conversionFactorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.conversionFactorLabel.Size = new System.Drawing.Size(100, 20);
            this.conversionFactorLabel.Text = "Base per Custom:";
            this.conversionFactorLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.conversionFactorLabel.Location = new System.Drawing.Point(10, 32 + 60);
            this.customUnitsSetupGroup.Controls.Add(this.conversionFactorLabel);

            // conversionFactorEdit
            //
            this.conversionFactorEdit = new WinUIControls.EATextEdit();
            this.conversionFactorEdit.AccessibleName = "conversionFactorEdit";
            this.conversionFactorEdit.Name = "conversionFactorEdit";
            this.conversionFactorEdit.Size = new System.Drawing.Size(95, 20);
            this.conversionFactorEdit.Location = new System.Drawing.Point(120, 30 + 60);
            this.conversionFactorEdit.EnterMoveNextControl = true;
            this.conversionFactorEdit.Properties.NullText = "";
            this.conversionFactorEdit.ToolTipController = this.toolTipController;
            this.conversionFactorEdit.ToolTip = "tt";
            this.customUnitsSetupGroup.Controls.Add(this.conversionFactorEdit);

            this.conversionFactorEdit.Validating += new CancelEventHandler(FloatUnitValidating);
            this.conversionFactorEdit.EditValueChanged += new EventHandler(EditTextChanged);

            this.conversionFactorEdit.Properties.DisplayFormat.FormatString = "G6";
            this.conversionFactorEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.conversionFactorEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.conversionFactorEdit.Properties.EditFormat.FormatString = "G8";

            layout.Controls.Add(this.customUnitsSetupGroup, 1, 1);

            #endregion

            #region energyRateSensorLimitsGroup

            this.energyRateSensorLimitsGroup = new System.Windows.Forms.GroupBox();
            this.energyRateSensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.energyRateSensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.energyRateSensorLimitsGroup.Text = "Energy Rate Sensor Limits";
            this.energyRateSensorLimitsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.energyRateSensorLimitsGroup.TabStop = false;
            this.energyRateSensorLimitsGroup.Name = "energyRateSensorLimitsGroup";
            this.energyRateSensorLimitsGroup.Size = new System.Drawing.Size(256, 120);

            // upperSensorLimitLabel
            //
            this.upperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.Name = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.upperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.upperSensorLimitLabel.Text = "Upper Sensor Limit:";
            this.upperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.upperSensorLimitLabel.Location = new System.Drawing.Point(10, 32);
            this.energyRateSensorLimitsGroup.Controls.Add(this.upperSensorLimitLabel);

            // upperSensorLimitULabel
            //
            this.upperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.Name = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.upperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.upperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.upperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.upperSensorLimitULabel.Text = "UOM";
            this.upperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.upperSensorLimitULabel.Location = new System.Drawing.Point(225, 32 - 6);
            this.energyRateSensorLimitsGroup.Controls.Add(this.upperSensorLimitULabel);

            // upperSensorLimitEdit
            //
            this.upperSensorLimitEdit = new WinUIControls.EATextEdit();
            this.upperSensorLimitEdit.AccessibleName = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Name = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.upperSensorLimitEdit.Location = new System.Drawing.Point(120, 30);
            this.upperSensorLimitEdit.EnterMoveNextControl = true;
            this.upperSensorLimitEdit.Properties.NullText = "";
            this.upperSensorLimitEdit.ToolTipController = this.toolTipController;
            this.upperSensorLimitEdit.ToolTip = "tt";
            this.energyRateSensorLimitsGroup.Controls.Add(this.upperSensorLimitEdit);

            this.upperSensorLimitEdit.Validating += new CancelEventHandler(FloatValidating);
            this.upperSensorLimitEdit.TextChanged += new EventHandler(EditTextChanged);

            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatString = "G8";

            // lowerSensorLimitLabel
            //
            this.lowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            this.lowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.lowerSensorLimitLabel.Location = new System.Drawing.Point(10, 32 + 30);
            this.energyRateSensorLimitsGroup.Controls.Add(this.lowerSensorLimitLabel);

            // lowerSensorLimitULabel
            //
            this.lowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.lowerSensorLimitULabel.Text = "UOM";
            this.lowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.lowerSensorLimitULabel.Location = new System.Drawing.Point(225, 32 + 30 - 6);
            this.energyRateSensorLimitsGroup.Controls.Add(this.lowerSensorLimitULabel);

            // lowerSensorLimitEdit
            //
            this.lowerSensorLimitEdit = new WinUIControls.EATextEdit();
            this.lowerSensorLimitEdit.AccessibleName = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Name = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.lowerSensorLimitEdit.Location = new System.Drawing.Point(120, 30 + 30);
            this.lowerSensorLimitEdit.EnterMoveNextControl = true;
            this.lowerSensorLimitEdit.Properties.NullText = "";
            this.lowerSensorLimitEdit.ToolTipController = this.toolTipController;
            this.lowerSensorLimitEdit.ToolTip = "tt";
            this.energyRateSensorLimitsGroup.Controls.Add(this.lowerSensorLimitEdit);

            this.lowerSensorLimitEdit.Properties.ReadOnly = true;
            this.lowerSensorLimitEdit.ForeColor = SystemColors.WindowText;

            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatString = "G6";

            // minimumSpanLabel
            //
            this.minimumSpanLabel = new DevExpress.XtraEditors.LabelControl();
            this.minimumSpanLabel.AccessibleName = "minimumSpanLabel";
            this.minimumSpanLabel.Name = "minimumSpanLabel";
            this.minimumSpanLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.minimumSpanLabel.Size = new System.Drawing.Size(100, 20);
            this.minimumSpanLabel.Text = "Minimum Span:";
            this.minimumSpanLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.minimumSpanLabel.Location = new System.Drawing.Point(10, 32 + 60);
            this.energyRateSensorLimitsGroup.Controls.Add(this.minimumSpanLabel);

            // minimumSpanULabel
            //
            this.minimumSpanULabel = new DevExpress.XtraEditors.LabelControl();
            this.minimumSpanULabel.AccessibleName = "minimumSpanULabel";
            this.minimumSpanULabel.Name = "minimumSpanULabel";
            this.minimumSpanULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.minimumSpanULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.minimumSpanULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.minimumSpanULabel.Size = new System.Drawing.Size(42, 28);
            this.minimumSpanULabel.Text = "UOM";
            this.minimumSpanULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.minimumSpanULabel.Location = new System.Drawing.Point(225, 32 + 60 - 6);
            this.energyRateSensorLimitsGroup.Controls.Add(this.minimumSpanULabel);

            // minimumSpanEdit
            //
            this.minimumSpanEdit = new WinUIControls.EATextEdit();
            this.minimumSpanEdit.AccessibleName = "minimumSpanEdit";
            this.minimumSpanEdit.Name = "minimumSpanEdit";
            this.minimumSpanEdit.Size = new System.Drawing.Size(95, 20);
            this.minimumSpanEdit.Location = new System.Drawing.Point(120, 30 + 60);
            this.minimumSpanEdit.EnterMoveNextControl = true;
            this.minimumSpanEdit.Properties.NullText = "";
            this.minimumSpanEdit.ToolTipController = this.toolTipController;
            this.minimumSpanEdit.ToolTip = "tt";
            this.energyRateSensorLimitsGroup.Controls.Add(this.minimumSpanEdit);

            this.minimumSpanEdit.Properties.ReadOnly = true;
            this.minimumSpanEdit.ForeColor = SystemColors.WindowText;

            this.minimumSpanEdit.Properties.DisplayFormat.FormatString = "G6";
            this.minimumSpanEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.minimumSpanEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.minimumSpanEdit.Properties.EditFormat.FormatString = "G6";

            layout.Controls.Add(this.energyRateSensorLimitsGroup, 2, 1);

            #endregion

            #endregion
        }

        #region Event Handlers

        void OnHelpBtn(Object sender, EventArgs args)
        {
            owner.UIPManager.Help("Energy");
        }

        #endregion // Event Handlers

        #endregion

        #region bindings

        private void InitializeBinding()
        {
            #region device tag

            deviceTagEdit.DataBindings.Add(
                "EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            deviceTagEdit.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.Tag);

            deviceLongTagEdit.DataBindings.Add(
                "EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            deviceLongTagEdit.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.LongTag);

            #endregion

            #region Live View

            energyRateULabel.DataBindings.Add(
                "Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdEnergyRateUnit);

            energyRateEdit.DataBindings.Add(
                "EditValue", Device3051SMV.Instance.EnergyRateValue, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            energyRateEdit.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.EnergyRateValue, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            #endregion

            #region Units

            energyRateUnitCombo.DataSource = DeviceGuiHelpers.Instance.EnergyRateUnits;
            energyRateUnitCombo.DisplayMember = "First";
            energyRateUnitCombo.ValueMember = "Second";
            energyRateUnitCombo.Font = new Font("Tahoma", 8.25f);

            DeviceGuiHelpers.Instance.EnergyRateUnits.ListChanged += (a, e) =>
            {
                energyRateUnitCombo.DataBindings[0].ReadValue();
                energyRateUnitCombo.DataBindings[1].ReadValue();
            };

            energyRateUnitCombo.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.EnergyRateUnitCode, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            energyRateUnitCombo.DataBindings.Add(
                "SelectedValue", Device3051SMV.Instance.EnergyRateUnitCode, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.EnergyRateUnitCode);

            #endregion

            #region Damping

            energyRateDampingEdit.DataBindings.Add(
                "EditValue", Device3051SMV.Instance.EnergyRateDamping, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            energyRateDampingEdit.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.EnergyRateDamping, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.EnergyRateDamping);

            #endregion

            #region Status

            energyRateStatusEdit.DataBindings.Add(
                "EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdEnergyRateStatus);

            #endregion

            #region Custom Label

            labelEdit.DataBindings.Add(
                "EditValue", Device3051SMV.Instance.EnergyRateCustomUnitLabel, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            labelEdit.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.EnergyRateCustomUnitLabel, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.EnergyRateCustomUnitLabel);

            #endregion

            #region Custom Base Unit

            baseUnitCombo.DataSource = DeviceGuiHelpers.Instance.EnergyRateCustomUnits;
            baseUnitCombo.DisplayMember = "First";
            baseUnitCombo.ValueMember = "Second";
            baseUnitCombo.Font = new Font("Tahoma", 8.25f);

            DeviceGuiHelpers.Instance.EnergyRateCustomUnits.ListChanged += (a, e) =>
            {
                baseUnitCombo.DataBindings[0].ReadValue();
                baseUnitCombo.DataBindings[1].ReadValue();
            };

            baseUnitCombo.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.EnergyRateCustomUnitCode, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            baseUnitCombo.DataBindings.Add(
                "SelectedValue", Device3051SMV.Instance.EnergyRateCustomUnitCode, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.EnergyRateCustomUnitCode);

            #endregion

            #region Custom Conversion Factor

            conversionFactorEdit.DataBindings.Add(
                "EditValue", Device3051SMV.Instance.EnergyRateCustomFactor, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            conversionFactorEdit.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.EnergyRateCustomFactor, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.EnergyRateCustomFactor);

            #endregion

            #region Sensor Limits

            // Upper Sensor Limit

            upperSensorLimitULabel.DataBindings.Add(
                "Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdEnergyRateUnit);

            upperSensorLimitEdit.DataBindings.Add(
                "EditValue", Device3051SMV.Instance.EnergyRateUSL, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            upperSensorLimitEdit.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.EnergyRateUSL, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.EnergyRateUSL);

            // Lower Sensor Limit

            lowerSensorLimitULabel.DataBindings.Add(
                "Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdEnergyRateUnit);

            lowerSensorLimitEdit.DataBindings.Add(
                "EditValue", Device3051SMV.Instance.EnergyRateLSL, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            lowerSensorLimitEdit.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.EnergyRateLSL, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            // Minimum Span

            minimumSpanULabel.DataBindings.Add(
                "Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdEnergyRateUnit);

            minimumSpanEdit.DataBindings.Add(
                "EditValue", Device3051SMV.Instance.EnergyRateMinimumSpan, DeviceProperty<object>.IdValue,
                true, DataSourceUpdateMode.OnPropertyChanged);

            minimumSpanEdit.DataBindings.Add(
                "BackColor", Device3051SMV.Instance.EnergyRateMinimumSpan, DeviceProperty<object>.IdHighlightColor,
                true, DataSourceUpdateMode.OnPropertyChanged);

            #endregion
        }

        #endregion // bindings

        int prevAppState = -1;
        
        public EnergyPageCtrl(MainFrame owner)
            : base(owner)
        {
            InitializeComponent();
            InitializeBinding();
            ManualCtor();
        }

        void ManualCtor()
        {
            FineTune();
            WireConditionals();
        }

        void FineTune()
        {
            this.energyRateStatusEdit.BackColor = SystemColors.Control;
            this.upperSensorLimitEdit.Enabled = false;
            this.upperSensorLimitEdit.BackColor = SystemColors.Control;
        }

        void WireConditionals()
        {
            #region Units

            Device3051SMV.Instance.EnergyRateUnitCode.PropertyChanged += (object sender, PropertyChangedEventArgs args) =>
            {
                if (args.PropertyName == DeviceProperty<EnergyFlowUnit?>.IdChanged)
                {
                    baseUnitCombo.Enabled = !Device3051SMV.Instance.IsOnline ||
                    !Device3051SMV.Instance.EnergyRateUnitCode.Changed;

                    labelEdit.Enabled = !Device3051SMV.Instance.IsOnline ||
                    !Device3051SMV.Instance.EnergyRateUnitCode.Changed;

                    conversionFactorEdit.Enabled = !Device3051SMV.Instance.IsOnline ||
                    !Device3051SMV.Instance.EnergyRateUnitCode.Changed;

                    upperSensorLimitEdit.Enabled = Device3051SMV.Instance.EnergyRateUnitCode.Value.HasValue &&
                    (!Device3051SMV.Instance.IsOnline || !Device3051SMV.Instance.EnergyRateUnitCode.Changed);
                }
            };

            Device3051SMV.Instance.EnergyRateCustomUnitLabel.PropertyChanged += UpdateEnergyRateUnitCombo;
            Device3051SMV.Instance.EnergyRateCustomFactor.PropertyChanged += UpdateEnergyRateUnitCombo;
            Device3051SMV.Instance.EnergyRateCustomUnitCode.PropertyChanged += UpdateEnergyRateUnitCombo;
            Device3051SMV.Instance.EnergyRateUSL.PropertyChanged += UpdateEnergyRateUnitCombo;

            #endregion
        }

        void UpdateEnergyRateUnitCombo(object sender, PropertyChangedEventArgs e)
        {
            if (!InvokeRequired)
            {
                energyRateUnitCombo.Enabled = !Device3051SMV.Instance.IsOnline ||
                (
                    !Device3051SMV.Instance.EnergyRateCustomUnitLabel.Changed &&
                    !Device3051SMV.Instance.EnergyRateCustomFactor.Changed &&
                    !Device3051SMV.Instance.EnergyRateCustomUnitCode.Changed && 
                    !Device3051SMV.Instance.EnergyRateUSL.Changed
                );
            }
        }

        protected override bool ApplyProperties()
        {
            SystemState.Instance.DeviceSvc.Errors.Clear();

            List<IDeviceProperty> modifiedProperties = ModifiedProperties;

            string[] dependentNames =
            {
                "EnergyRateCustomUnitCode",
                "EnergyRateCustomUnitLabel",
                "EnergyRateCustomFactor"
            };

            List<IDeviceProperty> dependentProps = GetDependentModifiedProperties(dependentNames);

            bool success = true;

            if (dependentProps.Count > 1)
            {
                foreach (var prop in dependentProps)
                {
                    modifiedProperties.Remove(prop);
                }

                if (SystemState.Instance.DeviceSvc != null && SystemState.Instance.DeviceSvc.Connection != ConnectionStatus.Disconnected)
                {
                    while (true)
                    {
                        try
                        {
                            UnitsCode unit = new UnitsCode();
                            unit.EnergyFlowUnits = Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value;

                            CustomUnitDto dto = new CustomUnitDto(
                                unit,
                                (float)Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value,
                                Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value);

                            SystemState.Instance.DeviceSvc.SetEnergyRateCustomUnits(dto);
                            
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            if (ex.IsCommunicationError)
                            {
                                DialogResult result = ErrorDialog.DeviceNotRespond(this, ex);
                                if (result == DialogResult.Cancel)
                                {
                                    owner.controller.SetOffline();
                                    return false;
                                }
                                else if (result == DialogResult.Retry)
                                {
                                    continue;
                                }
                            }

                            SystemState.Instance.DeviceSvc.Errors.Add(ex);
                            success = false;
                            break;
                        }
                    }

                    if (success)
                    {
                        foreach (var prop in dependentProps)
                        {
                            prop.Submit();
                        }

                        try
                        {
                            CustomUnitDto dto = SystemState.Instance.DeviceSvc.GetCustomUnits(DeviceVariableCode.EnergyFlowRate);

                            Device3051SMV.Instance.EnergyRateCustomUnitCode.Set(dto.BaseUnit.EnergyFlowUnits);
                            Device3051SMV.Instance.EnergyRateCustomFactor.Set(dto.ScalingFactor);
                            Device3051SMV.Instance.EnergyRateCustomUnitLabel.Set(dto.UnitString);

                            if (Device3051SMV.Instance.EnergyRateUnitCode.Value == EnergyFlowUnit.CustomEnergyFlow ||
                                Device3051SMV.Instance.EnergyRateUnitCode.Value == EnergyFlowUnit.CustomEnergyFlowMass)
                            {
                                VariableInformation varInfo = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.EnergyFlowRate);

                                Device3051SMV.Instance.EnergyRateLSL.Set(varInfo.LowerSensorLimit);
                                Device3051SMV.Instance.EnergyRateUSL.Set(varInfo.UpperSensorLimit);

                                if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.EnergyFlowRate)
                                {
                                    Device3051SMV.Instance.VarMapPrimaryLSL.Set(varInfo.LowerSensorLimit);
                                    Device3051SMV.Instance.VarMapPrimaryUSL.Set(varInfo.UpperSensorLimit);
                                    RangeValues range = SystemState.Instance.DeviceSvc.PrimaryVariableRanges;
                                    Device3051SMV.Instance.AnalogOutputLowerRange.Set(range.MinimumValue);
                                    Device3051SMV.Instance.AnalogOutputUpperRange.Set(range.MaximumValue);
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
                    modifiedProperties.AddRange(dependentProps);
                }
            }

            if (!ApplyPropertyList(modifiedProperties))
            {
                success = false;
            }

            return success;
        }

        protected override void OnAppStateChanged(int newState)
        {
            base.OnAppStateChanged(newState);

            if (Device3051SMV.Instance.IsOnline)
            {
                upperSensorLimitEdit.Properties.ReadOnly = newState == 6;

                if ((newState == 4 && prevAppState == 6) ||
                    (newState == 6 && 
                    SystemState.Instance.Fluid.EnergyFlowUSL != 0 && 
                    (prevAppState == 5 || prevAppState == 7)))
                {
                    UnitsCode unit = new UnitsCode();

                    if (Device3051SMV.Instance.EnergyRateUnitCode.Value.HasValue)
                    {
                        unit.EnergyFlowUnits = Device3051SMV.Instance.EnergyRateUnitCode.Value.Value;
                        Velledex.Common.Calc.Units.Unit uom = null;
                        double hourUSL = SystemState.Instance.Fluid.EnergyFlowUSL * 3600;

                        if (unit.EnergyFlowUnits == EnergyFlowUnit.CustomEnergyFlow ||
                            unit.EnergyFlowUnits == EnergyFlowUnit.CustomEnergyFlowMass)
                        {
                            if (Device3051SMV.Instance.EnergyRateCustomFactor.Value.HasValue)
                            {
                                if (Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.HasValue)
                                {
                                    uom = Device3051SMV.ConvertUnits(
                                        new UnitsCode { EnergyFlowUnits = Device3051SMV.Instance.EnergyRateCustomUnitCode.Value.Value },
                                        SystemState.Instance.Fluid.GetSystemReferenceDensity());

                                    if (uom != null)
                                    {
                                        string unitCodes = string.Format("en-US={0};ru={0}", Device3051SMV.Instance.EnergyRateCustomUnitLabel.Value);

                                        uom = new Velledex.Common.Calc.Units.Unit(
                                            unitCodes,
                                            unitCodes,
                                            "",
                                            "Energy Flow",
                                            uom.ScaleFactor / Device3051SMV.Instance.EnergyRateCustomFactor.Value.Value, 0, null, null, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            uom = Device3051SMV.ConvertUnits(unit, SystemState.Instance.Fluid.GetSystemReferenceDensity());
                        }

                        if (uom != null)
                        {
                            double usl = Velledex.Common.Calc.Units.Convert(Velledex.Common.Calc.Units.EnergyFlowBtuH, uom, hourUSL);

                            double minspan = Velledex.Common.Calc.Units.Convert(Velledex.Common.Calc.Units.EnergyFlowBtuH, uom,
                                SystemState.Instance.Fluid.EnergyFlowMinSpan * 3600);

                            Device3051SMV.Instance.EnergyRateUSL.SetWithoutChanged(usl);
                            Device3051SMV.Instance.EnergyRateMinimumSpan.SetWithoutChanged(minspan);

                            if (Device3051SMV.Instance.VarMapPrimary.Value == DeviceVariableCode.EnergyFlowRate)
                            {
                                Device3051SMV.Instance.VarMapPrimaryUSL.SetWithoutChanged(usl);
                                Device3051SMV.Instance.VarMapPrimaryMinimumSpan.SetWithoutChanged(minspan);
                            }
                        }
                    }
                }
            }
            else
            {
                upperSensorLimitEdit.Properties.ReadOnly = true;
            }

            Device3051SMV.Instance.EnergyRateUSL.ReadOnly = upperSensorLimitEdit.Properties.ReadOnly;
            upperSensorLimitEdit.DataBindings[1].ReadValue();

            prevAppState = newState;
        }
    }
}
