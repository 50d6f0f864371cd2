using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using Velledex.EA.WinUIControls;
using Velledex.EA.Entities;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIForms.DevicePages.Wizards;

namespace Velledex.EA.WinUIForms.DevicePages
{
    partial class StaticPressureCalibrationPageCtrl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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
            this.components = new System.ComponentModel.Container();
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            //
            // StaticPressureCalibrationPage
            //
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Static Pressure Calibration";

            this.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "StaticPressureCalibrationPageCtrl";

            this.HeaderIcon = Properties.Resources.lcd48;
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
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";

            this.Controls.Add(layout);

            //
            // tag
            //
            this.deviceTagGroup = new GroupBox();
            this.deviceTagGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);

            this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.deviceTagLabel.Location = new Point(10, 32);
            this.deviceTagGroup.Controls.Add(this.deviceTagLabel);

            this.deviceTagEdit = new WinUIControls.EATextEdit();
            this.deviceTagEdit.AccessibleName = "deviceTagEdit";
            this.deviceTagEdit.Name = "deviceTagEdit";
            this.deviceTagEdit.Size = new System.Drawing.Size(95, 20);
            this.deviceTagEdit.Location = new Point(120, 30);
            this.deviceTagEdit.EnterMoveNextControl = true;
            this.deviceTagEdit.Properties.NullText = "";
            this.deviceTagEdit.ToolTipController = this.toolTipController;
            this.deviceTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceTagEdit);

            this.deviceTagEdit.Properties.MaxLength = 8;
            this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.deviceLongTagLabel.Location = new Point(10, 62);
            this.deviceTagGroup.Controls.Add(this.deviceLongTagLabel);

            this.deviceLongTagEdit = new WinUIControls.EATextEdit();
            this.deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            this.deviceLongTagEdit.Name = "deviceLongTagEdit";
            this.deviceLongTagEdit.Size = new System.Drawing.Size(95, 20);
            this.deviceLongTagEdit.Location = new Point(120, 60);
            this.deviceLongTagEdit.EnterMoveNextControl = true;
            this.deviceLongTagEdit.Properties.NullText = "";
            this.deviceLongTagEdit.ToolTipController = this.toolTipController;
            this.deviceLongTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add(this.deviceLongTagEdit);

            this.deviceLongTagEdit.Properties.MaxLength = 32;
            this.deviceLongTagEdit.Validating += new System.ComponentModel.CancelEventHandler(IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            
            layout.Controls.Add(deviceTagGroup, 0, 0);

            //
            // staticPressureSensorTypeGroup
            //
            this.staticPressureSensorTypeGroup = new GroupBox();
            this.staticPressureSensorTypeGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.staticPressureSensorTypeGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.staticPressureSensorTypeGroup.Text = "Static Pressure Sensor Type";
            this.staticPressureSensorTypeGroup.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.staticPressureSensorTypeGroup.TabStop = false;
            this.staticPressureSensorTypeGroup.Name = "staticPressureSensorTypeGroup";
            this.staticPressureSensorTypeGroup.Size = new System.Drawing.Size(256, 90);

            this.absolutePressureSensorImg = new DevExpress.XtraEditors.PictureEdit();
            this.absolutePressureSensorImg.AccessibleName = "absolutePressureSensorImg";
            this.absolutePressureSensorImg.Name = "absolutePressureSensorImg";
            this.absolutePressureSensorImg.BackColor = Color.Transparent;
            this.absolutePressureSensorImg.Size = new System.Drawing.Size(15, 15);
            this.absolutePressureSensorImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.absolutePressureSensorImg.Properties.AllowFocused = false;
            this.absolutePressureSensorImg.Properties.ShowMenu = false;
            this.absolutePressureSensorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.absolutePressureSensorImg.Location = new Point(10, 30);
            this.staticPressureSensorTypeGroup.Controls.Add(this.absolutePressureSensorImg);

            this.absolutePressureSensorLabel = new DevExpress.XtraEditors.LabelControl();
            this.absolutePressureSensorLabel.AccessibleName = "absolutePressureSensorLabel";
            this.absolutePressureSensorLabel.Name = "absolutePressureSensorLabel";
            this.absolutePressureSensorLabel.Size = new System.Drawing.Size(205, 20);
            this.absolutePressureSensorLabel.Text = "Absolute Pressure Sensor";
            this.absolutePressureSensorLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absolutePressureSensorLabel.Location = new Point(35, 30);
            this.absolutePressureSensorLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.staticPressureSensorTypeGroup.Controls.Add(this.absolutePressureSensorLabel);

            this.gagePressureSensorImg = new DevExpress.XtraEditors.PictureEdit();
            this.gagePressureSensorImg.AccessibleName = "gagePressureSensorImg";
            this.gagePressureSensorImg.Name = "gagePressureSensorImg";
            this.gagePressureSensorImg.BackColor = Color.Transparent;
            this.gagePressureSensorImg.Size = new System.Drawing.Size(15, 15);
            this.gagePressureSensorImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.gagePressureSensorImg.Properties.AllowFocused = false;
            this.gagePressureSensorImg.Properties.ShowMenu = false;
            this.gagePressureSensorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gagePressureSensorImg.Location = new Point(10, 60);
            this.staticPressureSensorTypeGroup.Controls.Add(this.gagePressureSensorImg);

            this.gagePressureSensorLabel = new DevExpress.XtraEditors.LabelControl();
            this.gagePressureSensorLabel.AccessibleName = "gagePressureSensorLabel";
            this.gagePressureSensorLabel.Name = "gagePressureSensorLabel";
            this.gagePressureSensorLabel.Size = new System.Drawing.Size(205, 20);
            this.gagePressureSensorLabel.Text = "Gage Pressure Sensor";
            this.gagePressureSensorLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gagePressureSensorLabel.Location = new Point(35, 60);
            this.gagePressureSensorLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.staticPressureSensorTypeGroup.Controls.Add(this.gagePressureSensorLabel);

            layout.Controls.Add(staticPressureSensorTypeGroup, 0, 1);
            //
            // lastPressureSensorTrimPointsGroup
            //
            this.lastPressureSensorTrimPointsGroup = new GroupBox();
            this.lastPressureSensorTrimPointsGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.lastPressureSensorTrimPointsGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lastPressureSensorTrimPointsGroup.Text = "Last Pressure Sensor Trim Points";
            this.lastPressureSensorTrimPointsGroup.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.lastPressureSensorTrimPointsGroup.TabStop = false;
            this.lastPressureSensorTrimPointsGroup.Name = "lastPressureSensorTrimPointsGroup";
            this.lastPressureSensorTrimPointsGroup.Size = new System.Drawing.Size(256, 90);

            this.upperTrimPointLabel = new DevExpress.XtraEditors.LabelControl();
            this.upperTrimPointLabel.AccessibleName = "upperTrimPointLabel";
            this.upperTrimPointLabel.Name = "upperTrimPointLabel";
            this.upperTrimPointLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.upperTrimPointLabel.Size = new System.Drawing.Size(100, 20);
            this.upperTrimPointLabel.Text = "Upper Trim Point:";
            this.upperTrimPointLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.upperTrimPointLabel.Location = new Point(10, 32);
            this.lastPressureSensorTrimPointsGroup.Controls.Add(this.upperTrimPointLabel);

            this.upperTrimPointULabel = new DevExpress.XtraEditors.LabelControl();
            this.upperTrimPointULabel.AccessibleName = "upperTrimPointULabel";
            this.upperTrimPointULabel.Name = "upperTrimPointULabel";
            this.upperTrimPointULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.upperTrimPointULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.upperTrimPointULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.upperTrimPointULabel.Size = new System.Drawing.Size(42, 28);
            this.upperTrimPointULabel.Text = "UOM";
            this.upperTrimPointULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.upperTrimPointULabel.Location = new Point(225, 26);
            this.lastPressureSensorTrimPointsGroup.Controls.Add(this.upperTrimPointULabel);

            this.upperTrimPointEdit = new WinUIControls.EATextEdit();
            this.upperTrimPointEdit.AccessibleName = "upperTrimPointEdit";
            this.upperTrimPointEdit.Name = "upperTrimPointEdit";
            this.upperTrimPointEdit.Size = new System.Drawing.Size(95, 20);
            this.upperTrimPointEdit.Location = new Point(120, 30);
            this.upperTrimPointEdit.EnterMoveNextControl = true;
            this.upperTrimPointEdit.Properties.NullText = "";
            this.upperTrimPointEdit.ToolTipController = this.toolTipController;
            this.upperTrimPointEdit.ToolTip = "tt";
            this.lastPressureSensorTrimPointsGroup.Controls.Add(this.upperTrimPointEdit);

            this.upperTrimPointEdit.Properties.ReadOnly = true;
            this.upperTrimPointEdit.ForeColor = SystemColors.WindowText;
            this.upperTrimPointEdit.Properties.DisplayFormat.FormatString = "G6";
            this.upperTrimPointEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperTrimPointEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperTrimPointEdit.Properties.EditFormat.FormatString = "G6";
            
            this.lowerTrimPointLabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerTrimPointLabel.AccessibleName = "lowerTrimPointLabel";
            this.lowerTrimPointLabel.Name = "lowerTrimPointLabel";
            this.lowerTrimPointLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.lowerTrimPointLabel.Size = new System.Drawing.Size(100, 20);
            this.lowerTrimPointLabel.Text = "Lower Trim Point:";
            this.lowerTrimPointLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.lowerTrimPointLabel.Location = new Point(10, 62);
            this.lastPressureSensorTrimPointsGroup.Controls.Add(this.lowerTrimPointLabel);

            this.lowerTrimPointULabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerTrimPointULabel.AccessibleName = "lowerTrimPointULabel";
            this.lowerTrimPointULabel.Name = "lowerTrimPointULabel";
            this.lowerTrimPointULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.lowerTrimPointULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lowerTrimPointULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.lowerTrimPointULabel.Size = new System.Drawing.Size(42, 28);
            this.lowerTrimPointULabel.Text = "UOM";
            this.lowerTrimPointULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.lowerTrimPointULabel.Location = new Point(225, 56);
            this.lastPressureSensorTrimPointsGroup.Controls.Add(this.lowerTrimPointULabel);

            this.lowerTrimPointEdit = new WinUIControls.EATextEdit();
            this.lowerTrimPointEdit.AccessibleName = "lowerTrimPointEdit";
            this.lowerTrimPointEdit.Name = "lowerTrimPointEdit";
            this.lowerTrimPointEdit.Size = new System.Drawing.Size(95, 20);
            this.lowerTrimPointEdit.Location = new Point(120, 60);
            this.lowerTrimPointEdit.EnterMoveNextControl = true;
            this.lowerTrimPointEdit.Properties.NullText = "";
            this.lowerTrimPointEdit.ToolTipController = this.toolTipController;
            this.lowerTrimPointEdit.ToolTip = "tt";
            this.lastPressureSensorTrimPointsGroup.Controls.Add(this.lowerTrimPointEdit);

            this.lowerTrimPointEdit.Properties.ReadOnly = true;
            this.lowerTrimPointEdit.ForeColor = SystemColors.WindowText;
            this.lowerTrimPointEdit.Properties.DisplayFormat.FormatString = "G6";
            this.lowerTrimPointEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerTrimPointEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerTrimPointEdit.Properties.EditFormat.FormatString = "G6";
            
            layout.SetRowSpan(lastPressureSensorTrimPointsGroup, 1);
            layout.Controls.Add(lastPressureSensorTrimPointsGroup, 1, 1);

            //
            // staticPressureSetupGroup
            //
            this.staticPressureSetupGroup = new GroupBox();
            this.staticPressureSetupGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.staticPressureSetupGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.staticPressureSetupGroup.Text = "Static Pressure Setup";
            this.staticPressureSetupGroup.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.staticPressureSetupGroup.TabStop = false;
            this.staticPressureSetupGroup.Name = "staticPressureSetupGroup";
            this.staticPressureSetupGroup.Size = new System.Drawing.Size(256, 180);

            this.absoluteReadingLabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteReadingLabel.AccessibleName = "absoluteReadingLabel";
            this.absoluteReadingLabel.Name = "absoluteReadingLabel";
            this.absoluteReadingLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.absoluteReadingLabel.Size = new System.Drawing.Size(100, 20);
            this.absoluteReadingLabel.Text = "Absolute Reading:";
            this.absoluteReadingLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absoluteReadingLabel.Location = new Point(10, 32);
            this.staticPressureSetupGroup.Controls.Add(this.absoluteReadingLabel);

            this.absoluteReadingULabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteReadingULabel.AccessibleName = "absoluteReadingULabel";
            this.absoluteReadingULabel.Name = "absoluteReadingULabel";
            this.absoluteReadingULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.absoluteReadingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.absoluteReadingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.absoluteReadingULabel.Size = new System.Drawing.Size(42, 28);
            this.absoluteReadingULabel.Text = "UOM";
            this.absoluteReadingULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absoluteReadingULabel.Location = new Point(225, 26);
            this.staticPressureSetupGroup.Controls.Add(this.absoluteReadingULabel);

            this.absoluteReadingEdit = new WinUIControls.EATextEdit();
            this.absoluteReadingEdit.AccessibleName = "absoluteReadingEdit";
            this.absoluteReadingEdit.Name = "absoluteReadingEdit";
            this.absoluteReadingEdit.Size = new System.Drawing.Size(95, 20);
            this.absoluteReadingEdit.Location = new Point(120, 30);
            this.absoluteReadingEdit.EnterMoveNextControl = true;
            this.absoluteReadingEdit.Properties.NullText = "";
            this.absoluteReadingEdit.ToolTipController = this.toolTipController;
            this.absoluteReadingEdit.ToolTip = "tt";
            this.staticPressureSetupGroup.Controls.Add(this.absoluteReadingEdit);

            this.absoluteReadingEdit.Properties.ReadOnly = true;
            this.absoluteReadingEdit.ForeColor = SystemColors.WindowText;
            this.absoluteReadingEdit.Properties.DisplayFormat.FormatString = "F8";
            this.absoluteReadingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absoluteReadingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.absoluteReadingEdit.Properties.EditFormat.FormatString = "F8";
            
            this.absoluteUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteUnitLabel.AccessibleName = "absoluteUnitLabel";
            this.absoluteUnitLabel.Name = "absoluteUnitLabel";
            this.absoluteUnitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.absoluteUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.absoluteUnitLabel.Text = "Absolute Unit:";
            this.absoluteUnitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absoluteUnitLabel.Location = new Point(10, 62);
            this.staticPressureSetupGroup.Controls.Add(this.absoluteUnitLabel);

            this.absoluteUnitCombo = new WinUIControls.BackComboBox();
            this.absoluteUnitCombo.AccessibleName = "absoluteUnitCombo";
            this.absoluteUnitCombo.Name = "absoluteUnitCombo";
            this.absoluteUnitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.absoluteUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.absoluteUnitCombo.Location = new Point(120, 60);
            this.toolTipController.SetToolTip(this.absoluteUnitCombo, "tt");
            this.staticPressureSetupGroup.Controls.Add(this.absoluteUnitCombo);

            this.gageReadingLabel = new DevExpress.XtraEditors.LabelControl();
            this.gageReadingLabel.AccessibleName = "gageReadingLabel";
            this.gageReadingLabel.Name = "gageReadingLabel";
            this.gageReadingLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.gageReadingLabel.Size = new System.Drawing.Size(100, 20);
            this.gageReadingLabel.Text = "Gage Reading:";
            this.gageReadingLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gageReadingLabel.Location = new Point(10, 92);
            this.staticPressureSetupGroup.Controls.Add(this.gageReadingLabel);

            this.gageReadingULabel = new DevExpress.XtraEditors.LabelControl();
            this.gageReadingULabel.AccessibleName = "gageReadingULabel";
            this.gageReadingULabel.Name = "gageReadingULabel";
            this.gageReadingULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.gageReadingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gageReadingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gageReadingULabel.Size = new System.Drawing.Size(42, 28);
            this.gageReadingULabel.Text = "UOM";
            this.gageReadingULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gageReadingULabel.Location = new Point(225, 86);
            this.staticPressureSetupGroup.Controls.Add(this.gageReadingULabel);

            this.gageReadingEdit = new WinUIControls.EATextEdit();
            this.gageReadingEdit.AccessibleName = "gageReadingEdit";
            this.gageReadingEdit.Name = "gageReadingEdit";
            this.gageReadingEdit.Size = new System.Drawing.Size(95, 20);
            this.gageReadingEdit.Location = new Point(120, 90);
            this.gageReadingEdit.EnterMoveNextControl = true;
            this.gageReadingEdit.Properties.NullText = "";
            this.gageReadingEdit.ToolTipController = this.toolTipController;
            this.gageReadingEdit.ToolTip = "tt";
            this.staticPressureSetupGroup.Controls.Add(this.gageReadingEdit);

            this.gageReadingEdit.Properties.ReadOnly = true;
            this.gageReadingEdit.ForeColor = SystemColors.WindowText;
            this.gageReadingEdit.Properties.DisplayFormat.FormatString = "F8";
            this.gageReadingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gageReadingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gageReadingEdit.Properties.EditFormat.FormatString = "F8";
            
            this.gageUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.gageUnitLabel.AccessibleName = "gageUnitLabel";
            this.gageUnitLabel.Name = "gageUnitLabel";
            this.gageUnitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.gageUnitLabel.Size = new System.Drawing.Size(100, 20);
            this.gageUnitLabel.Text = "Gage Unit:";
            this.gageUnitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gageUnitLabel.Location = new Point(10, 122);
            this.staticPressureSetupGroup.Controls.Add(this.gageUnitLabel);

            this.gageUnitCombo = new WinUIControls.BackComboBox();
            this.gageUnitCombo.AccessibleName = "gageUnitCombo";
            this.gageUnitCombo.Name = "gageUnitCombo";
            this.gageUnitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.gageUnitCombo.Size = new System.Drawing.Size(95, 20);
            this.gageUnitCombo.Location = new Point(120, 120);
            this.toolTipController.SetToolTip(this.gageUnitCombo, "tt");
            this.staticPressureSetupGroup.Controls.Add(this.gageUnitCombo);

            this.dampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingLabel.AccessibleName = "dampingLabel";
            this.dampingLabel.Name = "dampingLabel";
            this.dampingLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.dampingLabel.Size = new System.Drawing.Size(100, 20);
            this.dampingLabel.Text = "Damping:";
            this.dampingLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.dampingLabel.Location = new Point(10, 152);
            this.staticPressureSetupGroup.Controls.Add(this.dampingLabel);

            this.dampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingULabel.AccessibleName = "dampingULabel";
            this.dampingULabel.Name = "dampingULabel";
            this.dampingULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.dampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.dampingULabel.Size = new System.Drawing.Size(42, 28);
            this.dampingULabel.Text = "Sec.";
            this.dampingULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.dampingULabel.Location = new Point(225, 146);
            this.staticPressureSetupGroup.Controls.Add(this.dampingULabel);

            this.dampingEdit = new WinUIControls.EATextEdit();
            this.dampingEdit.AccessibleName = "dampingEdit";
            this.dampingEdit.Name = "dampingEdit";
            this.dampingEdit.Size = new System.Drawing.Size(95, 20);
            this.dampingEdit.Location = new Point(120, 150);
            this.dampingEdit.EnterMoveNextControl = true;
            this.dampingEdit.Properties.NullText = "";
            this.dampingEdit.ToolTipController = this.toolTipController;
            this.dampingEdit.ToolTip = "tt";
            this.staticPressureSetupGroup.Controls.Add(this.dampingEdit);
            this.dampingEdit.Validating += new System.ComponentModel.CancelEventHandler(FloatValidating);
            this.dampingEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.dampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.dampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatString = "G8";
            
            layout.SetRowSpan(staticPressureSetupGroup, 2);
            layout.Controls.Add(staticPressureSetupGroup, 2, 1);
            //
            // staticPressureSensorTrimGroup
            //
            this.staticPressureSensorTrimGroup = new GroupBox();
            this.staticPressureSensorTrimGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.staticPressureSensorTrimGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.staticPressureSensorTrimGroup.Text = "Static Pressure Sensor Trim";
            this.staticPressureSensorTrimGroup.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.staticPressureSensorTrimGroup.TabStop = false;
            this.staticPressureSensorTrimGroup.Name = "staticPressureSensorTrimGroup";
            this.staticPressureSensorTrimGroup.Size = new System.Drawing.Size(256, 150);

            this.zeroTrimBtn = new DevExpress.XtraEditors.SimpleButton();
            this.zeroTrimBtn.AccessibleName = "zeroTrimBtn";
            this.zeroTrimBtn.Name = "zeroTrimBtn";
            this.zeroTrimBtn.Appearance.BackColor = Color.FromArgb(248, 248, 248);
            this.zeroTrimBtn.Appearance.ForeColor = Color.FromArgb(43, 48, 69);
            this.zeroTrimBtn.Appearance.Options.UseBackColor = true;
            this.zeroTrimBtn.Appearance.Options.UseForeColor = true;
            this.zeroTrimBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.zeroTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.zeroTrimBtn.Size = new System.Drawing.Size(245, 25);
            this.zeroTrimBtn.Text = "Zero Trim";
            this.zeroTrimBtn.Location = new Point(10, 30);
            this.staticPressureSensorTrimGroup.Controls.Add(this.zeroTrimBtn);

            this.lowerSensorTrimBtn = new DevExpress.XtraEditors.SimpleButton();
            this.lowerSensorTrimBtn.AccessibleName = "lowerSensorTrimBtn";
            this.lowerSensorTrimBtn.Name = "lowerSensorTrimBtn";
            this.lowerSensorTrimBtn.Appearance.BackColor = Color.FromArgb(248, 248, 248);
            this.lowerSensorTrimBtn.Appearance.ForeColor = Color.FromArgb(43, 48, 69);
            this.lowerSensorTrimBtn.Appearance.Options.UseBackColor = true;
            this.lowerSensorTrimBtn.Appearance.Options.UseForeColor = true;
            this.lowerSensorTrimBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.lowerSensorTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lowerSensorTrimBtn.Size = new System.Drawing.Size(245, 25);
            this.lowerSensorTrimBtn.Text = "Lower Sensor Trim";
            this.lowerSensorTrimBtn.Location = new Point(10, 60);
            this.staticPressureSensorTrimGroup.Controls.Add(this.lowerSensorTrimBtn);

            this.upperSensorTrimBtn = new DevExpress.XtraEditors.SimpleButton();
            this.upperSensorTrimBtn.AccessibleName = "upperSensorTrimBtn";
            this.upperSensorTrimBtn.Name = "upperSensorTrimBtn";
            this.upperSensorTrimBtn.Appearance.BackColor = Color.FromArgb(248, 248, 248);
            this.upperSensorTrimBtn.Appearance.ForeColor = Color.FromArgb(43, 48, 69);
            this.upperSensorTrimBtn.Appearance.Options.UseBackColor = true;
            this.upperSensorTrimBtn.Appearance.Options.UseForeColor = true;
            this.upperSensorTrimBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.upperSensorTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.upperSensorTrimBtn.Size = new System.Drawing.Size(245, 25);
            this.upperSensorTrimBtn.Text = "Upper Sensor Trim";
            this.upperSensorTrimBtn.Location = new Point(10, 90);
            this.staticPressureSensorTrimGroup.Controls.Add(this.upperSensorTrimBtn);

            this.recallFactoryTrimBtn = new DevExpress.XtraEditors.SimpleButton();
            this.recallFactoryTrimBtn.AccessibleName = "recallFactoryTrimBtn";
            this.recallFactoryTrimBtn.Name = "recallFactoryTrimBtn";
            this.recallFactoryTrimBtn.Appearance.BackColor = Color.FromArgb(248, 248, 248);
            this.recallFactoryTrimBtn.Appearance.ForeColor = Color.FromArgb(43, 48, 69);
            this.recallFactoryTrimBtn.Appearance.Options.UseBackColor = true;
            this.recallFactoryTrimBtn.Appearance.Options.UseForeColor = true;
            this.recallFactoryTrimBtn.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this.recallFactoryTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.recallFactoryTrimBtn.Size = new System.Drawing.Size(245, 25);
            this.recallFactoryTrimBtn.Text = "Recall Factory Trim";
            this.recallFactoryTrimBtn.Location = new Point(10, 120);
            this.staticPressureSensorTrimGroup.Controls.Add(this.recallFactoryTrimBtn);

            layout.Controls.Add(staticPressureSensorTrimGroup, 0, 2);
            //
            // absolutePressureSensorLimitsGroup
            //
            this.absolutePressureSensorLimitsGroup = new GroupBox();
            this.absolutePressureSensorLimitsGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.absolutePressureSensorLimitsGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.absolutePressureSensorLimitsGroup.Text = "Absolute Pressure Sensor Limits";
            this.absolutePressureSensorLimitsGroup.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.absolutePressureSensorLimitsGroup.TabStop = false;
            this.absolutePressureSensorLimitsGroup.Name = "absolutePressureSensorLimitsGroup";
            this.absolutePressureSensorLimitsGroup.Size = new System.Drawing.Size(256, 120);

            this.absoluteUpperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteUpperSensorLimitLabel.AccessibleName = "absoluteUpperSensorLimitLabel";
            this.absoluteUpperSensorLimitLabel.Name = "absoluteUpperSensorLimitLabel";
            this.absoluteUpperSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.absoluteUpperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.absoluteUpperSensorLimitLabel.Text = "Upper Sensor Limit:";
            this.absoluteUpperSensorLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absoluteUpperSensorLimitLabel.Location = new Point(10, 32);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteUpperSensorLimitLabel);

            this.absoluteUpperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteUpperSensorLimitULabel.AccessibleName = "absoluteUpperSensorLimitULabel";
            this.absoluteUpperSensorLimitULabel.Name = "absoluteUpperSensorLimitULabel";
            this.absoluteUpperSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.absoluteUpperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.absoluteUpperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.absoluteUpperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.absoluteUpperSensorLimitULabel.Text = "UOM";
            this.absoluteUpperSensorLimitULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absoluteUpperSensorLimitULabel.Location = new Point(225, 26);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteUpperSensorLimitULabel);

            this.absoluteUpperSensorLimitEdit = new WinUIControls.EATextEdit();
            this.absoluteUpperSensorLimitEdit.AccessibleName = "absoluteUpperSensorLimitEdit";
            this.absoluteUpperSensorLimitEdit.Name = "absoluteUpperSensorLimitEdit";
            this.absoluteUpperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.absoluteUpperSensorLimitEdit.Location = new Point(120, 30);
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
            
            this.absoluteLowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteLowerSensorLimitLabel.AccessibleName = "absoluteLowerSensorLimitLabel";
            this.absoluteLowerSensorLimitLabel.Name = "absoluteLowerSensorLimitLabel";
            this.absoluteLowerSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.absoluteLowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.absoluteLowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            this.absoluteLowerSensorLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absoluteLowerSensorLimitLabel.Location = new Point(10, 62);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteLowerSensorLimitLabel);

            this.absoluteLowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteLowerSensorLimitULabel.AccessibleName = "absoluteLowerSensorLimitULabel";
            this.absoluteLowerSensorLimitULabel.Name = "absoluteLowerSensorLimitULabel";
            this.absoluteLowerSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.absoluteLowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.absoluteLowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.absoluteLowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.absoluteLowerSensorLimitULabel.Text = "UOM";
            this.absoluteLowerSensorLimitULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absoluteLowerSensorLimitULabel.Location = new Point(225, 56);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteLowerSensorLimitULabel);

            this.absoluteLowerSensorLimitEdit = new WinUIControls.EATextEdit();
            this.absoluteLowerSensorLimitEdit.AccessibleName = "absoluteLowerSensorLimitEdit";
            this.absoluteLowerSensorLimitEdit.Name = "absoluteLowerSensorLimitEdit";
            this.absoluteLowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.absoluteLowerSensorLimitEdit.Location = new Point(120, 60);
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
            
            this.absoluteMinimumSpanLabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteMinimumSpanLabel.AccessibleName = "absoluteMinimumSpanLabel";
            this.absoluteMinimumSpanLabel.Name = "absoluteMinimumSpanLabel";
            this.absoluteMinimumSpanLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.absoluteMinimumSpanLabel.Size = new System.Drawing.Size(100, 20);
            this.absoluteMinimumSpanLabel.Text = "Minimum Span:";
            this.absoluteMinimumSpanLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absoluteMinimumSpanLabel.Location = new Point(10, 92);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteMinimumSpanLabel);

            this.absoluteMinimumSpanULabel = new DevExpress.XtraEditors.LabelControl();
            this.absoluteMinimumSpanULabel.AccessibleName = "absoluteMinimumSpanULabel";
            this.absoluteMinimumSpanULabel.Name = "absoluteMinimumSpanULabel";
            this.absoluteMinimumSpanULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.absoluteMinimumSpanULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.absoluteMinimumSpanULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.absoluteMinimumSpanULabel.Size = new System.Drawing.Size(42, 28);
            this.absoluteMinimumSpanULabel.Text = "UOM";
            this.absoluteMinimumSpanULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.absoluteMinimumSpanULabel.Location = new Point(225, 86);
            this.absolutePressureSensorLimitsGroup.Controls.Add(this.absoluteMinimumSpanULabel);

            this.absoluteMinimumSpanEdit = new WinUIControls.EATextEdit();
            this.absoluteMinimumSpanEdit.AccessibleName = "absoluteMinimumSpanEdit";
            this.absoluteMinimumSpanEdit.Name = "absoluteMinimumSpanEdit";
            this.absoluteMinimumSpanEdit.Size = new System.Drawing.Size(95, 20);
            this.absoluteMinimumSpanEdit.Location = new Point(120, 90);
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
            
            layout.SetRowSpan(absolutePressureSensorLimitsGroup, 1);
            layout.Controls.Add(absolutePressureSensorLimitsGroup, 1, 2);

            //
            // calibrationTypeGroup
            //
            this.calibrationTypeGroup = new GroupBox();
            this.calibrationTypeGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.calibrationTypeGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.calibrationTypeGroup.Text = "Calibration Type";
            this.calibrationTypeGroup.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.calibrationTypeGroup.TabStop = false;
            this.calibrationTypeGroup.Name = "calibrationTypeGroup";
            this.calibrationTypeGroup.Size = new System.Drawing.Size(256, 60);

            this.calibrationTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.calibrationTypeLabel.AccessibleName = "calibrationTypeLabel";
            this.calibrationTypeLabel.Name = "calibrationTypeLabel";
            this.calibrationTypeLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.calibrationTypeLabel.Size = new System.Drawing.Size(100, 20);
            this.calibrationTypeLabel.Text = "Static Pressure Calibration:";
            this.calibrationTypeLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.calibrationTypeLabel.Location = new Point(10, 32);
            this.calibrationTypeGroup.Controls.Add(this.calibrationTypeLabel);

            this.calibrationTypeCombo = new WinUIControls.BackComboBox();
            this.calibrationTypeCombo.AccessibleName = "calibrationTypeCombo";
            this.calibrationTypeCombo.Name = "calibrationTypeCombo";
            this.calibrationTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.calibrationTypeCombo.Size = new System.Drawing.Size(95, 20);
            this.calibrationTypeCombo.Location = new Point(120, 30);
            this.toolTipController.SetToolTip(this.calibrationTypeCombo, "tt");
            this.calibrationTypeGroup.Controls.Add(this.calibrationTypeCombo);

            layout.Controls.Add(calibrationTypeGroup, 0, 3);
            //
            // gagePressureSensorLimitsGroup
            //
            this.gagePressureSensorLimitsGroup = new GroupBox();
            this.gagePressureSensorLimitsGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.gagePressureSensorLimitsGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.gagePressureSensorLimitsGroup.Text = "Gage Pressure Sensor Limits";
            this.gagePressureSensorLimitsGroup.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.gagePressureSensorLimitsGroup.TabStop = false;
            this.gagePressureSensorLimitsGroup.Name = "gagePressureSensorLimitsGroup";
            this.gagePressureSensorLimitsGroup.Size = new System.Drawing.Size(256, 120);

            this.gageUpperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.gageUpperSensorLimitLabel.AccessibleName = "gageUpperSensorLimitLabel";
            this.gageUpperSensorLimitLabel.Name = "gageUpperSensorLimitLabel";
            this.gageUpperSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.gageUpperSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.gageUpperSensorLimitLabel.Text = "Upper Sensor Limit:";
            this.gageUpperSensorLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gageUpperSensorLimitLabel.Location = new Point(10, 32);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageUpperSensorLimitLabel);

            this.gageUpperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.gageUpperSensorLimitULabel.AccessibleName = "gageUpperSensorLimitULabel";
            this.gageUpperSensorLimitULabel.Name = "gageUpperSensorLimitULabel";
            this.gageUpperSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.gageUpperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gageUpperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.gageUpperSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.gageUpperSensorLimitULabel.Text = "UOM";
            this.gageUpperSensorLimitULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gageUpperSensorLimitULabel.Location = new Point(225, 26);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageUpperSensorLimitULabel);

            this.gageUpperSensorLimitEdit = new WinUIControls.EATextEdit();
            this.gageUpperSensorLimitEdit.AccessibleName = "gageUpperSensorLimitEdit";
            this.gageUpperSensorLimitEdit.Name = "gageUpperSensorLimitEdit";
            this.gageUpperSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.gageUpperSensorLimitEdit.Location = new Point(120, 30);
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
            
            this.gageLowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.gageLowerSensorLimitLabel.AccessibleName = "gageLowerSensorLimitLabel";
            this.gageLowerSensorLimitLabel.Name = "gageLowerSensorLimitLabel";
            this.gageLowerSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.gageLowerSensorLimitLabel.Size = new System.Drawing.Size(100, 20);
            this.gageLowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            this.gageLowerSensorLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gageLowerSensorLimitLabel.Location = new Point(10, 62);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageLowerSensorLimitLabel);

            this.gageLowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.gageLowerSensorLimitULabel.AccessibleName = "gageLowerSensorLimitULabel";
            this.gageLowerSensorLimitULabel.Name = "gageLowerSensorLimitULabel";
            this.gageLowerSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.gageLowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gageLowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.gageLowerSensorLimitULabel.Size = new System.Drawing.Size(42, 28);
            this.gageLowerSensorLimitULabel.Text = "UOM";
            this.gageLowerSensorLimitULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gageLowerSensorLimitULabel.Location = new Point(225, 56);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageLowerSensorLimitULabel);

            this.gageLowerSensorLimitEdit = new WinUIControls.EATextEdit();
            this.gageLowerSensorLimitEdit.AccessibleName = "gageLowerSensorLimitEdit";
            this.gageLowerSensorLimitEdit.Name = "gageLowerSensorLimitEdit";
            this.gageLowerSensorLimitEdit.Size = new System.Drawing.Size(95, 20);
            this.gageLowerSensorLimitEdit.Location = new Point(120, 60);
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
            
            this.gageMinimumSpanLabel = new DevExpress.XtraEditors.LabelControl();
            this.gageMinimumSpanLabel.AccessibleName = "gageMinimumSpanLabel";
            this.gageMinimumSpanLabel.Name = "gageMinimumSpanLabel";
            this.gageMinimumSpanLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.gageMinimumSpanLabel.Size = new System.Drawing.Size(100, 20);
            this.gageMinimumSpanLabel.Text = "Minimum Span:";
            this.gageMinimumSpanLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gageMinimumSpanLabel.Location = new Point(10, 92);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageMinimumSpanLabel);

            this.gageMinimumSpanULabel = new DevExpress.XtraEditors.LabelControl();
            this.gageMinimumSpanULabel.AccessibleName = "gageMinimumSpanULabel";
            this.gageMinimumSpanULabel.Name = "gageMinimumSpanULabel";
            this.gageMinimumSpanULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.gageMinimumSpanULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gageMinimumSpanULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.gageMinimumSpanULabel.Size = new System.Drawing.Size(42, 28);
            this.gageMinimumSpanULabel.Text = "UOM";
            this.gageMinimumSpanULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.gageMinimumSpanULabel.Location = new Point(225, 86);
            this.gagePressureSensorLimitsGroup.Controls.Add(this.gageMinimumSpanULabel);

            this.gageMinimumSpanEdit = new WinUIControls.EATextEdit();
            this.gageMinimumSpanEdit.AccessibleName = "gageMinimumSpanEdit";
            this.gageMinimumSpanEdit.Name = "gageMinimumSpanEdit";
            this.gageMinimumSpanEdit.Size = new System.Drawing.Size(95, 20);
            this.gageMinimumSpanEdit.Location = new Point(120, 90);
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
            
            layout.Controls.Add(gagePressureSensorLimitsGroup, 1, 3);

            //
            // atmosphericPressureGroup
            //
            this.atmosphericPressureGroup = new GroupBox();
            this.atmosphericPressureGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.atmosphericPressureGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.atmosphericPressureGroup.Text = "User-Defined Atmospheric Pressure";
            this.atmosphericPressureGroup.Anchor = (AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
            this.atmosphericPressureGroup.TabStop = false;
            this.atmosphericPressureGroup.Name = "atmosphericPressureGroup";
            this.atmosphericPressureGroup.Size = new System.Drawing.Size(256, 60);

            this.atmosphericPressureLabel = new DevExpress.XtraEditors.LabelControl();
            this.atmosphericPressureLabel.AccessibleName = "atmosphericPressureLabel";
            this.atmosphericPressureLabel.Name = "atmosphericPressureLabel";
            this.atmosphericPressureLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;

            this.atmosphericPressureLabel.Size = new System.Drawing.Size(100, 20);
            this.atmosphericPressureLabel.Text = "Atmospheric Pressure:";
            this.atmosphericPressureLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.atmosphericPressureLabel.Location = new Point(10, 32);
            this.atmosphericPressureGroup.Controls.Add(this.atmosphericPressureLabel);

            this.atmosphericPressureULabel = new DevExpress.XtraEditors.LabelControl();
            this.atmosphericPressureULabel.AccessibleName = "atmosphericPressureULabel";
            this.atmosphericPressureULabel.Name = "atmosphericPressureULabel";
            this.atmosphericPressureULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.atmosphericPressureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.atmosphericPressureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            this.atmosphericPressureULabel.Size = new System.Drawing.Size(42, 28);
            this.atmosphericPressureULabel.Text = "UOM";
            this.atmosphericPressureULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.atmosphericPressureULabel.Location = new Point(225, 26);
            this.atmosphericPressureGroup.Controls.Add(this.atmosphericPressureULabel);

            this.atmosphericPressureEdit = new WinUIControls.EATextEdit();
            this.atmosphericPressureEdit.AccessibleName = "atmosphericPressureEdit";
            this.atmosphericPressureEdit.Name = "atmosphericPressureEdit";
            this.atmosphericPressureEdit.Size = new System.Drawing.Size(95, 20);
            this.atmosphericPressureEdit.Location = new Point(120, 30);
            this.atmosphericPressureEdit.EnterMoveNextControl = true;
            this.atmosphericPressureEdit.Properties.NullText = "";
            this.atmosphericPressureEdit.ToolTipController = this.toolTipController;
            this.atmosphericPressureEdit.ToolTip = "tt";
            this.atmosphericPressureGroup.Controls.Add(this.atmosphericPressureEdit);
            this.atmosphericPressureEdit.Validating += new System.ComponentModel.CancelEventHandler(FloatValidating);
            this.atmosphericPressureEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.atmosphericPressureEdit.Properties.DisplayFormat.FormatString = "F8";
            this.atmosphericPressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.atmosphericPressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.atmosphericPressureEdit.Properties.EditFormat.FormatString = "G8";
            
            layout.Controls.Add(atmosphericPressureGroup, 2, 3);
        }

        private void OnHelpBtn(object sender, EventArgs args)
        {
            // Displays the help topic in the help file, defined by a topic name.
            owner.UIPManager.Help("Static Pressure Calibration");
        }

        #region Data Binding

        private void InitializeBinding()
        {
            //deviceTagEdit
            deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.Tag);
            //deviceLongTagEdit
            deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.LongTag);


            //absolutePressureSensorImg
            this.absolutePressureSensorImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdMatlSensorAP);

            //gagePressureSensorImg
            this.gagePressureSensorImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdMatlSensorGP);

            //upperTrimPointULabel
            this.upperTrimPointULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressUnit);

            //upperTrimPointEdit
            this.upperTrimPointEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressUpperTrim, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.upperTrimPointEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressUpperTrim, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            #region Disable background highlighter for this control because UpperTrimPoint is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion

            //lowerTrimPointULabel
            this.lowerTrimPointULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressUnit);

            //lowerTrimPointEdit
            this.lowerTrimPointEdit.DataBindings.Add("EditValue",Device3051SMV.Instance.StaticPressLowerTrim, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.lowerTrimPointEdit.DataBindings.Add("BackColor",Device3051SMV.Instance.StaticPressLowerTrim, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            #region Disable background highlighter for this control because LowerTrimPoint is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion

            //absoluteReadingULabel
            this.absoluteReadingULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteUnit);

            //absoluteReadingEdit
            this.absoluteReadingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteValue, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absoluteReadingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteValue, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            #region Disable background highlighter for this control because AbsoluteReadingValue is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion
                        
            //absoluteUnitCombo
            // absoluteUnitCombo.DataSource --> dynamic
            this.absoluteUnitCombo.DataSource = DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits;
            this.absoluteUnitCombo.DisplayMember = "First";
            this.absoluteUnitCombo.ValueMember = "Second";
            this.absoluteUnitCombo.Font = new Font("Tahoma", 8.25F);

            DeviceGuiHelpers.Instance.StaticPressAbsoluteUnits.ListChanged += 
                (object a, ListChangedEventArgs e) =>
                {
                    this.absoluteUnitCombo.DataBindings[0].ReadValue();
                    this.absoluteUnitCombo.DataBindings[1].ReadValue();
                };

            this.absoluteUnitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteUnitCode, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absoluteUnitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.StaticPressAbsoluteUnitCode, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.StaticPressAbsoluteUnitCode);

            //gageReadingULabel
            this.gageReadingULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressGageUnit);

            //gageReadingEdit
            this.gageReadingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressGageValue, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gageReadingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageValue, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            #region Disable background highlighter for this control because GageReadingValue is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion
            
            //gageUnitCombo
            // gageUnitCombo.DataSource --> dynamic
            this.gageUnitCombo.DataSource = DeviceGuiHelpers.Instance.StaticPressGageUnits;
            this.gageUnitCombo.DisplayMember = "First";
            this.gageUnitCombo.ValueMember = "Second";
            this.gageUnitCombo.Font = new Font("Tahoma", 8.25F);

            DeviceGuiHelpers.Instance.StaticPressGageUnits.ListChanged +=
                (object a, ListChangedEventArgs e) =>
                {
                    this.gageUnitCombo.DataBindings[0].ReadValue();
                    this.gageUnitCombo.DataBindings[1].ReadValue();
                };

            this.gageUnitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageUnitCode, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gageUnitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.StaticPressGageUnitCode, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            
            propertyListRW.Add(Device3051SMV.Instance.StaticPressGageUnitCode);

            //dampingEdit
            this.dampingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressDamping, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.dampingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressDamping, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.StaticPressDamping);

            //absoluteUpperSensorLimitULabel
            this.absoluteUpperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteUnit);

            //absoluteUpperSensorLimitEdit
            this.absoluteUpperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteUSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absoluteUpperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteUSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            #region Disable background highlighter for this control because AbsoluteUpperSensorLimit is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion
                
            //absoluteLowerSensorLimitULabel
            this.absoluteLowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteUnit);

            //absoluteLowerSensorLimitEdit
            this.absoluteLowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteLSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absoluteLowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteLSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            #region Disable background highlighter for this control because AbsoluteLowerSensorLimit is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion

            //absoluteMinimumSpanULabel
            this.absoluteMinimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteUnit);

            //absoluteMinimumSpanEdit
            this.absoluteMinimumSpanEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAbsoluteMinimumSpan, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.absoluteMinimumSpanEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAbsoluteMinimumSpan, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            #region Disable background highlighter for this control because AbsoluteMinimumSpan is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion

            //calibrationTypeCombo
            // calibrationTypeCombo.DataSource --> dynamic
            this.calibrationTypeCombo.DataSource = DeviceGuiHelpers.Instance.StaticPressCalibrationTypes;
            this.calibrationTypeCombo.DisplayMember = "First";
            this.calibrationTypeCombo.ValueMember = "Second";
            this.calibrationTypeCombo.Font = new Font("Tahoma", 8.25F);

            DeviceGuiHelpers.Instance.StaticPressCalibrationTypes.ListChanged +=
                (object a, ListChangedEventArgs e) =>
                {
                    this.calibrationTypeCombo.DataBindings[0].ReadValue();
                    this.calibrationTypeCombo.DataBindings[1].ReadValue();
                };

            this.calibrationTypeCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressCalibrationType, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.calibrationTypeCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.StaticPressCalibrationType, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            
            propertyListRW.Add(Device3051SMV.Instance.StaticPressCalibrationType);

            //gageUpperSensorLimitULabel
            this.gageUpperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressGageUnit);

            //gageUpperSensorLimitEdit
            this.gageUpperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressGageUSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gageUpperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageUSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            #region Disable background highlighter for this control because GageUpperSensorLimit is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion
                
            //gageLowerSensorLimitULabel
            this.gageLowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressGageUnit);

            //gageLowerSensorLimitEdit
            this.gageLowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressGageLSL, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gageLowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageLSL, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            #region Disable background highlighter for this control because GageLowerSensorLimit is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion

            //gageMinimumSpanULabel
            this.gageMinimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressGageUnit);

            //gageMinimumSpanEdit
            this.gageMinimumSpanEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressGageMinimumSpan, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.gageMinimumSpanEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressGageMinimumSpan, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            #region Disable background highlighter for this control because GageMinimumSpan is immutable
            // (don't care whether it's Read-write & changed, so don't add to propertyListRW)
            #endregion
                    
            //atmosphericPressureULabel
            this.atmosphericPressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStaticPressAbsoluteUnit);

            //atmosphericPressureEdit
            this.atmosphericPressureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.StaticPressAtmosphericValue, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.atmosphericPressureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.StaticPressAtmosphericValue, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            propertyListRW.Add(Device3051SMV.Instance.StaticPressAtmosphericValue);


        }


        #endregion

        #endregion

        #region Variables

        private System.Windows.Forms.GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private WinUIControls.EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private WinUIControls.EATextEdit deviceLongTagEdit;
        private System.Windows.Forms.GroupBox staticPressureSensorTypeGroup;
        private DevExpress.XtraEditors.PictureEdit absolutePressureSensorImg;
        private DevExpress.XtraEditors.LabelControl absolutePressureSensorLabel;
        private DevExpress.XtraEditors.PictureEdit gagePressureSensorImg;
        private DevExpress.XtraEditors.LabelControl gagePressureSensorLabel;
        private System.Windows.Forms.GroupBox lastPressureSensorTrimPointsGroup;
        private DevExpress.XtraEditors.LabelControl upperTrimPointLabel;
        private DevExpress.XtraEditors.LabelControl upperTrimPointULabel;
        private WinUIControls.EATextEdit upperTrimPointEdit;
        private DevExpress.XtraEditors.LabelControl lowerTrimPointLabel;
        private DevExpress.XtraEditors.LabelControl lowerTrimPointULabel;
        private WinUIControls.EATextEdit lowerTrimPointEdit;
        private System.Windows.Forms.GroupBox staticPressureSetupGroup;
        private DevExpress.XtraEditors.LabelControl absoluteReadingLabel;
        private DevExpress.XtraEditors.LabelControl absoluteReadingULabel;
        private WinUIControls.EATextEdit absoluteReadingEdit;
        private DevExpress.XtraEditors.LabelControl absoluteUnitLabel;
        private WinUIControls.BackComboBox absoluteUnitCombo;
        private DevExpress.XtraEditors.LabelControl gageReadingLabel;
        private DevExpress.XtraEditors.LabelControl gageReadingULabel;
        private WinUIControls.EATextEdit gageReadingEdit;
        private DevExpress.XtraEditors.LabelControl gageUnitLabel;
        private WinUIControls.BackComboBox gageUnitCombo;
        private DevExpress.XtraEditors.LabelControl dampingLabel;
        private DevExpress.XtraEditors.LabelControl dampingULabel;
        private WinUIControls.EATextEdit dampingEdit;
        private System.Windows.Forms.GroupBox staticPressureSensorTrimGroup;
        private DevExpress.XtraEditors.SimpleButton zeroTrimBtn;
        private DevExpress.XtraEditors.SimpleButton lowerSensorTrimBtn;
        private DevExpress.XtraEditors.SimpleButton upperSensorTrimBtn;
        private DevExpress.XtraEditors.SimpleButton recallFactoryTrimBtn;
        private System.Windows.Forms.GroupBox absolutePressureSensorLimitsGroup;
        private DevExpress.XtraEditors.LabelControl absoluteUpperSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl absoluteUpperSensorLimitULabel;
        private WinUIControls.EATextEdit absoluteUpperSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl absoluteLowerSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl absoluteLowerSensorLimitULabel;
        private WinUIControls.EATextEdit absoluteLowerSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl absoluteMinimumSpanLabel;
        private DevExpress.XtraEditors.LabelControl absoluteMinimumSpanULabel;
        private WinUIControls.EATextEdit absoluteMinimumSpanEdit;
        private System.Windows.Forms.GroupBox calibrationTypeGroup;
        private DevExpress.XtraEditors.LabelControl calibrationTypeLabel;
        private WinUIControls.BackComboBox calibrationTypeCombo;
        private System.Windows.Forms.GroupBox gagePressureSensorLimitsGroup;
        private DevExpress.XtraEditors.LabelControl gageUpperSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl gageUpperSensorLimitULabel;
        private WinUIControls.EATextEdit gageUpperSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl gageLowerSensorLimitLabel;
        private DevExpress.XtraEditors.LabelControl gageLowerSensorLimitULabel;
        private WinUIControls.EATextEdit gageLowerSensorLimitEdit;
        private DevExpress.XtraEditors.LabelControl gageMinimumSpanLabel;
        private DevExpress.XtraEditors.LabelControl gageMinimumSpanULabel;
        private WinUIControls.EATextEdit gageMinimumSpanEdit;
        private System.Windows.Forms.GroupBox atmosphericPressureGroup;
        private DevExpress.XtraEditors.LabelControl atmosphericPressureLabel;
        private DevExpress.XtraEditors.LabelControl atmosphericPressureULabel;
        private WinUIControls.EATextEdit atmosphericPressureEdit;

        #endregion
    }
}
