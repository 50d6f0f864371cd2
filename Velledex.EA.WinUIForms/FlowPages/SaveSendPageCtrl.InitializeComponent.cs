using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Velledex.EA.WinUIForms.FlowPages
{
    /// <summary>
    /// Save flow data user interface class
    /// </summary>
    public partial class SaveSendPageCtrl : XtraUserControl
    {
        /// <summary>
        /// Crerate component instance
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveSendPageCtrl));
            this.textEdit2 = new Velledex.EA.WinUIControls.EATextEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.textEdit1 = new Velledex.EA.WinUIControls.EATextEdit();
            this.orificeDimGroup = new System.Windows.Forms.GroupBox();
            this.labelUnsentFlowCfgChanges = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxSendFlow = new System.Windows.Forms.CheckBox();
            this.agaButton = new DevExpress.XtraEditors.SimpleButton();
            this.fluidPropsBox = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.fluidCompBtn = new DevExpress.XtraEditors.SimpleButton();
            this.fluidCompBox = new DevExpress.XtraEditors.ListBoxControl();
            this.fluidCompLbl = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.peBox = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.fluidSelectionBox = new DevExpress.XtraEditors.ListBoxControl();
            this.csvGenBtn = new DevExpress.XtraEditors.SimpleButton();
            this.flowSendBtn = new DevExpress.XtraEditors.SimpleButton();
            this.flowSaveBtn = new DevExpress.XtraEditors.SimpleButton();
            this.DevConfiguration = new System.Windows.Forms.GroupBox();
            this.labelUnsentDeviceCfgChanges = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxSendDev = new System.Windows.Forms.CheckBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.listBoxTotalizer = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxFlow = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxId = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonFlow = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxPT = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxComm = new DevExpress.XtraEditors.ListBoxControl();
            this.listBoxVars = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonTotalizer = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonId = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxBasic = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonPT = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonComm = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonVars = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBasic = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton25 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.flowHelpButton = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipControllerPEBox = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.orificeDimGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fluidPropsBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluidCompBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluidSelectionBox)).BeginInit();
            this.DevConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxTotalizer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxComm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxVars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxBasic)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit2
            // 
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.EnterMoveNextControl = true;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AllowFocused = false;
            this.textEdit2.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEdit2.Properties.Appearance.BackColor")));
            this.textEdit2.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("textEdit2.Properties.Appearance.BorderColor")));
            this.textEdit2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit2.Properties.Appearance.Font")));
            this.textEdit2.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("textEdit2.Properties.Appearance.ForeColor")));
            this.textEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit2.Properties.Appearance.Options.UseBorderColor = true;
            this.textEdit2.Properties.Appearance.Options.UseFont = true;
            this.textEdit2.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit2.Properties.ReadOnly = true;
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.EditValue = global::Velledex.EA.WinUIForms.Properties.Resources.save_send_right_transparent;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
            this.pictureEdit1.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor2")));
            this.pictureEdit1.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BorderColor")));
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.Appearance.Options.UseBorderColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.EnterMoveNextControl = true;
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AllowFocused = false;
            this.textEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.textEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.BackColor")));
            this.textEdit1.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.BorderColor")));
            this.textEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit1.Properties.Appearance.Font")));
            this.textEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.ForeColor")));
            this.textEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit1.Properties.Appearance.Options.UseBorderColor = true;
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEdit1.Properties.ReadOnly = true;
            // 
            // orificeDimGroup
            // 
            resources.ApplyResources(this.orificeDimGroup, "orificeDimGroup");
            this.orificeDimGroup.Controls.Add(this.labelUnsentFlowCfgChanges);
            this.orificeDimGroup.Controls.Add(this.checkBoxSendFlow);
            this.orificeDimGroup.Controls.Add(this.agaButton);
            this.orificeDimGroup.Controls.Add(this.fluidPropsBox);
            this.orificeDimGroup.Controls.Add(this.simpleButton7);
            this.orificeDimGroup.Controls.Add(this.labelControl4);
            this.orificeDimGroup.Controls.Add(this.fluidCompBtn);
            this.orificeDimGroup.Controls.Add(this.fluidCompBox);
            this.orificeDimGroup.Controls.Add(this.fluidCompLbl);
            this.orificeDimGroup.Controls.Add(this.simpleButton5);
            this.orificeDimGroup.Controls.Add(this.labelControl2);
            this.orificeDimGroup.Controls.Add(this.peBox);
            this.orificeDimGroup.Controls.Add(this.simpleButton4);
            this.orificeDimGroup.Controls.Add(this.labelControl1);
            this.orificeDimGroup.Controls.Add(this.fluidSelectionBox);
            this.orificeDimGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.orificeDimGroup.Name = "orificeDimGroup";
            this.orificeDimGroup.TabStop = false;
            // 
            // labelUnsentFlowCfgChanges
            // 
            this.labelUnsentFlowCfgChanges.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelUnsentFlowCfgChanges.Appearance.BackColor")));
            this.labelUnsentFlowCfgChanges.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelUnsentFlowCfgChanges.Appearance.Font")));
            this.labelUnsentFlowCfgChanges.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelUnsentFlowCfgChanges.Appearance.ForeColor")));
            resources.ApplyResources(this.labelUnsentFlowCfgChanges, "labelUnsentFlowCfgChanges");
            this.labelUnsentFlowCfgChanges.Name = "labelUnsentFlowCfgChanges";
            // 
            // checkBoxSendFlow
            // 
            resources.ApplyResources(this.checkBoxSendFlow, "checkBoxSendFlow");
            this.checkBoxSendFlow.Checked = true;
            this.checkBoxSendFlow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSendFlow.Name = "checkBoxSendFlow";
            this.checkBoxSendFlow.UseVisualStyleBackColor = true;
            this.checkBoxSendFlow.CheckedChanged += new System.EventHandler(this.checkBoxSendFlow_CheckedChanged);
            // 
            // agaButton
            // 
            this.agaButton.Image = global::Velledex.EA.WinUIForms.Properties.Resources.aga_dcm_small;
            resources.ApplyResources(this.agaButton, "agaButton");
            this.agaButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.agaButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this.agaButton.Name = "agaButton";
            this.agaButton.Click += new System.EventHandler(this.agaButton_Click);
            // 
            // fluidPropsBox
            // 
            resources.ApplyResources(this.fluidPropsBox, "fluidPropsBox");
            this.fluidPropsBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.fluidPropsBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.fluidPropsBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this.fluidPropsBox.Name = "fluidPropsBox";
            // 
            // simpleButton7
            // 
            this.simpleButton7.AllowFocus = false;
            this.simpleButton7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButton7.Image = global::Velledex.EA.WinUIForms.Properties.Resources.fluid_properties_small;
            resources.ApplyResources(this.simpleButton7, "simpleButton7");
            this.simpleButton7.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButton7.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Click += new System.EventHandler(this.FpClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Click += new System.EventHandler(this.FpClick);
            // 
            // fluidCompBtn
            // 
            this.fluidCompBtn.AllowFocus = false;
            this.fluidCompBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.fluidCompBtn.Image = global::Velledex.EA.WinUIForms.Properties.Resources.aga_dcm_small;
            resources.ApplyResources(this.fluidCompBtn, "fluidCompBtn");
            this.fluidCompBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.fluidCompBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.fluidCompBtn.Name = "fluidCompBtn";
            this.fluidCompBtn.Click += new System.EventHandler(this.agaButton_Click);
            // 
            // fluidCompBox
            // 
            resources.ApplyResources(this.fluidCompBox, "fluidCompBox");
            this.fluidCompBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.fluidCompBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.fluidCompBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this.fluidCompBox.Name = "fluidCompBox";
            // 
            // fluidCompLbl
            // 
            this.fluidCompLbl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("fluidCompLbl.Appearance.Font")));
            this.fluidCompLbl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("fluidCompLbl.Appearance.ForeColor")));
            this.fluidCompLbl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.fluidCompLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.fluidCompLbl, "fluidCompLbl");
            this.fluidCompLbl.Name = "fluidCompLbl";
            this.fluidCompLbl.Click += new System.EventHandler(this.agaButton_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.AllowFocus = false;
            this.simpleButton5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButton5.Image = global::Velledex.EA.WinUIForms.Properties.Resources.primary_element_selection_small;
            resources.ApplyResources(this.simpleButton5, "simpleButton5");
            this.simpleButton5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButton5.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Click += new System.EventHandler(this.PeClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Click += new System.EventHandler(this.PeClick);
            // 
            // peBox
            // 
            resources.ApplyResources(this.peBox, "peBox");
            this.peBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.peBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.peBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this.peBox.Name = "peBox";
            this.peBox.ToolTipController = this.toolTipControllerPEBox;
            // 
            // simpleButton4
            // 
            this.simpleButton4.AllowFocus = false;
            this.simpleButton4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButton4.Image = global::Velledex.EA.WinUIForms.Properties.Resources.fluid_selection_small;
            resources.ApplyResources(this.simpleButton4, "simpleButton4");
            this.simpleButton4.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButton4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Click += new System.EventHandler(this.FluidSelectionClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Click += new System.EventHandler(this.FluidSelectionClick);
            // 
            // fluidSelectionBox
            // 
            resources.ApplyResources(this.fluidSelectionBox, "fluidSelectionBox");
            this.fluidSelectionBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.fluidSelectionBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.fluidSelectionBox.LookAndFeel.UseDefaultLookAndFeel = false;
            this.fluidSelectionBox.Name = "fluidSelectionBox";
            // 
            // csvGenBtn
            // 
            resources.ApplyResources(this.csvGenBtn, "csvGenBtn");
            this.csvGenBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("csvGenBtn.Appearance.BackColor")));
            this.csvGenBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("csvGenBtn.Appearance.ForeColor")));
            this.csvGenBtn.Appearance.Options.UseBackColor = true;
            this.csvGenBtn.Appearance.Options.UseForeColor = true;
            this.csvGenBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.csvGenBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.csvGenBtn.Name = "csvGenBtn";
            this.csvGenBtn.Click += new System.EventHandler(this.ExcelGenBtn_Click);
            // 
            // flowSendBtn
            // 
            resources.ApplyResources(this.flowSendBtn, "flowSendBtn");
            this.flowSendBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("flowSendBtn.Appearance.BackColor")));
            this.flowSendBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("flowSendBtn.Appearance.ForeColor")));
            this.flowSendBtn.Appearance.Options.UseBackColor = true;
            this.flowSendBtn.Appearance.Options.UseForeColor = true;
            this.flowSendBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.flowSendBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.flowSendBtn.Name = "flowSendBtn";
            this.flowSendBtn.Click += new System.EventHandler(this.FlowSendBtnClick);
            // 
            // flowSaveBtn
            // 
            resources.ApplyResources(this.flowSaveBtn, "flowSaveBtn");
            this.flowSaveBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("flowSaveBtn.Appearance.BackColor")));
            this.flowSaveBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("flowSaveBtn.Appearance.ForeColor")));
            this.flowSaveBtn.Appearance.Options.UseBackColor = true;
            this.flowSaveBtn.Appearance.Options.UseForeColor = true;
            this.flowSaveBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.flowSaveBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.flowSaveBtn.Name = "flowSaveBtn";
            this.flowSaveBtn.Click += new System.EventHandler(this.Generate);
            // 
            // DevConfiguration
            // 
            resources.ApplyResources(this.DevConfiguration, "DevConfiguration");
            this.DevConfiguration.Controls.Add(this.labelUnsentDeviceCfgChanges);
            this.DevConfiguration.Controls.Add(this.checkBoxSendDev);
            this.DevConfiguration.Controls.Add(this.labelControl5);
            this.DevConfiguration.Controls.Add(this.listBoxTotalizer);
            this.DevConfiguration.Controls.Add(this.listBoxFlow);
            this.DevConfiguration.Controls.Add(this.listBoxId);
            this.DevConfiguration.Controls.Add(this.simpleButtonFlow);
            this.DevConfiguration.Controls.Add(this.listBoxPT);
            this.DevConfiguration.Controls.Add(this.listBoxComm);
            this.DevConfiguration.Controls.Add(this.listBoxVars);
            this.DevConfiguration.Controls.Add(this.simpleButtonTotalizer);
            this.DevConfiguration.Controls.Add(this.simpleButtonId);
            this.DevConfiguration.Controls.Add(this.listBoxBasic);
            this.DevConfiguration.Controls.Add(this.simpleButtonPT);
            this.DevConfiguration.Controls.Add(this.simpleButtonComm);
            this.DevConfiguration.Controls.Add(this.labelControl3);
            this.DevConfiguration.Controls.Add(this.simpleButtonVars);
            this.DevConfiguration.Controls.Add(this.simpleButtonBasic);
            this.DevConfiguration.Controls.Add(this.labelControl13);
            this.DevConfiguration.Controls.Add(this.simpleButton25);
            this.DevConfiguration.Controls.Add(this.labelControl14);
            this.DevConfiguration.Controls.Add(this.labelControl19);
            this.DevConfiguration.Controls.Add(this.labelControl20);
            this.DevConfiguration.Controls.Add(this.labelControl21);
            this.DevConfiguration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.DevConfiguration.Name = "DevConfiguration";
            this.DevConfiguration.TabStop = false;
            // 
            // labelUnsentDeviceCfgChanges
            // 
            this.labelUnsentDeviceCfgChanges.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelUnsentDeviceCfgChanges.Appearance.BackColor")));
            this.labelUnsentDeviceCfgChanges.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelUnsentDeviceCfgChanges.Appearance.Font")));
            this.labelUnsentDeviceCfgChanges.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelUnsentDeviceCfgChanges.Appearance.ForeColor")));
            resources.ApplyResources(this.labelUnsentDeviceCfgChanges, "labelUnsentDeviceCfgChanges");
            this.labelUnsentDeviceCfgChanges.Name = "labelUnsentDeviceCfgChanges";
            // 
            // checkBoxSendDev
            // 
            resources.ApplyResources(this.checkBoxSendDev, "checkBoxSendDev");
            this.checkBoxSendDev.Name = "checkBoxSendDev";
            this.checkBoxSendDev.UseVisualStyleBackColor = true;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
            this.labelControl5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Click += new System.EventHandler(this.simpleButtonTotalizer_Click);
            // 
            // listBoxTotalizer
            // 
            resources.ApplyResources(this.listBoxTotalizer, "listBoxTotalizer");
            this.listBoxTotalizer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.listBoxTotalizer.Items.AddRange(new object[] {
            resources.GetString("listBoxTotalizer.Items"),
            resources.GetString("listBoxTotalizer.Items1")});
            this.listBoxTotalizer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.listBoxTotalizer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.listBoxTotalizer.Name = "listBoxTotalizer";
            // 
            // listBoxFlow
            // 
            resources.ApplyResources(this.listBoxFlow, "listBoxFlow");
            this.listBoxFlow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.listBoxFlow.Items.AddRange(new object[] {
            resources.GetString("listBoxFlow.Items"),
            resources.GetString("listBoxFlow.Items1"),
            resources.GetString("listBoxFlow.Items2"),
            resources.GetString("listBoxFlow.Items3"),
            resources.GetString("listBoxFlow.Items4")});
            this.listBoxFlow.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.listBoxFlow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.listBoxFlow.Name = "listBoxFlow";
            // 
            // listBoxId
            // 
            resources.ApplyResources(this.listBoxId, "listBoxId");
            this.listBoxId.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.listBoxId.Items.AddRange(new object[] {
            resources.GetString("listBoxId.Items"),
            resources.GetString("listBoxId.Items1"),
            resources.GetString("listBoxId.Items2"),
            resources.GetString("listBoxId.Items3"),
            resources.GetString("listBoxId.Items4")});
            this.listBoxId.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.listBoxId.LookAndFeel.UseDefaultLookAndFeel = false;
            this.listBoxId.Name = "listBoxId";
            // 
            // simpleButtonFlow
            // 
            this.simpleButtonFlow.AllowFocus = false;
            this.simpleButtonFlow.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButtonFlow.Image = global::Velledex.EA.WinUIForms.Properties.Resources.process_alerts_small;
            resources.ApplyResources(this.simpleButtonFlow, "simpleButtonFlow");
            this.simpleButtonFlow.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButtonFlow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonFlow.Name = "simpleButtonFlow";
            this.simpleButtonFlow.Click += new System.EventHandler(this.simpleButtonFlow_Click);
            // 
            // listBoxPT
            // 
            resources.ApplyResources(this.listBoxPT, "listBoxPT");
            this.listBoxPT.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.listBoxPT.Items.AddRange(new object[] {
            resources.GetString("listBoxPT.Items"),
            resources.GetString("listBoxPT.Items1"),
            resources.GetString("listBoxPT.Items2")});
            this.listBoxPT.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.listBoxPT.LookAndFeel.UseDefaultLookAndFeel = false;
            this.listBoxPT.Name = "listBoxPT";
            // 
            // listBoxComm
            // 
            resources.ApplyResources(this.listBoxComm, "listBoxComm");
            this.listBoxComm.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.listBoxComm.Items.AddRange(new object[] {
            resources.GetString("listBoxComm.Items"),
            resources.GetString("listBoxComm.Items1")});
            this.listBoxComm.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.listBoxComm.LookAndFeel.UseDefaultLookAndFeel = false;
            this.listBoxComm.Name = "listBoxComm";
            // 
            // listBoxVars
            // 
            resources.ApplyResources(this.listBoxVars, "listBoxVars");
            this.listBoxVars.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.listBoxVars.Items.AddRange(new object[] {
            resources.GetString("listBoxVars.Items"),
            resources.GetString("listBoxVars.Items1"),
            resources.GetString("listBoxVars.Items2"),
            resources.GetString("listBoxVars.Items3")});
            this.listBoxVars.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.listBoxVars.LookAndFeel.UseDefaultLookAndFeel = false;
            this.listBoxVars.Name = "listBoxVars";
            // 
            // simpleButtonTotalizer
            // 
            this.simpleButtonTotalizer.AllowFocus = false;
            this.simpleButtonTotalizer.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButtonTotalizer.Image = global::Velledex.EA.WinUIForms.Properties.Resources.lcd_small;
            resources.ApplyResources(this.simpleButtonTotalizer, "simpleButtonTotalizer");
            this.simpleButtonTotalizer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButtonTotalizer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonTotalizer.Name = "simpleButtonTotalizer";
            this.simpleButtonTotalizer.Click += new System.EventHandler(this.simpleButtonTotalizer_Click);
            // 
            // simpleButtonId
            // 
            this.simpleButtonId.AllowFocus = false;
            this.simpleButtonId.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButtonId.Image = global::Velledex.EA.WinUIForms.Properties.Resources.Hart_small;
            resources.ApplyResources(this.simpleButtonId, "simpleButtonId");
            this.simpleButtonId.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButtonId.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonId.Name = "simpleButtonId";
            this.simpleButtonId.Click += new System.EventHandler(this.simpleButtonId_Click);
            // 
            // listBoxBasic
            // 
            resources.ApplyResources(this.listBoxBasic, "listBoxBasic");
            this.listBoxBasic.Appearance.Options.UseTextOptions = true;
            this.listBoxBasic.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.listBoxBasic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.listBoxBasic.Items.AddRange(new object[] {
            resources.GetString("listBoxBasic.Items"),
            resources.GetString("listBoxBasic.Items1")});
            this.listBoxBasic.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.listBoxBasic.LookAndFeel.UseDefaultLookAndFeel = false;
            this.listBoxBasic.Name = "listBoxBasic";
            // 
            // simpleButtonPT
            // 
            this.simpleButtonPT.AllowFocus = false;
            this.simpleButtonPT.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButtonPT.Image = global::Velledex.EA.WinUIForms.Properties.Resources.temperature_small;
            resources.ApplyResources(this.simpleButtonPT, "simpleButtonPT");
            this.simpleButtonPT.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButtonPT.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonPT.Name = "simpleButtonPT";
            this.simpleButtonPT.Click += new System.EventHandler(this.SimpleButtonPtClick);
            // 
            // simpleButtonComm
            // 
            this.simpleButtonComm.AllowFocus = false;
            this.simpleButtonComm.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButtonComm.Image = global::Velledex.EA.WinUIForms.Properties.Resources.burst_mode_small;
            resources.ApplyResources(this.simpleButtonComm, "simpleButtonComm");
            this.simpleButtonComm.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButtonComm.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonComm.Name = "simpleButtonComm";
            this.simpleButtonComm.Click += new System.EventHandler(this.simpleButtonComm_Click);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Click += new System.EventHandler(this.simpleButtonBasic_Click);
            // 
            // simpleButtonVars
            // 
            this.simpleButtonVars.AllowFocus = false;
            this.simpleButtonVars.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButtonVars.Image = global::Velledex.EA.WinUIForms.Properties.Resources.variable_small;
            resources.ApplyResources(this.simpleButtonVars, "simpleButtonVars");
            this.simpleButtonVars.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButtonVars.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonVars.Name = "simpleButtonVars";
            this.simpleButtonVars.Click += new System.EventHandler(this.simpleButtonVars_Click);
            // 
            // simpleButtonBasic
            // 
            this.simpleButtonBasic.AllowFocus = false;
            this.simpleButtonBasic.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButtonBasic.Image = global::Velledex.EA.WinUIForms.Properties.Resources.range_values_small;
            resources.ApplyResources(this.simpleButtonBasic, "simpleButtonBasic");
            this.simpleButtonBasic.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButtonBasic.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButtonBasic.Name = "simpleButtonBasic";
            this.simpleButtonBasic.Click += new System.EventHandler(this.simpleButtonBasic_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl13.Appearance.Font")));
            this.labelControl13.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl13.Appearance.ForeColor")));
            this.labelControl13.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl13.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Click += new System.EventHandler(this.simpleButtonId_Click);
            // 
            // simpleButton25
            // 
            this.simpleButton25.AllowFocus = false;
            this.simpleButton25.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.simpleButton25.Image = global::Velledex.EA.WinUIForms.Properties.Resources.aga_dcm_small;
            resources.ApplyResources(this.simpleButton25, "simpleButton25");
            this.simpleButton25.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.simpleButton25.LookAndFeel.UseDefaultLookAndFeel = false;
            this.simpleButton25.Name = "simpleButton25";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
            this.labelControl14.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl14.Appearance.ForeColor")));
            this.labelControl14.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl14.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Click += new System.EventHandler(this.SimpleButtonPtClick);
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl19.Appearance.Font")));
            this.labelControl19.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl19.Appearance.ForeColor")));
            this.labelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl19.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Click += new System.EventHandler(this.simpleButtonComm_Click);
            // 
            // labelControl20
            // 
            this.labelControl20.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl20.Appearance.Font")));
            this.labelControl20.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl20.Appearance.ForeColor")));
            this.labelControl20.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl20.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Click += new System.EventHandler(this.simpleButtonFlow_Click);
            // 
            // labelControl21
            // 
            this.labelControl21.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl21.Appearance.Font")));
            this.labelControl21.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl21.Appearance.ForeColor")));
            this.labelControl21.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl21.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Click += new System.EventHandler(this.simpleButtonVars_Click);
            // 
            // flowHelpButton
            // 
            resources.ApplyResources(this.flowHelpButton, "flowHelpButton");
            this.flowHelpButton.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("flowHelpButton.Appearance.BackColor")));
            this.flowHelpButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("flowHelpButton.Appearance.ForeColor")));
            this.flowHelpButton.Appearance.Options.UseBackColor = true;
            this.flowHelpButton.Appearance.Options.UseForeColor = true;
            this.flowHelpButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.flowHelpButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.flowHelpButton.Name = "flowHelpButton";
            this.flowHelpButton.Click += new System.EventHandler(this.HelpButtonClick);
            // 
            // toolTipControllerPEBox
            // 
            this.toolTipControllerPEBox.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipControllerPEBox_BeforeShow);
            // 
            // SaveSendPageCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("SaveSendPageCtrl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.flowHelpButton);
            this.Controls.Add(this.DevConfiguration);
            this.Controls.Add(this.csvGenBtn);
            this.Controls.Add(this.orificeDimGroup);
            this.Controls.Add(this.flowSaveBtn);
            this.Controls.Add(this.flowSendBtn);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.textEdit1);
            this.DoubleBuffered = true;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximumSize = new System.Drawing.Size(1008, 650);
            this.MinimumSize = new System.Drawing.Size(10, 6);
            this.Name = "SaveSendPageCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.orificeDimGroup.ResumeLayout(false);
            this.orificeDimGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fluidPropsBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluidCompBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluidSelectionBox)).EndInit();
            this.DevConfiguration.ResumeLayout(false);
            this.DevConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxTotalizer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxComm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxVars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxBasic)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
