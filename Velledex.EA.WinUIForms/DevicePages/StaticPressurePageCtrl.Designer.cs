using System;
using System.Drawing;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.EA;
using Velledex.EA.Communication;

namespace Velledex.EA.WinUIForms.DevicePages
{
    partial class StaticPressurePageCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.deviceTagGroup = new System.Windows.Forms.GroupBox();
            this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceTagEdit = new EATextEdit();
            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagEdit = new EATextEdit();
            this.staticPressureSetupGroup = new System.Windows.Forms.GroupBox();
            this.absolutePressureLabel = new DevExpress.XtraEditors.LabelControl();
            this.absolutePressureULabel = new DevExpress.XtraEditors.LabelControl();
            this.absolutePressureEdit = new EATextEdit();
            this.absoluteUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteUnitCombo = new BackComboBox();
            this.gagePressureLabel = new DevExpress.XtraEditors.LabelControl();
            this.gagePressureULabel = new DevExpress.XtraEditors.LabelControl();
            this.gagePressureEdit = new EATextEdit();
            this.gageUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.gageUnitCombo = new BackComboBox();
            this.dampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingEdit = new EATextEdit();
            this.absolutePressureSensorLimitsGroup = new System.Windows.Forms.GroupBox();
            this.absoluteUpperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteUpperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteUpperSensorLimitEdit = new EATextEdit();
            this.absoluteLowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteLowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteLowerSensorLimitEdit = new EATextEdit();
            this.absoluteMinimumSpanLabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteMinimumSpanULabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteMinimumSpanEdit = new EATextEdit();
            this.sensorTypeGroup = new System.Windows.Forms.GroupBox();
            this.absolutePressureSensorImg = new DevExpress.XtraEditors.PictureEdit();
            this.absolutePressureSensorLabel = new DevExpress.XtraEditors.LabelControl();
            this.gagePressureSensorImg = new DevExpress.XtraEditors.PictureEdit();
            this.gagePressureSensorLabel = new DevExpress.XtraEditors.LabelControl();
            this.gagePressureSensorLimitsGroup = new System.Windows.Forms.GroupBox();
            this.gageUpperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.gageUpperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.gageUpperSensorLimitEdit = new EATextEdit();
            this.gageLowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.gageLowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.gageLowerSensorLimitEdit = new EATextEdit();
            this.gageMinimumSpanLabel = new DevExpress.XtraEditors.LabelControl();
            this.gageMinimumSpanULabel = new DevExpress.XtraEditors.LabelControl();
            this.gageMinimumSpanEdit = new EATextEdit();
            this.atmosphericPressureGroup = new System.Windows.Forms.GroupBox();
            this.atmosphericPressureLabel = new DevExpress.XtraEditors.LabelControl();
            this.atmosphericPressureULabel = new DevExpress.XtraEditors.LabelControl();
            this.atmosphericPressureEdit = new EATextEdit();
            this.statusGroup = new System.Windows.Forms.GroupBox();
            this.absolutePressureStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.absolutePressureStatusEdit = new EATextEdit();
            this.gagePressureStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.gagePressureStatusEdit = new EATextEdit();
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = StringTable.Configure;     // "Configure / Setup";
            this.HeaderTextRight = StringTable.StaticPressure; // "Static Pressure";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "StaticPressurePageCtrl";
            this.HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;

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
            layout.Location = new Point(10, 40);
            layout.Size = new Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            this.Controls.Add(layout);

