using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Text;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Class of grid extencion.
    /// </summary>
    public class EAGridView : GridView
    {
        /// <summary>
        /// Copies the selected cells to the clipboard as tab-separated text.
        /// </summary>
        public override void CopyToClipboard()
        {
            // Cells come in the grid's selection order, and row breaks are inferred from that
            // order, not from the row handles.
            var cells = GetSelectedCells();
            var builder = new StringBuilder();
            for (int i = 0; i < cells.Length; i++)
            {
                object cellValue = GetRowCellValue(cells[i].RowHandle, cells[i].Column);
                builder.Append(cellValue != null ? cellValue.ToString() : string.Empty);
                if (i + 1 < cells.Length)//not last
                {
                    // A new line starts whenever the next cell's visible column is not to the
                    // right of this one. A hidden column has VisibleIndex -1, so selecting one
                    // also forces a line break.
                    if (cells[i + 1].Column.VisibleIndex - cells[i].Column.VisibleIndex > 0)//not the end of the row
                        builder.Append("\t");
                    else
                        builder.Append("\r\n");
                }
            }
            // The clipboard is cleared before anything is set, so an empty result leaves it empty
            // rather than holding older content.
            Clipboard.Clear();
            if (builder.Length != 0)//some invisible cells were selected
                Clipboard.SetText(builder.ToString());
        }


        /// <summary>
        /// For setting voice service.
        /// </summary>
        /// <param name="sender"></param>
        public void SetAccessibleRoleClient(object sender)
        {
            // Expects a GridView with a focused column, otherwise this dereferences null.
            var view = sender as GridView;
            if (view.FocusedColumn.RealColumnEdit != null)
                view.FocusedColumn.RealColumnEdit.AccessibleRole = AccessibleRole.Client;
        }
    }
}
