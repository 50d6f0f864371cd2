using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EA.Tests.WinUIForms;
using iTextSharp.text.pdf;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// Configure flow step by step on the main window as a user does: Next on the units page, a fluid picked in
    /// the fluid selection tree with its operating conditions typed, Next through the fluid's pages, an orifice picked
    /// on the primary element page with its sizes typed, and Next to the Save/Send page with the coefficients made;
    /// then its PDF report from Utilities > Report.
    /// </summary>
    [Collection("Main window")]
    public class FlowTests
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly MainWindowFixture w;

        public FlowTests(MainWindowFixture w)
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
        internal static void Type(TextEdit edit, string text)
        {
            edit.Focus();
            typeof(Control).GetMethod("OnPreviewKeyDown", Internal).Invoke(edit, new object[] { new PreviewKeyDownEventArgs(Keys.D1) });
            edit.Text = text;
            edit.FindForm().SelectNextControl(edit, true, true, true, true);
        }

        /// <summary>
        /// Clicks the button: it takes the focus, which validates the field left, then its click runs.
        /// </summary>
        internal static void Click(Button button)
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
        /// Units page Next, then the fluid of that name picked with its nominal pressure and temperature typed.
        /// </summary>
        internal static FluidSelectionPageCtrl ChooseFluid(MainFrame mainFrame, string name, string pressure, string temperature, string minimum = null, string maximum = null)
        {
            Assert.Equal("Configure / Setup - Configure Flow - Preferences", Shown(mainFrame));
            Click(Field<UnitsPageCtrl>(mainFrame, "unitsPageCtrl").nextBtn);
            Assert.Equal("Configure / Setup - Configure Flow - Fluid Selection", Shown(mainFrame));

            var page = Field<FluidSelectionPageCtrl>(mainFrame, "fluidSelectionPageCtrl");
            Select(page, page.fluidTree, "fluidTree_AfterSelect", Nodes(page.fluidTree.Nodes).First(n => n.Nodes.Count == 0 && n.Text == name));
            if (pressure != null)
            {
                Type(Field<TextEdit>(page.OpCondCurrentBlock, "pressNomEdit"), pressure);
            }
            Type(Field<TextEdit>(page.OpCondCurrentBlock, "tempNomEdit"), temperature);
            if (minimum != null)
            {
                Type(Field<TextEdit>(page.OpCondCurrentBlock, "tempLowEdit"), minimum);
                Type(Field<TextEdit>(page.OpCondCurrentBlock, "tempHighEdit"), maximum);
            }
            return page;
        }

        /// <summary>
        /// The ASME MFC-3M-2004 flange tap orifice picked on the primary element page, a 4 in meter tube and a 2 in
        /// bore typed, both at 68 deg F, and Next to the Save/Send page.
        /// </summary>
        internal static void ChooseOrificeAndGoToSaveSend(MainFrame mainFrame)
        {
            Assert.Equal("Configure / Setup - Configure Flow - Primary Element Selection", Shown(mainFrame));
            var page = Field<PrimaryElementPageCtrl>(mainFrame, "primaryElementPageCtrl");
            TreeNode orifice = Nodes(page.primaryElementTree.Nodes).First(n => n.Nodes.Count == 0 && n.FullPath == @"Orifice\ASME MFC-3M-2004\Flange Taps");
            Select(page, page.primaryElementTree, "primaryElementTree_AfterSelect", orifice);
            object tube = typeof(BlockBase).GetField("std_GroupType3", Internal).GetValue(page.blockGeneric);
            object bore = typeof(BlockBase).GetField("std_GroupType10", Internal).GetValue(page.blockGeneric);
            Type(Field<TextEdit>(tube, "tbMTDiameter"), "4");
            Type(Field<TextEdit>(tube, "tbMTTemp"), "68");
            Type(Field<TextEdit>(bore, "tbOrificeDiameter"), "2");
            Type(Field<TextEdit>(bore, "tbOrificeTemp"), "68");
            Assert.Equal(0.5, mainFrame.State.PrimaryElement.Beta, 6);

            Click(page.nextBtn);
            Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(mainFrame));
            Assert.Equal(EAStateConst.EAOfflineComplete, mainFrame.State.AppState.GetCurrentState());
            Assert.Equal("Flange Taps", mainFrame.State.PrimaryElement.Name);
            Assert.True(mainFrame.State.PrimaryElement.GenCd.Coeff2.Length > 0);
        }

        /// <summary>
        /// Whether the page shows the text in a table cell: the tables write it in the embedded arial.ttf, two bytes a
        /// glyph, which the font's ToUnicode map names (texts whose glyphs PDF escapes are not looked for).
        /// </summary>
        /// <summary>Air at 100 psia and 70 deg F, its fluid pages, and the primary element of the tree path chosen.</summary>
        internal static PrimaryElementPageCtrl AirToPrimaryElement(MainFrame mainFrame, string path)
        {
            Click(ChooseFluid(mainFrame, "Air", "100", "70").nextBtn);
            Click(Field<FluidPropsPageCtrl>(mainFrame, "fluidPropsPageCtrl").nextBtn);
            var page = Field<PrimaryElementPageCtrl>(mainFrame, "primaryElementPageCtrl");
            Select(page, page.primaryElementTree, "primaryElementTree_AfterSelect", Nodes(page.primaryElementTree.Nodes).First(n => n.FullPath == path));
            return page;
        }

        internal static bool Shows(PdfReader reader, int page, string text)
        {
            string content = Encoding.GetEncoding(28591).GetString(reader.GetPageContent(page));
            var fonts = (PdfDictionary)PdfReader.GetPdfObject(((PdfDictionary)PdfReader.GetPdfObject(reader.GetPageN(page).Get(PdfName.Resources))).Get(PdfName.Font));
            foreach (PdfName name in fonts.Keys)
            {
                var toUnicode = PdfReader.GetPdfObject(((PdfDictionary)PdfReader.GetPdfObject(fonts.Get(name))).Get(PdfName.Tounicode)) as PrStream;
                if (toUnicode == null)
                {
                    continue;
                }
                var glyphs = new Dictionary<char, string>();
                foreach (Match m in Regex.Matches(Encoding.ASCII.GetString(PdfReader.GetStreamBytes(toUnicode)), "<([0-9a-f]{2})([0-9a-f]{2})><[0-9a-f]{4}><([0-9a-f]{4})>"))
                {
                    glyphs[(char)Convert.ToInt32(m.Groups[3].Value, 16)] = new string(new[] { (char)Convert.ToInt32(m.Groups[1].Value, 16), (char)Convert.ToInt32(m.Groups[2].Value, 16) });
                }
                if (text.All(glyphs.ContainsKey) && content.Contains(string.Concat(text.Select(c => glyphs[c]))))
                {
                    return true;
                }
            }
            return false;
        }

        [Fact]
        public void PreferencesShowsEachUnitSystemsTextWithinItsButton()
        {
            w.Run(() =>
            {
                Assert.Equal("Configure / Setup - Configure Flow - Preferences", Shown(w.MainFrame));
                var units = Field<RadioGroup>(Field<UnitsPageCtrl>(w.MainFrame, "unitsPageCtrl"), "unitGroup");
                var buttons = units.Controls.OfType<RadioButton>().ToList();
                Assert.Equal(new[] { "US", "SI", "Custom" }, buttons.Select(b => b.Text));
                foreach (RadioButton button in buttons)
                {
                    System.Drawing.Size text = TextRenderer.MeasureText(button.Text, button.Font);
                    Assert.True(text.Height <= button.Height && text.Width < button.Width, button.Text + " " + text + " in " + button.Bounds);
                    Assert.True(units.ClientRectangle.Contains(button.Bounds), button.Text + " " + button.Bounds + " out of " + units.ClientSize);
                }
            });
        }

        [Fact]
        public void AirIsConfiguredPageByPageToItsCoefficients()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                FluidSelectionPageCtrl page = ChooseFluid(mainFrame, "Air", "100", "70");
                Fluid air = mainFrame.State.Fluid;
                Assert.Equal(FluidIDConst.DBGasAir, air.ID);
                // The operating range is calculated around the nominal values and shown.
                Assert.True(air.PressureRange.SystemMinimum < 100 && air.PressureRange.SystemMaximum > 100);
                Assert.NotEmpty(Field<TextEdit>(page.OpCondCurrentBlock, "pressHighEdit").Text);

                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Configure Flow - Fluid Properties", Shown(mainFrame));
                Click(Field<FluidPropsPageCtrl>(mainFrame, "fluidPropsPageCtrl").nextBtn);
                ChooseOrificeAndGoToSaveSend(mainFrame);

                // A gas: a compressibility surface over the operating range, a viscosity curve, the expansion factor.
                Assert.Equal(9 * 7, air.Z.Coeff3.Length);
                Assert.Equal(air.PressureRange.SystemMinimum, air.Z.MinValue1);
                Assert.NotNull(air.Mu);
                Assert.NotNull(air.Y1);
                Assert.Null(air.Rho);
            });
        }

        [Fact]
        public void WaterIsConfiguredPageByPageToItsCoefficients()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                // The temperature range typed over the one calculated around the nominal temperature is kept.
                FluidSelectionPageCtrl page = ChooseFluid(mainFrame, "Water", "100", "70", "50", "90");
                Fluid water = mainFrame.State.Fluid;
                Assert.Equal(FluidIDConst.Water, water.ID);
                Assert.Equal(new[] { 50.0, 90.0 }, new[] { water.TemperatureRange.SystemMinimum, water.TemperatureRange.SystemMaximum }.Select(t => Math.Round(t, 6)));

                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Configure Flow - Fluid Properties", Shown(mainFrame));
                Click(Field<FluidPropsPageCtrl>(mainFrame, "fluidPropsPageCtrl").nextBtn);
                ChooseOrificeAndGoToSaveSend(mainFrame);

                // A liquid: a density curve over temperature and a viscosity curve; no gas expansion (Y1 = 1).
                Assert.NotNull(water.Rho);
                Assert.NotNull(water.Mu);
                Assert.Equal(1, water.Y1.Coeff1[0], 9);
            });
        }

        /// <summary>
        /// On a new start, the primary element page's Next stays off until an element is picked: nothing else sets it
        /// before a block is shown, so the start's button is the one the page's resources make (File > New turns it off
        /// only through a block shown earlier).
        /// </summary>
        [Fact]
        public void PrimaryElementNextIsOffOnANewStartUntilAnElementIsPicked()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                var page = Field<PrimaryElementPageCtrl>(mainFrame, "primaryElementPageCtrl");
                // The start's Next: a new button, enabled, given the page's resources as InitializeComponent does.
                page.nextBtn.Enabled = true;
                new System.ComponentModel.ComponentResourceManager(typeof(PrimaryElementPageCtrl)).ApplyResources(page.nextBtn, "nextBtn");

                Click(ChooseFluid(mainFrame, "Air", "100", "80").nextBtn);
                Click(Field<FluidPropsPageCtrl>(mainFrame, "fluidPropsPageCtrl").nextBtn);
                Assert.Equal("Configure / Setup - Configure Flow - Primary Element Selection", Shown(mainFrame));
                Assert.False(page.nextBtn.Enabled);
            });
        }

        /// <summary>
        /// The Integral Orifice 1195 Standard: its line size fills the pipe ID (shown, not typed: the box is disabled),
        /// which enables Orifice Size; a standard plate picked, Next goes to the Save/Send page. The smallest plate of the
        /// 0.5 in line (beta 0.015) gets the small-beta warning, and OK goes on; the Cd and Y1 coefficients are numbers.
        /// </summary>
        [Theory]
        [InlineData(1, 3, "1.0970", 0.5 / 1.097, null)]
        [InlineData(0, 0, "0.6640", 0.01 / 0.664, "ErrMessage25")]
        public void IntegralOrifice1195StandardIsSizedByItsLineSize(int line, int bore, string pipeId, double beta, string warning)
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                PrimaryElementPageCtrl page = AirToPrimaryElement(mainFrame, @"Orifice\Integral Orifice 1195\Standard");
                var lineSize = Field<ComboBox>(page.block1195, "cbLineSize");
                var plate = Field<ComboBox>(page.block1195, "cbOrificeDiameter");
                lineSize.Focus();
                lineSize.SelectedIndex = line;
                Assert.Equal(pipeId, Field<TextEdit>(page.block1195, "tbMTDiameter").Text);
                Assert.True(plate.Enabled);

                plate.Focus();
                plate.SelectedIndex = bore;
                Assert.Equal(warning == null ? null : Resource(warning), Dialogs.Answer("OK", () => Click(page.nextBtn)));
                Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(mainFrame));
                Assert.Equal(beta, mainFrame.State.PrimaryElement.Beta, 6);
                Assert.NotEmpty(mainFrame.State.PrimaryElement.GenCd.Coeff2);
                Assert.DoesNotContain(mainFrame.State.PrimaryElement.GenCd.Coeff2.Concat(mainFrame.State.Fluid.Y1.Coeff1), double.IsNaN);
            });
        }

        /// <summary>
        /// The calibrated 1195 variants: their pages collect no calibration points (the file keeps none for a 1195), so
        /// both are sized by the line size (Calibrated Cd on the 1195 page) and take the 1195's own Cd; line size 1 in
        /// and a plate give the Save/Send page and the Cd coefficients.
        /// </summary>
        [Theory]
        [InlineData("Calibrated Cd")]
        [InlineData("Cd with Calibration Factor")]
        public void IntegralOrifice1195CalibratedVariantsGetTheirCoefficients(string variant)
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                PrimaryElementPageCtrl page = AirToPrimaryElement(mainFrame, @"Orifice\Integral Orifice 1195\" + variant);
                object block = page.block1195CF.Visible ? (object)page.block1195CF : page.block1195;
                var lineSize = Field<ComboBox>(block, "cbLineSize");
                lineSize.Focus();
                lineSize.SelectedIndex = 1;
                var plate = Field<ComboBox>(block, "cbOrificeDiameter");
                plate.Focus();
                plate.SelectedIndex = 3;
                if (block == page.block1195CF)
                    Type(Field<TextEdit>(block, "tbCalibrationFactor"), "1.02");
                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(mainFrame));
                Assert.True(mainFrame.State.PrimaryElement.GenCd.Coeff2.Length > 0);
            });
        }

        /// <summary>
        /// The Annubar 485, sized by a 6 in schedule 40 pipe and sensor size T1, reaches the Save/Send page; File > New
        /// then clears it without a fault, and the 485 is configured again.
        /// </summary>
        [Fact]
        public void AnAnnubar485IsClearedByFileNewAndConfiguredAgain()
        {
            for (int i = 0; i < 2; i++)
            {
                w.Run(() =>
                {
                    PrimaryElementPageCtrl page = AirToPrimaryElement(w.MainFrame, @"Annubar\Annubar 485\Sensor Size 1");
                    foreach (string name in new[] { "cbNPS", "cbPS", "cbSensorSize" })
                    {
                        var box = Field<ComboBox>(page.block485, name);
                        box.Focus();
                        box.SelectedIndex = name == "cbSensorSize" ? 0 : box.Items.IndexOf(name == "cbNPS" ? "6 Inch" : "40");
                        // A pick in the list commits it (SelectionChangeCommitted), as a click does.
                        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", Internal).Invoke(box, new object[] { EventArgs.Empty });
                    }
                    Assert.Equal("6.0650", Field<TextEdit>(page.block485, "tbMTDiameter").Text);
                    Click(page.nextBtn);
                    Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(w.MainFrame));
                });
                w.Reset();
            }
        }

        /// <summary>
        /// The Annubar 585 is one node of the tree, its sensor size picked on its page; Enter User Defined K ticked
        /// makes it element 2, whose Cd is the K typed: Next reaches the Save/Send page with 0.6 as the nominal Cd.
        /// </summary>
        [Fact]
        public void AnAnnubar585WithAUserDefinedKGetsItsKAsItsCd()
        {
            w.Run(() =>
            {
                PrimaryElementPageCtrl page = AirToPrimaryElement(w.MainFrame, @"Annubar\Annubar 585");
                Type(Field<TextEdit>(page.block585, "tbMTDiameter"), "4.026");
                var size = Field<ComboBox>(page.block585, "cbSensorSize");
                size.Focus();
                size.SelectedIndex = 0;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", Internal).Invoke(size, new object[] { EventArgs.Empty });
                var userK = Field<CheckBox>(page.block585, "chbUseUserDefinedK");
                userK.Focus();
                userK.Checked = true;
                Type(Field<TextEdit>(page.block585, "tbCalibrationFactor"), "0.6");
                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(w.MainFrame));
                Assert.Equal(2, w.MainFrame.State.PrimaryElement.Id);
                Assert.Equal(0.6, w.MainFrame.State.Fluid.IniCd, 6);
            });
        }

        /// <summary>
        /// The Diamond II+ with a user defined K is one node of the tree, its series picked on its page (element and
        /// sensor size 1 to 5): Series #45/#46 in a 10 in pipe with K 0.6 reaches the Save/Send page with 0.6 as the Cd.
        /// </summary>
        [Fact]
        public void ADiamondIIPlusWithAUserDefinedKGetsItsKAsItsCd()
        {
            w.Run(() =>
            {
                PrimaryElementPageCtrl page = AirToPrimaryElement(w.MainFrame, @"Annubar\Annubar Diamond II+ User Defined K");
                Type(Field<TextEdit>(page.blockAnnubarII, "tbMTDiameter"), "10");
                var series = Field<ComboBox>(page.blockAnnubarII, "cbSensorSize");
                series.Focus();
                series.SelectedIndex = 4;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", Internal).Invoke(series, new object[] { EventArgs.Empty });
                Type(Field<TextEdit>(page.blockAnnubarII, "tbCalibrationFactor"), "0.6");
                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(w.MainFrame));
                Assert.Equal(5, w.MainFrame.State.PrimaryElement.Id);
                Assert.Equal("Series #45/#46", w.MainFrame.State.PrimaryElement.SensorName);
                Assert.Equal(0.6, w.MainFrame.State.Fluid.IniCd, 6);
            });
        }

        /// <summary>
        /// From a complete Compact Annubar 405A to the Annubar 585 in the tree: the 585 shows empty and Next is disabled,
        /// also once the 405A's page, now hidden, has shown the 585's values.
        /// </summary>
        [Fact]
        public void AnotherElementChosenAfterACompleteOneShowsNextDisabled()
        {
            w.Run(() =>
            {
                PrimaryElementPageCtrl page = AirToPrimaryElement(w.MainFrame, @"Annubar\Compact Annubar 405A");
                Type(Field<TextEdit>(Field<object>(page.block405A, "std_GroupType3"), "tbMTDiameter"), "4.026");
                var size = Field<ComboBox>(page.block405A, "cbElemSize");
                size.Focus();
                size.SelectedIndex = 2;
                Assert.True(page.nextBtn.Enabled);
                Select(page, page.primaryElementTree, "primaryElementTree_AfterSelect", Nodes(page.primaryElementTree.Nodes).First(n => n.FullPath == @"Annubar\Annubar 585"));
                Application.DoEvents();
                Assert.Equal(string.Empty, Field<TextEdit>(page.block585, "tbMTDiameter").Text);
                Assert.False(page.nextBtn.Enabled);
            });
        }

        /// <summary>
        /// The Wedge Meter 9195: a nominal pipe size picked offers the 9195's schedules (the page reads the size from
        /// its name), Sch 40 fills the pipe ID and both stay shown; an open segment height typed, Next goes to the
        /// Save/Send page with Cd coefficients (air's range reaches corners where the differential pressure passes the
        /// static pressure).
        /// </summary>
        [Fact]
        public void WedgeMeter9195IsSizedByItsPipeSizeAndSchedule()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                PrimaryElementPageCtrl page = AirToPrimaryElement(mainFrame, @"Wedge\Wedge Meter 9195\Wedge Meter 9195");
                Control block = page.sizingPanel.Controls.OfType<Block9195Wedge>().Single();
                var size = Field<ComboBox>(block, "cbNPS");
                var schedule = Field<ComboBox>(block, "cbPS");
                size.Focus();
                size.SelectedIndex = 2;
                schedule.Focus();
                schedule.SelectedIndex = 0;
                Assert.Equal("4 Inch", size.Text);
                Assert.Equal("Sch 40", schedule.Text);
                Assert.Equal(4.075, mainFrame.State.PrimaryElement.UserTubeDiameter, 6);

                Type(Field<TextEdit>(block, "tbOrificeDiameter"), "1.6");
                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(mainFrame));
                double[] cd = mainFrame.State.PrimaryElement.GenCd.Coeff2;
                Assert.True(cd.Length > 0 && !cd.Any(double.IsNaN));
            });
        }

        /// <summary>
        /// The Other Wedge Meter: its meter tube ID and open segment height typed, the page shows the wedge's discharge
        /// coefficient, and Next reaches the Save/Send page with Cd coefficients that are numbers.
        /// </summary>
        [Fact]
        public void AnOtherWedgeMeterGetsItsCdCoefficients()
        {
            w.Run(() =>
            {
                PrimaryElementPageCtrl page = AirToPrimaryElement(w.MainFrame, @"Wedge\Other Wedge Meter\Other Wedge Meter");
                Type(Field<TextEdit>(page.blockOtherWedge, "tbMTDiameter"), "4.026");
                Type(Field<TextEdit>(page.blockOtherWedge, "tbOrificeDiameter"), "1.6");
                Assert.Equal("0.7152", Field<TextEdit>(page.blockOtherWedge, "tbDischargeCoeff").Text);
                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(w.MainFrame));
                double[] cd = w.MainFrame.State.PrimaryElement.GenCd.Coeff2;
                Assert.True(cd.Length > 0 && !cd.Any(double.IsNaN));
            });
        }

        /// <summary>
        /// The GOST 8.586-2005 flange tap orifice: its pipe roughness is asked in micro-inches; with its sizes, the pipe
        /// roughness, the initial radius and the intercontrol interval typed, Next is enabled and reaches the Save/Send
        /// page with Cd coefficients.
        /// </summary>
        [Fact]
        public void AGostOrificeGoesOnOnceItsGostValuesAreTyped()
        {
            w.Run(() =>
            {
                PrimaryElementPageCtrl page = AirToPrimaryElement(w.MainFrame, @"Orifice\GOST 8.586-2005\Flange Taps");
                Type(Field<TextEdit>(page.blockGOST, "tbMTDiameter"), "4.026");
                Type(Field<TextEdit>(page.blockGOST, "tbOrificeDiameter"), "2");
                Assert.Equal(Velledex.Common.Calc.Units.LengthMicroIn.ShortName, Field<Label>(page.blockGOST, "lblPipeRoughnessUnit").Text);
                Type(Field<TextEdit>(page.blockGOST, "tbPipeRoughness"), "1200");
                Type(Field<TextEdit>(page.blockGOST, "tbInitialRadius"), "1600");
                Assert.False(page.nextBtn.Enabled);
                Type(Field<TextEdit>(page.blockGOST, "tbIntercontrolInterval"), "1");
                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Save/Send - Save / Send Configuration", Shown(w.MainFrame));
                double[] cd = w.MainFrame.State.PrimaryElement.GenCd.Coeff2;
                Assert.True(cd.Length > 0 && !cd.Any(double.IsNaN));
            });
        }

        [Fact]
        public void ANominalTemperatureThatIsNoNumberKeepsTheFluidPage()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                FluidSelectionPageCtrl page = ChooseFluid(mainFrame, "Air", "100", "7O");
                TextEdit temperature = Field<TextEdit>(page.OpCondCurrentBlock, "tempNomEdit");
                string invalid = (string)typeof(MainFrame).Assembly.GetType("Velledex.EA.WinUIForms.Properties.Resources")
                    .GetProperty("InvalidCaracters", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.Equal(invalid, temperature.ErrorText);
                Assert.Null(mainFrame.State.Fluid.TemperatureRange.NullableUserNominal);
                Assert.False(page.nextBtn.Enabled);

                // The number typed over it is taken, the operating range calculated, and Next goes on.
                Type(temperature, "70");
                Assert.Empty(temperature.ErrorText);
                Assert.Equal(70, mainFrame.State.Fluid.TemperatureRange.SystemNominal, 6);
                Click(page.nextBtn);
                Assert.Equal("Configure / Setup - Configure Flow - Fluid Properties", Shown(mainFrame));
            });
        }

        [Fact]
        public void ACorrectedOrificeDiameterClearsItsErrorAndNextGoesOn()
        {
            w.Run(() =>
            {
                MainFrame mainFrame = w.MainFrame;
                PrimaryElementPageCtrl page = AirToPrimaryElement(mainFrame, @"Orifice\ASME MFC-3M-2004\Flange Taps");
                Type(Field<TextEdit>(typeof(BlockBase).GetField("std_GroupType3", Internal).GetValue(page.blockGeneric), "tbMTDiameter"), "4");
                TextEdit bore = Field<TextEdit>(typeof(BlockBase).GetField("std_GroupType10", Internal).GetValue(page.blockGeneric), "tbOrificeDiameter");
                Type(bore, "1a1.25");
                Assert.NotEmpty(bore.ErrorText);
                Assert.False(page.nextBtn.Enabled);

                // The number typed over it is taken, its error cleared, and Next goes on.
                Type(bore, "1.25");
                Assert.Empty(bore.ErrorText);
                Assert.Equal(1.25, mainFrame.State.PrimaryElement.NullableUserOrificeDiameter);
                Assert.True(page.nextBtn.Enabled);
            });
        }

        /// <summary>
        /// Utilities > Report for the offline configuration just made: the report dialog takes the cover
        /// information and the file name, and Generate writes the PDF.
        /// </summary>
        [Fact]
        public void TheReportOfAnOfflineConfigurationIsWrittenFromTheUtilitiesMenu()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ea-flow-report-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                w.Run(() =>
                {
                    MainFrame mainFrame = w.MainFrame;
                    Click(ChooseFluid(mainFrame, "Air", "100", "70").nextBtn);
                    Click(Field<FluidPropsPageCtrl>(mainFrame, "fluidPropsPageCtrl").nextBtn);
                    ChooseOrificeAndGoToSaveSend(mainFrame);

                    // The dialog: the client typed, the file named, Generate.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.OfType<frmReport>().FirstOrDefault(f => f.Visible);
                        if (dialog != null)
                        {
                            timer.Stop();
                            Field<TextBox>(dialog, "textClient").Text = "Client 7";
                            Field<TextBox>(dialog, "textFileName").Text = file;
                            Field<Button>(dialog, "buttonGenerate").PerformClick();
                        }
                    };
                    timer.Start();
                    var utilities = mainFrame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "&Utilities");
                    ToolStripItem report = utilities.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "&Report");
                    Assert.True(report.Enabled);
                    report.PerformClick();
                    timer.Dispose();
                });

                // The pages, each named by its footer (the cover has none): the cover, the device configuration pages
                // the program adds outside snap-on mode, then the fluid and the primary element pages.
                var reader = new PdfReader(file);
                List<string> pages = Enumerable.Range(1, reader.NumberOfPages)
                    .Select(i => Encoding.GetEncoding(28591).GetString(reader.GetPageContent(i))).ToList();
                Assert.Equal(
                    new[] { "cover" }.Concat(Enumerable.Range(1, 5).Select(i => "Device Config. Page 1 - " + i))
                        .Concat(new[] { "Flow Config. Page 2 - 1", "Flow Config. Page 3 - 1" }),
                    pages.Select(p => Regex.Match(p, @"\((Device|Flow) Config\. Page [0-9 -]+\)").Value.Trim('(', ')'))
                        .Select((footer, i) => i == 0 && pages[0].Contains("(Calculation and Configuration Report)") ? "cover" : footer));
                Assert.True(Shows(reader, 1, "Client 7"));
                Assert.True(Shows(reader, 7, "Air") && Shows(reader, 7, "100.000"));
                Assert.True(Shows(reader, 8, "4.0000 in@68.00 deg ") && Shows(reader, 8, "2.0000 in@68.00 deg "));
                reader.Close();
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        /// <summary>
        /// An empty report file name: Generate asks for it; after OK and Cancel the message box is owned by no
        /// closed dialog, so finalized it lays out nothing (it laid out its owner, whose fonts the finalizer had freed).
        /// </summary>
        [Fact]
        public void AnEmptyReportFileNameIsAskedFor()
        {
            var said = new List<string>();
            Form box = null;
            w.Run(() =>
            {
                Click(ChooseFluid(w.MainFrame, "Air", "100", "70").nextBtn);
                Click(Field<FluidPropsPageCtrl>(w.MainFrame, "fluidPropsPageCtrl").nextBtn);
                ChooseOrificeAndGoToSaveSend(w.MainFrame);
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f != w.MainFrame).ToList();
                    Form dialog = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm") ?? open.OfType<frmReport>().FirstOrDefault();
                    if (dialog != null && said.Count < 3)
                    {
                        said.Add(Dialogs.Said(dialog));
                        box = said.Count == 2 ? dialog : box;
                        Button button = Buttons(dialog).First(b => b.Text == (said.Count == 1 ? "&Generate" : said.Count == 2 ? "OK" : "Cancel"));
                        dialog.BeginInvoke((Action)button.PerformClick);
                    }
                };
                timer.Start();
                var utilities = w.MainFrame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "&Utilities");
                utilities.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "&Report").PerformClick();
                timer.Dispose();
            });
            Assert.Equal(new[] { "Report", "Enter the name of the report file.", "Report" }, said);
            Assert.Null(box.Owner);
            box = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
