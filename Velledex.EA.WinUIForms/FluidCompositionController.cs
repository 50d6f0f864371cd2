using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using Velledex.EA.Utils;
using DevExpress.XtraGrid.Views.Grid;
using static Velledex.Common.Calc.CompositionData;
using Velledex.Common.ConfigLogic;
using DevExpress.XtraGrid.Columns;
using System.Diagnostics;

namespace Velledex.EA.WinUIForms
{
    public class FluidCompositionController : IResetBackNextHelp, IFlowOperatingRangePage, IFlowPage, IFieldValidate, IValidate
    {
        #region Member Fields

        /// <summary>
        /// Page control whose grid, list box, buttons and edits this controller reads and sets; its
        /// Owner supplies the UIPManager and the system State.
        /// </summary>
        private readonly FluidCompositionPageCtrl page;
        /// <summary>
        /// Bound to the grid, with column 0 "Name" (string) and column 1 "Content" (double); the
        /// code indexes rows as [0] and [1] throughout. It is null until the page is first shown,
        /// because it is created in UipManagerPageChanged.
        /// </summary>
        public DataTable CompositionTable;
        /// <summary>
        /// Set once the table and component list have been built for a showing of the page;
        /// UIPManager_PageChanging resets it so the next showing builds a fresh table.
        /// </summary>
        private bool tableInited;
        /// <summary>
        /// Backing field for IsShowMessage; the Validate overloads set it from the op-cond block's
        /// UncertaintyFlag.
        /// </summary>
        private bool isShowMessage = true;
        /// <summary>
        /// When true, the next showing of the page calls RealRestore, which refills the component
        /// list from all characterization parameters before restoring the saved composition.
        /// OnFluidChange sets it from ImportOrDevice.
        /// </summary>
        private bool resetBlock;
        /// <summary>
        /// Set to true around programmatic changes to the table (restoring rows, committing the
        /// grid editor) so that Validate records column errors without opening message boxes.
        /// </summary>
        public bool avoidMessageBoxWhenValidation;

        /// <summary>
        /// Returned by ScreenName.
        /// </summary>
        private const string name = "Fluid Composition";

        #endregion

        #region Properties

        /// <summary>
        /// If a mole % value is entered in the composition table, this property gets the value "true".
        /// </summary>
        public bool MolePercentValueEntered
        {
            // Reading the property has a side effect: when any row holds a numeric content, it
            // also turns grid CausesValidation back on. Validate sets that flag to false after
            // showing a message, so this re-arms the prompts. UpdateWeights reads it on every
            // recalculation.
            get {
                foreach (object row in CompositionTable.Rows)
                    if (((DataRow) row)[1] is double)
                    {
                        page.componentGrid.CausesValidation = true;
                        return true;
                    }

                return false;
            }
        } 

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless construction is private, so any outside code must supply a page.
        /// </summary>
        private FluidCompositionController()
        {
        }

        public FluidCompositionController(FluidCompositionPageCtrl page)
        {
            // The handlers below stay attached for the controller's lifetime, so they fire for
            // every page change and every fluid property change, not just while this page is
            // visible.
            this.page = page;
            page.Owner.UIPManager.PageChanged += UipManagerPageChanged;
            page.Owner.UIPManager.NavEnabledChanged += UIPManager_NavEnabledChanged;
            page.Owner.UIPManager.PageChanging += UIPManager_PageChanging;
            page.Owner.State.Fluid.PropertyChanged += OnFluidChange;

            // Registers this controller as a flow page, so FlowPagesManager can call its
            // validation members.
            FlowPagesManager.Instance.AddPage(this);
        }

        #endregion

        #region Member Methods

        private void OnFluidChange(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // ImportOrDevice false means the next showing needs a full restore (resetBlock true);
            // true clears that request.
            if (e.PropertyName.Equals("ImportOrDevice"))
            {
                if (((Fluid) sender).ImportOrDevice)
                    resetBlock = false;
                else
                    resetBlock = true;
            }
            else if (e.PropertyName.Equals("ID"))
            {
                // A change of fluid ID re-enables adding, because the available components may
                // differ.
                page.addBtn.Enabled = true;
            }
        }

        private void UipManagerPageChanged(PageChangedEventArgs args)
        {
            // Acts only when the target page is the composition page; other page changes pass
            // through untouched.
            if (args.To.Equals(Pages.FluidComposition))
            {
                // Fluid ID 1 gets the AGA labels and the 60 F / 14.73 psia heating-value caption.
                // Every other ID gets the ISO labels and the 25 C / 0 C / 101.325 kPa caption.
                if (page.Owner.State.Fluid.ID == 1)
                {
                    page.mainGroup.Text = Resources.AGAReportNo8CompositionData;
                    page.textEdit2.Text = "AGA DCM";
                    page.labelControl2.Text = "Heating value at 60 F, 14.73 psia:";
                }
                else
                {
                    page.mainGroup.Text = Resources.ISO12213MolarCompositionMethod;
                    page.textEdit2.Text = "ISO MCM";
                    page.labelControl2.Text = "Heating value at 25 C, 0 C, 101.325 kPa:";
                }

                // Shows the short name of the currently selected unit for natural-gas heating
                // value next to the heating value edit.
                page.heatingUnitLbl.Text = Velledex.Common.Calc.Units.GetCurrentUnit("HeatingValueNaturalGas").ShortName;

                // The first showing after construction, or after leaving the page, rebuilds the
                // component list from all characterization parameters. It also creates a new table
                // with its ColumnChanged handler and binds it to the grid.
                if (!tableInited)
                {
                    page.componentList.Items.Clear();
                    foreach (var item in page.Owner.State.Fluid.CharacterizationData.Params)
                    {
                        page.componentList.Items.Add(item.Name);
                    }

                    CompositionTable = new DataTable("Composition");
                    CompositionTable.Columns.Add("Name", typeof (string));
                    CompositionTable.Columns.Add("Content", typeof (double));
                    CompositionTable.ColumnChanged += ColumnChangedHandler;

                    // An empty DataMember binds the grid directly to the table itself.
                    page.componentGrid.DataSource = CompositionTable;
                    page.componentGrid.DataMember = "";

                    // Totals start at zero and Normalize stays disabled until UpdateWeights runs
                    // on real data.
                    page.normalizeBtn.Enabled = false;
                    page.totalMoleEdit.EditValue = 0.0;
                    page.molWtEdit.EditValue = 0.0;
                    page.heatValEdit.EditValue = 0.0;
                    tableInited = true;
                }

                // Re-add the molWtEdit bindings each time the page is shown, as they can get lost
                // when the language is changed.
                page.molWtEdit.DataBindings.Clear();
                page.molWtEdit.DataBindings.Add("EditValue", ((IPage) page).FluidBS, "MolecularWeight");

                // Both branches first load the saved composition through UpdatePresentation. The
                // reset branch then also rebuilds the list and table through RealRestore and
                // clears the request, while the normal branch refreshes the op-cond block's state.
                if (resetBlock)
                {
                    UpdatePresentation(null, null);
                    RealRestore();
                    resetBlock = false;
                }
                else
                {
                    UpdatePresentation(null, null);
                    if (page.OpCondDefaultBlock != null)
                        page.OpCondDefaultBlock.ManageState(true);
                }

                // Finally sets the Add/Remove buttons and may enable Next, without showing
                // validation messages.
                ManageState(false);
            }
        }

