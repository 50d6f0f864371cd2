/*
 * Drives the primary element selection page. It fills a tree view from the flow repository and
 * keeps the tree selection in step with the shared primary element. It also shows the input block
 * that belongs to the selected leaf. Subscriptions made in the constructor route state and
 * navigation events here, while AfterSelectNode and AfterExpandNode take tree view events.
 * Selecting a leaf loads element data into state and shows its block; selecting an inner node sets
 * id and type to -1. Two flags, inAfterSelectNode and dontResetBlock, stop the state handler and
 * the select handler from feeding back into each other or erasing a block's input.
 */
namespace Velledex.EA.WinUIForms.FlowPages
{
    using DevExpress.XtraEditors;
    using Velledex.Common.Calc;
    using Velledex.Common.ConfigLogic;
    using Velledex.EA.DataAccess;
    using Velledex.EA.Entities;
    using IResetable = Velledex.EA.WinUIForms.IResetable;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Acts as the page's navigation, flow page, field validation and validation handler, each
    /// acting on whichever block is current.
    /// </summary>
    class PeController : IResetBackNextHelp, IFlowPage, IFieldValidate, IValidate
    {
        #region   Services

        /// <summary>
        /// The page whose tree, sizing panel, buttons and owner state this controller reads and
        /// writes.
        /// </summary>
        private readonly PrimaryElementPageCtrl page;

        #endregion   Services

