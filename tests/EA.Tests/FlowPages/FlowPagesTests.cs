using EA.Tests.WinUIForms;
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.FlowPages
{
    /// <summary>
    /// The flow pages through their own classes as MainFrame joins them: fluid selection from the flow repository
    /// and the test calculation's setup.
    /// </summary>
    [Collection("Main window")]
    public class FlowPagesTests
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly MainWindowFixture w;

        public FlowPagesTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
        }

        /// <summary>
        /// Selects the fluid of that name in the page's tree, as a click on its node does.
        /// </summary>
        private static void SelectFluid(FluidSelectionPageCtrl page, string name)
        {
            TreeNode node = Nodes(page.fluidTree.Nodes).First(n => n.Nodes.Count == 0 && n.Text == name);
            object controller = typeof(FluidSelectionPageCtrl).GetField("Controller", Internal).GetValue(page);
            controller.GetType().GetMethod("AfterSelectNode").Invoke(controller, new object[] { page.fluidTree, new TreeViewEventArgs(node) });
        }

        [Fact]
        public void TheChosenFluidIsLoadedWithTheOperatingConditionsItNeeds()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                var page = (FluidSelectionPageCtrl)typeof(MainFrame).GetField("fluidSelectionPageCtrl", Internal).GetValue(mainFrame);

                // A database liquid: the fluid of the repository, and the operating conditions of all fluids.
                SelectFluid(page, "Ethanol");
                Assert.Equal(FluidIDConst.Ethanol, mainFrame.State.Fluid.ID);
                Assert.Same(page.AllFluidsOpCondBlock, page.OpCondCurrentBlock);

                // A database gas takes the database gas conditions; the new fluid replaces the old one.
                SelectFluid(page, "Nitrogen");
                Assert.Equal(FluidIDConst.Nitrogen, mainFrame.State.Fluid.ID);
                Assert.Same(page.DbGasOpCondBlock, page.OpCondCurrentBlock);

                // A natural gas method has its conditions on its own page: none here, and Next goes on to it.
                SelectFluid(page, "AGA Report No. 8 Detail Characterization Method");
                Assert.Equal(FluidIDConst.AGA8Detail, mainFrame.State.Fluid.ID);
                Assert.Null(page.OpCondCurrentBlock);
                Assert.True(page.nextBtn.Enabled);
            });
        }

        /// <summary>
        /// The reference conditions block of a natural gas method, checked as the page is left: with its errors cleared
        /// (empty, as a reset leaves them) it enables Next, and a reference temperature in error does not.
        /// </summary>
        [Fact]
        public void TheReferenceConditionsBlockEnablesNextOnlyWithoutErrors()
        {
            w.Run(() =>
            {
                var page = (FluidSelectionPageCtrl)typeof(MainFrame).GetField("fluidSelectionPageCtrl", Internal).GetValue(w.MainFrame);
                SelectFluid(page, "AGA Report No. 8 Detail Characterization Method");
                page.completeBlock.CleanAfterReset();
                page.nextBtn.Enabled = false;
                Assert.True(page.completeBlock.ValidateBlock());
                Assert.True(page.nextBtn.Enabled);

                Field<DevExpress.XtraEditors.TextEdit>(page.completeBlock, "refTempEdit").ErrorText = Resource("InvalidCaracters");
                page.nextBtn.Enabled = false;
                Assert.True(page.completeBlock.ValidateBlock());
                Assert.False(page.nextBtn.Enabled);
            });
        }

        [Fact]
        public void TheTestCalculationAsksForTheAbsolutePressureOnlyWhereTheFlowNeedsIt()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                var page = (FluidSelectionPageCtrl)typeof(MainFrame).GetField("fluidSelectionPageCtrl", Internal).GetValue(mainFrame);
                Type setupType = typeof(MainFrame).Assembly.GetType("Velledex.EA.WinUIForms.TestCalc.TestCalcSetup");
                Device3051SMV.Instance.DiffPressUnitCode.Set(PressureUnit.KiloPascals);

                // Accepting the setup: the units of the values written to the device and read back.
                Func<IDictionary> accept = () =>
                {
                    using (var setup = (Form)Activator.CreateInstance(setupType, true))
                    {
                        setupType.GetMethod("Accept", Internal).Invoke(setup, null);
                        return (IDictionary)setupType.GetProperty("Parameters").GetValue(setup);
                    }
                };
                Func<object, object> unitOf = p => p.GetType().GetProperty("Unit").GetValue(p);

                SelectFluid(page, "Nitrogen");
                IDictionary gas = accept();
                Assert.True(gas.Contains("AbsPressure"));
                Assert.Same(Units.PressureKPa, unitOf(gas["DiffPressure"]));
                Assert.True(gas.Contains("FlowRate") && gas.Contains("Temperature") && gas.Contains("Thermal"));
                Assert.False(gas.Contains("EnergyFlow"));

                // A liquid's flow does not depend on the static pressure; water also reports its energy flow.
                SelectFluid(page, "Water");
                IDictionary water = accept();
                Assert.False(water.Contains("AbsPressure"));
                Assert.True(water.Contains("EnergyFlow"));
            });
        }
    }
}