        private void ColumnChangedHandler(object sender, DataColumnChangeEventArgs e)
        {
            // Only edits to Content are validated; the Name column is set by the code when rows
            // are added.
            if (e.Column.ColumnName == "Content")
            {
                if (Validate(sender, e))
                {
                    page.nextBtn.Enabled = true;
                }
                else
                {
                    // An invalid value turns off the operating-condition block as well as Next, so
                    // the user can't move on with a rejected entry.
                    page.opCondDefaultBlock.Enabled = false;
                    page.nextBtn.Enabled = false;
                }
            }
        }

        private void UIPManager_NavEnabledChanged(NavEnabledChangedEventArgs args)
        {
            // Mirrors the enable state that UIPManager broadcasts for the fluid properties page
            // control onto this page's Next button.
            if (args.NameOfCtrl.Equals("fluidPropsPageCtrl"))
                page.nextBtn.Enabled = args.Enable;
        }

        private void UIPManager_PageChanging(PageChangingEventArgs args)
        {
            // Leaving this page records whether the fluid is complete, and drops tableInited so
            // the table is rebuilt on return.
            if (args.From.Equals("fluidCompositionPageCtrl"))
            {
                SetFluidCompleteFlag();
                tableInited = false;
            }
        }

        /// <summary>
        /// Adds the selected components to the composition table.
        /// </summary>
        internal void Add()
        {
            Logger.WriteInfo("FluidCompositionController.Add enter", null);

            // The selected names are copied to a separate list first, because removing items from
            // the list box while walking SelectedIndices would shift the indices that are still to
            // be read.
            var componentsToRemove = new List<string>();

            foreach (int index in page.componentList.SelectedIndices)
            {
                componentsToRemove.Add((string) page.componentList.Items[index]);
            }

            foreach (var item in componentsToRemove)
            {
                // New rows carry only the name; Content stays DBNull until the user types a value,
                // so the row adds nothing to the sum.
                DataRow newRow = CompositionTable.NewRow();
                newRow[0] = item;
                CompositionTable.Rows.Add(newRow);
                page.componentList.Items.Remove(item);
                // Recalculates after each added row, so the total, Normalize state and saved data
                // track every addition.
                UpdateWeights();
            }

            // Clears the list selection so a second Add or double-click can't add the same names
            // again.
            page.componentList.SelectedIndex = -1;
            ManageState(false);

            Logger.WriteInfo("FluidCompositionController.Add leave", null);
        }

        internal void Clear()
        {
            // Restore wipes the table and saved composition. The following UpdatePresentation then
            // reloads from the now-empty CompositionData, and the op-cond block is refreshed.
            Restore();

            UpdatePresentation(null, null);
            if (page.OpCondDefaultBlock != null)
                page.OpCondDefaultBlock.ManageState(true);
            ManageState(false);

        }

        /// <summary>
        /// Loops through Composition Table contents and calculates their sum.
        /// The value is then presented in page and validated.
        /// </summary>
        internal double UpdateWeights()
        {
            // The sum covers only rows with a numeric Content. Any DBNull row sets errorExists,
            // which keeps Normalize disabled.
            double sum = 0;
            bool errorExists = false;

            foreach (DataRow r in CompositionTable.Rows)
            {
                if (r[1] is double)
                    sum += (double) r[1];
                else
                    errorExists = true;
            }

            // Rounding to four places before the comparison lets small float noise count as 100.
            // For example, 33.33334 + 33.33333 + 33.33333 gives about 100.0000 after rounding.
            sum = Math.Round(sum, 4);

            // double.Epsilon is the smallest positive double, so after rounding the sum has to
            // equal 100.0 exactly.
            bool total100Percent = Math.Abs(sum - 100.0) < double.Epsilon;

            Logger.WriteInfo(string.Format("FluidCompositionController.UpdateWeights sum={0} enter", sum), null);

            // clean up the heating value data box just in case it should come up with a number in it.
            page.heatValEdit.EditValue = 0.0;

            page.totalMoleEdit.EditValue = sum;
            // Normalize is offered only when numbers exist, the total isn't 100, no row is blank
            // and the table holds no column errors.
            page.normalizeBtn.Enabled = !total100Percent && MolePercentValueEntered && !errorExists &&
                                        !CompositionTable.HasErrors;

            if (total100Percent)
            {
                // Committing the open grid editor can raise ColumnChanged and so Validate; the
                // flag keeps that from popping message boxes. Data is saved and reference values
                // calculated only if the editor's value is accepted.
                avoidMessageBoxWhenValidation = true;
                if (page.mainView.ValidateEditor()) SaveAndCalculate();

                avoidMessageBoxWhenValidation = false;
            }
            else
            {
                // Any total other than 100 turns off the op-cond block and Next, empties the
                // fluid's temperature and pressure ranges, marks both ranges as changed and raises
                // SystemNominal on the temperature range.
                page.OpCondDefaultBlock.Enabled = false;
                page.nextBtn.Enabled = false;

                page.Owner.State.Fluid.TemperatureRange.Clear();
                page.Owner.State.Fluid.PressureRange.Clear();

                SystemState.Instance.Fluid.TemperatureRange.Changed = true;
                SystemState.Instance.Fluid.PressureRange.Changed = true;

                SystemState.Instance.Fluid.TemperatureRange.NotifyPropertyChanged("SystemNominal");

                // Still saves the partial composition into the fluid, so the fluid's
                // CompositionData always matches the rows shown.
                SaveData();
            }

            // SaveData has just recomputed fluid.MolecularWeight, and ReadValue pulls that value
            // through the binding into molWtEdit.
            if (page.molWtEdit.DataBindings[0] != null)
                page.molWtEdit.DataBindings[0].ReadValue(); // This updates the molWtEdit. 

            Logger.WriteInfo(string.Format("FluidCompositionController.UpdateWeights sum={0} leave", sum), null);

            // Callers receive the rounded total, for example 99.9999 or 100.
            return sum;
        }

