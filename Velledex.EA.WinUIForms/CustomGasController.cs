/*
 * Runs the fluid-properties page for a custom gas. It binds molecular weight and isentropic
 * exponent to the shared fluid object, then fills a 63-point pressure/temperature table (9
 * pressures × 7 temperatures), a 5-point viscosity table and a single reference row. It keeps
 * density and compressibility paired, checks each editable cell against evenly spaced positions
 * across the fluid's system ranges, and handles Ctrl+V and Ctrl+C in the grids. PageChanged must
 * bind the grids before any validation runs, and ValidateMainPoints calls it itself when the main
 * grid is still unbound. ManageState turns the combined result into the enable state of navigation
 * to the primary element page.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Velledex.Common.ReferenceEquations;
using Velledex.EA.Entities;
using Velledex.EA.WinUIControls;
using Velledex.Common.Calc;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Velledex.Common.ConfigLogic;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Velledex.EA.WinUIForms.Properties;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Controller for one CustomGasPageCtrl. It subscribes to the owner's navigation events and
    /// registers itself with FlowPagesManager when constructed. It reads and writes both
    /// page.Owner.State.Fluid and SystemState.Instance.Fluid.
    /// </summary>
    internal class CustomGasController : IResetBackNextHelp, IFlowPage, IFieldValidate, Velledex.Common.ConfigLogic.IValidate
    {
        private readonly CustomGasPageCtrl page;
        /// <summary>
        /// Set when a Ctrl+V is accepted in a grid. The next ShowingMainEditor, ShowingViscEditor
        /// or ShowingRefEditor call sees it, cancels opening the in-place editor, and clears it, so
        /// only one editor show is suppressed per paste.
        /// </summary>
        private bool isPasting;
        #region public CustomGasController(CustomGasPageCtrl page)

        /// <summary>
        /// Formats numeric arrays as tab- and CRLF-separated text and replaces the clipboard
        /// contents with it.
        /// </summary>
        internal static class ClipboardHelper
        {
            /// <summary>
            /// New starts each call from an empty buffer. Add appends to the text left by earlier
            /// calls, so the clipboard gets everything accumulated so far.
            /// </summary>
            internal enum ClipboardOperationType
            {
                Add,
                New
            }

            /// <summary>
            /// Static and shared by every caller, so a mode set once stays in force until it is
            /// changed again.
            /// </summary>
            internal static ClipboardOperationType OperType = ClipboardOperationType.New;
            /// <summary>
            /// Text buffer kept between calls; it is only carried over while OperType is Add.
            /// </summary>
            static string s;

            /// <summary>
            /// The matrix is indexed [column, row]. The outer loop walks dimension 1 and the inner
            /// loop walks dimension 0, so each clipboard line is one row. For example, m[2,3]
            /// produces 3 lines of 2 tab-separated values.
            /// </summary>
            internal static void PutMatrixIntoClipboard(double[,] m)
            {
                if (OperType == ClipboardOperationType.New)
                    s = string.Empty;
                for (int i = 0; i < m.GetUpperBound(1) + 1; i++)
                {
                    for (int j = 0; j < m.GetUpperBound(0) + 1; j++)
                    {
                        s += m[j, i] + "\t";
                    }
                    // Drops the tab after the last value so each line ends on a number.
                    s = s.TrimEnd(new char[] { '\t' });
                    s += "\r\n";
                }
                // Clipboard access needs the calling thread to be STA, which the WinForms UI
                // thread is.
                Clipboard.Clear();
                Clipboard.SetText(s);
            }

            /// <summary>
            /// Writes one value per line, each followed by CRLF. This overload builds its text in
            /// its own StringBuilder, so the result holds only this column whatever OperType is.
            /// </summary>
            internal static void PutColumnIntoClipboard(double[] v)
            {
                if (OperType == ClipboardOperationType.New)
                    s = string.Empty;
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < v.Length; i++)
                {
                    sb.Append(v[i]);
                    sb.Append("\r\n");
                }
                Clipboard.Clear();
                Clipboard.SetText(sb.ToString());
            }

            /// <summary>
            /// Same layout as the overload above, but starts at index from and uses the shared
            /// buffer. The final CRLF is trimmed so the text ends on the last value.
            /// </summary>
            internal static void PutColumnIntoClipboard(double[] v, int from)
            {
                if (OperType == ClipboardOperationType.New)
                    s = string.Empty;
                for (int i = from; i < v.Length; i++)
                {
                    s += v[i] + "\r\n";
                }
                s = s.TrimEnd(new char[] { '\r', '\n' });
                Clipboard.Clear();
                Clipboard.SetText(s);
            }

            /// <summary>
            /// Writes the values as a single tab-separated line with no trailing tab.
            /// </summary>
            internal static void PutRowIntoClipboard(double[] v)
            {
                if (OperType == ClipboardOperationType.New)
                    s = string.Empty;
                for (int i = 0; i < v.Length; i++)
                {
                    s += v[i] + "\t";
                }
                s = s.TrimEnd(new char[] { '\t' });
                Clipboard.Clear();
                Clipboard.SetText(s);
            }

            /// <summary>
            /// Appends note plus CRLF to the buffer and puts the whole buffer on the clipboard.
            /// </summary>
            internal static void WritelnIntoClipboard(string note)
            {
                if (OperType == ClipboardOperationType.New)
                    s = string.Empty;
                s += note + "\r\n";
                Clipboard.Clear();
                Clipboard.SetText(s);
            }
        }

        /// <summary>
        /// The three UIPManager subscriptions are what drive PageChanged, NavEnabledChanged and
        /// PageChanging below.
        /// </summary>
        public CustomGasController(CustomGasPageCtrl page)
        {
            this.page = page;

            page.Owner.UIPManager.PageChanged += PageChanged;
            page.Owner.UIPManager.NavEnabledChanged += NavEnabledChanged;
            page.Owner.UIPManager.PageChanging += PageChanging;

            // An empty data member binds the controls directly to the fluid object. OnValidation
            // means the fluid property is written only after the editor's Validating handler lets
            // the value through, so a cancelled MolWeightValidating or ValidatingIsent keeps the
            // fluid unchanged.
            BindingSource gd = new BindingSource(SystemState.Instance.Fluid, "");
            page.molWtEdit.DataBindings.Add("EditValue", gd, "NullableMolecularWeight", true, DataSourceUpdateMode.OnValidation);
            // Binds to the nested path IsentropicExponent.NullableValue, so an empty editor maps
            // to a null exponent.
            page.isentEdit.DataBindings.Add("EditValue", gd, "IsentropicExponent.NullableValue", true, DataSourceUpdateMode.OnValidation);

            // Registers this controller as a flow page. Next below asks FlowPagesManager whether
            // it may advance.
            FlowPagesManager.Instance.AddPage(this);
        }

        #endregion

        #region internal void Reset(object sender, EventArgs e)

        /// <summary>
        /// Resets the whole flow configuration held by UIPManager, then clears block errors on the
        /// primary element page.
        /// </summary>
        public void Reset(object sender, EventArgs e)
        {
            page.Owner.UIPManager.ResetFlowConfiguration();
            page.Owner.primaryElementPageCtrl.Controller.CleanBlockErrors();
        }

        #endregion

        public void UpdatePresentation(object sender, EventArgs e)
        {

        }

        #region public void Back(object sender, EventArgs e)

        /// <summary>
        /// Navigates to the previous page with no validation.
        /// </summary>
        public void Back(object sender, EventArgs e)
        {
            page.Owner.GoBackPage();
        }

        #endregion

        #region public void Next(object sender, EventArgs e)

        /// <summary>
        /// denComRadio index 0 means compressibility entry and index 1 means density entry, as
        /// IsMainEditable shows. In density mode, every main point's compressibility is recomputed
        /// from its system pressure, temperature and density and the fluid's molecular weight
        /// before leaving.
        /// </summary>
        public void Next(object sender, EventArgs e)
        {
            if (page.denComRadio.SelectedIndex == 1) // display by compressibility is not selected 
            {
                foreach(CustomGasPoint point in page.Owner.State.Fluid.CustomGasData.Data)
                {
                    point.Compressibility = CompressibilityFromDensity.Calculate(point.SystemPressure, point.SystemTemperature,
                        point.Density, page.Owner.State.Fluid.MolecularWeight);
                }
            }
            // The page changes only when FlowPagesManager.Next returns true. The recomputation
            // above has already run either way.
            if(FlowPagesManager.Instance.Next())
                page.Owner.GoNextPage();
        }

        #endregion

        #region public void Help(object sender, EventArgs e)

        /// <summary>
        /// Opens the help topic registered under the key "FP8".
        /// </summary>
        public void Help(object sender, EventArgs e)
        {
            page.Owner.UIPManager.Help("FP8");
        }

        #endregion

        #region private void NavEnabledChanged(NavEnabledChangedEventArgs args)

        /// <summary>
        /// Only enable changes for primaryElementPageCtrl drive this page's Next button.
        /// ManageState raises such changes for Pages.PrimaryElementSelection.
        /// </summary>
        private void NavEnabledChanged(NavEnabledChangedEventArgs args)
        {
            if (args.NameOfCtrl.Equals("primaryElementPageCtrl"))
                page.nextBtn.Enabled = args.Enable;
        }
        #endregion

        #region private void PageChanged(PageChangedEventArgs args)

        /// <summary>
        /// Raised for every page change but acts only when entering this page. On entry it
        /// refreshes unit captions, seeds grid coordinates, binds the three grids and recomputes
        /// navigation state.
        /// </summary>
        private void PageChanged(PageChangedEventArgs args)
        {
            if (args.To.Equals("customGasPageCtrl"))
            {
                Fluid fluid = page.Owner.State.Fluid;

                page.labelName.Text = fluid.Name;

                // Radio item 1, density entry, shows the current density unit in its label.
                page.denComRadio.Properties.Items[1].Description = string.Format(Properties.Resources.DensityWithUnit, Units.GetCurrentUnit("Density").ShortName);

                // Set units
                page.mainView.Columns[1].Caption = page.refView.Columns[1].Caption = string.Format("Pressure ({0})", Units.GetCurrentUnit("Pressure").ShortName);
                // One temperature caption string is shared by the main, reference and viscosity
                // views.
                page.mainView.Columns[2].Caption = page.refView.Columns[2].Caption = page.viscView.Columns[1].Caption = string.Format("Temperature ({0})", Units.GetCurrentUnit("Temperature").ShortName);
                page.mainView.Columns[3].Caption = page.refView.Columns[3].Caption = string.Format("Density ({0})", Units.GetCurrentUnit("Density").ShortName);
                page.mainView.Columns[4].Caption = page.refView.Columns[4].Caption = "Compressibility";
                page.viscView.Columns[2].Caption = string.Format(Properties.Resources.ViscosityWithUnit, Units.GetCurrentUnit("Viscosity").ShortName);
                
                // A reset is skipped only when Data[0] sits at the system minimum pressure and
                // temperature and the last density point sits at both maximums. Values are cast to
                // float before comparing, so differences smaller than single precision do not
                // force a reset.
                bool needReset = !((float)fluid.CustomGasData.Data[0].SystemTemperature == (float)fluid.TemperatureRange.SystemMinimum
                    && (float)fluid.CustomGasData.Data[CustomGasData.NumberOfDensityPoints - 1].SystemTemperature == (float)fluid.TemperatureRange.SystemMaximum
                    && (float)fluid.CustomGasData.Data[0].SystemPressure == (float)fluid.PressureRange.SystemMinimum
                    && (float)fluid.CustomGasData.Data[CustomGasData.NumberOfDensityPoints - 1].SystemPressure == (float)fluid.PressureRange.SystemMaximum);
                // Dividing by 8 gives 9 evenly spaced pressures and dividing by 6 gives 7
                // temperatures. Example: a user pressure range of 0..80 gives pdiff 10. Point 20
                // gets pressure 0 + (20 % 9) × 10 = 20 and temperature min + floor(20 / 9) × tdiff
                // = min + 2·tdiff.
                double pdiff = (fluid.PressureRange.UserMaximum - fluid.PressureRange.UserMinimum) / 8.0;
                double tdiff = (fluid.TemperatureRange.UserMaximum - fluid.TemperatureRange.UserMinimum) / 6.0;
                // 63 = 9 × 7. A point is overwritten when a reset is needed or when both its user
                // pressure and temperature are still 0, so only untouched points are seeded.
                for (int i = 0; i < 63; i++)
                    if (needReset || (fluid.CustomGasData.Data[i].UserPressure == 0.0 && fluid.CustomGasData.Data[i].UserTemperature == 0.0))
                    {
                        fluid.CustomGasData.Data[i].UserPressure = fluid.PressureRange.UserMinimum + (i) % 9 * pdiff;
                        fluid.CustomGasData.Data[i].UserTemperature = fluid.TemperatureRange.UserMinimum + (int)Math.Floor(i / 9.0) * tdiff;
                    }
                // Five viscosity temperatures span the user range in four steps. For example,
                // 0..100 gives 0, 25, 50, 75 and 100.
                double vtdiff = (fluid.TemperatureRange.UserMaximum - fluid.TemperatureRange.UserMinimum) / 4.0;
                for (int i = 0; i < 5; i++)
                    if (fluid.CustomGasData.ViscosityData[i].UserTemperature == 0.0 || needReset)
                        fluid.CustomGasData.ViscosityData[i].UserTemperature =
                            fluid.TemperatureRange.UserMinimum + (i) * vtdiff;
                
                // Column 0 shows the row counter. IsMainEditable never lets it be edited.
                page.mainView.Columns[0].FieldName = "Counter";
                page.mainView.Columns[1].FieldName = "UserPressure";
                page.mainView.Columns[1].DisplayFormat.FormatString = "F3";
                page.mainView.Columns[1].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                page.mainView.Columns[2].FieldName = "UserTemperature";
                page.mainView.Columns[2].DisplayFormat.FormatString = "F2";
                page.mainView.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                page.mainView.Columns[3].FieldName = "NullableDensity";
                page.mainView.Columns[4].FieldName = "NullableCompressibility";
                // The DataSource is assigned after seeding, so the grid first shows the filled
                // coordinates.
                page.mainGrid.DataSource = fluid.CustomGasData.Data;

                page.refView.Columns[1].FieldName = "UserPressure";
                page.refView.Columns[1].DisplayFormat.FormatString = "F3";
                page.refView.Columns[1].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                page.refView.Columns[2].FieldName = "UserTemperature";
                page.refView.Columns[2].DisplayFormat.FormatString = "F2";
                page.refView.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                page.refView.Columns[3].FieldName = "NullableDensity";
                page.refView.Columns[4].FieldName = "NullableCompressibility";
                // The reference grid binds to the separate ReferenceData list with the same field
                // layout as the main grid.
                page.refGrid.DataSource = fluid.CustomGasData.ReferenceData;

                page.viscView.Columns[0].FieldName = "Counter";
                page.viscView.Columns[1].FieldName = "UserTemperature";
                page.viscView.Columns[1].DisplayFormat.FormatString = "F2";
                page.viscView.Columns[1].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                page.viscView.Columns[2].FieldName = "NullableViscosity";
                page.viscGrid.DataSource = fluid.CustomGasData.ViscosityData;
                
                // Counter columns get no header text.
                page.mainView.Columns[0].Caption = page.viscView.Columns[0].Caption = string.Empty;
                // On every entry, the reference row is moved to the fluid's user reference
                // pressure and temperature.
                page.Owner.State.Fluid.CustomGasData.ReferenceData[0].UserPressure = page.Owner.State.Fluid.UserReferencePressure;
                page.Owner.State.Fluid.CustomGasData.ReferenceData[0].UserTemperature = page.Owner.State.Fluid.UserReferenceTemperature;
                page.mainView.Columns[0].AppearanceCell.BackColor = SystemColors.Control;
                // Clearing the focused columns leaves no cell focused when the page opens.
                page.mainView.FocusedColumn = null;
                page.viscView.FocusedColumn = null;

                // With no molecular weight stored, any leftover error text on the editor is
                // cleared.
                if (!page.Owner.State.Fluid.NullableMolecularWeight.HasValue)
                    page.molWtEdit.ErrorText = string.Empty;

                // When a positive molecular weight is already stored, the editor stops causing
                // validation.
                if (SystemState.Instance.Fluid.NullableMolecularWeight.HasValue)
                    if (SystemState.Instance.Fluid.NullableMolecularWeight.Value > 0.0)
                    {
                        page.molWtEdit.CausesValidation = false;
                    }
                // Recomputes navigation state from the freshly bound data.
                ManageState();
            }
        }
        #endregion

        /// <summary>
        /// Leaving this page records whether the fluid is complete, based on the Next button's
        /// state at that moment.
        /// </summary>
        private void PageChanging(PageChangingEventArgs args)
        {
            if (args.From.Equals("customGasPageCtrl"))
            {
                SetFluidCompleteFlag();
            }
        }

        #region internal bool IsMainEditable(GridColumn column, int rowHandle)

        /// <summary>
        /// Pressure is editable only in rows 1..7, the interior points of the first temperature
        /// row. Temperature is editable only in rows 9, 18, 27, 36 and 45, the first point of each
        /// interior temperature row. Rows 0, 8 and 54 stay at range ends. Density is editable only
        /// in density mode and compressibility only in compressibility mode. CellValueChanged
        /// copies pressure and temperature edits to the matching points in other rows.
        /// </summary>
        internal bool IsMainEditable(GridColumn column, int rowHandle)
        {
            if (column.Equals(page.mainView.Columns[0]))
                return false;
            if (column.Equals(page.mainView.Columns[1]))
                return (rowHandle >= 1 && rowHandle <= 7);
            // rowHandle % 9 == 0 picks 0, 9, …, 54. The two ends are then excluded, leaving 9..45.
            if (column.Equals(page.mainView.Columns[2]))
                return (rowHandle % 9 == 0 && rowHandle != 54 && rowHandle != 0);
            if (column.Equals(page.mainView.Columns[3]))
                return (page.denComRadio.SelectedIndex == 1);
            // Column 4 is editable only in compressibility mode. Any column not matched above
            // returns true.
            return !(column.Equals(page.mainView.Columns[4]))
                || (page.denComRadio.SelectedIndex == 0);
        }

        #endregion

        #region internal bool IsViscEditable(GridColumn column, int rowHandle)

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so viscosity (column 2) is editable in every row.
        /// Temperature (column 1) is editable only in rows 1..3, which keeps rows 0 and 4 at the
        /// range ends.
        /// </summary>
        internal bool IsViscEditable(GridColumn column, int rowHandle)
        {
            return column.Equals(page.viscView.Columns[2])
                || column.Equals(page.viscView.Columns[1])
                && (rowHandle >= 1 && rowHandle <= 3);
        }

        #endregion

        #region internal bool IsRefEditable(GridColumn column, int rowHandle)

        /// <summary>
        /// Decides by column index only and ignores the row. Density is editable in density mode,
        /// compressibility in compressibility mode, and nothing else.
        /// </summary>
        internal bool IsRefEditable(GridColumn column, int rowHandle)
        {
            int index = page.refView.Columns.IndexOf(column);
            return (index == 3 && page.denComRadio.SelectedIndex == 1)
                || (index == 4 && page.denComRadio.SelectedIndex == 0);
        }

        #endregion

        #region internal void ShowingMainEditor(object sender, CancelEventArgs e)

        /// <summary>
        /// Cancels the editor when a paste was just handled or the cell is not editable. Resetting
        /// isPasting means only the editor show right after a paste is blocked.
        /// </summary>
        internal void ShowingMainEditor(object sender, CancelEventArgs e)
        {
            GridColumn col = page.mainView.FocusedColumn;
            int row = page.mainView.FocusedRowHandle;
            if (isPasting || !IsMainEditable(col, row))
            {
                e.Cancel = true;
                isPasting = false;
                return;
            }
            page.mainView.SetAccessibleRoleClient(sender);
        }

        #endregion

        #region internal void ShowingViscEditor(object sender, CancelEventArgs e)

        internal void ShowingViscEditor(object sender, CancelEventArgs e)
        {
            GridColumn col = page.viscView.FocusedColumn;
            int row = page.viscView.FocusedRowHandle;
            if (isPasting || !IsViscEditable(col, row))
            {
                e.Cancel = true;
                isPasting = false;
                return;
            }
            page.viscView.SetAccessibleRoleClient(sender);
        }

        #endregion

        #region internal void ShowingRefEditor(object sender, CancelEventArgs e)

        internal void ShowingRefEditor(object sender, CancelEventArgs e)
        {
            GridColumn col = page.refView.FocusedColumn;
            int row = page.refView.FocusedRowHandle;
            if (isPasting || !IsRefEditable(col, row))
            {
                e.Cancel = true;
                isPasting = false;
                return;
            }
            page.refView.SetAccessibleRoleClient(sender);
        }

        #endregion    

        #region internal void MainKeyDown(object sender, KeyEventArgs e)

        /// <summary>
        /// Ctrl+V is handled only when the focused cell is editable, Ctrl+C always. Every key that
        /// reaches the end is passed to the owner's grid navigation.
        /// </summary>
        internal void MainKeyDown(object sender, KeyEventArgs e)
        {
            GridColumn col = page.mainView.FocusedColumn;
            int row = page.mainView.FocusedRowHandle;
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V && IsMainEditable(col, row))
            {
                isPasting = true;
                bool error = false;
                string[] arr = null;
                try
                {
                    // If the clipboard holds no text, GetData returns null and Split throws. The
                    // catch turns that into the error flag.
                    string str = (string)Clipboard.GetData(DataFormats.Text);
                    // Splitting on newline, tab and semicolon flattens rows and columns alike into
                    // one sequence of values. A leftover '\r' is trailing white space, which
                    // double.Parse accepts.
                    arr = str.Split('\n', '\t', ';');
                }
                catch
                {
                    error = true;
                }
                // Returns without marking the key handled and without calling grid navigation.
                if (arr == null || arr.Length == 0 || error)
                    return;
                // Only density (3) and compressibility (4) accept pasted values. For other
                // editable columns, only the focus is restored.
                int cnum = page.mainView.Columns.IndexOf(col);
                if (cnum == 3 || cnum == 4)
                {
                    // Fills from the focused row downward. A missing value throws
                    // IndexOutOfRangeException, and an unparsable one throws FormatException; each
                    // is swallowed per row, so that row is left unchanged. Example: focus on row
                    // 60 with five values fills rows 60..62 and ignores the rest.
                    for (int i = row; i < 63; i++)
                        try
                        {
                            double val = double.Parse(arr[i - row]);
                            if (cnum == 3)
                                page.Owner.State.Fluid.CustomGasData.Data[i].NullableDensity = val;
                            else
                                page.Owner.State.Fluid.CustomGasData.Data[i].Compressibility = val;
                            // Calls CellValueChanged directly, as if the value had been typed, so
                            // each pasted value's paired quantity is recomputed.
                            CellValueChangedEventArgs e1 = new CellValueChangedEventArgs(i,col, val);
                            CellValueChanged(this, e1);
                        }
                        catch
                        { 
                        }
                    // isPasted = true skips the pressure and temperature checks and checks only
                    // density and compressibility.
                    ValidateMainPoints(true);
                }
                // Puts focus back on the cell the paste started from.
                page.mainView.FocusedRowHandle = row;
                page.mainView.FocusedColumn = col;
                e.Handled = true;
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                CopyDataToClipboard();
            }
            page.Owner.controller.ProcessGridNavigation(page, page.mainGrid, e);
        }

        /// <summary>
        /// Copies the bounding rectangle of the selected cells, including any unselected cells
        /// inside it. Column indexes are shifted down by one, so 0 is pressure and 3 is
        /// compressibility. The counter column becomes -1 and matches no case, which leaves 0 in
        /// its slot. Pressure and temperature are copied as system values, density as the user
        /// value.
        /// </summary>
        private void CopyDataToClipboard()
        {
            GridCell[] cells = page.mainView.GetSelectedCells();
            int minRow = int.MaxValue;
            int maxRow = int.MinValue;
            int minColumn = int.MaxValue;
            int maxColumn = int.MinValue;
            foreach (GridCell cell in cells)
            {
                minRow = Math.Min(minRow, cell.RowHandle);
                maxRow = Math.Max(maxRow, cell.RowHandle);
                minColumn = Math.Min(minColumn, page.mainView.Columns.IndexOf(cell.Column) - 1);
                maxColumn = Math.Max(maxColumn, page.mainView.Columns.IndexOf(cell.Column) - 1);
            }

            // More than one column gives a matrix. Example: rows 2..4 across pressure and
            // temperature make m[2,3] and produce 3 lines of 2 tab-separated values.
            if (maxColumn - minColumn > 0) // copy Matrix
            {
                double[,] m = new double[maxColumn - minColumn + 1, maxRow - minRow + 1];
                for (int i = minRow; i <= maxRow; i++)
                {
                    for (int j = minColumn; j <= maxColumn; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                m[j - minColumn, i - minRow] = page.Owner.State.Fluid.CustomGasData.Data[i].SystemPressure;
                                break;
                            case 1:
                                m[j - minColumn, i - minRow] = page.Owner.State.Fluid.CustomGasData.Data[i].SystemTemperature;
                                break;
                            case 2:
                                m[j - minColumn, i - minRow] = page.Owner.State.Fluid.CustomGasData.Data[i].UserDensity;
                                break;
                            case 3:
                                m[j - minColumn, i - minRow] = page.Owner.State.Fluid.CustomGasData.Data[i].Compressibility;
                                break;
                        }
                    }
                }
                ClipboardHelper.PutMatrixIntoClipboard(m);
            }
            else // copy Vector
            {
                // A single column is copied as one value per line.
                double[] vtemp = new double[maxRow - minRow + 1];
                for (int i = minRow; i <= maxRow; i++)
                {
                    switch (minColumn)
                    {
                        case 0:
                            vtemp[i - minRow] = page.Owner.State.Fluid.CustomGasData.Data[i].SystemPressure;
                            break;
                        case 1:
                            vtemp[i - minRow] = page.Owner.State.Fluid.CustomGasData.Data[i].SystemTemperature;
                            break;
                        case 2:
                            vtemp[i - minRow] = page.Owner.State.Fluid.CustomGasData.Data[i].UserDensity;
                            break;
                        case 3:
                            vtemp[i - minRow] = page.Owner.State.Fluid.CustomGasData.Data[i].Compressibility;
                            break;
                    }
                }
                ClipboardHelper.PutColumnIntoClipboard(vtemp);
            }
        }

        #endregion

        #region internal void ViscKeyDown(object sender, KeyEventArgs e)

        /// <summary>
        /// Paste works only in the viscosity column and fills rows from the focused one to 4.
        /// Unlike MainKeyDown, grid navigation runs only for keys other than Ctrl+V and Ctrl+C.
        /// </summary>
        internal void ViscKeyDown(object sender, KeyEventArgs e)
        {
            GridColumn col = page.viscView.FocusedColumn;
            int row = page.viscView.FocusedRowHandle;
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V && IsViscEditable(col, row))
            {
                isPasting = true;
                string[] arr = null;
                bool error = false;
                try
                {
                    string str = (string)Clipboard.GetData(DataFormats.Text);
                    arr = str.Split('\n', '\t', ';');
                }
                catch
                {
                    error = true;
                }
                if (arr == null || arr.Length == 0 || error)
                    return;
                int cnum = page.viscView.Columns.IndexOf(col);
                if (cnum == 2)
                {
                    // As in MainKeyDown, a missing or unparsable value leaves that row unchanged
                    // and the loop continues.
                    for (int i = row; i < 5; i++)
                        try
                        {
                            double val = double.Parse(arr[i - row]);
                            page.Owner.State.Fluid.CustomGasData.ViscosityData[i].NullableViscosity = val;
                        }
                        catch(Exception)
                        {
                        }
                    // Pasted viscosities skip CellValueChanged-style handling, so the table is
                    // revalidated and navigation recomputed here.
                    ValidateViscosityPoints();
                    ManageState();
                }
                page.viscView.FocusedRowHandle = row;
                page.viscView.FocusedColumn = col;
                e.Handled = true;
            }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
            {
                GridCell[] cells = page.viscView.GetSelectedCells();
                int minRow = int.MaxValue;
                int maxRow = int.MinValue;
                int minColumn = int.MaxValue;
                int maxColumn = int.MinValue;
                foreach (GridCell cell in cells)
                {
                    minRow = Math.Min(minRow, cell.RowHandle);
                    maxRow = Math.Max(maxRow, cell.RowHandle);
                    // Indexes shifted by one: 0 is user temperature and 1 is user viscosity. The
                    // counter column maps to -1 and adds nothing.
                    minColumn = Math.Min(minColumn, page.viscView.Columns.IndexOf(cell.Column) - 1);
                    maxColumn = Math.Max(maxColumn, page.viscView.Columns.IndexOf(cell.Column) - 1);
                }
                string str = "";
                for (int i = minRow; i <= maxRow; i++)
                {
                    for (int j = minColumn; j <= maxColumn; j++)
                    {
                        switch (j)
                        {
                            case 0:
                                str += page.Owner.State.Fluid.CustomGasData.ViscosityData[i].UserTemperature;
                                break;
                            case 1:
                                str += page.Owner.State.Fluid.CustomGasData.ViscosityData[i].UserViscosity;
                                break;
                        }
                        // Tabs go only between columns. Each row ends with Environment.NewLine.
                        if (j != maxColumn)
                            str += '\t';
                    }
                    str = str.TrimEnd(new char[] { '\t' });
                    str += Environment.NewLine;
                }
                Clipboard.Clear();
                // The clipboard is cleared in any case, but Clipboard.SetText rejects an empty
                // string, so empty text is not set.
                if (str != "")
                    Clipboard.SetText(str);
            }
            else
            { 
                page.Owner.controller.ProcessGridNavigation(page, page.viscGrid, e);
            }
        }
        #endregion

        #region internal void ViscCellValueChanged(object sender, CellValueChangedEventArgs e)

        /// <summary>
        /// An edited viscosity temperature passes its row to SetViscosityListToEmpty before
        /// navigation is recomputed.
        /// </summary>
        internal void ViscCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.Equals(page.viscView.Columns[1])) // changed temp
            {
                SystemState.Instance.Fluid.CustomGasData.SetViscosityListToEmpty(e.RowHandle);
            }
            ManageState();
        }

        #endregion

        #region internal void CellValueChanged(object sender, CellValueChangedEventArgs e)

        /// <summary>
        /// Keeps the 9 × 7 table consistent after one cell changes and pairs density with
        /// compressibility. It is also called directly by MainKeyDown for pasted values.
        /// </summary>
        internal void CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int row = e.RowHandle;
            if (e.Column.Equals(page.mainView.Columns[1]))	// changed pres
            {
                SystemState.Instance.Fluid.CustomGasData.SetDensityListToEmpty(row);
                // A pressure edited at row r (1..7) is copied to r+9, r+18, …, r+54, the same
                // pressure position in every temperature row. For example, row 3 updates rows 12,
                // 21, 30, 39, 48 and 57, and each gets SetDensityListToEmpty.
                for (int i = 1; i < 7; i++)
                {
                    SystemState.Instance.Fluid.CustomGasData.Data[i * 9 + row].UserPressure = SystemState.Instance.Fluid.CustomGasData.Data[row].UserPressure;
                    SystemState.Instance.Fluid.CustomGasData.SetDensityListToEmpty(i * 9 + row);
                }
            }
            else if (e.Column.Equals(page.mainView.Columns[2]))	// changed temp
            {
                SystemState.Instance.Fluid.CustomGasData.SetDensityListToEmpty(row);
                // A temperature edited at row r (9..45) is copied to r+1..r+8, the rest of that
                // temperature row. For example, row 18 updates 19..26.
                for (int i = 1; i < 9; i++)
                {
                    SystemState.Instance.Fluid.CustomGasData.Data[row + i].UserTemperature = SystemState.Instance.Fluid.CustomGasData.Data[row].UserTemperature;
                    SystemState.Instance.Fluid.CustomGasData.SetDensityListToEmpty(row + i);
                }
            }
            else if (page.mainView.Columns.IndexOf(e.Column) == 3) // changed density
            {
                CustomGasPoint data = page.Owner.State.Fluid.CustomGasData.Data[row];
                // CompressibilityFromDensity reads the fluid's Density, so the point's density is
                // placed there for the call and the previous value is put back afterwards.
                double bp = page.Owner.State.Fluid.Density.SystemValue;
                page.Owner.State.Fluid.Density.SystemValue = data.Density;
                data.Compressibility = page.Owner.State.CompressibilityFromDensity(data.SystemPressure, data.SystemTemperature);
                page.Owner.State.Fluid.Density.SystemValue = bp;
                // Clears any stale error on the compressibility cell that was just derived.
                data.SetColumnError(page.mainView.Columns[4].FieldName, string.Empty);
            }
            else if (page.mainView.Columns.IndexOf(e.Column) == 4) // changed compressibility
            {
                CustomGasPoint data = page.Owner.State.Fluid.CustomGasData.Data[row];
                // Same swap as above in reverse: the fluid's Compressibility temporarily holds the
                // point's value while density is derived, then is restored.
                double bp = page.Owner.State.Fluid.Compressibility.Value;
                page.Owner.State.Fluid.Compressibility.Value = data.Compressibility;
                data.Density = page.Owner.State.DensityFromCompressibility(data.SystemPressure, data.SystemTemperature);
                page.Owner.State.Fluid.Compressibility.Value = bp;
                data.SetColumnError(page.mainView.Columns[3].FieldName, string.Empty);
            }
            ManageState();
            // Refreshes so the derived value appears in its cell.
            page.mainView.RefreshData();
        }

        #endregion

        #region internal void MolWeightChanged(object sender, EventArgs e)

        /// <summary>
        /// Enables the rest of the page only when the text parses to a positive number.
        /// </summary>
        internal void MolWeightChanged(object sender, EventArgs e)
        {
            page.Owner.controller.UpdateValidation((TextEdit)sender);

            double molWt;
            EnableEverything(page.molWtEdit.Text.Length > 0
                && double.TryParse(page.molWtEdit.Text, out molWt) && molWt > 0.0);

            ManageState();

            // With OnValidation binding, emptying the editor does not write to the fluid. This
            // clears the stored molecular weight so it no longer keeps the old positive value.
            if (page.Visible && string.IsNullOrEmpty(page.molWtEdit.Text) &&
                SystemState.Instance.Fluid.NullableMolecularWeight > 0.0)
                SystemState.Instance.Fluid.NullableMolecularWeight = null;
        }

        #endregion

        #region internal void DensityCompressibilityChanged(object sender, EventArgs e)

        /// <summary>
        /// Raised when the density/compressibility mode changes. Both views are refreshed and
        /// navigation recomputed, because the required reference column depends on the mode.
        /// </summary>
        internal void DensityCompressibilityChanged(object sender, EventArgs e)
        {
            page.mainView.RefreshData();
            page.refView.RefreshData();
            ManageState();
        }

        #endregion

        #region internal void ValidateViscosityCell(object sender, BaseContainerValidateEditorEventArgs e)

        /// <summary>
        /// Reads the focused row and column, so callers must move focus to the cell first, as
        /// ValidateViscosityPoints does.
        /// </summary>
        internal void ValidateViscosityCell(object sender, BaseContainerValidateEditorEventArgs e)
        {
            int row = page.viscView.FocusedRowHandle;
            GridColumn col = page.viscView.FocusedColumn;

            double val;
            try
            {
                val = double.Parse(e.Value.ToString());
            }
            catch
            {
                e.Valid = false;
                string msg = Properties.Resources.ErrMessage5;
                e.ErrorText = msg;
                page.viscGrid.CausesValidation = false;
                return;
            }

            if (col.Equals(page.viscView.Columns[1]))
            {
                int pointCount = CustomGasData.NumberOfViscosityPoints;
                // Temperature must lie within a quarter step of its evenly spaced slot, in
                // internal units. Example: a system range of 0..100 with 5 points gives step 25.
                // Row 2 expects 50 and accepts 43.75..56.25.
                double step = (page.Owner.State.Fluid.TemperatureRange.SystemMaximum - page.Owner.State.Fluid.TemperatureRange.SystemMinimum) / (pointCount - 1);
                double r = Units.ConvertToInt("Temperature", val);
                double t = page.Owner.State.Fluid.TemperatureRange.SystemMinimum + step * row;
                double diff = step * 0.25;
                if (r < t - diff || r > t + diff)
                {
                    page.refView.EditingValue = t;
                    string msg = string.Format(Properties.Resources.ErrMessage18, 
                        Units.ConvertFromInt("Temperature", t - diff), Units.ConvertFromInt("Temperature", t + diff), Units.GetCurrentUnit("Temperature").ShortName);
                    e.ErrorText = msg;
                    e.Valid = false;
                    return;
                }
            }
            // Viscosity must be strictly positive.
            if (col.Equals(page.viscView.Columns[2]) && val <= 0.0)
            {
                e.Valid = false;
                string msg = string.Format(Properties.Resources.ErrMessage28, 0.0);
                e.ErrorText = msg;
                page.viscGrid.CausesValidation = false;
                return;
            }
            e.ErrorText = null;
        }
        #endregion

        #region internal bool ValidateViscosityPoints()

        /// <summary>
        /// For each row, clears old errors, moves focus to each editable cell so
        /// ValidateViscosityCell checks the right one, and stores the result as a per-column error
        /// on the point. Focus is left on the last cell checked.
        /// </summary>
        internal bool ValidateViscosityPoints()
        {
            bool valid = true;
            // Expects the BindingList that PageChanged assigned to the viscosity grid.
            BindingList<ViscosityPoint> data = page.viscGrid.DataSource as BindingList<ViscosityPoint>;
            foreach (ViscosityPoint point in data)
            {
                point.ClearErrors();
                page.viscView.FocusedRowHandle = data.IndexOf(point);
                page.viscView.FocusedColumn = page.viscView.Columns[1];
                if (IsViscEditable(page.viscView.Columns[1], page.viscView.FocusedRowHandle))
                {
                    BaseContainerValidateEditorEventArgs be = new BaseContainerValidateEditorEventArgs(point.UserTemperature);
                    ValidateViscosityCell(this, be);
                    if (!be.Valid)
                        valid = false;
                    point.SetColumnError(page.viscView.FocusedColumn.FieldName, be.Valid ? string.Empty : be.ErrorText);
                }
                
                page.viscView.FocusedColumn = page.viscView.Columns[2];
                if (IsViscEditable(page.viscView.Columns[2], page.viscView.FocusedRowHandle))
                {
                    BaseContainerValidateEditorEventArgs be = new BaseContainerValidateEditorEventArgs(point.Viscosity);
                    ValidateViscosityCell(this, be);
                    if (!be.Valid)
                        valid = false;
                    point.SetColumnError(page.viscView.FocusedColumn.FieldName, be.Valid ? string.Empty : be.ErrorText);
                }
            }
            return valid;
        }

        #endregion

        #region internal void ValidateReferenceCell(object sender, BaseContainerValidateEditorEventArgs e)

        /// <summary>
        /// Reference density and compressibility must parse and be strictly positive. The row is
        /// not used in the checks.
        /// </summary>
        internal void ValidateReferenceCell(object sender, BaseContainerValidateEditorEventArgs e)
        {
            int row = page.refView.FocusedRowHandle;
            GridColumn col = page.refView.FocusedColumn;

            double val;
            try
            {
                val = double.Parse(e.Value.ToString());
            }
            catch
            {
                e.Valid = false;
                string msg = Properties.Resources.ErrMessage5;
                e.ErrorText = msg;
                page.refGrid.CausesValidation = false;
                return;
            }

            if (col.Equals(page.refView.Columns[4]) && val <= 0.0)
            {
                e.Valid = false;
                string msg = string.Format(Properties.Resources.ErrMessage28, 0.0);
                e.ErrorText = msg;
                page.refGrid.CausesValidation = false;
                return;
            }

            if (col.Equals(page.refView.Columns[3]) && val <= 0.0)
            {
                e.Valid = false;
                string msg = string.Format(Properties.Resources.ErrMessage28, 0.0);
                e.ErrorText = msg;
                page.refGrid.CausesValidation = false;
                return;
            }

            e.ErrorText = null;
        }

        #endregion

        #region internal bool ValidateReference()

        /// <summary>
        /// A point with NoteError text also counts as invalid. Each check moves refView focus
        /// first, because ValidateReferenceCell reads the focused column.
        /// </summary>
        internal bool ValidateReference()
        {
            bool valid = true;
            BindingList<CustomGasPoint> data = page.refView.DataSource as BindingList<CustomGasPoint>;
            foreach (CustomGasPoint point in data)
            {
                if (!string.IsNullOrEmpty(point.NoteError))
                    valid = false;
                page.refView.FocusedRowHandle = data.IndexOf(point);
                page.refView.FocusedColumn = page.refView.Columns[3];
                BaseContainerValidateEditorEventArgs be = new BaseContainerValidateEditorEventArgs(point.Density);
                ValidateReferenceCell(this, be);
                if (!be.Valid)
                    valid = false;
                point.SetColumnError(page.refView.FocusedColumn.FieldName, valid ? string.Empty : be.ErrorText);

                page.refView.FocusedColumn = page.refView.Columns[4];
                be = new BaseContainerValidateEditorEventArgs(point.Compressibility);
                ValidateReferenceCell(this, be);
                if (!be.Valid)
                    valid = false;
                point.SetColumnError(page.refView.FocusedColumn.FieldName, valid ? string.Empty : be.ErrorText);
            }
            return valid;
        }

        #endregion

        #region internal void ValidateMainCell(object sender, BaseContainerValidateEditorEventArgs e)

        /// <summary>
        /// Pressure and temperature must each sit within a quarter step of their slot in the system
        /// range. Density and compressibility must be positive. Like the other cell validators, it
        /// reads the focused cell.
        /// </summary>
        internal void ValidateMainCell(object sender, BaseContainerValidateEditorEventArgs e)
        {
            Fluid fluid = page.Owner.State.Fluid;
            int row = page.mainView.FocusedRowHandle;
            GridColumn col = page.mainView.FocusedColumn;

            double val;
            try
            {
                val = double.Parse(e.Value.ToString());
            }
            catch
            {
                e.Valid = false;
                string msg = Properties.Resources.ErrMessage5;
                e.ErrorText = msg;
                page.mainGrid.CausesValidation = false;
                return;
            }

            if (col.Equals(page.mainView.Columns[1]))
            {
                int pointCount = CustomGasData.NumberOfPressurePoints;
                double step = (fluid.PressureRange.SystemMaximum - fluid.PressureRange.SystemMinimum) / (pointCount - 1);
                double r = Units.ConvertToInt("Pressure", val);
                // Pressure slots use the raw row, which matches since editable pressures are rows
                // 1..7. With 9 points over 0..800, step is 100, row 3 expects 300, and the
                // tolerance is ±25.
                double t = fluid.PressureRange.SystemMinimum + step * row;
                double tol = step * 0.25;
                if (r < t - tol || r > t + tol)
                {
                    e.Valid = false;
                    Units.GetCurrentUnit("Pressure");
                    string msg = string.Format(
                        Properties.Resources.ErrMessage18,
                        Units.ConvertFromInt("Pressure", t - tol),
                        Units.ConvertFromInt("Pressure", t + tol),
                        Units.GetCurrentUnit("Pressure").ShortName);
                    e.ErrorText = msg;
                    page.mainGrid.CausesValidation = false;
                    return;
                }
                else
                    e.ErrorText = null;
            }
            if (col.Equals(page.mainView.Columns[2]))
            {
                int pointCount = CustomGasData.NumberOfTemperaturePoints;
                double step = (fluid.TemperatureRange.SystemMaximum - fluid.TemperatureRange.SystemMinimum) / (pointCount - 1);
                double r = Units.ConvertToInt("Temperature", val);
                // Integer division by NumberOfPressurePoints gives the temperature index. Row 27
                // with 9 pressure points maps to slot 3, expecting min + 3·step.
                double t = fluid.TemperatureRange.SystemMinimum + step * (row / CustomGasData.NumberOfPressurePoints);
                double tol = step * 0.25;
                if (r < t - tol || r > t + tol)
                {
                    e.Valid = false;
                    Units.GetCurrentUnit("Temperature");
                    string msg = string.Format(
                        Properties.Resources.ErrMessage18,
                        Units.ConvertFromInt("Temperature", t - tol),
                        Units.ConvertFromInt("Temperature", t + tol), Units.GetCurrentUnit("Temperature").ShortName);
                    e.ErrorText = msg;
                    page.mainGrid.CausesValidation = false;
                    return;
                }
                else
                    e.ErrorText = null;

            }

            if (col.Equals(page.mainView.Columns[4]) && val <= 0.0)
            {
				e.Valid = false;
                string msg = string.Format(Properties.Resources.ErrMessage28, 0.0);
                e.ErrorText = msg;
                page.mainGrid.CausesValidation = false;
                return;
            }

            if (col.Equals(page.mainView.Columns[3]) && val <= 0.0)
            {
                e.Valid = false;
                string msg = string.Format(Properties.Resources.ErrMessage28, 0.0);
                e.ErrorText = msg;
                page.mainGrid.CausesValidation = false;
                return;
            }           
        }

        #endregion

        #region internal bool ValidateMainPoints()

        /// <summary>
        /// Validates every editable cell of the main table and returns false if any fails. The
        /// focused cell is saved and restored, because the loop moves focus for each check.
        /// </summary>
        internal bool ValidateMainPoints(bool isPasted)
        {
            bool valid = true;
			// When the grid has not been bound yet, this simulates entering the page so
			// PageChanged binds and seeds the data first.
			if(page.mainGrid.DataSource == null)
            {
                PageChangedEventArgs args = new PageChangedEventArgs();
                args.To = Pages.CustomGasPageCtrl;
                PageChanged(args);
            }
            BindingList<CustomGasPoint> data = page.mainGrid.DataSource as BindingList<CustomGasPoint>;
            GridColumn col = page.mainView.FocusedColumn;
            int row = page.mainView.FocusedRowHandle;
            foreach (CustomGasPoint point in data)
            {
                page.mainView.FocusedRowHandle = data.IndexOf(point);
                page.mainView.FocusedColumn = page.mainView.Columns[1];
                // A pressure error is written only on failure, so a previous pressure error on the
                // point is not cleared here.
                if (IsMainEditable(page.mainView.Columns[1], page.mainView.FocusedRowHandle) && !isPasted)
                {
                    BaseContainerValidateEditorEventArgs be = new BaseContainerValidateEditorEventArgs(point.UserPressure);
                    ValidateMainCell(this, be);
                    if (!be.Valid)
                    {
                        point.SetColumnError(page.mainView.FocusedColumn.FieldName, be.ErrorText);
                        valid = false;
                    }
                }

                page.mainView.FocusedColumn = page.mainView.Columns[2];
                if (IsMainEditable(page.mainView.Columns[2], page.mainView.FocusedRowHandle) && !isPasted)
                {
                    BaseContainerValidateEditorEventArgs be = new BaseContainerValidateEditorEventArgs(point.UserTemperature);
                    ValidateMainCell(this, be);
                    if (!be.Valid)
                        valid = false;
                    point.SetColumnError(page.mainView.FocusedColumn.FieldName, be.Valid ? string.Empty : be.ErrorText);
                }

                page.mainView.FocusedColumn = page.mainView.Columns[3];
                if (IsMainEditable(page.mainView.Columns[3], page.mainView.FocusedRowHandle))
                {
                    BaseContainerValidateEditorEventArgs be = new BaseContainerValidateEditorEventArgs(point.Density);

                    ValidateMainCell(this, be);
                    if (!be.Valid)
                        valid = false;
                    point.SetColumnError(page.mainView.FocusedColumn.FieldName, be.Valid ? string.Empty : be.ErrorText);
                }

                page.mainView.FocusedColumn = page.mainView.Columns[4];
                if (IsMainEditable(page.mainView.Columns[4], page.mainView.FocusedRowHandle))
                {
                    BaseContainerValidateEditorEventArgs be = new BaseContainerValidateEditorEventArgs(point.Compressibility);
                    ValidateMainCell(this, be);
                    if (!be.Valid)
                        valid = false;
                    point.SetColumnError(page.mainView.FocusedColumn.FieldName, be.Valid ? string.Empty : be.ErrorText);
                }
            }
            page.mainView.FocusedRowHandle = row;
            page.mainView.FocusedColumn = col;
            return valid;
        }

        #endregion

        #region internal void ValidatingIsent(object sender, CancelEventArgs e)

        /// <summary>
        /// Empty input is handled by CheckEmpty. Non-numeric text and values outside the exclusive
        /// range 1..1,000,000 set an error and cancel. Example: 1.4 passes and 1.0 fails.
        /// </summary>
        internal void ValidatingIsent(object sender, CancelEventArgs e)
        {
            TextEdit t = (TextEdit)sender;
           
            if (page.Owner.controller.CheckEmpty(t))
            {
                e.Cancel = true;
                return;
            }
            try
            {
                double value = double.Parse(page.isentEdit.EditValue.ToString());
            }
            catch
            {
                page.isentEdit.ErrorText = Properties.Resources.ErrMessage5;
                e.Cancel = true;
                t.CausesValidation = false;
                return;
            }
            
            double ie = double.Parse(page.isentEdit.EditValue.ToString());
            if (ie <= 1.0d || ie >= 1000000.0d)
            {
                page.isentEdit.ErrorText = string.Format(
                    "The Isentropic Exponent of {0} is outside the allowed range of {1} to {2}. Please correct the value and try again.",
                    ie, 1.0d, 1000000.0d);
                e.Cancel = true;
                t.CausesValidation = false;
            }
        }
        #endregion

        #region internal void ManageState()

        /// <summary>
        /// Does nothing while the page is hidden. Otherwise it enables navigation to the primary
        /// element page only when every required input is present.
        /// </summary>
        internal void ManageState()
        {
            if (!page.Visible)
                return;
            bool isEnabled = true;
            // Every viscosity, and every main point's density and compressibility, must be
            // non-zero.
            foreach (ViscosityPoint p in page.Owner.State.Fluid.CustomGasData.ViscosityData)
                isEnabled &= p.Viscosity != 0.0;
            bool isEnabledD = true;
            foreach (CustomGasPoint p in page.Owner.State.Fluid.CustomGasData.Data)
                isEnabledD &= p.Compressibility != 0.0 && p.Density != 0.0;

            // Also required: molecular weight and isentropic exponent texts present, no exponent
            // error, and the reference row's value for the current mode non-zero.
            page.Owner.UIPManager.NavEnabledChange(Pages.PrimaryElementSelection, (page.molWtEdit.Text.Length > 0
                && page.isentEdit.Text.Length > 0 && page.isentEdit.ErrorText.Length == 0) && isEnabled && isEnabledD
                && ((page.Owner.State.Fluid.CustomGasData.ReferenceData[0].Density != 0.0 && page.denComRadio.SelectedIndex == 1)
                || (page.Owner.State.Fluid.CustomGasData.ReferenceData[0].Compressibility != 0.0 && page.denComRadio.SelectedIndex == 0)));
            // A molecular-weight error disables Next even if the navigation change above enabled
            // it.
            if (!DevExpress.XtraPrinting.Native.Helper.IsEmpty(page.molWtEdit.ErrorText))
            {
                page.nextBtn.Enabled = false;
            }
        }

        #endregion

        #region internal void EnableEverything(bool enable)

        /// <summary>
        /// Enables or disables every input group except the molecular weight editor. Disabling also
        /// clears selections in all three views.
        /// </summary>
        internal void EnableEverything(bool enable)
        {
            page.viscGroup.Enabled = enable;
            page.isentGroup.Enabled = enable;
            page.refGrid.Enabled = page.mainGrid.Enabled = enable;
            page.denComRadio.Enabled = enable;
            page.enterLbl.Enabled = page.refPropLbl.Enabled = enable;
            page.viscGrid.Enabled = enable;
            if (!enable)
            {
                page.mainView.ClearSelection();
                page.refView.ClearSelection();
                page.viscView.ClearSelection();
            }
        }

        #endregion

        #region public void ValidateFields()

        /// <summary>
        /// Runs all three validations without short-circuiting, so every table gets its error
        /// marks. The grids' editor validation is turned back on in finally, even if a check
        /// throws.
        /// </summary>
        public void ValidateFields()
        {
            try
            {
                page.TurnOffValidateEditorInGrids();
                ValidateMainPoints(false);
                ValidateViscosityPoints();
                ValidateReference();
            }
            finally
            {
                page.TurnOnValidateEditorInGrids();
            }
        }

        #endregion

        #region internal void IsentChanged(object sender, EventArgs e)

        /// <summary>
        /// Recomputes navigation state on every isentropic exponent change.
        /// </summary>
        internal void IsentChanged(object sender, EventArgs e)
        {
            ManageState();
        }

        #endregion

        #region internal void MolWeightValidating(object sender, CancelEventArgs e)

        /// <summary>
        /// Because binding uses OnValidation, cancelling here keeps a bad value out of the fluid.
        /// CheckPropertiesChanges runs only for an accepted value.
        /// </summary>
        internal void MolWeightValidating(object sender, CancelEventArgs e)
        {
            TextEdit t = (TextEdit)sender;
            if (page.Owner.controller.CheckEmpty(t))
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            page.molWtEdit.ErrorText = null;
            double val;
            if (!double.TryParse(page.molWtEdit.Text, out val))
            {
                page.molWtEdit.ErrorText = Properties.Resources.ErrMessage5;
                e.Cancel = true;
                t.CausesValidation = false;
            }
            else if (val <= 0.0)
            {
                page.molWtEdit.ErrorText = string.Format(Properties.Resources.ErrMessage28, 0.0);
                e.Cancel = true;
                t.CausesValidation = false;
            }
            if (!e.Cancel)
                CheckPropertiesChanges();
        }

        #endregion

        #region private void CheckPropertiesChanges()

        /// <summary>
        /// Acts only when both old and new editor values exist and the current flow page is this
        /// one. The fluid still holds the previous weight at this point, since binding writes after
        /// validation.
        /// </summary>
        private void CheckPropertiesChanges()
        {
            if (page.molWtEdit.OldEditValue == null || page.molWtEdit.EditValue == null)
                return;
            if (FlowPagesManager.Instance.CurrentPage == null || !FlowPagesManager.Instance.CurrentPage.PageName.Equals("CustomGasPage"))
                return;

            double oldVal;
            double newVal;
            bool oldParsed = double.TryParse(page.molWtEdit.OldEditValue.ToString(), out oldVal);
            bool newParsed = double.TryParse(page.molWtEdit.EditValue.ToString(), out newVal);

            //If the new mol Wt. is different than the old one, and if the user has data in the table
            if (oldParsed && newParsed && newVal != SystemState.Instance.Fluid.MolecularWeight &&
                SystemState.Instance.Fluid.CustomGasData.IsExistChanges())
            {
                if (System.Windows.Forms.MessageBox.Show(Properties.Resources.MolWtDeleted, "Warning",
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    if (newVal.Equals(string.Empty))
                        EnableEverything(false);
                    // On OK, all custom gas data and the isentropic exponent are cleared and both
                    // views refreshed.
                    SystemState.Instance.Fluid.CustomGasData.SetAllToEmpty();
                    SystemState.Instance.Fluid.IsentropicExponent.NullableValue = null;
                    page.mainView.RefreshData();
                    page.refView.RefreshData();
                    page.mainView.ClearSelection();
                    page.refView.ClearSelection();
                }
                else
                {
                    // On Cancel, the editor goes back to the stored weight, or to the old editor
                    // value when none is stored. Validation is suppressed during the assignment so
                    // this check is not re-entered.
                    page.molWtEdit.CausesValidation = false;
                    page.molWtEdit.EditValue = Equals(SystemState.Instance.Fluid.NullableMolecularWeight, null) ? page.molWtEdit.OldEditValue
                        : SystemState.Instance.Fluid.NullableMolecularWeight;
                    page.molWtEdit.CausesValidation = true;
                }
            }
        }

        #endregion

        #region internal void RefCellValueChanged(object sender, CellValueChangedEventArgs e)

        /// <summary>
        /// Pairs density and compressibility for the reference row. Unlike CellValueChanged, it
        /// leaves the fluid's Density or Compressibility set to this reference point's value.
        /// </summary>
        internal void RefCellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            int row = e.RowHandle;
            if (page.refView.Columns.IndexOf(e.Column) == 3) // changed density
            {
                CustomGasPoint data = page.Owner.State.Fluid.CustomGasData.ReferenceData[row];
                page.Owner.State.Fluid.Density.SystemValue = data.Density;
                data.Compressibility = page.Owner.State.CompressibilityFromDensity(data.SystemPressure, data.SystemTemperature);
                data.SetColumnError(page.refView.Columns[4].FieldName, string.Empty);
            }
            else if (page.refView.Columns.IndexOf(e.Column) == 4) // changed compressibility
            {
                CustomGasPoint data = page.Owner.State.Fluid.CustomGasData.ReferenceData[row];
                page.Owner.State.Fluid.Compressibility.Value = data.Compressibility;
                data.Density = page.Owner.State.DensityFromCompressibility(data.SystemPressure, data.SystemTemperature);
                data.SetColumnError(page.refView.Columns[3].FieldName, string.Empty);
            }
            page.refView.RefreshData();
            ManageState();
        }

        #endregion

        #region private void SetFluidCompleteFlag()

        /// <summary>
        /// A disabled Next button marks the fluid incomplete. For fluid ID 16 in the incomplete
        /// online flow-configuration state, coefficients are generated and any exception is
        /// swallowed. Every other ID is marked incomplete.
        /// </summary>
        private void SetFluidCompleteFlag()
        {
            if (!page.nextBtn.Enabled)
            {
                page.Owner.State.Fluid.Complete = false;
                return;
            }
            int id = page.Owner.State.Fluid.ID;
            if (id == 16)
            {
                if (SystemState.Instance.AppState.GetCurrentState() == EAStateConst.EAOnlineFlowConfigInComplete)
                {
                    try
                    {
                        page.Owner.UIPManager.GenerateCoefficients();
                    }
                    catch (Exception) { }
                }
            }
            else
            {
                page.Owner.State.Fluid.Complete = false;
            }
        }

        #endregion

        #region IFlowPage Members

        public string ScreenName
        {
            get { return name; }
        }

        const string name = "Fluid Properties";

        /// <summary>
        /// CheckPropertiesChanges compares the current flow page against this name.
        /// </summary>
        public string PageName
        {
            get { return "CustomGasPage"; }
        }

        public void Activate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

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

        /// <summary>
        /// The getter asks the owner. The setter raises a navigation change only when the value
        /// actually differs.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return page.Owner.PageIsEnabled(Pages.CustomGasPageCtrl);
            }
            set
            {
                if (this.Enabled != value)
                    page.Owner.UIPManager.NavEnabledChange(Pages.CustomGasPageCtrl, value);
            }
        }

        /// <summary>
        /// Uses &amp;&amp; so it stops at the first failing table, unlike ValidateFields. Editor
        /// validation is restored in finally.
        /// </summary>
        public bool Validate()
        {
            bool valid = false;
            try
            {
                page.TurnOffValidateEditorInGrids();
                valid = ValidateMainPoints(false) && ValidateViscosityPoints() && ValidateReference();
            }
            finally
            {
                page.TurnOnValidateEditorInGrids();
            }
            return valid;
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

        #region internal void UpdateApplicationState()

        /// <summary>
        /// Marks the application state incomplete, but only while this page is visible.
        /// </summary>
        internal void UpdateApplicationState()
        {
            if (page.Visible)
                SystemState.Instance.AppState.SetToIncomplete();
        }

        #endregion
    }
}