        /// <summary>
        /// Block shown for the selected leaf, or null after an inner node is chosen or the app
        /// state resets. It is cast to IResetable for reset, refresh and validation.
        /// </summary>
        private XtraUserControl currentBlock;
        /// <summary>
        /// Set only around the first reselection in OnPeChange, so AfterSelectNode treats the node
        /// as the same element and keeps the block's entered values.
        /// </summary>
        private bool dontResetBlock;
        /// <summary>
        /// True while AfterSelectNode runs, so primary element property changes it causes do not
        /// re-enter OnPeChange.
        /// </summary>
        private bool inAfterSelectNode;
        public PeController(PrimaryElementPageCtrl page)
        {
            this.page = page;

            page.Owner.UIPManager.PageChanged += UipManagerPageChanged;
            page.Owner.UIPManager.NavEnabledChanged += UIPManager_NavPermissionChanged;
            page.Owner.UIPManager.PageChanging += UipManagerPageChanging;
            page.Owner.State.PrimaryElement.PropertyChanged += OnPeChange;
            page.Owner.State.AppState.AppStateChanged += OnAppStateChanged;
            // The path label is only visible in test mode, which is also the only case in which
            // AfterSelectNode fills it.
            page.peVerPath.Visible = SystemState.TestMode;
            FlowPagesManager.Instance.AddPage(this);
        }
        #region Events and delegates handling
        private void OnAppStateChanged(object sender, AppStateChangedEventArgs e)
        {
            // On state 1 the page returns to its initial look: blocks hidden, no selection, the
            // current block reset and dropped, tree collapsed and path label cleared.
            if (e.State == 1)
            {
                HideAllBlocks();
                page.primaryElementTree.SelectedNode = null;
                if (this.currentBlock != null)
                {
                    ((IResetable)this.currentBlock).ResetBlock();
                    this.currentBlock = null;
                }
                page.primaryElementTree.CollapseAll();
                page.peVerPath.Text = string.Empty;
            }
        }
        private void OnPeChange(object sender, PropertyChangedEventArgs e)
        {
            if (inAfterSelectNode)
            {
                return;   // ignore this event when nodes are toggled
            }
            // Only the ReadyToBeDisplayed notification moves the tree selection; every other
            // property change is ignored here.
            if (e.PropertyName == ("ReadyToBeDisplayed"))
            {
                TreeNode selectedNode = page.primaryElementTree.SelectedNode;
                if (selectedNode == null)   // no current selection (startup)
                {
                    PrimaryElement pe = page.Owner.State.PrimaryElement;
                    PETag peTag = new PETag(pe.Category, pe.Type, pe.Id);
                    // Matches the tree to the element already in state, using an exact match on
                    // all three keys.
                    page.primaryElementTree.SelectedNode = FindNode(page.primaryElementTree.Nodes, peTag.Id, peTag.Type, peTag.Category);
                    if (page.primaryElementTree.SelectedNode == null)   // try again with generic default
                    {
                        // Id -1 marks the generic node of a category and type. For example, state
                        // (2, 3, 17) with no node for id 17 falls back to the node tagged (2, 3,
                        // -1).
                        page.primaryElementTree.SelectedNode = FindNode(page.primaryElementTree.Nodes, -1, peTag.Type, peTag.Category);
                    }
                    page.primaryElementTree.Focus();  // give the tree focus so the fluid blocks don't think their input is faulty
                }
                else
                {
                    PETag selectedTag = (PETag)selectedNode.Tag;
                    PrimaryElement pe = page.Owner.State.PrimaryElement;
                    PETag peTag = new PETag(pe.Category, pe.Type, pe.Id);
                    // An empty state key, with any part zero, leaves the current selection
                    // untouched.
                    if (!peTag.IsEmpty)
                    {
                        // A node without a tag gives a null selectedTag and always triggers a
                        // reselect.
                        if ((selectedTag == null) || (!selectedTag.Equals(peTag)))
                        {
                            dontResetBlock = true;
                            page.primaryElementTree.SelectedNode = FindNode(page.primaryElementTree.Nodes, peTag.Id, peTag.Type, peTag.Category);
                            dontResetBlock = false;
                            // dontResetBlock is already false here, so a fallback to the generic
                            // node goes through AfterSelectNode's normal reset rule.
                            if (page.primaryElementTree.SelectedNode == null)   // try again with generic default
                            {
                                page.primaryElementTree.SelectedNode = FindNode(page.primaryElementTree.Nodes, -1, peTag.Type, peTag.Category);
                            }
                            // No node matched at all, so the selection is now null; the tree is
                            // collapsed and every block hidden.
                            if (page.primaryElementTree.SelectedNode == null)   // still null?
                            {
                                page.primaryElementTree.CollapseAll();
                                HideAllBlocks();
                            }
                            page.primaryElementTree.Focus();  // give the tree focus so the fluid blocks don't think their input is faulty
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Depth-first pre-order search: each node is tested before its children and the first
        /// match wins. Untagged nodes are skipped but their children are still searched. Returns
        /// null when nothing matches or the collection is empty.
        /// </summary>
        private static TreeNode FindNode(TreeNodeCollection nodes, int id, int type, int cat)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null)
                {
                    PETag tag = (PETag)node.Tag;
                    if ((tag.Category == cat) && (tag.Type == type) && (tag.Id == id))
                    {
                        return node;
                    }
                }
                TreeNode tempNode = FindNode(node.Nodes, id, type, cat);
                if (tempNode != null)
                {
                    return tempNode;
                }
            }
            return null;
        }
        private void UipManagerPageChanging(PageChangingEventArgs args)
        {
            // Reacts only to leaving this page for the save page. An uncancelled move marks the
            // element complete and asks the app state to complete; a cancelled move marks the
            // element incomplete.
            if (args.From == ("primaryElementPageCtrl") && args.To == ("saveSend"))
            {
                page.peVerPath.Visible = SystemState.TestMode;
                if (!args.Cancel)
                {
                    page.Owner.State.PrimaryElement.Complete = true;
                    page.Owner.State.AppState.TryToSetComplete();
                }
                else
                {
                    page.Owner.State.PrimaryElement.Complete = false;
                }
            }
        }
        private void UIPManager_NavPermissionChanged(NavEnabledChangedEventArgs args)
        {
        }
        private void UipManagerPageChanged(PageChangedEventArgs args)
        {
            // Refreshes the current block on arrival from any page except save/send or
            // calibration. Arrivals from those two leave the block as it was.
            if (args.To.Equals(Pages.PrimaryElementSelection))
            {
                if (!args.From.Equals(Pages.SaveSend) && !args.From.Equals(Pages.PrimaryElementCalibration))
                {
                    if (this.currentBlock != null)
                    {
                        ((IResetable)this.currentBlock).UpdatePresentation();
                    }
                }
            }
        }
        #endregion
        public void HideAllBlocks()
        {
            // Every control in the sizing panel must be an XtraUserControl, since each one is cast
            // in this loop.
            foreach (XtraUserControl ctrl in page.sizingPanel.Controls)
            {
                ctrl.Visible = false;
            }
        }
        /// <summary>
        /// Resolves a block by name in three steps. First it looks for a public field of the page
        /// with that name, then for a sizing panel control whose type name equals it. Failing both,
        /// it creates a new instance from UIFactory and adds it to the panel, so later calls find
        /// it in the second step. An empty name means blockGeneric.
        /// </summary>
        public void ShowBlock(string blockName)
        {
            if (blockName.Length == 0)
            {
                blockName = "blockGeneric";
            }
            HideAllBlocks();
            FieldInfo field = page.GetType().GetField(blockName);
            bool found = false;
            if (field == null)
            {
                foreach (Control ctrl in page.sizingPanel.Controls)
                {
                    if (ctrl.GetType().Name.Equals(blockName))
                    {
                        currentBlock = (XtraUserControl)ctrl;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    UIFactory<XtraUserControl> factoryCommaCreate = new UIFactory<XtraUserControl>();
                    // The factory receives the block name and the page as its arguments.
                    currentBlock = factoryCommaCreate.Create(new object[] { blockName, page });
                    page.sizingPanel.Controls.Add(currentBlock);
                }
            }
            else
            {
                currentBlock = (XtraUserControl)field.GetValue(page);
            }
            currentBlock.Visible = true;
        }
        public void LoadNodes()
        {
            if (page != null)
            {
                // Builds the tree from the repository's elements, kept in read order.
                PeTree peTree = new PETreeDAC().GetPETree(page.Owner.State.FlowRepository);
                List<PeTreeElement> list = new List<PeTreeElement>();
                // FirstElement is added unconditionally; NextElement is then read until it returns
                // null.
                list.Add(peTree.FirstElement());
                PeTreeElement elem;
                while ((elem = peTree.NextElement()) != null)
                {
                    list.Add(elem);
                }
                List<TreeNode> nodes = new List<TreeNode>();
                foreach (PeTreeElement item in list)
                {
                    TreeNode node = new TreeNode(item.Name);
                    // DefaultItem is split on commas into the standards list. For example, "US,SI"
                    // gives ["US", "SI"], while an empty string gives one empty entry rather than
                    // an empty array.
                    node.Tag = new PETag(item.Category, item.Type, item.Element, item.Screen, item.DefaultItem.Split(@","[0]));
                    bool added = false;
                    // ParentId is an index into the nodes built so far, so a parent must come
                    // before its children. For example, A(-1), B(0), C(1) puts B under A and C
                    // under B, while a negative ParentId makes a root node.
                    if (item.ParentId >= 0)
                    {
                        nodes[item.ParentId].Nodes.Add(node);
                        added = true;
                    }
                    if (!added)
                    {
                        page.primaryElementTree.Nodes.Add(node);
                    }
                    nodes.Add(node);
                }
            }
        }
        public void AfterSelectNode(object sender, TreeViewEventArgs e)
        {
            inAfterSelectNode = true;
            if (SystemState.TestMode)
            {
                // Builds up to three levels, grandparent|parent|node, for example "A|B|C".
                string pathText = e.Node.Text;
                if (e.Node.Parent != null)
                {
                    pathText = e.Node.Parent.Text + @"|" + pathText;
                    if (e.Node.Parent.Parent != null)
                    {
                        pathText = e.Node.Parent.Parent.Text + @"|" + pathText;
                    }
                }
                page.peVerPath.Text = pathText;
            }

            bool success = false;
            string blockName = @"";
            PETag tag = (PETag)e.Node.Tag;
            // The block is kept when the node's keys equal the current primary element, or when
            // the node is the -1 generic node of the same category and type. Any other node counts
            // as a new element and gets a reset.
            bool resetBlock =
                !(((tag.Category == page.Owner.State.PrimaryElement.Category) &&
                  (tag.Type == page.Owner.State.PrimaryElement.Type) &&
                  (tag.Id == page.Owner.State.PrimaryElement.Id)) ||
                  ((tag.Category == page.Owner.State.PrimaryElement.Category) &&
                  (tag.Type == page.Owner.State.PrimaryElement.Type) &&
                  (tag.Id == -1)));
            if (dontResetBlock)     // this if is needed to stop blocks from reinitializing, erasing their input, when they're the right blocks
            {                       // when multiple PE's have the same screen (DP/Flange taps is the case here)
                resetBlock = false;
            }
            // Only leaves carry a screen and load element data; inner nodes only clear the id and
            // type.
            if (e.Node.Nodes.Count == 0)
            {
                blockName = tag.Screen;
                if (resetBlock)
                {
                    PeDac peDac = new PeDac();
                    // Fills the shared primary element from the repository for the node's keys, in
                    // the repository culture.
                    peDac.GetPe(page.Owner.State.PrimaryElement, tag.Category, tag.Type, tag.Id, page.Owner.State.FlowRepository, SystemState.FlowRepCulture);
                    if (e.Node.Parent != null)
                    {
                        // Joins parent and node text, then replaces commas. For example, parent
                        // "X" and node "Y, Z" give "X Y  Z".
                        page.Owner.State.PrimaryElement.FullName = string.Format(CultureInfo.InvariantCulture, "{0} {1}", e.Node.Parent.Text, e.Node.Text);
                        page.Owner.State.PrimaryElement.FullName = page.Owner.State.PrimaryElement.FullName.Replace(",", " "); // so the report doesn't get confused
                    }
                }
                success = page.Owner.State.PrimaryElement != null;
            }
            else
            {
                // An id and type of -1 mark that no concrete element is chosen; the next button is
                // disabled.
                page.Owner.State.PrimaryElement.Id = -1;
                page.Owner.State.PrimaryElement.Type = -1;
                if (currentBlock != null && resetBlock)
                {
                    ((IResetable)currentBlock).ResetBlock();
                }
                currentBlock = null;
                page.nextBtn.Enabled = false;
            }
            // The calibration page is visible in navigation only when GetNextPage returns its
            // name.
            page.Owner.UIPManager.NavVisibleChange(GetNextPage().Equals("calibrationPageCtrl"), Pages.PrimaryElementCalibration);
            // The import-or-device flag is cleared only while the tree has focus.
            if (((TreeView)sender).Focused)
            {
                page.Owner.State.Fluid.ImportOrDevice = false;
            }
            if (success)
            {
                if (((TreeView)sender).Focused)
                {
                    page.Owner.State.PrimaryElement.Name = this.page.primaryElementTree.SelectedNode.Text;
                    if (page.Visible)
                    {   // pe nodes change visible status only at startup so this ensures that at startup a default temp is chosen
                        // Both temperatures receive the same value through the chained assignment.
                        page.Owner.State.PrimaryElement.SystemOrificeTemperature = page.Owner.State.PrimaryElement.SystemTubeTemperature = 68;
                    }
                }
                // firstPreselect records that no block was current before this selection. With
                // BadParameter set, the kept block validates its fields at once.
                bool firstPreselect = currentBlock == null;
                // SizingBlock is never passed to ShowBlock, so currentBlock stays as it was and
                // may be null.
                if (blockName != "SizingBlock")
                {
                    ShowBlock(blockName);
                }
                if (currentBlock != null)
                {
                    if (resetBlock)
                    {
                        ((IResetable)currentBlock).ResetBlock();
                    }
                    else
                    {
                        ((IResetable)currentBlock).UpdatePresentation();
                        if (firstPreselect && page.Owner.BadParameter)
                        {
                            BlockBase block = currentBlock as BlockBase;
                            block?.ValidateFields();
                        }
                    }
                }
            }
            else
            {
                // A selection without element data hides all blocks and marks the application
                // incomplete.
                HideAllBlocks();
                page.Owner.State.AppState.SetToIncomplete();
            }
            inAfterSelectNode = false;
            // BadParameter is consumed by a single selection.
            page.Owner.BadParameter = false;
        }
        /// <summary>
        /// Resets the current block if it supports IResetable; otherwise does nothing.
        /// </summary>
        public void ResetBlock()
        {
            if (this.currentBlock != null)
            {
                IResetable currentBlock = this.currentBlock as IResetable;
                if (currentBlock != null)
                {
                    currentBlock.ResetBlock();
                }
            }
        }
        public string GetNextPage()
        {
            return Pages.SaveSend;
        }
        public void CleanBlockErrors()
        {
            BlockBase block = this.currentBlock as BlockBase;
            block?.CleanAfterPeReset();
        }
        #region Nav buttons
        public void Reset(object sender, EventArgs e)
        {
            // Block errors are cleared only when the reset dialog returns OK.
            if (page.Owner.UIPManager.ResetFlowConfiguration() == DialogResult.OK)
            {
                CleanBlockErrors();
            }
        }
        public void Back(object sender, EventArgs e)
        {
            page.Owner.GoBackPage();
        }
        public void Next(object sender, EventArgs e)
        {
            // Moves on only when the current block validates; having no block counts as valid.
            if (Validate())
            {
                SystemState.Instance.Fluid.Complete = true;

                // Coefficients are generated only in the application-selected state. Any exception
                // is swallowed, so completion and navigation still run.
                if (SystemState.Instance.AppState.GetCurrentState() == Velledex.EA.Entities.AppState.ApplicationSelected)
                {
                    try
                    {
                        page.Owner.UIPManager.GenerateCoefficients();
                    }
                    catch (Exception)
                    {
                        // IMPORTANT: DO NOT remove this TRY/CATCH
                    }
                }
                page.Owner.State.AppState.TryToSetComplete();
                // The state is captured after TryToSetComplete and before the page change, so it
                // can be put back if the fluid checks below fail.
                int oldState = page.Owner.State.AppState.GetCurrentState();
                page.Owner.GoNextPage();
                // To validate that temperatures are not out of the limits
                // when the app was completed with right PE selected
                if (oldState  == Velledex.EA.Entities.AppState.AppCompleted
                    ||
                    oldState == Velledex.EA.Entities.AppState.ApplicationSelected)
                {
                    // Null operating-condition blocks count as valid; every other block listed
                    // must pass.
                    if (!(page.Owner.fluidSelectionPageCtrl.completeBlock.Validate() && page.Owner.fluidSelectionPageCtrl.tempAtmBlock.Validate() &&
                    (page.Owner.fluidSelectionPageCtrl.OpCondCurrentBlock == null || page.Owner.fluidSelectionPageCtrl.OpCondCurrentBlock.ValidateErrorText(true)) &&
                    (page.Owner.fluidCompositionPageCtrl.OpCondDefaultBlock == null || page.Owner.fluidCompositionPageCtrl.OpCondDefaultBlock.ValidateErrorText(true))))
                    {
                        page.Owner.State.AppState.SetState(oldState);
                    }
                }
            }

        }
        public void Help(object sender, EventArgs e)
        {
            // PE1 is the help page when nothing is selected. The unit letter is U for US length
            // units and S otherwise.
            string page = @"PE1";
            string category = Units.GetCurrentUnit("Length").Standard == "US" ? "U" : "S";
            if (this.page.primaryElementTree.SelectedNode != null)
            {
                // A leaf gets help from the loaded primary element; an inner node gets it from its
                // tag's keys.
                bool isTreeLeaf = this.page.primaryElementTree.SelectedNode.Nodes.Count == 0;
                PrimaryElement pe = this.page.Owner.State.PrimaryElement;
                if (isTreeLeaf)
                {
                    page = HelpHelper.GetHelpForPe(pe, category);
                }
                else
                {
                    PETag tag = this.page.primaryElementTree.SelectedNode.Tag as PETag;
                    if (tag != null)
                    {
                        page = HelpHelper.GetHelpPageForPeNode(tag, category);
                    }
                }
            }
            this.page.Owner.UIPManager.Help(page);
        }
        public void UpdatePresentation(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Acts only when the tree has focus. If the selected node is a direct child of the
        /// expanded node, nothing changes. Otherwise the first child whose tag is default for the
        /// standard becomes selected; a child with no defaults qualifies for any standard. With no
        /// such child, the selection stays.
        /// </summary>
        internal void AfterExpandNode(object sender, TreeViewEventArgs e)
        {
            if (!((TreeView)sender).Focused)
            {
                return;
            }
            bool resolve = true;
            // psi maps to the US standard and any other pressure unit to SI.
            string standard = Units.UserPressureUnit.ShortName;
            if (standard == ("psi"))
            {
                standard = "US";
            }
            else
            {
                standard = "SI";
            }
            if (this.page.primaryElementTree.SelectedNode != null)
            {
                PETag selectedTag = this.page.primaryElementTree.SelectedNode.Tag as PETag;
                foreach (TreeNode node in e.Node.Nodes)
                {
                    PETag tag = node.Tag as PETag;
                    if ((tag.Id == selectedTag.Id) && (tag.Category == selectedTag.Category) && (tag.Type == selectedTag.Type))
                    {
                        resolve = false;
                    }

                }
            }
            if (resolve)
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    PETag tag = node.Tag as PETag;
                    if (tag != null)
                    {
                        if (tag.IsDefaultFor(standard))
                        {
                            this.page.primaryElementTree.SelectedNode = node;
                            return;
                        }
                    }
                }
            }
        }
        #region IFlowPage Members
        private const string name = "Primary Element Selection";
        public string ScreenName
        {
            get { return name; }
        }
        public string PageName
        {
            get { return "PrimaryElementSelectionPage"; }
        }
        public void Activate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public bool Visible
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }
        /// <summary>
        /// Reads the enabled state from the owner. The setter notifies the page manager only when
        /// the value differs, so an unchanged value sends nothing.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return page.Owner.PageIsEnabled(Pages.PrimaryElementSelection);
            }
            set
            {
                if (Enabled != value)
                {
                    page.Owner.UIPManager.NavEnabledChange(Pages.PrimaryElementSelection, value);
                }
            }
        }
        #endregion
        #region IFieldValidate Members
        public void ValidateFields()
        {
            BlockBase block = this.currentBlock as BlockBase;
            block?.ValidateFields();
        }
        #endregion
        #region IValidate Members
        public bool Validate()
        {
            // With no current block there is nothing to check, so Next may proceed.
            if (this.currentBlock == null)
            {
                return true;
            }
            return ((IResetable)this.currentBlock).ValidateBlock();
        }
        public string ErrorMessage
        {
            get { return string.Empty; }
        }
        public bool IsShowMessage
        {
            get { return true; }
        }
        #endregion
    }
}