        /// <summary>
        /// Removes the focused component from the composition table.
        /// </summary>
        internal void Remove()
        {
            var composition = (GridView) page.componentGrid.MainView;
            // Uses the grid's focused row; with no row focused, GetDataRow yields null and nothing
            // is removed.
            DataRow focusedRow = composition.GetDataRow(composition.FocusedRowHandle);

            // For fluid ID 4 the Methane row is kept, so it can't be removed by this button.
            bool forceFluid4Quit = page.Owner.State.Fluid.ID == 4 && focusedRow != null &&
                                   ((string) focusedRow[0]).Equals("Methane");
            if (focusedRow != null && !forceFluid4Quit)
            {
                // The removed name goes back to the end of the available list, and the totals are
                // recalculated.
                page.componentList.Items.Add(focusedRow[0]);
                CompositionTable.Rows.Remove(focusedRow);
                UpdateWeights();
            }

            ManageState(false);
        }

        /// <summary>
        /// Removes the components without a content value from the composition table.
        /// </summary>
        internal void RemoveNull()
        {
            var composition = (GridView) page.componentGrid.MainView;

            // DataRowCount is read again on every pass, so the loop bound follows the shrinking
            // row count.
            for (int i = 0; i < composition.DataRowCount; i++)
            {
                DataRow row = composition.GetDataRow(i);
                // For fluid ID 4 the Methane row is kept even when it has no content.
                bool forceFluid4Quit = page.Owner.State.Fluid.ID == 4 && ((string) row[0]).Equals("Methane");

                // Only rows whose Content is DBNull are removed; their names return to the
                // available list.
                if (row != null && !forceFluid4Quit && row[1] == DBNull.Value)
                {
                    page.componentList.Items.Add(row[0]);
                    CompositionTable.Rows.Remove(row);
                    i = -1; // Restart from the first row so that no item is skipped.
                }
            }

            ManageState(false);
        }

        private void Trace(string s)
        {
            // Writes to the System.Diagnostics trace listeners, prefixed with the method name, so
            // DoNormalize's steps can be followed.
            System.Diagnostics.Trace.WriteLine("FluidCompositionController.Normalize() : " + s);
        }

