/*
 * A composition page control that forwards its button, grid and list events to a
 * FluidCompositionController created in the public constructor, and hosts an operating-conditions
 * block inside opCondPanel. Focus moving between the component list and the grid decides which of
 * the add and remove buttons is enabled. Tab presses in the grid either leave the last row for
 * clearBtn, depending on editor validation, or go to the owner's controller for navigation. A
 * tooltip hook shows the error stored for a row's "Content" column under the mouse.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using Velledex.EA.Communication;
using DevExpress.Utils.Drawing;
using Velledex.EA.WinUIControls;

namespace Velledex.EA.WinUIForms
{
    public partial class FluidCompositionPageCtrl : DevExpress.XtraEditors.XtraUserControl, IPage
    {
        public MainFrame Owner;
        public FluidCompositionController Controller;
        internal OpCondDefaultBlock opCondDefaultBlock;
        public OpCondDefaultBlock OpCondDefaultBlock
        {
            get { return opCondDefaultBlock; }
        }

        /// <summary>
        /// Only builds the controls, so Owner, Controller and opCondDefaultBlock stay null; the
        /// event handlers that call Controller rely on the public constructor.
        /// </summary>
        private FluidCompositionPageCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controller receives this page, so it is created after the controls exist; the block
        /// is added to the panel, reset, and then left disabled.
        /// </summary>
        public FluidCompositionPageCtrl(MainFrame owner)
        {
            InitializeComponent();
            Owner = owner;
            Controller = new FluidCompositionController(this);

            opCondDefaultBlock = new AllFluidsOpCondBlock(this, "All Fluids");
            opCondPanel.Controls.Add(opCondDefaultBlock);
            opCondDefaultBlock.ResetBlock();
            opCondDefaultBlock.Enabled = false;
        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            Controller.Add();
        }
        private void removeBtn_Click(object sender, EventArgs e)
        {
            Controller.Remove();
        }
        private void clearBtn_Click(object sender, EventArgs e)
        {
            Controller.Clear();
        }
        private void mainView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Controller.UpdateWeights();
        }
        private void normalizeBtn_Click(object sender, EventArgs e)
        {
            Controller.PrepNormalize();
        }

        private void nextBtn_Click(object sender, EventArgs e)
        {
            Controller.Next(sender, e);
        }

        private void Help(object sender, EventArgs e)
        {
            Controller.Help(sender, e);
        }

        #region IPage Members

        MainFrame IPage.Owner
        {
            get { return Owner; }
            set { Owner = value; }
        }

        /// <summary>
        /// FluidBS is not stored on this page: both get and set go through
        /// Owner.fluidSelectionPageCtrl, so Owner must be set before either is used.
        /// </summary>
        BindingSource IPage.FluidBS
        {
            get
            {
                return Owner.fluidSelectionPageCtrl.FluidBS;
            }
            set
            {
                Owner.fluidSelectionPageCtrl.FluidBS = value;
            }
        }

        #endregion

        private void backBtn_Click(object sender, EventArgs e)
        {
            Controller.Back(sender, e);
        }

        private void resetBtn_Click(object sender, EventArgs e)
        {
            Controller.Reset(sender, e);
        }

        /// <summary>
        /// Entering the grid enables only Remove, and entering the list enables only Add, so each
        /// button acts on the control that last had focus.
        /// </summary>
        private void componentGrid_Enter(object sender, EventArgs e)
        {
            this.addBtn.Enabled = false;
            this.removeBtn.Enabled = true;
        }

        private void componentList_Enter(object sender, EventArgs e)
        {
            this.addBtn.Enabled = true;
            this.removeBtn.Enabled = false;
        }

        private void componentList_DoubleClick(object sender, EventArgs e)
        {
            Controller.componentList_DoubleClick(sender, e);
        }

        /// <summary>
        /// Tab on the last row leaves for clearBtn if validation is off or the editor validates. If
        /// validation fails, CausesValidation is switched off, so a second Tab leaves without
        /// validating. Any other key switches validation back on.
        /// </summary>
        private void componentGrid_EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                ColumnView gv = (ColumnView)this.componentGrid.FocusedView;
                // A focused handle of Int32.MinValue becomes -1, which counts as the last row only
                // for an empty grid: RowCount 0 gives 0 - 1 = -1.
                int rowHandle = -1;
                if (gv.FocusedRowHandle != Int32.MinValue)
                {
                    rowHandle = gv.FocusedRowHandle;
                }
                if (rowHandle == (gv.RowCount - 1))
                {
                    if (this.componentGrid.CausesValidation == false || gv.ValidateEditor())
                    {
                        this.clearBtn.Focus();
                        return;
                    }
                    else 
                    {
                        this.componentGrid.CausesValidation = false;
                    }
                }
            }
            else
            {
                componentGrid.CausesValidation = true; 
            }

        }

        /// <summary>
        /// A cell edit switches validation back on, so a value changed after a failed Tab is
        /// checked again before focus can leave.
        /// </summary>
        private void mainView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            componentGrid.CausesValidation = true; 
        }

        /// <summary>
        /// Tab presses that reach the grid itself rather than an open editor go to the owner's
        /// controller for navigation.
        /// </summary>
        private void componentGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                Owner.controller.ProcessGridNavigation(this, componentGrid, e);
            }
        }

        /// <summary>
        /// Gives the focused column's editor a Client accessible role before it opens, so keyboard
        /// navigation works through accessibility tools.
        /// </summary>
        private void ShowingMainEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            
            if (view.FocusedColumn.RealColumnEdit != null)
            {
                view.FocusedColumn.RealColumnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;  //Navigation should be enabled for Accessiblity
            }
            
        }

        /// <summary>
        /// A tooltip appears only over a row cell whose "Content" column has a non-empty error, and
        /// it uses the row handle as its tooltip object.
        /// </summary>
        private void FluidCompositionTTController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            GridHitInfo ghInfo = mainView.CalcHitInfo(e.ControlMousePosition);

            // Return if no row cell is under the mouse
            if (!ghInfo.InRowCell)
            {
                return;
            }
            else
            {
                string errorMsg = mainView.GetDataRow(ghInfo.RowHandle).GetColumnError("Content");
                if (string.IsNullOrEmpty(errorMsg))
                    return;

                e.Info = new ToolTipControlInfo(ghInfo.RowHandle, errorMsg, ToolTipIconType.Asterisk);
            }
        }
    }
}
