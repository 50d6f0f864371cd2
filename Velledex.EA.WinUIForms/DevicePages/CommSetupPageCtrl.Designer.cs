using System;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using System.Drawing;
using System.Windows.Forms;
using Velledex.EA.WinUIForms;

namespace Velledex.EA.WinUIForms.DevicePages
{
    partial class CommSetupPageCtrl
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = AutoScaleMode.Font;

            // BasePageCtrl properties.
            this.HeaderTextLeft = "Configure / Setup";
            this.HeaderTextRight = "Comm Setup";     
            // LookAndFeel.
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "CommSetupPageCtrl";
            this.HeaderIcon = Resources.lcd48;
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
            layout.Location = new Point(10, 40);
            layout.Size = new Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            this.Controls.Add(layout);
            
            // deviceTagGroup
            this.deviceTagGroup = new GroupBox();
            this.deviceTagGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.deviceTagGroup.TabStop = false;
            this.deviceTagGroup.Name = "deviceTagGroup";
            this.deviceTagGroup.Size = new Size(256, 90);
            
            // deviceTagLabel
            this.deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
            deviceTagLabel.AccessibleName = "deviceTagLabel";
            deviceTagLabel.Name = "deviceTagLabel";
            this.deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.deviceTagLabel.Size = new Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.deviceTagLabel.Location = new Point(10, 32);
            deviceTagGroup.Controls.Add(deviceTagLabel);
            
