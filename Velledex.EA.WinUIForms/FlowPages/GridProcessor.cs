/*
 * Static selection helpers for a DevExpress GridView that act on the column header the user
 * pressed, or on the focused row when no header was pressed.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;


namespace Velledex.EA.WinUIForms.FlowPages
{
    internal static class GridProcessor
    {
        internal static void PerformSelection(GridView view)
        {
            // Without Ctrl, a header click replaces the selection; with Ctrl, it adds to it.
            if (view.PressedColumn != null && Control.ModifierKeys != Keys.Control)
                view.ClearSelection();

            if (view.PressedColumn != null)
            {
                // The first visible column acts as a select-all header; any other header selects
                // its whole column.
                if (view.PressedColumn.VisibleIndex != 0)
                {
                    view.SelectCells(0, view.PressedColumn, view.RowCount - 1, view.PressedColumn);
                    view.InvalidateRows();
                }
                else
                    view.SelectAll();
                view.FocusedColumn = view.PressedColumn;
                view.FocusedRowHandle = 0;
            }
            else
                if (view.FocusedColumn == view.Columns[0])
                {
                    view.SelectCells(view.FocusedRowHandle, view.Columns[0],
                                     view.FocusedRowHandle, view.Columns[2]);
                    view.InvalidateRows();
                }
        }

        internal static void Select(GridView view)
        {
            // PressedColumn must be non-null; the first visible column selects columns 1 to last
            // over all rows, leaving column 0 out.
            if (view.PressedColumn.VisibleIndex == 0)
            {
                view.SelectCells(0, view.Columns[1], view.RowCount - 1, view.Columns[view.Columns.Count - 1]);
            }
            else
            {
                view.SelectCells(0, view.PressedColumn, view.RowCount - 1, view.PressedColumn);
            }
        }

        internal static void Unselect(GridView view)
        {
            var selectedCells = view.GetSelectedCells();
            // Unselects the block spanned by the first and last selected cells, so at least one
            // cell must be selected.
            view.UnSelectCells(selectedCells[0], selectedCells[selectedCells.Length - 1]);
        }
    }
}
