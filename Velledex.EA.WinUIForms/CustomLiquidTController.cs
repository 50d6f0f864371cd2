/*
 * Drives the custom-liquid fluid-properties page, where the user enters density, viscosity and
 * reference-density points against temperature in three grids. When the page is entered, it fills
 * in missing point temperatures across the fluid's temperature range and binds each grid to the
 * fluid's point lists. Cell validators, clipboard paste and key navigation then edit those lists
 * in place. ManageState turns navigation to the primary-element page on or off from whether every
 * point has a non-zero value. The Validate methods walk every row by moving grid focus, because
 * the cell validators read the focused row and column.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Velledex.Common.Calc;
using Velledex.Common.ConfigLogic;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms
{
	/// <summary>
	/// Serves as the page's navigation handler, flow-page entry and validator, so the same instance
	/// is reached through the button handlers, FlowPagesManager and the validation interfaces.
	/// </summary>
	internal class CustomLiquidTController : IResetBackNextHelp, IFlowPage, IFieldValidate, Velledex.Common.ConfigLogic.IValidate
	{
		/// <summary>
		/// Gives access to the grids, views and buttons, and through Owner to the shared fluid
		/// state and the UIP manager.
		/// </summary>
		internal CustomLiquidTPageCtrl page;
		private const string name = "Fluid Properties";

		/// <summary>
		/// Subscribes to the UIP manager's page events and registers with the FlowPagesManager
		/// singleton, so building the controller is enough to make it take part in the flow.
		/// </summary>
		public CustomLiquidTController(CustomLiquidTPageCtrl page)
		{
			this.page = page;
			page.Owner.UIPManager.PageChanged += UIPManager_PageChanged;
			page.Owner.UIPManager.PageChanging += UIPManager_PageChanging;
			FlowPagesManager.Instance.AddPage(this);
		}

		/// <summary>
		/// Resets the whole flow configuration and then clears the block errors held by the
		/// primary-element page's controller.
		/// </summary>
		public void Reset(object sender, EventArgs e)
		{
			page.Owner.UIPManager.ResetFlowConfiguration();

			page.Owner.primaryElementPageCtrl.Controller.CleanBlockErrors();
		}

		public void Back(object sender, EventArgs e)
		{
			page.Owner.GoBackPage();
		}

		/// <summary>
		/// Moves forward only when FlowPagesManager.Instance.Next() returns true; otherwise the
		/// page stays.
		/// </summary>
		public void Next(object sender, EventArgs e)
		{
			if (FlowPagesManager.Instance.Next())
				page.Owner.GoNextPage();
		}

		public void Help(object sender, EventArgs e)
		{
			page.Owner.UIPManager.Help("FP9");
		}

		public void UpdatePresentation(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs only when the target page is "customLiquidTPageCtrl". It rebuilds captions, point
		/// temperatures and grid bindings from the current fluid each time the page is shown.
		/// </summary>
		private void UIPManager_PageChanged(PageChangedEventArgs args)
		{
			if (args.To.Equals("customLiquidTPageCtrl"))
			{
				var fluid = page.Owner.State.Fluid;

				{
					if (FluidCategory.IsCustomLiquid(fluid.Category))
					{
						// Property-change notification is held off while nominal pressure is
						// forced, and Changed is cleared so the forced value is not marked as
						// changed.
						fluid.AvoidPropertyChanged = true;
						if (fluid.PressureRange.SystemNominal != 14.696)
						{
							fluid.PressureRange.SystemNominal = 14.696;
							fluid.PressureRange.Changed = false;
						}
						fluid.AvoidPropertyChanged = false;
					}
					page.labelName.Text = fluid.Name;

					string s;
					// The chained assignment stores the temperature caption in s so the viscosity
					// grid reuses the same text.
					page.densView.Columns[1].Caption = s = page.refView.Columns[0].Caption =
						string.Format(Properties.Resources.TemperatureWithUnit, Units.GetCurrentUnit("Temperature").ShortName);
					page.viscView.Columns[1].Caption = s;
					page.densView.Columns[2].Caption = page.refView.Columns[1].Caption =
							string.Format(Properties.Resources.DensityWithUnit, Units.GetCurrentUnit("Density").ShortName);
					page.viscView.Columns[2].Caption =
						string.Format(Properties.Resources.ViscosityWithUnit, Units.GetCurrentUnit("Viscosity").ShortName);

					int pointsDens = CustomLiquidTData.NumberOfDensityPoints;
					int pointsVisc = CustomLiquidTData.NumberOfViscosityPoints;
					// True when the first or last density point (in system units) does not match
					// the ends of the temperature range. In that case every density and viscosity
					// temperature is regenerated; otherwise only points whose temperature is
					// exactly 0 are filled.
					var tempPointsMissing = fluid.CustomLiquidTData.DensityPoints[0].SystemTemperature !=
								   fluid.TemperatureRange.SystemMinimum ||
								   fluid.CustomLiquidTData.DensityPoints[pointsDens - 1].SystemTemperature !=
								   fluid.TemperatureRange.SystemMaximum;
					// Points are spread evenly in user units. For example, with a range of 0 to
					// 100 and 5 points, the step is 25, giving 0, 25, 50, 75 and 100.
					var temperatureIncDens = (fluid.TemperatureRange.UserMaximum - fluid.TemperatureRange.UserMinimum) /
								(pointsDens - 1);
					for (int i = 0; i < pointsDens; i++)
					{
						if (fluid.CustomLiquidTData.DensityPoints[i].UserTemperature == 0D || tempPointsMissing)
							fluid.CustomLiquidTData.DensityPoints[i].UserTemperature =
								fluid.TemperatureRange.UserMinimum + i * temperatureIncDens;
					}
					double temperatureIncVisc = (fluid.TemperatureRange.UserMaximum - fluid.TemperatureRange.UserMinimum) /
								(pointsVisc - 1);
					for (int i = 0; i < pointsVisc; i++)
					{
						if (fluid.CustomLiquidTData.ViscosityPoints[i].UserTemperature == 0D || tempPointsMissing)
							fluid.CustomLiquidTData.ViscosityPoints[i].UserTemperature =
								fluid.TemperatureRange.UserMinimum + i * temperatureIncVisc;
					}

					// The single reference point always takes the fluid's reference temperature,
					// so it is not user-edited.
					fluid.CustomLiquidTData.ReferencePoint[0].SystemTemperature = fluid.SystemReferenceTemperature;

					// Columns are bound by property name. The custom "F2" format shows
					// temperatures with two decimals.
					page.densView.Columns[0].FieldName = "Counter";
					page.densView.Columns[1].FieldName = "UserTemperature";
					page.densView.Columns[1].DisplayFormat.FormatString = "F2";
					page.densView.Columns[1].DisplayFormat.FormatType = FormatType.Custom;
					page.densView.Columns[2].FieldName = "NullableDensity";
					page.densGrid.DataSource = fluid.CustomLiquidTData.DensityPoints;

					page.viscView.Columns[0].FieldName = "Counter";
					page.viscView.Columns[1].FieldName = "UserTemperature";
					page.viscView.Columns[1].DisplayFormat.FormatString = "F2";
					page.viscView.Columns[1].DisplayFormat.FormatType = FormatType.Custom;
					page.viscView.Columns[2].FieldName = "NullableViscosity";
					page.viscGrid.DataSource = fluid.CustomLiquidTData.ViscosityPoints;

					page.refView.Columns[0].FieldName = "UserTemperature";
					page.refView.Columns[0].DisplayFormat.FormatString = "F2";
					page.refView.Columns[0].DisplayFormat.FormatType = FormatType.Custom;
					page.refView.Columns[1].FieldName = "NullableDensity";
					page.refGrid.DataSource = fluid.CustomLiquidTData.ReferencePoint;

					// The counter column gets no caption and the control back color, so it looks
					// like a row header rather than an input cell.
					page.densView.Columns[0].Caption = page.viscView.Columns[0].Caption = string.Empty;
					page.densView.Columns[0].AppearanceCell.BackColor = page.viscView.Columns[0].AppearanceCell.BackColor = SystemColors.Control;
					page.densView.UnselectRow(0);

					// Navigation state is recomputed from the freshly bound data.
					ManageState();
				}
			}
		}
		/// <summary>
		/// On leaving this page, records whether the fluid definition is complete.
		/// </summary>
		private void UIPManager_PageChanging(PageChangingEventArgs args)
		{
			if (args.From.Equals("customLiquidTPageCtrl"))
			{
				SetFluidCompleteFlag();

			}
		}
		/// <summary>
		/// Marks the fluid incomplete when Next is disabled or when the fluid is not the
		/// custom-liquid-T type. For a custom liquid, coefficients are generated only while the app
		/// state is EAOnlineFlowConfigInComplete. Any exception from generation is swallowed, so
		/// leaving the page still proceeds.
		/// </summary>
		private void SetFluidCompleteFlag()
		{
			//if the next button is disabled, fluid is not complete
			if (!page.nextBtn.Enabled)
			{
				SystemState.Instance.Fluid.Complete = false;
				return;
			}

			int id = page.Owner.State.Fluid.ID;

			if (id == FluidIDConst.CustomLiquidT)
			{
				if (SystemState.Instance.AppState.GetCurrentState() == EAStateConst.EAOnlineFlowConfigInComplete)
				{
					try
					{
						page.Owner.UIPManager.GenerateCoefficients();
					}
					catch (Exception)
					{ }
				}
			}
			else
			{
				SystemState.Instance.Fluid.Complete = false;

			}
		}
		/// <summary>
		/// Does nothing while the page is hidden. Any density, viscosity or reference point whose
		/// system value is exactly 0 disables navigation to "primaryElementPageCtrl"; all three
		/// sets must be non-zero to enable it.
		/// </summary>
		internal void ManageState()
		{
			if (page.Visible)
			{
				bool nextState = true;
				Fluid fluid = page.Owner.State.Fluid;

				//Densities data
				foreach (LiquidDensityPoint point in fluid.CustomLiquidTData.DensityPoints)
				{
					if (point.SystemDensity == 0)
						nextState = false;
				}

				//Reference point
				bool refState = fluid.CustomLiquidTData.ReferencePoint[0].SystemDensity != 0;

				//Viscosity data
				bool viscosityDataOk = true;
				for (int i = 0; i < fluid.CustomLiquidTData.ViscosityPoints.Count; i++)
				{
					if (fluid.CustomLiquidTData.ViscosityPoints[i].SystemViscosity == 0)
						viscosityDataOk = false;
				}

				//Manage state
				page.Owner.UIPManager.NavEnabledChange("primaryElementPageCtrl", nextState && refState && viscosityDataOk);
			}
		}
		/// <summary>
		/// Checks one density cell, taking row and column from the focused cell rather than from
		/// the event. Text that is not a number fails first. Column 1 must lie near its expected
		/// evenly spaced temperature, and column 2 must be greater than 0. Each failure also turns
		/// off CausesValidation on the grid.
		/// </summary>
		internal void ValidateDensCell(object sender, BaseContainerValidateEditorEventArgs e)
		{
			int focusedRow = page.densView.FocusedRowHandle;
			GridColumn column = page.densView.FocusedColumn;
			double entered;

			try
			{
				entered = Double.Parse(e.Value.ToString());
			}
			catch
			{
				e.Valid = false;
				e.ErrorText = Properties.Resources.ErrMessage5;
				page.densGrid.CausesValidation = false;
				return;
			}

			if (column.Equals(page.densView.Columns[1]))
			{
				int pointsDens = CustomLiquidTData.NumberOfDensityPoints;
				// Step and expected value are worked in system units, and the entry is converted
				// to system units before comparing. For example, with a range of 0 to 100, 5
				// points and row 2, the step is 25, the expected value is 50, and 43.75 to 56.25
				// is accepted.
				double temperatureInc = (SystemState.Instance.Fluid.TemperatureRange.SystemMaximum -
								 SystemState.Instance.Fluid.TemperatureRange.SystemMinimum) / (pointsDens - 1);
				double expectedTemperature = SystemState.Instance.Fluid.TemperatureRange.SystemMinimum +
											 (temperatureInc * focusedRow);
				double convertedTemperature = Units.ConvertToInt("Temperature", entered);
				if (convertedTemperature < expectedTemperature - (temperatureInc * 0.25) ||
					convertedTemperature > expectedTemperature + (temperatureInc * 0.25))
				{
					e.Valid = false;
					// The message shows the accepted window converted back to the user's
					// temperature unit.
					e.ErrorText = String.Format(Properties.Resources.ErrMessage18,
						Units.ConvertFromInt("Temperature", expectedTemperature - (temperatureInc * 0.25)),
						Units.ConvertFromInt("Temperature", expectedTemperature + (temperatureInc * 0.25)),
						Units.GetCurrentUnit("Temperature").ShortName);
					page.densGrid.CausesValidation = false;
					return;
				}
			}

 			// A zero or negative density is rejected, with 0 passed as the limit in the message.
 			if (column.Equals(page.densView.Columns[2]))
			{
				if (entered <= 0)
				{
					e.Valid = false;
					string s = string.Format(Properties.Resources.ErrMessage28, 0);
					e.ErrorText = s;
					page.densGrid.CausesValidation = false;
					return;
				}
			}
		}
		/// <summary>
		/// Works the same way as ValidateDensCell, but against the viscosity view and grid and with
		/// the viscosity point count for the temperature step.
		/// </summary>
		internal void ValidateViscCell(object sender, BaseContainerValidateEditorEventArgs e)
		{
			int focusedRow = page.viscView.FocusedRowHandle;
			GridColumn column = page.viscView.FocusedColumn;
			double entered;

			try
			{
				entered = Double.Parse(e.Value.ToString());
			}
			catch
			{
				e.Valid = false;
				e.ErrorText = Properties.Resources.ErrMessage5;
				page.viscGrid.CausesValidation = false;
				return;
			}

			if (column.Equals(page.viscView.Columns[1]))
			{
				int pointsDens = CustomLiquidTData.NumberOfViscosityPoints;
				double temperatureInc = (SystemState.Instance.Fluid.TemperatureRange.SystemMaximum -
								 SystemState.Instance.Fluid.TemperatureRange.SystemMinimum) / (pointsDens - 1);
				double expectedTemperature = SystemState.Instance.Fluid.TemperatureRange.SystemMinimum +
											 (temperatureInc * focusedRow);
				double convertedTemperature = Units.ConvertToInt("Temperature", entered);
				if (convertedTemperature < expectedTemperature - (temperatureInc * 0.25) ||
					convertedTemperature > expectedTemperature + (temperatureInc * 0.25))
				{
					e.Valid = false;
					e.ErrorText = String.Format(Properties.Resources.ErrMessage18,
						Units.ConvertFromInt("Temperature", expectedTemperature - (temperatureInc * 0.25)),
						Units.ConvertFromInt("Temperature", expectedTemperature + (temperatureInc * 0.25)),
						Units.GetCurrentUnit("Temperature").ShortName);
					page.viscGrid.CausesValidation = false;
					return;
				}
			}

			if (column.Equals(page.viscView.Columns[2]))
			{
				if (entered <= 0)
				{
					e.Valid = false;
					string s = string.Format(Properties.Resources.ErrMessage28, 0);
					e.ErrorText = s;
					page.viscGrid.CausesValidation = false;
					return;
				}
			}
		}
		/// <summary>
		/// In the reference grid, only the density column (index 1) has a range check: it must be
		/// greater than 0. Any other cell only has to parse as a number.
		/// </summary>
		internal void ValidateRefCell(object sender, BaseContainerValidateEditorEventArgs e)
		{
			int focusedRow = page.refView.FocusedRowHandle;
			GridColumn column = page.refView.FocusedColumn;
			double entered;

			try
			{
				entered = Double.Parse(e.Value.ToString());
			}
			catch
			{
				e.Valid = false;
				e.ErrorText = Properties.Resources.ErrMessage5;
				page.refGrid.CausesValidation = false;
				return;
			}

			if (column.Equals(page.refView.Columns[1]))
			{
				if (entered <= 0)
				{
					e.Valid = false;
					string s = string.Format(Properties.Resources.ErrMessage28, 0);
					e.ErrorText = s;
                    page.refGrid.CausesValidation = false;
					return;
				}
			}
		}
		/// <summary>
		/// Runs only for the custom-liquid-T fluid. Editor validation is turned off while rows are
		/// walked programmatically, and turned back on in finally even if a check throws. All three
		/// checks always run, so every cell's error text is refreshed.
		/// </summary>
		public void ValidateFields()
		{
			if (SystemState.Instance.Fluid.ID == FluidIDConst.CustomLiquidT)
			{
				try
				{
					page.TurnOffValidateEditorInGrids();
					ValidateViscosityPoints(false);
					ValidateDensityPoints(false);
					ValidateReference();
				}
				finally
				{
					page.TurnOnValidateEditorInGrids();
				}
			}
		}
		/// <summary>
		/// Fills rows of the given point list from clipboard text, starting at the focused row. A
		/// tab ends a temperature value, a carriage return ends the value-column entry, and a line
		/// feed moves to the next row. A clipboard read failure shows a generic error and changes
		/// nothing.
		/// </summary>
		public void Paste(IList bindingList, GridControl grid)
		{
			string text = "";
			bool errored = true;
			try
			{
				text = Clipboard.GetText();
				errored = false;
			}
			catch (ExternalException) { }
			catch (ThreadStateException) { }
			catch (Exception) { }

			if (errored)
			{
				MessageBox.Show("Internal error", Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// A focused handle of Int32.MinValue makes the paste start at row 0.
			ColumnView fac = (ColumnView)grid.FocusedView;
			int focusedRow = 0;
			if (fac.FocusedRowHandle != Int32.MinValue)
				focusedRow = fac.FocusedRowHandle;

			Fluid fluid = page.Owner.State.Fluid;

			// Grid validation stays off after the paste; MainKeyDown runs the point validation
			// afterwards.
			grid.CausesValidation = false;
			double value = 0;
			text = text.Trim();
			int length = text.Length;
			StringBuilder number = new StringBuilder();

			int i = focusedRow;
			// Example from row 0: "10\t1.2\r\n20\t1.3" sets temperature[0]=10 and value[0]=1.2,
			// moves to row 1, sets temperature[1]=20, and leaves "1.3" for the code after the
			// loop.
			for (int j = 0; j < length; j++)
			{
				bool endOfNumber = false;

				if (text[j]==('\t'))
				{
					endOfNumber = true;
				}
				else if (text[j]==('\r'))
				{
					endOfNumber = true; //Excel puts a \r\n at the end of clipboard data (even if you say not to)
				}

				if (endOfNumber)//it is tabular character -> number end
				{
					// The error box is shown only while on the first row. A failed parse on a
					// later row returns silently, and rows already written keep their new values.
					if (!ParseDouble(number.ToString(), ref value, i==0))
						return;
					if (text[j]==('\t'))
					{
						// The list is identified by reference, so any list other than
						// DensityPoints is treated as the viscosity list.
						if (bindingList==(fluid.CustomLiquidTData.DensityPoints))
							fluid.CustomLiquidTData.DensityPoints[i].UserTemperature = value;
						else
							fluid.CustomLiquidTData.ViscosityPoints[i].UserTemperature = value;
					}
					else if (bindingList==(fluid.CustomLiquidTData.DensityPoints))
						fluid.CustomLiquidTData.DensityPoints[i].NullableDensity = value;
					else
						fluid.CustomLiquidTData.ViscosityPoints[i].UserViscosity = value;
					number.Length = 0;
				}
				else if(text[j]==('\n'))//new line character -> next rwo
				{
					i++;
					if (i < bindingList.Count)
						continue;
					else
					{
						number.Length = 0;
						break;
					}
				}
				//not end of line, not end of number -> normal character
				else
					number.Append(text[j]);
			}

			//Export the rest of the text
			if (number.Length > 0)
			{
				if (ParseDouble(number.ToString(), ref value, i == 0))
				{
					if (i == 0)
					{
						if (bindingList == (fluid.CustomLiquidTData.DensityPoints))
							fluid.CustomLiquidTData.DensityPoints[i].NullableDensity = value;
						else
							fluid.CustomLiquidTData.ViscosityPoints[i].UserViscosity = value;
					}
					else
					{
						if (bindingList == (fluid.CustomLiquidTData.DensityPoints))
							fluid.CustomLiquidTData.DensityPoints[i].NullableDensity = value;
						else
							fluid.CustomLiquidTData.ViscosityPoints[i].UserViscosity = value;
					}
				}
			}

			ManageState();
		}
		/// <summary>
		/// Parses with the current culture, so the decimal separator follows the user's settings.
		/// Parse throws before assignment, so value keeps its previous content on failure.
		/// </summary>
		private bool ParseDouble(string number, ref double value, bool showError)
		{
			bool success = false;
			try
			{
				value = double.Parse(number, CultureInfo.CurrentCulture);
				success = true;
			}
			catch (System.ArgumentException) { }
			catch (System.FormatException) { }
			catch (System.OverflowException) { }

			if (!success & showError)
			{
				MessageBox.Show("Clipboard does not contain valid text data.", Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return success;
		}
		/// <summary>
		/// Ctrl+V pastes only when the focused column is index 2, the value column. Validation then
		/// runs with isPasted true, which skips the temperature checks. Ctrl+C copies only from the
		/// density grid; every other key goes to the Return/Tab navigation.
		/// </summary>
		internal void MainKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
			{
				if (sender == page.densGrid)
				{
					if (page.densView.FocusedColumn != null && page.densView.Columns.IndexOf(page.densView.FocusedColumn) == 2)
					{
						Paste(page.Owner.State.Fluid.CustomLiquidTData.DensityPoints, page.densGrid);
						ValidateDensityPoints(true);
					}
				}
				else if (sender == page.viscGrid)
				{

					if (page.viscView.FocusedColumn != null && page.viscView.Columns.IndexOf(page.viscView.FocusedColumn) == 2)
					{
						Paste(page.Owner.State.Fluid.CustomLiquidTData.ViscosityPoints, page.viscGrid);
						ValidateViscosityPoints(true);
					}
				}
			}
			else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.C)
			{
				if (sender == page.densGrid)
				{
					page.densView.CopyToClipboard();
				}
			}
			else
			{
				ProcessCustLiqGridNavigation(page, (GridControl) sender, e);
			}
		}

		/// <summary>
		/// Validates every viscosity row and stores each cell's error on the point, returning false
		/// if any cell or any point's NoteError fails. If the grid is not bound yet, a page-changed
		/// event is simulated first to bind it.
		/// </summary>
		internal bool ValidateViscosityPoints(bool isPasted)
		{
			bool ok = true;
			if (page.viscGrid.DataSource == null)
			{
				PageChangedEventArgs args = new PageChangedEventArgs();
				args.To = Pages.CustomLiquidTPageCtrl;
				UIPManager_PageChanged(args);
			}

			// Focus is saved here and restored at the end, because the loop moves focus for each
			// cell so that ValidateViscCell reads the right row and column.
			int focusedRow = page.viscView.FocusedRowHandle;
			GridColumn focusedColumn = page.viscView.FocusedColumn;

			var fluidPoints = page.viscGrid.DataSource as BindingList<LiquidViscosityPoint>;
			foreach (var point in fluidPoints)
			{
				page.viscView.FocusedRowHandle = fluidPoints.IndexOf(point);
				page.viscView.FocusedColumn = page.viscView.Columns[1];
				if (!string.IsNullOrEmpty(point.NoteError)) ok = false;

				if (page.IsViscEditable(page.viscView.Columns[1], page.viscView.FocusedRowHandle))
				{
					if (!isPasted)
					{
						// Temperature cells are rechecked only when not called after a paste.
						var e = new BaseContainerValidateEditorEventArgs(point.UserTemperature);
						ValidateViscCell(this, e);

						if (!e.Valid) ok = false;
                        // An empty string clears a previous error on that field; otherwise the
                        // validator's text is stored.
                        point.SetColumnError(page.viscView.FocusedColumn.FieldName, e.Valid ? string.Empty : e.ErrorText);
					}
				}
				
				page.viscView.FocusedColumn = page.viscView.Columns[2];
				if (page.IsViscEditable(page.viscView.Columns[2], page.viscView.FocusedRowHandle))
				{
					var e = new BaseContainerValidateEditorEventArgs(point.UserViscosity);
					ValidateViscCell(this, e);

					if (!e.Valid) ok = false;

                    point.SetColumnError(page.viscView.FocusedColumn.FieldName, e.Valid ? string.Empty : e.ErrorText);

				}
			}

			page.viscView.FocusedRowHandle = focusedRow;
			page.viscView.FocusedColumn = focusedColumn;

			return ok;
		}
		/// <summary>
		/// Uses the same per-row walk as ValidateViscosityPoints, but for densities. This method
		/// does not rebind an empty grid, so it relies on the page having been entered before.
		/// </summary>
		internal bool ValidateDensityPoints(bool isPasted)
		{
			bool ok = true;

			var fluidPoints = page.densGrid.DataSource as BindingList<LiquidDensityPoint>;

			int focusedRow = page.densView.FocusedRowHandle;
			GridColumn focusedColumn = page.densView.FocusedColumn;

			foreach (var point in fluidPoints)
			{
				page.densView.FocusedRowHandle = fluidPoints.IndexOf(point);

				page.densView.FocusedColumn = page.densView.Columns[1];
				if (!string.IsNullOrEmpty(point.NoteError)) ok = false;

				if (page.IsDensEditable(page.densView.Columns[1], page.densView.FocusedRowHandle))
				{
					if (!isPasted)
					{
						var e = new BaseContainerValidateEditorEventArgs(point.UserTemperature);
						ValidateDensCell(this, e);

						if (!e.Valid) ok = false;

                        point.SetColumnError(page.densView.FocusedColumn.FieldName, e.Valid ? string.Empty : e.ErrorText);
						
					}
				} 
				if (page.IsDensEditable(page.densView.Columns[2], page.densView.FocusedRowHandle))
				{
					// Focus moves to the value column only when it is editable, since
					// ValidateDensCell picks its rule from the focused column.
					page.densView.FocusedColumn = page.densView.Columns[2];
					var e = new BaseContainerValidateEditorEventArgs(point.NullableDensity);
					ValidateDensCell(this, e);

					if (!e.Valid) ok = false;

                    point.SetColumnError(page.densView.FocusedColumn.FieldName, e.Valid ? string.Empty : e.ErrorText);
					
				}
			}

			page.densView.FocusedRowHandle = focusedRow;
			page.densView.FocusedColumn = focusedColumn;

			return ok;
		}
		/// <summary>
		/// Checks each reference row's density through ValidateRefCell with focus on column 1. A
		/// non-empty NoteError also fails the result.
		/// </summary>
		internal bool ValidateReference()
		{
			bool ok = true;
			var fluidPoints = page.refView.DataSource as BindingList<LiquidDensityPoint>;
			foreach (var point in fluidPoints)
			{
				if (!string.IsNullOrEmpty(point.NoteError)) ok = false;

				page.refView.FocusedRowHandle = fluidPoints.IndexOf(point);
				page.refView.FocusedColumn = page.refView.Columns[1];
				
				{
					var e = new BaseContainerValidateEditorEventArgs(point.UserDensity);
					ValidateRefCell(this, e);
					if (!e.Valid) ok = false;
                    point.SetColumnError(page.refView.FocusedColumn.FieldName, ok ? string.Empty : e.ErrorText);
				}

			}

			return ok;
		}
		/// <summary>
		/// Only a visible page sets the application state to incomplete.
		/// </summary>
		internal void UpdateApplicationState()
		{
			if (page.Visible)
			{
				SystemState.Instance.AppState.SetToIncomplete();
			}
		}

		/// <summary>
		/// Return moves down one row when the editor validates, but is left to the grid on the last
		/// row. Tab on the last visible column of the last row resets focus to row 0, unselects the
		/// last cell and moves to the next control. Tab anywhere else before the last row moves
		/// down one row, not across.
		/// </summary>
		internal void ProcessCustLiqGridNavigation(Control pageCtrl, GridControl grid, KeyEventArgs e)
		{
			GridView gridView = (GridView)grid.MainView;

			if (e.KeyCode == Keys.Return)
			{
				//If not last row
				if (gridView.FocusedRowHandle < gridView.RowCount - 1)
				{
					if (gridView.ValidateEditor())
						gridView.FocusedRowHandle++;

					e.Handled = true;
				}


			}
			else if (e.KeyCode == Keys.Tab)
			{
				//if last row            
				if (gridView.IsLastRow && gridView.FocusedColumn != null && gridView.FocusedColumn.VisibleIndex == gridView.VisibleColumns.Count - 1)
				{
					gridView.FocusedRowHandle = 0;
					gridView.UnselectCell(gridView.RowCount - 1, gridView.Columns[gridView.Columns.Count - 1]);
					pageCtrl.SelectNextControl(grid, true, true, true, true);
					e.Handled = true;
				}
				//if lest column
				else if (gridView.FocusedRowHandle < gridView.RowCount - 1)
				{
					if (gridView.ValidateEditor())
						gridView.FocusedRowHandle++;

					e.Handled = true;
				}
			}
		}

		#region IFlowPage
		/// <summary>
		/// Returns the fixed title "Fluid Properties".
		/// </summary>
		public string ScreenName
		{
			get {return name;}
		}

		public string PageName
		{
			get {return "CustomLiquidTPage";}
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
		/// Enabled state is kept by the owner. The setter notifies the UIP manager only when the
		/// value actually changes.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return page.Owner.PageIsEnabled(Pages.CustomLiquidTPageCtrl);
			}
			set
			{
				if (Enabled != value)
					page.Owner.UIPManager.NavEnabledChange(Pages.CustomLiquidTPageCtrl, value);
			}
		}

		/// <summary>
		/// The &amp;&amp; chain stops at the first failing set, so later sets' cell errors are not
		/// refreshed in that case. ValidateFields, by contrast, runs all three.
		/// </summary>
		public bool Validate()
		{
			try
			{
				page.TurnOffValidateEditorInGrids();
				return ValidateViscosityPoints(false) && ValidateDensityPoints(false) && ValidateReference();
			}
			finally
			{
				page.TurnOnValidateEditorInGrids();
			}
		}

		/// <summary>
		/// Always empty; the error texts are carried per cell through SetColumnError instead.
		/// </summary>
		public string ErrorMessage
		{
			get{ return String.Empty; }
		}

		public bool IsShowMessage
		{
			get{ return true; }
		}

		#endregion

	}
}
