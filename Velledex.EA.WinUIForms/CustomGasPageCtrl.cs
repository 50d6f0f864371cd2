/*
 * Hosts three grids (gas data points, viscosity points and reference point) plus molecular weight
 * and isentropic exponent edits, and forwards nearly every button and editor event to a
 * CustomGasController created by the owner constructor. Grid handlers find the data object behind
 * the focused row with GetGasPoint from SystemState.Instance.Fluid.CustomGasData, have the
 * controller validate the cell, store any error text on that object with SetColumnError, and mark
 * the fluid as changed. A cell is validated on ValidatingEditor from the typed value and again on
 * HiddenEditor from the stored value. TurnOffValidateEditorInGrids and TurnOnValidateEditorInGrids
 * detach and reattach these handlers and are meant to be called as a pair.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.EA.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Velledex.EA.WinUIForms.FlowPages;
using Velledex.EA.WinUIControls;
using Velledex.EA.Entities;

namespace Velledex.EA.WinUIForms
{
    public partial class CustomGasPageCtrl : XtraUserControl, IResetBackNextHelp
    {
      #region iVars

      // iVars
      private CustomGasController Controller = null;

      // attributes 
      public MainFrame Owner;
      /// <summary>
      /// Visible index of the column last pressed in grid_MouseClick, or -1 before any press;
      /// mainGrid and viscGrid share this field.
      /// </summary>
      private int selectedCoumnIndex = -1;
      /// <summary>
      /// True once grid_MouseClick has recorded a column press; cleared when the pressed grid is in
      /// the column filter state.
      /// </summary>
      private bool IsSelected;

      #endregion iVars

      #region Public Operations


      /// <summary>
      /// Builds the controls only; Owner and Controller stay null, so the handlers that use them
      /// need the constructor taking a MainFrame.
      /// </summary>
      public CustomGasPageCtrl()
      {
         InitializeComponent();
      }


      public CustomGasPageCtrl(MainFrame owner)
      {
         InitializeComponent();

         //references
         Owner = owner;
         // Created after InitializeComponent, so every control already exists when the controller
         // receives this page.
         Controller = new CustomGasController(this);
         //The following line fixes the issue of MSAA screen readers not being able to read the contents of the Grid controls
         this.viscGrid.AccessibleRole = System.Windows.Forms.AccessibleRole.Client;

         //connect editor owner's events
         viscView.HiddenEditor += new EventHandler(viscView_HiddenEditor);
         // HiddenEditor is wired here rather than in InitializeComponent; the main and viscosity
         // handlers are the ones TurnOff and TurnOn detach and reattach.
         mainView.HiddenEditor += new EventHandler(mainView_HiddenEditor);
         refView.HiddenEditor += new EventHandler(refView_HiddenEditor);
      }



      #region Button events

      /// <summary> Pressed Reset button </summary>
      public void Reset(Object sender, System.EventArgs e)
      {
         // Each button handler passes its sender and arguments straight to the controller.
         Controller.Reset(sender, e);
      }

      /// <summary> Pressed Back button </summary>
      public void Back(Object sender, System.EventArgs e)
      {
         Controller.Back(sender, e);
      }

      /// <summary> Pressed Next button </summary>
      public void Next(Object sender, System.EventArgs e)
      {
         Controller.Next(sender, e);
      }

      /// <summary> Pressed Help button </summary>
      public void Help(Object sender, System.EventArgs e)
      {
         Controller.Help(sender, e);
      }

      /// <summary>
      /// Empty body; nothing on this page is refreshed through it.
      /// </summary>
      public void UpdatePresentation(Object sender, System.EventArgs e)
      {
      }


      #endregion Button events

      #endregion Public Operations



      /// <summary>
      /// Returns the list item behind the focused row of the given view, or throws
      /// ArgumentNullException when that list is null or empty. Any view other than mainView or
      /// viscView falls into the last branch, which reads the reference list at refView's focused
      /// row.
      /// </summary>
      private object GetGasPoint(GridView gridView)
      {
         object result = null;
         if (gridView.Equals(mainView))
         {
            if (SystemState.Instance.Fluid.CustomGasData.Data != null &&
                SystemState.Instance.Fluid.CustomGasData.Data.Count > 0)
            {
               // The focused row handle is used directly as the list index, so grid rows must keep
               // the same order as Data; row handle 2 reads Data[2].
               result = SystemState.Instance.Fluid.CustomGasData.Data[mainView.FocusedRowHandle];
            }
            else
               throw new ArgumentNullException("CustomGasDataPoints is null");
         }

         else if (gridView.Equals(viscView))
         {
            if (SystemState.Instance.Fluid.CustomGasData.ViscosityData != null &&
                SystemState.Instance.Fluid.CustomGasData.ViscosityData.Count > 0)
            {
               result = SystemState.Instance.Fluid.CustomGasData.ViscosityData[viscView.FocusedRowHandle];
            }
            else
               throw new ArgumentNullException("ViscosityPoints is null");
         }

         else
         {
            if (SystemState.Instance.Fluid.CustomGasData.ReferenceData != null &&
                SystemState.Instance.Fluid.CustomGasData.ReferenceData.Count > 0)
            {
               result = SystemState.Instance.Fluid.CustomGasData.ReferenceData[refView.FocusedRowHandle];
            }
            else
               throw new ArgumentNullException("ReferencePoint is null");
         }

         return result;
      }


      /// <summary>
      /// Detaches validation from all three views but HiddenEditor only from mainView and viscView;
      /// refView_HiddenEditor stays attached.
      /// </summary>
      internal void TurnOffValidateEditorInGrids()
      {
         mainView.ValidatingEditor -= mainView_ValidatingEditor;
         viscView.ValidatingEditor -= viscView_ValidatingEditor;
         refView.ValidatingEditor -= refView_ValidatingEditor;

         mainView.HiddenEditor -= mainView_HiddenEditor;
         viscView.HiddenEditor -= viscView_HiddenEditor;
      }


      /// <summary>
      /// Each call adds one more subscription, so two calls without TurnOff in between make every
      /// handler run twice per event.
      /// </summary>
      internal void TurnOnValidateEditorInGrids()
      {
         mainView.ValidatingEditor += mainView_ValidatingEditor;
         viscView.ValidatingEditor += viscView_ValidatingEditor;
         refView.ValidatingEditor += refView_ValidatingEditor;

         mainView.HiddenEditor += mainView_HiddenEditor;
         viscView.HiddenEditor += viscView_HiddenEditor;
      }

      #region Grid Control Events

      private void mainView_CellValueChanged(object sender, CellValueChangedEventArgs e)
      {
         // The controller applies the edit before the fluid is flagged as changed.
         Controller.CellValueChanged(sender, e);

         SystemState.Instance.Fluid.Changed = true;
      }

      private void mainView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
      {
         // Cells the controller reports as not editable get the system control background, while
         // selected cells keep their selection colour.
         if (!Controller.IsMainEditable(e.Column, e.RowHandle) && !mainView.IsCellSelected(e.RowHandle, e.Column))
         {
            e.Appearance.BackColor = System.Drawing.SystemColors.Control;
         }
      }

      private void mainGrid_EditorKeyDown(object sender, KeyEventArgs e)
      {
         // Editor key presses go to the main frame's controller, which handles moving between
         // grids and controls.
         Owner.controller.ProcessGridNavigation(this, mainGrid, e);
      }

      private void mainView_HiddenEditor(object sender, EventArgs e)
      {
         // Leaving the editor on the first row without changing it skips revalidation.
         if (mainView.FocusedRowHandle == 0 && !mainView.FocusedRowModified)
            return;

         // The as cast yields null for any other item type, which skips validation entirely.
         CustomGasPoint pt = GetGasPoint(mainView) as CustomGasPoint;

         DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs ve = null;
         if (pt != null)
         {
            // Visible indexes 1 to 4 are pressure, temperature, density and compressibility; index
            // 0 is the caption-less first column. The arguments are rebuilt from the stored values
            // so the committed value is checked after the editor closes.
            switch (mainView.FocusedColumn.VisibleIndex)
            {
               case 1: ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(pt.UserPressure); break;
               case 2: ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(pt.UserTemperature); break;
               case 3: ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(pt.NullableDensity); break;
               case 4: ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(pt.NullableCompressibility); break;
            }

            // The controller sets Valid and ErrorText on the arguments; an empty error text clears
            // the column's error on the point.
            Controller.ValidateMainCell(this, ve);

            //process validation error
            pt.SetColumnError(mainView.FocusedColumn.FieldName, ve.Valid == true ? string.Empty : ve.ErrorText);
         }
      }

      private void mainGrid_KeyDown(object sender, KeyEventArgs e)
      {
         Controller.MainKeyDown(sender, e);
      }

      private void mainView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // The arguments are cancellable, so the controller can stop the editor from opening.
         Controller.ShowingMainEditor(sender, e);
      }

      private void mainView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
      {
         // Validates the value being committed while the editor is still open.
         CustomGasPoint pt = GetGasPoint(mainView) as CustomGasPoint;
         if (pt != null)
         {
            Controller.ValidateMainCell(this, e);

            //process validation error
            pt.SetColumnError(mainView.FocusedColumn.FieldName, e.Valid == true ? string.Empty : e.ErrorText);

            // Application state is refreshed and the fluid flagged as changed even when the value
            // was invalid; this uses Owner.State rather than SystemState.Instance.
            Controller.UpdateApplicationState();

            Owner.State.Fluid.Changed = true;
         }
      }

      private void viscView_CellValueChanged(object sender, CellValueChangedEventArgs e)
      {
         Controller.ViscCellValueChanged(sender, e);

         SystemState.Instance.Fluid.Changed = true;
      }

      private void viscView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
      {
         if (!Controller.IsViscEditable(e.Column, e.RowHandle) && !viscView.IsCellSelected(e.RowHandle, e.Column))
         {
            e.Appearance.BackColor = System.Drawing.SystemColors.Control;
         }
      }

      private void viscGrid_EditorKeyDown(object sender, KeyEventArgs e)
      {
         Owner.controller.ProcessGridNavigation(this, viscGrid, e);
      }

      /// <summary>
      /// Unlike the main grid, there is no early return for an unchanged first row, so every closed
      /// editor is revalidated.
      /// </summary>
      private void viscView_HiddenEditor(object sender, EventArgs e)
      {
         ViscosityPoint pt = GetGasPoint(viscView) as ViscosityPoint;

         DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs ve = null;
         if (pt != null)
         {
            switch (viscView.FocusedColumn.VisibleIndex)
            {
               // Visible index 1 is temperature and 2 is viscosity.
               case 1: ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(pt.UserTemperature); break;
               case 2: ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(pt.NullableViscosity); break;
            }

            Controller.ValidateViscosityCell(this, ve);
            pt.SetColumnError(viscView.FocusedColumn.FieldName, ve.Valid == true ? string.Empty : ve.ErrorText);
         }
      }


      private void viscGrid_KeyDown(object sender, KeyEventArgs e)
      {
         Controller.ViscKeyDown(sender, e);
      }

      private void viscView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
      {
         Controller.ShowingViscEditor(sender, e);
      }

      private void viscView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
      {
         ViscosityPoint pt = GetGasPoint(viscView) as ViscosityPoint;
         if (pt != null)
         {
            Controller.ValidateViscosityCell(this, e);

            //process validation error
            pt.SetColumnError(viscView.FocusedColumn.FieldName, e.Valid == true ? string.Empty : e.ErrorText);

            Controller.UpdateApplicationState();

            Owner.State.Fluid.Changed = true;
         }
      }

      private void refView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
      {
         if (!Controller.IsRefEditable(e.Column, e.RowHandle) && !refView.IsCellSelected(e.RowHandle, e.Column))
         {
            e.Appearance.BackColor = System.Drawing.SystemColors.Control;
         }
      }

      private void refView_CellValueChanged(object sender, CellValueChangedEventArgs e)
      {
         Controller.RefCellValueChanged(sender, e);

         SystemState.Instance.Fluid.Changed = true;
      }

      private void refView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
      {
         Controller.ShowingRefEditor(sender, e);
      }

      private void refView_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
      {
         // The reference list is indexed by refView's focused row, as in GetGasPoint's last
         // branch.
         CustomGasPoint pt = GetGasPoint(refView) as CustomGasPoint;
         if (pt != null)
         {
            Controller.ValidateReferenceCell(this, e);
            pt.SetColumnError(refView.FocusedColumn.FieldName, e.Valid == true ? string.Empty : e.ErrorText);
            Controller.UpdateApplicationState();
            Owner.State.Fluid.Changed = true;
         }
      }

      private void refView_HiddenEditor(object sender, EventArgs e)
      {
         CustomGasPoint pt = GetGasPoint(refView) as CustomGasPoint;

         DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs ve = null;
         if (pt != null)
         {
            // Only density and compressibility are rebuilt here; the first three reference columns
            // are read-only and cannot take focus.
            switch (refView.FocusedColumn.VisibleIndex)
            {
               case 3: ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(pt.NullableDensity); break;
               case 4: ve = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(pt.NullableCompressibility); break;
            }

            Controller.ValidateReferenceCell(this, ve);
            pt.SetColumnError(refView.FocusedColumn.FieldName, ve.Valid == true ? string.Empty : ve.ErrorText);
         }
      }


      private void molWtEdit_TextChanged(object sender, EventArgs e)
      {
         // The controller handles the new value first; when the user is typing in the edit, open
         // grid editors are closed and all selections cleared so no grid cell stays in edit during
         // the change.
         Controller.MolWeightChanged(sender, e);

         if(molWtEdit.IsEditorActive)
         {
            mainView.CloseEditor();
            refView.CloseEditor();
            viscView.CloseEditor();
            mainView.ClearSelection();
            refView.ClearSelection();
            viscView.ClearSelection();
         }
      }

      private void molWtEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         Controller.MolWeightValidating(sender, e);
      }

      private void isentEdit_EditValueChanged(object sender, EventArgs e)
      {
         // A value change goes to the page controller, while text changes are checked by the main
         // frame's controller below.
         Controller.IsentChanged(sender, e);
      }

      private void isentEdit_TextChanged(object sender, System.EventArgs e)
      {
         Owner.controller.UpdateValidation(sender as EATextEdit);
      }

      private void isentEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         Controller.ValidatingIsent(sender, e);
         // Application state is refreshed after validation whether or not the controller cancelled
         // the event.
         Controller.UpdateApplicationState();
      }


      /// <summary>
      /// Called only when the selected value is done via keyboard
      /// </summary>
      /// <param name="sender"> grid control sending the event </param>
      /// <param name="e"> event arguments </param>
      private void refGrid_KeyDown(object sender, KeyEventArgs e)
      {
         // if key was a tab, then
         if (e.KeyCode == Keys.Tab)
         {
            // Only Tab is routed to grid navigation; other keys keep the grid's default handling.
            Owner.controller.ProcessGridNavigation(this, refGrid, e);
         }
      }


      /// <summary>
      /// Shared by mainGrid and viscGrid; sender is cast to GridControl. Selection is applied
      /// first, then a column press is recorded, replaced when a different column is pressed, and
      /// cleared together with the grid selection when the view is in the column filter state.
      /// Pressing the same column again changes nothing.
      /// </summary>
      private void grid_MouseClick(object sender, MouseEventArgs e)
      {
         GridView gridView = (sender as GridControl).MainView as GridView;
         GridProcessor.PerformSelection(gridView);
         if (!IsSelected && gridView.PressedColumn != null)
         {
            IsSelected = true;
            selectedCoumnIndex = gridView.PressedColumn.VisibleIndex;
         }
         else if (IsSelected && gridView.PressedColumn != null && selectedCoumnIndex != gridView.PressedColumn.VisibleIndex)
         {
            IsSelected = true;
            selectedCoumnIndex = gridView.PressedColumn.VisibleIndex;
         }
         else if (IsSelected && gridView.State == GridState.ColumnFilterDown)
         {
            IsSelected = false;
            gridView.ClearSelection();
         }

      }

      private void denComRadio_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Switching between the two radio items is handled entirely by the controller.
         Controller.DensityCompressibilityChanged(sender, e);
      }

      #endregion Grid Control Events

   }
}
