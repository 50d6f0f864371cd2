namespace Velledex.EA.WinUIForms
{
    partial class FluidCompositionPageCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FluidCompositionPageCtrl));
            this.textEdit2 = new Velledex.EA.WinUIControls.EATextEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.textEdit1 = new Velledex.EA.WinUIControls.EATextEdit();
            this.mainGroup = new System.Windows.Forms.GroupBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.heatingUnitLbl = new DevExpress.XtraEditors.LabelControl();
            this.heatValEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.molWtEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.totalMoleEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.clearBtn = new DevExpress.XtraEditors.SimpleButton();
            this.normalizeBtn = new DevExpress.XtraEditors.SimpleButton();
            this.removeBtn = new DevExpress.XtraEditors.SimpleButton();
            this.addBtn = new DevExpress.XtraEditors.SimpleButton();
            this.componentGrid = new DevExpress.XtraGrid.GridControl();
            this.mainView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.componentList = new DevExpress.XtraEditors.ListBoxControl();
            this.backBtn = new DevExpress.XtraEditors.SimpleButton();
            this.resetBtn = new DevExpress.XtraEditors.SimpleButton();
            this.helpBtn = new DevExpress.XtraEditors.SimpleButton();
            this.nextBtn = new DevExpress.XtraEditors.SimpleButton();
            this.opCondPanel = new DevExpress.XtraEditors.PanelControl();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.mainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heatValEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.molWtEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalMoleEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opCondPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit2
            // 
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.EnterMoveNextControl = true;
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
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
            this.pictureEdit1.EditValue = global::Velledex.EA.WinUIForms.Properties.Resources.aga_dcm_right_transparent;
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
            this.textEdit1.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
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
            // mainGroup
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.mainGroup, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("mainGroup.AllowHtmlText"))));
            resources.ApplyResources(this.mainGroup, "mainGroup");
            this.mainGroup.Controls.Add(this.labelControl4);
            this.mainGroup.Controls.Add(this.labelControl3);
            this.mainGroup.Controls.Add(this.heatingUnitLbl);
            this.mainGroup.Controls.Add(this.heatValEdit);
            this.mainGroup.Controls.Add(this.labelControl2);
            this.mainGroup.Controls.Add(this.molWtEdit);
            this.mainGroup.Controls.Add(this.labelControl1);
            this.mainGroup.Controls.Add(this.totalMoleEdit);
            this.mainGroup.Controls.Add(this.label9);
            this.mainGroup.Controls.Add(this.clearBtn);
            this.mainGroup.Controls.Add(this.normalizeBtn);
            this.mainGroup.Controls.Add(this.removeBtn);
            this.mainGroup.Controls.Add(this.addBtn);
            this.mainGroup.Controls.Add(this.componentGrid);
            this.mainGroup.Controls.Add(this.componentList);
            this.mainGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.mainGroup.Name = "mainGroup";
            this.mainGroup.TabStop = false;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            this.labelControl3.Name = "labelControl3";
            // 
            // heatingUnitLbl
            // 
            resources.ApplyResources(this.heatingUnitLbl, "heatingUnitLbl");
            this.heatingUnitLbl.Name = "heatingUnitLbl";
            // 
            // heatValEdit
            // 
            resources.ApplyResources(this.heatValEdit, "heatValEdit");
            this.heatValEdit.EnterMoveNextControl = true;
            this.heatValEdit.Name = "heatValEdit";
            this.heatValEdit.Properties.AccessibleName = resources.GetString("heatValEdit.Properties.AccessibleName");
            this.heatValEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.heatValEdit.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("heatValEdit.Properties.Appearance.ForeColor")));
            this.heatValEdit.Properties.Appearance.Options.UseForeColor = true;
            this.heatValEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.heatValEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.heatValEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.heatValEdit.Properties.DisplayFormat.FormatString = "F4";
            this.heatValEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.heatValEdit.Properties.EditFormat.FormatString = "F4";
            this.heatValEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.heatValEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.heatValEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.heatValEdit.Properties.NullText = resources.GetString("heatValEdit.Properties.NullText");
            this.heatValEdit.Properties.ReadOnly = true;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // molWtEdit
            // 
            resources.ApplyResources(this.molWtEdit, "molWtEdit");
            this.molWtEdit.EnterMoveNextControl = true;
            this.molWtEdit.Name = "molWtEdit";
            this.molWtEdit.Properties.AccessibleName = resources.GetString("molWtEdit.Properties.AccessibleName");
            this.molWtEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.molWtEdit.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("molWtEdit.Properties.Appearance.ForeColor")));
            this.molWtEdit.Properties.Appearance.Options.UseForeColor = true;
            this.molWtEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.molWtEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.molWtEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.molWtEdit.Properties.DisplayFormat.FormatString = "F4";
            this.molWtEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.molWtEdit.Properties.EditFormat.FormatString = "F4";
            this.molWtEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.molWtEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.molWtEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.molWtEdit.Properties.NullText = resources.GetString("molWtEdit.Properties.NullText");
            this.molWtEdit.Properties.ReadOnly = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // totalMoleEdit
            // 
            resources.ApplyResources(this.totalMoleEdit, "totalMoleEdit");
            this.totalMoleEdit.EnterMoveNextControl = true;
            this.totalMoleEdit.Name = "totalMoleEdit";
            this.totalMoleEdit.Properties.AccessibleName = resources.GetString("totalMoleEdit.Properties.AccessibleName");
            this.totalMoleEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.totalMoleEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("totalMoleEdit.Properties.Appearance.BackColor")));
            this.totalMoleEdit.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("totalMoleEdit.Properties.Appearance.ForeColor")));
            this.totalMoleEdit.Properties.Appearance.Options.UseBackColor = true;
            this.totalMoleEdit.Properties.Appearance.Options.UseForeColor = true;
            this.totalMoleEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.totalMoleEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalMoleEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.totalMoleEdit.Properties.DisplayFormat.FormatString = "F4";
            this.totalMoleEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.totalMoleEdit.Properties.EditFormat.FormatString = "F4";
            this.totalMoleEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.totalMoleEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.totalMoleEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.totalMoleEdit.Properties.NullText = resources.GetString("totalMoleEdit.Properties.NullText");
            this.totalMoleEdit.Properties.ReadOnly = true;
            // 
            // label9
            // 
            this.label9.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("label9.Appearance.ForeColor")));
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // clearBtn
            // 
            resources.ApplyResources(this.clearBtn, "clearBtn");
            this.clearBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("clearBtn.Appearance.BackColor")));
            this.clearBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("clearBtn.Appearance.ForeColor")));
            this.clearBtn.Appearance.Options.UseBackColor = true;
            this.clearBtn.Appearance.Options.UseForeColor = true;
            this.clearBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.clearBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.clearBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // normalizeBtn
            // 
            resources.ApplyResources(this.normalizeBtn, "normalizeBtn");
            this.normalizeBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("normalizeBtn.Appearance.BackColor")));
            this.normalizeBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("normalizeBtn.Appearance.ForeColor")));
            this.normalizeBtn.Appearance.Options.UseBackColor = true;
            this.normalizeBtn.Appearance.Options.UseForeColor = true;
            this.normalizeBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.normalizeBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.normalizeBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.normalizeBtn.Name = "normalizeBtn";
            this.normalizeBtn.Click += new System.EventHandler(this.normalizeBtn_Click);
            // 
            // removeBtn
            // 
            resources.ApplyResources(this.removeBtn, "removeBtn");
            this.removeBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("removeBtn.Appearance.BackColor")));
            this.removeBtn.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("removeBtn.Appearance.Font")));
            this.removeBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("removeBtn.Appearance.ForeColor")));
            this.removeBtn.Appearance.Options.UseBackColor = true;
            this.removeBtn.Appearance.Options.UseFont = true;
            this.removeBtn.Appearance.Options.UseForeColor = true;
            this.removeBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.removeBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.removeBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            // 
            // addBtn
            // 
            resources.ApplyResources(this.addBtn, "addBtn");
            this.addBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("addBtn.Appearance.BackColor")));
            this.addBtn.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("addBtn.Appearance.Font")));
            this.addBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("addBtn.Appearance.ForeColor")));
            this.addBtn.Appearance.Options.UseBackColor = true;
            this.addBtn.Appearance.Options.UseFont = true;
            this.addBtn.Appearance.Options.UseForeColor = true;
            this.addBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.addBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.addBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.addBtn.Name = "addBtn";
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // componentGrid
            // 
            resources.ApplyResources(this.componentGrid, "componentGrid");
            this.componentGrid.LookAndFeel.SkinName = "Money Twins";
            this.componentGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.componentGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.componentGrid.MainView = this.mainView;
            this.componentGrid.Name = "componentGrid";
            this.componentGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.componentGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainView});
            this.componentGrid.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.componentGrid_EditorKeyDown);
            this.componentGrid.Enter += new System.EventHandler(this.componentGrid_Enter);
            this.componentGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.componentGrid_KeyDown);
            // 
            // mainView
            // 
            this.mainView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.nameColumn,
            this.contentColumn});
            this.mainView.GridControl = this.componentGrid;
            this.mainView.Name = "mainView";
            this.mainView.OptionsCustomization.AllowFilter = false;
            this.mainView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.mainView.OptionsFilter.AllowFilterEditor = false;
            this.mainView.OptionsFilter.AllowMRUFilterList = false;
            this.mainView.OptionsMenu.EnableColumnMenu = false;
            this.mainView.OptionsMenu.EnableFooterMenu = false;
            this.mainView.OptionsMenu.EnableGroupPanelMenu = false;
            this.mainView.OptionsView.ShowDetailButtons = false;
            this.mainView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.OptionsView.ShowIndicator = false;
            this.mainView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.ShowingMainEditor);
            this.mainView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mainView_CellValueChanged);
            this.mainView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mainView_CellValueChanging);
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.FieldName = "Name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.OptionsColumn.AllowEdit = false;
            this.nameColumn.OptionsColumn.AllowFocus = false;
            this.nameColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.nameColumn.OptionsColumn.AllowMove = false;
            this.nameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.nameColumn.OptionsFilter.AllowAutoFilter = false;
            this.nameColumn.OptionsFilter.AllowFilter = false;
            this.nameColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // contentColumn
            // 
            resources.ApplyResources(this.contentColumn, "contentColumn");
            this.contentColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this.contentColumn.DisplayFormat.FormatString = "F4";
            this.contentColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.contentColumn.FieldName = "Content";
            this.contentColumn.Name = "contentColumn";
            this.contentColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.contentColumn.OptionsColumn.AllowMove = false;
            this.contentColumn.OptionsColumn.AllowSize = false;
            this.contentColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.contentColumn.OptionsFilter.AllowAutoFilter = false;
            this.contentColumn.OptionsFilter.AllowFilter = false;
            this.contentColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "F4";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEdit1.EditFormat.FormatString = "F4";
            this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.MaxLength = 32;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ValidateOnEnterKey = true;
            // 
            // componentList
            // 
            resources.ApplyResources(this.componentList, "componentList");
            this.componentList.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.componentList.LookAndFeel.SkinName = "Money Twins";
            this.componentList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.componentList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.componentList.Name = "componentList";
            this.componentList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.componentList.DoubleClick += new System.EventHandler(this.componentList_DoubleClick);
            this.componentList.Enter += new System.EventHandler(this.componentList_Enter);
            // 
            // backBtn
            // 
            resources.ApplyResources(this.backBtn, "backBtn");
            this.backBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("backBtn.Appearance.BackColor")));
            this.backBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("backBtn.Appearance.ForeColor")));
            this.backBtn.Appearance.Options.UseBackColor = true;
            this.backBtn.Appearance.Options.UseForeColor = true;
            this.backBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.backBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.backBtn.Name = "backBtn";
            this.backBtn.Click += new System.EventHandler(this.backBtn_Click);
            // 
            // resetBtn
            // 
            resources.ApplyResources(this.resetBtn, "resetBtn");
            this.resetBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resetBtn.Appearance.BackColor")));
            this.resetBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resetBtn.Appearance.ForeColor")));
            this.resetBtn.Appearance.Options.UseBackColor = true;
            this.resetBtn.Appearance.Options.UseForeColor = true;
            this.resetBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.resetBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Click += new System.EventHandler(this.resetBtn_Click);
            // 
            // helpBtn
            // 
            resources.ApplyResources(this.helpBtn, "helpBtn");
            this.helpBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("helpBtn.Appearance.BackColor")));
            this.helpBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("helpBtn.Appearance.ForeColor")));
            this.helpBtn.Appearance.Options.UseBackColor = true;
            this.helpBtn.Appearance.Options.UseForeColor = true;
            this.helpBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.helpBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Click += new System.EventHandler(this.Help);
            // 
            // nextBtn
            // 
            resources.ApplyResources(this.nextBtn, "nextBtn");
            this.nextBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("nextBtn.Appearance.BackColor")));
            this.nextBtn.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("nextBtn.Appearance.ForeColor")));
            this.nextBtn.Appearance.Options.UseBackColor = true;
            this.nextBtn.Appearance.Options.UseForeColor = true;
            this.nextBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.nextBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Click += new System.EventHandler(this.nextBtn_Click);
            // 
            // opCondPanel
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.opCondPanel, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("opCondPanel.AllowHtmlText"))));
            resources.ApplyResources(this.opCondPanel, "opCondPanel");
            this.opCondPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("opCondPanel.Appearance.BackColor")));
            this.opCondPanel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("opCondPanel.Appearance.ForeColor")));
            this.opCondPanel.Appearance.Options.UseBackColor = true;
            this.opCondPanel.Appearance.Options.UseForeColor = true;
            this.opCondPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.opCondPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.opCondPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.opCondPanel.Name = "opCondPanel";
            // 
            // defaultToolTipController1
            // 
            this.defaultToolTipController1.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.FluidCompositionTTController_GetActiveObjectInfo);
            // 
            // FluidCompositionPageCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.defaultToolTipController1.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("FluidCompositionPageCtrl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.opCondPanel);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.mainGroup);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.textEdit1);
            this.DoubleBuffered = true;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FluidCompositionPageCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.mainGroup.ResumeLayout(false);
            this.mainGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.heatValEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.molWtEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalMoleEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opCondPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private Velledex.EA.WinUIControls.EATextEdit textEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn contentColumn;
        private DevExpress.XtraEditors.SimpleButton clearBtn;
        private DevExpress.XtraEditors.LabelControl label9;
        public Velledex.EA.WinUIControls.EATextEdit heatValEdit;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        public Velledex.EA.WinUIControls.EATextEdit molWtEdit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public Velledex.EA.WinUIControls.EATextEdit totalMoleEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        public DevExpress.XtraEditors.ListBoxControl componentList;
        public DevExpress.XtraGrid.GridControl componentGrid;
        public DevExpress.XtraEditors.SimpleButton normalizeBtn;
        public DevExpress.XtraEditors.LabelControl heatingUnitLbl;
        private DevExpress.XtraEditors.SimpleButton backBtn;
        private DevExpress.XtraEditors.SimpleButton resetBtn;
        private DevExpress.XtraEditors.SimpleButton helpBtn;
        public DevExpress.XtraEditors.SimpleButton nextBtn;
        public DevExpress.XtraGrid.Views.Grid.GridView mainView;
        internal DevExpress.XtraEditors.PanelControl opCondPanel;
        public System.Windows.Forms.GroupBox mainGroup;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        public Velledex.EA.WinUIControls.EATextEdit textEdit2;
        public DevExpress.XtraEditors.SimpleButton removeBtn;
        public DevExpress.XtraEditors.SimpleButton addBtn;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
    }
}