        internal void PrepNormalize()
        {
            // Keyed by the component's CID. All three parts start as the entered content;
            // DoNormalize turns First into Second (a plain percentage) and Third (the final,
            // limit-aware value).
            var values = new Dictionary<int, Triple<double, double, double>>();

            bool validComposition = false;
            foreach (DataRow cTableRow in CompositionTable.Rows)
            {
                Trace("Processing row.");
                CharacterizationParameter param =
                    page.Owner.State.Fluid.CharacterizationData.GetCharacterizationParameterByName(
                        cTableRow[0] as string);

                // The composition is accepted for normalization only if at least one row's FID is
                // among the listed IDs; otherwise the user gets ErrMessage10 and nothing changes.
                if (param.FID == 19 || param.FID == 20 || param.FID == 10 || param.FID == 13 || param.FID == 134 ||
                    param.FID == 9)
                    validComposition = true;

                // Rows without a numeric content are left out of the dictionary.
                if (cTableRow[1] is double)
                    values[param.CID] = new Triple<double, double, double>((double) cTableRow[1],
                        (double) cTableRow[1], (double) cTableRow[1]);
            }

            // With no numeric entries there is nothing to scale, so the method returns silently.
            if (values.Keys.Count == 0)
            {
                Trace("No rows were found. Terminating");
                return;
            }

            if (!validComposition)
            {
                MessageBox.Show(Resources.ErrMessage10,
                    Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DoNormalize(values);
            // Writes the normalized Third values back into the table. Each assignment raises
            // ColumnChanged and so runs Validate on the new value.
            foreach (DataRow cTableRow in CompositionTable.Rows)
            {
                CharacterizationParameter param =
                    page.Owner.State.Fluid.CharacterizationData.GetCharacterizationParameterByName(
                        cTableRow[0] as string);

                cTableRow[1] = values[param.CID].Third;
            }

            // UpdateWeights recomputes the total, which now rounds to 100, and so already saves
            // and calculates. SaveAndCalculate then runs once more afterwards.
            UpdateWeights();
            SaveAndCalculate();
        }

        /// <summary>
        /// Rescales the entered contents to total 100 in three passes: plain percentages, then
        /// pinning of capped and clamped entries, then scaling of the free entries so they fill
        /// what remains. Worked example with no limits hit: entries 50, 30 and 30 become 45.4545,
        /// 27.2727 and 27.2727. NTot1 is 100 and NTot2 is 99.9999, so nf is 0.999999. Dividing by
        /// nf and rounding gives the same values with a sum of 99.9999, and the final step adds
        /// 0.0001 to the largest, giving 45.4546.
        /// </summary>
        public void DoNormalize(Dictionary<int, Triple<double, double, double>> values)
        {
            Fluid fluid = page.Owner.State.Fluid;

            double newSum = 0.0; // normalized sum. Initially the sum of First values.

            foreach (int key in values.Keys)
            {
                newSum += values[key].First;
            }

            foreach (int key in values.Keys)
            {
                // Each value's share of the entered total, rounded to four places. Second keeps
                // this share; Third is what gets adjusted later.
                values[key].Second = values[key].Third = Math.Round((values[key].First/newSum)*100.0, 4);
            }
            // now Second and Third are equal.

            {
                double NTot1 = 100.0; // percentage of mixture not allocated to defaults.
                // Aggregate limit 11 caps keys 11 and 12 together. For example, with MaxContent 10
                // and shares 8 and 6 (sum 14), Third becomes 10×8/14 ≈ 5.7143 and 10×6/14 ≈
                // 4.2857, and 10 is taken off NTot1.
                AggregateLimit lim = fluid.CharacterizationData.GetAggregateLimitById(11);

                if (lim != null)
                {
                    if (values.ContainsKey(11) && values.ContainsKey(12) &&
                        values[11].Second + values[12].Second > lim.MaxContent)
                    {
                        values[11].Third = lim.MaxContent * values[11].Second / (values[11].Second + values[12].Second);
                        values[12].Third = lim.MaxContent * values[12].Second / (values[11].Second + values[12].Second);

                        NTot1 -= lim.MaxContent;
                    }
                    // When only one member of the pair is present and it exceeds the cap, it is
                    // set to the cap itself.
                    if (values.ContainsKey(11) && !values.ContainsKey(12) && values[11].Second > lim.MaxContent)
                    {
                        values[11].Third = lim.MaxContent;
                        NTot1 -= lim.MaxContent;
                    }
                    if (values.ContainsKey(12) && !values.ContainsKey(11) && values[12].Second > lim.MaxContent)
                    {
                        values[12].Third = lim.MaxContent;
                        NTot1 -= lim.MaxContent;
                    }
                }

                // The same capping, for aggregate limit 13 and keys 13 and 14.
                lim = fluid.CharacterizationData.GetAggregateLimitById(13);

                if (lim != null)
                {
                    if (values.ContainsKey(13) && values.ContainsKey(14) &&
                        values[13].Second + values[14].Second > lim.MaxContent)
                    {
                        values[13].Third = lim.MaxContent * values[13].Second / (values[13].Second + values[14].Second);
                        values[14].Third = lim.MaxContent * values[14].Second / (values[13].Second + values[14].Second);

                        NTot1 -= lim.MaxContent;
                    }
                    if (values.ContainsKey(13) && !values.ContainsKey(14) && values[13].Second > lim.MaxContent)
                    {
                        values[13].Third = lim.MaxContent;
                        NTot1 -= lim.MaxContent;
                    }
                    if (values.ContainsKey(14) && !values.ContainsKey(13) && values[14].Second > lim.MaxContent)
                    {
                        values[14].Third = lim.MaxContent;
                        NTot1 -= lim.MaxContent;
                    }
                }

                double NTot2 = 0.0; // percentage of mixture totally unallocated.

                CharacterizationData chData = fluid.CharacterizationData;

                // Sorts each key into pinned (capped or clamped, already subtracted from NTot1) or
                // free (added to NTot2). Keys 11 to 14 go through their aggregate limit when one
                // exists.
                foreach (int key in values.Keys)
                {
                    // wasn't allocated yet, and wasn't part of an aggregate limit. 
                    // aggregate limits handled below.
                    if (key < 11 || key > 14)
                    {
                        CharacterizationParameter chParam = chData.GetCharacterizationParameterById(key);
                        if (values[key].Second > chParam.MaxContent)
                        {
                            // A clamped value is set in both Second and Third. The check against
                            // MaxContent or MinContent in the scaling loop then skips entries
                            // pinned at either limit, so they are not divided by nf.
                            values[key].Second = values[key].Third = chParam.MaxContent;
                            NTot1 -= values[key].Second;
                        }
                        else if (values[key].Second < chParam.MinContent)
                        {
                            values[key].Second = values[key].Third = chParam.MinContent;
                            NTot1 -= values[key].Second;
                        }
                        else
                        {
                            NTot2 += values[key].Second;
                            Trace(string.Format("NTot2 increased by {0} to {1}", values[key].Second, NTot2));
                        }
                    }
                    else
                    {
                        // A key in 11 to 14 counts as free only when its pair's Third total,
                        // rounded, is still under the cap; a pair scaled down to the cap sums to
                        // it exactly and stays fixed. Third equals Second here unless the pair was
                        // capped.
                        lim = fluid.CharacterizationData.GetAggregateLimitById(key);

                        if (lim != null)
                        {
                            double aggregateLimitSum = 0;
                            switch (key)
                            {
                                case 11:
                                case 12:
                                    if (values.ContainsKey(11))
                                        aggregateLimitSum = values[11].Third;
                                    if (values.ContainsKey(12))
                                        aggregateLimitSum += values[12].Third;
                                    break;
                                case 13:
                                case 14:
                                    if (values.ContainsKey(13))
                                        aggregateLimitSum = values[13].Third;
                                    if (values.ContainsKey(14))
                                        aggregateLimitSum += values[14].Third;
                                    break;
                            }
                            // it will fail IsValid (made it through basic validation rules, but doesn't fit
                            // under aggregate rules). Therefore just normalize like anything else.
                            if (Math.Round(aggregateLimitSum, 4) < lim.MaxContent)
                            {
                                NTot2 += values[key].Third;
                                Trace(string.Format("* NTot2 increased by {0} to {1}", values[key].Third, NTot2));
                            }
                        }
                        else
                        {
                            // A key in 11 to 14 with no aggregate limit gets the same individual
                            // max/min clamping as any other key.
                            CharacterizationParameter chParam = chData.GetCharacterizationParameterById(key);
                            if (values[key].Second > chParam.MaxContent)
                            {
                                values[key].Second = values[key].Third = chParam.MaxContent;
                                NTot1 -= values[key].Second;
                            }
                            else if (values[key].Second < chParam.MinContent)
                            {
                                values[key].Second = values[key].Third = chParam.MinContent;
                                NTot1 -= values[key].Second;
                            }
                            else
                            {
                                NTot2 += values[key].Second;
                                Trace(string.Format("NTot2 increased by {0} to {1}", values[key].Second, NTot2));
                            }
                        }
                    }
                }

                Trace(string.Format("NTot2 is {0}, target mole % = {1}", NTot2, NTot1));
                // nf is the free total divided by the room left. For example, with NTot2 = 92 and
                // NTot1 = 95, nf ≈ 0.9684, and dividing each free value by it stretches the free
                // entries to total 95.
                double nf = NTot2/NTot1;
                Trace("nf = " + nf);
                foreach (int key in values.Keys)
                {
                    CharacterizationParameter comp = chData.GetCharacterizationParameterById(key);

                    if (key < 11 || key > 14)
                    {
                        // Entries whose Second sits exactly on MaxContent or MinContent are
                        // treated as pinned and keep their Third. This check also catches an entry
                        // that was entered exactly at a limit.
                        if (values[key].Second != comp.MaxContent && values[key].Second != comp.MinContent)
                        {
                            Trace(string.Format("{0} is being normalized", comp.Name));
                            values[key].Third = values[key].Second/nf;
                        }
                    }
                    else
                    {
                        // have to make sure the limit wasn't violated. It is a bit late, but
                        // better late than never.
                        lim = fluid.CharacterizationData.GetAggregateLimitById(key);

                        if (lim != null)
                        {
                            double aggregateLimitSum = 0;
                            switch (key)
                            {
                                case 11:
                                case 12:
                                    if (values.ContainsKey(11))
                                        aggregateLimitSum = values[11].Third;
                                    if (values.ContainsKey(12))
                                        aggregateLimitSum += values[12].Third;
                                    break;
                                case 13:
                                case 14:
                                    if (values.ContainsKey(13))
                                        aggregateLimitSum = values[13].Third;
                                    if (values.ContainsKey(14))
                                        aggregateLimitSum += values[14].Third;
                                    break;
                            }
                            // it will fail IsValid (made it through basic validation rules, but doesn't fit
                            // under aggregate rules). Therefore just normalize like anything else.
                            if (Math.Round(aggregateLimitSum, 4) < lim.MaxContent)
                            {
                                Trace(string.Format("* {0} is being normalized", comp.Name));
                                values[key].Third = values[key].Second/nf;
                            }
                        }
                        else
                        {
                            if (values[key].Second != comp.MaxContent && values[key].Second != comp.MinContent)
                            {
                                Trace(string.Format("{0} is being normalized", comp.Name));
                                values[key].Third = values[key].Second/nf;
                            }
                        }
                    }
                }
            }

            newSum = 0.0;
            foreach (int key in values.Keys)
            {
                // Rounding to four places can leave the total a few ten-thousandths away from 100.
                values[key].Third = Math.Round(values[key].Third, 4);
            }

            foreach (int key in values.Keys)
            {
                newSum += values[key].Third;
            }

            // Any leftover, such as 99.9999 or 100.0001, is added to the largest value, so the
            // total becomes 100 and the smallest entries keep their exact figures.
            if (Math.Abs(newSum - 100.0) > double.Epsilon)
            {
                double max = double.MinValue;
                int maxKey = 0;
                foreach (int key in values.Keys)
                {
                    if (values[key].Third > max)
                    {
                        max = values[key].Third;
                        maxKey = key;
                    }
                }
                values[maxKey].Third += 100.0 - newSum;
            }
        }

        private void SaveAndCalculate()
        {
            Logger.WriteInfo("FluidCompositionController.SaveAndCalculate enter", null);

            // The fluid's CompositionData and molecular weight are refreshed before the reference
            // values are calculated from them.
            SaveData();
            try
            {
                page.Owner.UIPManager.CalculateFluidRefValues();

                // Copies the fluid's user reference temperature and pressure into the calculated
                // properties after the calculation.
                page.Owner.State.CalculatedFluidProperties.UserTemperature = page.Owner.State.Fluid.UserReferenceTemperature;
                page.Owner.State.CalculatedFluidProperties.UserPressure = page.Owner.State.Fluid.UserReferencePressure;
            }
            catch (System.Reflection.TargetInvocationException)
            {
                // TargetInvocations are thrown when interop fails because of a logic error in the Engine.
                // Allow the composition data to be entered regardless.
            }

            try
            {
                // Any exception from UpdateCfp is swallowed, so the page still shows the heating
                // value and enables the op-cond block.
                page.Owner.UIPManager.UpdateCfp();
            }
            catch (System.Exception) 
            {
                //Can fail when file open and fluid definition doesn't match integration DLL available.
            }

            // Shows the fluid's Enthalpy user value as the heating value, and enables the op-cond
            // block now that the composition totals 100.
            page.heatValEdit.EditValue = page.Owner.State.Fluid.Enthalpy.UserValue;
            page.OpCondDefaultBlock.Enabled = true;
            page.OpCondDefaultBlock.ManageState(true);

            Logger.WriteInfo("FluidCompositionController.SaveAndCalculate leave", null);
        }

        private void RealRestore()
        {
            // Starts from the full parameter list; RestoreCompositionTable then removes each name
            // that it puts back into the table.
            page.componentList.Items.Clear();
            foreach (var item in page.Owner.State.Fluid.CharacterizationData.Params)
            {
                page.componentList.Items.Add(item.Name);
            }

            CompositionTable.Rows.Clear();
            // The Methane placeholder row is added for fluid ID 4 only when no composition is
            // saved; saved data supplies its own rows.
            if (page.Owner.State.Fluid.ID == 4 && page.Owner.State.Fluid.CompositionData.Data.Count == 0)
            {
                page.componentList.Items.Remove("Methane");
                DataRow newRow = CompositionTable.NewRow();
                newRow[0] = "Methane";
                CompositionTable.Rows.Add(newRow);
            }

            avoidMessageBoxWhenValidation = true;
            // Restoring assigns Content values, so boxes are suppressed while Validate checks
            // them.
            RestoreCompositionTable();
            avoidMessageBoxWhenValidation = false;
        }

        public void Restore()
        {
            page.componentList.Items.Clear();
            foreach (var item in page.Owner.State.Fluid.CharacterizationData.Params)
            {
                page.componentList.Items.Add(item.Name);
            }

            // Unlike RealRestore, only the table is emptied here, and for fluid ID 4 an empty
            // Methane row is always put back.
            CompositionTable.Rows.Clear();
            if (page.Owner.State.Fluid.ID == 4)
            {
                page.componentList.Items.Remove("Methane");
                DataRow newRow = CompositionTable.NewRow();
                newRow[0] = "Methane";
                CompositionTable.Rows.Add(newRow);
            }

            // With only blank rows the sum is 0, so UpdateWeights takes the not-100 path, clears
            // the ranges and saves an empty composition into the fluid.
            UpdateWeights();
            page.OpCondDefaultBlock.Enabled = false;
            page.Owner.State.Fluid.PressureRange.Clear();
            page.Owner.State.Fluid.TemperatureRange.Clear();
            page.nextBtn.Enabled = false;
        }

        #endregion

        #region IResetBackNextHelp Members

        public void Reset(object sender, EventArgs e)
        {
            // Only a confirmed reset clears the primary element and op-cond block errors and
            // redraws the op-cond block.
            if (page.Owner.UIPManager.ResetFlowConfiguration() == DialogResult.OK)
            {
                page.Owner.primaryElementPageCtrl.Controller.CleanBlockErrors();
                page.OpCondDefaultBlock.CleanBlockErrors();
                // Update UI views.
                page.OpCondDefaultBlock.UpdatePresentation();
            }
        }

        public void Back(object sender, EventArgs e)
        {
            // Rows left without a content are returned to the available list before navigating
            // back.
            RemoveNull();
            page.Owner.GoBackPage();
        }

        public void Next(object sender, EventArgs e)
        {
            Logger.WriteInfo("FluidCompositionController.Next enter", null);

            // Saves first, so the fluid holds the current rows even when navigation is refused.
            SaveData();
            // An enabled Normalize button means numbers were entered that don't total 100, and
            // that blocks Next.
            if (page.normalizeBtn.Enabled)
                MessageBox.Show(Resources.MustNormalizeGas, Resources.ProgramName, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            else
            {
                if (page.OpCondDefaultBlock.Validate())
                {
                    // Page validation is suspended while moving on, and Complete is set after
                    // GoNextPage returns.
                    FlowPagesManager.Instance.AvoidValidatePages = true;
                    page.Owner.GoNextPage();
                    page.Owner.State.Fluid.Complete = true;
                    FlowPagesManager.Instance.AvoidValidatePages = false;
                }
            }
        }

        #endregion

        #region IHelpPage Members

        public void UpdatePresentation(object sender, EventArgs e)
        {
            Fluid fluid = page.Owner.State.Fluid;
            // Clear empties the rows but leaves the component list as it is;
            // RestoreCompositionTable only removes names from it.
            CompositionTable.Clear();
            // For fluid ID 4 with nothing saved, an empty Methane row is shown and Methane is
            // taken off the available list.
            if (fluid.CompositionData.Data.Count == 0 && page.Owner.State.Fluid.ID == 4)
            {
                if (page.componentList.Items.Contains("Methane"))
                    page.componentList.Items.Remove("Methane");
                DataRow newRow = CompositionTable.NewRow();
                newRow[0] = "Methane";
                CompositionTable.Rows.Add(newRow);
            }
            avoidMessageBoxWhenValidation = true;
            RestoreCompositionTable();
            avoidMessageBoxWhenValidation = false;
            // Recalculates the total, button states and saved data from the rows just restored.
            UpdateWeights();
        }

        private void RestoreCompositionTable()
        {
            Fluid fluid = page.Owner.State.Fluid;
            foreach (CompositionPoint pt in fluid.CompositionData.Data)
            {
                DataRow newRow = CompositionTable.NewRow();
                CharacterizationParameter par =
                    fluid.CharacterizationData.Params.Find(cP => cP.FID == pt.Fid);
                if (par != null)
                {
                    newRow[0] = par.Name;
                    if (page.componentList.Items.Contains(par.Name))
                        page.componentList.Items.Remove(par.Name);
                }
                // Contents are restored rounded to six places.
                newRow[1] = Math.Round(pt.Content, 6);
                CompositionTable.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Returns the name of the screen.
        /// </summary>
        public string ScreenName
        {
            get { return name; }
        }

        /// <summary>
        /// Returns the name of the page ctrl.
        /// </summary>
        public string PageName
        {
            get { return "FluidCompositionPage"; }
        }

        /// <summary>
        /// Rebuilds the fluid's CompositionData from scratch, so rows removed from the table
        /// disappear from the fluid too.
        /// </summary>
        private void SaveData()
        {
            Fluid fluid = page.Owner.State.Fluid;

            // clean data about composition
            fluid.CompositionData.Data.Clear();

            // building Composition data
            foreach (DataRow newrow in CompositionTable.Rows)
            {
                // Only rows with a numeric content, a non-empty name and a parameter found by that
                // name become composition points; other rows are left out.
                if (newrow[1] is double)
                {
                    var newCPoint = new CompositionPoint();

                    if (newrow[0].ToString() != "")
                    {
                        CharacterizationParameter param =
                            fluid.CharacterizationData.GetCharacterizationParameterByName((string) newrow[0]);
                        if (param != null)
                        {
                            // Each point copies the parameter's CID, FID, ideal heating value and
                            // molar mass along with the entered content.
                            newCPoint.Id = param.CID;
                            newCPoint.Fid = param.FID;
                            newCPoint.Content = (double) newrow[1];
                            newCPoint.IdealHeatingValue = param.IdealHeatingValue;
                            newCPoint.MolecularWeight = param.MolarMass;

                            fluid.CompositionData.Data.Add(newCPoint);
                        }
                    }
                }
            }

            // The molecular weight is recomputed from the points just stored; UpdateWeights then
            // shows it through the molWtEdit binding.
            fluid.MolecularWeight = page.Owner.UIPManager.CalculateMolecularWeightAGADCM();

            Logger.WriteInfo("FluidCompositionController.SaveData leave", null);
        }

        public void Help(object sender, EventArgs e)
        {
            string str;
            // Help topic "FC1" for fluid ID 1, and "FC4" for any other fluid.
            if (page.Owner.State.Fluid.ID == 1) // AGA
                str = "FC1";
            else
                str = "FC4";
            page.Owner.UIPManager.Help(str);
        }

        #endregion

        #region Validation methods

        /// <summary>
        /// Checks a proposed Content value and records a column error on the row or clears its
        /// errors. Message boxes appear only when avoidMessageBoxWhenValidation is false and grid
        /// CausesValidation is true, and showing one usually turns CausesValidation off so the same
        /// problem doesn't prompt again. The checks run in order: empty, not numeric, unknown
        /// component, the special FIDs for fluid ID 1, above max, below min, inside the soft zone,
        /// and aggregate total.
        /// </summary>
        internal bool Validate(object sender, DataColumnChangeEventArgs e)
        {
            Logger.WriteInfo("FluidCompositionController.Validate enter", null);

            bool valid = true;
            var composition = (GridView) page.componentGrid.MainView;
            // The focused row is kept to exclude it from the aggregate sum further down.
            DataRow focusedRow = composition.GetDataRow(composition.FocusedRowHandle);

            // An empty or null value gets ErrMessage5 and leaves valid false, but this path still
            // reaches the end of the method.
            if (e.ProposedValue == null || string.IsNullOrEmpty(e.ProposedValue.ToString()))
            {
                valid = false;
                e.Row.SetColumnError(e.Column, Resources.ErrMessage5);
                page.componentGrid.CausesValidation = false;
            }
            else
            {
                // A non-numeric value sets a column error and makes the entry invalid.
                double val;
                try
                {
                    // Any parse failure records ErrMessage5 and returns at once.
                    val = Double.Parse(e.ProposedValue.ToString());
                }
                catch
                {
                    valid = false;
                    e.Row.SetColumnError(e.Column, Resources.ErrMessage5);
                    return valid;
                }

                DataRow aRow = e.Row;
                // "Not found" appears in the CharParamsNotFound message when the event carries no
                // row.
                string componentName = "Not found";
                CharacterizationParameter param = null;
                if (aRow != null)
                {
                    componentName = aRow[0].ToString();

                    // The component is looked up by its exact name in the fluid's characterization
                    // parameters.
                    param =
                        page.Owner.State.Fluid.CharacterizationData.Params.Find(
                            delegate(CharacterizationParameter cp) { return cp.Name.Equals(componentName); });
                }

                // no characterization parameter matches the component name
                if (param == null)
                {
                    valid = false;
                    e.Row.SetColumnError(e.Column, string.Format(Resources.CharParamsNotFound, componentName));
                    return valid;
                }

                // Check for wet AGA8 component that require special handling. 
                if (page.Owner.State.Fluid.ID == 1)
                {
                    // For fluid ID 1 the listed FIDs get their own over-max check. Here the user
                    // may accept the value with OK, which clears the error and switches
                    // CausesValidation off.
                    if (param.FID == 17 ||
                        param.FID == 28 ||
                        param.FID == 111 ||
                        param.FID == 118 ||
                        param.FID == 141 ||
                        param.FID == 144)
                    {
                        if (val > param.MaxContent)
                        {
                            valid = false;
                            // Formats the entered value to five decimals for the message.
                            string sVal = string.Format("{0:f5}", val);
                            string msgText = string.Format(Resources.ErrMessage14, param.Name, sVal);
                            e.Row.SetColumnError(e.Column, msgText);
                            if (!avoidMessageBoxWhenValidation && page.componentGrid.CausesValidation)
                            {
                                DialogResult dlgRes = MessageBox.Show(msgText, Resources.ProgramName,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                if (dlgRes == DialogResult.OK)
                                {
                                    valid = true;
                                    e.Row.SetColumnError(e.Column, " ");
                                    // Do not validate the next time.
                                    page.componentGrid.CausesValidation = false;
                                }
                                else
                                {
                                    valid = false;
                                }
                            }

                            // An accepted value clears its errors, and a declined value keeps the
                            // ErrMessage14 error; either way the method returns here.
                            if (valid)
                            {
                                e.Row.ClearErrors();
                            }
                            return valid;
                        }
                    }

                    // A listed FID at or under its max clears errors here and then goes on to the
                    // general checks below.
                    if (valid)
                    {
                        e.Row.ClearErrors();
                    }

                }

                // only gets to this point if the entry is valid, or it was a wet component in AGA
                // with a content % below the max value
                if (val > param.MaxContent)
                {
                    valid = false;
                    if (page.Owner.State.Fluid.ID == 4 && param.FID == 19)
                        // CH4
                    {
                        if (!avoidMessageBoxWhenValidation && page.componentGrid.CausesValidation)
                        {
                            MessageBox.Show(Resources.ErrMessage11, Resources.ProgramName, MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        e.Row.SetColumnError(e.Column, Resources.ErrMessage11);
                    }
                    else
                    {
                        string sMax = string.Format("{0:f5}", param.MaxContent);
                        string msgText = string.Format(Resources.ErrMessage13, param.Name, sMax);
                        e.Row.SetColumnError(e.Column, msgText);
                        if (!avoidMessageBoxWhenValidation && page.componentGrid.CausesValidation)
                        {
                            MessageBox.Show(msgText, Resources.ProgramName, MessageBoxButtons.OK,
                                MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    page.componentGrid.CausesValidation = false;
                    return valid;
                }
                else if (val < param.MinContent)
                {
                    {
                        valid = false;
                        if (page.Owner.State.Fluid.ID == 4 && param.FID == 19)
                            // CH4
                        {
                            if (!avoidMessageBoxWhenValidation && page.componentGrid.CausesValidation)
                            {
                                MessageBox.Show(Resources.ErrMessage11, Resources.ProgramName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                            e.Row.SetColumnError(e.Column, Resources.ErrMessage11);
                        }
                        else
                        {
                            string sMax = string.Format("{0:f5}", param.MinContent);
                            string msgText = string.Format(Resources.ErrMessage12, param.Name, sMax);
                            e.Row.SetColumnError(e.Column, msgText);
                            if (!avoidMessageBoxWhenValidation && page.componentGrid.CausesValidation)
                            {
                                MessageBox.Show(msgText, Resources.ProgramName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                        page.componentGrid.CausesValidation = false;
                        return valid;
                    }
                }
                else if (val < param.MaxContent && val > param.SoftContent)
                {
                    if (!avoidMessageBoxWhenValidation && page.componentGrid.CausesValidation)
                    {
                        string msgText = string.Format(Resources.ErrMessage14, param.Name, val);
                        if (!avoidMessageBoxWhenValidation && page.componentGrid.CausesValidation)
                        {
                            if (MessageBox.Show(page.Owner, msgText, Resources.ProgramName, MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Information) == DialogResult.Cancel)
                            {
                                valid = false;
                            }
                            else
                            {
                                valid = true;
                                page.componentGrid.CausesValidation = false;
                            }
                        }
                    }
                    if (valid)
                    {
                        e.Row.ClearErrors();
                    }
                    return valid;
                }
                else
                {
                    // may or may not be in an aggregate limit. Check that next.
                    AggregateLimit agg =
                        page.Owner.State.Fluid.CharacterizationData.AggregateLimits.Find(
                            delegate(AggregateLimit limit) { return Array.Exists(limit.Elems, n => n == param.CID); });
                    if (agg != null)
                    {
                        // The sum starts from the proposed value and adds the content of every
                        // other grid row in the same aggregate that has a number. The names are
                        // collected for the message.
                        int rowCount = composition.RowCount;
                        double sum = val;
                        var str = new StringBuilder();
                        str.Append(param.Name);
                        str.Append(", ");
                        for (int i = 0; i < rowCount; i++)
                        {
                            if (composition.GetDataRow(i) != focusedRow)
                            {
                                var rawName = (string) composition.GetDataRow(i)[0];
                                if (rawName.Length > 0)
                                {
                                    CharacterizationParameter chParParam =
                                        page.Owner.State.Fluid.CharacterizationData.Params.Find(
                                            delegate(CharacterizationParameter cp) { return cp.Name.Equals(rawName); });
                                    // Rows with DBNull content are skipped, so blank members don't
                                    // count toward the aggregate.
                                    if (Array.Exists(agg.Elems, id => chParParam.CID == id) &&
                                        composition.GetDataRow(i)[1] != DBNull.Value)
                                    {
                                        sum += Double.Parse(composition.GetDataRow(i)[1].ToString());
                                        str.Append(chParParam.Name);
                                        str.Append(", ");
                                    }
                                }
                            }
                        }
                        // displays the message in the grid.
                        if (sum < agg.MinContent || sum > agg.MaxContent)
                        {
                            string aggNames = str.ToString();
                            // Turns the collected names into prose. For example, "A, B, C, " loses
                            // its trailing separator to become "A, B, C", and the last comma is
                            // replaced to give "A, B and C".
                            aggNames = aggNames.Substring(0, aggNames.Length - 2);
                            int index = aggNames.LastIndexOf(',');
                            if (index != -1) aggNames = aggNames.Substring(0, index) + " and" + aggNames.Substring(index + 1);
                            valid = false;
                            string sLimit = string.Format("{0:f5}", agg.MaxContent);
                            string sSum = string.Format("{0:f5}", sum);
                            e.Row.SetColumnError(e.Column,
                                string.Format(Resources.ErrMessage15, aggNames, sLimit, sSum));
                            page.componentGrid.CausesValidation = false;
                            return valid;
                        }
                    }
                }
            }

            Logger.WriteInfo("FluidCompositionController.Validate leave", null);

            // Reaching the end with valid true clears any earlier errors on the row.
            if (valid)
            {
                e.Row.ClearErrors();
            }
            return valid;
        }

        #endregion

        #region Component list box handler methods

        internal void componentList_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the list adds whatever is selected, the same as the Add button.
            Add();
        }

        /// <summary>
        /// Updates the flag which allows calculations of pressure and temperature range values.
        /// </summary>
        private void SetFluidCompleteFlag()
        {
            // If the fluid isn't acceptable, we don't want the calculations to be made, so set the
            // flag to false. this will freeze all calculations both in the range pages and in the Cfp-building
            // stage. 
            if (!page.nextBtn.Enabled)
            {
                page.Owner.State.Fluid.Complete = false;
                return;
            }

            // Reached only while Next is enabled. Fluid IDs -1, 1 and 4 are marked complete; any
            // other ID is marked incomplete.
            int fluidId = page.Owner.State.Fluid.ID;
            // if it's a blank, AGA or ISO gas, it's complete.
            if (fluidId == -1 || fluidId == 1 || fluidId == 4)
            {
                page.Owner.State.Fluid.Complete = true;
                // Coefficients are generated only when the application state is
                // EAOnlineFlowConfigInComplete, and any exception from that step is swallowed.
                if (SystemState.Instance.AppState.GetCurrentState() == EAStateConst.EAOnlineFlowConfigInComplete)
                {
                    try
                    {
                        page.Owner.UIPManager.GenerateCoefficients();
                    }
                    catch (System.Exception)
                    {
                        //Can fail when file open and fluid definition doesn't match integration DLL available.
                    }
                }
            }
            else
            {
                page.Owner.State.Fluid.Complete = false;
            }
        }

        #endregion

        #region IFlowOperatingRangePage Members


        public void Activate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool Visible
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public bool Enabled
        {
            // Enabled is stored by the owner per page, not in this controller.
            get { return page.Owner.PageIsEnabled(Pages.FluidComposition); }
            set
            {
                // The setter notifies UIPManager only on an actual change, so setting the same
                // value raises no event.
                if (Enabled != value)
                    page.Owner.UIPManager.NavEnabledChange(Pages.FluidComposition, value);
            }
        }

        public bool Validate()
        {
            IsShowMessage = true;
            //We should show messages only if validation was called from the flow.
            bool valid = page.Visible ? ((AllFluidsOpCondBlock) page.OpCondDefaultBlock).Enabled : true;
            if (!((AllFluidsOpCondBlock) page.OpCondDefaultBlock).Validate(true))
            {
                // After a failure, messages stay on only when the block's UncertaintyFlag is not
                // set.
                IsShowMessage = !page.OpCondDefaultBlock.UncertaintyFlag;
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Same as Validate() but passes showMessages through to the op-cond block instead of
        /// always true.
        /// </summary>
        public bool Validate(bool showMessages)
        {
            IsShowMessage = true;
            //We should show messages only if validation was called from the flow.
            bool valid = page.Visible ? ((AllFluidsOpCondBlock)page.OpCondDefaultBlock).Enabled : true;
            if (!((AllFluidsOpCondBlock)page.OpCondDefaultBlock).Validate(showMessages))
            {
                IsShowMessage = !page.OpCondDefaultBlock.UncertaintyFlag;
                valid = false;
            }
            return valid;
        }

        public void ManageState(bool showMessages)
        {
            // Remove needs at least one row in the focused grid view, and Add needs at least one
            // name left in the list.
            if (page.componentGrid.FocusedView.DataRowCount == 0)
                page.removeBtn.Enabled = false;
            else
                page.removeBtn.Enabled = true;
            if (page.componentList.Items.Count == 0)
                page.addBtn.Enabled = false;
            else
                page.addBtn.Enabled = true;

             // This can only turn Next on; a failed validation leaves the button as it was.
             if (Validate(showMessages)) page.nextBtn.Enabled = true;
        }

        public string ErrorMessage
        {
            // Always empty; errors are reported through column errors and message boxes instead.
            get { return string.Empty; }
        }

        public void ValidateFields()
        {
        }

        #endregion

        #region IFieldValidate Members

        /// <summary>
        /// Read by callers to decide whether field messages should be shown; both Validate
        /// overloads reset it to true before checking.
        /// </summary>
        public bool IsShowMessage
        {
            get
            {
                return isShowMessage;
            }
            set
            {
                //Should we show messages from interface (true - show message, false dont show)
                isShowMessage = value;
            }
        }

        #endregion

        #region IValidate Members

        public bool CheckAccuracy()
        {
            // Always reports the accuracy check as passed.
            return true;
        }

        #endregion
    }
}
