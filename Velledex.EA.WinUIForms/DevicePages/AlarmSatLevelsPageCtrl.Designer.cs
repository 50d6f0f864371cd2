using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.WinUIForms.DevicePages.Wizards;
using DevExpress.XtraEditors.Repository;

using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.EA.DataAccess;


namespace Velledex.EA.WinUIForms.DevicePages
{
    internal class AlarmSatLevelsPageCtrl : BasePageCtrl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private EATextEdit deviceLongTagEdit;
        private System.Windows.Forms.GroupBox alarmSatLevelsGroup;
        private DevExpress.XtraEditors.LabelControl alarmDirectionLabel;
        private EATextEdit alarmDirectionEdit;
        private DevExpress.XtraEditors.LabelControl alarmHighLabel;
        private DevExpress.XtraEditors.LabelControl alarmHighULabel;
        private EATextEdit alarmHighEdit;
        private DevExpress.XtraEditors.LabelControl saturationHightLabel;
        private DevExpress.XtraEditors.LabelControl saturationHightULabel;
        private EATextEdit saturationHightEdit;
        private DevExpress.XtraEditors.LabelControl saturationLowLabel;
        private DevExpress.XtraEditors.LabelControl saturationLowULabel;
        private EATextEdit saturationLowEdit;
        private DevExpress.XtraEditors.LabelControl alarmLowLabel;
        private DevExpress.XtraEditors.LabelControl alarmLowULabel;
        private EATextEdit alarmLowEdit;
        private DevExpress.XtraEditors.SimpleButton alarmSatLevelsConfigureBtn;
        
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            // 
            // this
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Alarm / Sat Levels";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "AlarmSatLevelsPageCtrl";
            this.HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;

            // 
            // helpBtn
            // 
            this.helpBtn.Click += new System.EventHandler(OnHelpBtn);

            // 
            //  layout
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
            layout.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            this.Controls.Add(layout);

            //
            // deviceTagGroup
            //
            this.deviceTagGroup = new System.Windows.Forms.GroupBox();
            this.deviceTagGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new System.Drawing.Size(256, 90);

            //
            // deviceTagLabel
            //
            this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceTagLabel.AccessibleName = "deviceTagLabel";
            this.deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.deviceTagLabel.Location = new System.Drawing.Point(10, 32);
            this.deviceTagGroup.Controls.Add(this.deviceTagLabel);

            // 
            // tagEdit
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
            this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new System.EventHandler(EditTextChanged);
           
