using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EA.Tests.WinUIForms;
using Velledex.Common.ReferenceEquations;
using Velledex.EA.Entities;
using Velledex.EA.FlowAppLogic;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// For the fluids whose own pages follow the fluid selection: natural gas by its AGA 8 detail composition,
    /// natural gas by its ISO 12213 physical properties, and saturated steam, each driven page by page on the main
    /// window to a complete configuration with its coefficients, then the composition page's checks.
    /// </summary>
    [Collection("Main window")]
    public class FlowFluidsTests
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The 21 component gas of the AGA 8 detail example (NIST AGA8 code, Detail.cpp): methane to argon in the
        /// composition page's list order, mole %.
        /// </summary>
        private static readonly string[] NistGas =
        {
            "77.824", "2", "6", "8", "3", "0.01", "0.25", "0.4", "0.2", "0.5", "0.15",
            "0.3", "0.05", "0.165", "0.215", "0.088", "0.024", "0.015", "0.009", "0.7", "0.1"
        };

        private readonly MainWindowFixture w;

        public FlowFluidsTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
        }

        private static string Shown(MainFrame mainFrame)
        {
            return (string)Field<DevExpress.XtraTab.XtraTabControl>(mainFrame, "deviceConfigTabs").SelectedTabPage.Tag;
        }

        /// <summary>
        /// Types the text into the field as a user does (a keystroke, the text, Tab to the next control).
        /// </summary>
        private static void Type(TextEdit edit, string text)
        {
            edit.Focus();
            typeof(Control).GetMethod("OnPreviewKeyDown", Internal).Invoke(edit, new object[] { new PreviewKeyDownEventArgs(Keys.D1) });
            edit.Text = text;
            edit.FindForm().SelectNextControl(edit, true, true, true, true);
        }

        /// <summary>
        /// Types the mole % of the grid's row as a user does: the Content cell focused, its editor opened, the text,
        /// Enter.
        /// </summary>
        private static void TypeContent(FluidCompositionPageCtrl page, int row, string text)
        {
            DataGridView grid = page.componentGrid;
            grid.Focus();
            grid.CurrentCell = grid[grid.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "Content").Index, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>
        /// Clicks the button: it takes the focus, which validates the field left, then its click runs.
        /// </summary>
        private static void Click(Button button)
        {
            Assert.True(button.Enabled, button.Parent.Name + "." + button.Name + " is disabled");
            button.Focus();
            button.PerformClick();
        }

        /// <summary>
        /// Selects the node in the page's tree as a click on it does (the tree has the focus).
        /// </summary>
        private static void Select(Control page, TreeView tree, string handler, TreeNode node)
        {
            tree.Focus();
            tree.SelectedNode = node;
            if (tree.SelectedNode != node)
            {
                page.GetType().GetMethod(handler, Internal).Invoke(page, new object[] { tree, new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
            }
        }

        /// <summary>
        /// Units page Next, the fluid of that name picked in the fluid tree, Next to the page shown for it.
        /// </summary>
        private static void ChooseFluidAndGoOn(MainFrame mainFrame, string name, string page)
        {
            Click(Field<UnitsPageCtrl>(mainFrame, "unitsPageCtrl").nextBtn);
            var selection = Field<FluidSelectionPageCtrl>(mainFrame, "fluidSelectionPageCtrl");
            Select(selection, selection.fluidTree, "fluidTree_AfterSelect", Nodes(selection.fluidTree.Nodes).First(n => n.Nodes.Count == 0 && n.Text == name));
            Click(selection.nextBtn);
            Assert.Equal("Configure / Setup - Configure Flow - " + page, Shown(mainFrame));
        }

        /// <summary>
        /// The flange tap orifice picked on the primary element page with a 4 in tube and a 2 in bore, and Next to
        /// the Save/Send page, where the configuration is complete.
        /// </summary>
        private static void ChooseOrificeAndGoToSaveSend(MainFrame mainFrame)
        {
            Assert.Equal("Configure / Setup - Configure Flow - Primary Element Selection", Shown(mainFrame));
            var page = Field<PrimaryElementPageCtrl>(mainFrame, "primaryElementPageCtrl");
            Select(page, page.primaryElementTree, "primaryElementTree_AfterSelect",
                Nodes(page.primaryElementTree.Nodes).First(n => n.Nodes.Count == 0 && n.FullPath == @"Orifice\ASME MFC-3M-2004\Flange Taps"));
            object tube = typeof(BlockBase).GetField("std_GroupType3", Internal).GetValue(page.blockGeneric);
            object bore = typeof(BlockBase).GetField("std_GroupType10", Internal).GetValue(page.blockGeneric);
            Type(Field<TextEdit>(tube, "tbMTDiameter"), "4");
            Type(Field<TextEdit>(tube, "tbMTTemp"), "68");
            Type(Field<TextEdit>(bore, "tbOrificeDiameter"), "2");
            Type(Field<TextEdit>(bore, "tbOrificeTemp"), "68");
            Click(page.nextBtn);
            Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(mainFrame));
            Assert.Equal(EAStateConst.EAOfflineComplete, mainFrame.State.AppState.GetCurrentState());
        }

        /// <summary>
        /// The fluid's reference equation of that name on the fluid as the pages left it.
        /// </summary>
        private static ReferenceEquation Equation(Fluid fluid, string name)
        {
            return ReferenceEquationFactoryHelper.Create(new FlowApp3051SMVLogic().GetFluidParamsByFluidEntity(fluid), null, name);
        }

        [Fact]
        public void NaturalGasIsConfiguredFromItsAga8DetailComposition()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                ChooseFluidAndGoOn(mainFrame, "AGA Report No. 8 Detail Characterization Method", "Fluid Composition");
                var page = Field<FluidCompositionPageCtrl>(mainFrame, "fluidCompositionPageCtrl");
                Assert.Equal("AGA DCM", page.textEdit2.Text);

                // All 21 components moved from the list into the grid, their mole % typed one by one.
                page.componentList.Focus();
                for (int i = 0; i < page.componentList.Items.Count; i++)
                {
                    page.componentList.SetSelected(i, true);
                }
                // Mono's list box draws from the top item it scrolled to even once it holds none: back to the top.
                page.componentList.TopIndex = 0;
                Click(page.addBtn);
                Assert.Empty(page.componentList.Items);
                for (int i = 0; i < NistGas.Length; i++)
                {
                    Assert.False(page.nextBtn.Enabled);
                    TypeContent(page, i, NistGas[i]);
                }
                Assert.Equal("Argon", page.mainView.GetDataRow(20)[0]);
                Assert.Equal("100.0000", page.totalMoleEdit.Text);
                Assert.False(page.normalizeBtn.Enabled);
                // The molar mass of the gas: 20.54333051 g/mol in the NIST example.
                Assert.Equal(20.54333, mainFrame.State.Fluid.MolecularWeight, 5);

                // The operating conditions, enabled once the total is 100 %: the range is calculated around the
                // nominal values typed and shown.
                Assert.True(page.OpCondDefaultBlock.Enabled);
                Type(page.OpCondDefaultBlock.pressNomEdit, "1000");
                Type(page.OpCondDefaultBlock.tempNomEdit, "200");
                Assert.Equal(900, double.Parse(page.OpCondDefaultBlock.pressLowEdit.Text));
                Assert.Equal(300, double.Parse(page.OpCondDefaultBlock.tempHighEdit.Text));
                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Configure Flow - Fluid Properties", Shown(mainFrame));
                Click(Field<FluidPropsPageCtrl>(mainFrame, "fluidPropsPageCtrl").nextBtn);
                ChooseOrificeAndGoToSaveSend(mainFrame);

                // The compressibility surface over the operating range, fitting the AGA 8 detail equation on the
                // composition the page handed on; that equation gives the NIST example's Z = 1.173801364 at 400 K and
                // 50 MPa.
                Fluid gas = mainFrame.State.Fluid;
                Assert.Equal(FluidIDConst.AGA8Detail, gas.ID);
                Assert.Equal(21, gas.CompositionData.Data.Count);
                Assert.Equal(9 * 7, gas.Z.Coeff3.Length);
                Assert.Equal(900, gas.Z.MinValue1, 6);
                var logic = new FlowApp3051SMVLogic();
                Assert.True(logic.EvaluateCurveFitUncertainty(gas).MaxUncertainty < logic.GetMaxUncertainty(gas));
                double z = Equation(gas, gas.Compressibility.EquationName).Calculate(50000 / 6.894757293168, 400 * 1.8 - 459.67);
                Assert.Equal(1.173801364, z, 6);

                // Edit beside the composition summary on Save/Send opens the composition page, as its label does.
                // (a mouse click: PerformClick skips a button that takes no focus)
                var edit = Field<SimpleButton>(Field(mainFrame, "saveSendPageCtrl"), "fluidCompBtn");
                Assert.True(edit.Visible);
                typeof(Control).GetMethod("OnClick", Internal).Invoke(edit, new object[] { EventArgs.Empty });
                Assert.Equal("Configure / Setup - Configure Flow - Fluid Composition", Shown(mainFrame));
            });
        }

        [Fact]
        public void ACompositionOffItsRangeOrNotSummingTo100PercentKeepsTheCompositionPage()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                ChooseFluidAndGoOn(mainFrame, "AGA Report No. 8 Detail Characterization Method", "Fluid Composition");
                var page = Field<FluidCompositionPageCtrl>(mainFrame, "fluidCompositionPageCtrl");
                page.componentList.Focus();
                page.componentList.SetSelected(page.componentList.Items.IndexOf("Methane"), true);
                page.componentList.SetSelected(page.componentList.Items.IndexOf("Argon"), true);
                Click(page.addBtn);

                // 95 % methane: the total shown, the operating conditions and Next off.
                TypeContent(page, 0, "95");
                Assert.Equal("95.0000", page.totalMoleEdit.Text);
                Assert.False(page.OpCondDefaultBlock.Enabled);
                Assert.False(page.nextBtn.Enabled);

                // Argon above its 1 % maximum: the page says so, the cell keeps the error and Next stays off.
                string said = Dialogs.Answer("OK", () => TypeContent(page, 1, "5"));
                string message = string.Format(Resource("ErrMessage13"), "Argon", "1.00000");
                Assert.Equal(message, said);
                Assert.Equal(message, page.mainView.GetDataRow(1).GetColumnError("Content"));
                Assert.False(page.nextBtn.Enabled);

                // Within its range but short of 100 %: Normalize is offered and scales the two to 100 %.
                TypeContent(page, 1, "0.5");
                Assert.Empty(page.mainView.GetDataRow(1).GetColumnError("Content"));
                Assert.Equal("95.5000", page.totalMoleEdit.Text);
                Assert.False(page.nextBtn.Enabled);
                Assert.True(page.normalizeBtn.Enabled);
                Click(page.normalizeBtn);
                Assert.Equal("100.0000", page.totalMoleEdit.Text);
                Assert.Equal(0.5236, (double)page.mainView.GetDataRow(1)[1], 4);
                Assert.True(page.OpCondDefaultBlock.Enabled);
            });
        }

        /// <summary>
        /// ISO 12213-3 (SGERG) from the gas's physical properties on the ISO page: gas 1 of ISO 12213's example
        /// calculations, relative density 0.581, 0.6 % CO2, superior heating value 40.66 MJ/m3 (1091.29 Btu/ft3 as the
        /// page takes it).
        /// </summary>
        [Fact]
        public void NaturalGasIsConfiguredFromItsIsoPhysicalProperties()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                ChooseFluidAndGoOn(mainFrame, "ISO 12213, Physical Properties Method (SGERG 91)", "ISO Phys Prop");
                var page = Field<Velledex.EA.WinUIForms.FlowPages.NaturalGasInputDataPageCtrl>(mainFrame, "isoPhysPropPageCtrl");
                var block = Field<OpCondDefaultBlock>(page, "opCondBlock");
                Type(Field<TextEdit>(page, "tbRelativeDensity"), "0.581");
                Type(Field<TextEdit>(page, "tbCarbonDioxide"), "0.6");
                Assert.False(block.Enabled);
                Type(Field<TextEdit>(page, "tbHeatingValue"), "1091.29");
                Assert.True(block.Enabled);

                // 6 MPa and 270 K, the conditions of the example.
                Type(block.pressNomEdit, "870.2264");
                Type(block.tempNomEdit, "26.33");
                Click(Field<Button>(page, "nextBtn"));
                Assert.Equal("Configure / Setup - Configure Flow - Fluid Properties", Shown(mainFrame));
                Click(Field<FluidPropsPageCtrl>(mainFrame, "fluidPropsPageCtrl").nextBtn);
                ChooseOrificeAndGoToSaveSend(mainFrame);

                // The Z surface fits the SGERG equation on the data typed, which gives the Z = 0.84053 of ISO
                // 12213-2 for that gas's molar composition within the 0.1 % ISO 12213-3 states for its method.
                Fluid gas = mainFrame.State.Fluid;
                Assert.Equal(FluidIDConst.ISOPhysicalProperties, gas.ID);
                Assert.Equal(0.581, gas.AgaGcmData.RelativeDensity, 6);
                Assert.Equal(9 * 7, gas.Z.Coeff3.Length);
                var logic = new FlowApp3051SMVLogic();
                Assert.True(logic.EvaluateCurveFitUncertainty(gas).MaxUncertainty < logic.GetMaxUncertainty(gas));
                double z = Equation(gas, gas.Compressibility.EquationName).Calculate(6000 / 6.894757293168, 270 * 1.8 - 459.67);
                Assert.InRange(z, 0.84053 * 0.999, 0.84053 * 1.001);
            });
        }

        /// <summary>
        /// Saturated steam at a nominal 150 psia: the saturated steam page shows its saturation temperature, then the
        /// density and enthalpy curves; IAPWS-IF97 gives 358.43 deg F, 0.33170 lbm/ft3 and 1194.49 Btu/lbm.
        /// </summary>
        [Fact]
        public void SaturatedSteamIsConfiguredPageByPage()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                Click(Field<UnitsPageCtrl>(mainFrame, "unitsPageCtrl").nextBtn);
                var selection = Field<FluidSelectionPageCtrl>(mainFrame, "fluidSelectionPageCtrl");
                Select(selection, selection.fluidTree, "fluidTree_AfterSelect", Nodes(selection.fluidTree.Nodes).First(n => n.Nodes.Count == 0 && n.Text == "Saturated Steam"));
                Type(selection.OpCondCurrentBlock.pressNomEdit, "150");
                Click(selection.nextBtn);
                Assert.Equal("Configure / Setup - Configure Flow - Saturated Steam Properties", Shown(mainFrame));
                var page = Field<SatSteamTrackPageCtrl>(mainFrame, "satSteamTrackPageCtrl");
                Assert.InRange(double.Parse(Field<TextEdit>(page, "temperatureEdit").Text), 358.42, 358.45);
                Click(page.nextBtn);
                ChooseOrificeAndGoToSaveSend(mainFrame);

                Fluid steam = mainFrame.State.Fluid;
                Assert.Equal(FluidIDConst.SaturatedSteam, steam.ID);
                Assert.Equal(0.33170, steam.Density.SystemValue, 5);
                Assert.Equal(1194.49, steam.Enthalpy.SystemValue, 2);
                Assert.NotNull(steam.Rho);
                Assert.NotNull(steam.H);
                var logic = new FlowApp3051SMVLogic();
                Assert.True(logic.EvaluateCurveFitUncertainty(steam).MaxUncertainty < logic.GetMaxUncertainty(steam));
            });
        }
    }
}
