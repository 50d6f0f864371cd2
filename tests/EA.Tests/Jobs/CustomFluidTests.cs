using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using EA.Tests.WinUIForms;
using Velledex.Common;
using Velledex.Common.Chebychev;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// For the custom fluids, on the main window as a user does it (FlowTests drives the database fluids the same
    /// way): the custom gas or custom liquid picked in the fluid tree with its operating ranges typed, its data typed
    /// cell by cell into the grids of its page, an orifice, and Next to the Save/Send page with the coefficients made;
    /// then the checks those grids make of each cell and of an empty one.
    /// </summary>
    [Collection("Main window")]
    public class CustomFluidTests
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly MainWindowFixture w;

        public CustomFluidTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
        }

        private static string Shown(MainFrame mainFrame)
        {
            return (string)Field<DevExpress.XtraTab.XtraTabControl>(mainFrame, "deviceConfigTabs").SelectedTabPage.Tag;
        }

        private static void Type(TextEdit edit, string text)
        {
            edit.Focus();
            typeof(Control).GetMethod("OnPreviewKeyDown", Internal).Invoke(edit, new object[] { new PreviewKeyDownEventArgs(Keys.D1) });
            edit.Text = text;
            edit.FindForm().SelectNextControl(edit, true, true, true, true);
        }

        private static void Click(Control button)
        {
            Assert.True(button.Enabled, button.Parent.Name + "." + button.Name + " is disabled");
            button.Focus();
            ((IButtonControl)button).PerformClick();
        }

        /// <summary>
        /// Types the text into the grid's cell as a user does (the cell wheeled into sight and clicked through the grid's
        /// and the page's mouse handlers, which open its editor, the text, Enter); returns the error the grid shows for
        /// a value it refuses (its row's, IDataErrorInfo), which is then taken back (Esc), else null.
        /// </summary>
        private static string Cell(GridControl grid, GridView view, int row, int column, string text)
        {
            grid.Focus();
            for (int turns = 0; turns < 30 && !grid.ClientRectangle.Contains(grid.GetCellDisplayRectangle(column, row, false)); turns++)
            {
                int delta = row * grid.Rows[0].Height < grid.VerticalScrollingOffset ? 120 : -120;
                typeof(DataGridView).GetMethod("OnMouseWheel", Internal).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, 1, 1, delta) });
            }
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string handler in new[] { "OnMouseDown", "OnClick", "OnMouseClick", "OnMouseUp" })
            {
                typeof(DataGridView).GetMethod(handler, Internal).Invoke(grid, new object[] { click });
            }
            Assert.Equal(new Point(column, row), grid.CurrentCellAddress);
            Assert.True(grid.IsCurrentCellInEditMode, grid.Name + " has no editor at " + row + ", " + column);
            grid.EditingControl.Text = text;
            if (grid.EndEdit())
            {
                return null;
            }
            string error = ((DataErrorPoint)grid.CurrentRow.DataBoundItem).GetColumnError(view.Columns[column].FieldName);
            grid.CancelEdit();
            grid.EndEdit();
            return error;
        }

        /// <summary>
        /// The custom gas picked with 100 psia (50 to 150) and 70 deg F (40 to 100), then Next to its page.
        /// </summary>
        private static CustomGasPageCtrl ChooseCustomGas(MainFrame mainFrame)
        {
            var page = FlowTests.ChooseFluid(mainFrame, "Custom Gas", "100", "70", null, null);
            Assert.Equal(FluidIDConst.CustomGas, mainFrame.State.Fluid.ID);
            // The user gives the ranges, pressure first (a temperature range checked with no pressure range is refused).
            foreach (var range in new[] { "pressLowEdit", "50", "pressHighEdit", "150", "tempLowEdit", "40", "tempHighEdit", "100" }
                .Select((text, i) => new { text, i }).GroupBy(x => x.i / 2, x => x.text))
            {
                Type(Field<TextEdit>(page.OpCondCurrentBlock, range.First()), range.Last());
            }
            Click(page.nextBtn);
            Assert.Equal("Configure / Setup - Configure Flow - Custom Gas", Shown(mainFrame));
            return Field<CustomGasPageCtrl>(mainFrame, "customGasPageCtrl");
        }

        /// <summary>
        /// The custom liquid picked at 65 deg F (40 to 100), then Next to its page. (Not at the custom gas's 70 deg F:
        /// the stand-in's TextEdit takes File > New's emptying of the shared operating conditions block for typing, so
        /// the same 70 typed again would count as unchanged and leave the liquid's pressure range unset.)
        /// </summary>
        private static CustomLiquidTPageCtrl ChooseCustomLiquid(MainFrame mainFrame)
        {
            var page = FlowTests.ChooseFluid(mainFrame, "Custom Liquid", null, "65", "40", "100");
            Assert.Equal(FluidIDConst.CustomLiquidT, mainFrame.State.Fluid.ID);
            // A liquid by temperature: no pressure to type.
            Assert.False(Field<TextEdit>(page.OpCondCurrentBlock, "pressNomEdit").Visible);
            Click(page.nextBtn);
            Assert.Equal("Configure / Setup - Configure Flow - Custom Liquid (T)", Shown(mainFrame));
            return Field<CustomLiquidTPageCtrl>(mainFrame, "customLiquidTPageCtrl");
        }

        /// <summary>
        /// File > New and air picked: the next start of the fluid page finds a database fluid's block, as after
        /// FlowTests. Mono validates every field of the window when it closes, and the custom fluids' operating
        /// conditions block left behind by File > New (fluid 0) would then run the curve fit check of no fluid.
        /// </summary>
        private void LeaveOnAir()
        {
            w.Reset();
            w.Run(() => FlowTests.ChooseFluid(w.MainFrame, "Air", "100", "70", null, null));
        }

        /// <summary>
        /// The compressibility the test gives its gas at p psia and t deg F.
        /// </summary>
        private static double Z(double p, double t)
        {
            return 1 - 0.0002 * p + 0.00001 * (t - 40);
        }

        [Fact]
        public void CustomGasIsConfiguredPageByPageToItsCoefficients()
        {
            try
            {
                w.Run(() =>
                {
                    MainFrame mainFrame = w.MainFrame;
                    CustomGasPageCtrl page = ChooseCustomGas(mainFrame);
                    Fluid gas = mainFrame.State.Fluid;
                    // The grids are laid on the operating ranges, the captions carry the units.
                    Assert.Equal(50, gas.CustomGasData.Data[0].UserPressure, 6);
                    Assert.Equal(150, gas.CustomGasData.Data[62].UserPressure, 6);
                    Assert.Equal(100, gas.CustomGasData.Data[62].UserTemperature, 6);
                    Assert.Equal("Density lb/ft³", page.denComRadio.Properties.Items[1].Description);
                    Assert.Equal("V:cP", page.viscView.Columns[2].Caption);

                    Type(page.molWtEdit, "28.96");
                    Type(page.isentEdit, "1.4");
                    page.denComRadio.Controls.OfType<RadioButton>().First(b => b.Text.StartsWith("Density")).PerformClick();
                    Assert.Equal(1, page.denComRadio.SelectedIndex);
                    for (int i = 0; i < 63; i++)
                    {
                        CustomGasPoint point = gas.CustomGasData.Data[i];
                        double density = 144 * point.SystemPressure * 28.96 / (1545.35 * Z(point.SystemPressure, point.SystemTemperature) * (point.SystemTemperature + 459.67));
                        Assert.Null(Cell(page.mainGrid, page.mainView, i, 3, density.ToString("R")));
                        // The compressibility of each density typed is shown beside it.
                        Assert.Equal(Z(point.SystemPressure, point.SystemTemperature), point.Compressibility, 6);
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        Assert.Null(Cell(page.viscGrid, page.viscView, i, 2, (0.017 + 0.00001 * gas.CustomGasData.ViscosityData[i].Temperature).ToString("R")));
                    }
                    // The reference point is at the reference conditions (14.696 psia, 60 deg F).
                    Assert.Equal(gas.UserReferencePressure, gas.CustomGasData.ReferenceData[0].UserPressure);
                    Assert.Null(Cell(page.refGrid, page.refView, 0, 3, "0.0764"));
                    Assert.Equal(0.0764, gas.Density.SystemValue, 9);

                    Click(page.nextBtn);
                    Assert.Equal("Configure / Setup - Configure Flow - Primary Element Selection", Shown(mainFrame));
                    FlowTests.ChooseOrificeAndGoToSaveSend(mainFrame);

                    // A compressibility surface over the user's table, the viscosity curve, the expansion factor.
                    Assert.Equal(9 * 7, gas.Z.Coeff3.Length);
                    Assert.Equal(50, gas.Z.MinValue1, 6);
                    Assert.NotNull(gas.Mu);
                    Assert.NotNull(gas.Y1);
                    Assert.Null(gas.Rho);
                });
            }
            finally
            {
                LeaveOnAir();
            }
        }

        [Fact]
        public void CustomLiquidIsConfiguredPageByPageToItsCoefficients()
        {
            try
            {
                w.Run(() =>
                {
                    MainFrame mainFrame = w.MainFrame;
                    CustomLiquidTPageCtrl page = ChooseCustomLiquid(mainFrame);
                    Fluid liquid = mainFrame.State.Fluid;
                    Assert.Equal(14.696, liquid.PressureRange.SystemNominal, 9);
                    Assert.Equal("T deg F", page.densView.Columns[1].Caption);
                    Assert.Equal("Density lb/ft³", page.densView.Columns[2].Caption);
                    Assert.Equal("V:cP", page.viscView.Columns[2].Caption);
                    // Density and viscosity points spread over the temperature range, the reference at 60 deg F.
                    Assert.Equal(new[] { 40.0, 50, 60, 70, 80, 90, 100 }, liquid.CustomLiquidTData.DensityPoints.Select(d => Math.Round(d.UserTemperature, 6)));
                    Assert.Equal(new[] { 40.0, 55, 70, 85, 100 }, liquid.CustomLiquidTData.ViscosityPoints.Select(d => Math.Round(d.UserTemperature, 6)));
                    Assert.Equal(liquid.SystemReferenceTemperature, liquid.CustomLiquidTData.ReferencePoint[0].SystemTemperature);

                    for (int i = 0; i < 7; i++)
                    {
                        Assert.Null(Cell(page.densGrid, page.densView, i, 2, (62.5 - 0.01 * i * 10).ToString("R")));
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        Assert.Null(Cell(page.viscGrid, page.viscView, i, 2, (1.5 - 0.15 * i).ToString("R")));
                    }
                    Assert.False(page.nextBtn.Enabled);
                    Assert.Null(Cell(page.refGrid, page.refView, 0, 1, "62.3"));

                    Click(page.nextBtn);
                    Assert.Equal("Configure / Setup - Configure Flow - Primary Element Selection", Shown(mainFrame));
                    FlowTests.ChooseOrificeAndGoToSaveSend(mainFrame);

                    // A liquid: density and viscosity curves over temperature, no gas expansion (Y1 = 1).
                    Assert.NotNull(liquid.Rho);
                    Assert.NotNull(liquid.Mu);
                    Assert.Null(liquid.Z);
                    Assert.Equal(1, liquid.Y1.Coeff1[0], 9);
                });
            }
            finally
            {
                LeaveOnAir();
            }
        }

        /// <summary>
        /// The custom gas page's checks: a molecular weight that is no number or not above 0 keeps the grids off; each
        /// cell is checked as it is typed (a pressure or temperature away from its place in the grid, a compressibility
        /// or viscosity not above 0 are refused with the reason); a point left empty keeps Next off.
        /// </summary>
        [Fact]
        public void ACustomGasPointOutOfPlaceOrNotAboveZeroIsRefusedAndAnEmptyOneKeepsNextOff()
        {
            try
            {
                w.Run(() =>
                {
                    MainFrame mainFrame = w.MainFrame;
                    CustomGasPageCtrl page = ChooseCustomGas(mainFrame);
                    Fluid gas = mainFrame.State.Fluid;
                    // The grids stay off until the molecular weight is a number above 0.
                    Type(page.molWtEdit, "2B.96");
                    Assert.Equal(Resource("ErrMessage5"), page.molWtEdit.ErrorText);
                    Assert.False(page.mainGrid.Enabled);
                    Type(page.molWtEdit, "0");
                    Assert.Equal(string.Format(Resource("ErrMessage28"), 0.0), page.molWtEdit.ErrorText);
                    Assert.False(page.mainGrid.Enabled);
                    Type(page.molWtEdit, "28.96");
                    Assert.True(page.mainGrid.Enabled);
                    Type(page.isentEdit, "1.4");
                    page.denComRadio.Controls.OfType<RadioButton>().First(b => b.Text == "Compressibility").PerformClick();
                    Assert.Equal(0, page.denComRadio.SelectedIndex);

                    // Pressure 3 of 50..150 in 9 steps is 87.5; a quarter step either side is allowed.
                    Assert.Equal(string.Format(Resource("ErrMessage18"), 84.375, 90.625, "psi"), Cell(page.mainGrid, page.mainView, 3, 1, "95"));
                    Assert.Equal(87.5, gas.CustomGasData.Data[3].UserPressure, 6);
                    Assert.Null(Cell(page.mainGrid, page.mainView, 3, 1, "89"));
                    // The pressure moves down its column, and the temperature of a block along its row.
                    Assert.Equal(89, gas.CustomGasData.Data[9 * 6 + 3].UserPressure, 6);
                    Assert.Equal(string.Format(Resource("ErrMessage18"), 47.5, 52.5, "deg F"), Cell(page.mainGrid, page.mainView, 9, 2, "60"));
                    Assert.Null(Cell(page.mainGrid, page.mainView, 9, 2, "51"));
                    Assert.Equal(51, gas.CustomGasData.Data[17].UserTemperature, 6);

                    Assert.Equal(string.Format(Resource("ErrMessage28"), 0.0), Cell(page.mainGrid, page.mainView, 0, 4, "0"));
                    Assert.Equal(string.Format(Resource("ErrMessage28"), 0.0), Cell(page.viscGrid, page.viscView, 0, 2, "-0.02"));
                    Assert.Equal(string.Format(Resource("ErrMessage28"), 0.0), Cell(page.refGrid, page.refView, 0, 4, "0"));

                    // Every point but the last, the viscosities and the reference: Next stays off until the last one.
                    for (int i = 0; i < 62; i++)
                    {
                        CustomGasPoint point = gas.CustomGasData.Data[i];
                        Assert.Null(Cell(page.mainGrid, page.mainView, i, 4, Z(point.SystemPressure, point.SystemTemperature).ToString("R")));
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        Assert.Null(Cell(page.viscGrid, page.viscView, i, 2, "0.018"));
                    }
                    Assert.Null(Cell(page.refGrid, page.refView, 0, 4, "0.9996"));
                    Assert.False(page.nextBtn.Enabled);
                    Assert.Null(Cell(page.mainGrid, page.mainView, 62, 4, "0.97"));
                    Assert.True(page.nextBtn.Enabled);
                });
            }
            finally
            {
                LeaveOnAir();
            }
        }

        /// <summary>
        /// The custom liquid's cells: a temperature away from its place, a density not above 0 are refused with the
        /// reason; an empty density keeps Next off.
        /// </summary>
        [Fact]
        public void ACustomLiquidPointOutOfPlaceOrNotAboveZeroIsRefusedAndAnEmptyOneKeepsNextOff()
        {
            try
            {
                w.Run(() =>
                {
                    MainFrame mainFrame = w.MainFrame;
                    CustomLiquidTPageCtrl page = ChooseCustomLiquid(mainFrame);
                    Fluid liquid = mainFrame.State.Fluid;

                    // Density temperature 2 of 40..100 in 6 steps is 60, give or take 2.5.
                    Assert.Equal(string.Format(Resource("ErrMessage18"), 57.5, 62.5, "deg F"), Cell(page.densGrid, page.densView, 2, 1, "65"));
                    Assert.Equal(60, liquid.CustomLiquidTData.DensityPoints[2].UserTemperature, 6);
                    Assert.Null(Cell(page.densGrid, page.densView, 2, 1, "61"));
                    Assert.Equal(string.Format(Resource("ErrMessage18"), 51.25, 58.75, "deg F"), Cell(page.viscGrid, page.viscView, 1, 1, "50"));
                    Assert.Equal(string.Format(Resource("ErrMessage28"), 0), Cell(page.densGrid, page.densView, 0, 2, "0"));
                    Assert.Equal(string.Format(Resource("ErrMessage28"), 0), Cell(page.refGrid, page.refView, 0, 1, "-1"));

                    for (int i = 1; i < 7; i++)
                    {
                        Assert.Null(Cell(page.densGrid, page.densView, i, 2, "62"));
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        Assert.Null(Cell(page.viscGrid, page.viscView, i, 2, "1.1"));
                    }
                    Assert.Null(Cell(page.refGrid, page.refView, 0, 1, "62.3"));
                    Assert.False(page.nextBtn.Enabled);
                    Assert.Null(Cell(page.densGrid, page.densView, 0, 2, "62.4"));
                    Assert.True(page.nextBtn.Enabled);
                });
            }
            finally
            {
                LeaveOnAir();
            }
        }
    }

    /// <summary>
    /// The custom gas compressibility fit against the table the user typed.
    /// </summary>
    public class CustomGasFitTests
    {
        [Fact]
        public void CustomGasCompressibilityFitFollowsTheUsersTable()
        {
            // 9 pressures (100..500 psia) by 7 temperatures (0..300 deg F), Z linear in both.
            var p = new double[63];
            var t = new double[63];
            var z = new double[63];
            for (int i = 0; i < 63; i++)
            {
                p[i] = 100 + 50 * (i % 9);
                t[i] = 50 * (i / 9);
                z[i] = 1 - 0.0001 * p[i] + 0.00002 * t[i];
            }
            var fluid = new FluidParams { mweight = 20, pmin = 100, pmax = 500, tmin = 0, tmax = 300, customFluid = new FluidParams.CustomFluidData(p, t, z, true) };
            Chebychev2DCoefGenerator gen = ChebychevFactory.Create(fluid, new PrimaryElementParams(), new Chebychev2DParams(9, 7, 0, 0, ChebychevPreparerType.comp_CustomGas), null);
            gen.GenerateCoefficients();

            var fit = new Chebychev2DInterpolator(gen);
            double m = Math.Sqrt(144.0 * fluid.mweight / 1545.35);
            foreach (double pressure in new[] { 100.0, 333.0, 470.0 })
            {
                foreach (double temperature in new[] { 0.0, 77.0, 260.0 })
                {
                    Assert.Equal(1, fit.Interpolate(pressure, temperature) / (m * Math.Sqrt(1 / (1 - 0.0001 * pressure + 0.00002 * temperature))), 5);
                }
            }
        }
    }
}
