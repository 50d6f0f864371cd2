namespace Velledex.EA.WinUIForms
{
   partial class CustomGasPageCtrl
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomGasPageCtrl));
         this.textEdit2 = new Velledex.EA.WinUIControls.EATextEdit();
         this.textEdit1 = new Velledex.EA.WinUIControls.EATextEdit();
         this.backBtn = new DevExpress.XtraEditors.SimpleButton();
         this.resetBtn = new DevExpress.XtraEditors.SimpleButton();
         this.helpBtn = new DevExpress.XtraEditors.SimpleButton();
         this.nextBtn = new DevExpress.XtraEditors.SimpleButton();
         this.fpGroup = new System.Windows.Forms.GroupBox();
         this.refGrid = new DevExpress.XtraGrid.GridControl();
         this.refView = new EAGridView();
         this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.refPropLbl = new System.Windows.Forms.Label();
         this.mainGrid = new DevExpress.XtraGrid.GridControl();
         this.mainView = new EAGridView();
         this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.pressureColumn = new DevExpress.XtraGrid.Columns.GridColumn();
         this.temperatureColumn = new DevExpress.XtraGrid.Columns.GridColumn();
         this.densityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
         this.compressibilityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
         this.denComRadio = new DevExpress.XtraEditors.RadioGroup();
         this.enterLbl = new System.Windows.Forms.Label();
         this.molWtEdit = new Velledex.EA.WinUIControls.EATextEdit();
         this.label1 = new System.Windows.Forms.Label();
         this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
         this.viscGroup = new System.Windows.Forms.GroupBox();
         this.viscGrid = new DevExpress.XtraGrid.GridControl();
         this.viscView = new EAGridView();
         this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
         this.isentGroup = new System.Windows.Forms.GroupBox();
         this.isentEdit = new Velledex.EA.WinUIControls.EATextEdit();
         this.label5 = new System.Windows.Forms.Label();
         this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
         this.toolTip = new System.Windows.Forms.ToolTip(this.components);
         this.labelName = new DevExpress.XtraEditors.LabelControl();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
         this.fpGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.refGrid)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.refView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.denComRadio.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.molWtEdit.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
         this.viscGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.viscGrid)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.viscView)).BeginInit();
         this.isentGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.isentEdit.Properties)).BeginInit();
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
         // textEdit1
         // 
         resources.ApplyResources(this.textEdit1, "textEdit1");
         this.textEdit1.EnterMoveNextControl = true;
         this.textEdit1.Name = "textEdit1";
         this.textEdit1.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
         this.textEdit1.Properties.AllowFocused = false;
         this.textEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
         this.textEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.BackColor")));
         this.textEdit1.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.BackColor2")));
         this.textEdit1.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.BorderColor")));
         this.textEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textEdit1.Properties.Appearance.Font")));
         this.textEdit1.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("textEdit1.Properties.Appearance.ForeColor")));
         this.textEdit1.Properties.Appearance.Options.UseBackColor = true;
         this.textEdit1.Properties.Appearance.Options.UseBorderColor = true;
         this.textEdit1.Properties.Appearance.Options.UseFont = true;
         this.textEdit1.Properties.Appearance.Options.UseForeColor = true;
         this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
         this.textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
         this.textEdit1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
         this.textEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
         this.textEdit1.Properties.ReadOnly = true;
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
         this.backBtn.Click += new System.EventHandler(this.Back);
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
         this.resetBtn.Click += new System.EventHandler(this.Reset);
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
         this.nextBtn.Click += new System.EventHandler(this.Next);
         // 
         // fpGroup
         // 
         resources.ApplyResources(this.fpGroup, "fpGroup");
         this.fpGroup.Controls.Add(this.refGrid);
         this.fpGroup.Controls.Add(this.refPropLbl);
         this.fpGroup.Controls.Add(this.mainGrid);
         this.fpGroup.Controls.Add(this.denComRadio);
         this.fpGroup.Controls.Add(this.enterLbl);
         this.fpGroup.Controls.Add(this.molWtEdit);
         this.fpGroup.Controls.Add(this.label1);
         this.fpGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
         this.fpGroup.Name = "fpGroup";
         this.fpGroup.TabStop = false;
         // 
         // refGrid
         // 
         resources.ApplyResources(this.refGrid, "refGrid");
         this.refGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
         this.refGrid.LookAndFeel.UseDefaultLookAndFeel = false;
         this.refGrid.MainView = this.refView;
         this.refGrid.Name = "refGrid";
         this.refGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.refView});
         this.refGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.refGrid_KeyDown);
         // 
         // refView
         // 
         this.refView.Appearance.FixedLine.Options.UseTextOptions = true;
         this.refView.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.refView.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
         this.refView.Appearance.HeaderPanel.Options.UseTextOptions = true;
         this.refView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.refView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
         this.refView.BestFitMaxRowCount = 1;
         this.refView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
         this.refView.FixedLineWidth = 1;
         this.refView.GridControl = this.refGrid;
         this.refView.GroupRowHeight = 100;
         this.refView.Name = "refView";
         this.refView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
         this.refView.OptionsCustomization.AllowColumnMoving = false;
         this.refView.OptionsCustomization.AllowFilter = false;
         this.refView.OptionsCustomization.AllowGroup = false;
         this.refView.OptionsCustomization.AllowSort = false;
         this.refView.OptionsMenu.EnableColumnMenu = false;
         this.refView.OptionsSelection.EnableAppearanceFocusedRow = false;
         this.refView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
         this.refView.OptionsView.ShowGroupPanel = false;
         this.refView.OptionsView.ShowIndicator = false;
         this.refView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
         this.refView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.refView_CustomDrawCell);
         this.refView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.refView_ShowingEditor);
         this.refView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.refView_CellValueChanged);
         this.refView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.refView_ValidatingEditor);
         // 
         // gridColumn3
         // 
         this.gridColumn3.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridColumn3.AppearanceCell.BackColor")));
         this.gridColumn3.AppearanceCell.Options.UseBackColor = true;
         this.gridColumn3.Name = "gridColumn3";
         this.gridColumn3.OptionsColumn.AllowFocus = false;
         this.gridColumn3.OptionsColumn.ReadOnly = true;
         resources.ApplyResources(this.gridColumn3, "gridColumn3");
         // 
         // gridColumn4
         // 
         this.gridColumn4.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridColumn4.AppearanceCell.BackColor")));
         this.gridColumn4.AppearanceCell.Options.UseBackColor = true;
         resources.ApplyResources(this.gridColumn4, "gridColumn4");
         this.gridColumn4.Name = "gridColumn4";
         this.gridColumn4.OptionsColumn.AllowFocus = false;
         this.gridColumn4.OptionsColumn.ReadOnly = true;
         // 
         // gridColumn5
         // 
         this.gridColumn5.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridColumn5.AppearanceCell.BackColor")));
         this.gridColumn5.AppearanceCell.Options.UseBackColor = true;
         resources.ApplyResources(this.gridColumn5, "gridColumn5");
         this.gridColumn5.Name = "gridColumn5";
         this.gridColumn5.OptionsColumn.AllowFocus = false;
         this.gridColumn5.OptionsColumn.ReadOnly = true;
         // 
         // gridColumn6
         // 
         resources.ApplyResources(this.gridColumn6, "gridColumn6");
         this.gridColumn6.DisplayFormat.FormatString = "G5";
         this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
         this.gridColumn6.Name = "gridColumn6";
         // 
         // gridColumn7
         // 
         resources.ApplyResources(this.gridColumn7, "gridColumn7");
         this.gridColumn7.DisplayFormat.FormatString = "F6";
         this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
         this.gridColumn7.Name = "gridColumn7";
         // 
         // refPropLbl
         // 
         resources.ApplyResources(this.refPropLbl, "refPropLbl");
         this.refPropLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
         this.refPropLbl.Name = "refPropLbl";
         // 
         // mainGrid
         // 
         resources.ApplyResources(this.mainGrid, "mainGrid");
         this.mainGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
         this.mainGrid.LookAndFeel.UseDefaultLookAndFeel = false;
         this.mainGrid.MainView = this.mainView;
         this.mainGrid.Name = "mainGrid";
         this.mainGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainView});
         this.mainGrid.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.mainGrid_EditorKeyDown);
         this.mainGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainGrid_KeyDown);
         this.mainGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
         // 
         // mainView
         // 
         this.mainView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("mainView.Appearance.Empty.BackColor")));
         this.mainView.Appearance.Empty.Options.UseBackColor = true;
         this.mainView.Appearance.FixedLine.Options.UseTextOptions = true;
         this.mainView.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.mainView.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
         this.mainView.Appearance.HeaderPanel.Options.UseTextOptions = true;
         this.mainView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.mainView.Appearance.HeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
         this.mainView.Appearance.HeaderPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         this.mainView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
         this.mainView.BestFitMaxRowCount = 1;
         this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.pressureColumn,
            this.temperatureColumn,
            this.densityColumn,
            this.compressibilityColumn});
         this.mainView.FixedLineWidth = 1;
         this.mainView.GridControl = this.mainGrid;
         this.mainView.GroupRowHeight = 100;
         this.mainView.Name = "mainView";
         this.mainView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
         this.mainView.OptionsCustomization.AllowColumnMoving = false;
         this.mainView.OptionsCustomization.AllowFilter = false;
         this.mainView.OptionsCustomization.AllowGroup = false;
         this.mainView.OptionsCustomization.AllowSort = false;
         this.mainView.OptionsMenu.EnableColumnMenu = false;
         this.mainView.OptionsSelection.EnableAppearanceFocusedRow = false;
         this.mainView.OptionsSelection.MultiSelect = true;
         this.mainView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
         this.mainView.OptionsSelection.UseIndicatorForSelection = false;
         this.mainView.OptionsView.ShowGroupPanel = false;
         this.mainView.OptionsView.ShowIndicator = false;
         this.mainView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
         this.mainView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.mainView_CustomDrawCell);
         this.mainView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.mainView_ShowingEditor);
         this.mainView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.mainView_CellValueChanged);
         this.mainView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.mainView_ValidatingEditor);
         // 
         // gridColumn1
         // 
         this.gridColumn1.Name = "gridColumn1";
         this.gridColumn1.OptionsColumn.ShowCaption = false;
         resources.ApplyResources(this.gridColumn1, "gridColumn1");
         // 
         // pressureColumn
         // 
         resources.ApplyResources(this.pressureColumn, "pressureColumn");
         this.pressureColumn.Name = "pressureColumn";
         // 
         // temperatureColumn
         // 
         resources.ApplyResources(this.temperatureColumn, "temperatureColumn");
         this.temperatureColumn.Name = "temperatureColumn";
         // 
         // densityColumn
         // 
         resources.ApplyResources(this.densityColumn, "densityColumn");
         this.densityColumn.DisplayFormat.FormatString = "F6";
         this.densityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
         this.densityColumn.Name = "densityColumn";
         // 
         // compressibilityColumn
         // 
         resources.ApplyResources(this.compressibilityColumn, "compressibilityColumn");
         this.compressibilityColumn.DisplayFormat.FormatString = "F6";
         this.compressibilityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
         this.compressibilityColumn.Name = "compressibilityColumn";
         // 
         // denComRadio
         // 
         resources.ApplyResources(this.denComRadio, "denComRadio");
         this.denComRadio.Name = "denComRadio";
         this.denComRadio.Properties.AccessibleName = resources.GetString("denComRadio.Properties.AccessibleName");
         this.denComRadio.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("denComRadio.Properties.Appearance.BackColor")));
         this.denComRadio.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("denComRadio.Properties.Appearance.BackColor2")));
         this.denComRadio.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("denComRadio.Properties.Appearance.BorderColor")));
         this.denComRadio.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("denComRadio.Properties.Appearance.ForeColor")));
         this.denComRadio.Properties.Appearance.Options.UseBackColor = true;
         this.denComRadio.Properties.Appearance.Options.UseBorderColor = true;
         this.denComRadio.Properties.Appearance.Options.UseForeColor = true;
         this.denComRadio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.denComRadio.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("denComRadio.Properties.Items"), resources.GetString("denComRadio.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("denComRadio.Properties.Items2"), resources.GetString("denComRadio.Properties.Items3"))});
         this.denComRadio.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
         this.denComRadio.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
         this.denComRadio.SelectedIndexChanged += new System.EventHandler(this.denComRadio_SelectedIndexChanged);
         // 
         // enterLbl
         // 
         resources.ApplyResources(this.enterLbl, "enterLbl");
         this.enterLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
         this.enterLbl.Name = "enterLbl";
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
         this.molWtEdit.Properties.DisplayFormat.FormatString = "G6";
         this.molWtEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
         this.molWtEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.molWtEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
         this.molWtEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
         this.molWtEdit.Properties.ValidateOnEnterKey = true;
         this.molWtEdit.TextChanged += new System.EventHandler(this.molWtEdit_TextChanged);
         this.molWtEdit.Validating += new System.ComponentModel.CancelEventHandler(this.molWtEdit_Validating);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
         this.label1.Name = "label1";
         // 
         // pictureEdit1
         // 
         resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
         this.pictureEdit1.EditValue = global::Velledex.EA.WinUIForms.Properties.Resources.fluid_properties_right_transparent;
         this.pictureEdit1.Name = "pictureEdit1";
         this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
         this.pictureEdit1.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor2")));
         this.pictureEdit1.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BorderColor")));
         this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
         this.pictureEdit1.Properties.Appearance.Options.UseBorderColor = true;
         this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.pictureEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
         this.pictureEdit1.Properties.ReadOnly = true;
         // 
         // viscGroup
         // 
         resources.ApplyResources(this.viscGroup, "viscGroup");
         this.viscGroup.Controls.Add(this.viscGrid);
         this.viscGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
         this.viscGroup.Name = "viscGroup";
         this.viscGroup.TabStop = false;
         // 
         // viscGrid
         // 
         resources.ApplyResources(this.viscGrid, "viscGrid");
         this.viscGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
         this.viscGrid.LookAndFeel.UseDefaultLookAndFeel = false;
         this.viscGrid.MainView = this.viscView;
         this.viscGrid.Name = "viscGrid";
         this.viscGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viscView});
         this.viscGrid.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.viscGrid_EditorKeyDown);
         this.viscGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viscGrid_KeyDown);
         this.viscGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
         // 
         // viscView
         // 
         this.viscView.Appearance.FixedLine.Options.UseTextOptions = true;
         this.viscView.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.viscView.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
         this.viscView.Appearance.HeaderPanel.Options.UseTextOptions = true;
         this.viscView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.viscView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
         this.viscView.BestFitMaxRowCount = 1;
         this.viscView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn12});
         this.viscView.FixedLineWidth = 1;
         this.viscView.GridControl = this.viscGrid;
         this.viscView.GroupRowHeight = 100;
         this.viscView.Name = "viscView";
         this.viscView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
         this.viscView.OptionsCustomization.AllowColumnMoving = false;
         this.viscView.OptionsCustomization.AllowFilter = false;
         this.viscView.OptionsCustomization.AllowGroup = false;
         this.viscView.OptionsCustomization.AllowSort = false;
         this.viscView.OptionsMenu.EnableColumnMenu = false;
         this.viscView.OptionsSelection.EnableAppearanceFocusedRow = false;
         this.viscView.OptionsSelection.MultiSelect = true;
         this.viscView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
         this.viscView.OptionsSelection.UseIndicatorForSelection = false;
         this.viscView.OptionsView.ShowGroupPanel = false;
         this.viscView.OptionsView.ShowIndicator = false;
         this.viscView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.Default;
         this.viscView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.viscView_CustomDrawCell);
         this.viscView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.viscView_ShowingEditor);
         this.viscView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viscView_CellValueChanged);
         this.viscView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.viscView_ValidatingEditor);
         // 
         // gridColumn8
         // 
         this.gridColumn8.FieldName = "gridColumn8";
         this.gridColumn8.Name = "gridColumn8";
         this.gridColumn8.OptionsColumn.ShowCaption = false;
         resources.ApplyResources(this.gridColumn8, "gridColumn8");
         // 
         // gridColumn9
         // 
         resources.ApplyResources(this.gridColumn9, "gridColumn9");
         this.gridColumn9.Name = "gridColumn9";
         // 
         // gridColumn12
         // 
         resources.ApplyResources(this.gridColumn12, "gridColumn12");
         this.gridColumn12.DisplayFormat.FormatString = "G5";
         this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
         this.gridColumn12.Name = "gridColumn12";
         // 
         // isentGroup
         // 
         this.isentGroup.Controls.Add(this.isentEdit);
         this.isentGroup.Controls.Add(this.label5);
         resources.ApplyResources(this.isentGroup, "isentGroup");
         this.isentGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
         this.isentGroup.Name = "isentGroup";
         this.isentGroup.TabStop = false;
         // 
         // isentEdit
         // 
         resources.ApplyResources(this.isentEdit, "isentEdit");
         this.isentEdit.EnterMoveNextControl = true;
         this.isentEdit.Name = "isentEdit";
         this.isentEdit.Properties.AccessibleName = resources.GetString("isentEdit.Properties.AccessibleName");
         this.isentEdit.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
         this.isentEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
         this.isentEdit.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("isentEdit.Properties.Appearance.ForeColor")));
         this.isentEdit.Properties.Appearance.Options.UseForeColor = true;
         this.isentEdit.Properties.Appearance.Options.UseTextOptions = true;
         this.isentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.isentEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
         this.isentEdit.Properties.DisplayFormat.FormatString = "G5";
         this.isentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
         this.isentEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
         this.isentEdit.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
         this.isentEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
         this.isentEdit.EditValueChanged += new System.EventHandler(this.isentEdit_EditValueChanged);
         this.isentEdit.TextChanged += new System.EventHandler(this.isentEdit_TextChanged);
         this.isentEdit.Validating += new System.ComponentModel.CancelEventHandler(this.isentEdit_Validating);
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, "label5");
         this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
         this.label5.Name = "label5";
         // 
         // labelControl17
         // 
         this.labelControl17.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl17.Appearance.Font")));
         this.labelControl17.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl17.Appearance.ForeColor")));
         this.labelControl17.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
         resources.ApplyResources(this.labelControl17, "labelControl17");
         this.labelControl17.LookAndFeel.UseDefaultLookAndFeel = false;
         this.labelControl17.Name = "labelControl17";
         // 
         // toolTip
         // 
         this.toolTip.AutoPopDelay = 5000;
         this.toolTip.InitialDelay = 0;
         this.toolTip.ReshowDelay = 100;
         this.toolTip.ToolTipTitle = "Hint";
         // 
         // labelName
         // 
         resources.ApplyResources(this.labelName, "labelName");
         this.labelName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelName.Appearance.Font")));
         this.labelName.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelName.Appearance.ForeColor")));
         this.labelName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this.labelName.Name = "labelName";
         // 
         // CustomGasPageCtrl
         // 
         resources.ApplyResources(this, "$this");
         this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("CustomGasPageCtrl.Appearance.BackColor")));
         this.Appearance.Options.UseBackColor = true;
         this.Controls.Add(this.labelName);
         this.Controls.Add(this.labelControl17);
         this.Controls.Add(this.isentGroup);
         this.Controls.Add(this.viscGroup);
         this.Controls.Add(this.pictureEdit1);
         this.Controls.Add(this.fpGroup);
         this.Controls.Add(this.backBtn);
         this.Controls.Add(this.resetBtn);
         this.Controls.Add(this.helpBtn);
         this.Controls.Add(this.textEdit2);
         this.Controls.Add(this.nextBtn);
         this.Controls.Add(this.textEdit1);
         this.DoubleBuffered = true;
         this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
         this.LookAndFeel.UseDefaultLookAndFeel = false;
         this.Name = "CustomGasPageCtrl";
         ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
         this.fpGroup.ResumeLayout(false);
         this.fpGroup.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.refGrid)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.refView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.denComRadio.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.molWtEdit.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
         this.viscGroup.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.viscGrid)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.viscView)).EndInit();
         this.isentGroup.ResumeLayout(false);
         this.isentGroup.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.isentEdit.Properties)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private Velledex.EA.WinUIControls.EATextEdit textEdit2;
      private Velledex.EA.WinUIControls.EATextEdit textEdit1;
      private DevExpress.XtraEditors.SimpleButton backBtn;
      private DevExpress.XtraEditors.SimpleButton resetBtn;
      private DevExpress.XtraEditors.SimpleButton helpBtn;
      public DevExpress.XtraEditors.SimpleButton nextBtn;
      public System.Windows.Forms.GroupBox fpGroup;
      private DevExpress.XtraEditors.PictureEdit pictureEdit1;
      public System.Windows.Forms.GroupBox viscGroup;
      public System.Windows.Forms.GroupBox isentGroup;
      private System.Windows.Forms.Label label1;
      public Velledex.EA.WinUIControls.EATextEdit molWtEdit;
      public Velledex.EA.WinUIControls.EATextEdit isentEdit;
      private System.Windows.Forms.Label label5;
      private DevExpress.XtraEditors.LabelControl labelControl17;
      public DevExpress.XtraGrid.GridControl mainGrid;
      public DevExpress.XtraEditors.RadioGroup denComRadio;
      public System.Windows.Forms.Label enterLbl;
      public System.Windows.Forms.Label refPropLbl;
      public DevExpress.XtraGrid.GridControl viscGrid;
      public DevExpress.XtraGrid.GridControl refGrid;
      public EAGridView mainView;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
      private DevExpress.XtraGrid.Columns.GridColumn pressureColumn;
      private DevExpress.XtraGrid.Columns.GridColumn temperatureColumn;
      private DevExpress.XtraGrid.Columns.GridColumn densityColumn;
      private DevExpress.XtraGrid.Columns.GridColumn compressibilityColumn;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
      public EAGridView refView;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
      private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
      public EAGridView viscView;
      private System.Windows.Forms.ToolTip toolTip;
      internal DevExpress.XtraEditors.LabelControl labelName;
   }
}
