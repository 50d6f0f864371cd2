using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using EA.Tests.WinUIForms;
using Velledex.Common;
using Velledex.Common.Convert;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// The configuration files through the main window's menus and dialogs (jobs 4-7, 15, 16): File > New, Save,
    /// Save As, Open, Import XML File, the coefficient CSV export of the Save/Send page, Help, About and Exit. The
    /// file dialogs are Mono's: a test types the path in the dialog's file name box and clicks its Open or Save button.
    /// </summary>
    [Collection("Main window")]
    public class FilesTests : IDisposable
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// An XML export of a natural gas (AGA 8 gross method 1) through a flange tap orifice; {0} is the meter tube's
        /// reference temperature.
        /// </summary>
        private const string Export =
            "<ConfigInfo><Dev3051SMV>" +
            "<PrimaryElement><PEDescription PEID=\"8\" Name=\"Orifice\"/>" +
            "<PESizing Dimension=\"1\" PEMaterial=\"1\" ReferenceTemperature=\"68\"/>" +
            "<PipeSizing PipeDiameter=\"2.067\" PipeMaterial=\"3\" ReferenceTemperature=\"{0}\"/>" +
            "<JT UseJTFlag=\"true\"/></PrimaryElement>" +
            "<FluidSpec FluidID=\"2\" Phase=\"1\"><AGAGCM1 HeatingValue=\"1000\" RelativeDensity=\"0.6\">" +
            "<ListElement FluidID=\"13\" MolePercent=\"1\"/><ListElement FluidID=\"14\" MolePercent=\"0\"/>" +
            "<ListElement FluidID=\"9\" MolePercent=\"0\"/></AGAGCM1></FluidSpec>" +
            "<OperatingRange NominalPressure=\"500\" MinimumPressure=\"100\" MaximumPressure=\"1000\" " +
            "NominalTemperature=\"70\" MinimumTemperature=\"40\" MaximumTemperature=\"100\"/>" +
            "</Dev3051SMV></ConfigInfo>";

        private const string SaveSendScreen = "Configure / Setup - Save/Send - Save / Send Configuration";

        private readonly MainWindowFixture w;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ea-files-" + Guid.NewGuid().ToString("N"));

        public FilesTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            TestMode = false;
            Directory.Delete(dir, true);
        }

        private MainFrame Main
        {
            get { return w.MainFrame; }
        }

        /// <summary>
        /// SystemState.TestMode, which Main sets for -TEST.
        /// </summary>
        private static bool TestMode
        {
            set { typeof(MainFrame).Assembly.GetType("Velledex.EA.WinUIForms.SystemState").GetProperty("TestMode", Internal).SetValue(null, value); }
        }

        private ToolStripMenuItem Item(string menu, string caption)
        {
            return Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == menu)
                .DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == caption);
        }

        private string Tab
        {
            get { return (string)((DevExpress.XtraTab.XtraTabControl)Field(Main, "deviceConfigTabs")).SelectedTabPage.Tag; }
        }

        private void ActivateScreen(string screen)
        {
            typeof(MainFrame).GetMethod("ActivateScreen", Internal).Invoke(Main, new object[] { screen });
        }

        /// <summary>
        /// Runs the steps and answers the dialogs they show, in turn: a button's text for a message box or form, a
        /// path for a file dialog (typed in its file name box; an empty path keeps the name it suggests) and its Open
        /// or Save button, or its Cancel. Returns what each said: a message box's text, a file dialog's suggested
        /// name, else the title.
        /// </summary>
        private static List<string> Answer(Action steps, params string[] answers)
        {
            var said = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (said.Count == answers.Length)
                {
                    return;
                }
                string answer = answers[said.Count];
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is MainFrame)).Reverse().ToList())
                {
                    Button click;
                    if (box.GetType().Name == "DialogForm")
                    {
                        if (answer.Length > 0 && !Path.IsPathRooted(answer) && answer != "Cancel")
                        {
                            continue;
                        }
                        object dialog = Field(box, "owner");
                        object view = Field(dialog, "mwfFileView");
                        // Mono's dialog reads a folder on a thread of its own, which ends on the dialog's window: it is
                        // answered when the thread is done, in the answer's folder, where only the file's name is typed.
                        var reader = (System.Threading.Thread)Field(Field(view, "vfs"), "worker");
                        if (reader != null && reader.IsAlive)
                        {
                            return;
                        }
                        var name = (ComboBox)Field(dialog, "fileNameComboBox");
                        click = (Button)Field(dialog, answer == "Cancel" ? "cancelButton" : "openSaveButton");
                        string folder = Path.IsPathRooted(answer) ? Path.GetDirectoryName(answer) : null;
                        // A save dialog takes a typed folder as the file's name: it goes to the folder as its Save in box
                        // does (the folder it shows may not be there: Mono shows the Desktop when its last folder is gone).
                        if (folder != null && (string)Field(view, "currentFolder") != folder)
                        {
                            if (dialog is OpenFileDialog)
                            {
                                name.Text = folder;
                                box.BeginInvoke((Action)click.PerformClick);
                            }
                            else
                            {
                                view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, folder });
                            }
                            return;
                        }
                        said.Add(name.Text);
                        if (folder != null)
                        {
                            name.Text = dialog is OpenFileDialog ? Path.GetFileName(answer) : answer;
                        }
                    }
                    else
                    {
                        click = Buttons(box).FirstOrDefault(b => b.Text.Replace("&", string.Empty) == answer);
                        if (click == null)
                        {
                            continue;
                        }
                        said.Add(box.GetType().Name == "MessageBoxForm" ? (string)Field(box, "msgbox_text") : box.Text);
                    }
                    // Clicked once this tick has returned, so that a dialog the click shows is answered by the next.
                    box.BeginInvoke((Action)click.PerformClick);
                    return;
                }
            };
            timer.Start();
            try
            {
                steps();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.Equal(answers.Length, said.Count);
            return said;
        }

        /// <summary>
        /// The answers to Open, Import and Connect, which first ask to drop any configuration but a new one. (A new one can
        /// turn incomplete at once: the primary element page resets the block it showed, which sets the default meter
        /// tube material.)
        /// </summary>
        private string[] Permitted(params string[] answers)
        {
            return (Main.State.AppState.GetCurrentState() == EAStateConst.EANew ? answers : new[] { "OK" }.Concat(answers)).ToArray();
        }

        /// <summary>
        /// File > Import XML File (offered with -TEST) with the export; returns what its dialogs said after the
        /// question before it.
        /// </summary>
        private List<string> Import(string xml, params string[] answers)
        {
            string file = Path.Combine(dir, "export.xml");
            File.WriteAllText(file, xml);
            TestMode = true;
            string[] all = Permitted(new[] { file }.Concat(answers).ToArray());
            return Answer(() => Item("&File", "&Import XML File").PerformClick(), all).Skip(all.Length - answers.Length - 1).ToList();
        }

        private string SaveAs()
        {
            string smv = Path.Combine(dir, "flow.smv");
            Answer(() => Item("&File", "Save &As...").PerformClick(), smv);
            return smv;
        }

        /// <summary>
        /// File > Connect: in the select device dialog, a search on COM1 at polling address 0, then Receive of the
        /// transmitter it finds (the stand-in); the message that it was received is answered.
        /// </summary>
        private void Connect()
        {
            Timer timer = SearchAndChoose<SelectDevice>();
            try
            {
                Answer(() => Item("&File", "Connec&t").PerformClick(), Permitted("OK"));
            }
            finally
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void ImportXmlMapsTheExportOntoTheConfiguration()
        {
            w.Run(() =>
            {
                // The stand-alone start without -TEST or -MANUFACTURING leaves the item out of the File menu.
                Assert.False(Item("&File", "&Import XML File").Available);

                Import(string.Format(Export, 68));

                Assert.Equal(FluidIDConst.AGA8GrossMethod1, Main.State.Fluid.ID);
                Assert.Equal(0.6, Main.State.Fluid.AgaGcmData.RelativeDensity, 6);
                Assert.Equal(500, Main.State.Fluid.PressureRange.SystemNominal);
                Assert.Equal(new[] { 2, 1, 1 }, new[] { Main.State.PrimaryElement.Category, Main.State.PrimaryElement.Type, Main.State.PrimaryElement.Id });
                Assert.Equal(2.067, Main.State.PrimaryElement.SystemTubeDiameter, 6);
                Assert.Equal(EAStateConst.EAOfflineComplete, Main.State.AppState.GetCurrentState());
                Assert.Equal(SaveSendScreen, Tab);
                Assert.True(Main.barManager.Items["SaveAs"].Enabled);
                // An import is no saved file: Save asks for a name.
                Assert.False(AppConfiguration.Instance.IsOpen);
            });
        }

        /// <summary>
        /// After the import, the AGA GCM 1 page shown again through its tab has its values, so its Next is enabled.
        /// </summary>
        [Fact]
        public void TheAgaGcm1PageOfAnImportHasNextEnabled()
        {
            w.Run(() =>
            {
                Import(string.Format(Export, 68));

                ActivateScreen("Configure / Setup - Configure Flow - AGA GCM 1");
                Application.DoEvents();
                Assert.Equal("0.600000", ((Control)Field(Field(Main, "agaGcm1PageCtrl"), "tbRelativeDensity")).Text);
                Assert.True(((Button)Field(Field(Main, "agaGcm1PageCtrl"), "nextBtn")).Enabled);
            });
        }

        [Fact]
        public void ImportOfAnExportOutsideTheFactoryRulesIsRefused()
        {
            w.Run(() =>
            {
                // The mapping takes a meter tube reference temperature of 200 degF; the factory rules allow 14 to 122.
                List<string> said = Import(string.Format(Export, 200), "OK");

                Assert.Equal(Resource("FormatConfigFileCorrupt"), said[1]);
                Assert.Equal(0, Main.State.Fluid.ID);
                Assert.Equal(-1, Main.State.PrimaryElement.Category);
                Assert.Equal("Configure / Setup - Configure Flow - Fluid Selection", Tab);
                Assert.False(Main.barManager.Items["SaveAs"].Enabled);
            });
        }

        [Fact]
        public void SaveAsWritesTheConfigurationAndSaveWritesItAgainUnderItsName()
        {
            w.Run(() =>
            {
                Import(string.Format(Export, 68));
                TestMode = false;

                string smv = SaveAs();

                EAConfigInfo saved;
                using (var stream = new FileStream(smv, FileMode.Open, FileAccess.Read))
                {
                    saved = (EAConfigInfo)new XmlSerializer(typeof(EAConfigInfo)).Deserialize(stream);
                    Assert.Equal(saved.CRCInfo, CrcSum.CalculateCrc(AppConfiguration.PrepareStringForCalculateCRC(stream)));
                }
                Assert.Equal(FluidIDConst.AGA8GrossMethod1, saved.Dev3051SMV.FluidXML.FluidID);
                Assert.Equal("Pelvato Engineering Assistant - " + smv, Main.Text);

                // Save offers the file's name again, and replacing it is confirmed.
                File.WriteAllText(smv, string.Empty);
                List<string> said = Answer(() => Item("&File", "&Save").PerformClick(), string.Empty, "OK");
                Assert.Equal("flow.smv", said[0]);
                Assert.Contains("already exists", said[1]);
                Assert.Contains("CRCInfo=", File.ReadAllText(smv));

                // A read-only file is kept; the message says why, and Save As is offered instead.
                File.SetAttributes(smv, FileAttributes.ReadOnly);
                string text = File.ReadAllText(smv);
                said = Answer(() => Item("&File", "&Save").PerformClick(), string.Empty, "OK", "OK", "Cancel");
                Assert.Equal(smv + "\nFile is read only.", said[2]);
                Assert.Equal(text, File.ReadAllText(smv));
                File.SetAttributes(smv, FileAttributes.Normal);
            });
        }

        [Fact]
        public void OpenRestoresASavedConfigurationAndAChangedFileIsReportedCorrupt()
        {
            w.Run(() =>
            {
                Import(string.Format(Export, 68));
                TestMode = false;
                string smv = SaveAs();
                Answer(() => Item("&File", "&New").PerformClick(), "OK");
                Assert.Equal(0, Main.State.Fluid.ID);

                Answer(() => Item("&File", "&Open").PerformClick(), Permitted(smv));

                Assert.Equal(FluidIDConst.AGA8GrossMethod1, Main.State.Fluid.ID);
                Assert.Equal(new[] { 100.0, 500, 1000 }, new[] { Main.State.Fluid.PressureRange.SystemMinimum, Main.State.Fluid.PressureRange.SystemNominal, Main.State.Fluid.PressureRange.SystemMaximum });
                Assert.Equal(new[] { 2, 1, 1 }, new[] { Main.State.PrimaryElement.Category, Main.State.PrimaryElement.Type, Main.State.PrimaryElement.Id });
                Assert.Equal(EAStateConst.EAOfflineComplete, Main.State.AppState.GetCurrentState());
                Assert.Equal(SaveSendScreen, Tab);
                Assert.Equal("Pelvato Engineering Assistant - " + smv, Main.Text);
                Assert.True(AppConfiguration.Instance.IsOpen);

                // One value changed after the save: the CRC no longer matches.
                File.WriteAllText(smv, File.ReadAllText(smv).Replace("RelativeDensity=\"0.6\"", "RelativeDensity=\"0.7\""));
                List<string> said = Answer(() => Item("&File", "&Open").PerformClick(), "OK", smv, "OK");

                Assert.Equal(Resource("AppStateWarning1"), said[0]);
                Assert.Equal(Resource("FormatConfigFileCorrupt"), said[2]);
                Assert.Equal(0, Main.State.Fluid.ID);
                Assert.False(AppConfiguration.Instance.IsOpen);

                // The dialog takes a name that is not there; the open says so.
                string missing = Path.Combine(dir, "missing.smv");
                said = Answer(() => Item("&File", "&Open").PerformClick(), Permitted(missing, "OK"));
                Assert.Equal(missing + "\n\nFile or Path not Found  ", said.Last());
            });
        }

        [Fact]
        public void WaterSavedReopensWithItsOperatingConditions()
        {
            w.Run(() =>
            {
                Button next = FlowTests.ChooseFluid(Main, "Water", "100", "70").nextBtn;
                next.PerformClick();
                ((Button)Field(Field(Main, "fluidPropsPageCtrl"), "nextBtn")).PerformClick();
                FlowTests.ChooseOrificeAndGoToSaveSend(Main);
                string smv = SaveAs();
                Answer(() => Item("&File", "&New").PerformClick(), "OK");

                Answer(() => Item("&File", "&Open").PerformClick(), Permitted(smv));

                Fluid water = Main.State.Fluid;
                Assert.Equal(FluidIDConst.Water, water.ID);
                // Water's reference point is its nominal one.
                Assert.Equal(new[] { 100.0, 70, 100, 70 }, new[] { water.PressureRange.SystemNominal, water.TemperatureRange.SystemNominal, water.SystemReferencePressure, water.SystemReferenceTemperature });
                Assert.Equal(EAStateConst.EAOfflineComplete, Main.State.AppState.GetCurrentState());
                Assert.Equal(SaveSendScreen, Tab);
                // Its fluid page shows the opened operating point (Configure Flow > Fluid Selection).
                Application.DoEvents();
                var block = ((FluidSelectionPageCtrl)Field(Main, "fluidSelectionPageCtrl")).OpCondCurrentBlock;
                Assert.Equal("100.000", ((DevExpress.XtraEditors.TextEdit)Field(block, "pressNomEdit")).Text);
            });
        }

        [Fact]
        public void NewAsksBeforeItDropsTheConfiguration()
        {
            w.Run(() =>
            {
                Import(string.Format(Export, 68));

                List<string> said = Answer(() => Item("&File", "&New").PerformClick(), "Cancel");
                Assert.Equal(Resource("AppStateWarning1"), said[0]);
                Assert.Equal(FluidIDConst.AGA8GrossMethod1, Main.State.Fluid.ID);

                Answer(() => Item("&File", "&New").PerformClick(), "OK");

                Assert.Equal(0, Main.State.Fluid.ID);
                Assert.Equal(-1, Main.State.PrimaryElement.Category);
                Assert.Equal("Configure / Setup - Configure Flow - Fluid Selection", Tab);
                Assert.False(Main.barManager.Items["SaveAs"].Enabled);
                Assert.False(AppConfiguration.Instance.IsOpen);
            });
        }

        [Fact]
        public void CoefficientCsvExportOfTheSaveSendPageWritesTheCoefficients()
        {
            w.Run(() =>
            {
                Import(string.Format(Export, 68));
                var button = (DevExpress.XtraEditors.SimpleButton)Field(Field(Main, "saveSendPageCtrl"), "csvGenBtn");
                Assert.True(button.Visible);
                string csv = Path.Combine(dir, "coefficients.csv");

                List<string> said = Answer(button.PerformClick, csv, "OK");

                Assert.Equal("Coefficients have been saved in " + csv, said[1]);
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal("Runtime Data", lines[0]);
                Assert.Contains("Information for Test Evaluation", lines);
                Assert.Contains("P(nominal) - psia,5.000000000000000000e+002,Float", lines);
                Assert.Contains(lines, l => l.StartsWith("Cr[2] x 2^31,") && l.EndsWith(",32-bit signed integer"));
                // The leading terms of the positive Cd, viscosity and compressibility fits fit a 32-bit fraction.
                Assert.All(new[] { "Cc[1] x 2^31,", "Cu[1] x 2^31,", "Cz[1] x 2^31," }, row => Assert.True(int.Parse(lines.First(l => l.StartsWith(row)).Split(',')[1]) > 0, row));
            });
        }

        /// <summary>
        /// A V-Cone Standard (no line size) to the Save/Send page of -TEST: Export CSV writes its flow coefficient and cone diameter.
        /// </summary>
        [Fact]
        public void CsvExportOfAVConeWritesItsFlowCoefficient()
        {
            TestMode = true;
            w.Run(() =>
            {
                PrimaryElementPageCtrl page = FlowTests.AirToPrimaryElement(Main, @"Other\V-Cone Standard (Constant K)\V-Cone Standard (Constant K)");
                FlowTests.Type((DevExpress.XtraEditors.TextEdit)Field(Field(page.blockOtherCone, "std_GroupType3"), "tbMTDiameter"), "4");
                FlowTests.Type((DevExpress.XtraEditors.TextEdit)Field(Field(page.blockOtherCone, "std_GroupType10"), "tbOrificeDiameter"), "2.8");
                FlowTests.Type((DevExpress.XtraEditors.TextEdit)Field(page.blockOtherCone, "tbCalibrationFactor"), "0.8");
                FlowTests.Click(page.nextBtn);
                Assert.Equal(SaveSendScreen, Tab);
                string csv = Path.Combine(dir, "vcone.csv");

                List<string> said = Answer(((DevExpress.XtraEditors.SimpleButton)Field(Field(Main, "saveSendPageCtrl"), "csvGenBtn")).PerformClick, csv, "OK");

                Assert.Equal("Coefficients have been saved in " + csv, said[1]);
                string[] lines = File.ReadAllLines(csv);
                Assert.Contains("Constant Cd/K/KD^2 ,8.000000000000000400e-001,Float", lines);
                Assert.Contains("MeterD - Internal ,2.8,Float", lines);
            });
        }

        /// <summary>
        /// A Compact Annubar 405A on a meter tube of the ID typed, its line size picked (index 0 is 2 in), to the
        /// Save/Send page; with userK, Enter User Defined K ticked and that K typed.
        /// </summary>
        private void Annubar405AToSaveSend(string tubeId, int lineSize, string userK = null)
        {
            PrimaryElementPageCtrl page = FlowTests.AirToPrimaryElement(Main, @"Annubar\Compact Annubar 405A");
            FlowTests.Type((DevExpress.XtraEditors.TextEdit)Field(Field(page.block405A, "std_GroupType3"), "tbMTDiameter"), tubeId);
            var size = (ComboBox)Field(page.block405A, "cbElemSize");
            size.Focus();
            size.SelectedIndex = lineSize;
            if (userK != null)
            {
                var box = (CheckBox)Field(page.block405A, "chbUseUserDefinedK");
                box.Focus();
                box.Checked = true;
                FlowTests.Type((DevExpress.XtraEditors.TextEdit)Field(page.block405A, "tbCalibrationFactor"), userK);
            }
            FlowTests.Click(page.nextBtn);
            Assert.Equal(SaveSendScreen, Tab);
        }

        /// <summary>
        /// The 405A's K box shows the K of its Cd equation: at 4 in on a 4.026 in tube 0.5391 + 0.4519 u + 0.0979 u²
        /// with u = 4.026 / 3.826 - 1, 0.5630; after Enter User Defined K ticked and unticked, and after Open.
        /// </summary>
        [Fact]
        public void TheCompactAnnubar405AShowsTheKOfItsCdEquation()
        {
            w.Run(() =>
            {
                Annubar405AToSaveSend("4.026", 2);
                var page = (PrimaryElementPageCtrl)Field(Main, "primaryElementPageCtrl");
                var k = (DevExpress.XtraEditors.TextEdit)Field(page.block405A, "tbCalibrationFactor");
                var userK = (CheckBox)Field(page.block405A, "chbUseUserDefinedK");
                ActivateScreen("Configure / Setup - Configure Flow - Primary Element Selection");
                Application.DoEvents();
                Assert.Equal("0.5630", k.Text);
                userK.Focus();
                userK.Checked = true;
                userK.Checked = false;
                Application.DoEvents();
                Assert.Equal("0.5630", k.Text);

                FlowTests.Click(page.nextBtn);
                string smv = SaveAs();
                Answer(() => Item("&File", "&New").PerformClick(), "OK");
                Answer(() => Item("&File", "&Open").PerformClick(), Permitted(smv));
                ActivateScreen("Configure / Setup - Configure Flow - Primary Element Selection");
                Application.DoEvents();
                Assert.Equal("0.5630", k.Text);
            });
        }

        [Fact]
        public void ACompactAnnubar405AAt2InSavedReopens()
        {
            w.Run(() =>
            {
                Annubar405AToSaveSend("2.067", 0);
                string smv = SaveAs();
                Answer(() => Item("&File", "&New").PerformClick(), "OK");

                Answer(() => Item("&File", "&Open").PerformClick(), Permitted(smv));

                Assert.Equal(new[] { 1, 12, 1, 1 }, new[] { Main.State.PrimaryElement.Category, Main.State.PrimaryElement.Type, Main.State.PrimaryElement.Id, Main.State.PrimaryElement.OrificeLineSize });
                Assert.Equal(2.067, Main.State.PrimaryElement.SystemTubeDiameter, 6);
                Assert.Equal(SaveSendScreen, Tab);
                Assert.True(AppConfiguration.Instance.IsOpen);
            });
        }

        /// <summary>
        /// An Integral Orifice 1195 Standard with a 0.45 in bore typed on its 1 in line, saved; then the 0.5 in line picked
        /// and a bore larger than its pipe typed (refused, which unbinds the bore box), and the file opened: both the bore
        /// box and the orifice size list it is typed over get the file's bore, not the list's first plate.
        /// </summary>
        [Fact]
        public void AnIntegralOrifice1195OpenedOverARefusedBoreGetsItsBore()
        {
            w.Run(() =>
            {
                PrimaryElementPageCtrl page = FlowTests.AirToPrimaryElement(Main, @"Orifice\Integral Orifice 1195\Standard");
                var lineSize = (ComboBox)Field(page.block1195, "cbLineSize");
                var bore = (DevExpress.XtraEditors.TextEdit)Field(page.block1195, "tbOrificeDiameter");
                lineSize.Focus();
                lineSize.SelectedIndex = 1;
                FlowTests.Type(bore, "0.45");
                FlowTests.Click(page.nextBtn);
                string smv = SaveAs();

                ActivateScreen("Configure / Setup - Configure Flow - Primary Element Selection");
                lineSize.Focus();
                lineSize.SelectedIndex = 0;
                Answer(() => FlowTests.Type(bore, "5"), "OK");
                Answer(() => Item("&File", "&Open").PerformClick(), Permitted(smv));

                Assert.Equal("0.4500", bore.Text);
                Assert.Equal("0.4500", ((ComboBox)Field(page.block1195, "cbOrificeDiameter")).Text);
            });
        }

        /// <summary>
        /// A saved 405A opened, its primary element page shown, then File > New: an Annubar 585 configured afterwards
        /// (its meter tube ID typed again after its sensor size) has Next enabled and reaches the Save/Send page.
        /// </summary>
        [Fact]
        public void AnAnnubar585AfterNewFollowingAnOpened405AGoesOn()
        {
            w.Run(() =>
            {
                Annubar405AToSaveSend("4.026", 2);
                string smv = SaveAs();
                Answer(() => Item("&File", "&New").PerformClick(), "OK");
                Answer(() => Item("&File", "&Open").PerformClick(), Permitted(smv));
                ActivateScreen("Configure / Setup - Configure Flow - Primary Element Selection");
                Answer(() => Item("&File", "&New").PerformClick(), "OK");
                FlowTests.Click((Button)Field(Field(Main, "fluidSelectionPageCtrl"), "backBtn"));

                PrimaryElementPageCtrl page = FlowTests.AirToPrimaryElement(Main, @"Annubar\Annubar 585");
                var tube = (DevExpress.XtraEditors.TextEdit)Field(page.block585, "tbMTDiameter");
                FlowTests.Type(tube, "4.1");
                var size = (ComboBox)Field(page.block585, "cbSensorSize");
                size.Focus();
                size.SelectedIndex = 0;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", Internal).Invoke(size, new object[] { EventArgs.Empty });
                FlowTests.Type(tube, "4.026");
                Application.DoEvents();
                FlowTests.Click(page.nextBtn);
                Assert.Equal(SaveSendScreen, Tab);
            });
        }

        [Fact]
        public void CsvExportOfACompactAnnubar405AWithAUserDefinedKWritesItsK()
        {
            TestMode = true;
            w.Run(() =>
            {
                Annubar405AToSaveSend("4.026", 2, "0.6");
                Assert.Equal(new[] { 1, 12, 2 }, new[] { Main.State.PrimaryElement.Category, Main.State.PrimaryElement.Type, Main.State.PrimaryElement.Id });
                Assert.True(Main.State.PrimaryElement.GenCd.Coeff2.Length > 0);
                string csv = Path.Combine(dir, "annubar.csv");

                List<string> said = Answer(((DevExpress.XtraEditors.SimpleButton)Field(Field(Main, "saveSendPageCtrl"), "csvGenBtn")).PerformClick, csv, "OK");

                Assert.Equal("Coefficients have been saved in " + csv, said[1]);
                string[] lines = File.ReadAllLines(csv);
                Assert.Contains("Constant Cd/K/KD^2 ,5.999999999999999800e-001,Float", lines);
                // The 4 in line size's meter ID, not the tube's.
                Assert.Contains("MeterD - Internal ,3.826, ", lines);
            });
        }

        [Fact]
        public void HelpMenuAndPageHelpButtonsShowTheirTopicsOfEAHelp()
        {
            string log = Path.Combine(dir, "help.log");
            Environment.SetEnvironmentVariable("EA_HTMLHELP_LOG", log);
            try
            {
                int caller = 0;
                w.Run(() =>
                {
                    caller = Main.Handle.ToInt32();
                    Item("&Help", "&E.A. Help").PerformClick();
                    ActivateScreen("Configure / Setup - Configure Flow - Preferences");
                    ((DevExpress.XtraEditors.SimpleButton)Field(Field(Main, "unitsPageCtrl"), "helpBtn")).PerformClick();
                    // Another page closes the help.
                    ActivateScreen("Configure / Setup - Configure Flow - Fluid Selection");
                });

                Assert.Equal(new[]
                {
                    "HtmlHelpW caller=" + caller + " command=0x0000 file=EAHelp.chm::/EAHelp.htm>EAHelpWindow",
                    "HtmlHelpW caller=" + caller + " command=0x0000 file=EAHelp.chm::/Units.htm>EAHelpWindow",
                    "HtmlHelpW caller=0 command=0x0012 file=",
                }, File.ReadAllLines(log));
            }
            finally
            {
                Environment.SetEnvironmentVariable("EA_HTMLHELP_LOG", null);
            }
        }

        [Fact]
        public void AboutShowsTheProgramAndFlowRepositoryVersions()
        {
            w.Run(() =>
            {
                Form about = null;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    about = Application.OpenForms.OfType<AboutForm>().FirstOrDefault(f => f.Visible);
                    if (about != null)
                    {
                        timer.Stop();
                        about.BeginInvoke((Action)about.Close);
                    }
                };
                timer.Start();
                Item("&Help", "&About E.A.").PerformClick();
                timer.Dispose();

                Assert.NotNull(about);
                string[] labels = about.Controls.OfType<Label>().Where(l => l.Visible || l.Name == "labelName" || l.Name == "labelFlow").Select(l => l.Name + ": " + l.Text).ToArray();
                Assert.Contains("labelName: Engineering Assistant Version: " + typeof(MainFrame).Assembly.GetName().Version, labels);
                object version = Field(Main.State, "FlowRepVersion");
                string repository = ((string)version.GetType().GetProperty("BigString").GetValue(version)).Replace(' ', '.');
                Assert.Contains(labels, l => l.StartsWith("labelFlow: EA Flow Repository Version: " + repository.Substring(0, Math.Min(11, repository.Length))));
            });
        }

        [Fact]
        public void ExitAsksFirstThenStopsThePollingAndDisconnectsTheDevice()
        {
            w.Run(() =>
            {
                Connect();
                Assert.True(Device3051SMV.Instance.IsOnline);
                // A window shown again after an earlier Exit is the program started again.
                Program.DynVarExit.Reset();

                List<string> said = Answer(() => Item("&File", "E&xit").PerformClick(), "Cancel");
                Assert.Equal(Resource("AppStateWarning1"), said[0]);
                Assert.True(Main.Visible);
                Assert.NotEqual(ConnectionStatus.Offline, Main.State.DeviceSvc.Connection);

                bool closed = false;
                FormClosedEventHandler onClosed = (s, e) => closed = true;
                Main.FormClosed += onClosed;
                Answer(() => Item("&File", "E&xit").PerformClick(), "OK");
                Main.FormClosed -= onClosed;

                Assert.True(closed);
                // Program.Uninitialize told the polling thread to end and disconnected the device.
                Assert.True(Program.DynVarExit.WaitOne(0));
                Assert.False(Program.DynVarThread.IsAlive);
                Assert.Equal(ConnectionStatus.Offline, Main.State.DeviceSvc.Connection);
                // The next test's window is the program started again, offline.
                Program.DynVarExit.Reset();
                Device3051SMV.Instance.IsOnline = false;
            });
        }
    }
}
