using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms.DevicePages
{
// Control Code

partial class VariableMappingPageCtrl : BasePageCtrl
{
	System.ComponentModel.IContainer
		components;

	System.Windows.Forms.GroupBox
		 deviceTagGroup;

	DevExpress.XtraEditors.LabelControl
		 deviceTagLabel;

	Velledex.EA.WinUIControls.EATextEdit
		 deviceTagEdit;

	DevExpress.XtraEditors.LabelControl
		 deviceLongTagLabel;

	Velledex.EA.WinUIControls.EATextEdit
		 deviceLongTagEdit;

	System.Windows.Forms.GroupBox
		 variableMappingGroup;

	DevExpress.XtraEditors.LabelControl
		 varMapPrimaryVariableLabel;

	Velledex.EA.WinUIControls.BackComboBox
		 varMapPrimaryVariableCombo;

	DevExpress.XtraEditors.LabelControl
		 varMap2VariableLabel;

	Velledex.EA.WinUIControls.BackComboBox
		 varMap2VariableCombo;

	DevExpress.XtraEditors.LabelControl
		 varMap3VariableLabel;

	Velledex.EA.WinUIControls.BackComboBox
		 varMap3VariableCombo;

	DevExpress.XtraEditors.LabelControl
		 varMap4VariableLabel;

	Velledex.EA.WinUIControls.BackComboBox
		 varMap4VariableCombo;

	protected override void
		Dispose(bool
		disposing)

	{
		if (disposing && (components != null))
			components.Dispose();

		base.Dispose(disposing);
	}

 	void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		Appearance.BackColor =System.Drawing.Color.Transparent;
		Appearance.Options.UseBackColor=true;

		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		HeaderTextLeft = "Configure / Setup";
		HeaderTextRight = "Variable Mapping";

		LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;LookAndFeel.UseDefaultLookAndFeel = false;
		Name = "VariableMappingPageCtrl";
		HeaderIcon = Velledex.EA.WinUIForms.Properties.Resources.lcd48;

		this.helpBtn.Click += new System.EventHandler(OnHelpBtn);
    
		System.Windows.Forms.TableLayoutPanel mainLayout= new System.Windows.Forms.TableLayoutPanel();
		mainLayout.RowCount = 7;
		mainLayout.ColumnCount = 3;
		mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
		mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
		mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
		mainLayout.Location = new System.Drawing.Point(10, 40);
		mainLayout.Size = new System.Drawing.Size(820, 590);
		mainLayout.Name = "layout";
		mainLayout.AccessibleName = "layout";
			Controls.Add(mainLayout);

		deviceTagGroup=new System.Windows.Forms.GroupBox();
			deviceTagGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
			deviceTagGroup.Font =new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			deviceTagGroup.Text="Device Tag";
			deviceTagGroup.Anchor =System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
			deviceTagGroup.TabStop = false;
		deviceTagGroup.Name="deviceTagGroup";
		deviceTagGroup.Size=new System.Drawing.Size(256, 90);

		deviceTagLabel = new DevExpress.XtraEditors.LabelControl();
		deviceTagLabel.AccessibleName="deviceTagLabel";
		deviceTagLabel.Name="deviceTagLabel";
		deviceTagLabel.AutoSizeMode=DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		deviceTagLabel.Size=new System.Drawing.Size(100, 20);
		deviceTagLabel.Text="Tag:";
		deviceTagLabel.ForeColor=System.Drawing.Color.FromArgb(43,48,69);

		deviceTagLabel.Location=new System.Drawing.Point(10, 32);
		deviceTagGroup.Controls.Add(deviceTagLabel);

				deviceTagEdit= new Velledex.EA.WinUIControls.EATextEdit();
			deviceTagEdit.AccessibleName="deviceTagEdit";
			deviceTagEdit.Name="deviceTagEdit";
			deviceTagEdit.Size=new System.Drawing.Size(95, 20);
			deviceTagEdit.Location=new System.Drawing.Point(120, 30);
				deviceTagEdit.EnterMoveNextControl = true;
					deviceTagEdit.Properties.NullText="";
				deviceTagEdit.ToolTipController=toolTipController;
    		deviceTagEdit.ToolTip="tt";
			deviceTagGroup.Controls.Add(deviceTagEdit);
				
			deviceTagEdit.Properties.MaxLength=8;
	    deviceTagEdit.Properties.CharacterCasing=CharacterCasing.Upper;
    	deviceTagEdit.Validating+= new System.ComponentModel.CancelEventHandler(PackedAsciiValidating);
      deviceTagEdit.TextChanged+= new System.EventHandler(EditTextChanged);

		deviceLongTagLabel = new DevExpress.XtraEditors.LabelControl();
		deviceLongTagLabel.AccessibleName="deviceLongTagLabel";
		deviceLongTagLabel.Name="deviceLongTagLabel";
		deviceLongTagLabel.AutoSizeMode=DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		deviceLongTagLabel.Size=new System.Drawing.Size(100, 20);
		deviceLongTagLabel.Text="Long Tag:";
		deviceLongTagLabel.ForeColor=System.Drawing.Color.FromArgb(43,48,69);

		deviceLongTagLabel.Location=new System.Drawing.Point(10, 62);
		deviceTagGroup.Controls.Add(deviceLongTagLabel);

				deviceLongTagEdit= new Velledex.EA.WinUIControls.EATextEdit();
			deviceLongTagEdit.AccessibleName="deviceLongTagEdit";
			deviceLongTagEdit.Name="deviceLongTagEdit";
			deviceLongTagEdit.Size=new System.Drawing.Size(95, 20);
			deviceLongTagEdit.Location=new System.Drawing.Point(120, 60);
				deviceLongTagEdit.EnterMoveNextControl = true;
					deviceLongTagEdit.Properties.NullText="";
				deviceLongTagEdit.ToolTipController=toolTipController;
    		deviceLongTagEdit.ToolTip="tt";
			deviceTagGroup.Controls.Add(deviceLongTagEdit);
				
			deviceLongTagEdit.Properties.MaxLength=32;
    	deviceLongTagEdit.Validating+= new System.ComponentModel.CancelEventHandler(IsoLatinValidating);
      deviceLongTagEdit.TextChanged+= new System.EventHandler(EditTextChanged);
		mainLayout.Controls.Add(deviceTagGroup , 0, 0);
		variableMappingGroup=new System.Windows.Forms.GroupBox();
			variableMappingGroup.ForeColor = System.Drawing.Color.FromArgb(108,121,173);
			variableMappingGroup.Font =new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			variableMappingGroup.Text="Variable Mapping";
			variableMappingGroup.Anchor =System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
			variableMappingGroup.TabStop = false;
		variableMappingGroup.Name="variableMappingGroup";
		variableMappingGroup.Size=new System.Drawing.Size(256, 150);

		varMapPrimaryVariableLabel = new DevExpress.XtraEditors.LabelControl();
		varMapPrimaryVariableLabel.AccessibleName="varMapPrimaryVariableLabel";
		varMapPrimaryVariableLabel.Name="varMapPrimaryVariableLabel";
		varMapPrimaryVariableLabel.AutoSizeMode=DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		varMapPrimaryVariableLabel.Size=new System.Drawing.Size(100, 20);
		varMapPrimaryVariableLabel.Text="Primary Variable:";
		varMapPrimaryVariableLabel.ForeColor=System.Drawing.Color.FromArgb(43,48,69);

		varMapPrimaryVariableLabel.Location=new System.Drawing.Point(10, 32);
		variableMappingGroup.Controls.Add(varMapPrimaryVariableLabel);

				varMapPrimaryVariableCombo= new Velledex.EA.WinUIControls.BackComboBox();
			varMapPrimaryVariableCombo.AccessibleName="varMapPrimaryVariableCombo";
			varMapPrimaryVariableCombo.Name="varMapPrimaryVariableCombo";
			varMapPrimaryVariableCombo.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			varMapPrimaryVariableCombo.Size=new System.Drawing.Size(95, 20);
			varMapPrimaryVariableCombo.Location=new System.Drawing.Point(120, 30);
						toolTipController.SetToolTip(varMapPrimaryVariableCombo,"tt");
			variableMappingGroup.Controls.Add(varMapPrimaryVariableCombo);

		varMap2VariableLabel = new DevExpress.XtraEditors.LabelControl();
		varMap2VariableLabel.AccessibleName="varMap2VariableLabel";
		varMap2VariableLabel.Name="varMap2VariableLabel";
		varMap2VariableLabel.AutoSizeMode=DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		varMap2VariableLabel.Size=new System.Drawing.Size(100, 20);
		varMap2VariableLabel.Text="Second Variable:";
		varMap2VariableLabel.ForeColor=System.Drawing.Color.FromArgb(43,48,69);

		varMap2VariableLabel.Location=new System.Drawing.Point(10, 62);
		variableMappingGroup.Controls.Add(varMap2VariableLabel);

				varMap2VariableCombo= new Velledex.EA.WinUIControls.BackComboBox();
			varMap2VariableCombo.AccessibleName="varMap2VariableCombo";
			varMap2VariableCombo.Name="varMap2VariableCombo";
			varMap2VariableCombo.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			varMap2VariableCombo.Size=new System.Drawing.Size(95, 20);
			varMap2VariableCombo.Location=new System.Drawing.Point(120, 60);
						toolTipController.SetToolTip(varMap2VariableCombo,"tt");
			variableMappingGroup.Controls.Add(varMap2VariableCombo);

		varMap3VariableLabel = new DevExpress.XtraEditors.LabelControl();
		varMap3VariableLabel.AccessibleName="varMap3VariableLabel";
		varMap3VariableLabel.Name="varMap3VariableLabel";
		varMap3VariableLabel.AutoSizeMode=DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		varMap3VariableLabel.Size=new System.Drawing.Size(100, 20);
		varMap3VariableLabel.Text="Third Variable:";
		varMap3VariableLabel.ForeColor=System.Drawing.Color.FromArgb(43,48,69);

		varMap3VariableLabel.Location=new System.Drawing.Point(10, 92);
		variableMappingGroup.Controls.Add(varMap3VariableLabel);

				varMap3VariableCombo= new Velledex.EA.WinUIControls.BackComboBox();
			varMap3VariableCombo.AccessibleName="varMap3VariableCombo";
			varMap3VariableCombo.Name="varMap3VariableCombo";
			varMap3VariableCombo.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			varMap3VariableCombo.Size=new System.Drawing.Size(95, 20);
			varMap3VariableCombo.Location=new System.Drawing.Point(120, 90);
						toolTipController.SetToolTip(varMap3VariableCombo,"tt");
			variableMappingGroup.Controls.Add(varMap3VariableCombo);

		varMap4VariableLabel = new DevExpress.XtraEditors.LabelControl();
		varMap4VariableLabel.AccessibleName="varMap4VariableLabel";
		varMap4VariableLabel.Name="varMap4VariableLabel";
		varMap4VariableLabel.AutoSizeMode=DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
		varMap4VariableLabel.Size=new System.Drawing.Size(100, 20);
		varMap4VariableLabel.Text="Fourth Variable:";
		varMap4VariableLabel.ForeColor=System.Drawing.Color.FromArgb(43,48,69);

		varMap4VariableLabel.Location=new System.Drawing.Point(10, 122);
		variableMappingGroup.Controls.Add(varMap4VariableLabel);

				varMap4VariableCombo= new Velledex.EA.WinUIControls.BackComboBox();
			varMap4VariableCombo.AccessibleName="varMap4VariableCombo";
			varMap4VariableCombo.Name="varMap4VariableCombo";
			varMap4VariableCombo.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			varMap4VariableCombo.Size=new System.Drawing.Size(95, 20);
			varMap4VariableCombo.Location=new System.Drawing.Point(120, 120);
						toolTipController.SetToolTip(varMap4VariableCombo,"tt");
			variableMappingGroup.Controls.Add(varMap4VariableCombo);
		mainLayout.Controls.Add(variableMappingGroup , 0, 1);

	}


		void OnHelpBtn(Object
			sender, EventArgs
			args)

		{
			owner.UIPManager.Help("Variable Mapping");
	 	}
	void InitializeBinding()

	{
		deviceTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.Tag, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
		deviceTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.Tag, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
		propertyListRW.Add(Device3051SMV.Instance.Tag);
		deviceLongTagEdit.DataBindings.Add("EditValue", Device3051SMV.Instance.LongTag, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
		deviceLongTagEdit.DataBindings.Add("BackColor", Device3051SMV.Instance.LongTag, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
		propertyListRW.Add(Device3051SMV.Instance.LongTag);
		varMapPrimaryVariableCombo.DataSource= DeviceGuiHelpers.Instance.VarMapPrimaryOptions;
		varMapPrimaryVariableCombo.DisplayMember="First";
		varMapPrimaryVariableCombo.ValueMember="Second";
		varMapPrimaryVariableCombo.Font=new System.Drawing.Font("Tahoma", 8.25f);
		DeviceGuiHelpers.Instance.VarMapPrimaryOptions.ListChanged += delegate(Object a, ListChangedEventArgs e)
	 	{
	 	varMapPrimaryVariableCombo.DataBindings[0].ReadValue();
		varMapPrimaryVariableCombo.DataBindings[1].ReadValue();
	 	};
   		varMapPrimaryVariableCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.VarMapPrimary, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
    		varMapPrimaryVariableCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.VarMapPrimary, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
    		propertyListRW.Add(Device3051SMV.Instance.VarMapPrimary);

		varMap2VariableCombo.DataSource= DeviceGuiHelpers.Instance.VarMap2Options;
		varMap2VariableCombo.DisplayMember="First";
		varMap2VariableCombo.ValueMember="Second";
		varMap2VariableCombo.Font=new System.Drawing.Font("Tahoma", 8.25f);
		DeviceGuiHelpers.Instance.VarMap2Options.ListChanged += delegate(Object a, ListChangedEventArgs e)
	 	{
	 	varMap2VariableCombo.DataBindings[0].ReadValue();
		varMap2VariableCombo.DataBindings[1].ReadValue();
	 	};
   		varMap2VariableCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.VarMap2, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
    		varMap2VariableCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.VarMap2, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
    		propertyListRW.Add(Device3051SMV.Instance.VarMap2);

		varMap3VariableCombo.DataSource= DeviceGuiHelpers.Instance.VarMap3Options;
		varMap3VariableCombo.DisplayMember="First";
		varMap3VariableCombo.ValueMember="Second";
		varMap3VariableCombo.Font=new System.Drawing.Font("Tahoma", 8.25f);
		DeviceGuiHelpers.Instance.VarMap3Options.ListChanged += delegate(Object a, ListChangedEventArgs e)
	 	{
	 	varMap3VariableCombo.DataBindings[0].ReadValue();
		varMap3VariableCombo.DataBindings[1].ReadValue();
	 	};
   		varMap3VariableCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.VarMap3, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
    		varMap3VariableCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.VarMap3, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
    		propertyListRW.Add(Device3051SMV.Instance.VarMap3);

		varMap4VariableCombo.DataSource= DeviceGuiHelpers.Instance.VarMap4Options;
		varMap4VariableCombo.DisplayMember="First";
		varMap4VariableCombo.ValueMember="Second";
		varMap4VariableCombo.Font=new System.Drawing.Font("Tahoma", 8.25f);
		DeviceGuiHelpers.Instance.VarMap4Options.ListChanged += delegate(Object a, ListChangedEventArgs e)
	 	{
	 	varMap4VariableCombo.DataBindings[0].ReadValue();
		varMap4VariableCombo.DataBindings[1].ReadValue();
	 	};
   		varMap4VariableCombo.DataBindings.Add("BackColor", Device3051SMV.Instance.VarMap4, DeviceProperty<Object>.IdHighlightColor, true, DataSourceUpdateMode.OnPropertyChanged);
    		varMap4VariableCombo.DataBindings.Add("SelectedValue", Device3051SMV.Instance.VarMap4, DeviceProperty<Object>.IdValue, true, DataSourceUpdateMode.OnPropertyChanged);
    		propertyListRW.Add(Device3051SMV.Instance.VarMap4);
	}
}
}