            // 
            // deviceLongTagLabel
            // 
            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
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
            this.deviceLongTagEdit.Properties.MaxLength   = 32;
            this.deviceLongTagEdit.Validating += new System.ComponentModel.CancelEventHandler(IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(EditTextChanged);
            
            layout.Controls.Add(this.deviceTagGroup, 0, 0);


            //
            // alarmSatLevelsGroup
            //
            this.alarmSatLevelsGroup = new System.Windows.Forms.GroupBox();
            this.alarmSatLevelsGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.alarmSatLevelsGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
            this.alarmSatLevelsGroup.Text = "Alarm / Saturation Levels";
            this.alarmSatLevelsGroup.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.alarmSatLevelsGroup.TabStop = false;
            this.alarmSatLevelsGroup.Name = "alarmSatLevelsGroup";
            this.alarmSatLevelsGroup.Size = new System.Drawing.Size(533, 180);
            
            // 
            // alarmDirectionLbl
            // 
            this.alarmDirectionLabel = new DevExpress.XtraEditors.LabelControl();
            this.alarmDirectionLabel.AccessibleName = "alarmDirectionLabel";
            this.alarmDirectionLabel.Name = "alarmDirectionLabel";
            this.alarmDirectionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.alarmDirectionLabel.Size = new System.Drawing.Size(100, 20);
            this.alarmDirectionLabel.Text = "Alarm Direction:";
            this.alarmDirectionLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.alarmDirectionLabel.Location = new System.Drawing.Point(10, 32);
            this.alarmSatLevelsGroup.Controls.Add(this.alarmDirectionLabel);

            // 
            // alarmDirectionEdit
            // 
            this.alarmDirectionEdit = new EATextEdit();
            this.alarmDirectionEdit.AccessibleName = "alarmDirectionEdit";
            this.alarmDirectionEdit.Name = "alarmDirectionEdit";
            this.alarmDirectionEdit.Size = new System.Drawing.Size(95, 20);
            this.alarmDirectionEdit.Location = new System.Drawing.Point(120, 30);
            this.alarmDirectionEdit.EnterMoveNextControl = true;
            this.alarmDirectionEdit.Properties.NullText = "";
            this.alarmDirectionEdit.ToolTipController = this.toolTipController;
            this.alarmDirectionEdit.ToolTip = "tt";
            this.alarmSatLevelsGroup.Controls.Add(this.alarmDirectionEdit);
            this.alarmDirectionEdit.Properties.ReadOnly = true;
            this.alarmDirectionEdit.ForeColor = System.Drawing.SystemColors.WindowText;
    
            // 
            // alarmHighLbl
            // 
            this.alarmHighLabel = new DevExpress.XtraEditors.LabelControl();
            this.alarmHighLabel.AccessibleName = "alarmHighLabel";
            this.alarmHighLabel.Name = "alarmHighLabel";
            this.alarmHighLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.alarmHighLabel.Size = new System.Drawing.Size(100, 20);
            this.alarmHighLabel.Text = "High Alarm:";
            this.alarmHighLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.alarmHighLabel.Location = new System.Drawing.Point(10, 62);
            this.alarmSatLevelsGroup.Controls.Add(this.alarmHighLabel);
            
            // 
            // alarmHighULabel
            // 
            this.alarmHighULabel = new DevExpress.XtraEditors.LabelControl();
            this.alarmHighULabel.AccessibleName = "alarmHighULabel";
            this.alarmHighULabel.Name = "alarmHighULabel";
            this.alarmHighULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.alarmHighULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.alarmHighULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.alarmHighULabel.Size = new System.Drawing.Size(42, 28);
            this.alarmHighULabel.Text = "mA";
            this.alarmHighULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.alarmHighULabel.Location = new System.Drawing.Point(225, 56);
            this.alarmSatLevelsGroup.Controls.Add(this.alarmHighULabel);
           
            // 
            // alarmHighEdit
            // 
            this.alarmHighEdit = new EATextEdit();
            this.alarmHighEdit.AccessibleName = "alarmHighEdit";
            this.alarmHighEdit.Name = "alarmHighEdit";
            this.alarmHighEdit.Size = new System.Drawing.Size(95, 20);
            this.alarmHighEdit.Location = new System.Drawing.Point(120, 60);
            this.alarmHighEdit.EnterMoveNextControl = true;
            this.alarmHighEdit.Properties.NullText = "";
            this.alarmHighEdit.ToolTipController = this.toolTipController;
            this.alarmHighEdit.ToolTip = "tt";
            this.alarmSatLevelsGroup.Controls.Add(this.alarmHighEdit);
            this.alarmHighEdit.Properties.ReadOnly = true;
            this.alarmHighEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.alarmHighEdit.Properties.DisplayFormat.FormatString = "F3";
            this.alarmHighEdit.Properties.DisplayFormat.FormatType  = DevExpress.Utils.FormatType.Custom;
            this.alarmHighEdit.Properties.EditFormat.FormatType     = DevExpress.Utils.FormatType.Custom;
            this.alarmHighEdit.Properties.EditFormat.FormatString   = "F3";

            // 
            // saturationHightLbl
            // 
            this.saturationHightLabel = new DevExpress.XtraEditors.LabelControl();
            this.saturationHightLabel.AccessibleName = "saturationHightLabel";
            this.saturationHightLabel.Name = "saturationHightLabel";
            this.saturationHightLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.saturationHightLabel.Size = new System.Drawing.Size(100, 20);
            this.saturationHightLabel.Text = "High Saturation:";
            this.saturationHightLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.saturationHightLabel.Location = new System.Drawing.Point(10, 92);
            this.alarmSatLevelsGroup.Controls.Add(this.saturationHightLabel);
            
            // 
            // saturationHightULabel
            // 
            this.saturationHightULabel = new DevExpress.XtraEditors.LabelControl();
            this.saturationHightULabel.AccessibleName = "saturationHightULabel";
            this.saturationHightULabel.Name = "saturationHightULabel";
            this.saturationHightULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.saturationHightULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.saturationHightULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.saturationHightULabel.Size = new System.Drawing.Size(42, 28);
            this.saturationHightULabel.Text = "mA";
            this.saturationHightULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.saturationHightULabel.Location = new System.Drawing.Point(225, 86);
            this.alarmSatLevelsGroup.Controls.Add(this.saturationHightULabel);
           
            // 
            // saturationHightEdit
            // 
            this.saturationHightEdit = new EATextEdit();
            this.saturationHightEdit.AccessibleName = "saturationHightEdit";
            this.saturationHightEdit.Name = "saturationHightEdit";
            this.saturationHightEdit.Size = new System.Drawing.Size(95, 20);
            this.saturationHightEdit.Location = new System.Drawing.Point(120, 90);
            this.saturationHightEdit.EnterMoveNextControl = true;
            this.saturationHightEdit.Properties.NullText = "";
            this.saturationHightEdit.ToolTipController = this.toolTipController;
            this.saturationHightEdit.ToolTip = "tt";
            this.alarmSatLevelsGroup.Controls.Add(this.saturationHightEdit);
            this.saturationHightEdit.Properties.ReadOnly = true;
            this.saturationHightEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.saturationHightEdit.Properties.DisplayFormat.FormatString = "F3";
            this.saturationHightEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.saturationHightEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.saturationHightEdit.Properties.EditFormat.FormatString = "F3";

            // 
            // saturationLowLabel
            // 
            this.saturationLowLabel = new DevExpress.XtraEditors.LabelControl();
            this.saturationLowLabel.AccessibleName = "saturationLowLabel";
            this.saturationLowLabel.Name = "saturationLowLabel";
            this.saturationLowLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.saturationLowLabel.Size = new System.Drawing.Size(100, 20);
            this.saturationLowLabel.Text = "Low Saturation:";
            this.saturationLowLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.saturationLowLabel.Location = new System.Drawing.Point(10, 122);
            this.alarmSatLevelsGroup.Controls.Add(this.saturationLowLabel);
            
            // 
            // saturationLowULabel
            // 
            this.saturationLowULabel = new DevExpress.XtraEditors.LabelControl();
            this.saturationLowULabel.AccessibleName = "saturationLowULabel";
            this.saturationLowULabel.Name = "saturationLowULabel";
            this.saturationLowULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.saturationLowULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.saturationLowULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.saturationLowULabel.Size = new System.Drawing.Size(42, 28);
            this.saturationLowULabel.Text = "mA";
            this.saturationLowULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.saturationLowULabel.Location = new System.Drawing.Point(225, 116);
            this.alarmSatLevelsGroup.Controls.Add(this.saturationLowULabel);
           
            // 
            // saturationLowEdit
            // 
            this.saturationLowEdit = new EATextEdit();
            this.saturationLowEdit.AccessibleName = "saturationLowEdit";
            this.saturationLowEdit.Name = "saturationLowEdit";
            this.saturationLowEdit.Size = new System.Drawing.Size(95, 20);
            this.saturationLowEdit.Location = new System.Drawing.Point(120, 120);
            this.saturationLowEdit.EnterMoveNextControl = true;
            this.saturationLowEdit.Properties.NullText = "";
            this.saturationLowEdit.ToolTipController = this.toolTipController;
            this.saturationLowEdit.ToolTip = "tt";
            this.alarmSatLevelsGroup.Controls.Add(this.saturationLowEdit);
            this.saturationLowEdit.Properties.ReadOnly = true;
            this.saturationLowEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.saturationLowEdit.Properties.DisplayFormat.FormatString = "F3";
            this.saturationLowEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.saturationLowEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.saturationLowEdit.Properties.EditFormat.FormatString = "F3";

            // 
            // alarmLowLabel
            // 
            this.alarmLowLabel = new DevExpress.XtraEditors.LabelControl();
            this.alarmLowLabel.AccessibleName = "alarmLowLabel";
            this.alarmLowLabel.Name = "alarmLowLabel";
            this.alarmLowLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.alarmLowLabel.Size = new System.Drawing.Size(100, 20);
            this.alarmLowLabel.Text = "Low Alarm:";
            this.alarmLowLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.alarmLowLabel.Location = new System.Drawing.Point(10, 152);
            this.alarmSatLevelsGroup.Controls.Add(this.alarmLowLabel);
            
            // 
            // alarmLowULabel
            // 
            this.alarmLowULabel = new DevExpress.XtraEditors.LabelControl();
            this.alarmLowULabel.AccessibleName = "alarmLowULabel";
            this.alarmLowULabel.Name = "alarmLowULabel";
            this.alarmLowULabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.alarmLowULabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.alarmLowULabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.alarmLowULabel.Size = new System.Drawing.Size(42, 28);
            this.alarmLowULabel.Text = "mA";
            this.alarmLowULabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.alarmLowULabel.Location = new System.Drawing.Point(225, 146);
            this.alarmSatLevelsGroup.Controls.Add(this.alarmLowULabel);
           
            // 
            // alarmLowEdit
            // 
            this.alarmLowEdit = new EATextEdit();
            this.alarmLowEdit.AccessibleName = "alarmLowEdit";
            this.alarmLowEdit.Name = "alarmLowEdit";
            this.alarmLowEdit.Size = new System.Drawing.Size(95, 20);
            this.alarmLowEdit.Location = new System.Drawing.Point(120, 150);
            this.alarmLowEdit.EnterMoveNextControl = true;
            this.alarmLowEdit.Properties.NullText = "";
            this.alarmLowEdit.ToolTipController = this.toolTipController;
            this.alarmLowEdit.ToolTip = "tt";
            this.alarmSatLevelsGroup.Controls.Add(this.alarmLowEdit);
            this.alarmLowEdit.Properties.ReadOnly = true;
            this.alarmLowEdit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.alarmLowEdit.Properties.DisplayFormat.FormatString = "F3";
            this.alarmLowEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.alarmLowEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.alarmLowEdit.Properties.EditFormat.FormatString = "F3";
            
            // 
            // alarmSatLevelsConfigureBtn
            // 
            this.alarmSatLevelsConfigureBtn = new DevExpress.XtraEditors.SimpleButton();
            this.alarmSatLevelsConfigureBtn.AccessibleName = "alarmSatLevelsConfigureBtn";
            this.alarmSatLevelsConfigureBtn.Name = "alarmSatLevelsConfigureBtn";
            this.alarmSatLevelsConfigureBtn.Appearance.BackColor = Color.FromArgb(248, 248, 248);
            this.alarmSatLevelsConfigureBtn.Appearance.ForeColor = Color.FromArgb(43, 48, 69);
            this.alarmSatLevelsConfigureBtn.Appearance.Options.UseBackColor = true;
            this.alarmSatLevelsConfigureBtn.Appearance.Options.UseForeColor = true;
            this.alarmSatLevelsConfigureBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.alarmSatLevelsConfigureBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.alarmSatLevelsConfigureBtn.Size = new System.Drawing.Size(245, 25);
            this.alarmSatLevelsConfigureBtn.Text = "Config Alarm / Saturation Levels";
            this.alarmSatLevelsConfigureBtn.Location = new System.Drawing.Point(286, 30);
            this.alarmSatLevelsGroup.Controls.Add(this.alarmSatLevelsConfigureBtn);
          
            layout.SetColumnSpan(this.alarmSatLevelsGroup, 2);
            layout.Controls.Add(this.alarmSatLevelsGroup, 0, 1);
        }

