using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using EA.Tests.WinUIForms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// Program's polling thread (DynVarThreadProc) for the tests of one class, started as Initialize starts it; it
    /// idles while the device is offline or polling is not allowed. At the end it is told to end as Uninitialize
    /// tells it, so that the tests after these find the process as the fixture left it. A thread ended before
    /// (by an earlier Exit) is the program started again: a new thread of the same procedure.
    /// </summary>
    public sealed class PollingThread : IDisposable
    {
        private const BindingFlags Static = BindingFlags.NonPublic | BindingFlags.Static;

        public PollingThread()
        {
            if (Program.DynVarThread.ThreadState != ThreadState.Unstarted)
            {
                var proc = (ThreadStart)Delegate.CreateDelegate(typeof(ThreadStart), typeof(Program).GetMethod("DynVarThreadProc", Static));
                typeof(Program).GetField("dynVarThread", Static).SetValue(null, new Thread(proc));
            }
            // A thread left running by a failed run does not keep the test process alive.
            Program.DynVarThread.IsBackground = true;
            Program.DynVarThread.Start();
        }

        public void Dispose()
        {
            Program.DynVarExit.Set();
            Program.DynVarAllow.Reset();
            Program.DynVarThread.Join(10000);
            Program.DynVarExit.Reset();
        }
    }

    /// <summary>
    /// On the transmitter stand-in at polling address 0: the start's or File > Connect's select device
    /// dialog, its search and Receive of the device's flow and device configuration; online, Program's polling thread
    /// reads the live values and the device status into the process-variable and status pages and the status bar;
    /// each ends offline through the controller's own SetOffline.
    /// </summary>
    [Collection("Main window")]
    public class LiveTests : IClassFixture<PollingThread>
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        private readonly MainWindowFixture w;

        public LiveTests(MainWindowFixture w, PollingThread polling)
        {
            this.w = w;
            w.Reset();
        }

        private MainFrame Main
        {
            get { return w.MainFrame; }
        }

        private object Controller
        {
            get { return Field(Main, "controller"); }
        }

        private void SetOffline()
        {
            Controller.GetType().GetMethod("SetOffline").Invoke(Controller, null);
        }

        /// <summary>
        /// File > Connect: in the select device dialog, a search on COM1 at polling address 0, the device found
        /// selected (its tree node handed to <paramref name="found"/>) and Receive clicked. The dialogs that show
        /// meanwhile are answered in turn with <paramref name="answers"/>; returns what they said (a message box's
        /// text, the error dialog's message).
        /// </summary>
        private List<string> Connect(Action<TreeNode> found, params string[] answers)
        {
            return Connect(found, i => { }, answers);
        }

        /// <summary>
        /// As above; <paramref name="answering"/> runs before each answer is clicked, with its index.
        /// </summary>
        private List<string> Connect(Action<TreeNode> found, Action<int> answering, params string[] answers)
        {
            // File > Connect first asks to drop any configuration but a new one (FilesTests.Permitted).
            int asked = Main.State.AppState.GetCurrentState() == EAStateConst.EANew ? 0 : 1;
            answers = Enumerable.Repeat("OK", asked).Concat(answers).ToArray();
            var said = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is MainFrame) && !(f is SelectDevice)).ToList())
                {
                    Button click = said.Count == answers.Length ? null : Buttons(box).FirstOrDefault(b => b.Visible && b.Text.Replace("&", string.Empty) == answers[said.Count]);
                    if (click != null)
                    {
                        said.Add(box is ErrorDialog ? ((Control)Field(box, "labelError")).Text : Dialogs.Said(box));
                        answering(said.Count - 1 - asked);
                        box.BeginInvoke((Action)click.PerformClick);
                        return;
                    }
                }
            };
            timer.Start();
            System.Windows.Forms.Timer search = SearchAndChoose<SelectDevice>(found);
            try
            {
                var file = Main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "&File");
                file.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Connec&t").PerformClick();
            }
            finally
            {
                timer.Dispose();
                search.Dispose();
            }
            return said.Skip(asked).ToList();
        }

        private static Type Resources
        {
            get { return typeof(MainFrame).Assembly.GetType("Velledex.EA.WinUIForms.Properties.Resources"); }
        }

        /// <summary>
        /// The lights of a status page: the pictures bound to a status bit.
        /// </summary>
        private static IEnumerable<PictureBox> Lights(Control control)
        {
            return control.Controls.OfType<PictureBox>().Where(p => p.DataBindings.Count > 0).Concat(control.Controls.Cast<Control>().SelectMany(Lights));
        }

        private static Color Center(Bitmap image)
        {
            return image.GetPixel(image.Width / 2, image.Height / 2);
        }

        [DllImport("AmsHartDriverInterface", EntryPoint = "hart_frame")]
        private static extern int HartFrame(byte[] request, int length, byte[] response, int capacity);

        /// <summary>
        /// Another master (as the AMS stand-in does) gives the transmitter a new polling address (command 6).
        /// </summary>
        private static void PollingAddress(byte address)
        {
            Assert.Equal(6, HartFrame(new byte[] { 6, 2, address, 1 }, 4, new byte[261], 261));
        }

        /// <summary>
        /// Lets the window's thread run (the polling thread hands its reads to it) until the condition holds, at most 10 s.
        /// </summary>
        private static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return condition();
        }

        [Fact]
        public void ReceiveLoadsTheDeviceConfigurationAndGoesOnline()
        {
            w.Run(() =>
            {
                // A new start's flow state has the materials SystemState loads; the shared window's File > New clears them.
                Main.State.Svc.GetAllMaterials(Main.State.PrimaryElement, Main.State.FlowRepository, SystemState.FlowRepCulture);
                // The start's select device dialog: the search on COM1 at address 0, the device found, Receive.
                object[] device = null;
                string said = null;
                DialogResult dr;
                using (SearchAndChoose<SelectDevice>(node => device = (object[])node.Tag))
                {
                    dr = w.Initialize(selectDevice =>
                    {
                        DialogResult result = DialogResult.None;
                        said = Dialogs.Answer("OK", () => result = selectDevice.ShowDialog());
                        return result;
                    });
                }
                try
                {
                    Assert.Equal(DialogResult.OK, dr);
                    Assert.Equal("The configuration of the device with the address 0 and tag name " + device[1] + " has been received.", said);
                    Assert.True(Device3051SMV.Instance.IsOnline);
                    // The received configuration is the device's, not an edited one: it can be saved and test-calculated.
                    Assert.Equal(EAStateConst.EAOnlineSynchronized, Main.State.AppState.GetCurrentState());
                    Assert.True(Main.barManager.Items["SaveAs"].Enabled);
                    Assert.True(Main.barManager.Items["TestCalc"].Enabled);
                    Assert.Equal("ONLINE", Main.DeviceStatusIndicator);
                    Assert.Equal("3051S Coplanar Pressure @0 " + device[1], Main.DeviceName);
                    // The stand-in's flow configuration: natural gas (AGA 8 gross method 1, fluid 2) through a 2.067 in
                    // flange tap orifice (the repository's primary element 2/1/1).
                    Assert.Equal(2, Main.State.Fluid.ID);
                    Assert.Equal(new[] { 2, 1, 1 }, new[] { Main.State.PrimaryElement.Category, Main.State.PrimaryElement.Type, Main.State.PrimaryElement.Id });
                    Assert.Equal(2.067, Main.State.PrimaryElement.SystemTubeDiameter, 3);
                    // The device pages and the Save/Send page's flow limits name the transmitter's units from the program's lists.
                    var units = Velledex.EA.WinUIForms.DevicePages.DeviceGuiHelpers.Instance;
                    // (Other jobs may have set other units on the transmitter: none is left without a name.)
                    Assert.DoesNotContain(Resource("NoUnitSet"), new[] { units.FlowRateUnit, units.ProcessTempUnit, units.ModuleTempUnit, units.TotalizerUnit });
                    Assert.EndsWith(" " + units.FlowRateUnit, (string)((ListBox)Field(Field(Main, "saveSendPageCtrl"), "listBoxFlow")).Items[2]);
                }
                finally
                {
                    SetOffline();
                }
                Assert.False(Device3051SMV.Instance.IsOnline);
                Assert.Equal("OFFLINE", Main.DeviceStatusIndicator);
            });
        }

        [Fact]
        public void ReceiveFromADeviceThatNoLongerAnswersOffersRetry()
        {
            w.Run(() =>
            {
                // The transmitter found at polling address 0 is moved to 5 before Receive, and back before Retry.
                List<string> said = Connect(node => PollingAddress(5), i => PollingAddress(0), "Retry", "OK");
                try
                {
                    Assert.Equal(2, said.Count);
                    Assert.StartsWith("Device is offline", said[0]);
                    Assert.StartsWith("The configuration of the device with the address 0 ", said[1]);
                    Assert.True(Device3051SMV.Instance.IsOnline);
                    Assert.Equal(2, Main.State.Fluid.ID);
                }
                finally
                {
                    PollingAddress(0);
                    SetOffline();
                }
            });
        }

        [Fact]
        public void PollingShowsTheLiveValuesAndTheDeviceStatus()
        {
            w.Run(() =>
            {
                Connect(node => { }, "OK");
                try
                {
                    var svc = SystemState.Instance.DeviceSvc;
                    var units = new UnitsCode[1];
                    var values = new float[1];
                    AdditionalStatus status;
                    Velledex.EA.Communication.RangeValues range;
                    lock (Device3051SMV.Instance.DeviceCommLock)
                    {
                        svc.GetDeviceVariablesWithStatus(new[] { DeviceVariableCode.DifferentialPressure }, units, values, new DeviceVariableStatus[1]);
                        // The transmitter's differential pressure (its primary variable) changes, as the fixed value wizard sets it.
                        values[0] += 12.5f;
                        svc.SetDeviceVariable(DeviceVariableCode.DifferentialPressure, DeviceVariableCommandCode.SimulateDeviceVariable, units[0], values[0], DeviceVariableStatus.GoodNotLimited);
                        status = svc.GetAdditionalTransmitterStatus();
                        range = svc.PrimaryVariableRanges;
                    }

                    typeof(MainFrame).GetMethod("ActivateScreen", Internal).Invoke(Main, new object[] { "Process Variables - Process Variables - Primary Variable" });
                    object page = Field(Main, "primaryVariablePageCtrl");
                    var pv = (Control)Field(page, "flowRateEdit");
                    Assert.True(Until(() => Math.Abs(double.Parse(pv.Text) - values[0]) < 0.01), "the primary variable shows " + pv.Text);
                    Assert.True(Until(() => ((Control)Field(page, "flowStatusEdit")).Text == "Good, Not Limited"));
                    // The loop current and percent of range follow the primary variable between the range values.
                    double percent = (values[0] - range.MinimumValue) / (range.MaximumValue - range.MinimumValue) * 100;
                    var output = new[] { (Control)Field(page, "analogOutputEdit"), (Control)Field(page, "percentRangeEdit") };
                    Assert.True(Until(() => Math.Abs(double.Parse(output[1].Text) - percent) < 0.01), "the percent of range shows " + output[1].Text);
                    Assert.Equal(4 + 0.16 * percent, double.Parse(output[0].Text), 3);
                    // The range the transmitter holds shows in its boxes, and nothing in front of a box (its label) covers it.
                    foreach (var box in new[] { Tuple.Create("upperRangeValueEdit", range.MaximumValue), Tuple.Create("lowerRangeValueEdit", range.MinimumValue) })
                    {
                        var edit = (Control)Field(page, box.Item1);
                        Assert.Equal(box.Item2, double.Parse(edit.Text), 3);
                        Assert.DoesNotContain(edit.Parent.Controls.Cast<Control>().TakeWhile(c => c != edit), c => c.Visible && c.Bounds.IntersectsWith(edit.Bounds));
                    }

                    // The stand-in reports no additional status (command 48): the status pages light nothing, each page
                    // shows the device good, and the status bar shows it online.
                    Assert.Equal(0, (int)status.DeviceDetailedStatus | (int)status.ExtendedStatus);
                    typeof(MainFrame).GetMethod("ActivateScreen", Internal).Invoke(Main, new object[] { "Device Diagnostics - Status - Failed" });
                    Color gray = Center((Bitmap)Resources.GetProperty("ledgray", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
                    foreach (string name in new[] { "statusFailedPageCtrl", "statusMaintenancePageCtrl", "statusAdvisoryPageCtrl" })
                    {
                        var statusPage = (Control)Field(Main, name);
                        Assert.Equal("Good", statusPage.GetType().GetProperty("PageStatus", Internal).GetValue(statusPage).ToString());
                        PictureBox[] lights = Lights(statusPage).ToArray();
                        Assert.NotEmpty(lights);
                        Assert.All(lights, light => Assert.Equal(gray, Center((Bitmap)light.Image)));
                    }
                    Assert.Equal("ONLINE", Main.DeviceStatusIndicator);
                }
                finally
                {
                    SetOffline();
                }
            });
        }
    }
}
