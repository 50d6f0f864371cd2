using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Velledex.EA.Entities;
using CommunicationException = Velledex.EA.Entities.CommunicationException;
using DeviceVar = Velledex.EA.Entities.Device3051SMV;
using DevVarCode = Velledex.EA.Entities.DeviceVariableCode;
using RangingMode = Velledex.EA.Communication.Smv3051HartDeviceLogic;
using RangeValues = Velledex.EA.Communication.RangeValues;
using StatusOptions = Velledex.EA.Entities.StatusOptions;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms.DevicePages
{
    internal partial class BasicSetupPageCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private GroupBox deviceTagGroup;
        private LabelControl deviceTagLabel;
        private EATextEdit deviceTagEdit;
        private LabelControl deviceLongTagLabel;
        private EATextEdit deviceLongTagEdit;

        private GroupBox flowRateGroup;
        private LabelControl flowRateUnitLabel;
        private BackComboBox flowRateUnitCombo;
        private LabelControl flowRateDampingLabel;
        private LabelControl flowRateDampingULabel;
        private EATextEdit flowRateDampingEdit;
        private PictureEdit massFlowImg;
        private LabelControl massFlowLabel;
        private PictureEdit volumetricFlowImg;
        private LabelControl volumetricFlowLabel;
        private SimpleButton flowRateConfigureBtn;

        private GroupBox energyRateGroup;
        private LabelControl energyRateUnitLabel;
        private BackComboBox energyRateUnitCombo;
        private LabelControl energyRateDampingLabel;
        private LabelControl energyRateDampingULabel;
        private EATextEdit energyRateDampingEdit;

        private GroupBox diffPressGroup;
        private LabelControl diffPressUnitLabel;
        private BackComboBox diffPressUnitCombo;
        private LabelControl diffPressDampingLabel;
        private LabelControl diffPressDampingULabel;
        private EATextEdit diffPressDampingEdit;

        private GroupBox staticPressGroup;
        private LabelControl staticPressAbsoluteUnitLabel;
        private BackComboBox staticPressAbsoluteUnitCombo;
        private LabelControl staticPressGageUnitLabel;
        private BackComboBox staticPressGageUnitCombo;
        private LabelControl staticPressDampingLabel;
        private LabelControl staticPressDampingULabel;
        private EATextEdit staticPressDampingEdit;

        private GroupBox procTempGroup;
        private LabelControl procTempUnitLabel;
        private BackComboBox procTempUnitCombo;
        private LabelControl procTempDampingLabel;
        private LabelControl procTempDampingULabel;
        private EATextEdit procTempDampingEdit;

        private GroupBox moduleTempGroup;
        private LabelControl moduleTempUnitLabel;
        private BackComboBox moduleTempUnitCombo;

        private GroupBox analogOutputGroup;
        private LabelControl analogOutputPrimaryVariableLabel;
        private BackComboBox analogOutputPrimaryVariableCombo;
        private LabelControl analogOutputUpperLabel;
        private LabelControl analogOutputUpperULabel;
        private EATextEdit analogOutputUpperEdit;
        private LabelControl analogOutputLowerLabel;
        private LabelControl analogOutputLowerULabel;
        private EATextEdit analogOutputLowerEdit;

        private GroupBox totalizerGroup;
        private LabelControl totalizerUnitLabel;
        private BackComboBox totalizerUnitCombo;
        private SimpleButton totalizerConfigureBtn;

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

        private void InitializeComponent()
        {
            this.components = new Container();
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Basic Setup";
            this.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "BasicSetupPageCtrl";
            this.HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;
            this.helpBtn.Click += OnHelpBtn;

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
            layout.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
            layout.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
            layout.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = layout.Name;
            this.Controls.Add(layout);
            // 
            // deviceTagGroup
            // 
            this.deviceTagGroup = new System.Windows.Forms.GroupBox();
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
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
            this.deviceTagEdit.Properties.NullText = "";
            this.deviceTagEdit.ToolTipController = this.toolTipController;
            this.deviceTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceTagEdit);
            this.deviceTagEdit.Properties.MaxLength = 8;
            this.deviceTagEdit.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += EditTextChanged;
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
            this.deviceLongTagLabel.Location = new System.Drawing.Point(10, 62);
            this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);
            // 
            // deviceLongTagEdit
            // 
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
            this.deviceLongTagEdit.TextChanged += EditTextChanged;
            layout.Controls.Add(this.deviceTagGroup, 0, 0);

            // 
            // flowRateGroup
            // 
            this.flowRateGroup = new System.Windows.Forms.GroupBox();
            this.flowRateGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.flowRateGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.flowRateGroup.Text = "Flow Rate";
            this.flowRateGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowRateGroup.TabStop = false;
            this.flowRateGroup.Name = "flowRateGroup";
            this.flowRateGroup.Size = new System.Drawing.Size(533, 120);
            // 
            // flowRateUnitLabel
            // 
            this.flowRateUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.flowRateUnitLabel.AccessibleName = "flowRateUnitLabel";
            this.flowRateUnitLabel.Name = "flowRateUnitLabel";
            this.flowRateUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.flowRateUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.flowRateUnitLabel.Text = "Flow Rate Unit:";
            this.flowRateUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.flowRateUnitLabel.Location = new System.Drawing.Point(10, 32);
            this.flowRateGroup.Controls.Add(this.flowRateUnitLabel);
            // 
            // flowRateUnitCombo
            // 
            this.flowRateUnitCombo = new BackComboBox();
            this.flowRateUnitCombo.AccessibleName = "flowRateUnitCombo";
            this.flowRateUnitCombo.Name = "flowRateUnitCombo";
            this.flowRateUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.flowRateUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.flowRateUnitCombo.Location = new System.Drawing.Point(120, 30);
            toolTipController.SetToolTip(this.flowRateUnitCombo, "tt");
            this.flowRateGroup.Controls.Add(this.flowRateUnitCombo);
            // 
            // flowRateDampingLabel
            // 
            this.flowRateDampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.flowRateDampingLabel.AccessibleName = "flowRateDampingLabel";
            this.flowRateDampingLabel.Name = "flowRateDampingLabel";
            this.flowRateDampingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.flowRateDampingLabel.Size = new System.Drawing.Size(100, 20);
            this.flowRateDampingLabel.Text = "Damping:";
            this.flowRateDampingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.flowRateDampingLabel.Location = new System.Drawing.Point(10, 62);
            this.flowRateGroup.Controls.Add(this.flowRateDampingLabel);
            // 
            // flowRateDampingULabel
            // 
            this.flowRateDampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.flowRateDampingULabel.AccessibleName = "flowRateDampingULabel";
            this.flowRateDampingULabel.Name = "flowRateDampingULabel";
            this.flowRateDampingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.flowRateDampingULabel.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.flowRateDampingULabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.flowRateDampingULabel.Size = new System.Drawing.Size(42, 28);
            this.flowRateDampingULabel.Text = "Sec.";
            this.flowRateDampingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.flowRateDampingULabel.Location = new System.Drawing.Point(225, 56);
            this.flowRateGroup.Controls.Add(this.flowRateDampingULabel);
            // 
            // flowRateDampingEdit
            // 
            this.flowRateDampingEdit = new EATextEdit();
            this.flowRateDampingEdit.AccessibleName = "flowRateDampingEdit";
            this.flowRateDampingEdit.Name = "flowRateDampingEdit";
            this.flowRateDampingEdit.Size = new System.Drawing.Size(95, 20);
            this.flowRateDampingEdit.Location = new System.Drawing.Point(120, 60);
            this.flowRateDampingEdit.EnterMoveNextControl = true;
            this.flowRateDampingEdit.Properties.NullText = "";
            this.flowRateDampingEdit.ToolTipController = this.toolTipController;
            this.flowRateDampingEdit.ToolTip = "tt";
            this.flowRateGroup.Controls.Add(this.flowRateDampingEdit);
            this.flowRateDampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.flowRateDampingEdit.TextChanged += EditTextChanged;
            this.flowRateDampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.flowRateDampingEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.flowRateDampingEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.flowRateDampingEdit.Properties.EditFormat.FormatString = "G8";
            // 
            // massFlowImg
            // 
            this.massFlowImg = new PictureEdit();
            this.massFlowImg.AccessibleName = "massFlowImg";
            this.massFlowImg.Name = "massFlowImg";
            this.massFlowImg.BackColor = System.Drawing.Color.Transparent;
            this.massFlowImg.Size = new System.Drawing.Size(15, 15);
            this.massFlowImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.massFlowImg.Properties.AllowFocused = false;
            this.massFlowImg.Properties.ShowMenu = false;
            this.massFlowImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.massFlowImg.Location = new System.Drawing.Point(286, 30);
            this.flowRateGroup.Controls.Add(this.massFlowImg);
            // 
            // massFlowLabel
            // 
            this.massFlowLabel = new DevExpress.XtraEditors.LabelControl();
            this.massFlowLabel.AccessibleName = "massFlowLabel";
            this.massFlowLabel.Name = "massFlowLabel";
            this.massFlowLabel.Size = new System.Drawing.Size(205, 20);
            this.massFlowLabel.Text = "Mass Flow Calculation";
            this.massFlowLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.massFlowLabel.Location = new System.Drawing.Point(311, 30);
            this.massFlowLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.flowRateGroup.Controls.Add(this.massFlowLabel);
            // 
            // volumetricFlowImg
            // 
            this.volumetricFlowImg = new PictureEdit();
            this.volumetricFlowImg.AccessibleName = "volumetricFlowImg";
            this.volumetricFlowImg.Name = "volumetricFlowImg";
            this.volumetricFlowImg.BackColor = System.Drawing.Color.Transparent;
            this.volumetricFlowImg.Size = new System.Drawing.Size(15, 15);
            this.volumetricFlowImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.volumetricFlowImg.Properties.AllowFocused = false;
            this.volumetricFlowImg.Properties.ShowMenu = false;
            this.volumetricFlowImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.volumetricFlowImg.Location = new System.Drawing.Point(286, 60);
            this.flowRateGroup.Controls.Add(this.volumetricFlowImg);
            // 
            // volumetricFlowLabel
            // 
            this.volumetricFlowLabel = new DevExpress.XtraEditors.LabelControl();
            this.volumetricFlowLabel.AccessibleName = "volumetricFlowLabel";
            this.volumetricFlowLabel.Name = "volumetricFlowLabel";
            this.volumetricFlowLabel.Size = new System.Drawing.Size(205, 20);
            this.volumetricFlowLabel.Text = "Volumetric Flow Calculation";
            this.volumetricFlowLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.volumetricFlowLabel.Location = new System.Drawing.Point(311, 60);
            this.volumetricFlowLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.flowRateGroup.Controls.Add(this.volumetricFlowLabel);
            // 
            // flowRateConfigureBtn
            // 
            this.flowRateConfigureBtn = new SimpleButton();
            this.flowRateConfigureBtn.AccessibleName = "flowRateConfigureBtn";
            this.flowRateConfigureBtn.Name = "flowRateConfigureBtn";
            this.flowRateConfigureBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.flowRateConfigureBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.flowRateConfigureBtn.Appearance.Options.UseBackColor = true;
            this.flowRateConfigureBtn.Appearance.Options.UseForeColor = true;
            this.flowRateConfigureBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.flowRateConfigureBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.flowRateConfigureBtn.Size = new System.Drawing.Size(245, 25);
            this.flowRateConfigureBtn.Text = "Configure Flow Calculation Type";
            this.flowRateConfigureBtn.Location = new System.Drawing.Point(286, 90);
            this.flowRateGroup.Controls.Add(this.flowRateConfigureBtn);

            layout.SetColumnSpan(this.flowRateGroup, 2);
            layout.Controls.Add(this.flowRateGroup, 0, 1);
            // 
            // energyRateGroup
            // 
            this.energyRateGroup = new System.Windows.Forms.GroupBox();
            this.energyRateGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.energyRateGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.energyRateGroup.Text = "Energy Rate";
            this.energyRateGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.energyRateGroup.TabStop = false;
            this.energyRateGroup.Name = "energyRateGroup";
            this.energyRateGroup.Size = new System.Drawing.Size(256, 90);
            // 
            // energyRateUnitLabel
            // 
            this.energyRateUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateUnitLabel.AccessibleName = "energyRateUnitLabel";
            this.energyRateUnitLabel.Name = "energyRateUnitLabel";
            this.energyRateUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.energyRateUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.energyRateUnitLabel.Text = "Unit:";
            this.energyRateUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.energyRateUnitLabel.Location = new System.Drawing.Point(10, 32);
            this.energyRateGroup.Controls.Add(this.energyRateUnitLabel);
            // 
            // energyRateUnitCombo
            // 
            this.energyRateUnitCombo = new BackComboBox();
            this.energyRateUnitCombo.AccessibleName = "energyRateUnitCombo";
            this.energyRateUnitCombo.Name = "energyRateUnitCombo";
            this.energyRateUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.energyRateUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.energyRateUnitCombo.Location = new System.Drawing.Point(120, 30);
            toolTipController.SetToolTip(this.energyRateUnitCombo, "tt");
            this.energyRateGroup.Controls.Add(this.energyRateUnitCombo);
            // 
            // energyRateDampingLabel
            // 
            this.energyRateDampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateDampingLabel.AccessibleName = "energyRateDampingLabel";
            this.energyRateDampingLabel.Name = "energyRateDampingLabel";
            this.energyRateDampingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.energyRateDampingLabel.Size = new System.Drawing.Size(100, 20);
            this.energyRateDampingLabel.Text = "Damping:";
            this.energyRateDampingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.energyRateDampingLabel.Location = new System.Drawing.Point(10, 62);
            this.energyRateGroup.Controls.Add(this.energyRateDampingLabel);
            // 
            // energyRateDampingULabel
            // 
            this.energyRateDampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateDampingULabel.AccessibleName = "energyRateDampingULabel";
            this.energyRateDampingULabel.Name = "energyRateDampingULabel";
            this.energyRateDampingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.energyRateDampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.energyRateDampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.energyRateDampingULabel.Size = new System.Drawing.Size(42, 28);
            this.energyRateDampingULabel.Text = "Sec.";
            this.energyRateDampingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.energyRateDampingULabel.Location = new System.Drawing.Point(225, 56);
            this.energyRateGroup.Controls.Add(this.energyRateDampingULabel);
            // 
            // energyRateDampingEdit
            // 
            this.energyRateDampingEdit = new EATextEdit();
            this.energyRateDampingEdit.AccessibleName = "energyRateDampingEdit";
            this.energyRateDampingEdit.Name = "energyRateDampingEdit";
            this.energyRateDampingEdit.Size = new System.Drawing.Size(95, 20);
            this.energyRateDampingEdit.Location = new System.Drawing.Point(120, 60);
            this.energyRateDampingEdit.EnterMoveNextControl = true;
            this.energyRateDampingEdit.Properties.NullText = "";
            this.energyRateDampingEdit.ToolTipController = this.toolTipController;
            this.energyRateDampingEdit.ToolTip = "tt";
            this.energyRateGroup.Controls.Add(this.energyRateDampingEdit);
            this.energyRateDampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.energyRateDampingEdit.TextChanged += EditTextChanged;
            this.energyRateDampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.energyRateDampingEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.energyRateDampingEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.energyRateDampingEdit.Properties.EditFormat.FormatString = "G8";
            layout.Controls.Add(this.energyRateGroup, 2, 1);
            // 
            // diffPressGroup
            // 
            this.diffPressGroup = new System.Windows.Forms.GroupBox();
            this.diffPressGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.diffPressGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.diffPressGroup.Text = "Differential Pressure";
            this.diffPressGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.diffPressGroup.TabStop = false;
            this.diffPressGroup.Name = "diffPressGroup";
            this.diffPressGroup.Size = new System.Drawing.Size(256, 90);
            // 
            // diffPressUnitLabel
            // 
            this.diffPressUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.diffPressUnitLabel.AccessibleName = "diffPressUnitLabel";
            this.diffPressUnitLabel.Name = "diffPressUnitLabel";
            this.diffPressUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.diffPressUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.diffPressUnitLabel.Text = "Unit:";
            this.diffPressUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.diffPressUnitLabel.Location = new System.Drawing.Point(10, 32);
            this.diffPressGroup.Controls.Add(this.diffPressUnitLabel);
            // 
            // diffPressUnitCombo
            // 
            this.diffPressUnitCombo = new BackComboBox();
            this.diffPressUnitCombo.AccessibleName = "diffPressUnitCombo";
            this.diffPressUnitCombo.Name = "diffPressUnitCombo";
            this.diffPressUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diffPressUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.diffPressUnitCombo.Location = new System.Drawing.Point(120, 30);
            toolTipController.SetToolTip(this.diffPressUnitCombo, "tt");
            this.diffPressGroup.Controls.Add(this.diffPressUnitCombo);
            // 
            // diffPressDampingLabel
            // 
            this.diffPressDampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.diffPressDampingLabel.AccessibleName = "diffPressDampingLabel";
            this.diffPressDampingLabel.Name = "diffPressDampingLabel";
            this.diffPressDampingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.diffPressDampingLabel.Size = new System.Drawing.Size(100, 20);
            this.diffPressDampingLabel.Text = "Damping:";
            this.diffPressDampingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.diffPressDampingLabel.Location = new System.Drawing.Point(10, 62);
            this.diffPressGroup.Controls.Add(this.diffPressDampingLabel);
            // 
            // diffPressDampingULabel
            // 
            this.diffPressDampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.diffPressDampingULabel.AccessibleName = "diffPressDampingULabel";
            this.diffPressDampingULabel.Name = "diffPressDampingULabel";
            this.diffPressDampingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.diffPressDampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.diffPressDampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.diffPressDampingULabel.Size = new System.Drawing.Size(42, 28);
            this.diffPressDampingULabel.Text = "Sec.";
            this.diffPressDampingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.diffPressDampingULabel.Location = new System.Drawing.Point(225, 56);
            this.diffPressGroup.Controls.Add(this.diffPressDampingULabel);
            // 
            // diffPressDampingEdit
            // 
            this.diffPressDampingEdit = new EATextEdit();
            this.diffPressDampingEdit.AccessibleName = "diffPressDampingEdit";
            this.diffPressDampingEdit.Name = "diffPressDampingEdit";
            this.diffPressDampingEdit.Size = new System.Drawing.Size(95, 20);
            this.diffPressDampingEdit.Location = new System.Drawing.Point(120, 60);
            this.diffPressDampingEdit.EnterMoveNextControl = true;
            this.diffPressDampingEdit.Properties.NullText = "";
            this.diffPressDampingEdit.ToolTipController = this.toolTipController;
            this.diffPressDampingEdit.ToolTip = "tt";
            this.diffPressGroup.Controls.Add(this.diffPressDampingEdit);
            this.diffPressDampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.diffPressDampingEdit.TextChanged += EditTextChanged;
            this.diffPressDampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.diffPressDampingEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.diffPressDampingEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.diffPressDampingEdit.Properties.EditFormat.FormatString = "G8";
            layout.Controls.Add(this.diffPressGroup, 0, 2);
            // 
            // staticPressGroup
            // 
            this.staticPressGroup = new System.Windows.Forms.GroupBox();
            this.staticPressGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.staticPressGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.staticPressGroup.Text = "Static Pressure";
            this.staticPressGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.staticPressGroup.TabStop = false;
            this.staticPressGroup.Name = "staticPressGroup";
            this.staticPressGroup.Size = new System.Drawing.Size(256, 120);
            // 
            // staticPressAbsoluteUnitLabel
            // 
            this.staticPressAbsoluteUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.staticPressAbsoluteUnitLabel.AccessibleName = "staticPressAbsoluteUnitLabel";
            this.staticPressAbsoluteUnitLabel.Name = "staticPressAbsoluteUnitLabel";
            this.staticPressAbsoluteUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.staticPressAbsoluteUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.staticPressAbsoluteUnitLabel.Text = "Absolute Unit:";
            this.staticPressAbsoluteUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.staticPressAbsoluteUnitLabel.Location = new System.Drawing.Point(10, 32);
            this.staticPressGroup.Controls.Add(this.staticPressAbsoluteUnitLabel);
            // 
            // staticPressAbsoluteUnitCombo
            // 
            this.staticPressAbsoluteUnitCombo = new BackComboBox();
            this.staticPressAbsoluteUnitCombo.AccessibleName = "staticPressAbsoluteUnitCombo";
            this.staticPressAbsoluteUnitCombo.Name = "staticPressAbsoluteUnitCombo";
            this.staticPressAbsoluteUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.staticPressAbsoluteUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.staticPressAbsoluteUnitCombo.Location = new System.Drawing.Point(120, 30);
            toolTipController.SetToolTip(this.staticPressAbsoluteUnitCombo, "tt");
            this.staticPressGroup.Controls.Add(this.staticPressAbsoluteUnitCombo);
            // 
            // staticPressGageUnitLabel
            // 
            this.staticPressGageUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.staticPressGageUnitLabel.AccessibleName = "staticPressGageUnitLabel";
            this.staticPressGageUnitLabel.Name = "staticPressGageUnitLabel";
            this.staticPressGageUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.staticPressGageUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.staticPressGageUnitLabel.Text = "Gage Unit:";
            this.staticPressGageUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.staticPressGageUnitLabel.Location = new System.Drawing.Point(10, 62);
            this.staticPressGroup.Controls.Add(this.staticPressGageUnitLabel);
            // 
            // staticPressGageUnitCombo
            // 
            this.staticPressGageUnitCombo = new BackComboBox();
            this.staticPressGageUnitCombo.AccessibleName = "staticPressGageUnitCombo";
            this.staticPressGageUnitCombo.Name = "staticPressGageUnitCombo";
            this.staticPressGageUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.staticPressGageUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.staticPressGageUnitCombo.Location = new System.Drawing.Point(120, 60);
            toolTipController.SetToolTip(this.staticPressGageUnitCombo, "tt");
            this.staticPressGroup.Controls.Add(this.staticPressGageUnitCombo);
            // 
            // staticPressDampingLabel
            // 
            this.staticPressDampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.staticPressDampingLabel.AccessibleName = "staticPressDampingLabel";
            this.staticPressDampingLabel.Name = "staticPressDampingLabel";
            this.staticPressDampingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.staticPressDampingLabel.Size = new System.Drawing.Size(100, 20);
            this.staticPressDampingLabel.Text = "Damping:";
            this.staticPressDampingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.staticPressDampingLabel.Location = new System.Drawing.Point(10, 92);
            this.staticPressGroup.Controls.Add(this.staticPressDampingLabel);
            // 
            // staticPressDampingULabel
            // 
            this.staticPressDampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.staticPressDampingULabel.AccessibleName = "staticPressDampingULabel";
            this.staticPressDampingULabel.Name = "staticPressDampingULabel";
            this.staticPressDampingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.staticPressDampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.staticPressDampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.staticPressDampingULabel.Size = new System.Drawing.Size(42, 28);
            this.staticPressDampingULabel.Text = "Sec.";
            this.staticPressDampingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.staticPressDampingULabel.Location = new System.Drawing.Point(225, 86);
            this.staticPressGroup.Controls.Add(this.staticPressDampingULabel);
            // 
            // staticPressDampingEdit
            // 
            this.staticPressDampingEdit = new EATextEdit();
            this.staticPressDampingEdit.AccessibleName = "staticPressDampingEdit";
            this.staticPressDampingEdit.Name = "staticPressDampingEdit";
            this.staticPressDampingEdit.Size = new System.Drawing.Size(95, 20);
            this.staticPressDampingEdit.Location = new System.Drawing.Point(120, 90);
            this.staticPressDampingEdit.EnterMoveNextControl = true;
            this.staticPressDampingEdit.Properties.NullText = "";
            this.staticPressDampingEdit.ToolTipController = this.toolTipController;
            this.staticPressDampingEdit.ToolTip = "tt";
            this.staticPressGroup.Controls.Add(this.staticPressDampingEdit);
            this.staticPressDampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.staticPressDampingEdit.TextChanged += EditTextChanged;
            this.staticPressDampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.staticPressDampingEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.staticPressDampingEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.staticPressDampingEdit.Properties.EditFormat.FormatString = "G8";
            layout.Controls.Add(this.staticPressGroup, 1, 2);
            // 
            // procTempGroup
            // 
            this.procTempGroup = new System.Windows.Forms.GroupBox();
            this.procTempGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.procTempGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.procTempGroup.Text = "Process Temperature";
            this.procTempGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.procTempGroup.TabStop = false;
            this.procTempGroup.Name = "procTempGroup";
            this.procTempGroup.Size = new System.Drawing.Size(256, 90);
            // 
            // procTempUnitLabel
            // 
            this.procTempUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.procTempUnitLabel.AccessibleName = "procTempUnitLabel";
            this.procTempUnitLabel.Name = "procTempUnitLabel";
            this.procTempUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.procTempUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.procTempUnitLabel.Text = "Unit:";
            this.procTempUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.procTempUnitLabel.Location = new System.Drawing.Point(10, 32);
            this.procTempGroup.Controls.Add(this.procTempUnitLabel);
            // 
            // procTempUnitCombo
            // 
            this.procTempUnitCombo = new BackComboBox();
            this.procTempUnitCombo.AccessibleName = "procTempUnitCombo";
            this.procTempUnitCombo.Name = "procTempUnitCombo";
            this.procTempUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.procTempUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.procTempUnitCombo.Location = new System.Drawing.Point(120, 30);
            toolTipController.SetToolTip(this.procTempUnitCombo, "tt");
            this.procTempGroup.Controls.Add(this.procTempUnitCombo);
            // 
            // procTempDampingLabel
            // 
            this.procTempDampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.procTempDampingLabel.AccessibleName = "procTempDampingLabel";
            this.procTempDampingLabel.Name = "procTempDampingLabel";
            this.procTempDampingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.procTempDampingLabel.Size = new System.Drawing.Size(100, 20);
            this.procTempDampingLabel.Text = "Damping:";
            this.procTempDampingLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.procTempDampingLabel.Location = new System.Drawing.Point(10, 62);
            this.procTempGroup.Controls.Add(this.procTempDampingLabel);
            // 
            // procTempDampingULabel
            // 
            this.procTempDampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.procTempDampingULabel.AccessibleName = "procTempDampingULabel";
            this.procTempDampingULabel.Name = "procTempDampingULabel";
            this.procTempDampingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.procTempDampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.procTempDampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.procTempDampingULabel.Size = new System.Drawing.Size(42, 28);
            this.procTempDampingULabel.Text = "Sec.";
            this.procTempDampingULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.procTempDampingULabel.Location = new System.Drawing.Point(225, 56);
            this.procTempGroup.Controls.Add(this.procTempDampingULabel);
            // 
            // procTempDampingEdit
            // 
            this.procTempDampingEdit = new EATextEdit();
            this.procTempDampingEdit.AccessibleName = "procTempDampingEdit";
            this.procTempDampingEdit.Name = "procTempDampingEdit";
            this.procTempDampingEdit.Size = new System.Drawing.Size(95, 20);
            this.procTempDampingEdit.Location = new System.Drawing.Point(120, 60);
            this.procTempDampingEdit.EnterMoveNextControl = true;
            this.procTempDampingEdit.Properties.NullText = "";
            this.procTempDampingEdit.ToolTipController = this.toolTipController;
            this.procTempDampingEdit.ToolTip = "tt";
            this.procTempGroup.Controls.Add(this.procTempDampingEdit);
            this.procTempDampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.procTempDampingEdit.TextChanged += EditTextChanged;
            this.procTempDampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.procTempDampingEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.procTempDampingEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.procTempDampingEdit.Properties.EditFormat.FormatString = "G8";
            layout.Controls.Add(this.procTempGroup, 2, 2);
            // 
            // moduleTempGroup
            // 
            this.moduleTempGroup = new System.Windows.Forms.GroupBox();
            this.moduleTempGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.moduleTempGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.moduleTempGroup.Text = "Module Temperature";
            this.moduleTempGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.moduleTempGroup.TabStop = false;
            this.moduleTempGroup.Name = "moduleTempGroup";
            this.moduleTempGroup.Size = new System.Drawing.Size(256, 60);
            // 
            // moduleTempUnitLabel
            // 
            this.moduleTempUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.moduleTempUnitLabel.AccessibleName = "moduleTempUnitLabel";
            this.moduleTempUnitLabel.Name = "moduleTempUnitLabel";
            this.moduleTempUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.moduleTempUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.moduleTempUnitLabel.Text = "Unit:";
            this.moduleTempUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.moduleTempUnitLabel.Location = new System.Drawing.Point(10, 32);
            this.moduleTempGroup.Controls.Add(this.moduleTempUnitLabel);
            // 
            // moduleTempUnitCombo
            // 
            this.moduleTempUnitCombo = new BackComboBox();
            this.moduleTempUnitCombo.AccessibleName = "moduleTempUnitCombo";
            this.moduleTempUnitCombo.Name = "moduleTempUnitCombo";
            this.moduleTempUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.moduleTempUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.moduleTempUnitCombo.Location = new System.Drawing.Point(120, 30);
            toolTipController.SetToolTip(this.moduleTempUnitCombo, "tt");
            this.moduleTempGroup.Controls.Add(this.moduleTempUnitCombo);

            layout.Controls.Add(this.moduleTempGroup, 0, 3);
            // 
            // analogOutputGroup
            // 
            this.analogOutputGroup = new System.Windows.Forms.GroupBox();
            this.analogOutputGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.analogOutputGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.analogOutputGroup.Text = "Analog Output";
            this.analogOutputGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.analogOutputGroup.TabStop = false;
            this.analogOutputGroup.Name = "analogOutputGroup";
            this.analogOutputGroup.Size = new System.Drawing.Size(256, 120);
            // 
            // analogOutputPrimaryVariableLabel
            // 
            this.analogOutputPrimaryVariableLabel = new DevExpress.XtraEditors.LabelControl();
            this.analogOutputPrimaryVariableLabel.AccessibleName = "analogOutputPrimaryVariableLabel";
            this.analogOutputPrimaryVariableLabel.Name = "analogOutputPrimaryVariableLabel";
            this.analogOutputPrimaryVariableLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.analogOutputPrimaryVariableLabel.Size = new System.Drawing.Size(100, 20);
            this.analogOutputPrimaryVariableLabel.Text = "Primary Variable:";
            this.analogOutputPrimaryVariableLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.analogOutputPrimaryVariableLabel.Location = new System.Drawing.Point(10, 32);
            this.analogOutputGroup.Controls.Add(this.analogOutputPrimaryVariableLabel);
            // 
            // analogOutputPrimaryVariableCombo
            // 
            this.analogOutputPrimaryVariableCombo = new BackComboBox();
            this.analogOutputPrimaryVariableCombo.AccessibleName = "analogOutputPrimaryVariableCombo";
            this.analogOutputPrimaryVariableCombo.Name = "analogOutputPrimaryVariableCombo";
            this.analogOutputPrimaryVariableCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.analogOutputPrimaryVariableCombo.Size = new System.Drawing.Size(95, 20);
            this.analogOutputPrimaryVariableCombo.Location = new System.Drawing.Point(120, 30);
            toolTipController.SetToolTip(this.analogOutputPrimaryVariableCombo, "tt");
            this.analogOutputGroup.Controls.Add(this.analogOutputPrimaryVariableCombo);
            // 
            // analogOutputUpperLabel
            // 
            this.analogOutputUpperLabel = new DevExpress.XtraEditors.LabelControl();
            this.analogOutputUpperLabel.AccessibleName = "analogOutputUpperLabel";
            this.analogOutputUpperLabel.Name = "analogOutputUpperLabel";
            this.analogOutputUpperLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.analogOutputUpperLabel.Size = new System.Drawing.Size(100, 20);
            this.analogOutputUpperLabel.Text = "Upper Range Value (20 mA):";
            this.analogOutputUpperLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.analogOutputUpperLabel.Location = new System.Drawing.Point(10, 62);
            this.analogOutputGroup.Controls.Add(this.analogOutputUpperLabel);
            // 
            // analogOutputUpperULabel
            // 
            this.analogOutputUpperULabel = new DevExpress.XtraEditors.LabelControl();
            this.analogOutputUpperULabel.AccessibleName = "analogOutputUpperULabel";
            this.analogOutputUpperULabel.Name = "analogOutputUpperULabel";
            this.analogOutputUpperULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.analogOutputUpperULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.analogOutputUpperULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.analogOutputUpperULabel.Size = new System.Drawing.Size(42, 28);
            this.analogOutputUpperULabel.Text = "UOM";
            this.analogOutputUpperULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.analogOutputUpperULabel.Location = new System.Drawing.Point(225, 56);
            this.analogOutputGroup.Controls.Add(this.analogOutputUpperULabel);
            // 
            // analogOutputUpperEdit
            // 
            this.analogOutputUpperEdit = new EATextEdit();
            this.analogOutputUpperEdit.AccessibleName = "analogOutputUpperEdit";
            this.analogOutputUpperEdit.Name = "analogOutputUpperEdit";
            this.analogOutputUpperEdit.Size = new System.Drawing.Size(95, 20);
            this.analogOutputUpperEdit.Location = new System.Drawing.Point(120, 60);
            this.analogOutputUpperEdit.EnterMoveNextControl = true;
            this.analogOutputUpperEdit.Properties.NullText = "";
            this.analogOutputUpperEdit.ToolTipController = this.toolTipController;
            this.analogOutputUpperEdit.ToolTip = "tt";
            this.analogOutputGroup.Controls.Add(this.analogOutputUpperEdit);
            this.analogOutputUpperEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.analogOutputUpperEdit.TextChanged += EditTextChanged;
            this.analogOutputUpperEdit.Properties.DisplayFormat.FormatString = "G6";
            this.analogOutputUpperEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.analogOutputUpperEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.analogOutputUpperEdit.Properties.EditFormat.FormatString = "G8";
            // 
            // analogOutputLowerLabel
            // 
            this.analogOutputLowerLabel = new DevExpress.XtraEditors.LabelControl();
            this.analogOutputLowerLabel.AccessibleName = "analogOutputLowerLabel";
            this.analogOutputLowerLabel.Name = "analogOutputLowerLabel";
            this.analogOutputLowerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.analogOutputLowerLabel.Size = new System.Drawing.Size(100, 20);
            this.analogOutputLowerLabel.Text = "Lower Range Value (4 mA):";
            this.analogOutputLowerLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.analogOutputLowerLabel.Location = new System.Drawing.Point(10, 92);
            this.analogOutputGroup.Controls.Add(this.analogOutputLowerLabel);
            // 
            // analogOutputLowerULabel
            // 
            this.analogOutputLowerULabel = new DevExpress.XtraEditors.LabelControl();
            this.analogOutputLowerULabel.AccessibleName = "analogOutputLowerULabel";
            this.analogOutputLowerULabel.Name = "analogOutputLowerULabel";
            this.analogOutputLowerULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.analogOutputLowerULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.analogOutputLowerULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.analogOutputLowerULabel.Size = new System.Drawing.Size(42, 28);
            this.analogOutputLowerULabel.Text = "UOM";
            this.analogOutputLowerULabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.analogOutputLowerULabel.Location = new System.Drawing.Point(225, 86);
            this.analogOutputGroup.Controls.Add(this.analogOutputLowerULabel);
            // 
            // analogOutputLowerEdit
            // 
            this.analogOutputLowerEdit = new EATextEdit();
            this.analogOutputLowerEdit.AccessibleName = "analogOutputLowerEdit";
            this.analogOutputLowerEdit.Name = "analogOutputLowerEdit";
            this.analogOutputLowerEdit.Size = new System.Drawing.Size(95, 20);
            this.analogOutputLowerEdit.Location = new System.Drawing.Point(120, 90);
            this.analogOutputLowerEdit.EnterMoveNextControl = true;
            this.analogOutputLowerEdit.Properties.NullText = "";
            this.analogOutputLowerEdit.ToolTipController = this.toolTipController;
            this.analogOutputLowerEdit.ToolTip = "tt";
            this.analogOutputGroup.Controls.Add(this.analogOutputLowerEdit);
            this.analogOutputLowerEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.analogOutputLowerEdit.TextChanged += EditTextChanged;
            this.analogOutputLowerEdit.Properties.DisplayFormat.FormatString = "G6";
            this.analogOutputLowerEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            this.analogOutputLowerEdit.Properties.EditFormat.FormatType = FormatType.Custom;
            this.analogOutputLowerEdit.Properties.EditFormat.FormatString = "G8";

            layout.Controls.Add(this.analogOutputGroup, 1, 3);
            // 
            // totalizerGroup
            // 
            this.totalizerGroup = new System.Windows.Forms.GroupBox();
            this.totalizerGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.totalizerGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.totalizerGroup.Text = "Totalizer";
            this.totalizerGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.totalizerGroup.TabStop = false;
            this.totalizerGroup.Name = "totalizerGroup";
            this.totalizerGroup.Size = new System.Drawing.Size(256, 90);
            // 
            // totalizerUnitLabel
            // 
            this.totalizerUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.totalizerUnitLabel.AccessibleName = "totalizerUnitLabel";
            this.totalizerUnitLabel.Name = "totalizerUnitLabel";
            this.totalizerUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.totalizerUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.totalizerUnitLabel.Text = "Unit:";
            this.totalizerUnitLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.totalizerUnitLabel.Location = new System.Drawing.Point(10, 32);
            this.totalizerGroup.Controls.Add(this.totalizerUnitLabel);
            // 
            // totalizerUnitCombo
            // 
            this.totalizerUnitCombo = new BackComboBox();
            this.totalizerUnitCombo.AccessibleName = "totalizerUnitCombo";
            this.totalizerUnitCombo.Name = "totalizerUnitCombo";
            this.totalizerUnitCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.totalizerUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.totalizerUnitCombo.Location = new System.Drawing.Point(120, 30);
            toolTipController.SetToolTip(this.totalizerUnitCombo, "tt");
            this.totalizerGroup.Controls.Add(this.totalizerUnitCombo);
            // 
            // totalizerConfigureBtn
            // 
            this.totalizerConfigureBtn = new SimpleButton();
            this.totalizerConfigureBtn.AccessibleName = "totalizerConfigureBtn";
            this.totalizerConfigureBtn.Name = "totalizerConfigureBtn";
            this.totalizerConfigureBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.totalizerConfigureBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.totalizerConfigureBtn.Appearance.Options.UseBackColor = true;
            this.totalizerConfigureBtn.Appearance.Options.UseForeColor = true;
            this.totalizerConfigureBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.totalizerConfigureBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.totalizerConfigureBtn.Size = new System.Drawing.Size(245, 25);
            this.totalizerConfigureBtn.Text = "Configure Totalizer";
            this.totalizerConfigureBtn.Location = new System.Drawing.Point(10, 60);
            this.totalizerGroup.Controls.Add(this.totalizerConfigureBtn);

            layout.Controls.Add(this.totalizerGroup, 2, 3);
        }

        private void OnHelpBtn(Object sender, EventArgs args)
        {
            owner.UIPManager.Help("BasicSetup");
        }

        private void InitializeBinding()
        {
            // 
            // deviceTagEdit
            //
            this.deviceTagEdit.DataBindings.Add("EditValue", DeviceVar.Instance.Tag, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", DeviceVar.Instance.Tag, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.Tag);
            // 
            // deviceLongTagEdit
            // 
            this.deviceLongTagEdit.DataBindings.Add("EditValue", DeviceVar.Instance.LongTag, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", DeviceVar.Instance.LongTag, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.LongTag);
            // 
            // flowRateUnitCombo
            // 
            this.flowRateUnitCombo.DataSource = DeviceGuiHelpers.Instance.FlowRateUnits;
            this.flowRateUnitCombo.DisplayMember = "First";
            this.flowRateUnitCombo.ValueMember = "Second";
            this.flowRateUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.FlowRateUnits.ListChanged += delegate(Object a, ListChangedEventArgs e)
            {
                // need to refresh binding since the content of FlowRateUnits now contains target value
                flowRateUnitCombo.DataBindings[0].ReadValue();
                flowRateUnitCombo.DataBindings[1].ReadValue();
            };
            this.flowRateUnitCombo.DataBindings.Add("BackColor", DeviceVar.Instance.FlowRateUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.flowRateUnitCombo.DataBindings.Add("SelectedValue", DeviceVar.Instance.FlowRateUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.FlowRateUnitCode);
            // 
            // flowRateDampingEdit
            // 
            this.flowRateDampingEdit.DataBindings.Add("EditValue", DeviceVar.Instance.FlowRateDamping, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.flowRateDampingEdit.DataBindings.Add("BackColor", DeviceVar.Instance.FlowRateDamping, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.FlowRateDamping);
            // 
            // massFlowImg
            // 
            this.massFlowImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFlowRateIsMass);
            this.volumetricFlowImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdFlowRateIsVolumetric);
            // 
            // energyRateUnitCombo
            // 
            this.energyRateUnitCombo.DataSource = DeviceGuiHelpers.Instance.EnergyRateUnits;
            this.energyRateUnitCombo.DisplayMember = "First";
            this.energyRateUnitCombo.ValueMember = "Second";
            this.energyRateUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.EnergyRateUnits.ListChanged += delegate(Object a, ListChangedEventArgs e)
            {
                energyRateUnitCombo.DataBindings[0].ReadValue();
                energyRateUnitCombo.DataBindings[1].ReadValue();
            };
            this.energyRateUnitCombo.DataBindings.Add("BackColor", DeviceVar.Instance.EnergyRateUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.energyRateUnitCombo.DataBindings.Add("SelectedValue", DeviceVar.Instance.EnergyRateUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.EnergyRateUnitCode);
            // 
            // energyRateDampingEdit
            // 
            this.energyRateDampingEdit.DataBindings.Add("EditValue", DeviceVar.Instance.EnergyRateDamping, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.energyRateDampingEdit.DataBindings.Add("BackColor", DeviceVar.Instance.EnergyRateDamping, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.EnergyRateDamping);
            // 
            // diffPressUnitCombo
            // 
            this.diffPressUnitCombo.DataSource = DeviceGuiHelpers.Instance.DiffPressUnits;
            this.diffPressUnitCombo.DisplayMember = "First";
            this.diffPressUnitCombo.ValueMember = "Second";
            this.diffPressUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.DiffPressUnits.ListChanged += delegate(Object a, ListChangedEventArgs e)
            {
                diffPressUnitCombo.DataBindings[0].ReadValue();
                diffPressUnitCombo.DataBindings[1].ReadValue();
            };
            this.diffPressUnitCombo.DataBindings.Add("BackColor", DeviceVar.Instance.DiffPressUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.diffPressUnitCombo.DataBindings.Add("SelectedValue", DeviceVar.Instance.DiffPressUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.DiffPressUnitCode);
            // 
            // diffPressDampingEdit
            // 
            this.diffPressDampingEdit.DataBindings.Add("EditValue", DeviceVar.Instance.DiffPressDamping, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.diffPressDampingEdit.DataBindings.Add("BackColor", DeviceVar.Instance.DiffPressDamping, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.DiffPressDamping);
            // 
            // staticPressAbsoluteUnitCombo
            // 
            this.staticPressAbsoluteUnitCombo.DataSource = DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits;
            this.staticPressAbsoluteUnitCombo.DisplayMember = "First";
            this.staticPressAbsoluteUnitCombo.ValueMember = "Second";
            this.staticPressAbsoluteUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits.ListChanged += delegate(Object a, ListChangedEventArgs e)
            {
                staticPressAbsoluteUnitCombo.DataBindings[0].ReadValue();
                staticPressAbsoluteUnitCombo.DataBindings[1].ReadValue();
            };
            this.staticPressAbsoluteUnitCombo.DataBindings.Add("BackColor", DeviceVar.Instance.StaticPressAbsoluteUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.staticPressAbsoluteUnitCombo.DataBindings.Add("SelectedValue", DeviceVar.Instance.StaticPressAbsoluteUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.StaticPressAbsoluteUnitCode);
            // 
            // staticPressGageUnitCombo
            // 
            this.staticPressGageUnitCombo.DataSource = DeviceGuiHelpers.Instance.StaticPressGageUnits;
            this.staticPressGageUnitCombo.DisplayMember = "First";
            this.staticPressGageUnitCombo.ValueMember = "Second";
            this.staticPressGageUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.StaticPressGageUnits.ListChanged += delegate(Object a, ListChangedEventArgs e)
            {
                staticPressGageUnitCombo.DataBindings[0].ReadValue();
                staticPressGageUnitCombo.DataBindings[1].ReadValue();
            };
            this.staticPressGageUnitCombo.DataBindings.Add("BackColor", DeviceVar.Instance.StaticPressGageUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.staticPressGageUnitCombo.DataBindings.Add("SelectedValue", DeviceVar.Instance.StaticPressGageUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.StaticPressGageUnitCode);
            // 
            // staticPressDampingEdit
            // 
            this.staticPressDampingEdit.DataBindings.Add("EditValue", DeviceVar.Instance.StaticPressDamping, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.staticPressDampingEdit.DataBindings.Add("BackColor", DeviceVar.Instance.StaticPressDamping, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.StaticPressDamping);
            // 
            // procTempUnitCombo
            // 
            this.procTempUnitCombo.DataSource = DeviceGuiHelpers.Instance.ProcessTempUnits;
            this.procTempUnitCombo.DisplayMember = "First";
            this.procTempUnitCombo.ValueMember = "Second";
            this.procTempUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.ProcessTempUnits.ListChanged += delegate(Object a, ListChangedEventArgs e)
            {
                procTempUnitCombo.DataBindings[0].ReadValue();
                procTempUnitCombo.DataBindings[1].ReadValue();
            };
            this.procTempUnitCombo.DataBindings.Add("BackColor", DeviceVar.Instance.ProcessTempUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.procTempUnitCombo.DataBindings.Add("SelectedValue", DeviceVar.Instance.ProcessTempUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.ProcessTempUnitCode);
            // 
            // procTempDampingEdit
            // 
            this.procTempDampingEdit.DataBindings.Add("EditValue", DeviceVar.Instance.ProcessTempDamping, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.procTempDampingEdit.DataBindings.Add("BackColor", DeviceVar.Instance.ProcessTempDamping, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.ProcessTempDamping);
            // 
            // moduleTempUnitCombo
            // 
            this.moduleTempUnitCombo.DataSource = DeviceGuiHelpers.Instance.ModuleTempUnits;
            this.moduleTempUnitCombo.DisplayMember = "First";
            this.moduleTempUnitCombo.ValueMember = "Second";
            this.moduleTempUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.ModuleTempUnits.ListChanged += delegate(Object a, ListChangedEventArgs e)
            {
                moduleTempUnitCombo.DataBindings[0].ReadValue();
                moduleTempUnitCombo.DataBindings[1].ReadValue();
            };
            this.moduleTempUnitCombo.DataBindings.Add("BackColor", DeviceVar.Instance.ModuleTempUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.moduleTempUnitCombo.DataBindings.Add("SelectedValue", DeviceVar.Instance.ModuleTempUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.ModuleTempUnitCode);
            // 
            // analogOutputPrimaryVariableCombo
            // 
            this.analogOutputPrimaryVariableCombo.DataSource = DeviceGuiHelpers.Instance.VarMapPrimaryOptions;
            this.analogOutputPrimaryVariableCombo.DisplayMember = "First";
            this.analogOutputPrimaryVariableCombo.ValueMember = "Second";
            this.analogOutputPrimaryVariableCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.VarMapPrimaryOptions.ListChanged += delegate(Object a, ListChangedEventArgs e)
            {
                analogOutputPrimaryVariableCombo.DataBindings[0].ReadValue();
                analogOutputPrimaryVariableCombo.DataBindings[1].ReadValue();
            };
            this.analogOutputPrimaryVariableCombo.DataBindings.Add("BackColor", DeviceVar.Instance.VarMapPrimary, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.analogOutputPrimaryVariableCombo.DataBindings.Add("SelectedValue", DeviceVar.Instance.VarMapPrimary, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.VarMapPrimary);
            // 
            // analogOutputUpperULabel
            // 
            this.analogOutputUpperULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit);
            // 
            // analogOutputUpperEdit
            // 
            this.analogOutputUpperEdit.DataBindings.Add("EditValue", DeviceVar.Instance.AnalogOutputUpperRange, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.analogOutputUpperEdit.DataBindings.Add("BackColor", DeviceVar.Instance.AnalogOutputUpperRange, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.AnalogOutputUpperRange);
            // 
            // analogOutputLowerULabel
            // 
            this.analogOutputLowerULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdVarMapPrimaryUnit);
            // 
            // analogOutputLowerEdit
            // 
            this.analogOutputLowerEdit.DataBindings.Add("EditValue", DeviceVar.Instance.AnalogOutputLowerRange, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.analogOutputLowerEdit.DataBindings.Add("BackColor", DeviceVar.Instance.AnalogOutputLowerRange, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.AnalogOutputLowerRange);
            // 
            // totalizerUnitCombo
            // 
            this.totalizerUnitCombo.DataSource = DeviceGuiHelpers.Instance.TotalizerUnits;
            this.totalizerUnitCombo.DisplayMember = "First";
            this.totalizerUnitCombo.ValueMember = "Second";
            this.totalizerUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.TotalizerUnits.ListChanged += delegate(Object a, ListChangedEventArgs e)
            {
                totalizerUnitCombo.DataBindings[0].ReadValue();
                totalizerUnitCombo.DataBindings[1].ReadValue();
            };
            this.totalizerUnitCombo.DataBindings.Add("BackColor", DeviceVar.Instance.TotalizerUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.totalizerUnitCombo.DataBindings.Add("SelectedValue", DeviceVar.Instance.TotalizerUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(DeviceVar.Instance.TotalizerUnitCode);
        }
    }
}
