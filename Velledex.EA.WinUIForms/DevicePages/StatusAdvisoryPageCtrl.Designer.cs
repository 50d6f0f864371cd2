using DevExpress.XtraEditors;
using Velledex.EA.WinUIControls;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Velledex.EA.WinUIForms.DevicePages
{
    partial class StatusAdvisoryPageCtrl : BasePageCtrl
    {
        private global::System.ComponentModel.IContainer components = null;

        private GroupBox operationalGroup;
        private PictureEdit configurationChangedImg;
        private LabelControl configurationChangedLabel;
        private LabelControl numberOfConfigurationChangesLabel;
        private EATextEdit numberOfConfigurationChangesEdit;
        private PictureEdit coldStartImg;
        private LabelControl coldStartLabel;
        private GroupBox differentialPressureGroup;
        private PictureEdit differentialPressureLimitImg;
        private LabelControl differentialPressureLimitLabel;
        private GroupBox flowRateGroup;
        private PictureEdit flowRateLimitImg;
        private LabelControl flowRateLimitLabel;
        private PictureEdit reverseFlowDetectedImg;
        private LabelControl reverseFlowDetectedLabel;
        private GroupBox deviceStatusGroup;
        private PictureEdit deviceVariableAlertImg;
        private LabelControl deviceVariableAlertLabel;
        private GroupBox staticPressureGroup;
        private PictureEdit staticPressureLimitImg;
        private LabelControl staticPressureLimitLabel;
        private GroupBox flowConfigurationGroup;
        private PictureEdit updatingFlowConfigurationImg;
        private LabelControl updatingFlowConfigurationLabel;
        private GroupBox moduleTemperatureGroup;
        private PictureEdit moduleTemperatureLimitImg;
        private LabelControl moduleTemperatureLimitLabel;
        private GroupBox processTemperatureGroup;
        private PictureEdit processTemperatureLimitImg;
        private LabelControl processTemperatureLimitLabel;
        private GroupBox energyRateGroup;
        private PictureEdit energyRateLimitImg;
        private LabelControl energyRateLimitLabel;

        #region Component Designer generated code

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
            this.HeaderTextLeft = "Device Diagnostics";
            this.HeaderTextRight = "Advisory";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "StatusAdvisoryPageCtrl";
            this.HeaderIcon = global::Velledex.EA.WinUIForms.Properties.Resources.lcd48;

            this.helpBtn.Click += new EventHandler(OnHelpBtn);

            // Manual layout controls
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
            Controls.Add(layout);


            // 
            // operational
            //
            operationalGroup = new GroupBox();
            operationalGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            operationalGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            operationalGroup.Text = "Operational";
            operationalGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            operationalGroup.TabStop = false;
            operationalGroup.Name = "operationalGroup";
            operationalGroup.Size = new Size(256, 120);
            
            // 
            // configChangedImg
            // 
            configurationChangedImg = new DevExpress.XtraEditors.PictureEdit();
            this.configurationChangedImg.AccessibleName = "configurationChangedImg";
            this.configurationChangedImg.Name = "configurationChangedImg";
            this.configurationChangedImg.BackColor = Color.Transparent;
            this.configurationChangedImg.Size = new System.Drawing.Size(15, 15);
            this.configurationChangedImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.configurationChangedImg.Properties.AllowFocused = false;
            this.configurationChangedImg.Properties.ShowMenu = false;
            this.configurationChangedImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.configurationChangedImg.Location = new System.Drawing.Point(10, 30);
            operationalGroup.Controls.Add(configurationChangedImg);

            // 
            // configChangedLabel
            // 
            configurationChangedLabel = new LabelControl();
            configurationChangedLabel.AccessibleName = "configurationChangedLabel";
            configurationChangedLabel.Name = "configurationChangedLabel";
            configurationChangedLabel.Size = new System.Drawing.Size(205, 20);
            configurationChangedLabel.Text = "Configuration Changed";
            configurationChangedLabel.ForeColor = Color.FromArgb(43, 48, 69);
            configurationChangedLabel.Location = new System.Drawing.Point(35, 30);
            configurationChangedLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            operationalGroup.Controls.Add(configurationChangedLabel);

            //
            // numberOfConfigurationChangesLabel
            //
            numberOfConfigurationChangesLabel = new LabelControl();
            numberOfConfigurationChangesLabel.AccessibleName = "numberOfConfigurationChangesLabel";
            numberOfConfigurationChangesLabel.Name = "numberOfConfigurationChangesLabel";
            numberOfConfigurationChangesLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            numberOfConfigurationChangesLabel.Size = new System.Drawing.Size(100, 20);
            numberOfConfigurationChangesLabel.Text = "# of Config Changes";
            numberOfConfigurationChangesLabel.ForeColor = Color.FromArgb(43, 48, 69);
            numberOfConfigurationChangesLabel.Location = new System.Drawing.Point(10, 62);
            operationalGroup.Controls.Add(numberOfConfigurationChangesLabel);

            // 
            // configChangedEdit
            // 
            numberOfConfigurationChangesEdit = new EATextEdit();
            this.numberOfConfigurationChangesEdit.AccessibleName = "numberOfConfigurationChangesEdit";
            this.numberOfConfigurationChangesEdit.Name = "numberOfConfigurationChangesEdit";
            this.numberOfConfigurationChangesEdit.Size = new System.Drawing.Size(95, 20);
            this.numberOfConfigurationChangesEdit.Location = new System.Drawing.Point(120, 60);
            this.numberOfConfigurationChangesEdit.EnterMoveNextControl = true;
            this.numberOfConfigurationChangesEdit.Properties.NullText = "";
            numberOfConfigurationChangesEdit.ToolTipController = this.toolTipController;
            numberOfConfigurationChangesEdit.ToolTip = "tt";
            operationalGroup.Controls.Add(numberOfConfigurationChangesEdit);

            numberOfConfigurationChangesEdit.Properties.ReadOnly = true;
            numberOfConfigurationChangesEdit.ForeColor = System.Drawing.SystemColors.WindowText;

            // 
            // coldStartImg
            // 
            coldStartImg = new DevExpress.XtraEditors.PictureEdit();
            this.coldStartImg.AccessibleName = "coldStartImg";
            this.coldStartImg.Name = "coldStartImg";
            this.coldStartImg.BackColor = Color.Transparent;
            this.coldStartImg.Size = new System.Drawing.Size(15, 15);
            this.coldStartImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.coldStartImg.Properties.AllowFocused = false;
            this.coldStartImg.Properties.ShowMenu = false;
            this.coldStartImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.coldStartImg.Location = new System.Drawing.Point(10, 90);
            operationalGroup.Controls.Add(coldStartImg);

            // 
            // coldStartLabel
            // 
            coldStartLabel = new LabelControl();
            coldStartLabel.AccessibleName = "coldStartLabel";
            coldStartLabel.Name = "coldStartLabel";
            coldStartLabel.Size = new System.Drawing.Size(205, 20);
            coldStartLabel.Text = "Cold Start";
            coldStartLabel.ForeColor = Color.FromArgb(43, 48, 69);
            coldStartLabel.Location = new System.Drawing.Point(35, 90);
            coldStartLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            operationalGroup.Controls.Add(coldStartLabel);
            
            // Place controls
            layout.Controls.Add(operationalGroup, 0, 0);

            
            // 
            // differential pressure
            //
            differentialPressureGroup = new GroupBox();
            differentialPressureGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            differentialPressureGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            differentialPressureGroup.Text = "Differential Pressure";
            differentialPressureGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            differentialPressureGroup.TabStop = false;
            differentialPressureGroup.Name = "differentialPressureGroup";
            differentialPressureGroup.Size = new Size(256, 60);

            // 
            // differentialPressureLimitImg
            // 
            differentialPressureLimitImg = new DevExpress.XtraEditors.PictureEdit();
            this.differentialPressureLimitImg.AccessibleName = "differentialPressureLimitImg";
            this.differentialPressureLimitImg.Name = "differentialPressureLimitImg";
            this.differentialPressureLimitImg.BackColor = Color.Transparent;
            this.differentialPressureLimitImg.Size = new System.Drawing.Size(15, 15);
            this.differentialPressureLimitImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.differentialPressureLimitImg.Properties.AllowFocused = false;
            this.differentialPressureLimitImg.Properties.ShowMenu = false;
            this.differentialPressureLimitImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.differentialPressureLimitImg.Location = new System.Drawing.Point(10, 30);
            differentialPressureGroup.Controls.Add(differentialPressureLimitImg);

            // 
            // differentialPressureLimitLabel
            // 
            differentialPressureLimitLabel = new LabelControl();
            differentialPressureLimitLabel.AccessibleName = "differentialPressureLimitLabel";
            differentialPressureLimitLabel.Name = "differentialPressureLimitLabel";
            differentialPressureLimitLabel.Size = new System.Drawing.Size(205, 20);
            differentialPressureLimitLabel.Text = "Differential Pressure Out of Limits";
            differentialPressureLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            differentialPressureLimitLabel.Location = new System.Drawing.Point(35, 30);
            differentialPressureLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            differentialPressureGroup.Controls.Add(differentialPressureLimitLabel);

            // Place controls
            layout.Controls.Add(differentialPressureGroup, 1, 0);

            // 
            // flowRates
            //
            flowRateGroup = new GroupBox();
            flowRateGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            flowRateGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            flowRateGroup.Text = "Flow Rate";
            flowRateGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowRateGroup.TabStop = false;
            flowRateGroup.Name = "flowRateGroup";
            flowRateGroup.Size = new Size(256, 90);

            // 
            // flowRateLimitImg
            // 
            flowRateLimitImg = new DevExpress.XtraEditors.PictureEdit();
            this.flowRateLimitImg.AccessibleName = "flowRateLimitImg";
            this.flowRateLimitImg.Name = "flowRateLimitImg";
            this.flowRateLimitImg.BackColor = Color.Transparent;
            this.flowRateLimitImg.Size = new System.Drawing.Size(15, 15);
            this.flowRateLimitImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.flowRateLimitImg.Properties.AllowFocused = false;
            this.flowRateLimitImg.Properties.ShowMenu = false;
            this.flowRateLimitImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.flowRateLimitImg.Location = new System.Drawing.Point(10, 30);
            flowRateGroup.Controls.Add(flowRateLimitImg);

            // 
            // flowRateLimitLabel
            // 
            flowRateLimitLabel = new LabelControl();
            flowRateLimitLabel.AccessibleName = "flowRateLimitLabel";
            flowRateLimitLabel.Name = "flowRateLimitLabel";
            flowRateLimitLabel.Size = new System.Drawing.Size(205, 20);
            flowRateLimitLabel.Text = "Flow Rate Out of Limits";
            flowRateLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            flowRateLimitLabel.Location = new System.Drawing.Point(35, 30);
            flowRateLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            flowRateGroup.Controls.Add(flowRateLimitLabel);

            // 
            // reverseFlowDetectedImg
            // 
            reverseFlowDetectedImg = new DevExpress.XtraEditors.PictureEdit();
            this.reverseFlowDetectedImg.AccessibleName = "reverseFlowDetectedImg";
            this.reverseFlowDetectedImg.Name = "reverseFlowDetectedImg";
            this.reverseFlowDetectedImg.BackColor = Color.Transparent;
            this.reverseFlowDetectedImg.Size = new System.Drawing.Size(15, 15);
            this.reverseFlowDetectedImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.reverseFlowDetectedImg.Properties.AllowFocused = false;
            this.reverseFlowDetectedImg.Properties.ShowMenu = false;
            this.reverseFlowDetectedImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.reverseFlowDetectedImg.Location = new System.Drawing.Point(10, 60);
            flowRateGroup.Controls.Add(reverseFlowDetectedImg);

            // 
            // reverseFlowDetectedLabel
            // 
            reverseFlowDetectedLabel = new LabelControl();
            reverseFlowDetectedLabel.AccessibleName = "reverseFlowDetectedLabel";
            reverseFlowDetectedLabel.Name = "reverseFlowDetectedLabel";
            reverseFlowDetectedLabel.Size = new System.Drawing.Size(205, 20);
            reverseFlowDetectedLabel.Text = "Reverse Flow Detected";
            reverseFlowDetectedLabel.ForeColor = Color.FromArgb(43, 48, 69);
            reverseFlowDetectedLabel.Location = new System.Drawing.Point(35, 60);
            reverseFlowDetectedLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            flowRateGroup.Controls.Add(reverseFlowDetectedLabel);

            // Place controls
            layout.Controls.Add(flowRateGroup, 2, 0);

            // 
            // device status
            //
            deviceStatusGroup = new GroupBox();
            deviceStatusGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            deviceStatusGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            deviceStatusGroup.Text = "Device Status";
            deviceStatusGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            deviceStatusGroup.TabStop = false;
            deviceStatusGroup.Name = "deviceStatusGroup";
            deviceStatusGroup.Size = new Size(256, 60);

            // 
            // deviceVariableAlertImg
            // 
            deviceVariableAlertImg = new DevExpress.XtraEditors.PictureEdit();
            this.deviceVariableAlertImg.AccessibleName = "deviceVariableAlertImg";
            this.deviceVariableAlertImg.Name = "deviceVariableAlertImg";
            this.deviceVariableAlertImg.BackColor = Color.Transparent;
            this.deviceVariableAlertImg.Size = new System.Drawing.Size(15, 15);
            this.deviceVariableAlertImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.deviceVariableAlertImg.Properties.AllowFocused = false;
            this.deviceVariableAlertImg.Properties.ShowMenu = false;
            this.deviceVariableAlertImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.deviceVariableAlertImg.Location = new System.Drawing.Point(10, 30);
            deviceStatusGroup.Controls.Add(deviceVariableAlertImg);

            // 
            // deviceVariableAlertLabel
            // 
            deviceVariableAlertLabel = new LabelControl();
            deviceVariableAlertLabel.AccessibleName = "deviceVariableAlertLabel";
            deviceVariableAlertLabel.Name = "deviceVariableAlertLabel";
            deviceVariableAlertLabel.Size = new System.Drawing.Size(205, 20);
            deviceVariableAlertLabel.Text = "Device Variable Alert";
            deviceVariableAlertLabel.ForeColor = Color.FromArgb(43, 48, 69);
            deviceVariableAlertLabel.Location = new System.Drawing.Point(35, 30);
            deviceVariableAlertLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            deviceStatusGroup.Controls.Add(deviceVariableAlertLabel);

            // Place controls
            layout.Controls.Add(deviceStatusGroup, 0, 1);

            // 
            // static pressure
            //
            staticPressureGroup = new GroupBox();
            staticPressureGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            staticPressureGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            staticPressureGroup.Text = "Static Pressure";
            staticPressureGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            staticPressureGroup.TabStop = false;
            staticPressureGroup.Name = "staticPressureGroup";
            staticPressureGroup.Size = new Size(256, 60);

            // 
            // staticPressureLimitImg
            // 
            staticPressureLimitImg = new DevExpress.XtraEditors.PictureEdit();
            this.staticPressureLimitImg.AccessibleName = "staticPressureLimitImg";
            this.staticPressureLimitImg.Name = "staticPressureLimitImg";
            this.staticPressureLimitImg.BackColor = Color.Transparent;
            this.staticPressureLimitImg.Size = new System.Drawing.Size(15, 15);
            this.staticPressureLimitImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.staticPressureLimitImg.Properties.AllowFocused = false;
            this.staticPressureLimitImg.Properties.ShowMenu = false;
            this.staticPressureLimitImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.staticPressureLimitImg.Location = new System.Drawing.Point(10, 30);
            staticPressureGroup.Controls.Add(staticPressureLimitImg);

            // 
            // staticPressureLimitLabel
            // 
            staticPressureLimitLabel = new LabelControl();
            staticPressureLimitLabel.AccessibleName = "staticPressureLimitLabel";
            staticPressureLimitLabel.Name = "staticPressureLimitLabel";
            staticPressureLimitLabel.Size = new System.Drawing.Size(205, 20);
            staticPressureLimitLabel.Text = "Static Pressure Out of Limits";
            staticPressureLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            staticPressureLimitLabel.Location = new System.Drawing.Point(35, 30);
            staticPressureLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            staticPressureGroup.Controls.Add(staticPressureLimitLabel);

            // Place controls
            layout.Controls.Add(staticPressureGroup, 1, 1);

            // 
            // flow configuration
            //
            flowConfigurationGroup = new GroupBox();
            flowConfigurationGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            flowConfigurationGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            flowConfigurationGroup.Text = "Flow Configuration";
            flowConfigurationGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowConfigurationGroup.TabStop = false;
            flowConfigurationGroup.Name = "flowConfigurationGroup";
            flowConfigurationGroup.Size = new Size(256, 60);

            // 
            // updatingFlowConfigurationImg
            // 
            updatingFlowConfigurationImg = new DevExpress.XtraEditors.PictureEdit();
            this.updatingFlowConfigurationImg.AccessibleName = "updatingFlowConfigurationImg";
            this.updatingFlowConfigurationImg.Name = "updatingFlowConfigurationImg";
            this.updatingFlowConfigurationImg.BackColor = Color.Transparent;
            this.updatingFlowConfigurationImg.Size = new System.Drawing.Size(15, 15);
            this.updatingFlowConfigurationImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.updatingFlowConfigurationImg.Properties.AllowFocused = false;
            this.updatingFlowConfigurationImg.Properties.ShowMenu = false;
            this.updatingFlowConfigurationImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.updatingFlowConfigurationImg.Location = new System.Drawing.Point(10, 30);
            flowConfigurationGroup.Controls.Add(updatingFlowConfigurationImg);

            // 
            // updatingFlowConfigurationLabel
            // 
            updatingFlowConfigurationLabel = new LabelControl();
            updatingFlowConfigurationLabel.AccessibleName = "updatingFlowConfigurationLabel";
            updatingFlowConfigurationLabel.Name = "updatingFlowConfigurationLabel";
            updatingFlowConfigurationLabel.Size = new System.Drawing.Size(205, 20);
            updatingFlowConfigurationLabel.Text = "Updating Flow Configuration";
            updatingFlowConfigurationLabel.ForeColor = Color.FromArgb(43, 48, 69);
            updatingFlowConfigurationLabel.Location = new System.Drawing.Point(35, 30);
            updatingFlowConfigurationLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            flowConfigurationGroup.Controls.Add(updatingFlowConfigurationLabel);

            // Place controls
            layout.Controls.Add(flowConfigurationGroup, 2, 1);

            // 
            // module temperature
            //
            moduleTemperatureGroup = new GroupBox();
            moduleTemperatureGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            moduleTemperatureGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            moduleTemperatureGroup.Text = "Module Temperature";
            moduleTemperatureGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            moduleTemperatureGroup.TabStop = false;
            moduleTemperatureGroup.Name = "moduleTemperatureGroup";
            moduleTemperatureGroup.Size = new Size(256, 60);

            // 
            // moduleTemperatureLimitImg
            // 
            moduleTemperatureLimitImg = new DevExpress.XtraEditors.PictureEdit();
            this.moduleTemperatureLimitImg.AccessibleName = "moduleTemperatureLimitImg";
            this.moduleTemperatureLimitImg.Name = "moduleTemperatureLimitImg";
            this.moduleTemperatureLimitImg.BackColor = Color.Transparent;
            this.moduleTemperatureLimitImg.Size = new System.Drawing.Size(15, 15);
            this.moduleTemperatureLimitImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.moduleTemperatureLimitImg.Properties.AllowFocused = false;
            this.moduleTemperatureLimitImg.Properties.ShowMenu = false;
            this.moduleTemperatureLimitImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.moduleTemperatureLimitImg.Location = new System.Drawing.Point(10, 30);
            moduleTemperatureGroup.Controls.Add(moduleTemperatureLimitImg);

            // 
            // moduleTemperatureLimitLabel
            // 
            moduleTemperatureLimitLabel = new LabelControl();
            moduleTemperatureLimitLabel.AccessibleName = "moduleTemperatureLimitLabel";
            moduleTemperatureLimitLabel.Name = "moduleTemperatureLimitLabel";
            moduleTemperatureLimitLabel.Size = new System.Drawing.Size(205, 20);
            moduleTemperatureLimitLabel.Text = "Module Temperature Out of Limits";
            moduleTemperatureLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            moduleTemperatureLimitLabel.Location = new System.Drawing.Point(35, 30);
            moduleTemperatureLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            moduleTemperatureGroup.Controls.Add(moduleTemperatureLimitLabel);

            // Place controls
            layout.Controls.Add(moduleTemperatureGroup, 0, 2);

            // 
            // process temperature
            //
            processTemperatureGroup = new GroupBox();
            processTemperatureGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            processTemperatureGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            processTemperatureGroup.Text = "Process Temperature";
            processTemperatureGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            processTemperatureGroup.TabStop = false;
            processTemperatureGroup.Name = "processTemperatureGroup";
            processTemperatureGroup.Size = new Size(256, 60);

            // 
            // processTemperatureLimitImg
            // 
            processTemperatureLimitImg = new DevExpress.XtraEditors.PictureEdit();
            this.processTemperatureLimitImg.AccessibleName = "processTemperatureLimitImg";
            this.processTemperatureLimitImg.Name = "processTemperatureLimitImg";
            this.processTemperatureLimitImg.BackColor = Color.Transparent;
            this.processTemperatureLimitImg.Size = new System.Drawing.Size(15, 15);
            this.processTemperatureLimitImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.processTemperatureLimitImg.Properties.AllowFocused = false;
            this.processTemperatureLimitImg.Properties.ShowMenu = false;
            this.processTemperatureLimitImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.processTemperatureLimitImg.Location = new System.Drawing.Point(10, 30);
            processTemperatureGroup.Controls.Add(processTemperatureLimitImg);

            // 
            // processTemperatureLimitLabel
            // 
            processTemperatureLimitLabel = new LabelControl();
            processTemperatureLimitLabel.AccessibleName = "processTemperatureLimitLabel";
            processTemperatureLimitLabel.Name = "processTemperatureLimitLabel";
            processTemperatureLimitLabel.Size = new System.Drawing.Size(205, 20);
            processTemperatureLimitLabel.Text = "Process Temperature Out of Limits";
            processTemperatureLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            processTemperatureLimitLabel.Location = new System.Drawing.Point(35, 30);
            processTemperatureLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            processTemperatureGroup.Controls.Add(processTemperatureLimitLabel);

            // Place controls
            layout.Controls.Add(processTemperatureGroup, 1, 2);

            // 
            // energy rate
            //
            energyRateGroup = new GroupBox();
            energyRateGroup.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            energyRateGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            energyRateGroup.Text = "Energy Rate";
            energyRateGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            energyRateGroup.TabStop = false;
            energyRateGroup.Name = "energyRateGroup";
            energyRateGroup.Size = new Size(256, 60);

            // 
            // energyRateLimitImg
            // 
            energyRateLimitImg = new DevExpress.XtraEditors.PictureEdit();
            this.energyRateLimitImg.AccessibleName = "energyRateLimitImg";
            this.energyRateLimitImg.Name = "energyRateLimitImg";
            this.energyRateLimitImg.BackColor = Color.Transparent;
            this.energyRateLimitImg.Size = new System.Drawing.Size(15, 15);
            this.energyRateLimitImg.Image = global::Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.energyRateLimitImg.Properties.AllowFocused = false;
            this.energyRateLimitImg.Properties.ShowMenu = false;
            this.energyRateLimitImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.energyRateLimitImg.Location = new System.Drawing.Point(10, 30);
            energyRateGroup.Controls.Add(energyRateLimitImg);

            // 
            // energyRateLimitLabel
            // 
            energyRateLimitLabel = new LabelControl();
            energyRateLimitLabel.AccessibleName = "energyRateLimitLabel";
            energyRateLimitLabel.Name = "energyRateLimitLabel";
            energyRateLimitLabel.Size = new System.Drawing.Size(205, 20);
            energyRateLimitLabel.Text = "Energy Rate Out of Limits";
            energyRateLimitLabel.ForeColor = Color.FromArgb(43, 48, 69);
            energyRateLimitLabel.Location = new System.Drawing.Point(35, 30);
            energyRateLimitLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            energyRateGroup.Controls.Add(energyRateLimitLabel);

            // Place controls
            layout.Controls.Add(energyRateGroup, 2, 2);

        } // InitializeComponent

        private void OnHelpBtn(object sender, EventArgs args)
        {
            owner.UIPManager.Help("Advisory");
        }

        #endregion Component Designer generated code

        private void InitializeBinding()
        {
            // operational
            this.configurationChangedImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusConfigChanged);
            this.numberOfConfigurationChangesEdit.DataBindings.Add("EditValue", Entities.Device3051SMV.Instance.StatusConfigChangeCount, Entities.DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.numberOfConfigurationChangesEdit.DataBindings.Add("BackColor", Entities.Device3051SMV.Instance.StatusConfigChangeCount, Entities.DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.coldStartImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusColdStart);

            // differential pressure info
            this.differentialPressureLimitImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusDiffPressOutOfLimit);

            // flow rate info
            this.flowRateLimitImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusFlowRateOutOfLimit);
            this.reverseFlowDetectedImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusReverseFlowDetected);

            // device status
            this.deviceVariableAlertImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusDeviceVariableAlert);

            // static pressure
            this.staticPressureLimitImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusStaticPressOutOfLimit);

            // flow configuration
            this.updatingFlowConfigurationImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusUpdatingFlowConfig);

            // module temperature
            this.moduleTemperatureLimitImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusModuleTempOutOfLimit);

            // process temperature
            this.processTemperatureLimitImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusProcessTempOutOfLimit);

            // energy rate
            this.energyRateLimitImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusEnergyRateOutOfLimit);
        }
    }
}