        private void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("AlarmSat Levels");
        }

        private void InitializeBinding()
        {
            // 
            // deviceTagEdit
            // 
            this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.Tag);

            // 
            // deviceLongTagEdit
            // 
            this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.LongTag);

            // 
            // alarmDirectionEdit
            // 
            this.alarmDirectionEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdAlarmDirection);
            
            // 
            // alarmHighEdit
            // 
            this.alarmHighEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.AlarmHighCurrent, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.alarmHighEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.AlarmHighCurrent, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            
            // 
            // saturationHightEdit
            // 
            this.saturationHightEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.AlarmHighSaturation, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.saturationHightEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.AlarmHighSaturation, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            
            // 
            // saturationLowEdit
            // 
            this.saturationLowEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.AlarmLowSaturation, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.saturationLowEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.AlarmLowSaturation, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            
            // 
            // alarmLowEdit
            // 
            this.alarmLowEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.AlarmLowCurrent, DeviceProperty<object>.IdValue, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.alarmLowEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.AlarmLowCurrent, DeviceProperty<object>.IdHighlightColor, true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        public AlarmSatLevelsPageCtrl(MainFrame owner)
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

        private void Finetune()
        {
            // 
            // configureBtn
            // 
            this.alarmSatLevelsConfigureBtn.Width /= 2;
            this.alarmSatLevelsConfigureBtn.Height *= 2;
            this.alarmSatLevelsConfigureBtn.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.alarmSatLevelsConfigureBtn.Top = this.saturationHightEdit.Top - (this.alarmSatLevelsConfigureBtn.Height - this.saturationHightEdit.Height)/2 ;
            this.alarmSatLevelsGroup.Width = this.alarmSatLevelsConfigureBtn.Right + 15;
            this.alarmSatLevelsGroup.Anchor &= (~System.Windows.Forms.AnchorStyles.Right) ;

            this.alarmDirectionEdit.BackColor = SystemColors.Control;
        }

        private void WireButtons()
        {
            this.alarmSatLevelsConfigureBtn.Click += new EventHandler(OnAlarmSatLevelsConfigureClick);
        }

        private void OnAlarmSatLevelsConfigureClick(object sender, EventArgs e)
        {
            ConfigAlarmSatLevels wizard = new ConfigAlarmSatLevels();

            wizard.ShowDialog(this);

            if (wizard.Error)
            {
                ControlHighliter.HighlightButton(this.alarmSatLevelsConfigureBtn);
            }
            else
            {
                ControlHighliter.UnHighlightButton(this.alarmSatLevelsConfigureBtn);
            }
        }

        private void WireConditionals()
        {
            Device3051SMV.Instance.AlarmHighCurrent.PropertyChanged += delegate { UpdateModified(); };
        }

        private void UpdateMethodHidhLighting()
        {
            int currentState = SystemState.Instance.AppState.GetCurrentState();

            if (currentState == 6 || currentState == 7 )
            {
                if (Device3051SMV.Instance.AlarmHighCurrent.Changed || Device3051SMV.Instance.AlarmHighSaturation.Changed ||
                     Device3051SMV.Instance.AlarmLowCurrent.Changed || Device3051SMV.Instance.AlarmLowSaturation.Changed    )
                {
                    ControlHighliter.HighlightButton(this.alarmSatLevelsConfigureBtn);
                }
                else
                {
                    ControlHighliter.UnHighlightButton(this.alarmSatLevelsConfigureBtn);
                }
            }
            else
            {
                ControlHighliter.UnHighlightButton(this.alarmSatLevelsConfigureBtn);
            }
        }

        protected override void OnAppStateChanged(int newState)
        {
            base.OnAppStateChanged(newState);

            if (newState == 6 || 
                newState == 7 ||
                newState == 4 ||
                newState == 1 ||
                newState == 2)
            {
                UpdateMethodHidhLighting();
            }
        }

        protected override bool GetModified()
        {
            if (Device3051SMV.Instance.AlarmHighCurrent.Changed)
            {
                return true;
            }

            return base.GetModified();
        }

        protected override void UpdateModified()
        {
            base.UpdateModified();
            UpdateMethodHidhLighting();
        }

        public override void OnReset()
        {
            base.OnReset();

            Device3051SMV.Instance.AlarmHighCurrent.Cancel();
            Device3051SMV.Instance.AlarmHighSaturation.Cancel();
            Device3051SMV.Instance.AlarmLowCurrent.Cancel();
            Device3051SMV.Instance.AlarmLowSaturation.Cancel();

            UpdateMethodHidhLighting();
        }
    }
}
