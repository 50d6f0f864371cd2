// Plain stand-in for the DevExpress WinForms controls, which these machines lack (see README).
// DevExpress.XtraGrid: the grid control is a DataGridView and its view a component that works on
// it. A row handle is a row index of the DataGridView; a column is one of its columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// A grid of the rows of <see cref="DataGridView.DataSource"/>, shown and edited through
    /// <see cref="MainView"/>. <see cref="ProcessGridKey"/> is raised for each key the grid handles,
    /// <see cref="EditorKeyDown"/> for each key pressed in a cell editor.
    /// </summary>
    public class GridControl : DataGridView
    {
        private BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            MultiSelect = false;
            ViewCollection = new ViewRepositoryCollection(this);
            EditingControlShowing += (sender, e) =>
            {
                e.Control.KeyDown -= EditorKeyDownRelay;
                e.Control.KeyDown += EditorKeyDownRelay;
            };
            DataError += (sender, e) =>
            {
                e.ThrowException = false;
                e.Cancel = true;
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    this[e.ColumnIndex, e.RowIndex].ErrorText = e.Exception?.Message;
            };
        }

        public event KeyEventHandler EditorKeyDown;

        public event KeyEventHandler ProcessGridKey;

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this)
                    value.GridControl = this;
            }
        }

        public BaseView FocusedView
        {
            get { return mainView; }
        }

        public ViewRepositoryCollection ViewCollection { get; }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Reads the rows of the data source again, keeping the focused cell.</summary>
        public void RefreshDataSource()
        {
            if (DataSource == null || BindingContext == null)
                return;
            Point cell = CurrentCellAddress;
            ((CurrencyManager)BindingContext[DataSource, DataMember]).Refresh();
            if (cell.Y >= 0 && cell.Y < Rows.Count && cell.X >= 0 && cell.X < Columns.Count && Columns[cell.X].Visible)
                CurrentCell = this[cell.X, cell.Y];
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            ProcessGridKey?.Invoke(this, e);
            if (e.Handled)
                return;
            if (e.KeyData == (Keys.Control | Keys.C) && mainView is GridView)
            {
                ((GridView)mainView).CopyToClipboard();
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Tab)
            {
                var e = new KeyEventArgs(keyData);
                OnKeyDown(e);
                if (e.Handled)
                    return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void EditorKeyDownRelay(object sender, KeyEventArgs e)
        {
            EditorKeyDown?.Invoke(this, e);
        }
    }

    /// <summary>The views of a grid.</summary>
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        private readonly GridControl grid;

        internal ViewRepositoryCollection(GridControl grid)
        {
            this.grid = grid;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                Add(view);
        }
    }

    /// <summary>The cell editors' settings of a grid.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
                Add(item);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The edit settings of a column: a column that cannot be edited is read only.</summary>
    public class OptionsColumn
    {
        private readonly GridColumn column;
        private bool allowEdit = true;
        private bool readOnly;

        internal OptionsColumn(GridColumn column)
        {
            this.column = column;
        }

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; column.ApplyReadOnly(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; column.ApplyReadOnly(); }
        }

        /// <summary>
        /// This option and the ones below it are only stored and change nothing here. In
        /// DevExpress, for example, AllowFocus false keeps the focus out of the column's cells and
        /// AllowSize false stops the column being resized.
        /// </summary>
        public bool AllowFocus { get; set; } = true;

        public DefaultBoolean AllowMerge { get; set; }

        public bool AllowMove { get; set; } = true;

        public bool AllowSize { get; set; } = true;

        public DefaultBoolean AllowSort { get; set; }

        public bool ShowCaption { get; set; } = true;

        public bool TabStop { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        /// <summary>
        /// There is no filter row, panel or menu here, so these settings and the view's filter and
        /// menu options are only stored. DevExpress offers column filter menus that these settings
        /// switch on and off.
        /// </summary>
        public bool AllowAutoFilter { get; set; } = true;

        public bool AllowFilter { get; set; } = true;

        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>
    /// A column of a grid view, shown as a DataGridView column bound to <see cref="FieldName"/>. A new
    /// column is hidden until <see cref="Visible"/> is set or <see cref="VisibleIndex"/> is set to 0 or more.
    /// </summary>
    public class GridColumn : Component
    {
        public GridColumn()
        {
            // The DataGridView column is created not sortable, so a header click never sorts here.
            // DevExpress columns sort on a header click by default, while the AllowSort settings
            // here are only stored.
            Column = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable, Visible = false };
            OptionsColumn = new OptionsColumn(this);
            AppearanceCell.Changed += (sender, e) =>
            {
                if (!AppearanceCell.BackColor.IsEmpty)
                    Column.DefaultCellStyle.BackColor = AppearanceCell.BackColor;
                if (!AppearanceCell.ForeColor.IsEmpty)
                    Column.DefaultCellStyle.ForeColor = AppearanceCell.ForeColor;
            };
        }

        /// <summary>The DataGridView column that shows this one.</summary>
        internal DataGridViewColumn Column { get; }

        public GridView View { get; internal set; }

        public string Name
        {
            get { return Column.Name; }
            set { Column.Name = value; }
        }

        public string FieldName
        {
            get { return Column.DataPropertyName; }
            set { Column.DataPropertyName = value; }
        }

        public string Caption
        {
            get { return Column.HeaderText; }
            set { Column.HeaderText = value; }
        }

        public bool Visible
        {
            get { return Column.Visible; }
            set { Column.Visible = value; }
        }

        /// <summary>The place among the visible columns, -1 for a hidden column.</summary>
        public int VisibleIndex
        {
            get { return View == null ? (Visible ? 0 : -1) : View.VisibleColumns.IndexOf(this); }
            set
            {
                Visible = value >= 0;
                if (value >= 0 && Column.DataGridView != null)
                    Column.DisplayIndex = Math.Min(value, Column.DataGridView.Columns.Count - 1);
            }
        }

        public int Width
        {
            get { return Column.Width; }
            set { Column.Width = value; }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public OptionsColumn OptionsColumn { get; }

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        /// <summary>
        /// Setting an editor changes no cell here, because every column stays a text box column.
        /// DevExpress shows and edits the column's cells with the assigned editor.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>The editor settings of the column's cells.</summary>
        public RepositoryItem RealColumnEdit
        {
            // This is always a text editor here. DevExpress picks a default editor by the field's
            // type, such as a check box for a boolean field.
            get { return ColumnEdit ?? (ColumnEdit = new RepositoryItemTextEdit()); }
        }

        internal void ApplyReadOnly()
        {
            Column.ReadOnly = OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;
        }

        /// <summary>The cell text of <paramref name="value"/> in this column's display format.</summary>
        internal string GetDisplayText(object value)
        {
            return DisplayFormat.GetDisplayText(value);
        }
    }

    /// <summary>The columns of a view, by index or by FieldName.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public GridColumn this[int index]
        {
            get { return columns[index]; }
        }

        /// <summary>The column bound to <paramref name="fieldName"/>, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return columns.Find(column => column.FieldName == fieldName); }
        }

        public void Add(GridColumn column)
        {
            columns.Add(column);
            view.OnColumnAdded(column);
        }

        public void AddRange(GridColumn[] columnsToAdd)
        {
            foreach (GridColumn column in columnsToAdd)
                Add(column);
        }

        public int IndexOf(GridColumn column)
        {
            return columns.IndexOf(column);
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }

    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    /// <summary>A cell: a row handle and a column.</summary>
    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>A cell about to be drawn; the Appearance colours set by a handler are used for it.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>A view of a grid's data, shown when it is its grid's main view (another view only keeps its grid).</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so changes made between them take effect
        /// at once. In DevExpress, the view holds back its updates until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value)
                    return;
                gridControl = value;
                if (value != null && value.MainView == this)
                    OnAttached(value);
            }
        }

        public BorderStyles BorderStyle { get; set; }

        /// <summary>The number of data rows.</summary>
        public virtual int DataRowCount
        {
            get { return gridControl == null ? 0 : gridControl.Rows.Count; }
        }

        public object DataSource
        {
            get { return gridControl?.DataSource; }
        }

        /// <summary>Ends the editing of the current cell, keeping the value typed.</summary>
        public virtual void CloseEditor()
        {
            gridControl?.EndEdit();
        }

        protected abstract void OnAttached(GridControl grid);
    }

    /// <summary>A view of rows and columns.</summary>
    public abstract class ColumnView : BaseView
    {
        /// <summary>The row index of the focused cell; -1 when there is none.</summary>
        public virtual int FocusedRowHandle
        {
            get { return GridControl == null ? -1 : GridControl.CurrentCellAddress.Y; }
            // Setting this is ignored at this level, unlike a DevExpress column view, where it
            // moves the focus to that row. GridView overrides it with a setter that does move the
            // focus.
            set { }
        }

        public int RowCount
        {
            get { return DataRowCount; }
        }

        /// <summary>True while the value typed is committed and its change handlers run.</summary>
        internal bool Committing { get; set; }

        /// <summary>
        /// Validates and commits the value being typed; false when a handler refuses it. Called by a handler of the
        /// commit itself, it has nothing left to commit.
        /// </summary>
        public bool ValidateEditor()
        {
            if (GridControl == null || !GridControl.IsCurrentCellInEditMode || Committing)
                return true;
            return GridControl.EndEdit();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    /// <summary>What the view is doing: Selection while the mouse selects cells.</summary>
    public enum GridState { Normal, Editing, Selection, ColumnFilterDown, Scrolling }

    public class GridViewAppearances
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();

        public AppearanceObject FixedLine { get; } = new AppearanceObject();

        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;

        public bool AllowFilter { get; set; } = true;

        public bool AllowGroup { get; set; } = true;

        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;

        public bool AllowFilterEditor { get; set; } = true;

        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;

        public bool EnableFooterMenu { get; set; } = true;

        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    /// <summary>The selection settings; MultiSelect lets several cells be selected.</summary>
    public class GridOptionsSelection
    {
        private readonly GridView view;
        private bool multiSelect;

        internal GridOptionsSelection(GridView view)
        {
            this.view = view;
        }

        public bool MultiSelect
        {
            get { return multiSelect; }
            set { multiSelect = value; view.ApplyOptions(); }
        }

        /// <summary>
        /// Only stored: the grid always selects single cells, whereas DevExpress follows this
        /// setting and defaults to selecting whole rows.
        /// </summary>
        public GridMultiSelectMode MultiSelectMode { get; set; }

        public bool EnableAppearanceFocusedRow { get; set; } = true;

        public bool UseIndicatorForSelection { get; set; } = true;
    }

    /// <summary>The view settings; ShowIndicator shows the row headers.</summary>
    public class GridOptionsView
    {
        private readonly GridView view;
        private bool showIndicator = true;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
        }

        public bool ShowIndicator
        {
            get { return showIndicator; }
            set { showIndicator = value; view.ApplyOptions(); }
        }

        public int BestFitMaxRowCount { get; set; }

        public bool ShowDetailButtons { get; set; } = true;

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        /// <summary>
        /// Only stored, as no group panel is drawn here. In DevExpress, the default of true shows
        /// the group panel above the column headers.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>
    /// The rows and columns of a <see cref="GridControl"/>. Its events come from the DataGridView:
    /// ShowingEditor when a cell editor opens, ValidatingEditor when a typed value is committed (a
    /// refused value keeps the editor open with its error), CellValueChanging while typing,
    /// CellValueChanged after a commit, HiddenEditor when the editor closes, CustomDrawCell before a
    /// cell is drawn.
    /// </summary>
    public class GridView : ColumnView
    {
        private GridColumn pressedColumn;
        private bool selecting;
        private int modifiedRow = -1;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsSelection = new GridOptionsSelection(this);
            OptionsView = new GridOptionsView(this);
        }

        public event CancelEventHandler ShowingEditor;

        public event EventHandler HiddenEditor;

        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        public event CellValueChangedEventHandler CellValueChanging;

        public event CellValueChangedEventHandler CellValueChanged;

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public GridColumnCollection Columns { get; }

        /// <summary>The visible columns, left to right.</summary>
        public List<GridColumn> VisibleColumns
        {
            get
            {
                return Columns.Where(column => column.Visible)
                    .OrderBy(column => column.Column.DataGridView != null ? column.Column.DisplayIndex : Columns.IndexOf(column))
                    .ToList();
            }
        }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridOptionsSelection OptionsSelection { get; }

        public GridOptionsView OptionsView { get; }

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public int BestFitMaxRowCount { get; set; }

        /// <summary>
        /// ColumnPanelRowHeight, FixedLineWidth and GroupRowHeight are only stored and change
        /// nothing drawn. DevExpress uses them to size the header panel, the fixed-column line and
        /// the group rows.
        /// </summary>
        public int ColumnPanelRowHeight { get; set; }

        public int FixedLineWidth { get; set; }

        public int GroupRowHeight { get; set; }

        public override int FocusedRowHandle
        {
            get { return base.FocusedRowHandle; }
            set
            {
                if (GridControl == null || value < 0 || value >= GridControl.Rows.Count)
                    return;
                GridColumn column = FocusedColumn ?? VisibleColumns.FirstOrDefault();
                if (column != null && column.Column.DataGridView == GridControl)
                    GridControl.CurrentCell = GridControl[column.Column.Index, value];
            }
        }

        /// <summary>The column of the focused cell; set, it moves the focus within the focused row.</summary>
        public GridColumn FocusedColumn
        {
            get
            {
                DataGridViewCell cell = GridControl?.CurrentCell;
                return cell == null ? null : FindColumn(cell.OwningColumn);
            }
            set
            {
                if (value == null || GridControl == null || !value.Visible || value.Column.DataGridView != GridControl)
                    return;
                int row = FocusedRowHandle >= 0 ? FocusedRowHandle : 0;
                if (row < GridControl.Rows.Count)
                    GridControl.CurrentCell = GridControl[value.Column.Index, row];
            }
        }

        /// <summary>True once a cell of the focused row has been changed, until the focus leaves the row.</summary>
        public bool FocusedRowModified
        {
            get { return modifiedRow >= 0 && modifiedRow == FocusedRowHandle; }
        }

        public bool IsEditing
        {
            get { return GridControl != null && GridControl.IsCurrentCellInEditMode; }
        }

        public bool IsLastRow
        {
            get { return FocusedRowHandle >= 0 && FocusedRowHandle == RowCount - 1; }
        }

        /// <summary>The column whose header the mouse last pressed; null when it last pressed elsewhere.</summary>
        public GridColumn PressedColumn
        {
            get { return pressedColumn; }
        }

        public GridState State
        {
            get
            {
                if (selecting)
                    return GridState.Selection;
                return IsEditing ? GridState.Editing : GridState.Normal;
            }
        }

        /// <summary>The text in the open cell editor.</summary>
        public object EditingValue
        {
            get { return GridControl?.EditingControl?.Text; }
            set
            {
                if (GridControl?.EditingControl != null)
                    GridControl.EditingControl.Text = Convert.ToString(value);
            }
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (GridControl == null || column == null || column.Column.DataGridView != GridControl
                || rowHandle < 0 || rowHandle >= GridControl.Rows.Count)
                return null;
            return GridControl[column.Column.Index, rowHandle].Value;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetRowCellValue(rowHandle, Columns[fieldName]);
        }

        /// <summary>The DataRow shown in a row when the data source is a table; null otherwise.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count)
                return null;
            return (GridControl.Rows[rowHandle].DataBoundItem as DataRowView)?.Row;
        }

        /// <summary>The selected cells, row by row, left to right.</summary>
        public GridCell[] GetSelectedCells()
        {
            if (GridControl == null)
                return new GridCell[0];
            return GridControl.SelectedCells.Cast<DataGridViewCell>()
                .Select(cell => new GridCell(cell.RowIndex, FindColumn(cell.OwningColumn)))
                .Where(cell => cell.Column != null)
                .OrderBy(cell => cell.RowHandle).ThenBy(cell => cell.Column.Column.DisplayIndex)
                .ToArray();
        }

        public bool IsCellSelected(int rowHandle, GridColumn column)
        {
            DataGridViewCell cell = GetCell(rowHandle, column);
            return cell != null && cell.Selected;
        }

        /// <summary>Selects the cells from the start row and column to the end row and column.</summary>
        public void SelectCells(int startRowHandle, GridColumn startColumn, int endRowHandle, GridColumn endColumn)
        {
            SetCellsSelected(startRowHandle, startColumn, endRowHandle, endColumn, true);
        }

        public void UnSelectCells(GridCell start, GridCell end)
        {
            SetCellsSelected(start.RowHandle, start.Column, end.RowHandle, end.Column, false);
        }

        public void UnselectCell(int rowHandle, GridColumn column)
        {
            DataGridViewCell cell = GetCell(rowHandle, column);
            if (cell != null)
                cell.Selected = false;
        }

        public void UnselectRow(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0 || rowHandle >= GridControl.Rows.Count)
                return;
            foreach (DataGridViewCell cell in GridControl.Rows[rowHandle].Cells)
                cell.Selected = false;
        }

        public void SelectAll()
        {
            GridControl?.SelectAll();
        }

        public void ClearSelection()
        {
            GridControl?.ClearSelection();
        }

        public void InvalidateRows()
        {
            GridControl?.Invalidate();
        }

        /// <summary>Shows the current values of the data source.</summary>
        public void RefreshData()
        {
            // This only repaints the grid and does not read the data source again, unlike
            // DevExpress, where RefreshData updates the view's rows from its data source. Here,
            // GridControl.RefreshDataSource is what rereads them.
            GridControl?.Invalidate();
        }

        /// <summary>Commits the typed value and the focused row to the data source.</summary>
        public void UpdateCurrentRow()
        {
            if (GridControl == null)
                return;
            GridControl.EndEdit();
            if (GridControl.DataSource != null && GridControl.BindingContext != null)
                GridControl.BindingContext[GridControl.DataSource, GridControl.DataMember].EndCurrentEdit();
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            if (GridControl == null)
                return new GridHitInfo(-1, null, false);
            DataGridView.HitTestInfo hit = GridControl.HitTest(point.X, point.Y);
            GridColumn column = hit.ColumnIndex >= 0 ? FindColumn(GridControl.Columns[hit.ColumnIndex]) : null;
            return new GridHitInfo(hit.RowIndex, column, hit.Type == DataGridViewHitTestType.Cell);
        }

        /// <summary>Puts the selected cells on the clipboard.</summary>
        public virtual void CopyToClipboard()
        {
            DataObject content = GridControl?.GetClipboardContent();
            if (content != null)
                Clipboard.SetDataObject(content);
        }

        internal void OnColumnAdded(GridColumn column)
        {
            column.View = this;
            if (GridControl?.MainView == this && column.Column.DataGridView == null)
                GridControl.Columns.Add(column.Column);
        }

        internal void ApplyOptions()
        {
            if (GridControl?.MainView != this)
                return;
            GridControl.MultiSelect = OptionsSelection.MultiSelect;
            GridControl.RowHeadersVisible = OptionsView.ShowIndicator;
        }

        protected override void OnAttached(GridControl grid)
        {
            foreach (GridColumn column in Columns)
                OnColumnAdded(column);
            ApplyOptions();
            grid.CellBeginEdit += (sender, e) =>
            {
                var args = new CancelEventArgs();
                ShowingEditor?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            grid.CellEndEdit += (sender, e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
            grid.CellValidating += GridCellValidating;
            grid.CellValueChanged += (sender, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                modifiedRow = e.RowIndex;
                Committing = grid.IsCurrentCellInEditMode;
                try
                {
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex,
                        FindColumn(grid.Columns[e.ColumnIndex]), grid[e.ColumnIndex, e.RowIndex].Value));
                }
                finally
                {
                    Committing = false;
                }
            };
            grid.RowEnter += (sender, e) => modifiedRow = -1;
            grid.EditingControlShowing += (sender, e) =>
            {
                e.Control.TextChanged -= EditorTextChanged;
                e.Control.TextChanged += EditorTextChanged;
            };
            grid.CellFormatting += GridCellFormatting;
            grid.CellMouseDown += (sender, e) =>
            {
                pressedColumn = e.RowIndex < 0 && e.ColumnIndex >= 0 ? FindColumn(grid.Columns[e.ColumnIndex]) : null;
                selecting = e.RowIndex >= 0 && e.Button == MouseButtons.Left;
            };
            grid.MouseUp += (sender, e) => selecting = false;
            grid.CellClick += (sender, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !grid.IsCurrentCellInEditMode
                    && OptionsBehavior.EditorShowMode == EditorShowMode.Click && !grid.Columns[e.ColumnIndex].ReadOnly)
                    grid.BeginEdit(true);
            };
        }

        private void GridCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!GridControl.IsCurrentCellInEditMode || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var args = new BaseContainerValidateEditorEventArgs(e.FormattedValue);
            ValidatingEditor?.Invoke(this, args);
            DataGridViewCell cell = GridControl[e.ColumnIndex, e.RowIndex];
            cell.ErrorText = args.Valid ? string.Empty : args.ErrorText;
            if (!args.Valid)
                e.Cancel = true;
            else if (!Equals(args.Value, e.FormattedValue) && GridControl.EditingControl != null)
                GridControl.EditingControl.Text = Convert.ToString(args.Value);
        }

        private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            GridColumn column = FindColumn(GridControl.Columns[e.ColumnIndex]);
            if (column == null)
                return;
            if (column.DisplayFormat.FormatType != FormatType.None && e.Value != null && !(e.Value is DBNull))
            {
                e.Value = column.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
            if (CustomDrawCell == null)
                return;
            // A handler can only set the Appearance back and fore colours, which are applied
            // below. DevExpress's CustomDrawCell arguments also carry the cell's graphics and
            // bounds, so a handler can paint the cell itself.
            var args = new RowCellCustomDrawEventArgs(e.RowIndex, column);
            CustomDrawCell(this, args);
            if (!args.Appearance.BackColor.IsEmpty)
                e.CellStyle.BackColor = args.Appearance.BackColor;
            if (!args.Appearance.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = args.Appearance.ForeColor;
        }

        private void EditorTextChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = GridControl?.CurrentCell;
            if (cell == null || !GridControl.IsCurrentCellInEditMode)
                return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(cell.RowIndex, FindColumn(cell.OwningColumn), ((Control)sender).Text));
        }

        private DataGridViewCell GetCell(int rowHandle, GridColumn column)
        {
            if (GridControl == null || column == null || column.Column.DataGridView != GridControl
                || rowHandle < 0 || rowHandle >= GridControl.Rows.Count)
                return null;
            return GridControl[column.Column.Index, rowHandle];
        }

        private void SetCellsSelected(int startRow, GridColumn startColumn, int endRow, GridColumn endColumn, bool selected)
        {
            if (GridControl == null || startColumn == null || endColumn == null)
                return;
            List<GridColumn> visible = VisibleColumns;
            int first = Math.Min(visible.IndexOf(startColumn), visible.IndexOf(endColumn));
            int last = Math.Max(visible.IndexOf(startColumn), visible.IndexOf(endColumn));
            if (first < 0)
                return;
            for (int row = Math.Max(0, Math.Min(startRow, endRow)); row <= Math.Max(startRow, endRow) && row < GridControl.Rows.Count; row++)
                for (int i = first; i <= last; i++)
                    GetCell(row, visible[i]).Selected = selected;
        }

        private GridColumn FindColumn(DataGridViewColumn column)
        {
            return Columns.FirstOrDefault(c => c.Column == column);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What is at a point of a grid.</summary>
    public class GridHitInfo
    {
        public GridHitInfo(int rowHandle, GridColumn column, bool inRowCell)
        {
            RowHandle = rowHandle;
            Column = column;
            InRowCell = inRowCell;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public bool InRowCell { get; }
    }
}
