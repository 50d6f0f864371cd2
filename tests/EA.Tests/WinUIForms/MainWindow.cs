using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;

namespace EA.Tests.WinUIForms
{
    /// <summary>
    /// The tests that use the main window: they share the one window of the process.
    /// </summary>
    [CollectionDefinition("Main window")]
    public class MainWindowCollection : ICollectionFixture<MainWindowFixture>
    {
    }

    /// <summary>
    /// The main window as the program has it, once per process: what Initialize does behind the signature check
    /// (DeviceConfLogic.Initialize, MainFrame, SelectDevice left with its Offline button), then what Main does
    /// (the first screen, the main window shown modally), on an STA UI thread of its own.
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        private readonly Thread thread;
        private Control invoker;
        private Exception uiError;
        private bool stopping;

        public MainWindowFixture()
        {
            var ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                try
                {
                    invoker = new Control();
                    invoker.CreateControl();
                    Application.ThreadException += (s, e) => uiError = e.Exception;
                    Start();
                }
                catch (Exception ex)
                {
                    uiError = ex;
                    return;
                }
                finally
                {
                    ready.Set();
                }
                // Main shows the window modally; a test's Exit closes it, and it is shown again for the next test.
                while (!stopping)
                {
                    try
                    {
                        MainFrame.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        // Under Mono an exception in a timer's tick leaves the message loop.
                        uiError = ex;
                        MainFrame.Hide();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            if (uiError != null)
            {
                throw new Exception("the main window did not start", uiError);
            }
            Run(() => { });
        }

        public MainFrame MainFrame { get; private set; }

        private static void AvoidValidatePages(bool avoid)
        {
            Type manager = typeof(MainFrame).Assembly.GetType("Velledex.EA.WinUIForms.FlowPagesManager");
            manager.GetProperty("AvoidValidatePages").SetValue(manager.GetProperty("Instance").GetValue(null), avoid);
        }

        private void Start()
        {
            Velledex.EA.WinUIForms.DeviceConfLogic.Initialize();
            MainFrame = new MainFrame();
            typeof(Program).GetField("mainFrame", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, MainFrame);
            DialogResult dr = Initialize(selectDevice =>
            {
                DialogResult result = DialogResult.None;
                Dialogs.Answer("Offline", () => result = selectDevice.ShowDialog());
                return result;
            });
            if (dr != DialogResult.Ignore)
            {
                throw new InvalidOperationException("Offline in the select device dialog gave " + dr);
            }
        }

        /// <summary>
        /// The start's select device dialog, shown and answered by <paramref name="show"/>, and what Initialize does
        /// after it (online with a received configuration, or offline), then Main's first screen. Returns the
        /// dialog's result. Call it on the UI thread.
        /// </summary>
        public DialogResult Initialize(Func<SelectDevice, DialogResult> show)
        {
            AvoidValidatePages(true);
            DialogResult dr;
            bool inconsistency, badParameter;
            using (var selectDevice = new SelectDevice(MainFrame))
            {
                dr = show(selectDevice);
                inconsistency = (bool)typeof(SelectDevice).GetProperty("Inconsistency", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(selectDevice);
                badParameter = (bool)typeof(SelectDevice).GetProperty("BadParameter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(selectDevice);
            }
            bool online = Device3051SMV.Instance.IsOnline;
            if (dr == DialogResult.Ignore)
            {
                MainFrame.State.Fluid.ResetFlag = true;
                MainFrame.State.PrimaryElement.ResetFlag = true;
            }
            if (dr == DialogResult.OK && online)
            {
                if (inconsistency || badParameter)
                {
                    MainFrame.State.AppState.SetState(Pages.CompareScreen);
                }
                else
                {
                    typeof(MainFrame).GetMethod("AvoidOperationBlockValidation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MainFrame, null);
                    MainFrame.State.AppState.SetState(Pages.ConfInProgress);
                    MainFrame.State.Fluid.Complete = true;
                    MainFrame.State.PrimaryElement.Complete = true;
                }
                MainFrame.State.Fluid.ResetFlag = true;
                MainFrame.State.PrimaryElement.ResetFlag = true;
                MainFrame.State.PrimaryElement.Freeze();
                MainFrame.State.Fluid.Freeze();
                if (MainFrame.State.Fluid.ImportOrDevice)
                {
                    typeof(UIPManager).GetMethod("CheckFluidAndDeleteWrongValues", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
            }
            if (!online)
            {
                MainFrame.UIPManager.NavEnabledChange(false, new[] { Pages.SaveSend });
            }
            else if (!inconsistency && !badParameter)
            {
                MainFrame.UIPManager.NavEnabledChangeForFluid(MainFrame.State.Fluid, MainFrame.State.PrimaryElement, true);
            }
            AvoidValidatePages(false);
            MainFrame.ToFirstScreen(online && !badParameter && !inconsistency);
            return dr;
        }

        /// <summary>
        /// Runs the steps on the UI thread; a failure there fails the test. Steps that wait longer than 30 s (a dialog
        /// nobody answers) fail, and the dialogs left open are closed.
        /// </summary>
        public void Run(Action steps)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            uiError = null;
            invoker.BeginInvoke((Action)(() =>
            {
                try
                {
                    steps();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                done.Set();
            }));
            if (!done.WaitOne(30000))
            {
                // The dialogs left open are closed, the last one first, until the steps end.
                string open = string.Empty;
                for (int i = 0; i < 10 && !done.WaitOne(0); i++)
                {
                    invoker.BeginInvoke((Action)(() =>
                    {
                        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f != MainFrame).Reverse().ToList())
                        {
                            open += " \"" + Dialogs.Said(dialog) + "\"";
                            dialog.Close();
                        }
                    }));
                    done.WaitOne(1000);
                }
                throw new TimeoutException("the steps on the UI thread did not end in 30 s; open:" + open);
            }
            if ((error = error ?? uiError) != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Brings the window back to a new configuration on its first screen: File > New, then the start's first screen.
        /// </summary>
        public void Reset()
        {
            Run(() =>
            {
                var file = MainFrame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "&File");
                Dialogs.Answer("OK", () => file.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "&New").PerformClick());
                MainFrame.ToFirstScreen(false);
            });
        }

        public void Dispose()
        {
            // The tests that follow find the device and the configuration as a new start has them.
            Reset();
            stopping = true;
            Run(() =>
            {
                object controller = typeof(MainFrame).GetField("controller", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainFrame);
                controller.GetType().GetMethod("CloseApplication", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller, null);
            });
            thread.Join(10000);
        }
    }

    /// <summary>
    /// Answers the dialogs that the steps on the UI thread show.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>
        /// Runs the steps and clicks the button with the given text on the first dialog (a form other than the main
        /// window) that shows meanwhile; returns what the dialog said (a message box's text, else its title), or null
        /// when none showed. Call it on the UI thread.
        /// </summary>
        public static string Answer(string button, Action steps)
        {
            string said = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is MainFrame)).ToList())
                {
                    Button b = Ui.Buttons(box).FirstOrDefault(x => x.Text.Replace("&", string.Empty) == button);
                    if (b != null && said == null)
                    {
                        timer.Stop();
                        said = Said(box);
                        b.PerformClick();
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
        /// What a dialog says: a message box's text, else its title.
        /// </summary>
        internal static string Said(Form box)
        {
            return box.GetType().Name == "MessageBoxForm"
                ? (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)
                : box.Text;
        }
    }
}
