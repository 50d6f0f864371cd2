using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EA.Tests.WinUIForms;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// The device parameters of the Basic Setup, Device and Variables pages, typed into a page as a user does,
    /// then Apply or Cancel. Online (File > Connect, a search on COM1 at polling address 0, Receive of the transmitter
    /// stand-in) Apply writes them to the transmitter, whose device logic reads them back; offline they stay in the
    /// configuration and go into the .smv file.
    /// </summary>
    [Collection("Main window")]
    public class DeviceParametersTests : IDisposable
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        private const string BasicSetup = "Configure / Setup - Basic Setup - Basic Setup";

        private readonly MainWindowFixture w;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ea-params-" + Guid.NewGuid().ToString("N"));

        public DeviceParametersTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private MainFrame Main
        {
            get { return w.MainFrame; }
        }

        private static Velledex.Common.SvcLogic.IDeviceService Device
        {
            get { return SystemState.Instance.DeviceSvc; }
        }

        private ToolStripMenuItem Item(string caption)
        {
            return Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "&File")
                .DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == caption);
        }

        /// <summary>
        /// Shows the screen as its menu item does and returns its page.
        /// </summary>
        private Control Page(string screen, string page)
        {
            typeof(MainFrame).GetMethod("ActivateScreen", Internal).Invoke(Main, new object[] { screen });
            return Field<Control>(Main, page);
        }

        private static TextEdit Edit(Control page, string field)
        {
            return Field<TextEdit>(page, field);
        }

        /// <summary>
        /// Types the text into the page's field as a user does (focus, the text, Tab to the next control).
        /// </summary>
        private static void Type(Control page, string field, string text)
        {
            TextEdit edit = Edit(page, field);
            edit.Focus();
            edit.Text = text;
            edit.FindForm().SelectNextControl(edit, true, true, true, true);
        }

        /// <summary>
        /// Clicks the page's button (applyButton, cancelBtn) as a user does and answers the dialogs it shows.
        /// </summary>
        private static List<string> Click(Control page, string button, params string[] answers)
        {
            var b = Field<SimpleButton>(page, button);
            return Answer(() =>
            {
                b.Focus();
                b.PerformClick();
            }, answers);
        }

        /// <summary>
        /// Runs the steps and answers the dialogs they show, in turn: a button's text for a message box or form, a
        /// path for Mono's file dialog (typed in its file name box, then its Open or Save button). Returns what each
        /// said: a message box's text, an error dialog's lines, else the title.
        /// </summary>
        private static List<string> Answer(Action steps, params string[] answers)
        {
            var said = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                string answer = said.Count < answers.Length ? answers[said.Count] : null;
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => answer != null && f.Visible && !(f is MainFrame)).Reverse().ToList())
                {
                    Button click;
                    if (box.GetType().Name == "DialogForm")
                    {
                        object dialog = Field<object>(box, "owner");
                        object view = Field<object>(dialog, "mwfFileView");
                        // Mono's dialog reads the folder on a thread of its own; it is answered when that is done.
                        var reader = Field<System.Threading.Thread>(Field<object>(view, "vfs"), "worker");
                        if (!Path.IsPathRooted(answer) || (reader != null && reader.IsAlive))
                        {
                            return;
                        }
                        var name = Field<ComboBox>(dialog, "fileNameComboBox");
                        click = Field<Button>(dialog, "openSaveButton");
                        said.Add(name.Text);
                        name.Text = answer;
                    }
                    else
                    {
                        click = Buttons(box).FirstOrDefault(b => b.Visible && b.Text.Replace("&", string.Empty) == answer);
                        if (click == null)
                        {
                            continue;
                        }
                        said.Add(box is ErrorDialog ? Field<Label>(box, "labelError").Text + " " + Field<Label>(box, "labelDescription").Text : Dialogs.Said(box));
                    }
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
            Assert.True(answers.Length == said.Count, "answered " + string.Join(", ", answers) + "; said: " + string.Join(" | ", said));
            return said;
        }

        /// <summary>
        /// The answers to Connect and Open, which first ask to drop any configuration but a new one (a new one can turn
        /// incomplete at once).
        /// </summary>
        private string[] Permitted(params string[] answers)
        {
            return (Main.State.AppState.GetCurrentState() == EAStateConst.EANew ? answers : new[] { "OK" }.Concat(answers)).ToArray();
        }

        /// <summary>
        /// File > Connect: a search on COM1 at polling address 0, then Receive of the transmitter it finds (the
        /// message that it was received is answered); the steps run online, then the program's own disconnect. The
        /// transmitter's tag, range values and flow damping are put back for the tests that follow.
        /// </summary>
        private void Online(Action steps)
        {
            Timer timer = SearchAndChoose<SelectDevice>();
            try
            {
                Answer(() => Item("Connec&t").PerformClick(), Permitted("OK"));
            }
            finally
            {
                timer.Dispose();
            }
            Assert.True(Device3051SMV.Instance.IsOnline);
            HartInformationDto tag = Device.CommonHartInformation;
            RangeValues read = Device.PrimaryVariableRanges;
            var ranges = new RangeValues(read.Units, read.MinimumValue, read.MaximumValue);
            float damping = Device.FlowDampingValue;
            try
            {
                steps();
            }
            finally
            {
                Device.CommonHartInformation = tag;
                Device.PrimaryVariableRanges = ranges;
                Device.FlowDampingValue = damping;
                object controller = Field<object>(Main, "controller");
                controller.GetType().GetMethod("SetOffline").Invoke(controller, null);
            }
        }

        [Fact]
        public void AppliedOnlineTheParametersAreWrittenToTheTransmitterAndCancelWritesNothing()
        {
            w.Run(() => Online(() =>
            {
                // The transmitter has no remote seals: the Materials of Construction page names their number.
                var seals = Field<ComboBox>(Page("Configure / Setup - Device - Materials of Construction", "materialsConstructionPageCtrl"), "numberCombo");
                Assert.Equal(Resource("RemSealNumberCodeNone"), seals.Text);
                Control page = Page(BasicSetup, "basicSetupPageCtrl");
                Assert.Equal("SMV", Edit(page, "deviceTagEdit").Text.TrimEnd());
                Type(page, "deviceTagEdit", "FT-101");
                Type(page, "analogOutputUpperEdit", "200");
                Type(page, "analogOutputLowerEdit", "10");

                // The range values drive the loop: the loop warning asks first.
                List<string> said = Click(page, "applyButton", "Yes");

                Assert.Contains("loop should be removed from automatic control", said[0]);
                Assert.Equal("FT-101", Device.CommonHartInformation.Tag.TrimEnd());
                Assert.Equal(new[] { 10f, 200f }, new[] { Device.PrimaryVariableRanges.MinimumValue, Device.PrimaryVariableRanges.MaximumValue });
                Assert.False(Device3051SMV.Instance.Tag.Changed);
                // One range value alone is written through the ranges that the device logic read (the page's path when
                // only one of them is changed).
                Device.PrimaryVariableRanges.MaximumValue = 180;
                Assert.Equal(180f, Device.PrimaryVariableRanges.MaximumValue);

                Control flow = Page("Configure / Setup - Variables - Flow", "flowPageCtrl");
                Type(flow, "dampingEdit", "1.5");
                Click(flow, "applyButton", "Yes");
                Assert.Equal(1.5f, Device.FlowDampingValue);

                // Cancel puts the value shown back and writes nothing.
                page = Page(BasicSetup, "basicSetupPageCtrl");
                Type(page, "deviceTagEdit", "XX");
                Assert.True(Device3051SMV.Instance.Tag.Changed);
                Click(page, "cancelBtn");

                Assert.Equal("FT-101", Edit(page, "deviceTagEdit").Text.TrimEnd());
                Assert.False(Device3051SMV.Instance.Tag.Changed);
                Assert.Equal("FT-101", Device.CommonHartInformation.Tag.TrimEnd());

                // The Process Variables page binds its damping box to the primary variable's (DP) in place of the flow
                // rate's: the DP damping typed then leaves the flow damping as it is.
                Page("Process Variables - Process Variables - Primary Variable", "primaryVariablePageCtrl");
                page = Page(BasicSetup, "basicSetupPageCtrl");
                Type(page, "diffPressDampingEdit", "0.7");
                Assert.Equal(1.5, Device3051SMV.Instance.FlowRateDamping.Value);
                Click(page, "cancelBtn");
            }));
        }

        [Fact]
        public void AppliedOnlineTheProcessTemperatureModeChosenIsWritten()
        {
            w.Run(() => Online(() =>
            {
                TemperatureInformationDto mode = Device.FixedProcessTemperatureMode;
                try
                {
                    // The sensor is healthy: the mode chosen alone goes to the transmitter as it is.
                    Control page = Page("Configure / Setup - Variables - Process Temperature", "processTemperaturePageCtrl");
                    Field<ComboBox>(page, "temperatureModeCombo").SelectedValue = FixedTemperatureMode.Backup;
                    Click(page, "applyButton", "Yes");
                    Assert.Equal(FixedTemperatureMode.Backup, Device.FixedProcessTemperatureMode.Mode);

                    // Fixed with a new fixed value: the two go together, the mode as chosen.
                    Field<ComboBox>(page, "temperatureModeCombo").SelectedValue = FixedTemperatureMode.Fixed;
                    Type(page, "backupTemperatureEdit", "25");
                    Click(page, "applyButton", "Yes");
                    Assert.Equal(FixedTemperatureMode.Fixed, Device.FixedProcessTemperatureMode.Mode);
                    Assert.Equal(25f, Device.FixedProcessTemperatureMode.Value);
                }
                finally
                {
                    Device.FixedProcessTemperatureMode = mode;
                }
            }));
        }

        [Fact]
        public void AppliedOnlineAnEmptyMappingSlotKeepsTheVariableOfTheTransmitter()
        {
            w.Run(() => Online(() =>
            {
                try
                {
                    // The third slot holds nothing (as after a failed read) while the first two are swapped.
                    Device3051SMV.Instance.VarMap3.Set(null);
                    Control page = Page("Configure / Setup - Device - Variable Mapping", "variableMappingPageCtrl");
                    Field<ComboBox>(page, "varMapPrimaryVariableCombo").SelectedValue = DeviceVariableCode.AbsolutePressure;
                    Field<ComboBox>(page, "varMap2VariableCombo").SelectedValue = DeviceVariableCode.DifferentialPressure;
                    Click(page, "applyButton", "Yes");

                    Assert.Equal(new[] { DeviceVariableCode.AbsolutePressure, DeviceVariableCode.DifferentialPressure, DeviceVariableCode.GagePressure, DeviceVariableCode.ProcessTemperature },
                        Device.VariableAssignments.ToArray());
                    Assert.Equal(DeviceVariableCode.GagePressure, Device3051SMV.Instance.VarMap3.Value);
                }
                finally
                {
                    var assignments = new VariableAssignmentsCollection();
                    assignments[0] = DeviceVariableCode.DifferentialPressure;
                    assignments[1] = DeviceVariableCode.AbsolutePressure;
                    assignments[2] = DeviceVariableCode.GagePressure;
                    assignments[3] = DeviceVariableCode.ProcessTemperature;
                    Device.VariableAssignments = assignments;
                }
            }));
        }

        [Fact]
        public void AppliedWithoutAConnectionTheCustomTotalizerUnitsAreWrittenAsOneChangedAloneIs()
        {
            w.Run(() =>
            {
                try
                {
                    Online(() =>
                    {
                        // The connection is lost: the unit label and factor changed together are written, and fail.
                        Device.Disconnect();
                        Control page = Page("Configure / Setup - Variables - Totalizer", "totalizerPageCtrl");
                        Device3051SMV.Instance.TotalizerCustomUnitLabel.Value = "BBL";
                        Device3051SMV.Instance.TotalizerCustomFactor.Value = 2.0;
                        try
                        {
                            Click(page, "applyButton", "Yes", "Disconnect");

                            Assert.Contains(Device.Errors, e => e.ErrorCode == CommunicationError.FuncNotActive);
                            Assert.True(Device3051SMV.Instance.TotalizerCustomUnitLabel.Changed);
                        }
                        finally
                        {
                            Device.Errors.Clear();
                            Assert.True(Device.Connect(0) >= 0);
                        }
                    });
                }
                finally
                {
                    Device.Disconnect();
                }
            });
        }

        [Fact]
        public void OfflineTheEditedParametersAreKeptForTheSmvFile()
        {
            w.Run(() =>
            {
                // A configuration received from the transmitter, then worked on offline.
                Online(() => { });
                Assert.False(Device3051SMV.Instance.IsOnline);
                Type(Page(BasicSetup, "basicSetupPageCtrl"), "deviceTagEdit", "FT-202");
                Type(Page("Configure / Setup - Device - Identification", "identificationPageCtrl"), "messageEdit", "METER RUN 2");
                Type(Page("Configure / Setup - Variables - Flow", "flowPageCtrl"), "dampingEdit", "2.5");
                string smv = Path.Combine(dir, "params.smv");

                Answer(() => Item("Save &As...").PerformClick(), smv);
                Answer(() => Item("&New").PerformClick(), "OK");
                Assert.NotEqual("FT-202", Device3051SMV.Instance.Tag.Value);
                Answer(() => Item("&Open").PerformClick(), Permitted(smv));

                Assert.Equal("FT-202", Device3051SMV.Instance.Tag.Value);
                Assert.Equal("METER RUN 2", Device3051SMV.Instance.IdentificationMessage.Value);
                Assert.Equal(2.5, Device3051SMV.Instance.FlowRateDamping.Value);
                Assert.Equal("FT-202", Edit(Page(BasicSetup, "basicSetupPageCtrl"), "deviceTagEdit").Text);
                // A new configuration for the tests that follow: the first New resets the primary element block
                // that was shown, which leaves the configuration incomplete, so it is dropped again.
                Answer(() => Item("&New").PerformClick(), "OK");
                Answer(() => Item("&New").PerformClick(), Permitted());
            });
        }

        [Fact]
        public void OfflineAnExtendedFlowUnitChosenAgainIsListedOnce()
        {
            w.Run(() =>
            {
                // Offline, the Flow page's unit list of a mass flow: MMCFD (379) and SCFD (635) lie beyond the HART byte codes.
                Control page = Page("Configure / Setup - Variables - Flow", "flowPageCtrl");
                var units = Field<ComboBox>(page, "flowRateUnitCombo");
                units.SelectedValue = 379;
                int count = units.Items.Count;

                units.SelectedValue = 635;
                units.SelectedValue = 379;

                Assert.Equal(count, units.Items.Count);
                Assert.Single(units.Items.Cast<Pair<string, int>>(), p => p.Second == 379);
                Assert.Equal(379, Device3051SMV.Instance.FlowRateUnitCode.Value);
                Click(page, "cancelBtn");
            });
        }

        [Fact]
        public void ThePrimaryVariablePageNamesTheVariableMappedToItBesideItsBoxes()
        {
            w.Run(() =>
            {
                // Offline, Basic Setup maps the primary variable to the gage pressure.
                var combo = Field<ComboBox>(Page(BasicSetup, "basicSetupPageCtrl"), "analogOutputPrimaryVariableCombo");
                combo.SelectedIndex = combo.FindStringExact("Gage Pressure");

                // Its labels read the variable's one name, split into words, and neither covers its box.
                Control page = Page("Process Variables - Process Variables - Primary Variable", "primaryVariablePageCtrl");
                Assert.Equal("Static PressGage:", Field<Control>(page, "flowRateLabel").Text);
                Assert.Equal("Static PressGage Status:", Field<Control>(page, "flowStatusLabel").Text);
                foreach (Control edit in new[] { Field<Control>(page, "flowRateEdit"), Field<Control>(page, "flowStatusEdit") })
                {
                    Assert.DoesNotContain(edit.Parent.Controls.Cast<Control>(), c => c != edit && c.Visible && c.Bounds.IntersectsWith(edit.Bounds));
                }
            });
        }

        [Fact]
        public void TheStaticPressurePageShowsTheFieldsOfTheReceivedAbsolutePressureSensor()
        {
            w.Run(() => Online(() =>
            {
                // The transmitter has an absolute pressure sensor (command 128): the page shows its value, status and the
                // sensor limits received.
                Control page = Page("Configure / Setup - Variables - Static Pressure", "staticPressurePageCtrl");
                Assert.True(Edit(page, "absolutePressureEdit").Visible);
                Assert.True(Edit(page, "absolutePressureStatusEdit").Visible);
                Assert.True(Edit(page, "absoluteUpperSensorLimitEdit").Visible);
                Assert.Equal(250, double.Parse(Edit(page, "absoluteUpperSensorLimitEdit").Text));
            }));
        }

        [Fact]
        public void AFileSavedOnlineHoldsNoDisplaySettingsOfATransmitterWithoutADisplay()
        {
            string path = Path.Combine(Path.GetTempPath(), "ea-lcd-" + Guid.NewGuid().ToString("N") + ".smv");
            w.Run(() => Online(() =>
            {
                // The transmitter's options (command 128) name its DP, AP and process temperature sensors, no display.
                try
                {
                    Velledex.Common.AppConfiguration.Instance.Save(path, new Velledex.Common.Convert.ParamsConvert(Main.State.Fluid,
                        Main.State.PrimaryElement, Device3051SMV.Instance, Main.State.Svc, Main.State.FlowRepository));
                    Assert.True(Device3051SMV.Instance.MatlSensorDP.Value);
                    Assert.Matches("<LCD ?/>", File.ReadAllText(path));
                }
                finally
                {
                    File.Delete(path);
                }
            }));
        }

        [Fact]
        public void AValueOutOfRangeIsRefusedByThePageAndOneTheTransmitterRefusesIsReported()
        {
            w.Run(() => Online(() =>
            {
                // The comm setup page takes polling addresses up to 63; Apply writes nothing while one is marked.
                Control comm = Page("Configure / Setup - Device - Comm Setup", "commSetupPageCtrl");
                Type(comm, "pollingAddressEdit", "64");
                Assert.Equal(Resource("ErrMessage1"), Edit(comm, "pollingAddressEdit").ErrorText);

                List<string> said = Click(comm, "applyButton", "OK");

                Assert.Contains("One or more values on this page are not valid.", said[0]);
                Assert.Equal(0, Device.CommunicationSettings.PollingAddress);
                Click(comm, "cancelBtn");
                Assert.Equal(string.Empty, Edit(comm, "pollingAddressEdit").ErrorText);
                Assert.Equal("0", Edit(comm, "pollingAddressEdit").Text);

                // Range values past the sensor's upper limit (250): the transmitter refuses them and the page says so.
                Control page = Page(BasicSetup, "basicSetupPageCtrl");
                Type(page, "analogOutputUpperEdit", "400");
                Type(page, "analogOutputLowerEdit", "300");

                said = Click(page, "applyButton", "Yes", "OK");

                Assert.Contains("writing Primary Variable Range Values", said[1]);
                Assert.EndsWith("Lower Range Value Too High.", said[1]);
                Assert.Equal(new[] { 0f, 250f }, new[] { Device.PrimaryVariableRanges.MinimumValue, Device.PrimaryVariableRanges.MaximumValue });
                Click(page, "cancelBtn");
            }));
        }

        /// <summary>
        /// Two errors the transmitter reported, listed by the error dialog: Clear All drops them, so they do not come back.
        /// </summary>
        [Fact]
        public void ClearAllInTheErrorListDropsTheReportedErrors()
        {
            w.Run(() =>
            {
                var errors = new ErrorCollection
                {
                    new CommunicationException(CommunicationError.CvConstantOutOfRange, 135),
                    new CommunicationException(CommunicationError.InvalidSelectionVariable, 33)
                };

                Answer(() => ErrorDialog.ShowMessages(null, errors), "Clear All");

                Assert.Empty(errors);
            });
        }
    }
}
