/*
 * Drives the fluid selection step of a multi-page flow. It fills a tree view from the fluid tree
 * repository and, when a node is picked, loads that fluid into shared state and swaps which
 * right-side and bottom operating-condition blocks are visible. The constructor subscribes to
 * navigation and fluid-state events on the owner, so page changes, fluid identity changes and
 * going offline keep the tree selection and blocks in step with state. Blocks are resolved by
 * public field name through reflection, and the shown ones are kept in currentRightBlock and
 * currentBottomBlock, which PageChanging, Validate and ValidateFields consult. Which dependent
 * pages are enabled and visible follows from the selected fluid's ID and category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static Velledex.Common.Calc.Units;
using Velledex.Common.ConfigLogic;
using Velledex.EA.DataAccess;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms.FlowPages
{
	public class FsController : IResetBackNextHelp, IFlowOperatingRangePage, IFlowPage, IFieldValidate, IValidate
	{
		private readonly FluidSelectionPageCtrl page;

		/// <summary>
		/// Right block made visible by the last successful ShowRightBlock call; null until a leaf
		/// is selected, and PageChanging, Validate and ValidateFields delegate to it.
		/// </summary>
		private XtraUserControl currentRightBlock;

		/// <summary>
		/// Set by ShowBottomBlock and exposed to the page as OpCondCurrentBlock;
		/// HideAllBottomBlocks does not clear it, so Validate and ValidateFields may still consult
		/// a hidden block.
		/// </summary>
		private XtraUserControl currentBottomBlock;

		private const string defaultHelpIndex = "FS1";

		/// <summary>
		/// Reset to true at the start of every Validate and cleared only when the bottom block
		/// fails while its uncertainty flag is set.
		/// </summary>
		private bool isShowMessage = true;

		private const string name = "Fluid Selection";

		public string ScreenName => "Fluid Selection";

		public string PageName => "FluidSelectionPage";

		public bool Visible
		{
			get
			{
				throw new Exception("The method or operation is not implemented.");
			}
			set
			{
				throw new Exception("The method or operation is not implemented.");
			}
		}

		public bool Enabled
		{
			get
			{
				return page.Owner.PageIsEnabled(Pages.FluidSelection);
			}
			// Notifies the navigation manager only when the value actually changes.
			set
			{
				if (Enabled != value)
				{
					page.Owner.UIPManager.NavEnabledChange(Pages.FluidSelection, value);
				}
			}
		}

		public string ErrorMessage => string.Empty;

		public bool IsShowMessage
		{
			get
			{
				return isShowMessage;
			}
			set
			{
				isShowMessage = value;
			}
		}

		public FsController(FluidSelectionPageCtrl owner)
		{
			// Subscribes to owner-level navigation and fluid events; FluidBS wraps the shared
			// Fluid object, so bindings made later (the editable name) write straight into state.
			page = owner;
			page.Owner.UIPManager.NavEnabledChanged += NavEnabledChanged;
			page.Owner.UIPManager.PageChanged += PageChanged;
			page.Owner.UIPManager.PageChanging += PageChanging;
			page.Owner.State.Fluid.PropertyChanged += OnFluidChange;
			page.Owner.State.Fluid.FluidIdChanged += OnFluidIdChanged;
			page.Owner.State.AppState.AppStateChanged += OnAppStateChanged;
			// The path label is a test-mode aid; AfterSelectNode fills it only in test mode.
			page.fluidVerPath.Visible = SystemState.TestMode;
			page.FluidBS = new BindingSource(page.Owner.State.Fluid, "");
			FlowPagesManager.Instance.AddPage(this);
		}

		/// <summary>
		/// Searches all descendants for controls named OpCondDefaultBlock and asks each visible one
		/// to check accuracy; their results are not used and true is returned regardless.
		/// </summary>
		public bool CheckAccuracy()
		{
			foreach (Control control in page.Controls.Find("OpCondDefaultBlock", true))
			{
				if (control.Visible)
				{
					((OpCondDefaultBlock)control).CheckAccuracy();
				}
			}
			return true;
		}

		/// <summary>
		/// Only the transition to Offline is handled: the tree collapses, the operating-condition
		/// block and a visible ideal-gas block reset, and Next is disabled.
		/// </summary>
		private void OnAppStateChanged(object sender, AppStateChangedEventArgs e)
		{
			if (e.State != AppState.Offline)
			{
				return;
			}
			page.fluidTree.CollapseAll();
			if (page.OpCondCurrentBlock != null)
			{
				page.OpCondCurrentBlock.ResetBlock();
			}
			if (page.idealGasBlock != null && page.idealGasBlock.Visible)
			{
				page.idealGasBlock.ResetBlock();
			}
			page.nextBtn.Enabled = false;
		}

		private void OnFluidIdChanged(object sender, FluidIdChangedEventArgs e)
		{
			// The event may arrive off the UI thread; the handler re-posts itself with BeginInvoke
			// before touching any control.
			if (page.InvokeRequired)
			{
				page.BeginInvoke(new EventHandler<FluidIdChangedEventArgs>(OnFluidIdChanged), sender, e);
				return;
			}
			// Every fluid change disables the downstream pages; AfterSelectNode later re-enables
			// the one matching the new fluid.
			page.Owner.UIPManager.NavEnabledChange(false, Pages.FluidProperties, Pages.FluidComposition, Pages.AgaGcm1PageCtrl, Pages.AgaGcm2PageCtrl, Pages.IsoPhysPropPageCtrl, Pages.PrimaryElementCalibration, Pages.PrimaryElementSelection, Pages.SaveSend);
			// ID 0 means no fluid; error texts on every fluid-related page are cleared only when a
			// real fluid was chosen.
			if (e.FluidId != 0)
			{
				ClearErrorText(page.Owner.controller.FindTextEditControls(page.Owner.fluidSelectionPageCtrl.Controls));
				ClearErrorText(page.Owner.controller.FindTextEditControls(page.Owner.fluidPropsPageCtrl.Controls));
				ClearErrorText(page.Owner.controller.FindTextEditControls(page.Owner.fluidCompositionPageCtrl.Controls));
				ClearErrorText(page.Owner.controller.FindTextEditControls(page.Owner.agaGcm1PageCtrl.Controls));
				ClearErrorText(page.Owner.controller.FindTextEditControls(page.Owner.agaGcm2PageCtrl.Controls));
				ClearErrorText(page.Owner.controller.FindTextEditControls(page.Owner.isoPhysPropPageCtrl.Controls));
				ClearErrorText(page.Owner.controller.FindTextEditControls(page.Owner.customGasPageCtrl.Controls));
				ClearErrorText(page.Owner.controller.FindTextEditControls(page.Owner.customLiquidTPageCtrl.Controls));
			}
		}

		private void ClearErrorText(List<TextEdit> listTextEdits)
		{
			foreach (TextEdit listTextEdit in listTextEdits)
			{
				listTextEdit.ErrorText = string.Empty;
			}
		}

		private void OnFluidChange(object sender, PropertyChangedEventArgs e)
		{
			// Only identity changes (ID, Category, Phase) move the tree selection; other property
			// changes are ignored.
			if (e.PropertyName != "ID" && e.PropertyName != "Category" && e.PropertyName != "Phase")
			{
				return;
			}
			TreeNode selectedNode = page.fluidTree.SelectedNode;
			// With nothing selected, the node is located by ID and phase only, because this
			// overload ignores category.
			if (selectedNode == null)
			{
				Fluid fluid = page.Owner.State.Fluid;
				FluidTag fluidTag = new FluidTag(fluid.ID, fluid.Category, fluid.Phase);
				page.fluidTree.SelectedNode = FindNode(page.fluidTree.Nodes, fluidTag.Id, fluidTag.Phase);
				_ = page.fluidTree.SelectedNode;
				page.fluidTree.Focus();
			}
			else
			{
				FluidTag fluidTag2 = null;
				fluidTag2 = (FluidTag)selectedNode.Tag;
				Fluid fluid2 = page.Owner.State.Fluid;
				FluidTag fluidTag3 = new FluidTag(fluid2.ID, fluid2.Category, fluid2.Phase);
				// An empty tag built from state means the fluid was cleared, so the selection,
				// path label and name field are blanked.
				if (!fluidTag3.IsEmpty)
				{
					// Matching on ID, category and phase lets a fluid listed under several
					// categories resolve to the node for its own category.
					if (fluidTag2 == null || !fluidTag2.Equals(fluidTag3))
					{
						page.fluidTree.SelectedNode = FindNode(page.fluidTree.Nodes, fluidTag3.Id, fluidTag3.Category, fluidTag3.Phase);
						page.fluidTree.Focus();
					}
				}
				else
				{
					page.fluidTree.SelectedNode = null;
					page.fluidVerPath.Text = "";
					page.fluidNameEdit.Text = "";
				}
			}
			// ID 0 hides blocks and the name field whichever branch ran above.
			if (page.Owner.State.Fluid.ID == 0)
			{
				HideAll();
			}
		}

		/// <summary>
		/// Depth-first pre-order search: a node is tested before its children and the first match
		/// in tree order wins; untagged nodes are skipped but their children are still searched,
		/// and null is returned when nothing matches.
		/// </summary>
		private static TreeNode FindNode(TreeNodeCollection nodes, int id, int category, string phase)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Tag != null)
				{
					FluidTag fluidTag = (FluidTag)node.Tag;
					if (fluidTag.Id == id && fluidTag.Category == category && fluidTag.Phase.Equals(phase))
					{
						return node;
					}
				}
				TreeNode treeNode = FindNode(node.Nodes, id, category, phase);
				if (treeNode != null)
				{
					return treeNode;
				}
			}
			return null;
		}

		/// <summary>
		/// Same search without the category test, so the first node in tree order with matching ID
		/// and phase is returned even if several categories list that fluid.
		/// </summary>
		private static TreeNode FindNode(TreeNodeCollection nodes, int id, string phase)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Tag != null)
				{
					FluidTag fluidTag = (FluidTag)node.Tag;
					if (fluidTag.Id == id && fluidTag.Phase.Equals(phase))
					{
						return node;
					}
				}
				TreeNode treeNode = FindNode(node.Nodes, id, phase);
				if (treeNode != null)
				{
					return treeNode;
				}
			}
			return null;
		}

		/// <summary>
		/// When leaving this page, a failed right-block validation cancels navigation, with a wait
		/// cursor shown during the check; the complete flag is recomputed even when navigation is
		/// cancelled.
		/// </summary>
		private void PageChanging(PageChangingEventArgs args)
		{
			if (args.From.Equals("fluidSelectionPageCtrl"))
			{
				if (currentRightBlock != null)
				{
					page.Owner.Cursor = Cursors.WaitCursor;
					args.Cancel = !((IResetable)currentRightBlock).ValidateBlock();
					page.Owner.Cursor = Cursors.Default;
				}
				SetFluidCompleteFlag();
			}
		}

		/// <summary>
		/// Arriving on this page refreshes the test-mode path label and puts the
		/// operating-condition block into its unfocused state.
		/// </summary>
		private void PageChanged(PageChangedEventArgs args)
		{
			if (args.To.Equals("fluidSelectionPageCtrl"))
			{
				UpdatePresentation(null, null);
				page.fluidVerPath.Visible = SystemState.TestMode;
				if (page.OpCondCurrentBlock != null)
				{
					page.OpCondCurrentBlock.ManageState(isFocused: false);
				}
			}
		}

		private void NavEnabledChanged(NavEnabledChangedEventArgs args)
		{
			if (!args.NameOfCtrl.Equals(Pages.FluidProperties) && !args.NameOfCtrl.Equals(Pages.FluidComposition) && !args.NameOfCtrl.Equals(Pages.AgaGcm1PageCtrl) && !args.NameOfCtrl.Equals(Pages.AgaGcm2PageCtrl))
			{
				args.NameOfCtrl.Equals(Pages.IsoPhysPropPageCtrl);
			}
		}

		private void ResetRightBlock()
		{
			IResetable resetable = currentRightBlock as IResetable;
			if (resetable != null)
			{
				resetable.ResetBlock();
			}
			if (!SystemState.Instance.Fluid.IsOpeningOrImporting)
			{
				_ = SystemState.Instance.Fluid.ImportOrDevice;
			}
		}

		/// <summary>
		/// Leaf nodes load their fluid into state, unless a file is being opened or imported, and
		/// choose the blocks to show; branch nodes hide the name field and the composition, AGA and
		/// ISO pages, then return.
		/// </summary>
		public void AfterSelectNode(object sender, TreeViewEventArgs e)
		{
			// Shows up to three levels, e.g. leaf X under B under A yields "A|B|X".
			if (SystemState.TestMode)
			{
				string text = e.Node.Text;
				if (e.Node.Parent != null)
				{
					text = e.Node.Parent.Text + "|" + text;
					if (e.Node.Parent.Parent != null)
					{
						text = e.Node.Parent.Parent.Text + "|" + text;
					}
				}
				page.fluidVerPath.Text = text;
			}
			bool isLeaf = e.Node.Nodes.Count == 0;
			bool fluidShown = false;
			string rightBlockName = "";
			string bottomBlockName = "";
			FluidTag fluidTag = (FluidTag)e.Node.Tag;
			// A fluid counts as new when ID or category differs from state; a phase difference
			// alone does not.
			bool isNewFluid = fluidTag.Id != page.Owner.State.Fluid.ID || fluidTag.Category != page.Owner.State.Fluid.Category;
			if (isLeaf)
			{
				page.fluidNameEdit.Text = e.Node.Text;
				string rightScreen = fluidTag.RightScreen;
				// An empty right screen falls back to "Complete"; the field name is the screen
				// with its first letter lower-cased plus "Block", e.g. "Complete" becomes
				// "completeBlock", which ShowRightBlock resolves by reflection.
				if (rightScreen.Equals(""))
				{
					rightScreen = "Complete";
				}
				rightBlockName = char.ToLower(rightScreen[0], CultureInfo.CurrentCulture) + rightScreen.Substring(1) + "Block";
				bottomBlockName = "AllFluidsOpCondBlock";
				// These categories get the database-gas operating-condition block instead of the
				// generic one.
				if (fluidTag.Category == 6 || fluidTag.Category == 8 || fluidTag.Category == 7 || fluidTag.Category == 9 || fluidTag.Category == 18 || fluidTag.Category == 15 || fluidTag.Category == 11 || fluidTag.Category == 19 || fluidTag.Category == 20)
				{
					bottomBlockName = "DbGasOpCondBlock";
				}
				// While opening or importing, state already holds loaded values, so it is neither
				// cleared nor reloaded.
				if (isNewFluid && !page.Owner.State.Fluid.IsOpeningOrImporting)
				{
					page.Owner.State.Fluid.ClearAll();
					page.Owner.UIPManager.ChangeFluidById(fluidTag.Phase, fluidTag.Id, fluidTag.Category, SystemState.FlowRepCulture);
					// Fluid 145 receives initial values right after loading: compressibility 1.0
					// and viscosity 0.015.
					if (fluidTag.Id == 145)
					{
						page.Owner.State.Fluid.NullableCompressibility = 1.0;
						page.Owner.State.Fluid.SystemNullableViscosity = 0.015;
					}
				}
				if (page.Owner.State.Fluid != null)
				{
					fluidShown = true;
				}
			}
			SetFluidNameVisibility(fluidShown);
			if (!fluidShown)
			{
				page.fluidNameEdit.Enabled = false;
				page.fluidNameEdit.Properties.ReadOnly = true;
				page.Owner.UIPManager.NavVisibleChange(false, Pages.FluidComposition, Pages.AgaGcm1PageCtrl, Pages.AgaGcm2PageCtrl, Pages.IsoPhysPropPageCtrl);
				return;
			}
			if (!rightBlockName.Equals("Block"))
			{
				// Stored field errors are re-shown only the first time a right block appears while
				// the owner flags a bad parameter.
				bool noRightBlockBefore = currentRightBlock == null;
				ShowRightBlock(rightBlockName);
				ResetRightBlock();
				if (noRightBlockBefore && page.Owner.BadParameter && currentRightBlock is IFieldValidate fieldValidate)
				{
					fieldValidate.ValidateFields();
				}
			}
			// Category 9 additionally shows every control in the ideal-gas panel.
			if (fluidTag.Category == 9)
			{
				foreach (object control in page.rightPanelIdealGas.Controls)
				{
					((XtraUserControl)control).Visible = true;
				}
			}
			// Fluids 1 to 5 have no bottom operating-condition block, so OpCondCurrentBlock is
			// cleared and Next is enabled directly.
			if (page.Owner.State.Fluid.ID == 1 || page.Owner.State.Fluid.ID == 4 || page.Owner.State.Fluid.ID == 2 || page.Owner.State.Fluid.ID == 3 || page.Owner.State.Fluid.ID == 5)
			{
				HideAllBottomBlocks();
				page.OpCondCurrentBlock = null;
				page.nextBtn.Enabled = true;
			}
			else if (!bottomBlockName.Equals("Block"))
			{
				bool noBottomBlockBefore = currentBottomBlock == null;
				ShowBottomBlock(bottomBlockName);
				page.OpCondCurrentBlock = (OpCondDefaultBlock)currentBottomBlock;
				// A new fluid resets the bottom block and a visible ideal-gas block to defaults;
				// reselecting the same fluid only refreshes them from state.
				if (isNewFluid)
				{
					((IResetable)currentBottomBlock).ResetBlock();
					if (page.idealGasBlock != null && page.idealGasBlock.Visible)
					{
						page.idealGasBlock.ResetBlock();
					}
				}
				else
				{
					((IResetable)currentBottomBlock).UpdatePresentation();
					if (page.idealGasBlock != null && page.idealGasBlock.Visible)
					{
						page.idealGasBlock.UpdatePresentation();
					}
					if (noBottomBlockBefore && page.Owner.BadParameter && currentBottomBlock is IFieldValidate fieldValidate2)
					{
						fieldValidate2.ValidateFields();
					}
				}
			}
			else
			{
				HideAllBottomBlocks();
			}
			// Only fluids 16, 33 and 145 get an editable name bound to Fluid.Name through FluidBS;
			// clearing bindings first avoids adding a second binding to EditValue on repeat
			// selection, which WinForms rejects.
			if (page.Owner.State.Fluid.ID == 16 || page.Owner.State.Fluid.ID == 33 || page.Owner.State.Fluid.ID == 145)
			{
				page.fluidNameEdit.Enabled = true;
				page.fluidNameEdit.Properties.ReadOnly = false;
				page.fluidNameEdit.DataBindings.Clear();
				page.fluidNameEdit.DataBindings.Add("EditValue", page.FluidBS, "Name");
			}
			else
			{
				page.fluidNameEdit.Enabled = false;
				page.fluidNameEdit.Properties.ReadOnly = true;
			}
			// Navigation visibility is left untouched while loading or while the page is hidden.
			if (page.Owner.State.Fluid.IsOpeningOrImporting || !page.Visible)
			{
				return;
			}
			// Fluid Properties is shown except for 16 and 33, and Saturated Steam Properties only
			// for 36 and 94, which the switch below then also hides from Fluid Properties.
			bool enabled = page.Owner.State.Fluid.ID != 16 && page.Owner.State.Fluid.ID != 33;
			page.Owner.UIPManager.NavVisibleChange(enabled, Pages.FluidProperties);
			page.Owner.UIPManager.NavVisibleChange(page.Owner.State.Fluid.ID == 36 || page.Owner.State.Fluid.ID == 94, Pages.SaturatedSteamProperties);
			// ID 0 hides bottom blocks and disables Next; IDs 1 to 5 enable their matching
			// composition, AGA or ISO page.
			switch (page.Owner.State.Fluid.ID)
			{
			case 0:
				HideAllBottomBlocks();
				page.nextBtn.Enabled = false;
				break;
			case 36:
			case 94:
				page.Owner.UIPManager.NavVisibleChange(false, Pages.FluidProperties);
				break;
			case 1:
			case 4:
				page.Owner.UIPManager.NavEnabledChange(Pages.FluidComposition, true);
				break;
			case 2:
				page.Owner.UIPManager.NavEnabledChange(Pages.AgaGcm1PageCtrl, true);
				break;
			case 3:
				page.Owner.UIPManager.NavEnabledChange(Pages.AgaGcm2PageCtrl, true);
				break;
			case 5:
				page.Owner.UIPManager.NavEnabledChange(Pages.IsoPhysPropPageCtrl, true);
				break;
			case 16:
			case 33:
				break;
			}
			// For category 17 and fluids 94 and 33 the nominal temperature edit no longer triggers
			// validation.
			if (page.Owner.State.Fluid.Category == 17 || page.Owner.State.Fluid.ID == 94 || page.Owner.State.Fluid.ID == 33)
			{
				page.Owner.fluidSelectionPageCtrl.OpCondCurrentBlock.tempNomEdit.CausesValidation = false;
			}
			// Each dependent page is visible only for its own fluid: 1 or 4 composition, 2 and 3
			// the two AGA pages, 5 ISO, 33 custom liquid, 16 custom gas.
			page.Owner.UIPManager.NavVisibleChange(page.Owner.State.Fluid.ID == 1 || page.Owner.State.Fluid.ID == 4, Pages.FluidComposition);
			page.Owner.UIPManager.NavVisibleChange(page.Owner.State.Fluid.ID == 2, Pages.AgaGcm1PageCtrl);
			page.Owner.UIPManager.NavVisibleChange(page.Owner.State.Fluid.ID == 3, Pages.AgaGcm2PageCtrl);
			page.Owner.UIPManager.NavVisibleChange(page.Owner.State.Fluid.ID == 5, Pages.IsoPhysPropPageCtrl);
			page.Owner.UIPManager.NavVisibleChange(page.Owner.State.Fluid.ID == 33, Pages.CustomLiquidTPageCtrl);
			page.Owner.UIPManager.NavVisibleChange(page.Owner.State.Fluid.ID == 16, Pages.CustomGasPageCtrl);
		}

		/// <summary>
		/// Builds the tree from a flat list read from the flow repository. ParentId indexes
		/// treeNodes, which grows in list order, so parents must come before their children; a
		/// negative ParentId makes a root. E.g. A(-1), B(0), C(1) gives A as root, B under A, C
		/// under B. DefaultItem is split on commas into the tag's default list.
		/// </summary>
		public void LoadNodes()
		{
			if (page == null)
			{
				return;
			}
			FluidTree fluidTree = new FluidTreeDac().GetFluidTree(page.Owner.State.FlowRepository);
			List<TreeElement> treeElements = new List<TreeElement>();
			treeElements.Add(fluidTree.FirstElement());
			TreeElement treeElement;
			while ((treeElement = fluidTree.NextElement()) != null)
			{
				treeElements.Add(treeElement);
			}
			List<TreeNode> treeNodes = new List<TreeNode>();
			foreach (TreeElement item in treeElements)
			{
				TreeNode node = new TreeNode(item.Name)
				{
					Tag = new FluidTag(item.FluidId, item.FluidCategory, item.Phase, item.RightScreen, item.BottomScreen, item.DefaultItem.Split(','))
				};
				bool hasParent = false;
				if (item.ParentId >= 0)
				{
					treeNodes[item.ParentId].Nodes.Add(node);
					hasParent = true;
				}
				if (!hasParent)
				{
					page.fluidTree.Nodes.Add(node);
				}
				treeNodes.Add(node);
			}
		}

		private void SetFluidNameVisibility(bool visible)
		{
			page.fluidNameLbl.Visible = visible;
			page.fluidNameEdit.Visible = visible;
		}

		/// <summary>
		/// Acts only when the reset prompt returns Yes or OK; fluid 145 also resets the ideal-gas
		/// block, fluids 2 and 3 reset the right block, atmospheric pressure is set to 14.696 and
		/// errors on the primary element page and complete block are cleared.
		/// </summary>
		public void Reset(object sender, EventArgs e)
		{
			DialogResult dialogResult = page.Owner.UIPManager.ResetFlowConfiguration();
			if (dialogResult == DialogResult.Yes || dialogResult == DialogResult.OK)
			{
				if (page.OpCondCurrentBlock != null)
				{
					page.OpCondCurrentBlock.ResetBlock();
				}
				if (page.idealGasBlock != null && page.Owner.State.Fluid.ID == 145)
				{
					page.idealGasBlock.ResetBlock();
				}
				if (page.Owner.State.Fluid.ID == 2 || page.Owner.State.Fluid.ID == 3)
				{
					ResetRightBlock();
				}
				page.Owner.State.Fluid.SystemAtmosphericPressure = 14.696;
				page.Owner.primaryElementPageCtrl.Controller.CleanBlockErrors();
				page.Owner.fluidSelectionPageCtrl.completeBlock.CleanAfterReset();
			}
		}

		public void UpdatePresentation(object sender, EventArgs e)
		{
		}

		public void Back(object sender, EventArgs e)
		{
			page.Owner.GoBackPage();
		}

		/// <summary>
		/// The manager's AvoidValidatePages flag is true only for the duration of GoNextPage; on
		/// failure the dialog is skipped when the operating-condition block has its uncertainty
		/// flag set or no block exists.
		/// </summary>
		public void Next(object sender, EventArgs e)
		{
			if (Validate())
			{
				FlowPagesManager.Instance.AvoidValidatePages = true;
				page.Owner.GoNextPage();
				FlowPagesManager.Instance.AvoidValidatePages = false;
			}
			else if (page.OpCondCurrentBlock != null && !page.OpCondCurrentBlock.UncertaintyFlag)
			{
				new FormValidationFails().ShowDialog();
			}
		}

		/// <summary>
		/// A selected leaf takes its help from the fluid in state, a selected branch from its phase
		/// and child count, and no selection uses FS1.
		/// </summary>
		public void Help(object sender, EventArgs e)
		{
			string helpIndex = "FS1";
			if (page.fluidTree.SelectedNode != null)
			{
				if (page.fluidTree.SelectedNode.Nodes.Count == 0)
				{
					helpIndex = GetHelpIndexForFluid(page.Owner.State.Fluid);
				}
				else if (page.fluidTree.SelectedNode.Tag is FluidTag nodeTag)
				{
					helpIndex = GetHelpIndexForNode(nodeTag);
				}
			}
			page.Owner.UIPManager.Help(helpIndex);
		}

		/// <summary>
		/// Checks run in order and the first match wins, e.g. ID 5 gives FS2 even in category 17;
		/// for 36 or 94, FS10 replaces FS9 when the bottom block's pressNomEdit is disabled.
		/// </summary>
		private string GetHelpIndexForFluid(Fluid fluid)
		{
			string result = "FS1";
			if (fluid.ID >= 1 && fluid.ID <= 5)
			{
				result = "FS2";
			}
			else if (fluid.Category == 17)
			{
				result = "FS6";
			}
			else if (IsDatabaseGas(fluid))
			{
				result = "FS3";
			}
			else if (fluid.ID == 16)
			{
				result = "FS4";
			}
			else if (fluid.ID == 17)
			{
				result = "FS5";
			}
			else if (fluid.ID == 33)
			{
				result = "FS7";
			}
			else if (fluid.ID == 35)
			{
				result = "FS8";
			}
			else if (fluid.ID == 36 || fluid.ID == 94)
			{
				result = "FS9";
				if (currentBottomBlock != null)
				{
					Control[] array = ((Control)currentBottomBlock).Controls.Find("pressNomEdit", searchAllChildren: true);
					if (array.Length != 0 && !array[0].Enabled)
					{
						result = "FS10";
					}
				}
			}
			else if (fluid.ID == 145)
			{
				result = "FS11";
			}
			return result;
		}

		/// <summary>
		/// True for categories 8 and 19 and for IDs 6 to 11, 13, 14, 89 and 137 to 139.
		/// </summary>
		private static bool IsDatabaseGas(Fluid fluid)
		{
			if (fluid.Category != 8 && fluid.Category != 19 && (fluid.ID < 6 || fluid.ID > 11) && fluid.ID != 13 && fluid.ID != 14 && fluid.ID != 89)
			{
				return fluid.ID >= 137 && fluid.ID <= 139;
			}
			return true;
		}

		/// <summary>
		/// A GAS branch with exactly 5 children gives FS2, 6 or more FS3 and 4 or fewer FS1; a
		/// LIQUID branch with more than 5 children gives FS5.
		/// </summary>
		private string GetHelpIndexForNode(FluidTag nodeTag)
		{
			string result = "FS1";
			if (nodeTag.Phase == "GAS")
			{
				if (page.fluidTree.SelectedNode.Nodes.Count > 4)
				{
					if (page.fluidTree.SelectedNode.Nodes.Count >= 6)
					{
						result = "FS3";
					}
					else
					{
						result = "FS2";
					}
				}
			}
			else if (nodeTag.Phase == "LIQUID" && page.fluidTree.SelectedNode.Nodes.Count > 5)
			{
				result = "FS5";
			}
			return result;
		}

		/// <summary>
		/// Used when state holds no fluid: clears the selection and name, hides every block and the
		/// name field.
		/// </summary>
		private void HideAll()
		{
			page.fluidTree.SelectedNode = null;
			page.fluidNameEdit.Text = "";
			HideAllBottomBlocks();
			HideAllRightBlocks();
			SetFluidNameVisibility(visible: false);
		}

		/// <summary>
		/// Every child of both right panels is cast to XtraUserControl, so these panels may only
		/// hold such controls.
		/// </summary>
		internal void HideAllRightBlocks()
		{
			foreach (object control in page.rightPanel.Controls)
			{
				((XtraUserControl)control).Visible = false;
			}
			foreach (object control2 in page.rightPanelIdealGas.Controls)
			{
				((XtraUserControl)control2).Visible = false;
			}
		}

		internal void HideAllBottomBlocks()
		{
			foreach (object control in page.bottomPanel.Controls)
			{
				((XtraUserControl)control).Visible = false;
			}
		}

		/// <summary>
		/// Resolves the block by public field name on the page through reflection; an unknown name
		/// throws, unlike ShowRightBlock.
		/// </summary>
		internal void ShowBottomBlock(string blockName)
		{
			HideAllBottomBlocks();
			FieldInfo field = page.GetType().GetField(blockName);
			if ((object)field != null)
			{
				XtraUserControl xtraUserControl = (XtraUserControl)field.GetValue(page);
				xtraUserControl.Visible = true;
				currentBottomBlock = xtraUserControl;
				return;
			}
			throw new Exception("Bottom block " + blockName + " does not exist.");
		}

		/// <summary>
		/// An unknown name leaves every right block hidden while currentRightBlock still points at
		/// the previous block.
		/// </summary>
		internal void ShowRightBlock(string blockName)
		{
			HideAllRightBlocks();
			FieldInfo field = page.GetType().GetField(blockName);
			if ((object)field != null)
			{
				XtraUserControl xtraUserControl = (XtraUserControl)field.GetValue(page);
				xtraUserControl.Visible = true;
				currentRightBlock = xtraUserControl;
			}
		}

		/// <summary>
		/// The user's pressure unit picks the unit system: "psi" means US, anything else SI. If the
		/// expanded node already holds a child with the selected node's ID the selection is kept;
		/// otherwise the first child tagged as default for that system is selected.
		/// </summary>
		internal void AfterExpandNode(object sender, TreeViewEventArgs e)
		{
			bool pickDefault = true;
			string unitSystem = UserPressureUnit.ShortName;
			unitSystem = ((unitSystem == "psi") ? "US" : "SI");
			if (page.fluidTree.SelectedNode != null)
			{
				FluidTag fluidTag = page.fluidTree.SelectedNode.Tag as FluidTag;
				foreach (TreeNode node in e.Node.Nodes)
				{
					FluidTag fluidTag2 = node.Tag as FluidTag;
					if (fluidTag2 != null && fluidTag != null && fluidTag2.Id == fluidTag.Id)
					{
						pickDefault = false;
					}
				}
			}
			if (!pickDefault)
			{
				return;
			}
			foreach (TreeNode node2 in e.Node.Nodes)
			{
				if (node2.Tag is FluidTag fluidTag3 && fluidTag3.IsDefaultFor(unitSystem))
				{
					page.fluidTree.SelectedNode = node2;
					break;
				}
			}
		}

		/// <summary>
		/// Disabled Next marks the fluid incomplete, and IDs -1, 1 to 5, 16 and 33 are always
		/// incomplete here; others become complete only when nominal, minimum and maximum user
		/// values exist for both temperature and pressure, otherwise the flag is left as it was.
		/// </summary>
		private void SetFluidCompleteFlag()
		{
			if (!page.nextBtn.Enabled)
			{
				page.Owner.State.Fluid.Complete = false;
				return;
			}
			switch (page.Owner.State.Fluid.ID)
			{
			case -1:
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 16:
			case 33:
				page.Owner.State.Fluid.Complete = false;
				return;
			}
			if (SystemState.Instance.Fluid.TemperatureRange.NullableUserNominal.HasValue && SystemState.Instance.Fluid.TemperatureRange.NullableUserMinimum.HasValue && SystemState.Instance.Fluid.TemperatureRange.NullableUserMaximum.HasValue && SystemState.Instance.Fluid.PressureRange.NullableUserNominal.HasValue && SystemState.Instance.Fluid.PressureRange.NullableUserMinimum.HasValue && SystemState.Instance.Fluid.PressureRange.NullableUserMaximum.HasValue)
			{
				page.Owner.State.Fluid.Complete = true;
			}
		}

		public void Activate()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void ValidateFields()
		{
			if (currentRightBlock is IFieldValidate fieldValidate)
			{
				fieldValidate.ValidateFields();
			}
			// Bottom-block field validation is skipped for natural gas categories.
			if (!FluidCategory.IsNaturalGas(SystemState.Instance.Fluid.Category) && currentBottomBlock is IFieldValidate fieldValidate2)
			{
				fieldValidate2.ValidateFields();
			}
		}

		/// <summary>
		/// The right block counts only when visible, the bottom block only for non-natural-gas
		/// categories, and fluid 145 also needs the ideal-gas block to pass; the first failure
		/// returns false.
		/// </summary>
		public bool Validate()
		{
			IsShowMessage = true;
			if (currentRightBlock != null && currentRightBlock.Visible && currentRightBlock is IValidate validate && !validate.Validate())
			{
				return false;
			}
			if (!FluidCategory.IsNaturalGas(SystemState.Instance.Fluid.Category) && currentBottomBlock is IValidate validate2 && !validate2.Validate())
			{
				if (page.OpCondCurrentBlock != null && page.OpCondCurrentBlock.UncertaintyFlag)
				{
					IsShowMessage = false;
					return false;
				}
				return false;
			}
			if (SystemState.Instance.Fluid.ID == 145 && !page.idealGasBlock.ValidateBlock())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Next is enabled exactly when Validate succeeds; as a side effect IsShowMessage is
		/// recomputed.
		/// </summary>
		public void ManageState()
		{
			if (Validate())
			{
				page.nextBtn.Enabled = true;
			}
			else
			{
				page.nextBtn.Enabled = false;
			}
		}
	}
}
