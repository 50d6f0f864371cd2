namespace Velledex.EA.WinUIForms.DevicePages
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Velledex.EA.WinUIControls;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.Utils;
    using Velledex.EA.Entities;
    using DevExpress.LookAndFeel;
    using System.Runtime.CompilerServices;
    using Velledex.EA.Utils;
    using DevExpress.Utils.Menu;

    internal class DifferentialPressureCalibrationPageCtrl
        : BasePageCtrl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private EATextEdit deviceLongTagEdit;
        private System.Windows.Forms.GroupBox differentialPressureSensorTrimGroup;
        private DevExpress.XtraEditors.SimpleButton zeroTrimBtn;
        private DevExpress.XtraEditors.SimpleButton lowerSensorTrimBtn;
        private DevExpress.XtraEditors.SimpleButton upperSensorTrimBtn;
        private DevExpress.XtraEditors.SimpleButton recallFactoryTrimBtn;
        private System.Windows.Forms.GroupBox lastDPSensorTrimPointsGroup;
        private DevExpress.XtraEditors.LabelControl upperTrimPointLabel;
        private DevExpress.XtraEditors.LabelControl upperTrimPointULabel;
        private EATextEdit upperTrimPointEdit;
        private DevExpress.XtraEditors.LabelControl lowerTrimPointLabel;
        private DevExpress.XtraEditors.LabelControl lowerTrimPointULabel;
        private EATextEdit lowerTrimPointEdit;
        private System.Windows.Forms.GroupBox differentialPressureSetupGroup;
        private DevExpress.XtraEditors.LabelControl differentialPressureLabel;
        private DevExpress.XtraEditors.LabelControl differentialPressureULabel;
        private EATextEdit differentialPressureEdit;
        private DevExpress.XtraEditors.LabelControl differentialPressureUnitLabel;
        private BackComboBox differentialPressureUnitCombo;
        private DevExpress.XtraEditors.LabelControl dampingLabel;
        private DevExpress.XtraEditors.LabelControl dampingULabel;
        private EATextEdit dampingEdit;
        private System.Windows.Forms.GroupBox calibrationTypeGroup;
        private DevExpress.XtraEditors.LabelControl calibrationTypeLabel;
        private BackComboBox calibrationTypeCombo;
        private System.Windows.Forms.GroupBox differentialPressureSensorLimitsGroup;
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
        /// Clean up any resources being used.
        /// </summary>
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

            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Differential Pressure Calibration";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "DifferentialPressureCalibrationPageCtrl";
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

            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));

            const int Top = 40;
            const int Bottom = 630;
            const int Left = 10;
            const int Right = 830;

            layout.Location = new Point(Left, Top);
            layout.Size = new Size(Right - Left, Bottom - Top);

            layout.Name = "layout";
            layout.AccessibleName = "layout";
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                layout
            });

            //
            // deviceTagGroup
            //
            this.deviceTagGroup = new System.Windows.Forms.GroupBox();
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new Size(256, 90);
            //
            // deviceTagLabel
            //
            this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.deviceTagLabel.Size = new Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.deviceTagLabel.Location = new Point(10, 32);
            this.deviceTagGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.deviceTagLabel
            });

            //
            // deviceTagEdit
            //
            this.deviceTagEdit = new EATextEdit();
            this.deviceTagEdit.AccessibleName = "deviceTagEdit";
            this.deviceTagEdit.Name = "deviceTagEdit";
            this.deviceTagEdit.Size = new Size(95, 20);
            this.deviceTagEdit.Location = new Point(120, 30);
            this.deviceTagEdit.EnterMoveNextControl = true;
            this.deviceTagEdit.Properties.NullText = "";
            this.deviceTagEdit.ToolTipController = this.toolTipController;
            this.deviceTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.deviceTagEdit
            });
            this.deviceTagEdit.Properties.MaxLength = 8;
            this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            //
            // deviceLongTagLabel
            //
            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.deviceLongTagLabel.Size = new Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.deviceLongTagLabel.Location = new Point(10, 62);
            this.deviceTagGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.deviceLongTagLabel
            });

            //
            // deviceLongTagEdit
            //
            this.deviceLongTagEdit = new EATextEdit();
            this.deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            this.deviceLongTagEdit.Name = "deviceLongTagEdit";
            this.deviceLongTagEdit.Size = new Size(95, 20);
            this.deviceLongTagEdit.Location = new Point(120, 60);
            this.deviceLongTagEdit.EnterMoveNextControl = true;
            this.deviceLongTagEdit.Properties.NullText = "";
            this.deviceLongTagEdit.ToolTipController = this.toolTipController;
            this.deviceLongTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.deviceLongTagEdit
            });
            this.deviceLongTagEdit.Properties.MaxLength = 32;
            this.deviceLongTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            layout.Controls.Add(this.deviceTagGroup, 0, 0);
            //
            // differentialPressureSensorTrimGroup
            //
            this.differentialPressureSensorTrimGroup = new System.Windows.Forms.GroupBox();
            this.differentialPressureSensorTrimGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.differentialPressureSensorTrimGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.differentialPressureSensorTrimGroup.Text = "Differential Pressure Sensor Trim";
            this.differentialPressureSensorTrimGroup.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.differentialPressureSensorTrimGroup.TabStop = false;
            this.differentialPressureSensorTrimGroup.Name = "differentialPressureSensorTrimGroup";
            this.differentialPressureSensorTrimGroup.Size = new Size(256, 150);
            //
            // zeroTrimBtn
            //
            this.zeroTrimBtn = new SimpleButton();
            this.zeroTrimBtn.AccessibleName = "zeroTrimBtn";
            this.zeroTrimBtn.Name = "zeroTrimBtn";
            this.zeroTrimBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.zeroTrimBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.zeroTrimBtn.Appearance.Options.UseBackColor = true;
            this.zeroTrimBtn.Appearance.Options.UseForeColor = true;
            this.zeroTrimBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.zeroTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.zeroTrimBtn.Size = new Size(245, 25);
            this.zeroTrimBtn.Text = "Zero Trim";
            this.zeroTrimBtn.Location = new Point(10, 30);
            this.differentialPressureSensorTrimGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.zeroTrimBtn
            });

            this.lowerSensorTrimBtn = new SimpleButton();
            this.lowerSensorTrimBtn.AccessibleName = "lowerSensorTrimBtn";
            this.lowerSensorTrimBtn.Name = "lowerSensorTrimBtn";
            this.lowerSensorTrimBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.lowerSensorTrimBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerSensorTrimBtn.Appearance.Options.UseBackColor = true;
            this.lowerSensorTrimBtn.Appearance.Options.UseForeColor = true;
            this.lowerSensorTrimBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.lowerSensorTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lowerSensorTrimBtn.Size = new Size(245, 25);
            this.lowerSensorTrimBtn.Text = "Lower Sensor Trim";
            this.lowerSensorTrimBtn.Location = new Point(10, 60);
            this.differentialPressureSensorTrimGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lowerSensorTrimBtn
            });

            this.upperSensorTrimBtn = new SimpleButton();
            this.upperSensorTrimBtn.AccessibleName = "upperSensorTrimBtn";
            this.upperSensorTrimBtn.Name = "upperSensorTrimBtn";
            this.upperSensorTrimBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.upperSensorTrimBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperSensorTrimBtn.Appearance.Options.UseBackColor = true;
            this.upperSensorTrimBtn.Appearance.Options.UseForeColor = true;
            this.upperSensorTrimBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.upperSensorTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.upperSensorTrimBtn.Size = new Size(245, 25);
            this.upperSensorTrimBtn.Text = "Upper Sensor Trim";
            this.upperSensorTrimBtn.Location = new Point(10, 90);
            this.differentialPressureSensorTrimGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.upperSensorTrimBtn
            });

            this.recallFactoryTrimBtn = new SimpleButton();
            this.recallFactoryTrimBtn.AccessibleName = "recallFactoryTrimBtn";
            this.recallFactoryTrimBtn.Name = "recallFactoryTrimBtn";
            this.recallFactoryTrimBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.recallFactoryTrimBtn.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.recallFactoryTrimBtn.Appearance.Options.UseBackColor = true;
            this.recallFactoryTrimBtn.Appearance.Options.UseForeColor = true;
            this.recallFactoryTrimBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.recallFactoryTrimBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.recallFactoryTrimBtn.Size = new Size(245, 25);
            this.recallFactoryTrimBtn.Text = "Recall Factory Trim";
            this.recallFactoryTrimBtn.Location = new Point(10, 120);
            this.differentialPressureSensorTrimGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.recallFactoryTrimBtn
            });

            layout.Controls.Add(this.differentialPressureSensorTrimGroup, 0, 1);
            //
            // lastDPSensorTrimPointsGroup
            //
            this.lastDPSensorTrimPointsGroup = new System.Windows.Forms.GroupBox();
            this.lastDPSensorTrimPointsGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.lastDPSensorTrimPointsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lastDPSensorTrimPointsGroup.Text = "Last DP Sensor Trim Points";
            this.lastDPSensorTrimPointsGroup.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.lastDPSensorTrimPointsGroup.TabStop = false;
            this.lastDPSensorTrimPointsGroup.Name = "lastDPSensorTrimPointsGroup";
            this.lastDPSensorTrimPointsGroup.Size = new Size(256, 90);
            //
            // upperTrimPointLabel
            //
            this.upperTrimPointLabel = new DevExpress.XtraEditors.LabelControl();
            this.upperTrimPointLabel.AccessibleName = "upperTrimPointLabel";
            this.upperTrimPointLabel.Name = "upperTrimPointLabel";
            this.upperTrimPointLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.upperTrimPointLabel.Size = new Size(100, 20);
            this.upperTrimPointLabel.Text = "Upper Trim Point:";
            this.upperTrimPointLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperTrimPointLabel.Location = new Point(10, 32);
            this.lastDPSensorTrimPointsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.upperTrimPointLabel
            });

            //
            // upperTrimPointULabel
            //
            this.upperTrimPointULabel = new DevExpress.XtraEditors.LabelControl();
            this.upperTrimPointULabel.AccessibleName = "upperTrimPointULabel";
            this.upperTrimPointULabel.Name = "upperTrimPointULabel";
            this.upperTrimPointULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.upperTrimPointULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.upperTrimPointULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.upperTrimPointULabel.Size = new Size(42, 28);
            this.upperTrimPointULabel.Text = "UOM";
            this.upperTrimPointULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperTrimPointULabel.Location = new Point(225, 26);
            this.lastDPSensorTrimPointsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.upperTrimPointULabel
            });

            //
            // upperTrimPointEdit
            //
            this.upperTrimPointEdit = new EATextEdit();
            this.upperTrimPointEdit.AccessibleName = "upperTrimPointEdit";
            this.upperTrimPointEdit.Name = "upperTrimPointEdit";
            this.upperTrimPointEdit.Size = new Size(95, 20);
            this.upperTrimPointEdit.Location = new Point(120, 30);
            this.upperTrimPointEdit.EnterMoveNextControl = true;
            this.upperTrimPointEdit.Properties.NullText = "";
            this.upperTrimPointEdit.ToolTipController = this.toolTipController;
            this.upperTrimPointEdit.ToolTip = "tt";
            this.lastDPSensorTrimPointsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.upperTrimPointEdit
            });
            this.upperTrimPointEdit.Properties.ReadOnly = true;
            this.upperTrimPointEdit.ForeColor = SystemColors.WindowText;
            this.upperTrimPointEdit.Properties.DisplayFormat.FormatString = "G6";
            this.upperTrimPointEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperTrimPointEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperTrimPointEdit.Properties.EditFormat.FormatString = "G6";
            //
            // lowerTrimPointLabel
            //
            this.lowerTrimPointLabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerTrimPointLabel.AccessibleName = "lowerTrimPointLabel";
            this.lowerTrimPointLabel.Name = "lowerTrimPointLabel";
            this.lowerTrimPointLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lowerTrimPointLabel.Size = new Size(100, 20);
            this.lowerTrimPointLabel.Text = "Lower Trim Point:";
            this.lowerTrimPointLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerTrimPointLabel.Location = new Point(10, 62);
            this.lastDPSensorTrimPointsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lowerTrimPointLabel
            });

            //
            // lowerTrimPointULabel
            //
            this.lowerTrimPointULabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerTrimPointULabel.AccessibleName = "lowerTrimPointULabel";
            this.lowerTrimPointULabel.Name = "lowerTrimPointULabel";
            this.lowerTrimPointULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.lowerTrimPointULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lowerTrimPointULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lowerTrimPointULabel.Size = new Size(42, 28);
            this.lowerTrimPointULabel.Text = "UOM";
            this.lowerTrimPointULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerTrimPointULabel.Location = new Point(225, 56);
            this.lastDPSensorTrimPointsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lowerTrimPointULabel
            });

            //
            // lowerTrimPointEdit
            //
            this.lowerTrimPointEdit = new EATextEdit();
            this.lowerTrimPointEdit.AccessibleName = "lowerTrimPointEdit";
            this.lowerTrimPointEdit.Name = "lowerTrimPointEdit";
            this.lowerTrimPointEdit.Size = new Size(95, 20);
            this.lowerTrimPointEdit.Location = new Point(120, 60);
            this.lowerTrimPointEdit.EnterMoveNextControl = true;
            this.lowerTrimPointEdit.Properties.NullText = "";
            this.lowerTrimPointEdit.ToolTipController = this.toolTipController;
            this.lowerTrimPointEdit.ToolTip = "tt";
            this.lastDPSensorTrimPointsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lowerTrimPointEdit
            });
            this.lowerTrimPointEdit.Properties.ReadOnly = true;
            this.lowerTrimPointEdit.ForeColor = SystemColors.WindowText;
            this.lowerTrimPointEdit.Properties.DisplayFormat.FormatString = "G6";
            this.lowerTrimPointEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerTrimPointEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerTrimPointEdit.Properties.EditFormat.FormatString = "G6";
            layout.Controls.Add(this.lastDPSensorTrimPointsGroup, 1, 1);
            //
            // differentialPressureSetupGroup
            //
            this.differentialPressureSetupGroup = new System.Windows.Forms.GroupBox();
            this.differentialPressureSetupGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.differentialPressureSetupGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.differentialPressureSetupGroup.Text = "Differential Pressure Setup";
            this.differentialPressureSetupGroup.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.differentialPressureSetupGroup.TabStop = false;
            this.differentialPressureSetupGroup.Name = "differentialPressureSetupGroup";
            this.differentialPressureSetupGroup.Size = new Size(256, 120);
            //
            // differentialPressureLabel
            //
            this.differentialPressureLabel = new DevExpress.XtraEditors.LabelControl();
            this.differentialPressureLabel.AccessibleName = "differentialPressureLabel";
            this.differentialPressureLabel.Name = "differentialPressureLabel";
            this.differentialPressureLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.differentialPressureLabel.Size = new Size(100, 20);
            this.differentialPressureLabel.Text = "Differential Pressure:";
            this.differentialPressureLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.differentialPressureLabel.Location = new Point(10, 32);
            this.differentialPressureSetupGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.differentialPressureLabel
            });

            //
            // differentialPressureULabel
            //
            this.differentialPressureULabel = new DevExpress.XtraEditors.LabelControl();
            this.differentialPressureULabel.AccessibleName = "differentialPressureULabel";
            this.differentialPressureULabel.Name = "differentialPressureULabel";
            this.differentialPressureULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.differentialPressureULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.differentialPressureULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.differentialPressureULabel.Size = new Size(42, 28);
            this.differentialPressureULabel.Text = "UOM";
            this.differentialPressureULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.differentialPressureULabel.Location = new Point(225, 26);
            this.differentialPressureSetupGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.differentialPressureULabel
            });

            //
            // differentialPressureEdit
            //
            this.differentialPressureEdit = new EATextEdit();
            this.differentialPressureEdit.AccessibleName = "differentialPressureEdit";
            this.differentialPressureEdit.Name = "differentialPressureEdit";
            this.differentialPressureEdit.Size = new Size(95, 20);
            this.differentialPressureEdit.Location = new Point(120, 30);
            this.differentialPressureEdit.EnterMoveNextControl = true;
            this.differentialPressureEdit.Properties.NullText = "";
            this.differentialPressureEdit.ToolTipController = this.toolTipController;
            this.differentialPressureEdit.ToolTip = "tt";
            this.differentialPressureSetupGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.differentialPressureEdit
            });
            this.differentialPressureEdit.Properties.ReadOnly = true;
            this.differentialPressureEdit.ForeColor = SystemColors.WindowText;
            this.differentialPressureEdit.Properties.DisplayFormat.FormatString = "F8";
            this.differentialPressureEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.differentialPressureEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.differentialPressureEdit.Properties.EditFormat.FormatString = "F8";
            //
            // differentialPressureUnitLabel
            //
            this.differentialPressureUnitLabel = new DevExpress.XtraEditors.LabelControl();
            this.differentialPressureUnitLabel.AccessibleName = "differentialPressureUnitLabel";
            this.differentialPressureUnitLabel.Name = "differentialPressureUnitLabel";
            this.differentialPressureUnitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.differentialPressureUnitLabel.Size = new Size(100, 20);
            this.differentialPressureUnitLabel.Text = "Unit:";
            this.differentialPressureUnitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.differentialPressureUnitLabel.Location = new Point(10, 62);
            this.differentialPressureSetupGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.differentialPressureUnitLabel
            });

            //
            // differentialPressureUnitCombo
            //
            this.differentialPressureUnitCombo = new BackComboBox();
            this.differentialPressureUnitCombo.AccessibleName = "differentialPressureUnitCombo";
            this.differentialPressureUnitCombo.Name = "differentialPressureUnitCombo";
            this.differentialPressureUnitCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.differentialPressureUnitCombo.Size = new Size(95, 20);
            this.differentialPressureUnitCombo.Location = new Point(120, 60);
            this.toolTipController.SetToolTip(this.differentialPressureUnitCombo, "tt");
            this.differentialPressureSetupGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.differentialPressureUnitCombo
            });

            //
            // dampingLabel
            //
            this.dampingLabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingLabel.AccessibleName = "dampingLabel";
            this.dampingLabel.Name = "dampingLabel";
            this.dampingLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.dampingLabel.Size = new Size(100, 20);
            this.dampingLabel.Text = "Damping:";
            this.dampingLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.dampingLabel.Location = new Point(10, 92);
            this.differentialPressureSetupGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.dampingLabel
            });

            //
            // dampingULabel
            //
            this.dampingULabel = new DevExpress.XtraEditors.LabelControl();
            this.dampingULabel.AccessibleName = "dampingULabel";
            this.dampingULabel.Name = "dampingULabel";
            this.dampingULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.dampingULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dampingULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dampingULabel.Size = new Size(42, 28);
            this.dampingULabel.Text = "Sec.";
            this.dampingULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.dampingULabel.Location = new Point(225, 86);
            this.differentialPressureSetupGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.dampingULabel
            });

            //
            // dampingEdit
            //
            this.dampingEdit = new EATextEdit();
            this.dampingEdit.AccessibleName = "dampingEdit";
            this.dampingEdit.Name = "dampingEdit";
            this.dampingEdit.Size = new Size(95, 20);
            this.dampingEdit.Location = new Point(120, 90);
            this.dampingEdit.EnterMoveNextControl = true;
            this.dampingEdit.Properties.NullText = "";
            this.dampingEdit.ToolTipController = this.toolTipController;
            this.dampingEdit.ToolTip = "tt";
            this.differentialPressureSetupGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.dampingEdit
            });
            this.dampingEdit.Validating += new System.ComponentModel.CancelEventHandler(this.FloatValidating);
            this.dampingEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            this.dampingEdit.Properties.DisplayFormat.FormatString = "F2";
            this.dampingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dampingEdit.Properties.EditFormat.FormatString = "G8";
            layout.Controls.Add(this.differentialPressureSetupGroup, 2, 1);
            //
            // calibrationTypeGroup
            //
            this.calibrationTypeGroup = new System.Windows.Forms.GroupBox();
            this.calibrationTypeGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.calibrationTypeGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.calibrationTypeGroup.Text = "Calibration Type";
            this.calibrationTypeGroup.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.calibrationTypeGroup.TabStop = false;
            this.calibrationTypeGroup.Name = "calibrationTypeGroup";
            this.calibrationTypeGroup.Size = new Size(256, 60);
            //
            // calibrationTypeLabel
            //
            this.calibrationTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.calibrationTypeLabel.AccessibleName = "calibrationTypeLabel";
            this.calibrationTypeLabel.Name = "calibrationTypeLabel";
            this.calibrationTypeLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.calibrationTypeLabel.Size = new Size(100, 20);
            this.calibrationTypeLabel.Text = "Diff Pressure Calibration:";
            this.calibrationTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.calibrationTypeLabel.Location = new Point(10, 32);
            this.calibrationTypeGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.calibrationTypeLabel
            });

            //
            // calibrationTypeCombo
            //
            this.calibrationTypeCombo = new BackComboBox();
            this.calibrationTypeCombo.AccessibleName = "calibrationTypeCombo";
            this.calibrationTypeCombo.Name = "calibrationTypeCombo";
            this.calibrationTypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.calibrationTypeCombo.Size = new Size(95, 20);
            this.calibrationTypeCombo.Location = new Point(120, 30);
            this.toolTipController.SetToolTip(this.calibrationTypeCombo, "tt");
            this.calibrationTypeGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.calibrationTypeCombo
            });

            layout.Controls.Add(this.calibrationTypeGroup, 0, 2);
            //
            // differentialPressureSensorLimitsGroup
            //
            this.differentialPressureSensorLimitsGroup = new System.Windows.Forms.GroupBox();
            this.differentialPressureSensorLimitsGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.differentialPressureSensorLimitsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.differentialPressureSensorLimitsGroup.Text = "Differential Pressure Sensor Limits";
            this.differentialPressureSensorLimitsGroup.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.differentialPressureSensorLimitsGroup.TabStop = false;
            this.differentialPressureSensorLimitsGroup.Name = "differentialPressureSensorLimitsGroup";
            this.differentialPressureSensorLimitsGroup.Size = new Size(256, 120);
            //
            // upperSensorLimitLabel
            //
            this.upperSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.upperSensorLimitLabel.AccessibleName = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.Name = "upperSensorLimitLabel";
            this.upperSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.upperSensorLimitLabel.Size = new Size(100, 20);
            this.upperSensorLimitLabel.Text = "Upper Sensor Limit:";
            this.upperSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperSensorLimitLabel.Location = new Point(10, 32);
            this.differentialPressureSensorLimitsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.upperSensorLimitLabel
            });

            //
            // upperSensorLimitULabel
            //
            this.upperSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.upperSensorLimitULabel.AccessibleName = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.Name = "upperSensorLimitULabel";
            this.upperSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.upperSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.upperSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.upperSensorLimitULabel.Size = new Size(42, 28);
            this.upperSensorLimitULabel.Text = "UOM";
            this.upperSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.upperSensorLimitULabel.Location = new Point(225, 26);
            this.differentialPressureSensorLimitsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.upperSensorLimitULabel
            });

            //
            // upperSensorLimitEdit
            //
            this.upperSensorLimitEdit = new EATextEdit();
            this.upperSensorLimitEdit.AccessibleName = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Name = "upperSensorLimitEdit";
            this.upperSensorLimitEdit.Size = new Size(95, 20);
            this.upperSensorLimitEdit.Location = new Point(120, 30);
            this.upperSensorLimitEdit.EnterMoveNextControl = true;
            this.upperSensorLimitEdit.Properties.NullText = "";
            this.upperSensorLimitEdit.ToolTipController = this.toolTipController;
            this.upperSensorLimitEdit.ToolTip = "tt";
            this.differentialPressureSensorLimitsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.upperSensorLimitEdit
            });
            this.upperSensorLimitEdit.Properties.ReadOnly = true;
            this.upperSensorLimitEdit.ForeColor = SystemColors.WindowText;
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatString = "F6";
            this.upperSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.upperSensorLimitEdit.Properties.EditFormat.FormatString = "F6";
            //
            // lowerSensorLimitLabel
            //
            this.lowerSensorLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerSensorLimitLabel.AccessibleName = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.Name = "lowerSensorLimitLabel";
            this.lowerSensorLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lowerSensorLimitLabel.Size = new Size(100, 20);
            this.lowerSensorLimitLabel.Text = "Lower Sensor Limit:";
            this.lowerSensorLimitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerSensorLimitLabel.Location = new Point(10, 62);
            this.differentialPressureSensorLimitsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lowerSensorLimitLabel
            });

            //
            // lowerSensorLimitULabel
            //
            this.lowerSensorLimitULabel = new DevExpress.XtraEditors.LabelControl();
            this.lowerSensorLimitULabel.AccessibleName = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.Name = "lowerSensorLimitULabel";
            this.lowerSensorLimitULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.lowerSensorLimitULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lowerSensorLimitULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lowerSensorLimitULabel.Size = new Size(42, 28);
            this.lowerSensorLimitULabel.Text = "UOM";
            this.lowerSensorLimitULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.lowerSensorLimitULabel.Location = new Point(225, 56);
            this.differentialPressureSensorLimitsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lowerSensorLimitULabel
            });

            //
            // lowerSensorLimitEdit
            //
            this.lowerSensorLimitEdit = new EATextEdit();
            this.lowerSensorLimitEdit.AccessibleName = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Name = "lowerSensorLimitEdit";
            this.lowerSensorLimitEdit.Size = new Size(95, 20);
            this.lowerSensorLimitEdit.Location = new Point(120, 60);
            this.lowerSensorLimitEdit.EnterMoveNextControl = true;
            this.lowerSensorLimitEdit.Properties.NullText = "";
            this.lowerSensorLimitEdit.ToolTipController = this.toolTipController;
            this.lowerSensorLimitEdit.ToolTip = "tt";
            this.differentialPressureSensorLimitsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lowerSensorLimitEdit
            });
            this.lowerSensorLimitEdit.Properties.ReadOnly = true;
            this.lowerSensorLimitEdit.ForeColor = SystemColors.WindowText;
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatString = "F6";
            this.lowerSensorLimitEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.lowerSensorLimitEdit.Properties.EditFormat.FormatString = "F6";
            //
            // minimumSpanLabel
            //
            this.minimumSpanLabel = new DevExpress.XtraEditors.LabelControl();
            this.minimumSpanLabel.AccessibleName = "minimumSpanLabel";
            this.minimumSpanLabel.Name = "minimumSpanLabel";
            this.minimumSpanLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.minimumSpanLabel.Size = new Size(100, 20);
            this.minimumSpanLabel.Text = "Minimum Span:";
            this.minimumSpanLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.minimumSpanLabel.Location = new Point(10, 92);
            this.differentialPressureSensorLimitsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.minimumSpanLabel
            });

            //
            // minimumSpanULabel
            //
            this.minimumSpanULabel = new DevExpress.XtraEditors.LabelControl();
            this.minimumSpanULabel.AccessibleName = "minimumSpanULabel";
            this.minimumSpanULabel.Name = "minimumSpanULabel";
            this.minimumSpanULabel.AutoSizeMode = LabelAutoSizeMode.None;
            this.minimumSpanULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.minimumSpanULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.minimumSpanULabel.Size = new Size(42, 28);
            this.minimumSpanULabel.Text = "UOM";
            this.minimumSpanULabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.minimumSpanULabel.Location = new Point(225, 86);
            this.differentialPressureSensorLimitsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.minimumSpanULabel
            });

            //
            // minimumSpanEdit
            //
            this.minimumSpanEdit = new EATextEdit();
            this.minimumSpanEdit.AccessibleName = "minimumSpanEdit";
            this.minimumSpanEdit.Name = "minimumSpanEdit";
            this.minimumSpanEdit.Size = new Size(95, 20);
            this.minimumSpanEdit.Location = new Point(120, 90);
            this.minimumSpanEdit.EnterMoveNextControl = true;
            this.minimumSpanEdit.Properties.NullText = "";
            this.minimumSpanEdit.ToolTipController = this.toolTipController;
            this.minimumSpanEdit.ToolTip = "tt";
            this.differentialPressureSensorLimitsGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.minimumSpanEdit
            });
            this.minimumSpanEdit.Properties.ReadOnly = true;
            this.minimumSpanEdit.ForeColor = SystemColors.WindowText;
            this.minimumSpanEdit.Properties.DisplayFormat.FormatString = "F6";
            this.minimumSpanEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.minimumSpanEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.minimumSpanEdit.Properties.EditFormat.FormatString = "F6";
            layout.Controls.Add(this.differentialPressureSensorLimitsGroup, 1, 2);
        }

        #endregion

        private void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("Differential Pressure Calibration");
        }

        private void InitializeBinding()
        {
            //
            // deviceTagEdit
            //
            this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag,
                DeviceProperty<object>.IdHighlightColor, true,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            
            this.propertyListRW.Add(Device3051SMV.Instance.Tag);
            //
            // deviceLongTagEdit
            //
            this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.LongTag);

            //
            // upperTrimPointULabel
            //
            this.upperTrimPointULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            //
            // upperTrimPointEdit
            //
            this.upperTrimPointEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressUpperTrim, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.upperTrimPointEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressUpperTrim, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            //
            // lowerTrimPointULabel
            //
            this.lowerTrimPointULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            //
            // lowerTrimPointEdit
            //
            this.lowerTrimPointEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressLowerTrim, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.lowerTrimPointEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressLowerTrim, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            //
            // differentialPressureULabel
            //
            this.differentialPressureULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            //
            // differentialPressureEdit
            //
            this.differentialPressureEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressValue, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.differentialPressureEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressValue, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            //
            // differentialPressureUnitCombo
            //
            this.differentialPressureUnitCombo.DataSource = DeviceGuiHelpers.Instance.DiffPressUnits;
            this.differentialPressureUnitCombo.DisplayMember = "First";
            this.differentialPressureUnitCombo.ValueMember = "Second";
            this.differentialPressureUnitCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.DiffPressUnits.ListChanged +=
                    (a, e) =>
                    {
                        differentialPressureUnitCombo.DataBindings[0].ReadValue();
                        differentialPressureUnitCombo.DataBindings[1].ReadValue();
                    };
            this.differentialPressureUnitCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressUnitCode, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.differentialPressureUnitCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.DiffPressUnitCode, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.DiffPressUnitCode);
            //
            // dampingEdit
            //
            this.dampingEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressDamping, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.dampingEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressDamping, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.DiffPressDamping);

            //
            // calibrationTypeCombo
            //
            this.calibrationTypeCombo.DataSource = DeviceGuiHelpers.Instance.DiffPressCalibrationTypes;
            this.calibrationTypeCombo.DisplayMember = "First";
            this.calibrationTypeCombo.ValueMember = "Second";
            this.calibrationTypeCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.DiffPressCalibrationTypes.ListChanged +=
                    (a, e) =>
                    {
                        this.calibrationTypeCombo.DataBindings[0].ReadValue();
                        this.calibrationTypeCombo.DataBindings[1].ReadValue();
                    };
            this.calibrationTypeCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressCalibrationType, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.calibrationTypeCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.DiffPressCalibrationType, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            this.propertyListRW.Add(Device3051SMV.Instance.DiffPressCalibrationType);
            //
            // upperSensorLimitULabel
            //
            this.upperSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            //
            // upperSensorLimitEdit
            //
            this.upperSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressUSL, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.upperSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressUSL, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            //
            // lowerSensorLimitULabel
            //
            this.lowerSensorLimitULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            //
            // lowerSensorLimitEdit
            //
            this.lowerSensorLimitEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressLSL, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.lowerSensorLimitEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressLSL, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            //
            // minimumSpanULabel
            //
            this.minimumSpanULabel.DataBindings.Add("Text", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdDiffPressUnit);
            //
            // minimumSpanEdit
            //
            this.minimumSpanEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.DiffPressMinimumSpan, 
                DeviceProperty<object>.IdValue, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.minimumSpanEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.DiffPressMinimumSpan, 
                DeviceProperty<object>.IdHighlightColor, true, 
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        public DifferentialPressureCalibrationPageCtrl(MainFrame owner)
            : base(owner)
        {
            InitializeComponent();
            InitializeBinding();
            ManualCtor();
        }

        private void ManualCtor()
        {
            Finetune();
            WireButtons();
            WireConditionals();
        }

        private void WireButtons()
        {
            zeroTrimBtn.Click += new System.EventHandler(OnZeroTrimClick);
            lowerSensorTrimBtn.Click += new System.EventHandler(OnLowerSensorTrimClick);
            upperSensorTrimBtn.Click += new System.EventHandler(OnUpperSensorTrimClick);
            recallFactoryTrimBtn.Click += new System.EventHandler(OnRecallFactoryTrimClick);
        }

        private void OnUpperSensorTrimClick(object sender, EventArgs e)
        {
            var dlg = new Wizards.LowerUpperSensorTrim(
                DeviceVariableCode.PrimaryVariable,
                TrimPoint.UpperTrimPoint);
            ShowWizard(dlg, upperSensorTrimBtn);

        }

        private void OnLowerSensorTrimClick(object sender, EventArgs e)
        {
            var dlg = new Wizards.LowerUpperSensorTrim(
                DeviceVariableCode.PrimaryVariable,
                TrimPoint.LowerTrimPoint);
            ShowWizard(dlg, lowerSensorTrimBtn);
        }

        private void OnRecallFactoryTrimClick(object sender, EventArgs e)
        {
            var dlg = new Wizards.FactoryTrimDpsppt(DeviceVariableCode.PrimaryVariable);
            ShowWizard(dlg, recallFactoryTrimBtn);
        }

        private void OnZeroTrimClick(object sender, EventArgs e)
        {
            var dlg = new Wizards.ZeroTrimForm(
                DeviceVariableCode.PrimaryVariable);
            ShowWizard(dlg, zeroTrimBtn);
        }

        private void ShowWizard(Wizards.WizardBase dialog, BaseButton controlForError)
        {
            dialog.ShowDialog(this);
            if (dialog.Error)
                ControlHighliter.HighlightButton(controlForError);
            else
                ControlHighliter.UnHighlightButton(controlForError);
        }

        private void Finetune()
        {
            zeroTrimBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            lowerSensorTrimBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            upperSensorTrimBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
            recallFactoryTrimBtn.Top += DeviceGuiHelpers.TwoLineLabelDelta;
        }

        private void WireConditionals()
        {
            Device3051SMV.Instance.DiffPressUnitCode.PropertyChanged +=
                (a, e) =>
                    {
                        ChangeEditboxFormat(upperTrimPointEdit, DeviceVariableCode.PrimaryVariable);
						ChangeEditboxFormat(lowerTrimPointEdit, DeviceVariableCode.PrimaryVariable);
						ChangeEditboxFormat(differentialPressureEdit, DeviceVariableCode.PrimaryVariable);
						ChangeEditboxFormat(upperSensorLimitEdit, DeviceVariableCode.PrimaryVariable);
						ChangeEditboxFormat(lowerSensorLimitEdit, DeviceVariableCode.PrimaryVariable);
						ChangeEditboxFormat(minimumSpanEdit, DeviceVariableCode.PrimaryVariable);
                };
        }
    }
}
