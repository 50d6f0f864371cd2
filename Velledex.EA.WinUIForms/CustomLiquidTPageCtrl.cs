/*
 * Provides the page where the user edits a custom liquid's density points, viscosity points and
 * reference point in three grids backed by SystemState.Instance.Fluid.CustomLiquidTData.
 * Navigation, paste, validation rules and overall page state are handed to a
 * CustomLiquidTController that the public constructor builds around this control. The draw and
 * showing-editor handlers share one editability rule per grid, so read-only cells are both grayed
 * and locked. Each edited cell is checked twice: once by ValidatingEditor while its editor is
 * open, and again by HiddenEditor from the stored value after it closes. Both checks record the
 * result on the data point with SetColumnError. TurnOffValidateEditorInGrids and
 * TurnOnValidateEditorInGrids detach and reattach all six of these validation handlers as a pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Velledex.EA.WinUIControls;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.FlowPages;
using Velledex.EA.WinUIControls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// CustomLiquidTPageCtrl Class
    /// A presentation layer, user control, which defines the user interface for 
    /// entering the density and viscosity points of a custom liquid over temperature
    /// and its reference condition.
    /// </summary>
    public partial class CustomLiquidTPageCtrl : XtraUserControl
    {
        /// <summary>
        /// Header-click selection state used by grid_MouseClick. The density and viscosity grids
        /// both route clicks there, so these two fields are shared between those grids.
        /// </summary>
        bool IsSelected = false;
        int selectedCoumnIndex = -1;
        /// <summary>
        /// The main frame passed to the public constructor. The constructor subscribes to its
        /// UIPManager, and paste reads the point lists from its State.
        /// </summary>
        public MainFrame Owner;
        /// <summary>
        /// Set only by the public constructor; the private constructor leaves it null.
        /// </summary>
        internal CustomLiquidTController Controller;
        #region Constructor
        /// <summary>
        /// Builds the controls only, leaving Owner and Controller null.
        /// </summary>
        private CustomLiquidTPageCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructs a Custom Liquid Page with initial state.
        /// </summary>
        public CustomLiquidTPageCtrl(MainFrame owner)
        {
            InitializeComponent();
            Owner = owner;
            // Created after Owner is assigned and after InitializeComponent, so the controller
            // receives a control whose grids already exist.
            this.Controller = new CustomLiquidTController(this);
            owner.UIPManager.NavEnabledChanged += new NavEnabledChangedEventHandler(UIPManager_NavEnabledChanged);
            // HiddenEditor handlers are attached here rather than in the designer, in the same way
            // TurnOnValidateEditorInGrids attaches them.
            densView.HiddenEditor += new EventHandler(densityView_HiddenEditor);
            viscView.HiddenEditor += new EventHandler(viscosityView_HiddenEditor);
            refView.HiddenEditor += new EventHandler(refView_HiddenEditor);
        }

        private void UIPManager_NavEnabledChanged(NavEnabledChangedEventArgs args)
        {
            // Only navigation changes for "primaryElementPageCtrl" affect this page; notifications
            // for other pages are ignored.
            if (args.NameOfCtrl.Equals("primaryElementPageCtrl"))
            {
                this.nextBtn.Enabled = args.Enable;
            }
        }
        #endregion

        #region Methods

        private void DensDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Grays any cell that is neither editable nor selected. A selected read-only cell
            // therefore keeps its selection highlight.
            if (!(IsDensEditable(e.Column, e.RowHandle) || densView.IsCellSelected(e.RowHandle, e.Column)))
            {
                e.Appearance.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Column 2 is editable in every row. Column 1 is editable only in interior rows, so the
        /// first and last rows' column-1 values stay fixed. For example, if NumberOfDensityPoints
        /// were 5, column 1 would be editable in rows 1 to 3 only.
        /// </summary>
        internal bool IsDensEditable(GridColumn column, int row)
        {
            int colIdx = this.densView.Columns.IndexOf(column);
            return colIdx == 2 || ((colIdx == 1) && (row > 0) && (row < CustomLiquidTData.NumberOfDensityPoints-1));
        }

        private void ViscDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if(!(IsViscEditable(e.Column, e.RowHandle) || viscView.IsCellSelected(e.RowHandle, e.Column)))
            {
                e.Appearance.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Same rule as IsDensEditable, but bounded by NumberOfViscosityPoints.
        /// </summary>
        internal bool IsViscEditable(GridColumn column, int row)
        {
            int colIdx = viscView.Columns.IndexOf(column);
            return colIdx == 2 || ((colIdx == 1) && (row > 0) && (row < (CustomLiquidTData.NumberOfViscosityPoints-1)));
        }

        private void RefDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (!(IsRefEditable(e.Column, e.RowHandle) || refView.IsCellSelected(e.RowHandle, e.Column)))
            {
                e.Appearance.BackColor = SystemColors.Control;
            }
        }

        private bool IsRefEditable(GridColumn column, int row)
        {
            // In the reference grid, only column 1 is editable, in any row.
            int colIdx = refView.Columns.IndexOf(column);
            return colIdx == 1;
        }

        private void ShowingDensEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels the editor for the focused cell when that cell is read-only, so grayed cells
            // cannot be typed into. Otherwise the editor's accessible role is set.
            if (!IsDensEditable(this.densView.FocusedColumn, this.densView.FocusedRowHandle))
            {
                e.Cancel = true;
            }
            else
            {
                densView.SetAccessibleRoleClient(sender);
            }
        }

        private void ShowingRefEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsRefEditable(this.refView.FocusedColumn, this.refView.FocusedRowHandle))
            {
                e.Cancel = true;
            }
            else
            {
                refView.SetAccessibleRoleClient(sender);
            }
        }

        private void ShowingViscEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsViscEditable(this.viscView.FocusedColumn, this.viscView.FocusedRowHandle))
            {
                e.Cancel = true;
            }
            else
            {
                viscView.SetAccessibleRoleClient(sender);
            }
        }

        private void DensValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Column 1 is the column that densityView_HiddenEditor validates against
            // UserTemperature. When it changes, the row's density data is emptied through
            // SetDensityListToEmpty before the controller recomputes state.
            if (e.Column == this.densView.Columns[1])
            {
                SystemState.Instance.Fluid.CustomLiquidTData.SetDensityListToEmpty(e.RowHandle);
            }
            this.Controller.ManageState();

            // Marks the fluid as modified after the controller has reacted to the change.
            SystemState.Instance.Fluid.Changed = true;
        }

        private void RefValueChanged(object sender, CellValueChangedEventArgs e)
        {
            this.Controller.ManageState();
            SystemState.Instance.Fluid.Changed = true;
        }

        private void ViscValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Mirrors DensValueChanged: a change in column 1 empties that row's viscosity data
            // through SetViscosityListToEmpty.
            if (e.Column == this.viscView.Columns[1])
            {
                SystemState.Instance.Fluid.CustomLiquidTData.SetViscosityListToEmpty(e.RowHandle);
            }
            this.Controller.ManageState();
            SystemState.Instance.Fluid.Changed = true;
        }
        #endregion Methods

        #region Events

        private void nextBtn_Click(object sender, EventArgs e)
        {
            // Each button handler passes its sender and event arguments straight to the matching
            // controller method.
            this.Controller.Next(sender, e);
        }

        private void resetBtn_Click(object sender, EventArgs e)
        {
            this.Controller.Reset(sender, e);
        }

        private void backBtn_Click(object sender, EventArgs e)
        {
            this.Controller.Back(sender, e);
        }

        private void helpBtn_Click(object sender, EventArgs e)
        {
            this.Controller.Help(sender, e);
        }

        private void menuItemCopy_Click(object sender, EventArgs e)
        {
        }

        private void menuItemPaste_Click(object sender, EventArgs e)
        {
            // Pasting is done only when the menu was opened on the density or viscosity grid and
            // the focused column is index 2. Each paste writes into the point list from
            // Owner.State and is then validated with the flag true.
            if (this.contextMenuStrip1.SourceControl == densGrid)
            {
                if (densView.FocusedColumn != null && densView.Columns.IndexOf(densView.FocusedColumn) == 2)
                {
                    Controller.Paste(this.Owner.State.Fluid.CustomLiquidTData.DensityPoints,
                        densGrid
                       );
                    Controller.ValidateDensityPoints(true);

                }
            }
            else if (this.contextMenuStrip1.SourceControl == viscGrid)
            {
                if (viscView.FocusedColumn != null && viscView.Columns.IndexOf(viscView.FocusedColumn) == 2)
                {
                    Controller.Paste(this.Owner.State.Fluid.CustomLiquidTData.ViscosityPoints,
                        viscGrid
                       );
                    Controller.ValidateViscosityPoints(true);

                }
            }
        }

        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            // Re-evaluated on every opening, so Paste is enabled only while the clipboard holds
            // text.
            this.menuItemPaste.Enabled = Clipboard.ContainsText();
        }

        private void densGrid_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // Key presses inside an open cell editor go to the controller's MainKeyDown.
            this.Controller.MainKeyDown(sender, e);
        }

        private void viscGrid_EditorKeyDown(object sender, KeyEventArgs e)
        {
            this.Controller.MainKeyDown(sender, e);
        }

        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            // The grid's current selection is handled by GridProcessor before the header-click
            // state is updated.
            GridView view = ((GridControl) sender).MainView as GridView;
            GridProcessor.PerformSelection(view);

            // First header click records that column's visible index. For example, clicking header
            // 2 sets IsSelected true and the index to 2; then clicking header 1 takes the next
            // branch and moves the index to 1.
            if(!IsSelected && view.PressedColumn != null)//Change selection
            {
                IsSelected = true;
                selectedCoumnIndex = view.PressedColumn.VisibleIndex;
            }
            else if(IsSelected && view.PressedColumn != null && selectedCoumnIndex != view.PressedColumn.VisibleIndex)//multi-select different columns
            {
                IsSelected = true;
                selectedCoumnIndex = view.PressedColumn.VisibleIndex;
            }
            else if(IsSelected && ( view.State == DevExpress.XtraGrid.Views.Grid.GridState.Selection ))//same selection
            {
                IsSelected = false;
                view.ClearSelection();
            }
        }

        private void refGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Tab is redirected to the controller for cross-grid navigation; other keys keep
            // the grid's default handling.
            if (e.KeyCode == Keys.Tab)
            {
                Controller.ProcessCustLiqGridNavigation(this, refGrid, e);
            }
        }

        private void viscGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                Controller.ProcessCustLiqGridNavigation(this, viscGrid, e);
            }
        }
        private void densGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                Controller.ProcessCustLiqGridNavigation(this, densGrid, e);
            }
        }


        private void viscView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // The as-cast yields null when the focused element is not a LiquidViscosityPoint, and
            // then validation is skipped. GetLiquidPoint throws instead when the list is null or
            // empty.
            LiquidViscosityPoint liqPoint = GetLiquidPoint(viscView) as LiquidViscosityPoint;
            if (liqPoint != null)
            {
                // The controller decides validity by setting e.Valid and e.ErrorText. The result
                // is then stored under the focused column's FieldName, where an empty string
                // clears a previous error.
                Controller.ValidateViscCell(this, e);
                liqPoint.SetColumnError(viscView.FocusedColumn.FieldName, ((e.Valid) ? string.Empty : e.ErrorText));
                Controller.UpdateApplicationState();
            }            
        }

        private void densView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            var liqPoint = GetLiquidPoint(densView) as LiquidDensityPoint;
            if (liqPoint != null)
            {
                Controller.ValidateDensCell(this, e);
                liqPoint.SetColumnError(densView.FocusedColumn.FieldName, ((e.Valid) ? string.Empty : e.ErrorText));
                Controller.UpdateApplicationState();
            }
        }

        private void refView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Reference points are read as LiquidDensityPoint, the same type the density grid
            // uses.
            LiquidDensityPoint liqPoint = GetLiquidPoint(refView) as LiquidDensityPoint; 
            if (liqPoint != null)
            {
                Controller.ValidateRefCell(this, e);
                liqPoint.SetColumnError(refView.FocusedColumn.FieldName, ((e.Valid) ? string.Empty : e.ErrorText));
                Controller.UpdateApplicationState();
            }
        }
        
        /// <summary>
        /// Runs after the editor closes and re-validates the value already stored on the point
        /// rather than the editor text. Visible column 1 is checked as UserTemperature and any
        /// other column as NullableViscosity. Unlike ValidatingEditor, this handler does not call
        /// UpdateApplicationState.
        /// </summary>
        private void viscosityView_HiddenEditor(object sender, EventArgs e)
        {
            var liqPoint = GetLiquidPoint(viscView) as LiquidViscosityPoint;
            if (liqPoint != null)
            {
                BaseContainerValidateEditorEventArgs v = null;
                if ( this.viscView.FocusedColumn.VisibleIndex == 1)
                {
                    v = new BaseContainerValidateEditorEventArgs(liqPoint.UserTemperature);
                }
                else
                {
                    v = new BaseContainerValidateEditorEventArgs(liqPoint.NullableViscosity);
                }
                Controller.ValidateViscCell(this, v);
                liqPoint.SetColumnError(viscView.FocusedColumn.FieldName, ((v.Valid) ? string.Empty : v.ErrorText));
            }
        }

        private void densityView_HiddenEditor(object sender, EventArgs e)
        {
            var liqPoint = GetLiquidPoint(densView) as LiquidDensityPoint;
            if (liqPoint != null)
            {
                BaseContainerValidateEditorEventArgs v = null;
                if (this.densView.FocusedColumn.VisibleIndex == 1)
                {
                    v = new BaseContainerValidateEditorEventArgs(liqPoint.UserTemperature);
                }
                else
                {
                    v = new BaseContainerValidateEditorEventArgs(liqPoint.NullableDensity);
                }
                Controller.ValidateDensCell(this, v);
                liqPoint.SetColumnError(densView.FocusedColumn.FieldName, ((v.Valid) ? string.Empty : v.ErrorText));
            }
        }


        private void refView_HiddenEditor(object sender, EventArgs e)
        {
            var liqPoint = GetLiquidPoint(refView) as LiquidDensityPoint;
            if (liqPoint != null)
            {
                BaseContainerValidateEditorEventArgs v = null;
                // Always validates NullableDensity, because column 1 is the only editable column
                // in the reference grid.
                v = new BaseContainerValidateEditorEventArgs(liqPoint.NullableDensity);
                Controller.ValidateRefCell(this, v);
                liqPoint.SetColumnError(refView.FocusedColumn.FieldName, ((v.Valid) ? string.Empty : v.ErrorText));
            }
        }

        /// <summary>
        /// Chooses the list by the view's identity; any view other than viscView or densView is
        /// treated as the reference grid. FocusedRowHandle is used directly as the list index, so
        /// grid rows must line up one to one with list order. A null or empty list raises
        /// ArgumentNullException.
        /// </summary>
        private object GetLiquidPoint(GridView gridView)
        {
            object liqPoint = null;
            if (gridView.Equals(this.viscView))
            {
                if (SystemState.Instance.Fluid.CustomLiquidTData.ViscosityPoints != null && SystemState.Instance.Fluid.CustomLiquidTData.ViscosityPoints.Count > 0)
                {
                    liqPoint = SystemState.Instance.Fluid.CustomLiquidTData.ViscosityPoints[gridView.FocusedRowHandle];
                }
                else
                {
                    throw new ArgumentNullException("ViscosityPoints is null");
                }
            }
            else if (gridView.Equals(this.densView))
            {
                if (SystemState.Instance.Fluid.CustomLiquidTData.DensityPoints != null && SystemState.Instance.Fluid.CustomLiquidTData.DensityPoints.Count > 0)
                {
                    liqPoint = SystemState.Instance.Fluid.CustomLiquidTData.DensityPoints[gridView.FocusedRowHandle];
                }
                else
                {
                    throw new ArgumentNullException("DensityPoints is null");
                }
            }
            else 
            {
                if (SystemState.Instance.Fluid.CustomLiquidTData.ReferencePoint != null && SystemState.Instance.Fluid.CustomLiquidTData.ReferencePoint.Count > 0)
                {
                    liqPoint = SystemState.Instance.Fluid.CustomLiquidTData.ReferencePoint[gridView.FocusedRowHandle];
                }
                else
                {
                    throw new ArgumentNullException("ReferencePoint is null");
                }
            }
            return liqPoint;
        }
        /// <summary>
        /// Removing a handler works with a newly created delegate, because delegates compare equal
        /// by target and method, and removing a handler that is not attached has no effect. Calls
        /// must stay paired with TurnOnValidateEditorInGrids, since each TurnOn adds another
        /// subscription and two TurnOn calls would run every validation twice.
        /// </summary>
        internal void TurnOffValidateEditorInGrids()
        {
            this.densView.ValidatingEditor -= new BaseContainerValidateEditorEventHandler(densView_ValidatingEditor);
            this.viscView.ValidatingEditor -= new BaseContainerValidateEditorEventHandler(viscView_ValidatingEditor);
            this.refView.ValidatingEditor -= new BaseContainerValidateEditorEventHandler(refView_ValidatingEditor);

            this.densView.HiddenEditor -= new EventHandler(densityView_HiddenEditor);
            this.viscView.HiddenEditor -= new EventHandler(viscosityView_HiddenEditor);
            this.refView.HiddenEditor -= new EventHandler(refView_HiddenEditor);
        }

        internal void TurnOnValidateEditorInGrids()
        {
            this.densView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(densView_ValidatingEditor);
            this.viscView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(viscView_ValidatingEditor);
            this.refView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(refView_ValidatingEditor);

            this.densView.HiddenEditor += new EventHandler(densityView_HiddenEditor);
            this.viscView.HiddenEditor += new EventHandler(viscosityView_HiddenEditor);
            this.refView.HiddenEditor += new EventHandler(refView_HiddenEditor);
        }
        #endregion Events
    }
}
