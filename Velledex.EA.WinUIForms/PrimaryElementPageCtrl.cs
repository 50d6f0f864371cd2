/*
 * Builds the primary element selection page: a tree of elements, a sizing panel holding one block
 * control per element type, and back, reset, help and next buttons. The constructor lays out the
 * designer controls, creates a PeController for this page and loads its tree nodes. It then wraps
 * the owner's primary element and fluid state in binding sources, creates every block with this
 * page as argument, adds each block to sizingPanel and asks the controller to hide them all. After
 * construction the page holds no logic of its own: tree expand and select events and the four
 * button clicks each pass straight to the controller.
 */
using System;
using System.Windows.Forms;
using Velledex.EA.WinUIForms.FlowPages;

namespace Velledex.EA.WinUIForms {
    public partial class PrimaryElementPageCtrl : DevExpress.XtraEditors.XtraUserControl, IResetBackNextHelp {
        /// <summary>
        /// Built with this page as its argument; every tree and button handler below delegates to
        /// it, so the page's behaviour lives in the controller.
        /// </summary>
        internal readonly PeController Controller;

        /// <summary>
        /// One panel per primary element kind; each is constructed with this page and placed inside
        /// sizingPanel, where the controller hides them all at the end of construction.
        /// </summary>
        public Block405P block405p;
        public Block405C block405c;
        public Block1595 block1595;
        public Block1195 block1195;
        public Block1195CF block1195CF;
        public Block485 block485;
        public Block485ConstK block485ConstK;
        public BlockAnnubar blockAnnubar;
        public BlockAnnubarII blockAnnubarII;
        public BlockGeneric blockGeneric;
        public BlockASME14M blockASME14M;
        public BlockJT blockJT;
        public BlockNozzle blockNozzle;
        public BlockVenturi blockVenturi;
        public BlockOtherCone blockOtherCone;
        public BlockOtherProbe blockOtherProbe;
        public BlockOtherWedge blockOtherWedge;
        public Block9195Wedge block9195Wedge;
        public Block585 block585;
        public BlockConstantCd blockConstantCd;
        public BlockConstantCdNozzle blockConstantCdNozzle;
        public BlockConstantCdVenturi blockConstantCdVenturi;
        public BlockGOST blockGOST;
        public BlockCalibrated blockCalibrated;
        public BlockCalibrated485 blockCalibrated485;
        public Block405A block405A;
        public Block9295Standard block9295Standard;
        public Block9295Custom block9295Custom;

        /// <summary>
        /// The frame that creates the page; its State supplies the primary element and fluid
        /// objects that the binding sources wrap.
        /// </summary>
        public MainFrame Owner;

        /// <summary>
        /// PEBS wraps Owner.State.PrimaryElement and FBS wraps Owner.State.Fluid, each with an
        /// empty data member, so the sources bind to those objects themselves.
        /// </summary>
        public BindingSource PEBS;
        public BindingSource FBS;

        //constructor
        public PrimaryElementPageCtrl(MainFrame owner)
		{
			// Must run first so that primaryElementTree, sizingPanel and the buttons exist before
			// the controller or the blocks touch them.
			InitializeComponent();
            // AfterExpand is hooked here, while AfterSelect and the four button clicks are hooked
            // inside InitializeComponent.
            primaryElementTree.AfterExpand += new TreeViewEventHandler(primaryElementTree_AfterExpand);
			Owner = owner;
			Controller = new PeController(this);
			// LoadNodes runs before PEBS and FBS are assigned, so anything it reaches through this
			// page still sees both as null.
			Controller.LoadNodes();
            PEBS = new BindingSource(Owner.State.PrimaryElement, "");
            FBS = new BindingSource(Owner.State.Fluid, "");
            // The blocks are constructed after the binding sources, so each constructor receiving
            // this page can already reach PEBS and FBS.
            block405c = new Block405C(this);
            block1595 = new Block1595(this);
            block405p = new Block405P(this);
            block1195 = new Block1195(this);
            block1195CF = new Block1195CF(this);
            block485 = new Block485(this);
            block485ConstK = new Block485ConstK(this);
            blockAnnubar = new BlockAnnubar(this);
            blockAnnubarII = new BlockAnnubarII(this);
            blockGeneric = new BlockGeneric(this);
            blockASME14M = new BlockASME14M(this);
            blockJT = new BlockJT(this);
            blockNozzle = new BlockNozzle(this);
            blockVenturi = new BlockVenturi(this);
            blockOtherCone = new BlockOtherCone(this);
            blockOtherProbe = new BlockOtherProbe(this);
            blockOtherWedge = new BlockOtherWedge(this);
            block9195Wedge = new Block9195Wedge(this);
            block585 = new Block585(this);
            blockConstantCd = new BlockConstantCd(this);
            blockConstantCdNozzle = new BlockConstantCdNozzle(this);
            blockConstantCdVenturi = new BlockConstantCdVenturi(this);
            blockGOST = new BlockGOST(this);
            blockCalibrated = new BlockCalibrated(this);
            blockCalibrated485 = new BlockCalibrated485(this);
            block405A = new Block405A(this);
            block9295Standard = new Block9295Standard(this);
            block9295Custom = new Block9295Custom(this);
            sizingPanel.Controls.Add(block405c);
            sizingPanel.Controls.Add(block1595);
            sizingPanel.Controls.Add(block405p);
            sizingPanel.Controls.Add(block1195);
            sizingPanel.Controls.Add(block1195CF);
            sizingPanel.Controls.Add(block485);
            sizingPanel.Controls.Add(block485ConstK);
            sizingPanel.Controls.Add(blockAnnubar);
            sizingPanel.Controls.Add(blockAnnubarII);
            sizingPanel.Controls.Add(blockGeneric);
            sizingPanel.Controls.Add(blockASME14M);
            sizingPanel.Controls.Add(blockJT);
            sizingPanel.Controls.Add(blockNozzle);
            sizingPanel.Controls.Add(blockVenturi);
            sizingPanel.Controls.Add(blockOtherCone);
            sizingPanel.Controls.Add(blockOtherProbe);
            sizingPanel.Controls.Add(blockOtherWedge);
            sizingPanel.Controls.Add(block9195Wedge);
            sizingPanel.Controls.Add(block585);
            sizingPanel.Controls.Add(blockConstantCd);
            sizingPanel.Controls.Add(blockConstantCdNozzle);
            sizingPanel.Controls.Add(blockConstantCdVenturi);
            sizingPanel.Controls.Add(blockGOST);
            sizingPanel.Controls.Add(blockCalibrated);
            sizingPanel.Controls.Add(blockCalibrated485);
            sizingPanel.Controls.Add(block405A);
            sizingPanel.Controls.Add(block9295Standard);
            sizingPanel.Controls.Add(block9295Custom);
            // Runs last, once every block is a child of sizingPanel, so it acts on the full set of
            // blocks.
            Controller.HideAllBlocks();
        }

        /// <summary>
        /// Passes the tree and the expanded node's event arguments to the controller unchanged.
        /// </summary>
        private void primaryElementTree_AfterExpand(object sender, TreeViewEventArgs e)
        {
            Controller.AfterExpandNode(sender, e);
        }

        /// <summary>
        /// Reset, Back, Next and Help are the click handlers that InitializeComponent wires to the
        /// matching buttons; each forwards sender and arguments unchanged.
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

        public void UpdatePresentation(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the tree's AfterSelect in InitializeComponent and forwards the selection to the
        /// controller.
        /// </summary>
        private void primaryElementTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Controller.AfterSelectNode(sender, e);
        }
    }
}
