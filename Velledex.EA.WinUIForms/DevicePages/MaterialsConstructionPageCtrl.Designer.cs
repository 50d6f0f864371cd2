using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Velledex.EA.WinUIForms.DevicePages {
   partial class MaterialsConstructionPageCtrl {

      private GroupBox deviceTagGroup;
      private DevExpress.XtraEditors.LabelControl deviceTagLabel;
      private Velledex.EA.WinUIControls.EATextEdit deviceTagEdit;
      private DevExpress.XtraEditors.LabelControl deviceLongTagLabel;
      private Velledex.EA.WinUIControls.EATextEdit deviceLongTagEdit;

      private GroupBox materialsConstructionGroup;
      private DevExpress.XtraEditors.LabelControl sensorModuleTypeLabel;
      private Velledex.EA.WinUIControls.EATextEdit sensorModuleTypeEdit;
      private DevExpress.XtraEditors.LabelControl moduleConfigLabel;
      private Velledex.EA.WinUIControls.EATextEdit moduleConfigEdit;
      private DevExpress.XtraEditors.LabelControl isolatorMaterialLabel;
      private Velledex.EA.WinUIControls.EATextEdit isolatorMaterialEdit;
      private DevExpress.XtraEditors.LabelControl fillFluidLabel;
      private Velledex.EA.WinUIControls.EATextEdit fillFluidEdit;
      private DevExpress.XtraEditors.LabelControl processConnectorLabel;
      private Velledex.EA.WinUIControls.BackComboBox processConnectorCombo;
      private DevExpress.XtraEditors.LabelControl processConnMatlLabel;
      private Velledex.EA.WinUIControls.BackComboBox processConnMatlCombo;
      private DevExpress.XtraEditors.LabelControl oRingMaterialLabel;
      private Velledex.EA.WinUIControls.BackComboBox oRingMaterialCombo;
      private DevExpress.XtraEditors.LabelControl drainVentMatlLabel;
      private Velledex.EA.WinUIControls.BackComboBox drainVentMatlCombo;

      private GroupBox diaphragmSealsGroup;
      private DevExpress.XtraEditors.LabelControl numberLabel;
      private Velledex.EA.WinUIControls.BackComboBox numberCombo;
      private DevExpress.XtraEditors.LabelControl typeLabel;
      private Velledex.EA.WinUIControls.BackComboBox typeCombo;
      private DevExpress.XtraEditors.LabelControl diaphragmMaterialLabel;
      private Velledex.EA.WinUIControls.BackComboBox diaphragmMaterialCombo;
      private DevExpress.XtraEditors.LabelControl sealFillFluidLabel;
      private Velledex.EA.WinUIControls.BackComboBox sealFillFluidCombo;

      private GroupBox equippedSensorsGroup;
      private DevExpress.XtraEditors.PictureEdit diffPressSensorImg;
      private DevExpress.XtraEditors.LabelControl diffPressSensorLabel;
      private DevExpress.XtraEditors.PictureEdit absolutePressSensorImg;
      private DevExpress.XtraEditors.LabelControl absolutePressSensorLabel;
      private DevExpress.XtraEditors.PictureEdit gagePressSensorImg;
      private DevExpress.XtraEditors.LabelControl gagePressSensorLabel;
      private DevExpress.XtraEditors.PictureEdit pressTempSensorImg;
      private DevExpress.XtraEditors.LabelControl pressTempSensorLabel;

      
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose( bool disposing ) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }
      private void InitializeComponent() {

         components = new System.ComponentModel.Container();
         this.Appearance.BackColor = System.Drawing.Color.Transparent;
         this.Appearance.Options.UseBackColor = true;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.HeaderTextLeft = "Configure / Setup";
         this.HeaderTextRight = "Materials of Construction";
         this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
         this.LookAndFeel.UseDefaultLookAndFeel = false;
         this.Name = "MaterialsConstructionPageCtrl";
         this.HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;
         this.helpBtn.Click += OnHelpBtn;

         {
            var layout = new TableLayoutPanel(); 
            /* Remember to increment these layout settings as rows are added. */
            layout.RowCount = 7;
            layout.ColumnCount = 3;
            layout.RowStyles.Add( new RowStyle());
            layout.RowStyles.Add( new RowStyle());
            layout.RowStyles.Add( new RowStyle());
            layout.RowStyles.Add( new RowStyle());
            layout.RowStyles.Add( new RowStyle());
            layout.RowStyles.Add( new RowStyle());
            layout.RowStyles.Add( new RowStyle());
            layout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 33.33333f));
            layout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 33.33333f));
            layout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 33.33333f));
            layout.Location = new System.Drawing.Point( 10, 40);
            layout.Size = new System.Drawing.Size( 820, 590);
            layout.Name = "layout";
            layout.AccessibleName = "layout";
            this.Controls.Add( layout);

            #region Begin Device Tag
            this.deviceTagGroup = new GroupBox();
            this.deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.deviceTagGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.deviceTagGroup.Text = "Device Tag";
            this.deviceTagGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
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
            this.deviceTagLabel.Size = new System.Drawing.Size( 100, 20);
            this.deviceTagLabel.Text = "Tag:";
            this.deviceTagLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.deviceTagLabel.Location = new System.Drawing.Point( 10, 32);
            this.deviceTagGroup.Controls.Add( this.deviceTagLabel);

            //
            // deviceTagEdit
            //
            this.deviceTagEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.deviceTagEdit.AccessibleName = "deviceTagEdit";
            this.deviceTagEdit.Name = "deviceTagEdit";
            this.deviceTagEdit.Size = new System.Drawing.Size( 95, 20);
            this.deviceTagEdit.Location = new System.Drawing.Point( 120, 30);
            this.deviceTagEdit.EnterMoveNextControl = true;
            this.deviceTagEdit.Properties.NullText = "";
            this.deviceTagEdit.ToolTipController = this.toolTipController;
            this.deviceTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add( this.deviceTagEdit);
            this.deviceTagEdit.Properties.MaxLength = 8;
            this.deviceTagEdit.Properties.CharacterCasing = CharacterCasing.Upper;
            this.deviceTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.PackedAsciiValidating);
            this.deviceTagEdit.TextChanged += this.EditTextChanged;
                         
            //
            // deviceLongTagLabel
            //
            this.deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
            this.deviceLongTagLabel.AccessibleName = "deviceLongTagLabel";
            this.deviceLongTagLabel.Name = "deviceLongTagLabel";
            this.deviceLongTagLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.deviceLongTagLabel.Size = new System.Drawing.Size( 100, 20);
            this.deviceLongTagLabel.Text = "Long Tag:";
            this.deviceLongTagLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.deviceLongTagLabel.Location = new System.Drawing.Point( 10, 62);
            this.deviceTagGroup.Controls.Add( this.deviceLongTagLabel);

            //
            // deviceLongTagEdit
            //
            this.deviceLongTagEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.deviceLongTagEdit.AccessibleName = "deviceLongTagEdit";
            this.deviceLongTagEdit.Name = "deviceLongTagEdit";
            this.deviceLongTagEdit.Size = new System.Drawing.Size( 95, 20);
            this.deviceLongTagEdit.Location = new System.Drawing.Point( 120, 60);
            this.deviceLongTagEdit.EnterMoveNextControl = true;
            this.deviceLongTagEdit.Properties.NullText = "";
            this.deviceLongTagEdit.ToolTipController = this.toolTipController;
            this.deviceLongTagEdit.ToolTip = "tt";
            this.deviceTagGroup.Controls.Add( this.deviceLongTagEdit);
            this.deviceLongTagEdit.Properties.MaxLength = 32;
            this.deviceLongTagEdit.Validating += new System.ComponentModel.CancelEventHandler(this.IsoLatinValidating);
            this.deviceLongTagEdit.TextChanged += this.EditTextChanged;
            #endregion End Device Tag 

            layout.Controls.Add( this.deviceTagGroup, 0, 0);

            #region Begin Matls of Construction
            this.materialsConstructionGroup = new GroupBox();
            this.materialsConstructionGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.materialsConstructionGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.materialsConstructionGroup.Text = "Materials of Construction";
            this.materialsConstructionGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.materialsConstructionGroup.TabStop = false;
            this.materialsConstructionGroup.Name = "materialsConstructionGroup";
            this.materialsConstructionGroup.Size = new System.Drawing.Size(533, 150);

            //
            // sensorModuleTypeLabel
            //
            this.sensorModuleTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.sensorModuleTypeLabel.AccessibleName = "sensorModuleTypeLabel";
            this.sensorModuleTypeLabel.Name = "sensorModuleTypeLabel";
            this.sensorModuleTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.sensorModuleTypeLabel.Size = new System.Drawing.Size( 100, 20);
            this.sensorModuleTypeLabel.Text = "Sensor Module Type:";
            this.sensorModuleTypeLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.sensorModuleTypeLabel.Location = new System.Drawing.Point( 10, 32);
            this.materialsConstructionGroup.Controls.Add( this.sensorModuleTypeLabel);

            //
            // sensorModuleTypeEdit
            //
            this.sensorModuleTypeEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.sensorModuleTypeEdit.AccessibleName = "sensorModuleTypeEdit";
            this.sensorModuleTypeEdit.Name = "sensorModuleTypeEdit";
            this.sensorModuleTypeEdit.Size = new System.Drawing.Size( 95, 20);
            this.sensorModuleTypeEdit.Location = new System.Drawing.Point( 120, 30);
            this.sensorModuleTypeEdit.EnterMoveNextControl = true;
            this.sensorModuleTypeEdit.Properties.NullText = "";
            this.sensorModuleTypeEdit.ToolTipController = this.toolTipController;
            this.sensorModuleTypeEdit.ToolTip = "tt";
            this.materialsConstructionGroup.Controls.Add( this.sensorModuleTypeEdit);            
            this.sensorModuleTypeEdit.Properties.ReadOnly = true;                        
            this.sensorModuleTypeEdit.ForeColor = System.Drawing.SystemColors.WindowText;
                         
            //
            // moduleConfigLabel
            //
            this.moduleConfigLabel = new DevExpress.XtraEditors.LabelControl();
            this.moduleConfigLabel.AccessibleName = "moduleConfigLabel";
            this.moduleConfigLabel.Name = "moduleConfigLabel";
            this.moduleConfigLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.moduleConfigLabel.Size = new System.Drawing.Size( 100, 20);
            this.moduleConfigLabel.Text = "Module Config:";
            this.moduleConfigLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.moduleConfigLabel.Location = new System.Drawing.Point( 10, 62);
            this.materialsConstructionGroup.Controls.Add( this.moduleConfigLabel);

            //
            // moduleConfigEdit
            //
            this.moduleConfigEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.moduleConfigEdit.AccessibleName = "moduleConfigEdit";
            this.moduleConfigEdit.Name = "moduleConfigEdit";
            this.moduleConfigEdit.Size = new System.Drawing.Size( 95, 20);
            this.moduleConfigEdit.Location = new System.Drawing.Point( 120, 60);
            this.moduleConfigEdit.EnterMoveNextControl = true;
            this.moduleConfigEdit.Properties.NullText = "";
            this.moduleConfigEdit.ToolTipController = this.toolTipController;
            this.moduleConfigEdit.ToolTip = "tt";
            this.materialsConstructionGroup.Controls.Add( this.moduleConfigEdit);            
            this.moduleConfigEdit.Properties.ReadOnly = true;                        
            this.moduleConfigEdit.ForeColor = System.Drawing.SystemColors.WindowText;
                         
            //
            // isolatorMaterialLabel
            //
            this.isolatorMaterialLabel = new DevExpress.XtraEditors.LabelControl();
            this.isolatorMaterialLabel.AccessibleName = "isolatorMaterialLabel";
            this.isolatorMaterialLabel.Name = "isolatorMaterialLabel";
            this.isolatorMaterialLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.isolatorMaterialLabel.Size = new System.Drawing.Size( 100, 20);
            this.isolatorMaterialLabel.Text = "Isolator Material:";
            this.isolatorMaterialLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.isolatorMaterialLabel.Location = new System.Drawing.Point( 10, 92);
            this.materialsConstructionGroup.Controls.Add( this.isolatorMaterialLabel);

            //
            // isolatorMaterialEdit
            //
            this.isolatorMaterialEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.isolatorMaterialEdit.AccessibleName = "isolatorMaterialEdit";
            this.isolatorMaterialEdit.Name = "isolatorMaterialEdit";
            this.isolatorMaterialEdit.Size = new System.Drawing.Size( 95, 20);
            this.isolatorMaterialEdit.Location = new System.Drawing.Point( 120, 90);
            this.isolatorMaterialEdit.EnterMoveNextControl = true;
            this.isolatorMaterialEdit.Properties.NullText = "";
            this.isolatorMaterialEdit.ToolTipController = this.toolTipController;
            this.isolatorMaterialEdit.ToolTip = "tt";
            this.materialsConstructionGroup.Controls.Add( this.isolatorMaterialEdit);            
            this.isolatorMaterialEdit.Properties.ReadOnly = true;                        
            this.isolatorMaterialEdit.ForeColor = System.Drawing.SystemColors.WindowText;
                         
            //
            // fillFluidLabel
            //
            this.fillFluidLabel = new DevExpress.XtraEditors.LabelControl();
            this.fillFluidLabel.AccessibleName = "fillFluidLabel";
            this.fillFluidLabel.Name = "fillFluidLabel";
            this.fillFluidLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.fillFluidLabel.Size = new System.Drawing.Size( 100, 20);
            this.fillFluidLabel.Text = "Fill Fluid:";
            this.fillFluidLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.fillFluidLabel.Location = new System.Drawing.Point( 10, 122);
            this.materialsConstructionGroup.Controls.Add( this.fillFluidLabel);

            //
            // fillFluidEdit
            //
            this.fillFluidEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.fillFluidEdit.AccessibleName = "fillFluidEdit";
            this.fillFluidEdit.Name = "fillFluidEdit";
            this.fillFluidEdit.Size = new System.Drawing.Size( 95, 20);
            this.fillFluidEdit.Location = new System.Drawing.Point( 120, 120);
            this.fillFluidEdit.EnterMoveNextControl = true;
            this.fillFluidEdit.Properties.NullText = "";
            this.fillFluidEdit.ToolTipController = this.toolTipController;
            this.fillFluidEdit.ToolTip = "tt";
            this.materialsConstructionGroup.Controls.Add( this.fillFluidEdit);            
            this.fillFluidEdit.Properties.ReadOnly = true;                        
            this.fillFluidEdit.ForeColor = System.Drawing.SystemColors.WindowText;
                         
            //
            // processConnectorLabel
            //
            this.processConnectorLabel = new DevExpress.XtraEditors.LabelControl();
            this.processConnectorLabel.AccessibleName = "processConnectorLabel";
            this.processConnectorLabel.Name = "processConnectorLabel";
            this.processConnectorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.processConnectorLabel.Size = new System.Drawing.Size( 100, 20);
            this.processConnectorLabel.Text = "Process Connector:";
            this.processConnectorLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.processConnectorLabel.Location = new System.Drawing.Point( 286, 32);
            this.materialsConstructionGroup.Controls.Add( this.processConnectorLabel);

            //
            // processConnectorCombo
            //
            this.processConnectorCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.processConnectorCombo.AccessibleName = "processConnectorCombo";
            this.processConnectorCombo.Name = "processConnectorCombo";
            this.processConnectorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.processConnectorCombo.Size = new System.Drawing.Size( 95, 20);
            this.processConnectorCombo.Location = new System.Drawing.Point( 396, 30);
            this.toolTipController.SetToolTip(this.processConnectorCombo, "tt");
            this.materialsConstructionGroup.Controls.Add( this.processConnectorCombo);

            //
            // processConnMatlLabel
            //
            this.processConnMatlLabel = new DevExpress.XtraEditors.LabelControl();
            this.processConnMatlLabel.AccessibleName = "processConnMatlLabel";
            this.processConnMatlLabel.Name = "processConnMatlLabel";
            this.processConnMatlLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.processConnMatlLabel.Size = new System.Drawing.Size( 100, 20);
            this.processConnMatlLabel.Text = "Process Conn Matl:";
            this.processConnMatlLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.processConnMatlLabel.Location = new System.Drawing.Point( 286, 62);
            this.materialsConstructionGroup.Controls.Add( this.processConnMatlLabel);

            //
            // processConnMatlCombo
            //
            this.processConnMatlCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.processConnMatlCombo.AccessibleName = "processConnMatlCombo";
            this.processConnMatlCombo.Name = "processConnMatlCombo";
            this.processConnMatlCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.processConnMatlCombo.Size = new System.Drawing.Size( 95, 20);
            this.processConnMatlCombo.Location = new System.Drawing.Point( 396, 60);
            this.toolTipController.SetToolTip(this.processConnMatlCombo, "tt");
            this.materialsConstructionGroup.Controls.Add( this.processConnMatlCombo);

            //
            // oRingMaterialLabel
            //
            this.oRingMaterialLabel = new DevExpress.XtraEditors.LabelControl();
            this.oRingMaterialLabel.AccessibleName = "oRingMaterialLabel";
            this.oRingMaterialLabel.Name = "oRingMaterialLabel";
            this.oRingMaterialLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.oRingMaterialLabel.Size = new System.Drawing.Size( 100, 20);
            this.oRingMaterialLabel.Text = "O Ring Material:";
            this.oRingMaterialLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.oRingMaterialLabel.Location = new System.Drawing.Point( 286, 92);
            this.materialsConstructionGroup.Controls.Add( this.oRingMaterialLabel);

            //
            // oRingMaterialCombo
            //
            this.oRingMaterialCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.oRingMaterialCombo.AccessibleName = "oRingMaterialCombo";
            this.oRingMaterialCombo.Name = "oRingMaterialCombo";
            this.oRingMaterialCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oRingMaterialCombo.Size = new System.Drawing.Size( 95, 20);
            this.oRingMaterialCombo.Location = new System.Drawing.Point( 396, 90);
            this.toolTipController.SetToolTip(this.oRingMaterialCombo, "tt");
            this.materialsConstructionGroup.Controls.Add( this.oRingMaterialCombo);

            //
            // drainVentMatlLabel
            //
            this.drainVentMatlLabel = new DevExpress.XtraEditors.LabelControl();
            this.drainVentMatlLabel.AccessibleName = "drainVentMatlLabel";
            this.drainVentMatlLabel.Name = "drainVentMatlLabel";
            this.drainVentMatlLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.drainVentMatlLabel.Size = new System.Drawing.Size( 100, 20);
            this.drainVentMatlLabel.Text = "Drain Vent Matl:";
            this.drainVentMatlLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.drainVentMatlLabel.Location = new System.Drawing.Point( 286, 122);
            this.materialsConstructionGroup.Controls.Add( this.drainVentMatlLabel);

            //
            // drainVentMatlCombo
            //
            this.drainVentMatlCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.drainVentMatlCombo.AccessibleName = "drainVentMatlCombo";
            this.drainVentMatlCombo.Name = "drainVentMatlCombo";
            this.drainVentMatlCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drainVentMatlCombo.Size = new System.Drawing.Size( 95, 20);
            this.drainVentMatlCombo.Location = new System.Drawing.Point( 396, 120);
            this.toolTipController.SetToolTip(this.drainVentMatlCombo, "tt");
            this.materialsConstructionGroup.Controls.Add( this.drainVentMatlCombo);
            #endregion End Matls of Construction
            layout.SetColumnSpan( this.materialsConstructionGroup, 2);
            layout.Controls.Add( this.materialsConstructionGroup, 0, 1);

            #region Begin Remote Seals 
            this.diaphragmSealsGroup = new GroupBox();
            this.diaphragmSealsGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.diaphragmSealsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.diaphragmSealsGroup.Text = "Remote Diaphragm Seals";
            this.diaphragmSealsGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.diaphragmSealsGroup.TabStop = false;
            this.diaphragmSealsGroup.Name = "diaphragmSealsGroup";
            this.diaphragmSealsGroup.Size = new System.Drawing.Size(256, 150);

            //
            // numberLabel
            //
            this.numberLabel = new DevExpress.XtraEditors.LabelControl();
            this.numberLabel.AccessibleName = "numberLabel";
            this.numberLabel.Name = "numberLabel";
            this.numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.numberLabel.Size = new System.Drawing.Size( 100, 20);
            this.numberLabel.Text = "Number:";
            this.numberLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.numberLabel.Location = new System.Drawing.Point( 10, 32);
            this.diaphragmSealsGroup.Controls.Add( this.numberLabel);

            //
            // numberCombo
            //
            this.numberCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.numberCombo.AccessibleName = "numberCombo";
            this.numberCombo.Name = "numberCombo";
            this.numberCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numberCombo.Size = new System.Drawing.Size( 95, 20);
            this.numberCombo.Location = new System.Drawing.Point( 120, 30);
            this.toolTipController.SetToolTip(this.numberCombo, "tt");
            this.diaphragmSealsGroup.Controls.Add( this.numberCombo);

            //
            // typeLabel
            //
            this.typeLabel = new DevExpress.XtraEditors.LabelControl();
            this.typeLabel.AccessibleName = "typeLabel";
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.typeLabel.Size = new System.Drawing.Size( 100, 20);
            this.typeLabel.Text = "Type:";
            this.typeLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.typeLabel.Location = new System.Drawing.Point( 10, 62);
            this.diaphragmSealsGroup.Controls.Add( this.typeLabel);

            //
            // typeCombo
            //
            this.typeCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.typeCombo.AccessibleName = "typeCombo";
            this.typeCombo.Name = "typeCombo";
            this.typeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeCombo.Size = new System.Drawing.Size( 95, 20);
            this.typeCombo.Location = new System.Drawing.Point( 120, 60);
            this.toolTipController.SetToolTip(this.typeCombo, "tt");
            this.diaphragmSealsGroup.Controls.Add( this.typeCombo);

            //
            // diaphragmMaterialLabel
            //
            this.diaphragmMaterialLabel = new DevExpress.XtraEditors.LabelControl();
            this.diaphragmMaterialLabel.AccessibleName = "diaphragmMaterialLabel";
            this.diaphragmMaterialLabel.Name = "diaphragmMaterialLabel";
            this.diaphragmMaterialLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.diaphragmMaterialLabel.Size = new System.Drawing.Size( 100, 20);
            this.diaphragmMaterialLabel.Text = "Diaphragm Material:";
            this.diaphragmMaterialLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.diaphragmMaterialLabel.Location = new System.Drawing.Point( 10, 92);
            this.diaphragmSealsGroup.Controls.Add( this.diaphragmMaterialLabel);

            //
            // diaphragmMaterialCombo
            //
            this.diaphragmMaterialCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.diaphragmMaterialCombo.AccessibleName = "diaphragmMaterialCombo";
            this.diaphragmMaterialCombo.Name = "diaphragmMaterialCombo";
            this.diaphragmMaterialCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diaphragmMaterialCombo.Size = new System.Drawing.Size( 95, 20);
            this.diaphragmMaterialCombo.Location = new System.Drawing.Point( 120, 90);
            this.toolTipController.SetToolTip(this.diaphragmMaterialCombo, "tt");
            this.diaphragmSealsGroup.Controls.Add( this.diaphragmMaterialCombo);

            //
            // sealFillFluidLabel
            //
            this.sealFillFluidLabel = new DevExpress.XtraEditors.LabelControl();
            this.sealFillFluidLabel.AccessibleName = "sealFillFluidLabel";
            this.sealFillFluidLabel.Name = "sealFillFluidLabel";
            this.sealFillFluidLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.sealFillFluidLabel.Size = new System.Drawing.Size( 100, 20);
            this.sealFillFluidLabel.Text = "Seal Fill Fluid:";
            this.sealFillFluidLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.sealFillFluidLabel.Location = new System.Drawing.Point( 10, 122);
            this.diaphragmSealsGroup.Controls.Add( this.sealFillFluidLabel);

            //
            // sealFillFluidCombo
            //
            this.sealFillFluidCombo = new Velledex.EA.WinUIControls.BackComboBox();
            this.sealFillFluidCombo.AccessibleName = "sealFillFluidCombo";
            this.sealFillFluidCombo.Name = "sealFillFluidCombo";
            this.sealFillFluidCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sealFillFluidCombo.Size = new System.Drawing.Size( 95, 20);
            this.sealFillFluidCombo.Location = new System.Drawing.Point( 120, 120);
            this.toolTipController.SetToolTip(this.sealFillFluidCombo, "tt");
            this.diaphragmSealsGroup.Controls.Add( this.sealFillFluidCombo);            
            #endregion End Remote Seals 

            layout.Controls.Add( this.diaphragmSealsGroup, 2, 1);

            #region Begin Equipped Sensors 
            this.equippedSensorsGroup = new GroupBox();
            this.equippedSensorsGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
            this.equippedSensorsGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.equippedSensorsGroup.Text = "Equipped Sensors";
            this.equippedSensorsGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.equippedSensorsGroup.TabStop = false;
            this.equippedSensorsGroup.Name = "equippedSensorsGroup";
            this.equippedSensorsGroup.Size = new System.Drawing.Size(810, 90);

            //
            // diffPressSensorImg
            //
            this.diffPressSensorImg = new DevExpress.XtraEditors.PictureEdit();
            this.diffPressSensorImg.AccessibleName = "diffPressSensorImg";
            this.diffPressSensorImg.Name = "diffPressSensorImg";
            this.diffPressSensorImg.BackColor = System.Drawing.Color.Transparent;
            this.diffPressSensorImg.Size = new System.Drawing.Size( 15, 15);
            this.diffPressSensorImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;                        
            this.diffPressSensorImg.Properties.AllowFocused = false;
            this.diffPressSensorImg.Properties.ShowMenu = false;
            this.diffPressSensorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.diffPressSensorImg.Location = new System.Drawing.Point( 10, 30);
            this.equippedSensorsGroup.Controls.Add( this.diffPressSensorImg);

            //
            // diffPressSensorLabel
            //
            this.diffPressSensorLabel = new DevExpress.XtraEditors.LabelControl();
            this.diffPressSensorLabel.AccessibleName = "diffPressSensorLabel";
            this.diffPressSensorLabel.Name = "diffPressSensorLabel";
            this.diffPressSensorLabel.Size = new System.Drawing.Size( 205, 20);
            this.diffPressSensorLabel.Text = "Differential Pressure Sensor";
            this.diffPressSensorLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.diffPressSensorLabel.Location = new System.Drawing.Point( 35, 30);
            this.diffPressSensorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.equippedSensorsGroup.Controls.Add( this.diffPressSensorLabel);

            //
            // absolutePressSensorImg
            //
            this.absolutePressSensorImg = new DevExpress.XtraEditors.PictureEdit();
            this.absolutePressSensorImg.AccessibleName = "absolutePressSensorImg";
            this.absolutePressSensorImg.Name = "absolutePressSensorImg";
            this.absolutePressSensorImg.BackColor = System.Drawing.Color.Transparent;
            this.absolutePressSensorImg.Size = new System.Drawing.Size( 15, 15);
            this.absolutePressSensorImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;                        
            this.absolutePressSensorImg.Properties.AllowFocused = false;
            this.absolutePressSensorImg.Properties.ShowMenu = false;
            this.absolutePressSensorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.absolutePressSensorImg.Location = new System.Drawing.Point( 286, 30);
            this.equippedSensorsGroup.Controls.Add( this.absolutePressSensorImg);

            //
            // absolutePressSensorLabel
            //
            this.absolutePressSensorLabel = new DevExpress.XtraEditors.LabelControl();
            this.absolutePressSensorLabel.AccessibleName = "absolutePressSensorLabel";
            this.absolutePressSensorLabel.Name = "absolutePressSensorLabel";
            this.absolutePressSensorLabel.Size = new System.Drawing.Size( 205, 20);
            this.absolutePressSensorLabel.Text = "Absolute Pressure Sensor";
            this.absolutePressSensorLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.absolutePressSensorLabel.Location = new System.Drawing.Point( 311, 30);
            this.absolutePressSensorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.equippedSensorsGroup.Controls.Add( this.absolutePressSensorLabel);

            //
            // pressTempSensorImg
            //
            this.pressTempSensorImg = new DevExpress.XtraEditors.PictureEdit();
            this.pressTempSensorImg.AccessibleName = "pressTempSensorImg";
            this.pressTempSensorImg.Name = "pressTempSensorImg";
            this.pressTempSensorImg.BackColor = System.Drawing.Color.Transparent;
            this.pressTempSensorImg.Size = new System.Drawing.Size( 15, 15);
            this.pressTempSensorImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;                        
            this.pressTempSensorImg.Properties.AllowFocused = false;
            this.pressTempSensorImg.Properties.ShowMenu = false;
            this.pressTempSensorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pressTempSensorImg.Location = new System.Drawing.Point( 286, 60);
            this.equippedSensorsGroup.Controls.Add( this.pressTempSensorImg);

            //
            // pressTempSensorLabel
            //
            this.pressTempSensorLabel = new DevExpress.XtraEditors.LabelControl();
            this.pressTempSensorLabel.AccessibleName = "pressTempSensorLabel";
            this.pressTempSensorLabel.Name = "pressTempSensorLabel";
            this.pressTempSensorLabel.Size = new System.Drawing.Size( 205, 20);
            this.pressTempSensorLabel.Text = "Process Temperature Sensor";
            this.pressTempSensorLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.pressTempSensorLabel.Location = new System.Drawing.Point( 311, 60);
            this.pressTempSensorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.equippedSensorsGroup.Controls.Add( this.pressTempSensorLabel);

            //
            // gagePressSensorImg
            //
            this.gagePressSensorImg = new DevExpress.XtraEditors.PictureEdit();
            this.gagePressSensorImg.AccessibleName = "gagePressSensorImg";
            this.gagePressSensorImg.Name = "gagePressSensorImg";
            this.gagePressSensorImg.BackColor = System.Drawing.Color.Transparent;
            this.gagePressSensorImg.Size = new System.Drawing.Size( 15, 15);
            this.gagePressSensorImg.Image = Velledex.EA.WinUIForms.Properties.Resources.ledgreen;                        
            this.gagePressSensorImg.Properties.AllowFocused = false;
            this.gagePressSensorImg.Properties.ShowMenu = false;
            this.gagePressSensorImg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gagePressSensorImg.Location = new System.Drawing.Point( 562, 30);
            this.equippedSensorsGroup.Controls.Add( this.gagePressSensorImg);

            //
            // gagePressSensorLabel
            //
            this.gagePressSensorLabel = new DevExpress.XtraEditors.LabelControl();
            this.gagePressSensorLabel.AccessibleName = "gagePressSensorLabel";
            this.gagePressSensorLabel.Name = "gagePressSensorLabel";
            this.gagePressSensorLabel.Size = new System.Drawing.Size( 205, 20);
            this.gagePressSensorLabel.Text = "Gage Pressure Sensor";
            this.gagePressSensorLabel.ForeColor = System.Drawing.Color.FromArgb( 43, 48, 69);
            this.gagePressSensorLabel.Location = new System.Drawing.Point( 587, 30);
            this.gagePressSensorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.equippedSensorsGroup.Controls.Add( this.gagePressSensorLabel);            
            #endregion End Equipped Sensors 

            layout.SetColumnSpan( this.equippedSensorsGroup, 3);
            layout.Controls.Add( this.equippedSensorsGroup, 0, 2);
      }
      }

      #region Event Handling

      private void OnHelpBtn(System.Object sender, System.EventArgs args) {
				owner.UIPManager.Help("Materials of Construction");
			}                           

      private void InitializeBinding() {                
                         

            #region Simple Bindings
            //
            // deviceTagEdit
            //
            this.deviceTagEdit.DataBindings.Add("EditValue", Velledex.EA.Entities.Device3051SMV.Instance.Tag, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceTagEdit.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.Tag, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.Tag);
            
            //
            // deviceLongTagEdit
            //
            this.deviceLongTagEdit.DataBindings.Add("EditValue", Velledex.EA.Entities.Device3051SMV.Instance.LongTag, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.deviceLongTagEdit.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.LongTag, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.LongTag);
                         
            //
            // sensorModuleTypeEdit
            //
            this.sensorModuleTypeEdit.DataBindings.Add("EditValue", Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance, Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.IdMatlSensorType);

            //
            // moduleConfigEdit
            //
            this.moduleConfigEdit.DataBindings.Add("EditValue", Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance, Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.IdMatlSensorConfig);

            //
            // isolatorMaterialEdit
            //
            this.isolatorMaterialEdit.DataBindings.Add("EditValue", Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance, Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.IdMatlIsolatorMaterial);

            //
            // fillFluidEdit
            //
            this.fillFluidEdit.DataBindings.Add("EditValue", Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance, Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.IdMatlFillFluid);            
            #endregion Simple Bindings
                
            #region Simple Combo Bindings

            //
            // processConnectorCombo
            //
            this.processConnectorCombo.DataSource = Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlConnectors;
            this.processConnectorCombo.DisplayMember = "First";
            this.processConnectorCombo.ValueMember = "Second";
            this.processConnectorCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlConnectors.ListChanged += (a, e) => {this.processConnectorCombo.DataBindings[0].ReadValue();this.processConnectorCombo.DataBindings[1].ReadValue();};

            this.processConnectorCombo.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.MatlConnector, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.processConnectorCombo.DataBindings.Add("SelectedValue", Velledex.EA.Entities.Device3051SMV.Instance.MatlConnector, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.MatlConnector);

            //
            // processConnMatlCombo
            //
            this.processConnMatlCombo.DataSource = Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlConnectorMaterials;
            this.processConnMatlCombo.DisplayMember = "First";
            this.processConnMatlCombo.ValueMember = "Second";
            this.processConnMatlCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlConnectorMaterials.ListChanged += (a, e) => {this.processConnMatlCombo.DataBindings[0].ReadValue();this.processConnMatlCombo.DataBindings[1].ReadValue();};

            this.processConnMatlCombo.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.MatlConnectorMaterial, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.processConnMatlCombo.DataBindings.Add("SelectedValue", Velledex.EA.Entities.Device3051SMV.Instance.MatlConnectorMaterial, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.MatlConnectorMaterial);

            //
            // oRingMaterialCombo
            //
            this.oRingMaterialCombo.DataSource = Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlORingMaterials;
            this.oRingMaterialCombo.DisplayMember = "First";
            this.oRingMaterialCombo.ValueMember = "Second";
            this.oRingMaterialCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlORingMaterials.ListChanged += (a, e) => {this.oRingMaterialCombo.DataBindings[0].ReadValue();this.oRingMaterialCombo.DataBindings[1].ReadValue();};

            this.oRingMaterialCombo.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.MatlORingMaterial, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.oRingMaterialCombo.DataBindings.Add("SelectedValue", Velledex.EA.Entities.Device3051SMV.Instance.MatlORingMaterial, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.MatlORingMaterial);

            //
            // drainVentMatlCombo
            //
            this.drainVentMatlCombo.DataSource = Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlDrainVentMaterials;
            this.drainVentMatlCombo.DisplayMember = "First";
            this.drainVentMatlCombo.ValueMember = "Second";
            this.drainVentMatlCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlDrainVentMaterials.ListChanged += (a, e) => {this.drainVentMatlCombo.DataBindings[0].ReadValue();this.drainVentMatlCombo.DataBindings[1].ReadValue();};

            this.drainVentMatlCombo.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.MatlDrainVentMaterial, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.drainVentMatlCombo.DataBindings.Add("SelectedValue", Velledex.EA.Entities.Device3051SMV.Instance.MatlDrainVentMaterial, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.MatlDrainVentMaterial);

            //
            // numberCombo
            //
            this.numberCombo.DataSource = Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlRemSealNumbers;
            this.numberCombo.DisplayMember = "First";
            this.numberCombo.ValueMember = "Second";
            this.numberCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlRemSealNumbers.ListChanged += (a, e) => {this.numberCombo.DataBindings[0].ReadValue();this.numberCombo.DataBindings[1].ReadValue();};

            this.numberCombo.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealNumber, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.numberCombo.DataBindings.Add("SelectedValue", Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealNumber, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealNumber);

            //
            // typeCombo
            //
            this.typeCombo.DataSource = Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlRemSealTypes;
            this.typeCombo.DisplayMember = "First";
            this.typeCombo.ValueMember = "Second";
            this.typeCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlRemSealTypes.ListChanged += (a, e) => {this.typeCombo.DataBindings[0].ReadValue();this.typeCombo.DataBindings[1].ReadValue();};

            this.typeCombo.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealType, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.typeCombo.DataBindings.Add("SelectedValue", Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealType, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealType);

            //
            // diaphragmMaterialCombo
            //
            this.diaphragmMaterialCombo.DataSource = Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlRemSealIsoMaterials;
            this.diaphragmMaterialCombo.DisplayMember = "First";
            this.diaphragmMaterialCombo.ValueMember = "Second";
            this.diaphragmMaterialCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlRemSealIsoMaterials.ListChanged += (a, e) => {this.diaphragmMaterialCombo.DataBindings[0].ReadValue();this.diaphragmMaterialCombo.DataBindings[1].ReadValue();};

            this.diaphragmMaterialCombo.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealIsoMaterial, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.diaphragmMaterialCombo.DataBindings.Add("SelectedValue", Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealIsoMaterial, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealIsoMaterial);

            //
            // sealFillFluidCombo
            //
            this.sealFillFluidCombo.DataSource = Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlRemSealFillFluids;
            this.sealFillFluidCombo.DisplayMember = "First";
            this.sealFillFluidCombo.ValueMember = "Second";
            this.sealFillFluidCombo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance.MatlRemSealFillFluids.ListChanged += (a, e) => {this.sealFillFluidCombo.DataBindings[0].ReadValue();this.sealFillFluidCombo.DataBindings[1].ReadValue();};

            this.sealFillFluidCombo.DataBindings.Add("BackColor", Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealFillFluid, Velledex.EA.Entities.DeviceProperty<System.Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
            this.sealFillFluidCombo.DataBindings.Add("SelectedValue", Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealFillFluid, Velledex.EA.Entities.DeviceProperty<System.Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
            this.propertyListRW.Add(Velledex.EA.Entities.Device3051SMV.Instance.MatlRemSealFillFluid);
            #endregion Simple Combo Bindings
            
            #region Conditional Bindings            
            //
            // diffPressSensorImg
            //
            this.diffPressSensorImg.DataBindings.Add("Image", Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance, Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.IdMatlSensorDP);

            //
            // absolutePressSensorImg
            //
            this.absolutePressSensorImg.DataBindings.Add("Image", Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance, Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.IdMatlSensorAP);

            //
            // gagePressSensorImg
            //
            this.gagePressSensorImg.DataBindings.Add("Image", Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance, Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.IdMatlSensorGP);

            //
            // pressTempSensorImg
            //
            this.pressTempSensorImg.DataBindings.Add("Image", Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance, Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.IdMatlSensorPT);
            #endregion Conditional Bindings
      }
      #endregion Event Handling
   }
}