            // Device Tag Group
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.deviceTagGroup.Text = StringTable.DeviceTag; //"Device Tag";
            this.deviceTagGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);
            // deviceTagLabel
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceTagLabel.Text = StringTable.Tag; // "Tag:";
            this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.deviceTagLabel.Location = new System.Drawing.Point(10, 32);
            this.deviceTagGroup.Controls.Add(this.deviceTagLabel);
            // deviceTagEdit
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
            this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            // deviceLongTagLabel
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceLongTagLabel.Text = StringTable.LongTag; // "Long Tag:";
            this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.deviceLongTagLabel.Location = new System.Drawing.Point(10, 62);
            this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);
            // deviceLongTagEdit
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
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            layout.Controls.Add(this.deviceTagGroup, 0, 0);

            // Static Pressure Setup Group
            this.staticPressureSetupGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.staticPressureSetupGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.staticPressureSetupGroup.Text = StringTable.StaticPressureSetup; // "Static Pressure Setup";
            this.staticPressureSetupGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.staticPressureSetupGroup.TabStop = false;
            this.staticPressureSetupGroup.Name = "staticPressureSetupGroup";
            this.staticPressureSetupGroup.Size = new System.Drawing.Size(256, 180);
            // absolutePressureLabel
            this.absolutePressureLabel.AccessibleName = "absolutePressureLabel";
            this.absolutePressureLabel.Name = "absolutePressureLabel";
            this.absolutePressureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.absolutePressureLabel.Size = new System.Drawing.Size(100, 20);
            this.absolutePressureLabel.Text = StringTable.AbsolutePressure + ":"; // "Absolute Pressure:";
            this.absolutePressureLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absolutePressureLabel.Location = new System.Drawing.Point(10, 32);
            this.staticPressureSetupGroup.Controls.Add(this.absolutePressureLabel);
            // absolutePressureULabel
            this.absolutePressureULabel.AccessibleName = "absolutePressureULabel";
            this.absolutePressureULabel.Name = "absolutePressureULabel";
            this.absolutePressureULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.absolutePressureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.absolutePressureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.absolutePressureULabel.Size = new System.Drawing.Size(42, 28);
            this.absolutePressureULabel.Text = StringTable.UOM; // "UOM";
            this.absolutePressureULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absolutePressureULabel.Location = new System.Drawing.Point(225, 26);
            this.staticPressureSetupGroup.Controls.Add(this.absolutePressureULabel);
            // absolutePressureEdit
            this.absolutePressureEdit.AccessibleName = "absolutePressureEdit";
            this.absolutePressureEdit.Name = "absolutePressureEdit";
            this.absolutePressureEdit.Size = new System.Drawing.Size(95, 20);
            this.absolutePressureEdit.Location = new System.Drawing.Point(120, 30);
            this.absolutePressureEdit.EnterMoveNextControl = true;
            this.absolutePressureEdit.Properties.NullText = "";
            this.absolutePressureEdit.ToolTipController = this.toolTipController;
            this.absolutePressureEdit.ToolTip = "tt";
            this.staticPressureSetupGroup.Controls.Add(this.absolutePressureEdit);
            this.absolutePressureEdit.Properties.ReadOnly = true;
            this.absolutePressureEdit.ForeColor = SystemColors.WindowText;
            this.absolutePressureEdit.Properties.DisplayFormat.FormatString = "F8";
            this.absolutePressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absolutePressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absolutePressureEdit.Properties.EditFormat.FormatString = "F8";
            // absoluteUnitLabel
            this.absoluteUnitLabel.AccessibleName = "absoluteUnitLabel";
            this.absoluteUnitLabel.Name = "absoluteUnitLabel";
            this.absoluteUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.absoluteUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.absoluteUnitLabel.Text = StringTable.AbsoluteUnit + ":"; // "Absolute Unit:";
            this.absoluteUnitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absoluteUnitLabel.Location = new System.Drawing.Point(10, 62);
            this.staticPressureSetupGroup.Controls.Add(this.absoluteUnitLabel);
            // absoluteUnitCombo
            this.absoluteUnitCombo.AccessibleName = "absoluteUnitCombo";
            this.absoluteUnitCombo.Name = "absoluteUnitCombo";
            this.absoluteUnitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.absoluteUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.absoluteUnitCombo.Location = new System.Drawing.Point(120, 60);
            this.toolTipController.SetToolTip(this.absoluteUnitCombo, "tt");
            this.staticPressureSetupGroup.Controls.Add(this.absoluteUnitCombo);
            // gagePressureLabel
            this.gagePressureLabel.AccessibleName = "gagePressureLabel";
            this.gagePressureLabel.Name = "gagePressureLabel";
            this.gagePressureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.gagePressureLabel.Size = new System.Drawing.Size(100, 20);
            this.gagePressureLabel.Text = StringTable.GagePressure + ":"; // "Gage Pressure:";
            this.gagePressureLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gagePressureLabel.Location = new System.Drawing.Point(10, 92);
            this.staticPressureSetupGroup.Controls.Add(this.gagePressureLabel);
            // gagePressureULabel
            this.gagePressureULabel.AccessibleName = "gagePressureULabel";
            this.gagePressureULabel.Name = "gagePressureULabel";
            this.gagePressureULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.gagePressureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gagePressureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gagePressureULabel.Size = new System.Drawing.Size(42, 28);
            this.gagePressureULabel.Text = StringTable.UOM; // "UOM";
            this.gagePressureULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gagePressureULabel.Location = new System.Drawing.Point(225, 86);
            this.staticPressureSetupGroup.Controls.Add(this.gagePressureULabel);
            // gagePressureEdit
            this.gagePressureEdit.AccessibleName = "gagePressureEdit";
            this.gagePressureEdit.Name = "gagePressureEdit";
            this.gagePressureEdit.Size = new System.Drawing.Size(95, 20);
            this.gagePressureEdit.Location = new System.Drawing.Point(120, 90);
            this.gagePressureEdit.EnterMoveNextControl = true;
            this.gagePressureEdit.Properties.NullText = "";
            this.gagePressureEdit.ToolTipController = this.toolTipController;
            this.gagePressureEdit.ToolTip = "tt";
            this.staticPressureSetupGroup.Controls.Add(this.gagePressureEdit);
            this.gagePressureEdit.Properties.ReadOnly = true;
            this.gagePressureEdit.ForeColor = SystemColors.WindowText;
            this.gagePressureEdit.Properties.DisplayFormat.FormatString = "F8";
            this.gagePressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gagePressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gagePressureEdit.Properties.EditFormat.FormatString = "F8";
            // gageUnitLabel
            this.gageUnitLabel.AccessibleName = "gageUnitLabel";
            this.gageUnitLabel.Name = "gageUnitLabel";
            this.gageUnitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.gageUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.gageUnitLabel.Text = StringTable.GageUnit + ":"; // "Gage Unit:";
            this.gageUnitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gageUnitLabel.Location = new System.Drawing.Point(10, 122);
            this.staticPressureSetupGroup.Controls.Add(this.gageUnitLabel);
            // gageUnitCombo
            this.gageUnitCombo.AccessibleName = "gageUnitCombo";
            this.gageUnitCombo.Name = "gageUnitCombo";
            this.gageUnitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.gageUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.gageUnitCombo.Location = new System.Drawing.Point(120, 120);
            this.toolTipController.SetToolTip(this.gageUnitCombo, "tt");
            this.staticPressureSetupGroup.Controls.Add(this.gageUnitCombo);
            // dampingLabel
            this.dampingLabel.AccessibleName = "dampingLabel";
            this.dampingLabel.Name = "dampingLabel";
            this.dampingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.dampingLabel.Size = new System.Drawing.Size(100, 20);
            this.dampingLabel.Text = StringTable.Damping + ":"; // "Damping:";
            this.dampingLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.dampingLabel.Location = new System.Drawing.Point(10, 152);
            this.staticPressureSetupGroup.Controls.Add(this.dampingLabel);
            // dampingULabel
            this.dampingULabel.AccessibleName = "dampingULabel";
            this.dampingULabel.Name = "dampingULabel";
            this.dampingULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.dampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dampingULabel.Size = new System.Drawing.Size(42, 28);
            this.dampingULabel.Text = StringTable.Secs; // "Sec.";
            this.dampingULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.dampingULabel.Location = new System.Drawing.Point(225, 146);
            this.staticPressureSetupGroup.Controls.Add(this.dampingULabel);
            // dampingEdit
            this.dampingEdit.AccessibleName = "dampingEdit";
            this.dampingEdit.Name = "dampingEdit";
            this.dampingEdit.Size = new System.Drawing.Size(95, 20);
            this.dampingEdit.Location = new System.Drawing.Point(120, 150);
            this.dampingEdit.EnterMoveNextControl = true;
            this.dampingEdit.Properties.NullText = "";
            this.dampingEdit.ToolTipController = this.toolTipController;
            this.dampingEdit.ToolTip = "tt";
            this.staticPressureSetupGroup.Controls.Add(this.dampingEdit);
            this.dampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.dampingEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.dampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.dampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatString = "G8";

            layout.SetRowSpan(this.staticPressureSetupGroup, 2);
            layout.Controls.Add(this.staticPressureSetupGroup, 0, 1);

            // Absolute Pressure Sensor Limits Group
            this.absolutePressureSensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.absolutePressureSensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.absolutePressureSensorLimitsGroup.Text = StringTable.AbsolutePressureSensorLimits; // "Absolute Pressure Sensor Limits";
            this.absolutePressureSensorLimitsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.absolutePressureSensorLimitsGroup.TabStop = false;
            this.absolutePressureSensorLimitsGroup.Name = "absolutePressureSensorLimitsGroup";
            this.absolutePressureSensorLimitsGroup.Size = new System.Drawing.Size(256, 120);
            // absoluteUpperSensorLimitLabel
            this.absoluteUpperSensorLimitLabel.AccessibleName = "absoluteUpperSensorLimitLabel";
            this.absoluteUpperSensorLimitLabel.Name = "absoluteUpperSensorLimitLabel";
            this.absoluteUpperSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.absoluteUpperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.absoluteUpperSensorLimitLabel.Text = StringTable.UpperSensorLimit + ":"; // "Upper Sensor Limit:";
            this.absoluteUpperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absoluteUpperSensorLimitLabel.Location = new System.Drawing.Point(10, 32);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteUpperSensorLimitLabel);
            // absoluteUpperSensorLimitULabel
            this.absoluteUpperSensorLimitULabel.AccessibleName = "absoluteUpperSensorLimitULabel";
            this.absoluteUpperSensorLimitULabel.Name = "absoluteUpperSensorLimitULabel";
            this.absoluteUpperSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.absoluteUpperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.absoluteUpperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.absoluteUpperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.absoluteUpperSensorLimitULabel.Text = StringTable.UOM; // "UOM";
            this.absoluteUpperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absoluteUpperSensorLimitULabel.Location = new System.Drawing.Point(225, 26);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteUpperSensorLimitULabel);
            // absoluteUpperSensorLimitEdit
            this.absoluteUpperSensorLimitEdit.AccessibleName = "absoluteUpperSensorLimitEdit";
            this.absoluteUpperSensorLimitEdit.Name = "absoluteUpperSensorLimitEdit";
            this.absoluteUpperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.absoluteUpperSensorLimitEdit.Location = new System.Drawing.Point(120, 30);
            this.absoluteUpperSensorLimitEdit.EnterMoveNextControl = true;
            this.absoluteUpperSensorLimitEdit.Properties.NullText = "";
            this.absoluteUpperSensorLimitEdit.ToolTipController = this.toolTipController;
            this.absoluteUpperSensorLimitEdit.ToolTip = "tt";
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteUpperSensorLimitEdit);
            this.absoluteUpperSensorLimitEdit.Properties.ReadOnly = true;
            this.absoluteUpperSensorLimitEdit.ForeColor = SystemColors.WindowText;
            this.absoluteUpperSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.absoluteUpperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absoluteUpperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absoluteUpperSensorLimitEdit.Properties.EditFormat.FormatString = "G6";
            // absoluteLowerSensorLimitLabel
            this.absoluteLowerSensorLimitLabel.AccessibleName = "absoluteLowerSensorLimitLabel";
            this.absoluteLowerSensorLimitLabel.Name = "absoluteLowerSensorLimitLabel";
            this.absoluteLowerSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.absoluteLowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.absoluteLowerSensorLimitLabel.Text = StringTable.LowerSensorLimit + ":"; // "Lower Sensor Limit:";
            this.absoluteLowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absoluteLowerSensorLimitLabel.Location = new System.Drawing.Point(10, 62);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteLowerSensorLimitLabel);
            // absoluteLowerSensorLimitULabel
            this.absoluteLowerSensorLimitULabel.AccessibleName = "absoluteLowerSensorLimitULabel";
            this.absoluteLowerSensorLimitULabel.Name = "absoluteLowerSensorLimitULabel";
            this.absoluteLowerSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.absoluteLowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.absoluteLowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.absoluteLowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.absoluteLowerSensorLimitULabel.Text = StringTable.UOM; // "UOM";
            this.absoluteLowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absoluteLowerSensorLimitULabel.Location = new System.Drawing.Point(225, 56);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteLowerSensorLimitULabel);
            // absoluteLowerSensorLimitEdit
            this.absoluteLowerSensorLimitEdit.AccessibleName = "absoluteLowerSensorLimitEdit";
            this.absoluteLowerSensorLimitEdit.Name = "absoluteLowerSensorLimitEdit";
            this.absoluteLowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.absoluteLowerSensorLimitEdit.Location = new System.Drawing.Point(120, 60);
            this.absoluteLowerSensorLimitEdit.EnterMoveNextControl = true;
            this.absoluteLowerSensorLimitEdit.Properties.NullText = "";
            this.absoluteLowerSensorLimitEdit.ToolTipController = this.toolTipController;
            this.absoluteLowerSensorLimitEdit.ToolTip = "tt";
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteLowerSensorLimitEdit);
            this.absoluteLowerSensorLimitEdit.Properties.ReadOnly = true;
            this.absoluteLowerSensorLimitEdit.ForeColor = SystemColors.WindowText;
            this.absoluteLowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.absoluteLowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absoluteLowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absoluteLowerSensorLimitEdit.Properties.EditFormat.FormatString = "G6";
            // absoluteMinimumSpanLabel
            this.absoluteMinimumSpanLabel.AccessibleName = "absoluteMinimumSpanLabel";
            this.absoluteMinimumSpanLabel.Name = "absoluteMinimumSpanLabel";
            this.absoluteMinimumSpanLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.absoluteMinimumSpanLabel.Size = new System.Drawing.Size(100, 20);
            this.absoluteMinimumSpanLabel.Text = StringTable.MinimumSpan + ":"; // "Minimum Span:";
            this.absoluteMinimumSpanLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absoluteMinimumSpanLabel.Location = new System.Drawing.Point(10, 92);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteMinimumSpanLabel);
            // absoluteMinimumSpanULabel
            this.absoluteMinimumSpanULabel.AccessibleName = "absoluteMinimumSpanULabel";
            this.absoluteMinimumSpanULabel.Name = "absoluteMinimumSpanULabel";
            this.absoluteMinimumSpanULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.absoluteMinimumSpanULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.absoluteMinimumSpanULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.absoluteMinimumSpanULabel.Size = new System.Drawing.Size(42, 28);
            this.absoluteMinimumSpanULabel.Text = StringTable.UOM; // "UOM";
            this.absoluteMinimumSpanULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absoluteMinimumSpanULabel.Location = new System.Drawing.Point(225, 86);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteMinimumSpanULabel);
            // absoluteMinimumSpanEdit
            this.absoluteMinimumSpanEdit.AccessibleName = "absoluteMinimumSpanEdit";
            this.absoluteMinimumSpanEdit.Name = "absoluteMinimumSpanEdit";
            this.absoluteMinimumSpanEdit.Size = new System.Drawing.Size(95, 20);
            this.absoluteMinimumSpanEdit.Location = new System.Drawing.Point(120, 90);
            this.absoluteMinimumSpanEdit.EnterMoveNextControl = true;
            this.absoluteMinimumSpanEdit.Properties.NullText = "";
            this.absoluteMinimumSpanEdit.ToolTipController = this.toolTipController;
            this.absoluteMinimumSpanEdit.ToolTip = "tt";
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteMinimumSpanEdit);
            this.absoluteMinimumSpanEdit.Properties.ReadOnly = true;
            this.absoluteMinimumSpanEdit.ForeColor = SystemColors.WindowText;
            this.absoluteMinimumSpanEdit.Properties.DisplayFormat.FormatString = "G6";
            this.absoluteMinimumSpanEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absoluteMinimumSpanEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absoluteMinimumSpanEdit.Properties.EditFormat.FormatString = "G6";

            layout.Controls.Add(this.absolutePressureSensorLimitsGroup, 1, 1);

            // Sensor Type Group
            this.sensorTypeGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.sensorTypeGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sensorTypeGroup.Text = StringTable.StaticPressureSensorType; // "Static Pressure Sensor Type";
            this.sensorTypeGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.sensorTypeGroup.TabStop = false;
            this.sensorTypeGroup.Name = "sensorTypeGroup";
            this.sensorTypeGroup.Size = new System.Drawing.Size(256, 90);
            // absolutePressureSensorImg
            this.absolutePressureSensorImg.AccessibleName = "absolutePressureSensorImg";
            this.absolutePressureSensorImg.Name = "absolutePressureSensorImg";
            this.absolutePressureSensorImg.BackColor = System.Drawing.Color.Transparent;
            this.absolutePressureSensorImg.Size = new System.Drawing.Size(15, 15);
            this.absolutePressureSensorImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.absolutePressureSensorImg.Properties.AllowFocused = false;
            this.absolutePressureSensorImg.Properties.ShowMenu = false;
            this.absolutePressureSensorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.absolutePressureSensorImg.Location = new System.Drawing.Point(10, 30);
            this.sensorTypeGroup.Controls.Add(this.absolutePressureSensorImg);
            // absolutePressureSensorLabel
            this.absolutePressureSensorLabel.AccessibleName = "absolutePressureSensorLabel";
            this.absolutePressureSensorLabel.Name = "absolutePressureSensorLabel";
            this.absolutePressureSensorLabel.Size = new System.Drawing.Size(205, 20);
            this.absolutePressureSensorLabel.Text = StringTable.AbsolutePressureSensor; // "Absolute Pressure Sensor";
            this.absolutePressureSensorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absolutePressureSensorLabel.Location = new System.Drawing.Point(35, 30);
            this.absolutePressureSensorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.sensorTypeGroup.Controls.Add(this.absolutePressureSensorLabel);
            // gagePressureSensorImg
            this.gagePressureSensorImg.AccessibleName = "gagePressureSensorImg";
            this.gagePressureSensorImg.Name = "gagePressureSensorImg";
            this.gagePressureSensorImg.BackColor = System.Drawing.Color.Transparent;
            this.gagePressureSensorImg.Size = new System.Drawing.Size(15, 15);
            this.gagePressureSensorImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.gagePressureSensorImg.Properties.AllowFocused = false;
            this.gagePressureSensorImg.Properties.ShowMenu = false;
            this.gagePressureSensorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gagePressureSensorImg.Location = new System.Drawing.Point(10, 60);
            this.sensorTypeGroup.Controls.Add(this.gagePressureSensorImg);
            // gagePressureSensorLabel
            this.gagePressureSensorLabel.AccessibleName = "gagePressureSensorLabel";
            this.gagePressureSensorLabel.Name = "gagePressureSensorLabel";
            this.gagePressureSensorLabel.Size = new System.Drawing.Size(205, 20);
            this.gagePressureSensorLabel.Text = StringTable.GagePressureSensor; // "Gage Pressure Sensor";
            this.gagePressureSensorLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gagePressureSensorLabel.Location = new System.Drawing.Point(35, 60);
            this.gagePressureSensorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.sensorTypeGroup.Controls.Add(this.gagePressureSensorLabel);

            layout.Controls.Add(this.sensorTypeGroup, 2, 1);

            // Gage Pressure Sensor Limits Group
            this.gagePressureSensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.gagePressureSensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gagePressureSensorLimitsGroup.Text = StringTable.GagePressureSensorLimits; // "Gage Pressure Sensor Limits";
            this.gagePressureSensorLimitsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.gagePressureSensorLimitsGroup.TabStop = false;
            this.gagePressureSensorLimitsGroup.Name = "gagePressureSensorLimitsGroup";
            this.gagePressureSensorLimitsGroup.Size = new System.Drawing.Size(256, 120);
            // gageUpperSensorLimitLabel
            this.gageUpperSensorLimitLabel.AccessibleName = "gageUpperSensorLimitLabel";
            this.gageUpperSensorLimitLabel.Name = "gageUpperSensorLimitLabel";
            this.gageUpperSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.gageUpperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.gageUpperSensorLimitLabel.Text = StringTable.UpperSensorLimit + ":"; // "Upper Sensor Limit:";
            this.gageUpperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gageUpperSensorLimitLabel.Location = new System.Drawing.Point(10, 32);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageUpperSensorLimitLabel);
            // gageUpperSensorLimitULabel
            this.gageUpperSensorLimitULabel.AccessibleName = "gageUpperSensorLimitULabel";
            this.gageUpperSensorLimitULabel.Name = "gageUpperSensorLimitULabel";
            this.gageUpperSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.gageUpperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gageUpperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gageUpperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.gageUpperSensorLimitULabel.Text = StringTable.UOM; // "UOM";
            this.gageUpperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gageUpperSensorLimitULabel.Location = new System.Drawing.Point(225, 26);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageUpperSensorLimitULabel);
            // gageUpperSensorLimitEdit
            this.gageUpperSensorLimitEdit.AccessibleName = "gageUpperSensorLimitEdit";
            this.gageUpperSensorLimitEdit.Name = "gageUpperSensorLimitEdit";
            this.gageUpperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.gageUpperSensorLimitEdit.Location = new System.Drawing.Point(120, 30);
            this.gageUpperSensorLimitEdit.EnterMoveNextControl = true;
            this.gageUpperSensorLimitEdit.Properties.NullText = "";
            this.gageUpperSensorLimitEdit.ToolTipController = this.toolTipController;
            this.gageUpperSensorLimitEdit.ToolTip = "tt";
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageUpperSensorLimitEdit);
            this.gageUpperSensorLimitEdit.Properties.ReadOnly = true;
            this.gageUpperSensorLimitEdit.ForeColor = SystemColors.WindowText;
            this.gageUpperSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.gageUpperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gageUpperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gageUpperSensorLimitEdit.Properties.EditFormat.FormatString = "G6";
            // gageLowerSensorLimitLabel
            this.gageLowerSensorLimitLabel.AccessibleName = "gageLowerSensorLimitLabel";
            this.gageLowerSensorLimitLabel.Name = "gageLowerSensorLimitLabel";
            this.gageLowerSensorLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.gageLowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.gageLowerSensorLimitLabel.Text = StringTable.LowerSensorLimit + ":"; // "Lower Sensor Limit:";
            this.gageLowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gageLowerSensorLimitLabel.Location = new System.Drawing.Point(10, 62);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageLowerSensorLimitLabel);
            // gageLowerSensorLimitULabel
            this.gageLowerSensorLimitULabel.AccessibleName = "gageLowerSensorLimitULabel";
            this.gageLowerSensorLimitULabel.Name = "gageLowerSensorLimitULabel";
            this.gageLowerSensorLimitULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.gageLowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gageLowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gageLowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.gageLowerSensorLimitULabel.Text = StringTable.UOM; // "UOM";
            this.gageLowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gageLowerSensorLimitULabel.Location = new System.Drawing.Point(225, 56);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageLowerSensorLimitULabel);
            // gageLowerSensorLimitEdit
            this.gageLowerSensorLimitEdit.AccessibleName = "gageLowerSensorLimitEdit";
            this.gageLowerSensorLimitEdit.Name = "gageLowerSensorLimitEdit";
            this.gageLowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.gageLowerSensorLimitEdit.Location = new System.Drawing.Point(120, 60);
            this.gageLowerSensorLimitEdit.EnterMoveNextControl = true;
            this.gageLowerSensorLimitEdit.Properties.NullText = "";
            this.gageLowerSensorLimitEdit.ToolTipController = this.toolTipController;
            this.gageLowerSensorLimitEdit.ToolTip = "tt";
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageLowerSensorLimitEdit);
            this.gageLowerSensorLimitEdit.Properties.ReadOnly = true;
            this.gageLowerSensorLimitEdit.ForeColor = SystemColors.WindowText;
            this.gageLowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "G6";
            this.gageLowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gageLowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gageLowerSensorLimitEdit.Properties.EditFormat.FormatString = "G6";
            // gageMinimumSpanLabel
            this.gageMinimumSpanLabel.AccessibleName = "gageMinimumSpanLabel";
            this.gageMinimumSpanLabel.Name = "gageMinimumSpanLabel";
            this.gageMinimumSpanLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.gageMinimumSpanLabel.Size = new System.Drawing.Size(100, 20);
            this.gageMinimumSpanLabel.Text = StringTable.MinimumSpan + ":"; // "Minimum Span:";
            this.gageMinimumSpanLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gageMinimumSpanLabel.Location = new System.Drawing.Point(10, 92);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageMinimumSpanLabel);
            // gageMinimumSpanULabel
            this.gageMinimumSpanULabel.AccessibleName = "gageMinimumSpanULabel";
            this.gageMinimumSpanULabel.Name = "gageMinimumSpanULabel";
            this.gageMinimumSpanULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.gageMinimumSpanULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gageMinimumSpanULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gageMinimumSpanULabel.Size = new System.Drawing.Size(42, 28);
            this.gageMinimumSpanULabel.Text = StringTable.UOM; // "UOM";
            this.gageMinimumSpanULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gageMinimumSpanULabel.Location = new System.Drawing.Point(225, 86);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageMinimumSpanULabel);
            // gageMinimumSpanEdit
            this.gageMinimumSpanEdit.AccessibleName = "gageMinimumSpanEdit";
            this.gageMinimumSpanEdit.Name = "gageMinimumSpanEdit";
            this.gageMinimumSpanEdit.Size = new System.Drawing.Size(95, 20);
            this.gageMinimumSpanEdit.Location = new System.Drawing.Point(120, 90);
            this.gageMinimumSpanEdit.EnterMoveNextControl = true;
            this.gageMinimumSpanEdit.Properties.NullText = "";
            this.gageMinimumSpanEdit.ToolTipController = this.toolTipController;
            this.gageMinimumSpanEdit.ToolTip = "tt";
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageMinimumSpanEdit);
            this.gageMinimumSpanEdit.Properties.ReadOnly = true;
            this.gageMinimumSpanEdit.ForeColor = SystemColors.WindowText;
            this.gageMinimumSpanEdit.Properties.DisplayFormat.FormatString = "G6";
            this.gageMinimumSpanEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gageMinimumSpanEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gageMinimumSpanEdit.Properties.EditFormat.FormatString = "G6";

            layout.Controls.Add(this.gagePressureSensorLimitsGroup, 1, 2);

            // Atmospheric Pressure Group
            this.atmosphericPressureGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.atmosphericPressureGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.atmosphericPressureGroup.Text = StringTable.UserDefinedAtmosphericPressure; // "User-Defined Atmospheric Pressure";
            this.atmosphericPressureGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.atmosphericPressureGroup.TabStop = false;
            this.atmosphericPressureGroup.Name = "atmosphericPressureGroup";
            this.atmosphericPressureGroup.Size = new System.Drawing.Size(256, 60);
            // atmosphericPressureLabel
            this.atmosphericPressureLabel.AccessibleName = "atmosphericPressureLabel";
            this.atmosphericPressureLabel.Name = "atmosphericPressureLabel";
            this.atmosphericPressureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.atmosphericPressureLabel.Size = new System.Drawing.Size(100, 20);
            this.atmosphericPressureLabel.Text = StringTable.AtmosphericPressure + ":"; // "Atmospheric Pressure:";
            this.atmosphericPressureLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.atmosphericPressureLabel.Location = new System.Drawing.Point(10, 32);
            this.atmosphericPressureGroup.Controls.Add(this.atmosphericPressureLabel);
            // atmosphericPressureULabel
            this.atmosphericPressureULabel.AccessibleName = "atmosphericPressureULabel";
            this.atmosphericPressureULabel.Name = "atmosphericPressureULabel";
            this.atmosphericPressureULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.atmosphericPressureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.atmosphericPressureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.atmosphericPressureULabel.Size = new System.Drawing.Size(42, 28);
            this.atmosphericPressureULabel.Text = StringTable.UOM; // "UOM";
            this.atmosphericPressureULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.atmosphericPressureULabel.Location = new System.Drawing.Point(225, 26);
            this.atmosphericPressureGroup.Controls.Add(this.atmosphericPressureULabel);
            // atmosphericPressureEdit
            this.atmosphericPressureEdit.AccessibleName = "atmosphericPressureEdit";
            this.atmosphericPressureEdit.Name = "atmosphericPressureEdit";
            this.atmosphericPressureEdit.Size = new System.Drawing.Size(95, 20);
            this.atmosphericPressureEdit.Location = new System.Drawing.Point(120, 30);
            this.atmosphericPressureEdit.EnterMoveNextControl = true;
            this.atmosphericPressureEdit.Properties.NullText = "";
            this.atmosphericPressureEdit.ToolTipController = this.toolTipController;
            this.atmosphericPressureEdit.ToolTip = "tt";
            this.atmosphericPressureGroup.Controls.Add(this.atmosphericPressureEdit);
            this.atmosphericPressureEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.atmosphericPressureEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.atmosphericPressureEdit.Properties.DisplayFormat.FormatString = "G6";
            this.atmosphericPressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.atmosphericPressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.atmosphericPressureEdit.Properties.EditFormat.FormatString = "G8";

            layout.Controls.Add(this.atmosphericPressureGroup, 2, 2);

            // Status Group
            this.statusGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.statusGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.statusGroup.Text = StringTable.Status;
            this.statusGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.statusGroup.TabStop = false;
            this.statusGroup.Name = "statusGroup";
            this.statusGroup.Size = new System.Drawing.Size(256, 90);
            // absolutePressureStatusLabel
            this.absolutePressureStatusLabel.AccessibleName = "absolutePressureStatusLabel";
            this.absolutePressureStatusLabel.Name = "absolutePressureStatusLabel";
            this.absolutePressureStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.absolutePressureStatusLabel.Size = new System.Drawing.Size(100, 20);
            this.absolutePressureStatusLabel.Text = StringTable.AbsolutePressureStatus + ":"; // "Absolute Pressure Status:";
            this.absolutePressureStatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.absolutePressureStatusLabel.Location = new System.Drawing.Point(10, 32);
            this.statusGroup.Controls.Add(this.absolutePressureStatusLabel);
            // absolutePressureStatusEdit
            this.absolutePressureStatusEdit.AccessibleName = "absolutePressureStatusEdit";
            this.absolutePressureStatusEdit.Name = "absolutePressureStatusEdit";
            this.absolutePressureStatusEdit.Size = new System.Drawing.Size(95, 20);
            this.absolutePressureStatusEdit.Location = new System.Drawing.Point(120, 30);
            this.absolutePressureStatusEdit.EnterMoveNextControl = true;
            this.absolutePressureStatusEdit.Properties.NullText = "";
            this.absolutePressureStatusEdit.ToolTipController = this.toolTipController;
            this.absolutePressureStatusEdit.ToolTip = "tt";
            this.statusGroup.Controls.Add(this.absolutePressureStatusEdit);
            this.absolutePressureStatusEdit.Properties.ReadOnly = true;
            this.absolutePressureStatusEdit.ForeColor = SystemColors.WindowText;
            // gagePressureStatusLabel
            this.gagePressureStatusLabel.AccessibleName = "gagePressureStatusLabel";
            this.gagePressureStatusLabel.Name = "gagePressureStatusLabel";
            this.gagePressureStatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.gagePressureStatusLabel.Size = new System.Drawing.Size(100, 20);
            this.gagePressureStatusLabel.Text = StringTable.GagePressureStatus + ":"; // "Gage Pressure Status:";
            this.gagePressureStatusLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.gagePressureStatusLabel.Location = new System.Drawing.Point(10, 62);
            this.statusGroup.Controls.Add(this.gagePressureStatusLabel);
            // gagePressureStatusEdit
            this.gagePressureStatusEdit.AccessibleName = "gagePressureStatusEdit";
            this.gagePressureStatusEdit.Name = "gagePressureStatusEdit";
            this.gagePressureStatusEdit.Size = new System.Drawing.Size(95, 20);
            this.gagePressureStatusEdit.Location = new System.Drawing.Point(120, 60);
            this.gagePressureStatusEdit.EnterMoveNextControl = true;
            this.gagePressureStatusEdit.Properties.NullText = "";
            this.gagePressureStatusEdit.ToolTipController = this.toolTipController;
            this.gagePressureStatusEdit.ToolTip = "tt";
            this.statusGroup.Controls.Add(this.gagePressureStatusEdit);
            this.gagePressureStatusEdit.Properties.ReadOnly = true;
            this.gagePressureStatusEdit.ForeColor = SystemColors.WindowText;

            layout.Controls.Add(this.statusGroup, 0, 3);
        }

        private void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("Static Pressure");
        }

        private void InitializeBinding()
        {
            this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.Tag);

            this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.LongTag);

            this.absolutePressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteUnit);
            this.absolutePressureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteValue, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absolutePressureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteValue, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.absoluteUnitCombo.DataSource = DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits;
            this.absoluteUnitCombo.DisplayMember = "First";
            this.absoluteUnitCombo.ValueMember = "Second";
            this.absoluteUnitCombo.Font = new Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits.ListChanged += (a, e) =>
            {
                this.absoluteUnitCombo.DataBindings[0].ReadValue();
                this.absoluteUnitCombo.DataBindings[1].ReadValue();
            };
            this.absoluteUnitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absoluteUnitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.StaticPressAbsoluteUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.StaticPressAbsoluteUnitCode);

            this.gagePressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressGageUnit);
            this.gagePressureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressGageValue, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gagePressureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageValue, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.gageUnitCombo.DataSource = DeviceGuiHelpers.Instance.StaticPressGageUnits;
            this.gageUnitCombo.DisplayMember = "First";
            this.gageUnitCombo.ValueMember = "Second";
            this.gageUnitCombo.Font = new Font("Tahoma", 8.25f);
            DeviceGuiHelpers.Instance.StaticPressGageUnits.ListChanged += (a, e) =>
            {
                this.gageUnitCombo.DataBindings[0].ReadValue();
                this.gageUnitCombo.DataBindings[1].ReadValue();
            };
            this.gageUnitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageUnitCode, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gageUnitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.StaticPressGageUnitCode, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.StaticPressGageUnitCode);

            this.dampingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressDamping, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.dampingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressDamping, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.StaticPressDamping);

            this.absoluteUpperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteUnit);
            this.absoluteUpperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteUSL, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absoluteUpperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteUSL, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.absoluteLowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteUnit);
            this.absoluteLowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteLSL, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absoluteLowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteLSL, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.absoluteMinimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteUnit);
            this.absoluteMinimumSpanEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteMinimumSpan, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absoluteMinimumSpanEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteMinimumSpan, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.absolutePressureSensorImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdMatlSensorAP);

            this.gagePressureSensorImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdMatlSensorGP);

            this.gageUpperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressGageUnit);
            this.gageUpperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressGageUSL, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gageUpperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageUSL, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.gageLowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressGageUnit);
            this.gageLowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressGageLSL, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gageLowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageLSL, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.gageMinimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressGageUnit);
            this.gageMinimumSpanEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressGageMinimumSpan, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gageMinimumSpanEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageMinimumSpan, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            this.atmosphericPressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAtmosphericUnit);
            this.atmosphericPressureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAtmosphericValue, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.atmosphericPressureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAtmosphericValue, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.StaticPressAtmosphericValue);

            this.absolutePressureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteStatus);

            this.gagePressureStatusEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressGageStatus);
        }

        #endregion

        private System.Windows.Forms.GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private EATextEdit deviceLongTagEdit;
        private System.Windows.Forms.GroupBox staticPressureSetupGroup;
        private DevExpress.XtraEditors.LabelControl absolutePressureLabel;
        private DevExpress.XtraEditors.LabelControl absolutePressureULabel;
        private EATextEdit absolutePressureEdit;
        private DevExpress.XtraEditors.LabelControl absoluteUnitLabel;
        private BackComboBox absoluteUnitCombo;
        private DevExpress.XtraEditors.LabelControl gagePressureLabel;
        private DevExpress.XtraEditors.LabelControl gagePressureULabel;
        private EATextEdit gagePressureEdit;
        private DevExpress.XtraEditors.LabelControl gageUnitLabel;
        private BackComboBox gageUnitCombo;
        private DevExpress.XtraEditors.LabelControl dampingLabel;
        private DevExpress.XtraEditors.LabelControl dampingULabel;
        private EATextEdit dampingEdit;
        private System.Windows.Forms.GroupBox absolutePressureSensorLimitsGroup;
        private DevExpress.XtraEditors.LabelControl absoluteUpperSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl absoluteUpperSensorLimitULabel;
        private EATextEdit absoluteUpperSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl absoluteLowerSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl absoluteLowerSensorLimitULabel;
        private EATextEdit absoluteLowerSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl absoluteMinimumSpanLabel;
        private DevExpress.XtraEditors.LabelControl absoluteMinimumSpanULabel;
        private EATextEdit absoluteMinimumSpanEdit;
        private System.Windows.Forms.GroupBox sensorTypeGroup;
        private DevExpress.XtraEditors.PictureEdit absolutePressureSensorImg;
        private DevExpress.XtraEditors.LabelControl absolutePressureSensorLabel;
        private DevExpress.XtraEditors.PictureEdit gagePressureSensorImg;
        private DevExpress.XtraEditors.LabelControl gagePressureSensorLabel;
        private System.Windows.Forms.GroupBox gagePressureSensorLimitsGroup;
        private DevExpress.XtraEditors.LabelControl gageUpperSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl gageUpperSensorLimitULabel;
        private EATextEdit gageUpperSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl gageLowerSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl gageLowerSensorLimitULabel;
        private EATextEdit gageLowerSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl gageMinimumSpanLabel;
        private DevExpress.XtraEditors.LabelControl gageMinimumSpanULabel;
        private EATextEdit gageMinimumSpanEdit;
        private System.Windows.Forms.GroupBox atmosphericPressureGroup;
        private DevExpress.XtraEditors.LabelControl atmosphericPressureLabel;
        private DevExpress.XtraEditors.LabelControl atmosphericPressureULabel;
        private EATextEdit atmosphericPressureEdit;
        private System.Windows.Forms.GroupBox statusGroup;
        private DevExpress.XtraEditors.LabelControl absolutePressureStatusLabel;
        private EATextEdit absolutePressureStatusEdit;
        private DevExpress.XtraEditors.LabelControl gagePressureStatusLabel;
        private EATextEdit gagePressureStatusEdit;
    }
}
