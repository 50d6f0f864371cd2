namespace Velledex.EA.WinUIForms
{
    partial class CustomLiquidTPageCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomLiquidTPageCtrl));
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.textEdit2 = new Velledex.EA.WinUIControls.EATextEdit();
            this.textEdit1 = new Velledex.EA.WinUIControls.EATextEdit();
            this.densityBox = new System.Windows.Forms.GroupBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.refGrid = new DevExpress.XtraGrid.GridControl();
            this.refView = new EAGridView();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.densGrid = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.densView = new EAGridView();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.viscosityBox = new System.Windows.Forms.GroupBox();
            this.viscGrid = new DevExpress.XtraGrid.GridControl();
            this.viscView = new EAGridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.backBtn = new DevExpress.XtraEditors.SimpleButton();
            this.resetBtn = new DevExpress.XtraEditors.SimpleButton();
            this.helpBtn = new DevExpress.XtraEditors.SimpleButton();
            this.nextBtn = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.densityBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.densGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.densView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.viscosityBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viscGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viscView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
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
            // densityBox
            // 
            this.densityBox.Controls.Add(this.labelControl3);
            this.densityBox.Controls.Add(this.refGrid);
            this.densityBox.Controls.Add(this.densGrid);
            resources.ApplyResources(this.densityBox, "densityBox");
            this.densityBox.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.densityBox.Name = "densityBox";
            this.densityBox.TabStop = false;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // refGrid
            // 
            resources.ApplyResources(this.refGrid, "refGrid");
            this.refGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.refGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.refGrid.MainView = this.refView;
            this.refGrid.Name = "refGrid";
            this.refGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.refView,
            this.gridView7,
            this.gridView8});
            this.refGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.refGrid_KeyDown);
            // 
            // refView
            // 
            this.refView.Appearance.FixedLine.Options.UseTextOptions = true;
            this.refView.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.refView.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.refView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.refView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.refView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn13,
            this.gridColumn15});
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
            this.refView.OptionsSelection.UseIndicatorForSelection = false;
            this.refView.OptionsView.BestFitMaxRowCount = 1;
            this.refView.OptionsView.ShowGroupPanel = false;
            this.refView.OptionsView.ShowIndicator = false;
            this.refView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.RefDrawCell);
            this.refView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.ShowingRefEditor);
            this.refView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.RefValueChanged);
            this.refView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.refView_ValidatingEditor);
            // 
            // gridColumn13
            // 
            resources.ApplyResources(this.gridColumn13, "gridColumn13");
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.TabStop = false;
            // 
            // gridColumn15
            // 
            resources.ApplyResources(this.gridColumn15, "gridColumn15");
            this.gridColumn15.DisplayFormat.FormatString = "G5";
            this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridView7
            // 
            this.gridView7.Appearance.FixedLine.Options.UseTextOptions = true;
            this.gridView7.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView7.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView7.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView7.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView7.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView7.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn18});
            this.gridView7.FixedLineWidth = 1;
            this.gridView7.GridControl = this.refGrid;
            this.gridView7.GroupRowHeight = 100;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsCustomization.AllowColumnMoving = false;
            this.gridView7.OptionsCustomization.AllowFilter = false;
            this.gridView7.OptionsCustomization.AllowGroup = false;
            this.gridView7.OptionsCustomization.AllowSort = false;
            this.gridView7.OptionsMenu.EnableColumnMenu = false;
            this.gridView7.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView7.OptionsView.BestFitMaxRowCount = 1;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            this.gridView7.OptionsView.ShowIndicator = false;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Name = "gridColumn16";
            resources.ApplyResources(this.gridColumn16, "gridColumn16");
            // 
            // gridColumn17
            // 
            resources.ApplyResources(this.gridColumn17, "gridColumn17");
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn18
            // 
            resources.ApplyResources(this.gridColumn18, "gridColumn18");
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridView8
            // 
            this.gridView8.GridControl = this.refGrid;
            this.gridView8.Name = "gridView8";
            // 
            // densGrid
            // 
            resources.ApplyResources(this.densGrid, "densGrid");
            this.densGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.densGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.densGrid.MainView = this.densView;
            this.densGrid.Name = "densGrid";
            this.densGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView5,
            this.densView,
            this.gridView6});
            this.densGrid.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.densGrid_EditorKeyDown);
            this.densGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.densGrid_KeyDown);
            this.densGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
            // 
            // gridView5
            // 
            this.gridView5.Appearance.FixedLine.Options.UseTextOptions = true;
            this.gridView5.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView5.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView5.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView5.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView5.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn14,
            this.gridColumn10,
            this.gridColumn11});
            this.gridView5.FixedLineWidth = 1;
            this.gridView5.GridControl = this.densGrid;
            this.gridView5.GroupRowHeight = 100;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsCustomization.AllowColumnMoving = false;
            this.gridView5.OptionsCustomization.AllowFilter = false;
            this.gridView5.OptionsCustomization.AllowGroup = false;
            this.gridView5.OptionsCustomization.AllowSort = false;
            this.gridView5.OptionsMenu.EnableColumnMenu = false;
            this.gridView5.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView5.OptionsView.BestFitMaxRowCount = 1;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            this.gridView5.OptionsView.ShowIndicator = false;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Name = "gridColumn14";
            resources.ApplyResources(this.gridColumn14, "gridColumn14");
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.Name = "gridColumn11";
            // 
            // densView
            // 
            this.densView.Appearance.FixedLine.Options.UseTextOptions = true;
            this.densView.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.densView.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.densView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.densView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.densView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.densView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn12});
            this.densView.FixedLineWidth = 1;
            this.densView.GridControl = this.densGrid;
            this.densView.GroupRowHeight = 100;
            this.densView.Name = "densView";
            this.densView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.densView.OptionsCustomization.AllowColumnMoving = false;
            this.densView.OptionsCustomization.AllowFilter = false;
            this.densView.OptionsCustomization.AllowGroup = false;
            this.densView.OptionsCustomization.AllowSort = false;
            this.densView.OptionsMenu.EnableColumnMenu = false;
            this.densView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.densView.OptionsSelection.MultiSelect = true;
            this.densView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.densView.OptionsSelection.UseIndicatorForSelection = false;
            this.densView.OptionsView.BestFitMaxRowCount = 1;
            this.densView.OptionsView.ShowGroupPanel = false;
            this.densView.OptionsView.ShowIndicator = false;
            this.densView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.DensDrawCell);
            this.densView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.ShowingDensEditor);
            this.densView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.DensValueChanged);
            this.densView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.densView_ValidatingEditor);
            // 
            // gridColumn8
            // 
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.TabStop = false;
            // 
            // gridColumn12
            // 
            resources.ApplyResources(this.gridColumn12, "gridColumn12");
            this.gridColumn12.DisplayFormat.FormatString = "G5";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridView6
            // 
            this.gridView6.GridControl = this.densGrid;
            this.gridView6.Name = "gridView6";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCopy,
            this.menuItemPaste});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Name = "menuItemCopy";
            resources.ApplyResources(this.menuItemCopy, "menuItemCopy");
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // menuItemPaste
            // 
            resources.ApplyResources(this.menuItemPaste, "menuItemPaste");
            this.menuItemPaste.Name = "menuItemPaste";
            this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
            // 
            // viscosityBox
            // 
            this.viscosityBox.Controls.Add(this.viscGrid);
            resources.ApplyResources(this.viscosityBox, "viscosityBox");
            this.viscosityBox.ForeColor = System.Drawing.Color.FromArgb(108, 121, 173);
            this.viscosityBox.Name = "viscosityBox";
            this.viscosityBox.TabStop = false;
            // 
            // viscGrid
            // 
            resources.ApplyResources(this.viscGrid, "viscGrid");
            this.viscGrid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.viscGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.viscGrid.MainView = this.viscView;
            this.viscGrid.Name = "viscGrid";
            this.viscGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viscView,
            this.gridView2,
            this.gridView3});
            this.viscGrid.EditorKeyDown += new System.Windows.Forms.KeyEventHandler(this.viscGrid_EditorKeyDown);
            this.viscGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.viscGrid_KeyDown);
            this.viscGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
            // 
            // viscView
            // 
            this.viscView.Appearance.FixedLine.Options.UseTextOptions = true;
            this.viscView.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viscView.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viscView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.viscView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.viscView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.viscView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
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
            this.viscView.OptionsView.BestFitMaxRowCount = 1;
            this.viscView.OptionsView.ShowGroupPanel = false;
            this.viscView.OptionsView.ShowIndicator = false;
            this.viscView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.ViscDrawCell);
            this.viscView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.ShowingViscEditor);
            this.viscView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.ViscValueChanged);
            this.viscView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.viscView_ValidatingEditor);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.TabStop = false;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.TabStop = false;
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.DisplayFormat.FormatString = "G5";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridView2
            // 
            this.gridView2.Appearance.FixedLine.Options.UseTextOptions = true;
            this.gridView2.Appearance.FixedLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView2.Appearance.FixedLine.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView2.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView2.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView2.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView2.FixedLineWidth = 1;
            this.gridView2.GridControl = this.viscGrid;
            this.gridView2.GroupRowHeight = 100;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView2.OptionsView.BestFitMaxRowCount = 1;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Name = "gridColumn4";
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.viscGrid;
            this.gridView3.Name = "gridView3";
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
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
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
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl17.Appearance.Font")));
            this.labelControl17.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl17.Appearance.ForeColor")));
            this.labelControl17.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.LookAndFeel.UseDefaultLookAndFeel = false;
            this.labelControl17.Name = "labelControl17";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelName.Appearance.Font")));
            this.labelName.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelName.Appearance.ForeColor")));
            this.labelName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelName.Name = "labelName";
            // 
            // CustomLiquidTPageCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("CustomLiquidTPageCtrl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.viscosityBox);
            this.Controls.Add(this.densityBox);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.textEdit1);
            this.DoubleBuffered = true;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "CustomLiquidTPageCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.densityBox.ResumeLayout(false);
            this.densityBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.densGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.densView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.viscosityBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viscGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viscView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private Velledex.EA.WinUIControls.EATextEdit textEdit2;
        private Velledex.EA.WinUIControls.EATextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton backBtn;
        private DevExpress.XtraEditors.SimpleButton resetBtn;
        private DevExpress.XtraEditors.SimpleButton helpBtn;
        public DevExpress.XtraEditors.SimpleButton nextBtn;
        public DevExpress.XtraGrid.GridControl refGrid;
        public EAGridView refView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        public DevExpress.XtraGrid.GridControl densGrid;
        public EAGridView densView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        public DevExpress.XtraGrid.GridControl viscGrid;
        public EAGridView viscView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        public System.Windows.Forms.GroupBox densityBox;
        public System.Windows.Forms.GroupBox viscosityBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem menuItemPaste;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        internal DevExpress.XtraEditors.LabelControl labelName;
    }
}
