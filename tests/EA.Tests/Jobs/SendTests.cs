using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EA.Tests.WinUIForms;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Velledex.EA.WinUIForms.FlowPages;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// The flow configuration sent to the transmitter stand-in from the main window: air configured
    /// page by page as FlowTests does it, then File > Send to the device connected through File > Connect, or the
    /// Save/Send page's Send To button for a configuration made offline, which finds the device in the Send To
    /// dialog. The program's own questions are answered; the device is read back afterwards. Each test gives the
    /// transmitter back the flow configuration it came with, for the tests that follow.
    /// </summary>
    [Collection("Main window")]
    public class SendTests
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        private readonly MainWindowFixture w;

        public SendTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
        }

        private MainFrame Main
        {
            get { return w.MainFrame; }
        }

        private SaveSendPageCtrl Page
        {
            get { return (SaveSendPageCtrl)Field(Main, "saveSendPageCtrl"); }
        }

        private Control Screen(string screen, string page)
        {
            typeof(MainFrame).GetMethod("ActivateScreen", Internal).Invoke(Main, new object[] { screen });
            return (Control)Field(Main, page);
        }

        private ToolStripMenuItem Item(string menu, string caption)
        {
            return Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == menu)
                .DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == caption);
        }

        private static void Type(TextEdit edit, string text)
        {
            edit.Focus();
            typeof(Control).GetMethod("OnPreviewKeyDown", Internal).Invoke(edit, new object[] { new PreviewKeyDownEventArgs(Keys.D1) });
            edit.Text = text;
            edit.FindForm().SelectNextControl(edit, true, true, true, true);
        }

        private static void Click(Button button)
        {
            Assert.True(button.Enabled, button.Name + " is disabled");
            button.Focus();
            button.PerformClick();
        }

        private static void Select(Control page, TreeView tree, string handler, string path)
        {
            TreeNode node = Nodes(tree.Nodes).First(n => n.Nodes.Count == 0 && n.FullPath.EndsWith(path));
            tree.Focus();
            tree.SelectedNode = node;
            if (tree.SelectedNode != node)
            {
                page.GetType().GetMethod(handler, Internal).Invoke(page, new object[] { tree, new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
            }
        }

        /// <summary>
        /// Air at 300 psi and 80 deg F through a flange tap orifice (4 in tube, 2 in bore), page by page from the
        /// units page to the Save/Send page.
        /// </summary>
        private void ConfigureAir()
        {
            Main.ToFirstScreen(false);
            Click(((UnitsPageCtrl)Field(Main, "unitsPageCtrl")).nextBtn);
            var fluids = (FluidSelectionPageCtrl)Field(Main, "fluidSelectionPageCtrl");
            Select(fluids, fluids.fluidTree, "fluidTree_AfterSelect", @"\Air");
            Type((TextEdit)Field(fluids.OpCondCurrentBlock, "pressNomEdit"), "300");
            Type((TextEdit)Field(fluids.OpCondCurrentBlock, "tempNomEdit"), "80");
            Click(fluids.nextBtn);
            Click(((FluidPropsPageCtrl)Field(Main, "fluidPropsPageCtrl")).nextBtn);
            var pe = (PrimaryElementPageCtrl)Field(Main, "primaryElementPageCtrl");
            Select(pe, pe.primaryElementTree, "primaryElementTree_AfterSelect", @"Orifice\ASME MFC-3M-2004\Flange Taps");
            object tube = Field(pe.blockGeneric, "std_GroupType3");
            object bore = Field(pe.blockGeneric, "std_GroupType10");
            Type((TextEdit)Field(tube, "tbMTDiameter"), "4");
            Type((TextEdit)Field(tube, "tbMTTemp"), "68");
            Type((TextEdit)Field(bore, "tbOrificeDiameter"), "2");
            Type((TextEdit)Field(bore, "tbOrificeTemp"), "68");
            Click(pe.nextBtn);
            Assert.Equal(FluidIDConst.DBGasAir, Main.State.Fluid.ID);
        }

        /// <summary>
        /// Runs the steps; each dialog that shows meanwhile is answered with the first of the buttons that it has
        /// (the search dialogs are driven by the steps' own timers). Returns what the dialogs said.
        /// </summary>
        private static List<string> Answer(Action steps, params string[] buttons)
        {
            var said = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is MainFrame) && !(f is SearchDevice)).Reverse().ToList())
                {
                    Button click = buttons.Select(b => Buttons(box).FirstOrDefault(x => x.Visible && x.Enabled && x.Text.Replace("&", string.Empty) == b)).FirstOrDefault(x => x != null);
                    if (click != null)
                    {
                        said.Add(box is ErrorDialog ? ((Label)Field(box, "labelError")).Text : Dialogs.Said(box));
                        // Clicked once this tick has returned, so that a dialog the click shows is answered by the next.
                        box.BeginInvoke((Action)click.PerformClick);
                        return;
                    }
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
            return said;
        }

        /// <summary>
        /// Drives the search dialog of type T that the steps show: a search on COM1 at polling address 0, then its
        /// download button (Receive, or Send) on the device found. Returns what the other dialogs said.
        /// </summary>
        private static List<string> Search<T>(Action steps, params string[] buttons) where T : SearchDevice
        {
            return Search<T>(steps, null, buttons);
        }

        private static List<string> Search<T>(Action steps, Action found, params string[] buttons) where T : SearchDevice
        {
            Timer timer = SearchAndChoose<T>(node => found?.Invoke());
            try
            {
                return Answer(steps, buttons);
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// The flow configuration the transmitter holds, as a new Receive reads it: the fluid and primary element, and
        /// the compressibility curve's orders and lowest pressure from the coefficient blocks 5 and 6.
        /// </summary>
        private static Tuple<Fluid, PrimaryElement, double[]> Received()
        {
            var fluid = new Fluid();
            var pe = new PrimaryElement();
            object svc = SystemState.Instance.DeviceSvc;
            Assert.Equal(DeviceReturnCodes.NoErrors, SystemState.Instance.DeviceSvc.LoadFlowConfigFromDevice(fluid, pe));
            Func<short, FlowRuntimeBlock> block = id => (FlowRuntimeBlock)svc.GetType().GetMethod("ReadRuntimeFlowConfigurationBlock").Invoke(svc, new object[] { id });
            return Tuple.Create(fluid, pe, new double[] { block(5).GetIntegerValue(7), block(6).GetIntegerValue(5), block(6).GetFloatValue(3) });
        }

        private static void AssertHoldsAir(Fluid air, PrimaryElement orifice)
        {
            Tuple<Fluid, PrimaryElement, double[]> device = Received();
            Assert.Equal(FluidIDConst.DBGasAir, device.Item1.ID);
            Assert.Equal(300, device.Item1.PressureRange.SystemNominal, 3);
            Assert.Equal(new[] { orifice.Category, orifice.Type, orifice.Id }, new[] { device.Item2.Category, device.Item2.Type, device.Item2.Id });
            Assert.Equal(4, device.Item2.SystemTubeDiameter, 4);
            Assert.Equal(2, device.Item2.SystemOrificeDiameter, 4);
            Assert.Equal(new double[] { air.Z.PolyOrder1, air.Z.PolyOrder2, (float)air.Z.MinValue1 }, device.Item3);
        }

        [Fact]
        public void FileSendWritesTheFlowConfigurationToTheConnectedDevice()
        {
            w.Run(() =>
            {
                Search<SelectDevice>(() => Item("&File", "Connec&t").PerformClick(), "OK");
                Assert.True(Device3051SMV.Instance.IsOnline);
                byte[][] shipped = Transmitter.Save();
                try
                {
                    ConfigureAir();
                    Assert.Equal(EAStateConst.EAOnlineFlowConfigComplete, Main.State.AppState.GetCurrentState());

                    List<string> said = Answer(() => Item("&File", "S&end").PerformClick(), "Yes", "OK");

                    // The loop warning, the nominal pressure above the static pressure sensor's limit, the success.
                    Assert.Equal(3, said.Count);
                    Assert.StartsWith("WARNING: The loop", said[0]);
                    Assert.StartsWith("The Nominal Operating Pressure", said[1]);
                    Assert.Equal(Resource("SendSuccess"), said[2]);
                    Assert.Equal(EAStateConst.EAOnlineSynchronized, Main.State.AppState.GetCurrentState());
                    AssertHoldsAir(Main.State.Fluid, Main.State.PrimaryElement);
                    // The Save/Send page shows the flow limit the transmitter holds now (its flow rate's, command 54).
                    string limit = (string)((ListBox)Field(Field(Main, "saveSendPageCtrl"), "listBoxFlow")).Items[2];
                    double usl = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.FlowRate).UpperSensorLimit;
                    Assert.True(usl > 0);
                    Assert.InRange(double.Parse(limit.Split(' ')[2]) / usl, 0.99999, 1.00001);
                    Assert.DoesNotContain(Resource("NoUnitSet"), limit);
                }
                finally
                {
                    Field(Main, "controller").GetType().GetMethod("SetOffline").Invoke(Field(Main, "controller"), null);
                    Transmitter.Restore(shipped);
                }
                Assert.False(Device3051SMV.Instance.IsOnline);
            });
        }

        [Fact]
        public void SendToSendsAnOfflineConfigurationToTheDeviceFoundThen()
        {
            w.Run(() =>
            {
                byte[][] shipped = Transmitter.Save();
                try
                {
                    ConfigureAir();
                    Assert.Equal(EAStateConst.EAOfflineComplete, Main.State.AppState.GetCurrentState());
                    Assert.Equal("Send To", Page.flowSendBtn.Text);

                    List<string> said = Search<SendToDevice>(() => Click(Page.flowSendBtn), "Yes", "OK");

                    Assert.Equal(4, said.Count);
                    Assert.StartsWith("WARNING: The loop", said[0]);
                    Assert.Equal(Resource("SendConfigurationConfirmation"), said[1]);
                    Assert.StartsWith("The Nominal Operating Pressure", said[2]);
                    Assert.Equal(Resource("SendSuccess"), said[3]);
                    Assert.True(Device3051SMV.Instance.IsOnline);
                    AssertHoldsAir(Main.State.Fluid, Main.State.PrimaryElement);
                }
                finally
                {
                    Field(Main, "controller").GetType().GetMethod("SetOffline").Invoke(Field(Main, "controller"), null);
                    Transmitter.Restore(shipped);
                }
            });
        }

        /// <summary>
        /// Send To, then No on the loop warning: nothing is sent and the flow pages validate their input again.
        /// </summary>
        [Fact]
        public void SendToAnsweredNoOnTheLoopWarningLeavesThePagesValidating()
        {
            w.Run(() =>
            {
                ConfigureAir();

                List<string> said = Answer(() => Click(Page.flowSendBtn), "No");

                Assert.StartsWith("WARNING: The loop", Assert.Single(said));
                Type manager = typeof(MainFrame).Assembly.GetType("Velledex.EA.WinUIForms.FlowPagesManager");
                Assert.False((bool)manager.GetProperty("AvoidValidatePages").GetValue(manager.GetProperty("Instance").GetValue(null)));
            });
        }

        /// <summary>
        /// Receive, a new orifice bore sent, then a new Connect + Receive, with Variables > Flow and Basic Setup open:
        /// what their views write back is no edit, so no device change is left unsent (the unit lists wrote g/s and
        /// g, the flow limit's box the limit it was shown) and they show the units the transmitter holds, also the
        /// custom flow unit applied on Variables > Flow before; a flow rate unit applied on Basic Setup is what a new
        /// Receive reads.
        /// </summary>
        [Fact]
        public void TheUnitPagesShowTheTransmittersUnitsAfterASendAndAReceive()
        {
            w.Run(() =>
            {
                Action receive = () => Search<SelectDevice>(() => Item("&File", "Connec&t").PerformClick(), "OK");
                receive();
                byte[][] shipped = Transmitter.Save();
                try
                {
                    Control flow = Screen("Configure / Setup - Variables - Flow", "flowPageCtrl");
                    var baseUnit = (ComboBox)Field(flow, "baseUnitCombo");
                    baseUnit.SelectedValue = 73;
                    Type((TextEdit)Field(flow, "labelEdit"), "MYU");
                    Type((TextEdit)Field(flow, "conversionFactorEdit"), "2");
                    Answer(() => Field<SimpleButton>(flow, "applyButton").PerformClick(), "Yes", "OK");
                    Assert.Equal(73, baseUnit.SelectedValue);
                    Control basic = Screen("Configure / Setup - Basic Setup - Basic Setup", "basicSetupPageCtrl");
                    var flowUnit = (ComboBox)Field(basic, "flowRateUnitCombo");
                    var pe = (PrimaryElementPageCtrl)Screen("Configure / Setup - Configure Flow - Primary Element Selection", "primaryElementPageCtrl");
                    Type((TextEdit)Field(Field(pe.blockGeneric, "std_GroupType10"), "tbOrificeDiameter"), "1.2");
                    Click(pe.nextBtn);
                    Answer(() => Item("&File", "S&end").PerformClick(), "Yes", "OK");

                    Assert.False(Device3051SMV.Instance.Changed);
                    Assert.Equal(Device3051SMV.Instance.FlowRateCustomUnitCode.Value, baseUnit.SelectedValue);
                    receive();

                    Assert.False(Device3051SMV.Instance.Changed);
                    Assert.Equal(new object[] { 80, 61 }, new[] { flowUnit.SelectedValue, ((ComboBox)Field(basic, "totalizerUnitCombo")).SelectedValue });
                    Assert.Equal(new object[] { 73, "MYU", 2.0 }, new[] { baseUnit.SelectedValue, Device3051SMV.Instance.FlowRateCustomUnitLabel.Value, Device3051SMV.Instance.FlowRateCustomFactor.Value });
                    Screen("Configure / Setup - Basic Setup - Basic Setup", "basicSetupPageCtrl");
                    flowUnit.SelectedValue = 81;
                    Answer(() => Field<SimpleButton>(basic, "applyButton").PerformClick(), "Yes");
                    receive();
                    Assert.Equal(81, flowUnit.SelectedValue);
                    Assert.False(Device3051SMV.Instance.Changed);
                }
                finally
                {
                    Field(Main, "controller").GetType().GetMethod("SetOffline").Invoke(Field(Main, "controller"), null);
                    Transmitter.Restore(shipped);
                    Transmitter.Units(5, 80);
                }
            });
        }

        /// <summary>
        /// The device found in the Send To dialog no longer answers when Send is clicked (here its polling address
        /// changed meanwhile): the program says the device is offline, Disconnect ends the attempt, nothing is sent.
        /// </summary>
        [Fact]
        public void SendToADeviceThatNoLongerAnswersSaysItIsOfflineAndSendsNothing()
        {
            w.Run(() =>
            {
                byte[][] shipped = Transmitter.Save();
                try
                {
                    ConfigureAir();
                    // The user closes the Send To dialog once the device-offline message is answered.
                    bool offline = false;
                    var close = new Timer { Interval = 50 };
                    close.Tick += (s, e) =>
                    {
                        offline |= Application.OpenForms.OfType<ErrorDialog>().Any(f => f.Visible);
                        if (offline && !Application.OpenForms.OfType<ErrorDialog>().Any(f => f.Visible))
                        {
                            close.Stop();
                            Application.OpenForms.OfType<SendToDevice>().Single().Close();
                        }
                    };
                    close.Start();
                    List<string> said = Search<SendToDevice>(() => Click(Page.flowSendBtn), () => Transmitter.Poll(5), "Yes", "Disconnect");
                    close.Dispose();

                    Assert.Equal(3, said.Count);
                    Assert.Equal(Resource("SendConfigurationConfirmation"), said[1]);
                    Assert.Equal(Resource("DeviceNotRespond"), said[2]);
                    Assert.False(Device3051SMV.Instance.IsOnline);
                    Assert.Equal(EAStateConst.EAOfflineComplete, Main.State.AppState.GetCurrentState());
                    Assert.Equal(shipped, Transmitter.Save());
                }
                finally
                {
                    Transmitter.Poll(0);
                    Transmitter.Restore(shipped);
                }
            });
        }

        /// <summary>
        /// The transmitter stand-in's flow configuration through its AMS frame entry (hart_frame): the records that a
        /// flow send writes (command 206 blocks, command 204 flow data, command 109 burst mode, command 187 the flow rate's
        /// custom unit), saved and written back.
        /// </summary>
        private static class Transmitter
        {
            private static readonly int[] Blocks = Enumerable.Range(1, 28).Concat(Enumerable.Range(50, 7)).Concat(new[] { 100, 101, 102, 150, 255 }).ToArray();

            [DllImport("AmsHartDriverInterface", EntryPoint = "hart_frame")]
            private static extern int HartFrame(byte[] request, int length, [Out] byte[] response, int capacity);

            private static byte[] Frame(params byte[] request)
            {
                var response = new byte[261];
                int n = HartFrame(request, request.Length, response, response.Length);
                Assert.Equal(0, response[2]);
                return response.Skip(4).Take(n - 4).ToArray();
            }

            public static byte[][] Save()
            {
                return Blocks.Select(b => Frame(205, 1, (byte)b)).Concat(new[] { Frame(203, 0), Frame(105, 0), Frame(186, 1, 5) }).ToArray();
            }

            public static void Poll(byte address)
            {
                Frame(6, 1, address);
            }

            public static void Units(byte variable, byte units)
            {
                Frame(53, 2, variable, units);
            }

            public static void Restore(byte[][] saved)
            {
                for (int i = 0; i < Blocks.Length; i++)
                {
                    Frame(new byte[] { 206, 29 }.Concat(saved[i]).ToArray());
                }
                Frame(new byte[] { 204, (byte)saved[Blocks.Length].Length }.Concat(saved[Blocks.Length]).ToArray());
                Frame(109, 1, saved[Blocks.Length + 1][0]);
                Frame(new byte[] { 187, 11 }.Concat(saved[Blocks.Length + 2]).ToArray());
            }
        }
    }
}
