/*
 * Builds the fluid selection page and hands its behaviour to an FsController. The public
 * constructor sets Owner, creates the controller and lets it fill the tree, then builds the
 * reference-condition, ideal gas and operating-condition blocks, places them in their panels and
 * hides them all. Each button click and tree event, as well as ManageState and UpdatePresentation,
 * passes to the controller unchanged, so the page holds only layout. The IPage members read and
 * write the public Owner and FluidBS fields directly.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.EA.WinUIForms.FlowPages;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Fluid selection page of the flow configuration: the fluid tree from the flow repository, the
    /// reference-condition block on the right and the operating-condition block below. Every tree
    /// and button event is handed to <see cref="FsController"/>.
    /// </summary>
    public class FluidSelectionPageCtrl : XtraUserControl, IPage, IResetBackNextHelp
    {
        /// <summary>
        /// Assigned only in the public constructor; the parameterless constructor is private and
        /// runs only through this(), so every built page has a controller.
        /// </summary>
        internal readonly FsController Controller;

        public MainFrame Owner;

        /// <summary>
        /// Binding source over the fluid state; set by the controller, shared with the fluid
        /// composition page.
        /// </summary>
        public BindingSource FluidBS;

        /// <summary>
        /// Right blocks (reference conditions). The controller finds them by field name through
        /// reflection: a tree node's right screen "Complete" selects completeBlock.
        /// </summary>
        public CompleteBlock completeBlock;
        public TempAtmBlock tempAtmBlock;
        public AtmOnlyBlock atmOnlyBlock;

        /// <summary>
        /// Ideal gas parameters, shown beside the right block for the ideal gas category.
        /// </summary>
        public IdealGasBlock idealGasBlock;

        /// <summary>
        /// Bottom blocks (operating conditions), also found by field name: database gases take
        /// DbGasOpCondBlock, every other fluid AllFluidsOpCondBlock.
        /// </summary>
        public AllFluidsOpCondBlock AllFluidsOpCondBlock;
        public DbGasOpCondBlock DbGasOpCondBlock;

        /// <summary>
        /// The bottom block shown for the selected fluid; null for fluids without one.
        /// </summary>
        public OpCondDefaultBlock OpCondCurrentBlock;

        private WinUIControls.EATextEdit textEdit2;
        private PictureEdit pictureEdit1;
        private WinUIControls.EATextEdit textEdit1;
        private SimpleButton backBtn;
        private SimpleButton resetBtn;
        private SimpleButton helpBtn;
        public SimpleButton nextBtn;
        public System.Windows.Forms.GroupBox fluidGroup;
        public TreeView fluidTree;
        public WinUIControls.EATextEdit fluidVerPath;
        public LabelControl fluidNameLbl;
        public WinUIControls.EATextEdit fluidNameEdit;
        public PanelControl rightPanel;
        public PanelControl rightPanelIdealGas;
        public PanelControl bottomPanel;

        /// <summary>
        /// Creates only the designer controls; the public constructor chains here so the panels
        /// exist before any block is added to them.
        /// </summary>
        private FluidSelectionPageCtrl()
        {
            InitializeComponent();
        }

        public FluidSelectionPageCtrl(MainFrame owner)
            : this()
        {
            // Owner is set before the controller is built, so FsController's constructor can
            // already reach Owner; the controller also creates FluidBS.
            Owner = owner;
            Controller = new FsController(this);
            // The tree is filled before any block exists.
            Controller.LoadNodes();
            // Blocks are built after FluidBS, so their constructors can bind to it. The ideal gas
            // block reads DbGasOpCondBlock's editors, so it comes after that block.
            completeBlock = new CompleteBlock(this);
            tempAtmBlock = new TempAtmBlock(this);
            atmOnlyBlock = new AtmOnlyBlock(this);
            AllFluidsOpCondBlock = new AllFluidsOpCondBlock(this, "All Fluids");
            DbGasOpCondBlock = new DbGasOpCondBlock(this, "Database Gas");
            idealGasBlock = new IdealGasBlock(this);
            // The three reference-condition blocks share rightPanel and the two
            // operating-condition blocks share bottomPanel; which one shows is decided by
            // visibility alone.
            rightPanel.Controls.Add(completeBlock);
            rightPanel.Controls.Add(tempAtmBlock);
            rightPanel.Controls.Add(atmOnlyBlock);
            rightPanelIdealGas.Controls.Add(idealGasBlock);
            bottomPanel.Controls.Add(AllFluidsOpCondBlock);
            bottomPanel.Controls.Add(DbGasOpCondBlock);
            // Nothing is shown until a fluid node is selected.
            Controller.HideAllRightBlocks();
            Controller.HideAllBottomBlocks();
            // The fluid name row is hidden as well and stays hidden until the controller shows it.
            fluidNameLbl.Visible = fluidNameEdit.Visible = false;
            // Next stays off until ManageState finds the shown blocks valid.
            nextBtn.Enabled = false;
        }

        /// <summary>
        /// Enables Next when the shown blocks validate; the blocks call it after each edit.
        /// </summary>
        public void ManageState()
        {
            Controller.ManageState();
        }

        /// <summary>
        /// Reset, Back, Next and Help are the Click handlers of the four buttons, wired in
        /// InitializeComponent; each passes sender and arguments on untouched.
        /// </summary>
        public void Reset(object sender, EventArgs e)
        {
            Controller.Reset(sender, e);
        }

        public void Back(object sender, EventArgs e)
        {
            Controller.Back(sender, e);
        }

        public void Next(object sender, EventArgs e)
        {
            Controller.Next(sender, e);
        }

        public void Help(object sender, EventArgs e)
        {
            Controller.Help(sender, e);
        }

        /// <summary>
        /// Not wired to any event on this page; it only forwards to the controller.
        /// </summary>
        public void UpdatePresentation(object sender, EventArgs e)
        {
            Controller.UpdatePresentation(sender, e);
        }

        #region IPage Members

        /// <summary>
        /// Reads and writes the same public field, so a value set through IPage and one set on the
        /// class are always the same.
        /// </summary>
        MainFrame IPage.Owner
        {
            get { return Owner; }
            set { Owner = value; }
        }

        BindingSource IPage.FluidBS
        {
            get { return FluidBS; }
            set { FluidBS = value; }
        }

        #endregion

        /// <summary>
        /// Tree selection and expansion go straight to the controller, which chooses the blocks to
        /// show.
        /// </summary>
        private void fluidTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Controller.AfterSelectNode(sender, e);
        }

        private void fluidTree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            Controller.AfterExpandNode(sender, e);
        }

        private void InitializeComponent()
        {
            this.textEdit1 = new Velledex.EA.WinUIControls.EATextEdit();
            this.textEdit2 = new Velledex.EA.WinUIControls.EATextEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.fluidVerPath = new Velledex.EA.WinUIControls.EATextEdit();
            this.fluidGroup = new System.Windows.Forms.GroupBox();
            this.fluidTree = new System.Windows.Forms.TreeView();
            this.fluidNameLbl = new DevExpress.XtraEditors.LabelControl();
            this.fluidNameEdit = new Velledex.EA.WinUIControls.EATextEdit();
            this.rightPanel = new DevExpress.XtraEditors.PanelControl();
            this.rightPanelIdealGas = new DevExpress.XtraEditors.PanelControl();
            this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
            this.backBtn = new DevExpress.XtraEditors.SimpleButton();
            this.resetBtn = new DevExpress.XtraEditors.SimpleButton();
            this.helpBtn = new DevExpress.XtraEditors.SimpleButton();
            this.nextBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluidVerPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluidNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPanelIdealGas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.fluidGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // textEdit1
            // 
            this.textEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit1.EditValue = "Flow Configuration";
            this.textEdit1.Enabled = false;
            this.textEdit1.Location = new System.Drawing.Point(1, 0);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AllowFocused = false;
            this.textEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.textEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(48)))), ((int)(((byte)(69)))));
            this.textEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit1.Properties.AutoHeight = false;
            this.textEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(829, 25);
            this.textEdit1.TabStop = false;
            // 
            // textEdit2
            // 
            this.textEdit2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit2.EditValue = "Fluid Selection";
            this.textEdit2.Enabled = false;
            this.textEdit2.Location = new System.Drawing.Point(638, 4);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AllowFocused = false;
            this.textEdit2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.textEdit2.Properties.Appearance.Options.UseFont = true;
            this.textEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(142, 18);
            this.textEdit2.TabStop = false;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit1.EditValue = global::Velledex.EA.WinUIForms.Properties.Resources.fluid_selection_right_transparent;
            this.pictureEdit1.Location = new System.Drawing.Point(782, 1);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Size = new System.Drawing.Size(48, 46);
            // 
            // fluidVerPath
            // 
            this.fluidVerPath.Location = new System.Drawing.Point(13, 32);
            this.fluidVerPath.Name = "fluidVerPath";
            this.fluidVerPath.Properties.AccessibleName = "Fluid path";
            this.fluidVerPath.Properties.ReadOnly = true;
            this.fluidVerPath.Size = new System.Drawing.Size(600, 20);
            this.fluidVerPath.TabStop = false;
            // 
            // fluidGroup
            // 
            this.fluidGroup.Controls.Add(this.fluidTree);
            this.fluidGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.fluidGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(121)))), ((int)(((byte)(173)))));
            this.fluidGroup.Location = new System.Drawing.Point(13, 56);
            this.fluidGroup.Name = "fluidGroup";
            this.fluidGroup.Size = new System.Drawing.Size(465, 238);
            this.fluidGroup.TabIndex = 0;
            this.fluidGroup.TabStop = false;
            this.fluidGroup.Text = "Fluid Type";
            // 
            // fluidTree
            // 
            this.fluidTree.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fluidTree.HideSelection = false;
            this.fluidTree.Location = new System.Drawing.Point(10, 20);
            this.fluidTree.Name = "fluidTree";
            this.fluidTree.Size = new System.Drawing.Size(445, 208);
            this.fluidTree.TabIndex = 0;
            this.fluidTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.fluidTree_AfterSelect);
            this.fluidTree.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.fluidTree_AfterExpand);
            // 
            // fluidNameLbl
            // 
            this.fluidNameLbl.Location = new System.Drawing.Point(23, 305);
            this.fluidNameLbl.Name = "fluidNameLbl";
            this.fluidNameLbl.Size = new System.Drawing.Size(60, 13);
            this.fluidNameLbl.Text = "Fluid Name:";
            // 
            // fluidNameEdit
            // 
            this.fluidNameEdit.Location = new System.Drawing.Point(100, 302);
            this.fluidNameEdit.Name = "fluidNameEdit";
            this.fluidNameEdit.Properties.AccessibleName = "Fluid Name";
            this.fluidNameEdit.Properties.MaxLength = 32;
            this.fluidNameEdit.Properties.ReadOnly = true;
            this.fluidNameEdit.Size = new System.Drawing.Size(378, 20);
            this.fluidNameEdit.TabIndex = 1;
            // 
            // rightPanel
            // 
            this.rightPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rightPanel.Location = new System.Drawing.Point(484, 62);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(333, 106);
            this.rightPanel.TabIndex = 2;
            // 
            // rightPanelIdealGas
            // 
            this.rightPanelIdealGas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rightPanelIdealGas.Location = new System.Drawing.Point(484, 171);
            this.rightPanelIdealGas.Name = "rightPanelIdealGas";
            this.rightPanelIdealGas.Size = new System.Drawing.Size(333, 153);
            this.rightPanelIdealGas.TabIndex = 3;
            // 
            // bottomPanel
            // 
            this.bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bottomPanel.Location = new System.Drawing.Point(13, 330);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(804, 129);
            this.bottomPanel.TabIndex = 4;
            // 
            // backBtn
            // 
            this.backBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.backBtn.Location = new System.Drawing.Point(580, 600);
            this.backBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.backBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.backBtn.Name = "backBtn";
            this.backBtn.Size = new System.Drawing.Size(75, 26);
            this.backBtn.TabStop = false;
            this.backBtn.Text = "< Back";
            this.backBtn.Click += new System.EventHandler(this.Back);
            // 
            // resetBtn
            // 
            this.resetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetBtn.Location = new System.Drawing.Point(499, 600);
            this.resetBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.resetBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(75, 26);
            this.resetBtn.TabStop = false;
            this.resetBtn.Text = "Reset";
            this.resetBtn.Click += new System.EventHandler(this.Reset);
            // 
            // helpBtn
            // 
            this.helpBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpBtn.Location = new System.Drawing.Point(742, 600);
            this.helpBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.helpBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Size = new System.Drawing.Size(75, 26);
            this.helpBtn.TabStop = false;
            this.helpBtn.Text = "Help";
            this.helpBtn.Click += new System.EventHandler(this.Help);
            // 
            // nextBtn
            // 
            this.nextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextBtn.Location = new System.Drawing.Point(661, 600);
            this.nextBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.nextBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(75, 26);
            this.nextBtn.TabIndex = 5;
            this.nextBtn.Text = "Next >";
            this.nextBtn.Click += new System.EventHandler(this.Next);
            // 
            // FluidSelectionPageCtrl
            // 
            this.AccessibleName = "FluidSelectionPageCtrl";
            this.Controls.Add(this.fluidVerPath);
            this.Controls.Add(this.fluidGroup);
            this.Controls.Add(this.fluidNameLbl);
            this.Controls.Add(this.fluidNameEdit);
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.rightPanelIdealGas);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.backBtn);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.textEdit1);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FluidSelectionPageCtrl";
            this.Size = new System.Drawing.Size(830, 658);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluidVerPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluidNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPanelIdealGas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.fluidGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
