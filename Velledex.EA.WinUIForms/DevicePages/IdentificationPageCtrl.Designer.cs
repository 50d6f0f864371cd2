using System;
using System.Drawing;
using System.Windows.Forms;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms.DevicePages
{
    partial class IdentificationPageCtrl
    {
        /// <summary>
        /// Holds the components created in InitializeComponent so Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox deviceTagGroup;
        private DevExpress.XtraEditors.LabelControl deviceTagLabel;
        private EATextEdit deviceTagEdit;
        private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
        private EATextEdit deviceLongTagEdit;

        private System.Windows.Forms.Panel panel0Group;
        private DevExpress.XtraEditors.LabelControl dateLabel;
        private DevExpress.XtraEditors.DateEdit dateDateEdit;
        private DevExpress.XtraEditors.LabelControl descriptorLabel;
        private EATextEdit descriptorEdit;
        private DevExpress.XtraEditors.LabelControl messageLabel;
        private EATextEdit messageEdit;

        private System.Windows.Forms.GroupBox revNumGroup;
        private DevExpress.XtraEditors.LabelControl revNumUniversalLabel;
        private EATextEdit revNumUniversalEdit;
        private DevExpress.XtraEditors.LabelControl revNumFieldDeviceLabel;
        private EATextEdit revNumFieldDeviceEdit;
        private DevExpress.XtraEditors.LabelControl revNumSoftwareRevLabel;
        private EATextEdit revNumSoftwareRevEdit;
        private DevExpress.XtraEditors.LabelControl revNumHardwareRevLabel;
        private EATextEdit revNumHardwareRevEdit;

        private System.Windows.Forms.Panel panel1Group;
        private DevExpress.XtraEditors.LabelControl manufacturerLabel;
        private EATextEdit manufacturerEdit;
        private DevExpress.XtraEditors.LabelControl modelLabel;
        private EATextEdit modelEdit;
        private DevExpress.XtraEditors.LabelControl transmitterSerialNoLabel;
        private EATextEdit transmitterSerialNoEdit;
        private DevExpress.XtraEditors.LabelControl moduleSerialNoLabel;
        private EATextEdit moduleSerialNoEdit;
        private DevExpress.XtraEditors.LabelControl featureboardSerialNoLabel;
        private EATextEdit featureboardSerialNoEdit;
        private DevExpress.XtraEditors.LabelControl writeProtectLabel;
        private EATextEdit writeProtectEdit;

        private System.Windows.Forms.GroupBox modelNumGroup;
        private DevExpress.XtraEditors.LabelControl modelNum1Label;
        private EATextEdit modelNum1Edit;
        private DevExpress.XtraEditors.LabelControl modelNum2Label;
        private EATextEdit modelNum2Edit;
        private DevExpress.XtraEditors.LabelControl modelNum3Label;
        private EATextEdit modelNum3Edit;
        private DevExpress.XtraEditors.LabelControl modelNum4Label;
        private EATextEdit modelNum4Edit;

        private System.Windows.Forms.Panel panel2Group;
        private DevExpress.XtraEditors.PictureEdit smvImg;

        private System.Windows.Forms.Panel panel3Group;
        private DevExpress.XtraEditors.PictureEdit pelvatoImg;

        private System.Windows.Forms.Panel panel4Group;
        private DevExpress.XtraEditors.PictureEdit velledexImg;

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit dispose, never from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 3-by-7 table of groups and panels; sizes and positions set here are adjusted
        /// again by Finetune after binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            HeaderTextLeft = "Configure / Setup";
            HeaderTextRight = "Identification";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;

            this.Name = "IdentificationPageCtrl";
            this.HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;
            this.helpBtn.Click += new EventHandler(this.OnHelpBtn);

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
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / 3f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / 3f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / 3f));
            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new System.Drawing.Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";

            this.Controls.Add(layout);

            // 
            // deviceTagGroup
            // 
            this.deviceTagGroup = new System.Windows.Forms.GroupBox();
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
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
            this.deviceTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.deviceTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69); ;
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
            this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;            
            this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            // 
            // deviceLongTagLabel
            // 
            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.deviceLongTagLabel.Size = new System.Drawing.Size(100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69); ;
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
            this.deviceLongTagEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            layout.Controls.Add(this.deviceTagGroup, 0, 0);

            // 
            // panel0Group
            // 
            this.panel0Group = new System.Windows.Forms.Panel();
            this.panel0Group.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel0Group.TabStop = false;
            this.panel0Group.Name = "panel0Group";
            this.panel0Group.Size = new System.Drawing.Size(256, 120);
            // 
            // dateLabel
            // 
            this.dateLabel = new DevExpress.XtraEditors.LabelControl();
            this.dateLabel.AccessibleName = "dateLabel";
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.dateLabel.Size = new System.Drawing.Size(100, 20);
            this.dateLabel.Text = "Date:";
            this.dateLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.dateLabel.Location = new System.Drawing.Point(10, 32);
            this.panel0Group.Controls.Add(this.dateLabel);

            // 
            // dateDateEdit
            // 
            this.dateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.dateDateEdit.AccessibleName = "dateDateEdit";
            this.dateDateEdit.Name = "dateDateEdit";
            this.dateDateEdit.Size = new System.Drawing.Size(95, 20);
            this.dateDateEdit.Location = new System.Drawing.Point(120, 30);
            this.dateDateEdit.Properties.ShowClear = false;

            this.panel0Group.Controls.Add(this.dateDateEdit);

            // 
            // descriptorLabel
            // 
            this.descriptorLabel = new DevExpress.XtraEditors.LabelControl();
            this.descriptorLabel.AccessibleName = "descriptorLabel";
            this.descriptorLabel.Name = "descriptorLabel";
            this.descriptorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.descriptorLabel.Size = new System.Drawing.Size(100, 20);
            this.descriptorLabel.Text = "Descriptor:";
            this.descriptorLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69); ;
            this.descriptorLabel.Location = new System.Drawing.Point(10, 62);
            this.panel0Group.Controls.Add(this.descriptorLabel);

            // 
            // descriptorEdit
            // 
            this.descriptorEdit = new EATextEdit();
            this.descriptorEdit.AccessibleName = "descriptorEdit";
            this.descriptorEdit.Name = "descriptorEdit";
            this.descriptorEdit.Size = new System.Drawing.Size(95, 20);
            this.descriptorEdit.Location = new System.Drawing.Point(120, 60);
            this.descriptorEdit.EnterMoveNextControl = true;
            this.descriptorEdit.Properties.NullText = "";
            this.descriptorEdit.ToolTipController = this.toolTipController;
            this.descriptorEdit.ToolTip = "tt";

            this.panel0Group.Controls.Add(this.descriptorEdit);
            this.descriptorEdit.Properties.MaxLength = 16;
            this.descriptorEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.descriptorEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.descriptorEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            // 
            // messageLabel
            // 
            this.messageLabel = new DevExpress.XtraEditors.LabelControl();
            this.messageLabel.AccessibleName = "messageLabel";
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.messageLabel.Size = new System.Drawing.Size(100, 20);
            this.messageLabel.Text = "Message:";
            this.messageLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.messageLabel.Location = new System.Drawing.Point(10, 92);
            this.panel0Group.Controls.Add(this.messageLabel);

            // 
            // messageEdit
            // 
            this.messageEdit = new EATextEdit();
            this.messageEdit.AccessibleName = "messageEdit";
            this.messageEdit.Name = "messageEdit";
            this.messageEdit.Size = new System.Drawing.Size(95, 20);
            this.messageEdit.Location = new System.Drawing.Point(120, 90);
            this.messageEdit.EnterMoveNextControl = true;
            this.messageEdit.Properties.NullText = "";
            this.messageEdit.ToolTipController = this.toolTipController;
            this.messageEdit.ToolTip = "tt";

            this.panel0Group.Controls.Add(this.messageEdit);
            this.messageEdit.Properties.MaxLength = 32;
            this.messageEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.messageEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.messageEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            layout.Controls.Add(this.panel0Group, 1, 0);

            // 
            // revNumGroup
            // 
            this.revNumGroup = new System.Windows.Forms.GroupBox();
            this.revNumGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.revNumGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.revNumGroup.Text = "Revision Numbers";
            this.revNumGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.revNumGroup.TabStop = false;
            this.revNumGroup.Name = "revNumGroup";
            this.revNumGroup.Size = new System.Drawing.Size(256, 150);

            // 
            // revNumUniversalLabel
            // 
            this.revNumUniversalLabel = new DevExpress.XtraEditors.LabelControl();
            this.revNumUniversalLabel.AccessibleName = "revNumUniversalLabel";
            this.revNumUniversalLabel.Name = "revNumUniversalLabel";
            this.revNumUniversalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.revNumUniversalLabel.Size = new System.Drawing.Size(100, 20);
            this.revNumUniversalLabel.Text = "Universal Rev:";
            this.revNumUniversalLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.revNumUniversalLabel.Location = new System.Drawing.Point(10, 32);
            this.revNumGroup.Controls.Add(this.revNumUniversalLabel);

            // 
            // revNumUniversalEdit
            // 
            this.revNumUniversalEdit = new EATextEdit();
            this.revNumUniversalEdit.AccessibleName = "revNumUniversalEdit";
            this.revNumUniversalEdit.Name = "revNumUniversalEdit";
            this.revNumUniversalEdit.Size = new System.Drawing.Size(95, 20);
            this.revNumUniversalEdit.Location = new System.Drawing.Point(120, 30);
            this.revNumUniversalEdit.EnterMoveNextControl = true;
            this.revNumUniversalEdit.Properties.NullText = "";
            this.revNumUniversalEdit.ToolTipController = this.toolTipController;
            this.revNumUniversalEdit.ToolTip = "tt";

            this.revNumGroup.Controls.Add(this.revNumUniversalEdit);
            this.revNumUniversalEdit.Properties.ReadOnly = true;
            this.revNumUniversalEdit.ForeColor = SystemColors.WindowText;

            // 
            // revNumFieldDeviceLabel
            // 
            this.revNumFieldDeviceLabel = new DevExpress.XtraEditors.LabelControl();
            this.revNumFieldDeviceLabel.AccessibleName = "revNumFieldDeviceLabel";
            this.revNumFieldDeviceLabel.Name = "revNumFieldDeviceLabel";
            this.revNumFieldDeviceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.revNumFieldDeviceLabel.Size = new System.Drawing.Size(100, 20);
            this.revNumFieldDeviceLabel.Text = "Field Device Rev:";
            this.revNumFieldDeviceLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.revNumFieldDeviceLabel.Location = new System.Drawing.Point(10, 62);
            this.revNumGroup.Controls.Add(this.revNumFieldDeviceLabel);

            // 
            // revNumFieldDeviceEdit
            // 
            this.revNumFieldDeviceEdit = new EATextEdit();
            this.revNumFieldDeviceEdit.AccessibleName = "revNumFieldDeviceEdit";
            this.revNumFieldDeviceEdit.Name = "revNumFieldDeviceEdit";
            this.revNumFieldDeviceEdit.Size = new System.Drawing.Size(95, 20);
            this.revNumFieldDeviceEdit.Location = new System.Drawing.Point(120, 60);
            this.revNumFieldDeviceEdit.EnterMoveNextControl = true;
            this.revNumFieldDeviceEdit.Properties.NullText = "";
            this.revNumFieldDeviceEdit.ToolTipController = this.toolTipController;
            this.revNumFieldDeviceEdit.ToolTip = "tt";

            this.revNumGroup.Controls.Add(this.revNumFieldDeviceEdit);
            this.revNumFieldDeviceEdit.Properties.ReadOnly = true;
            this.revNumFieldDeviceEdit.ForeColor = SystemColors.WindowText;

            // 
            // revNumSoftwareRevLabel
            // 
            this.revNumSoftwareRevLabel = new DevExpress.XtraEditors.LabelControl();
            this.revNumSoftwareRevLabel.AccessibleName = "revNumSoftwareRevLabel";
            this.revNumSoftwareRevLabel.Name = "revNumSoftwareRevLabel";
            this.revNumSoftwareRevLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.revNumSoftwareRevLabel.Size = new System.Drawing.Size(100, 20);
            this.revNumSoftwareRevLabel.Text = "Software Rev:";
            this.revNumSoftwareRevLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.revNumSoftwareRevLabel.Location = new System.Drawing.Point(10, 92);
            this.revNumGroup.Controls.Add(this.revNumSoftwareRevLabel);

            // 
            // revNumSoftwareRevEdit
            // 
            this.revNumSoftwareRevEdit = new EATextEdit();
            this.revNumSoftwareRevEdit.AccessibleName = "revNumSoftwareRevEdit";
            this.revNumSoftwareRevEdit.Name = "revNumSoftwareRevEdit";
            this.revNumSoftwareRevEdit.Size = new System.Drawing.Size(95, 20);
            this.revNumSoftwareRevEdit.Location = new System.Drawing.Point(120, 90);
            this.revNumSoftwareRevEdit.EnterMoveNextControl = true;
            this.revNumSoftwareRevEdit.Properties.NullText = "";
            this.revNumSoftwareRevEdit.ToolTipController = this.toolTipController;
            this.revNumSoftwareRevEdit.ToolTip = "tt";

            this.revNumGroup.Controls.Add(this.revNumSoftwareRevEdit);
            this.revNumSoftwareRevEdit.Properties.ReadOnly = true;
            this.revNumSoftwareRevEdit.ForeColor = SystemColors.WindowText;

            // 
            // revNumHardwareRevLabel
            // 
            this.revNumHardwareRevLabel = new DevExpress.XtraEditors.LabelControl();
            this.revNumHardwareRevLabel.AccessibleName = "revNumHardwareRevLabel";
            this.revNumHardwareRevLabel.Name = "revNumHardwareRevLabel";
            this.revNumHardwareRevLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.revNumHardwareRevLabel.Size = new System.Drawing.Size(100, 20);
            this.revNumHardwareRevLabel.Text = "Hardware Rev:";
            this.revNumHardwareRevLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.revNumHardwareRevLabel.Location = new System.Drawing.Point(10, 122);
            this.revNumGroup.Controls.Add(this.revNumHardwareRevLabel);

            // 
            // revNumHardwareRevEdit
            // 
            this.revNumHardwareRevEdit = new EATextEdit();
            this.revNumHardwareRevEdit.AccessibleName = "revNumHardwareRevEdit";
            this.revNumHardwareRevEdit.Name = "revNumHardwareRevEdit";
            this.revNumHardwareRevEdit.Size = new System.Drawing.Size(95, 20);
            this.revNumHardwareRevEdit.Location = new System.Drawing.Point(120, 120);
            this.revNumHardwareRevEdit.EnterMoveNextControl = true;
            this.revNumHardwareRevEdit.Properties.NullText = "";
            this.revNumHardwareRevEdit.ToolTipController = this.toolTipController;
            this.revNumHardwareRevEdit.ToolTip = "tt";

            this.revNumGroup.Controls.Add(this.revNumHardwareRevEdit);
            this.revNumHardwareRevEdit.Properties.ReadOnly = true;
            this.revNumHardwareRevEdit.ForeColor = SystemColors.WindowText;

            layout.Controls.Add(this.revNumGroup, 1, 1);

            // 
            // panel1Group
            // 
            this.panel1Group = new System.Windows.Forms.Panel();
            this.panel1Group.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1Group.TabStop = false;
            this.panel1Group.Name = "panel1Group";
            this.panel1Group.Size = new System.Drawing.Size(256, 210);
            // 
            // manufacturerLabel
            // 
            this.manufacturerLabel = new DevExpress.XtraEditors.LabelControl();
            this.manufacturerLabel.AccessibleName = "manufacturerLabel";
            this.manufacturerLabel.Name = "manufacturerLabel";
            this.manufacturerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.manufacturerLabel.Size = new System.Drawing.Size(100, 20);
            this.manufacturerLabel.Text = "Manufacturer:";
            this.manufacturerLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.manufacturerLabel.Location = new System.Drawing.Point(10, 32);
            this.panel1Group.Controls.Add(this.manufacturerLabel);

            // 
            // manufacturerEdit
            // 
            this.manufacturerEdit = new EATextEdit();
            this.manufacturerEdit.AccessibleName = "manufacturerEdit";
            this.manufacturerEdit.Name = "manufacturerEdit";
            this.manufacturerEdit.Size = new System.Drawing.Size(95, 20);
            this.manufacturerEdit.Location = new System.Drawing.Point(120, 30);
            this.manufacturerEdit.EnterMoveNextControl = true;
            this.manufacturerEdit.Properties.NullText = "";
            this.manufacturerEdit.ToolTipController = this.toolTipController;
            this.manufacturerEdit.ToolTip = "tt";

            this.panel1Group.Controls.Add(this.manufacturerEdit);
            this.manufacturerEdit.Properties.ReadOnly = true;
            this.manufacturerEdit.ForeColor = SystemColors.WindowText;

            // 
            // modelLabel
            // 
            this.modelLabel = new DevExpress.XtraEditors.LabelControl();
            this.modelLabel.AccessibleName = "modelLabel";
            this.modelLabel.Name = "modelLabel";
            this.modelLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.modelLabel.Size = new System.Drawing.Size(100, 20);
            this.modelLabel.Text = "Model:";
            this.modelLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.modelLabel.Location = new System.Drawing.Point(10, 62);
            this.panel1Group.Controls.Add(this.modelLabel);

            // 
            // modelEdit
            // 
            this.modelEdit = new EATextEdit();
            this.modelEdit.AccessibleName = "modelEdit";
            this.modelEdit.Name = "modelEdit";
            this.modelEdit.Size = new System.Drawing.Size(95, 20);
            this.modelEdit.Location = new System.Drawing.Point(120, 60);
            this.modelEdit.EnterMoveNextControl = true;
            this.modelEdit.Properties.NullText = "";
            this.modelEdit.ToolTipController = this.toolTipController;
            this.modelEdit.ToolTip = "tt";

            this.panel1Group.Controls.Add(this.modelEdit);
            this.modelEdit.Properties.ReadOnly = true;
            this.modelEdit.ForeColor = SystemColors.WindowText;

            // 
            // transmitterSerialNoLabel
            // 
            this.transmitterSerialNoLabel = new DevExpress.XtraEditors.LabelControl();
            this.transmitterSerialNoLabel.AccessibleName = "transmitterSerialNoLabel";
            this.transmitterSerialNoLabel.Name = "transmitterSerialNoLabel";
            this.transmitterSerialNoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.transmitterSerialNoLabel.Size = new System.Drawing.Size(100, 20);
            this.transmitterSerialNoLabel.Text = "Transmitter S/N:";
            this.transmitterSerialNoLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.transmitterSerialNoLabel.Location = new System.Drawing.Point(10, 92);
            this.panel1Group.Controls.Add(this.transmitterSerialNoLabel);

            // 
            // transmitterSerialNoEdit
            // 
            this.transmitterSerialNoEdit = new EATextEdit();
            this.transmitterSerialNoEdit.AccessibleName = "transmitterSerialNoEdit";
            this.transmitterSerialNoEdit.Name = "transmitterSerialNoEdit";
            this.transmitterSerialNoEdit.Size = new System.Drawing.Size(95, 20);
            this.transmitterSerialNoEdit.Location = new System.Drawing.Point(120, 90);
            this.transmitterSerialNoEdit.EnterMoveNextControl = true;
            this.transmitterSerialNoEdit.Properties.NullText = "";
            this.transmitterSerialNoEdit.ToolTipController = this.toolTipController;
            this.transmitterSerialNoEdit.ToolTip = "tt";

            this.panel1Group.Controls.Add(this.transmitterSerialNoEdit);
            this.transmitterSerialNoEdit.Properties.MaxLength = 8;
            this.transmitterSerialNoEdit.TextChanged += new System.EventHandler(this.EditTextChanged);

            // 
            // moduleSerialNoLabel
            // 
            this.moduleSerialNoLabel = new DevExpress.XtraEditors.LabelControl();
            this.moduleSerialNoLabel.AccessibleName = "moduleSerialNoLabel";
            this.moduleSerialNoLabel.Name = "moduleSerialNoLabel";
            this.moduleSerialNoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.moduleSerialNoLabel.Size = new System.Drawing.Size(100, 20);
            this.moduleSerialNoLabel.Text = "Module S/N:";
            this.moduleSerialNoLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.moduleSerialNoLabel.Location = new System.Drawing.Point(10, 122);
            this.panel1Group.Controls.Add(this.moduleSerialNoLabel);

            // 
            // moduleSerialNoEdit
            // 
            this.moduleSerialNoEdit = new EATextEdit();
            this.moduleSerialNoEdit.AccessibleName = "moduleSerialNoEdit";
            this.moduleSerialNoEdit.Name = "moduleSerialNoEdit";
            this.moduleSerialNoEdit.Size = new System.Drawing.Size(95, 20);
            this.moduleSerialNoEdit.Location = new System.Drawing.Point(120, 120);
            this.moduleSerialNoEdit.EnterMoveNextControl = true;
            this.moduleSerialNoEdit.Properties.NullText = "";
            this.moduleSerialNoEdit.ToolTipController = this.toolTipController;
            this.moduleSerialNoEdit.ToolTip = "tt";

            this.panel1Group.Controls.Add(this.moduleSerialNoEdit);
            this.moduleSerialNoEdit.Properties.ReadOnly = true;
            this.moduleSerialNoEdit.ForeColor = SystemColors.WindowText;

            // 
            // featureboardSerialNoLabel
            // 
            this.featureboardSerialNoLabel = new DevExpress.XtraEditors.LabelControl();
            this.featureboardSerialNoLabel.AccessibleName = "featureboardSerialNoLabel";
            this.featureboardSerialNoLabel.Name = "featureboardSerialNoLabel";
            this.featureboardSerialNoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.featureboardSerialNoLabel.Size = new System.Drawing.Size(100, 20);
            this.featureboardSerialNoLabel.Text = "Feature Board S/N:";
            this.featureboardSerialNoLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.featureboardSerialNoLabel.Location = new System.Drawing.Point(10, 152);
            this.panel1Group.Controls.Add(this.featureboardSerialNoLabel);

            // 
            // featureboardSerialNoEdit
            // 
            this.featureboardSerialNoEdit = new EATextEdit();
            this.featureboardSerialNoEdit.AccessibleName = "featureboardSerialNoEdit";
            this.featureboardSerialNoEdit.Name = "featureboardSerialNoEdit";
            this.featureboardSerialNoEdit.Size = new System.Drawing.Size(95, 20);
            this.featureboardSerialNoEdit.Location = new System.Drawing.Point(120, 150);
            this.featureboardSerialNoEdit.EnterMoveNextControl = true;
            this.featureboardSerialNoEdit.Properties.NullText = "";
            this.featureboardSerialNoEdit.ToolTipController = this.toolTipController;
            this.featureboardSerialNoEdit.ToolTip = "tt";

            this.panel1Group.Controls.Add(this.featureboardSerialNoEdit);
            this.featureboardSerialNoEdit.Properties.ReadOnly = true;
            this.featureboardSerialNoEdit.ForeColor = SystemColors.WindowText;

            // 
            // writeProtectLabel
            // 
            this.writeProtectLabel = new DevExpress.XtraEditors.LabelControl();
            this.writeProtectLabel.AccessibleName = "writeProtectLabel";
            this.writeProtectLabel.Name = "writeProtectLabel";
            this.writeProtectLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.writeProtectLabel.Size = new System.Drawing.Size(100, 20);
            this.writeProtectLabel.Text = "Write Protect:";
            this.writeProtectLabel.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.writeProtectLabel.Location = new System.Drawing.Point(10, 182);
            this.panel1Group.Controls.Add(this.writeProtectLabel);

            // 
            // writeProtectEdit
            // 
            this.writeProtectEdit = new EATextEdit();
            this.writeProtectEdit.AccessibleName = "writeProtectEdit";
            this.writeProtectEdit.Name = "writeProtectEdit";
            this.writeProtectEdit.Size = new System.Drawing.Size(95, 20);
            this.writeProtectEdit.Location = new System.Drawing.Point(120, 180);
            this.writeProtectEdit.EnterMoveNextControl = true;
            this.writeProtectEdit.Properties.NullText = "";
            this.writeProtectEdit.ToolTipController = this.toolTipController;
            this.writeProtectEdit.ToolTip = "tt";

            this.panel1Group.Controls.Add(this.writeProtectEdit);
            this.writeProtectEdit.Properties.ReadOnly = true;
            this.writeProtectEdit.ForeColor = SystemColors.WindowText;

            layout.Controls.Add(this.panel1Group, 0, 1);

            // 
            // modelNumGroup
            // 
            this.modelNumGroup = new System.Windows.Forms.GroupBox();
            this.modelNumGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.modelNumGroup.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.modelNumGroup.Text = "Model Numbers";
            this.modelNumGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.modelNumGroup.TabStop = false;
            this.modelNumGroup.Name = "modelNumGroup";
            this.modelNumGroup.Size = new System.Drawing.Size(256, 150);
            // 
            // modelNum1Label
            // 
            this.modelNum1Label = new DevExpress.XtraEditors.LabelControl();
            this.modelNum1Label.AccessibleName = "modelNum1Label";
            this.modelNum1Label.Name = "modelNum1Label";
            this.modelNum1Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.modelNum1Label.Size = new System.Drawing.Size(100, 20);
            this.modelNum1Label.Text = "Model Number I:";
            this.modelNum1Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.modelNum1Label.Location = new System.Drawing.Point(10, 32);
            this.modelNumGroup.Controls.Add(this.modelNum1Label);

            // 
            // modelNum1Edit
            // 
            this.modelNum1Edit = new EATextEdit();
            this.modelNum1Edit.AccessibleName = "modelNum1Edit";
            this.modelNum1Edit.Name = "modelNum1Edit";
            this.modelNum1Edit.Size = new System.Drawing.Size(95, 20);
            this.modelNum1Edit.Location = new System.Drawing.Point(120, 30);
            this.modelNum1Edit.EnterMoveNextControl = true;
            this.modelNum1Edit.Properties.NullText = "";
            this.modelNum1Edit.ToolTipController = this.toolTipController;
            this.modelNum1Edit.ToolTip = "tt";

            this.modelNumGroup.Controls.Add(this.modelNum1Edit);
            this.modelNum1Edit.Properties.MaxLength = 32;
            this.modelNum1Edit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.modelNum1Edit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.modelNum1Edit.TextChanged += new System.EventHandler(this.EditTextChanged);

            // 
            // modelNum2Label
            // 
            this.modelNum2Label = new DevExpress.XtraEditors.LabelControl();
            this.modelNum2Label.AccessibleName = "modelNum2Label";
            this.modelNum2Label.Name = "modelNum2Label";
            this.modelNum2Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.modelNum2Label.Size = new System.Drawing.Size(100, 20);
            this.modelNum2Label.Text = "Model Number II:";
            this.modelNum2Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.modelNum2Label.Location = new System.Drawing.Point(10, 62);
            this.modelNumGroup.Controls.Add(this.modelNum2Label);

            // 
            // modelNum2Edit
            // 
            this.modelNum2Edit = new EATextEdit();
            this.modelNum2Edit.AccessibleName = "modelNum2Edit";
            this.modelNum2Edit.Name = "modelNum2Edit";
            this.modelNum2Edit.Size = new System.Drawing.Size(95, 20);
            this.modelNum2Edit.Location = new System.Drawing.Point(120, 60);
            this.modelNum2Edit.EnterMoveNextControl = true;
            this.modelNum2Edit.Properties.NullText = "";
            this.modelNum2Edit.ToolTipController = this.toolTipController;
            this.modelNum2Edit.ToolTip = "tt";

            this.modelNumGroup.Controls.Add(this.modelNum2Edit);
            this.modelNum2Edit.Properties.MaxLength = 32;
            this.modelNum2Edit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.modelNum2Edit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.modelNum2Edit.TextChanged += new System.EventHandler(this.EditTextChanged);

            // 
            // modelNum3Label
            // 
            this.modelNum3Label = new DevExpress.XtraEditors.LabelControl();
            this.modelNum3Label.AccessibleName = "modelNum3Label";
            this.modelNum3Label.Name = "modelNum3Label";
            this.modelNum3Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.modelNum3Label.Size = new System.Drawing.Size(100, 20);
            this.modelNum3Label.Text = "Model Number III:";
            this.modelNum3Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.modelNum3Label.Location = new System.Drawing.Point(10, 92);
            this.modelNumGroup.Controls.Add(this.modelNum3Label);

            // 
            // modelNum3Edit
            // 
            this.modelNum3Edit = new EATextEdit();
            this.modelNum3Edit.AccessibleName = "modelNum3Edit";
            this.modelNum3Edit.Name = "modelNum3Edit";
            this.modelNum3Edit.Size = new System.Drawing.Size(95, 20);
            this.modelNum3Edit.Location = new System.Drawing.Point(120, 90);
            this.modelNum3Edit.EnterMoveNextControl = true;
            this.modelNum3Edit.Properties.NullText = "";
            this.modelNum3Edit.ToolTipController = this.toolTipController;
            this.modelNum3Edit.ToolTip = "tt";

            this.modelNumGroup.Controls.Add(this.modelNum3Edit);
            this.modelNum3Edit.Properties.MaxLength = 32;
            this.modelNum3Edit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.modelNum3Edit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.modelNum3Edit.TextChanged += new System.EventHandler(this.EditTextChanged);

            // 
            // modelNum4Label
            // 
            this.modelNum4Label = new DevExpress.XtraEditors.LabelControl();
            this.modelNum4Label.AccessibleName = "modelNum4Label";
            this.modelNum4Label.Name = "modelNum4Label";
            this.modelNum4Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.modelNum4Label.Size = new System.Drawing.Size(100, 20);
            this.modelNum4Label.Text = "Model Number IV:";
            this.modelNum4Label.ForeColor = System.Drawing.Color.FromArgb(43, 48, 69);
            this.modelNum4Label.Location = new System.Drawing.Point(10, 122);
            this.modelNumGroup.Controls.Add(this.modelNum4Label);

            // 
            // modelNum4Edit
            // 
            this.modelNum4Edit = new EATextEdit();
            this.modelNum4Edit.AccessibleName = "modelNum4Edit";
            this.modelNum4Edit.Name = "modelNum4Edit";
            this.modelNum4Edit.Size = new System.Drawing.Size(95, 20);
            this.modelNum4Edit.Location = new System.Drawing.Point(120, 120);
            this.modelNum4Edit.EnterMoveNextControl = true;
            this.modelNum4Edit.Properties.NullText = "";
            this.modelNum4Edit.ToolTipController = this.toolTipController;
            this.modelNum4Edit.ToolTip = "tt";

            this.modelNumGroup.Controls.Add(this.modelNum4Edit);
            this.modelNum4Edit.Properties.MaxLength = 32;
            this.modelNum4Edit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.modelNum4Edit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.modelNum4Edit.TextChanged += new System.EventHandler(this.EditTextChanged);

            layout.Controls.Add(this.modelNumGroup, 1, 2);
            
            // 
            // panel2Group
            // 
            this.panel2Group = new System.Windows.Forms.Panel();
            this.panel2Group.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2Group.TabStop = false;
            this.panel2Group.Name = "panel2Group";
            this.panel2Group.Size = new System.Drawing.Size(256, 60);
            // 
            // smvImg
            // 
            this.smvImg = new DevExpress.XtraEditors.PictureEdit();
            this.smvImg.AccessibleName = "smvImg";
            this.smvImg.Name = "smvImg";
            this.smvImg.BackColor = Color.Transparent;
            this.smvImg.Image = Velledex.EA.WinUIForms.Properties.Resources.smv3051;
            this.smvImg.Size = this.smvImg.Image.Size;
            this.smvImg.Properties.AllowFocused = false;
            this.smvImg.Properties.ShowMenu = false;
            this.smvImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.smvImg.Location = new System.Drawing.Point(10, 30);
            this.panel2Group.Controls.Add(this.smvImg);

            layout.Controls.Add(this.panel2Group, 2, 1);

            //
            // panel3Group
            //
            this.panel3Group = new System.Windows.Forms.Panel();
            this.panel3Group.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3Group.TabStop = false;
            this.panel3Group.Name = "panel3Group";
            this.panel3Group.Size = new System.Drawing.Size(256, 60);
            // 
            // pelvatoImg
            // 
            this.pelvatoImg = new DevExpress.XtraEditors.PictureEdit();
            this.pelvatoImg.AccessibleName = "pelvatoImg";
            this.pelvatoImg.Name = "pelvatoImg";
            this.pelvatoImg.BackColor = Color.Transparent;
            this.pelvatoImg.Image = Velledex.EA.WinUIForms.Properties.Resources.Pelvato;
            this.pelvatoImg.Size = this.pelvatoImg.Image.Size;
            this.pelvatoImg.Properties.AllowFocused = false;
            this.pelvatoImg.Properties.ShowMenu = false;
            this.pelvatoImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pelvatoImg.Location = new System.Drawing.Point(10, 30);
            this.panel3Group.Controls.Add(this.pelvatoImg);

            layout.Controls.Add(this.panel3Group, 0, 2);

            //
            // panel4Group
            //
            this.panel4Group = new System.Windows.Forms.Panel();
            this.panel4Group.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel4Group.TabStop = false;
            this.panel4Group.Name = "panel4Group";
            this.panel4Group.Size = new System.Drawing.Size(256, 60);
            // 
            // velledexImg
            // 
            this.velledexImg = new DevExpress.XtraEditors.PictureEdit();
            this.velledexImg.AccessibleName = "velledexImg";
            this.velledexImg.Name = "velledexImg";
            this.velledexImg.BackColor = Color.Transparent;
            this.velledexImg.Image = Velledex.EA.WinUIForms.Properties.Resources.Velledex;
            this.velledexImg.Size = this.velledexImg.Image.Size;
            this.velledexImg.Properties.AllowFocused = false;
            this.velledexImg.Properties.ShowMenu = false;
            this.velledexImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.velledexImg.Location = new System.Drawing.Point(10, 30);
            this.panel4Group.Controls.Add(this.velledexImg);

            layout.Controls.Add(this.panel4Group, 2, 2);

        }
        
        private void OnHelpBtn(object sender, EventArgs args)
        {
            // The page key passed to the help system is "Identification"; it must match the help
            // topic name.
            owner.UIPManager.Help("Identification");
        }

        /// <summary>
        /// Must run after InitializeComponent, since every binding refers to edits created there.
        /// </summary>
        private void InitializeBinding()
        {
            // 
            // deviceTagEdit
            // 
            this.deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            // BackColor is bound to the property's highlight color, so a changed or pending value
            // shows in the field's background without any code on this page.
            this.deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // Only properties in propertyListRW take part in read and write for this page; the
            // read-only fields below are bound for display and never added.
            this.propertyListRW.Add(Device3051SMV.Instance.Tag);

            // 
            // deviceLongTagEdit
            // 
            this.deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.LongTag);

            // 
            // dateDateEdit
            // 
            this.dateDateEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationDate, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.dateDateEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationDate, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.IdentificationDate);

            // 
            // descriptorEdit
            // 
            this.descriptorEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationDescriptor, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.descriptorEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationDescriptor, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.IdentificationDescriptor);

            // 
            // messageEdit
            // 
            this.messageEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationMessage, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.messageEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationMessage, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.IdentificationMessage);

            // 
            // revNumUniversalEdit
            // 
            this.revNumUniversalEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationUniversalRev, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            // Revision numbers are bound for display and left out of propertyListRW, so they are
            // read but never written from this page.
            this.revNumUniversalEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationUniversalRev, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // 
            // revNumFieldDeviceEdit
            // 
            this.revNumFieldDeviceEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationDeviceRev, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.revNumFieldDeviceEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationDeviceRev, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // 
            // revNumSoftwareRevEdit
            // 
            this.revNumSoftwareRevEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationSoftwareRev, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.revNumSoftwareRevEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationSoftwareRev, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // 
            // revNumHardwareRevEdit
            // 
            this.revNumHardwareRevEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationHardwareRev, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.revNumHardwareRevEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationHardwareRev, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            // 
            // manufacturerEdit
            // 
            this.manufacturerEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdIdentificationManafucturer);
            
            // 
            // modelEdit
            // 
            this.modelEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdIdentificationModel);
            
            // 
            // transmitterSerialNoEdit
            // 
            this.transmitterSerialNoEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationTransmitterSerialNumber, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.transmitterSerialNoEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationTransmitterSerialNumber, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // Transmitter S/N is the only writable serial number; module and feature board serials
            // are bound read-only.
            this.propertyListRW.Add(Device3051SMV.Instance.IdentificationTransmitterSerialNumber);

            // 
            // moduleSerialNoEdit
            // 
            this.moduleSerialNoEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationModuleSerialNumber, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            // Bound for display only; the edit is read-only and the property is not added to
            // propertyListRW.
            this.moduleSerialNoEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationModuleSerialNumber, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            // 
            // featureboardSerialNoEdit
            // 
            this.featureboardSerialNoEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationFeatureboardSerialNumber, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.featureboardSerialNoEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationFeatureboardSerialNumber, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);

            // 
            // writeProtectEdit
            // 
            this.writeProtectEdit.DataBindings.Add("EditValue", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdIdentificationWriteProtect);

            //
            // modelNum1Edit
            //
            this.modelNum1Edit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationModelNumber1, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            // The four model number fields are writable, each limited to 32 upper-case characters
            // and checked by PackedAsciiValidating.
            this.modelNum1Edit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationModelNumber1, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.IdentificationModelNumber1);

            //
            // modelNum2Edit
            // 
            this.modelNum2Edit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationModelNumber2, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.modelNum2Edit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationModelNumber2, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.IdentificationModelNumber2);

            //
            // modelNum3Edit
            // 
            this.modelNum3Edit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationModelNumber3, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.modelNum3Edit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationModelNumber3, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.IdentificationModelNumber3);

            //
            // modelNum4Edit
            //
            this.modelNum4Edit.DataBindings.Add("EditValue", Device3051SMV.Instance.IdentificationModelNumber4, DeviceProperty<object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.modelNum4Edit.DataBindings.Add("BackColor", Device3051SMV.Instance.IdentificationModelNumber4, DeviceProperty<object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Device3051SMV.Instance.IdentificationModelNumber4);
        }
    }
}