            // deviceTagEdit
            this.deviceTagEdit = new WinUIControls.EATextEdit();
            deviceTagEdit.AccessibleName = "deviceTagEdit";
            deviceTagEdit.Name = "deviceTagEdit";
            deviceTagEdit.Size = new Size(95, 20);
            deviceTagEdit.Location = new Point(120, 30);
            deviceTagEdit.EnterMoveNextControl = true;
            deviceTagEdit.Properties.NullText = "";
            deviceTagEdit.ToolTipController = toolTipController;
            deviceTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceTagEdit);
            this.deviceTagEdit.Properties.MaxLength = 8;
            this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.deviceTagEdit.Validating += this.PackedAsciiValidating;
            this.deviceTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            
            // deviceLongTagLabel
            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.deviceLongTagLabel.Size = new Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.deviceLongTagLabel.Location = new Point(10, 62);
            deviceTagGroup.Controls.Add(deviceLongTagLabel);
            
            // deviceLongTagEdit
            this.deviceLongTagEdit = new WinUIControls.EATextEdit();
            deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            deviceLongTagEdit.Name = "deviceLongTagEdit";
            deviceLongTagEdit.Size = new Size(95, 20);
            deviceLongTagEdit.Location = new Point(120, 60);
            deviceLongTagEdit.EnterMoveNextControl = true;
            deviceLongTagEdit.Properties.NullText = "";
            deviceLongTagEdit.ToolTipController = toolTipController;
            deviceLongTagEdit.ToolTip = "tt";
            deviceTagGroup.Controls.Add(deviceLongTagEdit);
            this.deviceLongTagEdit.Properties.MaxLength = 32;
            this.deviceLongTagEdit.Validating += this.IsoLatinValidating;
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            
            // Add group box to layout
            layout.Controls.Add(this.deviceTagGroup, 0, 0);
            
            // commSettingsGroup
            this.commSettingsGroup = new GroupBox();
            this.commSettingsGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.commSettingsGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.commSettingsGroup.Text = "Communication Settings";
            this.commSettingsGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.commSettingsGroup.TabStop = false;
            this.commSettingsGroup.Name = "commSettingsGroup";
            this.commSettingsGroup.Size = new Size(256, 90);
            
            // pollingAddressLabel
            this.pollingAddressLabel = new DevExpress.XtraEditors.LabelControl();
            pollingAddressLabel.AccessibleName = "pollingAddressLabel";
            pollingAddressLabel.Name = "pollingAddressLabel";
            this.pollingAddressLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.pollingAddressLabel.Size = new Size(100, 20);
            this.pollingAddressLabel.Text = "Polling Address:";
            this.pollingAddressLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.pollingAddressLabel.Location = new Point(10, 32);
            commSettingsGroup.Controls.Add(pollingAddressLabel);
            
            // pollingAddressEdit
            this.pollingAddressEdit = new WinUIControls.EATextEdit();
            pollingAddressEdit.AccessibleName = "pollingAddressEdit";
            pollingAddressEdit.Name = "pollingAddressEdit";
            pollingAddressEdit.Size = new Size(95, 20);
            pollingAddressEdit.Location = new Point(120, 30);
            pollingAddressEdit.EnterMoveNextControl = true;
            pollingAddressEdit.Properties.NullText = "";
            pollingAddressEdit.ToolTipController = toolTipController;
            pollingAddressEdit.ToolTip = "tt";
            commSettingsGroup.Controls.Add(pollingAddressEdit);
            this.pollingAddressEdit.Properties.MaxLength = 2;
            this.pollingAddressEdit.TextChanged += new System.EventHandler(this.EditTextChanged);
            
            // loopCurrModeLabel
            this.loopCurrModeLabel = new DevExpress.XtraEditors.LabelControl();
            loopCurrModeLabel.AccessibleName = "loopCurrModeLabel";
            loopCurrModeLabel.Name = "loopCurrModeLabel";
            this.loopCurrModeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.loopCurrModeLabel.Size = new Size(100, 20);
            this.loopCurrModeLabel.Text = "Loop Current Mode:";
            this.loopCurrModeLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.loopCurrModeLabel.Location = new Point(10, 62);
            commSettingsGroup.Controls.Add(loopCurrModeLabel);
            
            // loopCurrModeCombo
            this.loopCurrModeCombo = new WinUIControls.BackComboBox();
            loopCurrModeCombo.AccessibleName = "loopCurrModeCombo";
            loopCurrModeCombo.Name = "loopCurrModeCombo";
            this.loopCurrModeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            loopCurrModeCombo.Size = new Size(95, 20);
            loopCurrModeCombo.Location = new Point(120, 60);
            this.toolTipController.SetToolTip(this.loopCurrModeCombo, "tt");
            commSettingsGroup.Controls.Add(loopCurrModeCombo);
            
            // Add group box to layout
            layout.Controls.Add(this.commSettingsGroup, 0, 1);
            
            // burstModeGroup
            this.burstModeGroup = new GroupBox();
            this.burstModeGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.burstModeGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.burstModeGroup.Text = "Burst Mode";
            this.burstModeGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.burstModeGroup.TabStop = false;
            this.burstModeGroup.Name = "burstModeGroup";
            this.burstModeGroup.Size = new Size(256, 90);
            
            // burstModeEnableLabel
            this.burstModeEnableLabel = new DevExpress.XtraEditors.LabelControl();
            burstModeEnableLabel.AccessibleName = "burstModeEnableLabel";
            burstModeEnableLabel.Name = "burstModeEnableLabel";
            this.burstModeEnableLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.burstModeEnableLabel.Size = new Size(100, 20);
            this.burstModeEnableLabel.Text = "Burst Mode Enable:";
            this.burstModeEnableLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.burstModeEnableLabel.Location = new Point(10, 32);
            burstModeGroup.Controls.Add(burstModeEnableLabel);
            
            // burstModeEnableCombo
            this.burstModeEnableCombo = new WinUIControls.BackComboBox();
            burstModeEnableCombo.AccessibleName = "burstModeEnableCombo";
            burstModeEnableCombo.Name = "burstModeEnableCombo";
            this.burstModeEnableCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            burstModeEnableCombo.Size = new Size(95, 20);
            burstModeEnableCombo.Location = new Point(120, 30);
            this.toolTipController.SetToolTip(this.burstModeEnableCombo, "tt");
            burstModeGroup.Controls.Add(burstModeEnableCombo);
            
            // burstOptionLabel
            this.burstOptionLabel = new DevExpress.XtraEditors.LabelControl();
            burstOptionLabel.AccessibleName = "burstOptionLabel";
            burstOptionLabel.Name = "burstOptionLabel";
            this.burstOptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.burstOptionLabel.Size = new Size(100, 20);
            this.burstOptionLabel.Text = "Burst Option:";
            this.burstOptionLabel.ForeColor = Color.FromArgb(43, 48, 69);
            this.burstOptionLabel.Location = new Point(10, 62);
            burstModeGroup.Controls.Add(burstOptionLabel);
            
            // burstOptionCombo
            this.burstOptionCombo = new WinUIControls.BackComboBox();
            burstOptionCombo.AccessibleName = "burstOptionCombo";
            burstOptionCombo.Name = "burstOptionCombo";
            this.burstOptionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            burstOptionCombo.Size = new Size(95, 20);
            burstOptionCombo.Location = new Point(120, 60);
            this.toolTipController.SetToolTip(this.burstOptionCombo, "tt");
            burstModeGroup.Controls.Add(burstOptionCombo);
            
            // Add group box to layout
            layout.Controls.Add(this.burstModeGroup, 0, 2);
            
            // burstSlotGroup
            this.burstSlotGroup = new GroupBox();
            this.burstSlotGroup.ForeColor = Color.FromArgb(108, 121, 173);
            this.burstSlotGroup.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.burstSlotGroup.Text = "Burst Variable Slot Definition";
            this.burstSlotGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.burstSlotGroup.TabStop = false;
            this.burstSlotGroup.Name = "burstSlotGroup";
            this.burstSlotGroup.Size = new Size(256, 150);
            
            // burstSlot0Label
            this.burstSlot0Label = new DevExpress.XtraEditors.LabelControl();
            burstSlot0Label.AccessibleName = "burstSlot0Label";
            burstSlot0Label.Name = "burstSlot0Label";
            this.burstSlot0Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.burstSlot0Label.Size = new Size(100, 20);
            this.burstSlot0Label.Text = "Slot 0:";
            this.burstSlot0Label.ForeColor = Color.FromArgb(43, 48, 69);
            this.burstSlot0Label.Location = new Point(10, 32);
            burstSlotGroup.Controls.Add(burstSlot0Label);
            
            // burstSlot0Combo
            this.burstSlot0Combo = new WinUIControls.BackComboBox();
            burstSlot0Combo.AccessibleName = "burstSlot0Combo";
            burstSlot0Combo.Name = "burstSlot0Combo";
            this.burstSlot0Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            burstSlot0Combo.Size = new Size(95, 20);
            burstSlot0Combo.Location = new Point(120, 30);
            this.toolTipController.SetToolTip(this.burstSlot0Combo, "tt");
            burstSlotGroup.Controls.Add(burstSlot0Combo);
            
            // burstSlot1Label
            this.burstSlot1Label = new DevExpress.XtraEditors.LabelControl();
            burstSlot1Label.AccessibleName = "burstSlot1Label";
            burstSlot1Label.Name = "burstSlot1Label";
            this.burstSlot1Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.burstSlot1Label.Size = new Size(100, 20);
            this.burstSlot1Label.Text = "Slot 1:";
            this.burstSlot1Label.ForeColor = Color.FromArgb(43, 48, 69);
            this.burstSlot1Label.Location = new Point(10, 62);
            burstSlotGroup.Controls.Add(burstSlot1Label);
            
            // burstSlot1Combo
            this.burstSlot1Combo = new WinUIControls.BackComboBox();
            burstSlot1Combo.AccessibleName = "burstSlot1Combo";
            burstSlot1Combo.Name = "burstSlot1Combo";
            this.burstSlot1Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            burstSlot1Combo.Size = new Size(95, 20);
            burstSlot1Combo.Location = new Point(120, 60);
            this.toolTipController.SetToolTip(this.burstSlot1Combo, "tt");
            burstSlotGroup.Controls.Add(burstSlot1Combo);
            
            // burstSlot2Label
            this.burstSlot2Label = new DevExpress.XtraEditors.LabelControl();
            burstSlot2Label.AccessibleName = "burstSlot2Label";
            burstSlot2Label.Name = "burstSlot2Label";
            this.burstSlot2Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.burstSlot2Label.Size = new Size(100, 20);
            this.burstSlot2Label.Text = "Slot 2:";
            this.burstSlot2Label.ForeColor = Color.FromArgb(43, 48, 69);
            this.burstSlot2Label.Location = new Point(10, 92);
            burstSlotGroup.Controls.Add(burstSlot2Label);
            
            // burstSlot2Combo
            this.burstSlot2Combo = new WinUIControls.BackComboBox();
            burstSlot2Combo.AccessibleName = "burstSlot2Combo";
            burstSlot2Combo.Name = "burstSlot2Combo";
            this.burstSlot2Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            burstSlot2Combo.Size = new Size(95, 20);
            burstSlot2Combo.Location = new Point(120, 90);
            this.toolTipController.SetToolTip(this.burstSlot2Combo, "tt");
            burstSlotGroup.Controls.Add(burstSlot2Combo);
            
            // burstSlot3Label
            this.burstSlot3Label = new DevExpress.XtraEditors.LabelControl();
            burstSlot3Label.AccessibleName = "burstSlot3Label";
            burstSlot3Label.Name = "burstSlot3Label";
            this.burstSlot3Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.burstSlot3Label.Size = new Size(100, 20);
            this.burstSlot3Label.Text = "Slot 3:";
            this.burstSlot3Label.ForeColor = Color.FromArgb(43, 48, 69);
            this.burstSlot3Label.Location = new Point(10, 122);
            burstSlotGroup.Controls.Add(burstSlot3Label);
            
            // burstSlot3Combo
            this.burstSlot3Combo = new WinUIControls.BackComboBox();
            burstSlot3Combo.AccessibleName = "burstSlot3Combo";
            burstSlot3Combo.Name = "burstSlot3Combo";
            this.burstSlot3Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            burstSlot3Combo.Size = new Size(95, 20);
            burstSlot3Combo.Location = new Point(120, 120);
            this.toolTipController.SetToolTip(this.burstSlot3Combo, "tt");
            burstSlotGroup.Controls.Add(burstSlot3Combo);
            
            // Add group box to layout
            layout.Controls.Add(this.burstSlotGroup, 1, 2);
        }
        #endregion
        
        private void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("Comm Setup");
        }

        private void InitializeBinding()
        {
            // deviceTagEdit
            this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.Tag);
            
            // deviceLongTagEdit
            this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.LongTag);

            // pollingAddressEdit
            this.pollingAddressEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.CommPollingAddress,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.pollingAddressEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.CommPollingAddress,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.CommPollingAddress);
            
            // loopCurrModeCombo
            this.loopCurrModeCombo.DataSource = DeviceGuiHelpers.Instance.CommLoopModeOptions;
            this.loopCurrModeCombo.DisplayMember = "First";
            this.loopCurrModeCombo.ValueMember = "Second";
            this.loopCurrModeCombo.Font = new Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.CommLoopModeOptions.ListChanged += (a, e) =>
            {
                loopCurrModeCombo.DataBindings[0].ReadValue();
                loopCurrModeCombo.DataBindings[1].ReadValue();
            };
            this.loopCurrModeCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.CommLoopMode,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.loopCurrModeCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.CommLoopMode,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.CommLoopMode);
            
            // burstModeEnableCombo
            this.burstModeEnableCombo.DataSource = DeviceGuiHelpers.Instance.CommBurstEnableOptions;
            this.burstModeEnableCombo.DisplayMember = "First";
            this.burstModeEnableCombo.ValueMember = "Second";
            this.burstModeEnableCombo.Font = new Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.CommBurstEnableOptions.ListChanged += (a, e) =>
            {
                burstModeEnableCombo.DataBindings[0].ReadValue();
                burstModeEnableCombo.DataBindings[1].ReadValue();
            };
            this.burstModeEnableCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.CommBurstEnable,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.burstModeEnableCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.CommBurstEnable,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.CommBurstEnable);
            
            // burstOptionCombo
            this.burstOptionCombo.DataSource = DeviceGuiHelpers.Instance.CommBurstOptions;
            this.burstOptionCombo.DisplayMember = "First";
            this.burstOptionCombo.ValueMember = "Second";
            this.burstOptionCombo.Font = new Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.CommBurstOptions.ListChanged += (a, e) =>
            {
                burstOptionCombo.DataBindings[0].ReadValue();
                burstOptionCombo.DataBindings[1].ReadValue();
            };
            this.burstOptionCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.CommBurstOption,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.burstOptionCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.CommBurstOption,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.CommBurstOption);
            
            // burstSlot0Combo
            this.burstSlot0Combo.DataSource = DeviceGuiHelpers.Instance.CommBurstSlot0Options;
            this.burstSlot0Combo.DisplayMember = "First";
            this.burstSlot0Combo.ValueMember = "Second";
            this.burstSlot0Combo.Font = new Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.CommBurstSlot0Options.ListChanged += (a, e) =>
            {
                burstSlot0Combo.DataBindings[0].ReadValue();
                burstSlot0Combo.DataBindings[1].ReadValue();
            };
            this.burstSlot0Combo.DataBindings.Add("BackColor", Device3051SMV.Instance.CommBurstSlot0,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.burstSlot0Combo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.CommBurstSlot0,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.CommBurstSlot0);
            
            // burstSlot1Combo
            this.burstSlot1Combo.DataSource = DeviceGuiHelpers.Instance.CommBurstSlot1Options;
            this.burstSlot1Combo.DisplayMember = "First";
            this.burstSlot1Combo.ValueMember = "Second";
            this.burstSlot1Combo.Font = new Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.CommBurstSlot1Options.ListChanged += (a, e) =>
            {
                burstSlot1Combo.DataBindings[0].ReadValue();
                burstSlot1Combo.DataBindings[1].ReadValue();
            };
            this.burstSlot1Combo.DataBindings.Add("BackColor", Device3051SMV.Instance.CommBurstSlot1,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.burstSlot1Combo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.CommBurstSlot1,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.CommBurstSlot1);
            
            // burstSlot2Combo
            this.burstSlot2Combo.DataSource = DeviceGuiHelpers.Instance.CommBurstSlot2Options;
            this.burstSlot2Combo.DisplayMember = "First";
            this.burstSlot2Combo.ValueMember = "Second";
            this.burstSlot2Combo.Font = new Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.CommBurstSlot2Options.ListChanged += (a, e) =>
            {
                burstSlot2Combo.DataBindings[0].ReadValue();
                burstSlot2Combo.DataBindings[1].ReadValue();
            };
            this.burstSlot2Combo.DataBindings.Add("BackColor", Device3051SMV.Instance.CommBurstSlot2,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.burstSlot2Combo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.CommBurstSlot2,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.CommBurstSlot2);
            
            // burstSlot3Combo
            this.burstSlot3Combo.DataSource = DeviceGuiHelpers.Instance.CommBurstSlot3Options;
            this.burstSlot3Combo.DisplayMember = "First";
            this.burstSlot3Combo.ValueMember = "Second";
            this.burstSlot3Combo.Font = new Font("Tahoma", 8.25F);
            DeviceGuiHelpers.Instance.CommBurstSlot3Options.ListChanged += (a, e) =>
            {
                burstSlot3Combo.DataBindings[0].ReadValue();
                burstSlot3Combo.DataBindings[1].ReadValue();
            };
            this.burstSlot3Combo.DataBindings.Add("BackColor", Device3051SMV.Instance.CommBurstSlot3,
                DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.burstSlot3Combo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.CommBurstSlot3,
                DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.CommBurstSlot3);
        }
        // Control variables
        private GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private WinUIControls.EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private WinUIControls.EATextEdit deviceLongTagEdit;
        private GroupBox commSettingsGroup;
        private DevExpress.XtraEditors.LabelControl pollingAddressLabel;
        private WinUIControls.EATextEdit pollingAddressEdit;
        private DevExpress.XtraEditors.LabelControl loopCurrModeLabel;
        private WinUIControls.BackComboBox loopCurrModeCombo;
        private GroupBox burstModeGroup;
        private DevExpress.XtraEditors.LabelControl burstModeEnableLabel;
        private WinUIControls.BackComboBox burstModeEnableCombo;
        private DevExpress.XtraEditors.LabelControl burstOptionLabel;
        private WinUIControls.BackComboBox burstOptionCombo;
        private GroupBox burstSlotGroup;
        private DevExpress.XtraEditors.LabelControl burstSlot0Label;
        private WinUIControls.BackComboBox burstSlot0Combo;
        private DevExpress.XtraEditors.LabelControl burstSlot1Label;
        private WinUIControls.BackComboBox burstSlot1Combo;
        private DevExpress.XtraEditors.LabelControl burstSlot2Label;
        private WinUIControls.BackComboBox burstSlot2Combo;
        private DevExpress.XtraEditors.LabelControl burstSlot3Label;
        private WinUIControls.BackComboBox burstSlot3Combo;
    }
}
