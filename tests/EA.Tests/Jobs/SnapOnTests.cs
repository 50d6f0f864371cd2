using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EA.Tests.WinUIForms;
using Velledex.Common.SvcLogic;
using Velledex.EA.Communication;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Velledex.EA.WinUIForms.FlowPages;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// EA started by AMS: Main's arguments (/d.../DeviceID/&lt;id&gt;, /d alone, /s&lt;host&gt;,
    /// -MANUFACTURING) stop at the signature check, which stays in force, with the mode they name kept; then what
    /// the program does in that mode, on the one main window.
    /// </summary>
    [Collection("Main window")]
    public class SnapOnTests
    {
        private const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;

        private readonly MainWindowFixture window;

        public SnapOnTests(MainWindowFixture window)
        {
            this.window = window;
            window.Reset();
        }

        private static ApplicationMode AppMode
        {
            get { return (ApplicationMode)typeof(SystemState).GetField("AppMode", Static).GetValue(null); }
            set { typeof(SystemState).GetField("AppMode", Static).SetValue(null, value); }
        }

        private static bool ManufacturingMode
        {
            get { return (bool)typeof(SystemState).GetProperty("ManufacturingMode", Static).GetValue(null); }
            set { typeof(SystemState).GetProperty("ManufacturingMode", Static).SetValue(null, value); }
        }

        /// <summary>
        /// Main with these arguments, this unsigned build named as the installation (EA_PATH); returns what the start
        /// said. Main disposes the device service of a start that ends, so the window's service is kept aside meanwhile.
        /// </summary>
        private static string Start(params string[] args)
        {
            const string pelvato = @"HKEY_LOCAL_MACHINE\SOFTWARE\Pelvato";
            object installation = Microsoft.Win32.Registry.GetValue(pelvato, "EA_PATH", null);
            Microsoft.Win32.Registry.SetValue(pelvato, "EA_PATH", System.IO.Path.GetDirectoryName(typeof(MainFrame).Assembly.Location));
            var service = SystemState.Instance.DeviceSvc;
            SystemState.Instance.DeviceSvc = null;
            try
            {
                return Dialogs.Answer("OK", () => Program.Main(args));
            }
            finally
            {
                SystemState.Instance.DeviceSvc = service;
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Pelvato", true))
                {
                    if (installation != null)
                    {
                        key.SetValue("EA_PATH", installation);
                    }
                    else
                    {
                        key?.DeleteValue("EA_PATH", false);
                    }
                }
            }
        }

        /// <summary>
        /// Whether the device service, which outlives the load dialog, still tells the dialog of its read errors.
        /// </summary>
        private static bool HearsReadErrors(SnapOnLoadForm load)
        {
            var handlers = Field<Delegate>(Field(SystemState.Instance.DeviceSvc, "device3051Smv"), "ReadError");
            return handlers != null && handlers.GetInvocationList().Any(h => h.Target == load);
        }

        [Fact]
        public void SnapOnReceivesTheAmsDeviceThroughTheOpcServer()
        {
            window.Run(() =>
            {
                MainFrame main = window.MainFrame;
                SnapOnLoadForm load = null;
                try
                {
                    Assert.Equal("The Signature is invalid", Start("/dAMS/DeviceID/123456", "/slocalhost"));
                    Assert.Equal(ApplicationMode.SnapOnOnline, AppMode);

                    // The materials of a started program (SystemState loads them; File > New of an earlier test empties
                    // them), then what Initialize does for the device AMS names: the load dialog, which closes itself.
                    main.State.Svc.GetAllMaterials(main.State.PrimaryElement, main.State.FlowRepository, SystemState.FlowRepCulture);
                    PostThroughThisThread();
                    load = new SnapOnLoadForm("123456", "localhost", main) { TopLevel = true, ControlBox = false };
                    DialogResult result = DialogResult.None;
                    string said = Dialogs.Answer("OK", () => result = load.ShowDialog(main));

                    Assert.Equal(DialogResult.OK, result);
                    Assert.StartsWith("The configuration of the device with the address", said);
                    Assert.Equal(ConnectionStatus.Online, SystemState.Instance.DeviceSvc.Connection);
                    Assert.True(Device3051SMV.Instance.IsOnline);
                    Assert.Equal(FluidIDConst.AGA8GrossMethod1, main.State.Fluid.ID);
                    Assert.Equal(2, main.State.PrimaryElement.Category);
                    Assert.Equal("ONLINE", main.DeviceStatusIndicator);
                    Assert.False(HearsReadErrors(load));
                }
                finally
                {
                    AppMode = ApplicationMode.StandAlone;
                    if (load != null)
                    {
                        // The dialog listens to the device service's read errors: it stops with the dialog.
                        EventInfo readError = SystemState.Instance.DeviceSvc.GetType().GetEvent("ReadError");
                        readError.RemoveEventHandler(SystemState.Instance.DeviceSvc, Delegate.CreateDelegate(readError.EventHandlerType, load, "OnReadError"));
                        load.Dispose();
                    }
                    SystemState.Instance.DeviceSvc.Disconnect();
                    Device3051SMV.Instance.IsOnline = false;
                }
            });
        }

        /// <summary>
        /// A device id that AMS does not know: its OPC server has no items of it, so the program says the device is
        /// idle, and Exit ends the start.
        /// </summary>
        [Fact]
        public void SnapOnOfADeviceAmsDoesNotKnowSaysTheDeviceIsIdle()
        {
            window.Run(() =>
            {
                MainFrame main = window.MainFrame;
                AppMode = ApplicationMode.SnapOnOnline;
                SnapOnLoadForm load = new SnapOnLoadForm("999", "localhost", main) { TopLevel = true, ControlBox = false };
                try
                {
                    // As on a busy machine: the dialog shows after its worker has met the device.
                    System.Threading.SpinWait.SpinUntil(() => !Field<System.ComponentModel.BackgroundWorker>(load, "backgroundWorker").IsBusy, 5000);
                    DialogResult result = DialogResult.None;
                    Dialogs.Answer("Exit", () => result = load.ShowDialog(main));

                    // Abort, or Cancel when the stopped load's end comes first: either way Initialize ends the start.
                    Assert.Contains(result, new[] { DialogResult.Abort, DialogResult.Cancel });
                    Assert.Equal(Resource("DeviceNotRespondSnapOn"), Field<Label>(ErrorDialog.Instance, "labelError").Text);
                    Assert.False(Device3051SMV.Instance.IsOnline);
                    Assert.False(HearsReadErrors(load));
                }
                finally
                {
                    AppMode = ApplicationMode.StandAlone;
                    EventInfo readError = SystemState.Instance.DeviceSvc.GetType().GetEvent("ReadError");
                    readError.RemoveEventHandler(SystemState.Instance.DeviceSvc, Delegate.CreateDelegate(readError.EventHandlerType, load, "OnReadError"));
                    load.Dispose();
                    SystemState.Instance.DeviceSvc.Disconnect();
                }
            });
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts through one control, made on the thread that first used it (in a
        /// test process not always this one); the load dialog's worker reports back through it.
        /// </summary>
        private static void PostThroughThisThread()
        {
            FieldInfo post = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            if (post != null)
            {
                var control = new Control();
                control.CreateControl();
                post.SetValue(null, control);
            }
        }

        [DllImport("AmsHartDriverInterface", EntryPoint = "hart_frame")]
        private static extern int HartFrame(byte[] request, int length, [Out] byte[] response, int capacity);

        /// <summary>
        /// A command to the transmitter stand-in through its AMS frame entry ([cmd, bc, data...]); returns its reply's data.
        /// </summary>
        private static byte[] Transmitter(params byte[] request)
        {
            var response = new byte[261];
            int n = HartFrame(request, request.Length, response, response.Length);
            return response.Skip(4).Take(n - 4).ToArray();
        }

        /// <summary>
        /// The device service, but its flow configuration load ends as the test says, on the load's thread: what the
        /// transmitter stand-in never answers (a read the device refuses).
        /// </summary>
        private sealed class Service : RealProxy
        {
            private readonly IDeviceService real = SystemState.Instance.DeviceSvc;
            private readonly Func<Service, DeviceReturnCodes, DeviceReturnCodes> flowLoad;
            internal EventHandler<ReadEventArgs> ReadError;

            internal Service(Func<Service, DeviceReturnCodes, DeviceReturnCodes> flowLoad) : base(typeof(IDeviceService))
            {
                this.flowLoad = flowLoad;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object[] args = call.Args;
                try
                {
                    object result = call.MethodBase.Invoke(real, args);
                    if (call.MethodName == "add_ReadError")
                    {
                        ReadError += (EventHandler<ReadEventArgs>)args[0];
                    }
                    else if (call.MethodName == "LoadFlowConfigFromDevice")
                    {
                        result = flowLoad(this, (DeviceReturnCodes)result);
                    }

                    return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException e)
                {
                    return new ReturnMessage(e.InnerException, call);
                }
            }
        }

        /// <summary>
        /// What Initialize does for the device AMS names (the transmitter stand-in, id 123456), with the device service
        /// that <paramref name="flowLoad"/> makes of it, if any: the load dialog, whose dialogs are answered in turn.
        /// Returns its result; <paramref name="said"/> gets what the dialogs said.
        /// </summary>
        private DialogResult Load(Func<Service, DeviceReturnCodes, DeviceReturnCodes> flowLoad, List<string> said, params string[] answers)
        {
            MainFrame main = window.MainFrame;
            IDeviceService real = SystemState.Instance.DeviceSvc;
            SnapOnLoadForm load = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => said.Count < answers.Length && f.Visible && !(f is MainFrame)).ToList())
                {
                    Button click = Buttons(box).FirstOrDefault(b => b.Visible && b.Text.Replace("&", string.Empty) == answers[said.Count]);
                    if (click != null)
                    {
                        said.Add(box is ErrorDialog ? Field<Label>(box, "labelError").Text : Dialogs.Said(box));
                        box.BeginInvoke((Action)click.PerformClick);
                        return;
                    }
                }
            };
            try
            {
                AppMode = ApplicationMode.SnapOnOnline;
                SystemState.Instance.DeviceSvc = flowLoad == null ? real : (IDeviceService)new Service(flowLoad).GetTransparentProxy();
                main.State.Svc.GetAllMaterials(main.State.PrimaryElement, main.State.FlowRepository, SystemState.FlowRepCulture);
                PostThroughThisThread();
                load = new SnapOnLoadForm("123456", "localhost", main) { TopLevel = true, ControlBox = false };
                timer.Start();
                return load.ShowDialog(main);
            }
            finally
            {
                timer.Dispose();
                AppMode = ApplicationMode.StandAlone;
                if (load != null)
                {
                    EventInfo readError = typeof(IDeviceService).GetEvent("ReadError");
                    readError.RemoveEventHandler(real, Delegate.CreateDelegate(readError.EventHandlerType, load, "OnReadError"));
                    load.Dispose();
                }
                SystemState.Instance.DeviceSvc = real;
                real.Disconnect();
                Device3051SMV.Instance.IsOnline = false;
            }
        }

        /// <summary>
        /// A transmitter that holds no EA version (its block 150 never written: zeros) is received as one whose block
        /// holds version 0.0.0.0, as the stand-in ships.
        /// </summary>
        [Fact]
        public void SnapOnReceivesADeviceWithoutAnEaVersion()
        {
            byte[] block = Transmitter(205, 1, 150);
            try
            {
                Transmitter(new byte[] { 206, 29, 150 }.Concat(new byte[28]).ToArray());
                var said = new List<string>();
                window.Run(() => Assert.Equal(DialogResult.OK, Load(null, said, "OK")));
                Assert.StartsWith("The configuration of the device with the address", said.Single());
            }
            finally
            {
                Transmitter(new byte[] { 206, 29 }.Concat(block).ToArray());
            }
        }

        [Fact]
        public void SnapOnOfAFlowConfigurationLoadThatFailedSaysItCouldNotBeRead()
        {
            var said = new List<string>();
            window.Run(() => Assert.Equal(DialogResult.OK, Load((service, result) => result | DeviceReturnCodes.Error, said, "OK")));
            Assert.Equal(new[] { Resource("FlowConfigCouldNotBeRead") }, said);
        }

        /// <summary>
        /// A read that the device refuses during the load, on the load's thread: the program asks whether to retry it
        /// on its UI thread.
        /// </summary>
        [Fact]
        public void SnapOnAsksAboutARefusedReadOnTheUiThread()
        {
            var said = new List<string>();
            window.Run(() =>
            {
                Assert.Equal(DialogResult.OK, Load((service, result) =>
                {
                    var refused = new ReadEventArgs(new CommunicationException(CommunicationError.InvalidSelection, 205));
                    service.ReadError(service, refused);
                    return result;
                }, said, "Retry", "OK"));
                Assert.False(ErrorDialog.Instance.InvokeRequired);
            });
            Assert.Equal("Error reading the device configuration (command 205).", said[0]);
            Assert.StartsWith("The configuration of the device with the address", said[1]);
        }

        [Fact]
        public void SnapOnOfflineShowsTheFlowConfigurationOnly()
        {
            window.Run(() =>
            {
                MainFrame main = window.MainFrame;
                var visibility = main.barManager.Items.Cast<BarItem>().ToDictionary(i => i, i => i.Visibility);
                var enabled = main.barManager.Items.Cast<BarItem>().ToDictionary(i => i, i => i.Enabled);
                try
                {
                    Start("/d");
                    Assert.Equal(ApplicationMode.SnapOnOffline, AppMode);
                    // What Initialize and Main do for a snap-on without a device: no device to load, the first screen.
                    main.UIPManager.NavEnabledChange(false, new[] { Pages.SaveSend });
                    main.ToFirstScreen(false);

                    Assert.False(main.navBar.Items[1].Visible);
                    Assert.False(main.navBar.Groups[2].Visible);
                    Assert.Equal(BarItemVisibility.Never, main.barManager.Items["Connect"].Visibility);
                    Assert.Equal(BarItemVisibility.Never, main.barManager.Items["Send"].Visibility);
                    Assert.Equal(BarItemVisibility.Never, main.barManager.Items["TestCalc"].Visibility);
                    Assert.False(main.barManager.Items["Save"].Enabled);
                }
                finally
                {
                    AppMode = ApplicationMode.StandAlone;
                    foreach (var item in visibility.Keys)
                    {
                        item.Visibility = visibility[item];
                        item.Enabled = enabled[item];
                    }
                    for (int i = 1; i <= 4; i++)
                    {
                        main.navBar.Items[i].Visible = true;
                    }
                    main.navBar.Groups[1].Visible = main.navBar.Groups[2].Visible = true;
                }
            });
        }

        [Fact]
        public void ManufacturingSendsTheFlowConfigurationOnly()
        {
            window.Run(() =>
            {
                MainFrame main = window.MainFrame;
                SaveSendPageCtrl page = null;
                try
                {
                    Start("-MANUFACTURING");
                    Assert.True(ManufacturingMode);
                    Assert.Equal(ApplicationMode.StandAlone, AppMode);

                    // The Save/Send page as the main window builds it in this mode.
                    page = new SaveSendPageCtrl(main);
                    var sendDevice = Field<System.Windows.Forms.CheckBox>(page, "checkBoxSendDev");
                    Assert.False(sendDevice.Checked);
                    Assert.False(sendDevice.Visible);
                    object controller = Field<object>(page, "Controller");
                    controller.GetType().GetMethod("UpdatePresentation").Invoke(controller, null);
                    Assert.False(sendDevice.Visible);
                }
                finally
                {
                    ManufacturingMode = false;
                    if (page != null)
                    {
                        // The page's controller listens to the window's page manager: it stops with the page.
                        foreach (string name in new[] { "PageChanged", "NavEnabledChanged" })
                        {
                            EventInfo e = main.UIPManager.GetType().GetEvent(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                            e.RemoveMethod.Invoke(main.UIPManager, new object[] { Delegate.CreateDelegate(e.EventHandlerType, Field<object>(page, "Controller"), name) });
                        }
                        page.Dispose();
                    }
                }
            });
        }
    }
}
