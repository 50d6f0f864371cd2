/*
 * Builds a diagnostics page of thirteen LED-style lights with labels, spread over six group boxes
 * placed in a three-column table. Each light's image is bound to a property of
 * DeviceGuiHelpers.Instance. The process-temperature light and its label are shown or hidden from
 * a bit in the device's aux status. The constructor needs a fixed order: build the controls, bind
 * them, then adjust layout and wire the visibility handler. A MaintenanceBitChanged override also
 * colours the hosting tab header.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using Velledex.EA.Entities;
using Velledex.EA.Utils;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms.DevicePages
{
    /// <summary>
    /// Diagnostics page that shows one light per maintenance condition, grouped by area in a
    /// three-column table.
    /// </summary>
    internal class StatusMaintenancePageCtrl : BasePageCtrl
    {
        #region Class data members ========================================================

        /// <summary>
        /// Created at the start of InitializeComponent; Dispose releases it only when disposing is
        /// true and it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Placed at column 0, row 0 of the table; its single light sits at y 30, so a height of 60
        /// is enough.
        /// </summary>
        private System.Windows.Forms.GroupBox operationGroup;
        private DevExpress.XtraEditors.PictureEdit maintenanceRequiredImg;
        private DevExpress.XtraEditors.LabelControl maintenanceRequiredLabel;
        
        /// <summary>
        /// Placed at column 0, row 1; it holds three lights at y 30, 60 and 90, which is why it is
        /// 120 high instead of the 90 used for two-light groups.
        /// </summary>
        private System.Windows.Forms.GroupBox sensorMaintenanceGroup;
        private DevExpress.XtraEditors.PictureEdit moduleCommunicationFailureImg;
        private DevExpress.XtraEditors.LabelControl moduleCommunicationFailureLabel;
        private DevExpress.XtraEditors.PictureEdit sensorMissingImg;
        private DevExpress.XtraEditors.LabelControl sensorMissingLabel;
        /// <summary>
        /// This light and its label are the only pair whose visibility WireConditionals changes;
        /// every other light keeps its default visibility.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit processTemperatureSensorFailureImg;
        private DevExpress.XtraEditors.LabelControl processTemperatureSensorFailureLabel;
        
        /// <summary>
        /// Placed at column 1, row 1.
        /// </summary>
        private System.Windows.Forms.GroupBox analogOutputGroup;
        private DevExpress.XtraEditors.PictureEdit outputFixedImg;
        private DevExpress.XtraEditors.LabelControl outputFixedLabel;
        private DevExpress.XtraEditors.PictureEdit outputSaturatedImg;
        private DevExpress.XtraEditors.LabelControl outputSaturatedLabel;
        
        /// <summary>
        /// Placed at column 2, row 1.
        /// </summary>
        private System.Windows.Forms.GroupBox processVariablesGroup;
        private DevExpress.XtraEditors.PictureEdit primaryVariableLimitImg;
        private DevExpress.XtraEditors.LabelControl primaryVariableLimitLabel;
        private DevExpress.XtraEditors.PictureEdit nonprimaryVariableLimitImg;
        private DevExpress.XtraEditors.LabelControl nonprimaryVariableLimitLabel;
        
        /// <summary>
        /// Placed at column 0, row 2.
        /// </summary>
        private System.Windows.Forms.GroupBox electronicsGroup;
        private DevExpress.XtraEditors.PictureEdit nonvolatileErrorWarningImg;
        private DevExpress.XtraEditors.LabelControl nonvolatileErrorWarningLabel;
        private DevExpress.XtraEditors.PictureEdit lcdUpdateErrorImg;
        private DevExpress.XtraEditors.LabelControl lcdUpdateErrorLabel;
        
        /// <summary>
        /// Placed at column 1, row 2. It has three lights and is 120 high; its third label is moved
        /// further down by Finetune.
        /// </summary>
        private System.Windows.Forms.GroupBox flowConfigurationGroup;
        private DevExpress.XtraEditors.PictureEdit staticPressureSensorMissingImg;
        private DevExpress.XtraEditors.LabelControl staticPressureSensorMissingLabel;
        private DevExpress.XtraEditors.PictureEdit flowConfigurationDownloadErrorImg;
        private DevExpress.XtraEditors.LabelControl flowConfigurationDownloadErrorLabel;
        private DevExpress.XtraEditors.PictureEdit energyRateNotValidImg;
        private DevExpress.XtraEditors.LabelControl energyRateNotValidLabel;

        #endregion Class data members

        #region Base functionality ========================================================

        #region Ctor/BF ==============================

        /// <summary>
        /// Follows the standard dispose pattern, so managed components are released only on an
        /// explicit dispose and not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base page always gets to release what
            // it owns.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the whole control tree in code. The table is placed at (10, 40) with a size of
        /// 820 by 590 and has three equal percentage columns. Each group goes into the table cell
        /// given by its column and row. Inside a group, lights sit at x 10 and labels at x 35, and
        /// rows are 30 px apart starting at y 30; for example, the third row is at y 90. Labels are
        /// 205 wide and size vertically, so longer text grows downward rather than sideways.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderTextLeft = "Device Diagnostics";
            this.HeaderTextRight = "Maintenance";
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "StatusMaintenancePageCtrl";
            this.HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;
            this.helpBtn.Click += OnHelpBtn;

            var layout = new System.Windows.Forms.TableLayoutPanel();
            layout.RowCount = 7;
            layout.ColumnCount = 3;
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            layout.Location = new System.Drawing.Point(10, 40);
            layout.Size = new Size(820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            this.Controls.Add(layout);

            this.operationGroup = new System.Windows.Forms.GroupBox();
            this.operationGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.operationGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.operationGroup.Text = "Operational";
            this.operationGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.operationGroup.TabStop = false;
            this.operationGroup.Name = "operationGroup";
            this.operationGroup.Size = new Size(256, 60);

            this.maintenanceRequiredImg = new DevExpress.XtraEditors.PictureEdit();
            this.maintenanceRequiredImg.AccessibleName = "maintenanceRequiredImg";
            this.maintenanceRequiredImg.Name = "maintenanceRequiredImg";
            this.maintenanceRequiredImg.BackColor = Color.Transparent;
            this.maintenanceRequiredImg.Size = new Size(15, 15);
            this.maintenanceRequiredImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.maintenanceRequiredImg.Properties.AllowFocused = false;
            this.maintenanceRequiredImg.Properties.ShowMenu = false;
            this.maintenanceRequiredImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.maintenanceRequiredImg.Location = new System.Drawing.Point(10, 30);
            this.operationGroup.Controls.Add(this.maintenanceRequiredImg);

            this.maintenanceRequiredLabel = new DevExpress.XtraEditors.LabelControl();
            this.maintenanceRequiredLabel.AccessibleName = "maintenanceRequiredLabel";
            this.maintenanceRequiredLabel.Name = "maintenanceRequiredLabel";
            this.maintenanceRequiredLabel.Size = new Size(205, 20);
            this.maintenanceRequiredLabel.Text = "Maintenance Required";
            this.maintenanceRequiredLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.maintenanceRequiredLabel.Location = new System.Drawing.Point(35, 30);
            this.maintenanceRequiredLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.operationGroup.Controls.Add(this.maintenanceRequiredLabel);
            
            layout.Controls.Add(this.operationGroup, 0, 0);

            this.sensorMaintenanceGroup = new System.Windows.Forms.GroupBox();
            this.sensorMaintenanceGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.sensorMaintenanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.sensorMaintenanceGroup.Text = "Sensor Maintenance";
            this.sensorMaintenanceGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.sensorMaintenanceGroup.TabStop = false;
            this.sensorMaintenanceGroup.Name = "sensorMaintenanceGroup";
            this.sensorMaintenanceGroup.Size = new Size(256, 120);

            this.moduleCommunicationFailureImg = new DevExpress.XtraEditors.PictureEdit();
            this.moduleCommunicationFailureImg.AccessibleName = "moduleCommunicationFailureImg";
            this.moduleCommunicationFailureImg.Name = "moduleCommunicationFailureImg";
            this.moduleCommunicationFailureImg.BackColor = Color.Transparent;
            this.moduleCommunicationFailureImg.Size = new Size(15, 15);
            this.moduleCommunicationFailureImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.moduleCommunicationFailureImg.Properties.AllowFocused = false;
            this.moduleCommunicationFailureImg.Properties.ShowMenu = false;
            this.moduleCommunicationFailureImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.moduleCommunicationFailureImg.Location = new System.Drawing.Point(10, 30);
            this.sensorMaintenanceGroup.Controls.Add(this.moduleCommunicationFailureImg);

            this.moduleCommunicationFailureLabel = new DevExpress.XtraEditors.LabelControl();
            this.moduleCommunicationFailureLabel.AccessibleName = "moduleCommunicationFailureLabel";
            this.moduleCommunicationFailureLabel.Name = "moduleCommunicationFailureLabel";
            this.moduleCommunicationFailureLabel.Size = new Size(205, 20);
            this.moduleCommunicationFailureLabel.Text = "Module Communication Failure";
            this.moduleCommunicationFailureLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.moduleCommunicationFailureLabel.Location = new System.Drawing.Point(35, 30);
            this.moduleCommunicationFailureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.sensorMaintenanceGroup.Controls.Add(this.moduleCommunicationFailureLabel);
            
            this.sensorMissingImg = new DevExpress.XtraEditors.PictureEdit();
            this.sensorMissingImg.AccessibleName = "sensorMissingImg";
            this.sensorMissingImg.Name = "sensorMissingImg";
            this.sensorMissingImg.BackColor = Color.Transparent;
            this.sensorMissingImg.Size = new Size(15, 15);
            this.sensorMissingImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.sensorMissingImg.Properties.AllowFocused = false;
            this.sensorMissingImg.Properties.ShowMenu = false;
            this.sensorMissingImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.sensorMissingImg.Location = new System.Drawing.Point(10, 60);
            this.sensorMaintenanceGroup.Controls.Add(this.sensorMissingImg);

            this.sensorMissingLabel = new DevExpress.XtraEditors.LabelControl();
            this.sensorMissingLabel.AccessibleName = "sensorMissingLabel";
            this.sensorMissingLabel.Name = "sensorMissingLabel";
            this.sensorMissingLabel.Size = new Size(205, 20);
            this.sensorMissingLabel.Text = "Sensor Missing";
            this.sensorMissingLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.sensorMissingLabel.Location = new System.Drawing.Point(35, 60);
            this.sensorMissingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.sensorMaintenanceGroup.Controls.Add(this.sensorMissingLabel);

            this.processTemperatureSensorFailureImg = new DevExpress.XtraEditors.PictureEdit();
            this.processTemperatureSensorFailureImg.AccessibleName = "processTemperatureSensorFailureImg";
            this.processTemperatureSensorFailureImg.Name = "processTemperatureSensorFailureImg";
            this.processTemperatureSensorFailureImg.BackColor = Color.Transparent;
            this.processTemperatureSensorFailureImg.Size = new Size(15, 15);
            this.processTemperatureSensorFailureImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.processTemperatureSensorFailureImg.Properties.AllowFocused = false;
            this.processTemperatureSensorFailureImg.Properties.ShowMenu = false;
            this.processTemperatureSensorFailureImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.processTemperatureSensorFailureImg.Location = new System.Drawing.Point(10, 90);
            this.sensorMaintenanceGroup.Controls.Add(this.processTemperatureSensorFailureImg);

            this.processTemperatureSensorFailureLabel = new DevExpress.XtraEditors.LabelControl();
            this.processTemperatureSensorFailureLabel.AccessibleName = "processTemperatureSensorFailureLabel";
            this.processTemperatureSensorFailureLabel.Name = "processTemperatureSensorFailureLabel";
            this.processTemperatureSensorFailureLabel.Size = new Size(205, 20);
            this.processTemperatureSensorFailureLabel.Text = "Process Temperature Sensor Failure";
            this.processTemperatureSensorFailureLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.processTemperatureSensorFailureLabel.Location = new System.Drawing.Point(35, 90);
            this.processTemperatureSensorFailureLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.sensorMaintenanceGroup.Controls.Add(this.processTemperatureSensorFailureLabel);

            layout.Controls.Add(this.sensorMaintenanceGroup, 0, 1);
            
            this.analogOutputGroup = new System.Windows.Forms.GroupBox();
            this.analogOutputGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.analogOutputGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.analogOutputGroup.Text = "Analog Output";
            this.analogOutputGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.analogOutputGroup.TabStop = false;
            this.analogOutputGroup.Name = "analogOutputGroup";
            this.analogOutputGroup.Size = new Size(256, 90);

            this.outputFixedImg = new DevExpress.XtraEditors.PictureEdit();
            this.outputFixedImg.AccessibleName = "outputFixedImg";
            this.outputFixedImg.Name = "outputFixedImg";
            this.outputFixedImg.BackColor = Color.Transparent;
            this.outputFixedImg.Size = new Size(15, 15);
            this.outputFixedImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.outputFixedImg.Properties.AllowFocused = false;
            this.outputFixedImg.Properties.ShowMenu = false;
            this.outputFixedImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.outputFixedImg.Location = new System.Drawing.Point(10, 30);
            this.analogOutputGroup.Controls.Add(this.outputFixedImg);

            this.outputFixedLabel = new DevExpress.XtraEditors.LabelControl();
            this.outputFixedLabel.AccessibleName = "outputFixedLabel";
            this.outputFixedLabel.Name = "outputFixedLabel";
            this.outputFixedLabel.Size = new Size(205, 20);
            this.outputFixedLabel.Text = "mA Output Fixed";
            this.outputFixedLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.outputFixedLabel.Location = new System.Drawing.Point(35, 30);
            this.outputFixedLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.analogOutputGroup.Controls.Add(this.outputFixedLabel);

            this.outputSaturatedImg = new DevExpress.XtraEditors.PictureEdit();
            this.outputSaturatedImg.AccessibleName = "outputSaturatedImg";
            this.outputSaturatedImg.Name = "outputSaturatedImg";
            this.outputSaturatedImg.BackColor = Color.Transparent;
            this.outputSaturatedImg.Size = new Size(15, 15);
            this.outputSaturatedImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.outputSaturatedImg.Properties.AllowFocused = false;
            this.outputSaturatedImg.Properties.ShowMenu = false;
            this.outputSaturatedImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.outputSaturatedImg.Location = new System.Drawing.Point(10, 60);
            this.analogOutputGroup.Controls.Add(this.outputSaturatedImg);

            this.outputSaturatedLabel = new DevExpress.XtraEditors.LabelControl();
            this.outputSaturatedLabel.AccessibleName = "outputSaturatedLabel";
            this.outputSaturatedLabel.Name = "outputSaturatedLabel";
            this.outputSaturatedLabel.Size = new Size(205, 20);
            this.outputSaturatedLabel.Text = "mA Output Saturated";
            this.outputSaturatedLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.outputSaturatedLabel.Location = new System.Drawing.Point(35, 60);
            this.outputSaturatedLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.analogOutputGroup.Controls.Add(this.outputSaturatedLabel);

            layout.Controls.Add(this.analogOutputGroup, 1, 1);
            
            this.processVariablesGroup = new System.Windows.Forms.GroupBox();
            this.processVariablesGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.processVariablesGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.processVariablesGroup.Text = "Process Variables";
            this.processVariablesGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.processVariablesGroup.TabStop = false;
            this.processVariablesGroup.Name = "processVariablesGroup";
            this.processVariablesGroup.Size = new Size(256, 90);

            this.primaryVariableLimitImg = new DevExpress.XtraEditors.PictureEdit();
            this.primaryVariableLimitImg.AccessibleName = "primaryVariableLimitImg";
            this.primaryVariableLimitImg.Name = "primaryVariableLimitImg";
            this.primaryVariableLimitImg.BackColor = Color.Transparent;
            this.primaryVariableLimitImg.Size = new Size(15, 15);
            this.primaryVariableLimitImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.primaryVariableLimitImg.Properties.AllowFocused = false;
            this.primaryVariableLimitImg.Properties.ShowMenu = false;
            this.primaryVariableLimitImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.primaryVariableLimitImg.Location = new System.Drawing.Point(10, 30);
            this.processVariablesGroup.Controls.Add(this.primaryVariableLimitImg);

            this.primaryVariableLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.primaryVariableLimitLabel.AccessibleName = "primaryVariableLimitLabel";
            this.primaryVariableLimitLabel.Name = "primaryVariableLimitLabel";
            this.primaryVariableLimitLabel.Size = new Size(205, 20);
            this.primaryVariableLimitLabel.Text = "Primary Variable Out of Limits";
            this.primaryVariableLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.primaryVariableLimitLabel.Location = new System.Drawing.Point(35, 30);
            this.primaryVariableLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.processVariablesGroup.Controls.Add(this.primaryVariableLimitLabel);

            this.nonprimaryVariableLimitImg = new DevExpress.XtraEditors.PictureEdit();
            this.nonprimaryVariableLimitImg.AccessibleName = "nonprimaryVariableLimitImg";
            this.nonprimaryVariableLimitImg.Name = "nonprimaryVariableLimitImg";
            this.nonprimaryVariableLimitImg.BackColor = Color.Transparent;
            this.nonprimaryVariableLimitImg.Size = new Size(15, 15);
            this.nonprimaryVariableLimitImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.nonprimaryVariableLimitImg.Properties.AllowFocused = false;
            this.nonprimaryVariableLimitImg.Properties.ShowMenu = false;
            this.nonprimaryVariableLimitImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.nonprimaryVariableLimitImg.Location = new System.Drawing.Point(10, 60);
            this.processVariablesGroup.Controls.Add(this.nonprimaryVariableLimitImg);

            this.nonprimaryVariableLimitLabel = new DevExpress.XtraEditors.LabelControl();
            this.nonprimaryVariableLimitLabel.AccessibleName = "nonprimaryVariableLimitLabel";
            this.nonprimaryVariableLimitLabel.Name = "nonprimaryVariableLimitLabel";
            this.nonprimaryVariableLimitLabel.Size = new Size(205, 20);
            this.nonprimaryVariableLimitLabel.Text = "Non-Primary Variable Out of Limits";
            this.nonprimaryVariableLimitLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.nonprimaryVariableLimitLabel.Location = new System.Drawing.Point(35, 60);
            this.nonprimaryVariableLimitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.processVariablesGroup.Controls.Add(this.nonprimaryVariableLimitLabel);

            layout.Controls.Add(this.processVariablesGroup, 2, 1);
            
            this.electronicsGroup = new System.Windows.Forms.GroupBox();
            this.electronicsGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.electronicsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.electronicsGroup.Text = "Electronics";
            this.electronicsGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.electronicsGroup.TabStop = false;
            this.electronicsGroup.Name = "electronicsGroup";
            this.electronicsGroup.Size = new Size(256, 90);

            this.nonvolatileErrorWarningImg = new DevExpress.XtraEditors.PictureEdit();
            this.nonvolatileErrorWarningImg.AccessibleName = "nonvolatileErrorWarningImg";
            this.nonvolatileErrorWarningImg.Name = "nonvolatileErrorWarningImg";
            this.nonvolatileErrorWarningImg.BackColor = Color.Transparent;
            this.nonvolatileErrorWarningImg.Size = new Size(15, 15);
            this.nonvolatileErrorWarningImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.nonvolatileErrorWarningImg.Properties.AllowFocused = false;
            this.nonvolatileErrorWarningImg.Properties.ShowMenu = false;
            this.nonvolatileErrorWarningImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.nonvolatileErrorWarningImg.Location = new System.Drawing.Point(10, 30);
            this.electronicsGroup.Controls.Add(this.nonvolatileErrorWarningImg);

            this.nonvolatileErrorWarningLabel = new DevExpress.XtraEditors.LabelControl();
            this.nonvolatileErrorWarningLabel.AccessibleName = "nonvolatileErrorWarningLabel";
            this.nonvolatileErrorWarningLabel.Name = "nonvolatileErrorWarningLabel";
            this.nonvolatileErrorWarningLabel.Size = new Size(205, 20);
            this.nonvolatileErrorWarningLabel.Text = "Non-Volatile Memory Warning";
            this.nonvolatileErrorWarningLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.nonvolatileErrorWarningLabel.Location = new System.Drawing.Point(35, 30);
            this.nonvolatileErrorWarningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.electronicsGroup.Controls.Add(this.nonvolatileErrorWarningLabel);

            this.lcdUpdateErrorImg = new DevExpress.XtraEditors.PictureEdit();
            this.lcdUpdateErrorImg.AccessibleName = "lcdUpdateErrorImg";
            this.lcdUpdateErrorImg.Name = "lcdUpdateErrorImg";
            this.lcdUpdateErrorImg.BackColor = Color.Transparent;
            this.lcdUpdateErrorImg.Size = new Size(15, 15);
            this.lcdUpdateErrorImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.lcdUpdateErrorImg.Properties.AllowFocused = false;
            this.lcdUpdateErrorImg.Properties.ShowMenu = false;
            this.lcdUpdateErrorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.lcdUpdateErrorImg.Location = new System.Drawing.Point(10, 60);
            this.electronicsGroup.Controls.Add(this.lcdUpdateErrorImg);

            this.lcdUpdateErrorLabel = new DevExpress.XtraEditors.LabelControl();
            this.lcdUpdateErrorLabel.AccessibleName = "lcdUpdateErrorLabel";
            this.lcdUpdateErrorLabel.Name = "lcdUpdateErrorLabel";
            this.lcdUpdateErrorLabel.Size = new Size(205, 20);
            this.lcdUpdateErrorLabel.Text = "LCD Update Error";
            this.lcdUpdateErrorLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.lcdUpdateErrorLabel.Location = new System.Drawing.Point(35, 60);
            this.lcdUpdateErrorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.electronicsGroup.Controls.Add(this.lcdUpdateErrorLabel);

            layout.Controls.Add(this.electronicsGroup, 0, 2);
            
            this.flowConfigurationGroup = new System.Windows.Forms.GroupBox();
            this.flowConfigurationGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.flowConfigurationGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.flowConfigurationGroup.Text = "Flow Configuration";
            this.flowConfigurationGroup.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.flowConfigurationGroup.TabStop = false;
            this.flowConfigurationGroup.Name = "flowConfigurationGroup";
            this.flowConfigurationGroup.Size = new Size(256, 120);

            this.staticPressureSensorMissingImg = new DevExpress.XtraEditors.PictureEdit();
            this.staticPressureSensorMissingImg.AccessibleName = "staticPressureSensorMissingImg";
            this.staticPressureSensorMissingImg.Name = "staticPressureSensorMissingImg";
            this.staticPressureSensorMissingImg.BackColor = Color.Transparent;
            this.staticPressureSensorMissingImg.Size = new Size(15, 15);
            this.staticPressureSensorMissingImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.staticPressureSensorMissingImg.Properties.AllowFocused = false;
            this.staticPressureSensorMissingImg.Properties.ShowMenu = false;
            this.staticPressureSensorMissingImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.staticPressureSensorMissingImg.Location = new System.Drawing.Point(10, 30);
            this.flowConfigurationGroup.Controls.Add(this.staticPressureSensorMissingImg);

            this.staticPressureSensorMissingLabel = new DevExpress.XtraEditors.LabelControl();
            this.staticPressureSensorMissingLabel.AccessibleName = "staticPressureSensorMissingLabel";
            this.staticPressureSensorMissingLabel.Name = "staticPressureSensorMissingLabel";
            this.staticPressureSensorMissingLabel.Size = new Size(205, 20);
            this.staticPressureSensorMissingLabel.Text = "Static Pressure Sensor Missing";
            this.staticPressureSensorMissingLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.staticPressureSensorMissingLabel.Location = new System.Drawing.Point(35, 30);
            this.staticPressureSensorMissingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.flowConfigurationGroup.Controls.Add(this.staticPressureSensorMissingLabel);

            this.flowConfigurationDownloadErrorImg = new DevExpress.XtraEditors.PictureEdit();
            this.flowConfigurationDownloadErrorImg.AccessibleName = "flowConfigurationDownloadErrorImg";
            this.flowConfigurationDownloadErrorImg.Name = "flowConfigurationDownloadErrorImg";
            this.flowConfigurationDownloadErrorImg.BackColor = Color.Transparent;
            this.flowConfigurationDownloadErrorImg.Size = new Size(15, 15);
            this.flowConfigurationDownloadErrorImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.flowConfigurationDownloadErrorImg.Properties.AllowFocused = false;
            this.flowConfigurationDownloadErrorImg.Properties.ShowMenu = false;
            this.flowConfigurationDownloadErrorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.flowConfigurationDownloadErrorImg.Location = new System.Drawing.Point(10, 60);
            this.flowConfigurationGroup.Controls.Add(this.flowConfigurationDownloadErrorImg);

            this.flowConfigurationDownloadErrorLabel = new DevExpress.XtraEditors.LabelControl();
            this.flowConfigurationDownloadErrorLabel.AccessibleName = "flowConfigurationDownloadErrorLabel";
            this.flowConfigurationDownloadErrorLabel.Name = "flowConfigurationDownloadErrorLabel";
            this.flowConfigurationDownloadErrorLabel.Size = new Size(205, 20);
            this.flowConfigurationDownloadErrorLabel.Text = "Flow Configuration Download Error";
            this.flowConfigurationDownloadErrorLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.flowConfigurationDownloadErrorLabel.Location = new System.Drawing.Point(35, 60);
            this.flowConfigurationDownloadErrorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.flowConfigurationGroup.Controls.Add(this.flowConfigurationDownloadErrorLabel);

            this.energyRateNotValidImg = new DevExpress.XtraEditors.PictureEdit();
            this.energyRateNotValidImg.AccessibleName = "energyRateNotValidImg";
            this.energyRateNotValidImg.Name = "energyRateNotValidImg";
            this.energyRateNotValidImg.BackColor = Color.Transparent;
            this.energyRateNotValidImg.Size = new Size(15, 15);
            this.energyRateNotValidImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;
            this.energyRateNotValidImg.Properties.AllowFocused = false;
            this.energyRateNotValidImg.Properties.ShowMenu = false;
            this.energyRateNotValidImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.energyRateNotValidImg.Location = new System.Drawing.Point(10, 90);
            this.flowConfigurationGroup.Controls.Add(this.energyRateNotValidImg);

            this.energyRateNotValidLabel = new DevExpress.XtraEditors.LabelControl();
            this.energyRateNotValidLabel.AccessibleName = "energyRateNotValidLabel";
            this.energyRateNotValidLabel.Name = "energyRateNotValidLabel";
            this.energyRateNotValidLabel.Size = new Size(205, 20);
            this.energyRateNotValidLabel.Text = "Energy Invalid for Flow Config";
            this.energyRateNotValidLabel.ForeColor = System.Drawing.Color.FromArgb(43,48,69);
            this.energyRateNotValidLabel.Location = new System.Drawing.Point(35, 90);
            this.energyRateNotValidLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.flowConfigurationGroup.Controls.Add(this.energyRateNotValidLabel);

            layout.Controls.Add(this.flowConfigurationGroup, 1, 2);
        }

        /// <summary>
        /// Attached to the base page's helpBtn in InitializeComponent, so it takes effect only once
        /// that method has run.
        /// </summary>
        private void OnHelpBtn(object sender, EventArgs args)
        {
            // The "Maintenance" key selects the help topic for this page.
            owner.UIPManager.Help("Maintenance");
        }

        /// <summary>
        /// Dereferences every Img field, so calling it before InitializeComponent would throw a
        /// NullReferenceException. Adding a light requires a field, its creation in
        /// InitializeComponent and a line here, or the light stays at its initial ledgreen image.
        /// </summary>
        private void InitializeBinding()
        {
            // Each light's Image is bound to a property of the shared DeviceGuiHelpers instance,
            // named by the Id constant, so the helper supplies the picture to show. The ledgreen
            // image set at creation only shows until the binding first supplies a value.
            this.maintenanceRequiredImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusMaintenanceRequired);
            this.moduleCommunicationFailureImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusModuleCommFailure);
            this.sensorMissingImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusSensorMissing);
            this.processTemperatureSensorFailureImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusProcessTempSensorFailure);
            this.outputFixedImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdAnalogOutputFixed);
            this.outputSaturatedImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdAnalogOutputSaturated);
            this.primaryVariableLimitImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusPrimaryOutOfLimit);
            this.nonprimaryVariableLimitImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusNonPrimaryOutOfLimit);
            this.nonvolatileErrorWarningImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusNonVolativeMemoryWarning);
            this.lcdUpdateErrorImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusLcdUpdateError);
            this.staticPressureSensorMissingImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusStaticPressureSensorMissing);
            this.flowConfigurationDownloadErrorImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusFlowConfigDownloadError);
            this.energyRateNotValidImg.DataBindings.Add("Image", DeviceGuiHelpers.Instance, DeviceGuiHelpers.IdStatusEnergyRateNotValid);
        }

        /// <summary>
        /// Passes owner to the base page, which later uses it for help requests through
        /// owner.UIPManager.
        /// </summary>
        public StatusMaintenancePageCtrl(MainFrame owner)
            : base(owner)
        {
            // Order matters: bindings and the later adjustments refer to controls that
            // InitializeComponent creates, so it must run first.
            this.InitializeComponent();
            this.InitializeBinding();
            this.ManualCtor();
        }

        /// <summary>
        /// Runs last in construction, so both of its steps can rely on controls and bindings
        /// already being in place.
        /// </summary>
        private void ManualCtor()
        {
            // Layout tweaks run after binding so they apply to fully created controls.
            this.Finetune();
            // Subscribes to the device's status changes; this is the only place where a light's
            // visibility depends on live data.
            this.WireConditionals();
        }

        /// <summary>
        /// statusPicture belongs to the base page and is hidden here. The label offset uses the
        /// same shared two-line delta as other pages; for example, a label starting at y 90 ends up
        /// at 90 plus that delta.
        /// </summary>
        private void Finetune()
        {
            // The base page's status picture is hidden because this page reports status through
            // its own lights.
            this.statusPicture.Visible = false;
            
            // This label's text is long enough to wrap to two lines, so it is shifted down by the
            // shared two-line offset to keep it level with its light.
            this.energyRateNotValidLabel.Top += DeviceGuiHelpers.TwoLineLabelDelta;
        }

        /// <summary>
        /// SENSOR_FAILURE is tested as a bit mask, so other bits in the same status value do not
        /// affect the result.
        /// </summary>
        private void WireConditionals()
        {
            // The handler runs only on PropertyChanged, so visibility keeps its designer default
            // until the first change is raised after construction. The lambda is never removed, so
            // the device instance holds a reference to this page for as long as it lives.
            Device3051SMV.Instance.AuxStatusDataStatus.PropertyChanged +=
                (a, e) =>
                    {
                        // A null status value counts as a failure, so the light and label stay
                        // visible until the device reports; they hide only once a value arrives
                        // without the SENSOR_FAILURE bit.
                        processTemperatureSensorFailureImg.Visible =
                            !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                            (Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & AuxStatusDataBinaryCode.SENSOR_FAILURE) != 0;
                        // The label uses the same condition as the light so the two always show or
                        // hide together; change both expressions at once.
                        processTemperatureSensorFailureLabel.Visible = 
                            !Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue ||
                            (Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & AuxStatusDataBinaryCode.SENSOR_FAILURE) != 0;
                    };

        }

        /// <summary>
        /// Overrides the base hook. CheckMaintenance decides between red and SystemColors.Control,
        /// and the colour is set before the base logic runs.
        /// </summary>
        protected override void MaintenanceBitChanged()
        {
            // Paints the enclosing tab header red while maintenance is required and resets it to
            // the system control colour otherwise. This assumes the page is hosted directly in an
            // XtraTabPage; any other parent makes the cast throw.
            if (this.CheckMaintenance())
            {
                ((DevExpress.XtraTab.XtraTabPage)Parent).Appearance.Header.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                ((DevExpress.XtraTab.XtraTabPage)Parent).Appearance.Header.BackColor = SystemColors.Control;
            }

            // The base handler runs after the tab colour has been set.
            base.MaintenanceBitChanged();
        }

        #endregion Ctor/BF
        
        #endregion Base functionality
    }
}
