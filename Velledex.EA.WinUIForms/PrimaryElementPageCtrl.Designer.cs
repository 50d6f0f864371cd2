namespace Velledex.EA.WinUIForms 
{
	public partial class PrimaryElementPageCtrl
    {
        private System.ComponentModel.IContainer components = null;

        private WinUIControls.EATextEdit textEdit2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private WinUIControls.EATextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton backBtn;
        private DevExpress.XtraEditors.SimpleButton resetBtn;
        private DevExpress.XtraEditors.SimpleButton helpBtn;
        public DevExpress.XtraEditors.SimpleButton nextBtn;
        public DevExpress.XtraEditors.PanelControl sizingPanel;
        public System.Windows.Forms.GroupBox orificeDimGroup;
        public System.Windows.Forms.TreeView primaryElementTree;
        public WinUIControls.EATextEdit peVerPath;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrimaryElementPageCtrl));
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.backBtn = new DevExpress.XtraEditors.SimpleButton();
            this.resetBtn = new DevExpress.XtraEditors.SimpleButton();
            this.helpBtn = new DevExpress.XtraEditors.SimpleButton();
            this.nextBtn = new DevExpress.XtraEditors.SimpleButton();
            this.sizingPanel = new DevExpress.XtraEditors.PanelControl();
            this.orificeDimGroup = new System.Windows.Forms.GroupBox();
            this.primaryElementTree = new System.Windows.Forms.TreeView();
            this.textEdit2 = new Velledex.EA.WinUIControls.EATextEdit();
            this.textEdit1 = new Velledex.EA.WinUIControls.EATextEdit();
            this.peVerPath = new Velledex.EA.WinUIControls.EATextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizingPanel)).BeginInit();
            this.orificeDimGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peVerPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.EditValue = global::Velledex.EA.WinUIForms.Properties.Resources.primary_element_selection_right_transparent;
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
            this.backBtn.TabStop = false;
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
            this.resetBtn.TabStop = false;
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
            this.helpBtn.TabStop = false;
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
            // sizingPanel
            // 
            resources.ApplyResources(this.sizingPanel, "sizingPanel");
            this.sizingPanel.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("sizingPanel.Appearance.BackColor")));
            this.sizingPanel.Appearance.Options.UseBackColor = true;
            this.sizingPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sizingPanel.Name = "sizingPanel";
            // 
            // orificeDimGroup
            // 
            resources.ApplyResources(this.orificeDimGroup, "orificeDimGroup");
            this.orificeDimGroup.Controls.Add(this.primaryElementTree);
            this.orificeDimGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.orificeDimGroup.Name = "orificeDimGroup";
            this.orificeDimGroup.TabStop = false;
            // 
            // primaryElementTree
            // 
            resources.ApplyResources(this.primaryElementTree, "primaryElementTree");
            this.primaryElementTree.HideSelection = false;
            this.primaryElementTree.Name = "primaryElementTree";
            this.primaryElementTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.primaryElementTree_AfterSelect);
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
            this.textEdit1.TabStop = false;
            // 
            // peVerPath
            // 
            this.peVerPath.EnterMoveNextControl = true;
            resources.ApplyResources(this.peVerPath, "peVerPath");
            this.peVerPath.Name = "peVerPath";
            this.peVerPath.Properties.AccessibleName = resources.GetString("peVerPath.Properties.AccessibleName");
            this.peVerPath.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;
            this.peVerPath.Properties.ReadOnly = true;
            this.peVerPath.TabStop = false;
            // 
            // PrimaryElementPageCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PrimaryElementPageCtrl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.peVerPath);
            this.Controls.Add(this.orificeDimGroup);
            this.Controls.Add(this.sizingPanel);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.textEdit1);
            this.DoubleBuffered = true;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "PrimaryElementPageCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sizingPanel)).EndInit();
            this.orificeDimGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peVerPath.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
