using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EA.Tests.WinUIForms;
using iTextSharp.text.pdf;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Velledex.Report.Pdf;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// The test calculation: Utilities > Test Calc on a configured flow (nitrogen) with the transmitter
    /// stand-in online; the setup, the loop and totalizer warnings and the test calculation form answered as the
    /// user does, the fixed values typed key by key; Generate Report and Close writes the point into the PDF report.
    /// </summary>
    [Collection("Main window")]
    public class TestCalcTests
    {
        /// <summary>
        /// OnKeyPress is protected on Control, so NonPublic with Instance finds it through
        /// reflection.
        /// </summary>
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly MainWindowFixture window;

        public TestCalcTests(MainWindowFixture window)
        {
            this.window = window;
            window.Reset();
        }

        /// <summary>
        /// Types the text into the box key by key: each key goes through the box's key checks before it is entered.
        /// </summary>
        private static void Type(TextBox box, string text)
        {
            box.Focus();
            foreach (char key in text)
            {
                var e = new KeyPressEventArgs(key);
                // Raising OnKeyPress runs the box's own key handlers, which may set Handled to
                // reject the key.
                typeof(Control).GetMethod("OnKeyPress", Internal).Invoke(box, new object[] { e });
                if (!e.Handled)
                {
                    // An unhandled key is appended at the end of the text: typing "25" where
                    // neither key is handled leaves "25".
                    box.SelectionStart = box.Text.Length;
                    box.SelectedText = key.ToString();
                }
            }
        }

        [Fact]
        public void FixedValuesAreWrittenAndThePointIsAddedToTheReport()
        {
            // A fresh GUID keeps the report path unique to this run, and the finally block deletes
            // it.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ea-test-calc-" + Guid.NewGuid().ToString("N") + ".pdf");
            window.Run(() =>
            {
                MainFrame main = window.MainFrame;
                var fluids = Field<FluidSelectionPageCtrl>(main, "fluidSelectionPageCtrl");
                // The nitrogen entry is the leaf node (no children) with that exact text.
                TreeNode nitrogen = Nodes(fluids.fluidTree.Nodes).First(n => n.Nodes.Count == 0 && n.Text == "Nitrogen");
                object controller = typeof(FluidSelectionPageCtrl).GetField("Controller", Internal).GetValue(fluids);
                // The controller's AfterSelectNode is called directly, as if the tree had raised
                // its selection event.
                controller.GetType().GetMethod("AfterSelectNode").Invoke(controller, new object[] { fluids.fluidTree, new TreeViewEventArgs(nitrogen) });

                // A negative result from Connect fails the test before anything depends on the
                // device.
                Assert.True(SystemState.Instance.DeviceSvc.Connect(0) >= 0);
                Device3051SMV.Instance.IsOnline = true;
                // The test calculation changes the fixed temperature mode, so it is saved here and
                // restored in the finally block.
                var temperature = SystemState.Instance.DeviceSvc.FixedProcessTemperatureMode;
                try
                {
                    SystemState.Instance.DeviceSvc.LoadDeviceConfiguration(Device3051SMV.Instance, SystemState.Instance.Fluid);
                    main.State.AppState.SetState(Pages.ConfInProgress);
                    var own = new float[4];
                    // The transmitter's own quaternary value, read before the calculation, is
                    // compared once the form has closed.
                    SystemState.Instance.DeviceSvc.GetDeviceVariables(new[] { DeviceVariableCode.QuaternaryVariable, DeviceVariableCode.NotUsed, DeviceVariableCode.NotUsed, DeviceVariableCode.NotUsed }, new UnitsCode[4], own);
                    // These start as NaN so that, if the form is never reached, the equality
                    // asserts fail.
                    float fixedDp = float.NaN, fixedT = float.NaN;
                    string discharge = null;
                    bool typed = false;
                    // An exception thrown while the form is filled is stored here, and the form is
                    // closed with Close instead of Generate and Close. It is rethrown after the
                    // menu click returns.
                    Exception failure = null;
                    var said = new List<string>();
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        // Only visible modal forms other than the main window are answered, one
                        // tick at a time.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f != main).ToList())
                        {
                            if (form is frmReport)
                            {
                                Field<TextBox>(form, "textFileName").Text = file;
                                Field<Button>(form, "buttonGenerate").PerformClick();
                            }
                            else if (form.GetType().Name != "TestCalcForm")
                            {
                                // Every other dialog is recorded by its type name in the order it
                                // appears, then accepted with OK or Yes.
                                said.Add(form.GetType().Name);
                                Buttons(form).First(b => b.Text == "OK" || b.Text == "Yes").PerformClick();
                            }
                            // The report form and accepted dialogs end here, and so does the test
                            // calculation form once it has been filled.
                            if (form.GetType().Name != "TestCalcForm" || typed)
                            {
                                continue;
                            }
                            // The timer is stopped while the form is being filled, so no tick runs
                            // in the middle of this work.
                            timer.Stop();
                            typed = true;
                            try
                            {
                                Type(Field<TextBox>(form, "txtDiffPress"), "25");
                                Type(Field<TextBox>(form, "txtAbsPress"), "100");
                                Type(Field<TextBox>(form, "txtProcTemp"), "70");
                                Field<Button>(form, "btnCalculateAddToReport").PerformClick();
                                discharge = Field<TextBox>(form, "txtDischargeCoeff").Text;
                                var codes = new[] { DeviceVariableCode.PrimaryVariable, DeviceVariableCode.QuaternaryVariable, DeviceVariableCode.NotUsed, DeviceVariableCode.NotUsed };
                                var values = new float[4];
                                SystemState.Instance.DeviceSvc.GetDeviceVariables(codes, new UnitsCode[4], values);
                                fixedDp = values[0];
                                fixedT = values[1];
                                Assert.True(Field<Button>(form, "btnGenerateAndClose").Enabled, "Generate Report and Close is disabled");
                            }
                            catch (Exception ex)
                            {
                                failure = ex;
                            }
                            // The timer is restarted before the close is posted, so the dialogs
                            // that closing opens are answered too.
                            timer.Start();
                            // BeginInvoke posts the close so that it runs after this tick handler
                            // has returned.
                            form.BeginInvoke((Action)Field<Button>(form, failure == null ? "btnGenerateAndClose" : "btnClose").PerformClick);
                        }
                    };
                    timer.Start();
                    var utilities = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "&Utilities");
                    // PerformClick returns only after the modal dialogs it opened have closed, and
                    // the timer drives all of them in between.
                    utilities.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "&Test Calc").PerformClick();
                    timer.Stop();
                    timer.Dispose();
                    if (failure != null)
                    {
                        throw new Exception("the test calculation failed", failure);
                    }

                    // Both loop warnings are expected, so LoopWarning appears twice in this order.
                    Assert.Equal(new[] { "TestCalcSetup", "LoopWarning", "LoopWarning", "TotalizerWarning", "MessageBoxForm" }, said);
                    Assert.Equal(25f, fixedDp);
                    // The transmitter's temperature sensor is in use (its fixed mode off): the temperature is fixed too.
                    Assert.Equal(70f, fixedT);
                    // Closed, the process temperature is the transmitter's own again.
                    var after = new float[4];
                    SystemState.Instance.DeviceSvc.GetDeviceVariables(new[] { DeviceVariableCode.QuaternaryVariable, DeviceVariableCode.NotUsed, DeviceVariableCode.NotUsed, DeviceVariableCode.NotUsed }, new UnitsCode[4], after);
                    Assert.Equal(own[0], after[0]);
                    // The discharge coefficient the transmitter computes, read back.
                    Assert.Equal("0.600000", discharge);
                    var point = TestCalcReportParams.Instanse.ListValues.Single();
                    Assert.Equal("25", point["DiffPressure"].Value);
                    Assert.Equal("100", point["AbsPressure"].Value);
                    Assert.Equal("0.600000", point["DischargeCoeff"].Value);
                    // The configuration's eight pages, then the point's page (its inputs) and the page of the points.
                    var reader = new PdfReader(file);
                    Assert.Equal(10, reader.NumberOfPages);
                    Assert.True(new[] { "25", "100", "70" }.All(input => FlowTests.Shows(reader, 9, input)));
                    reader.Close();
                }
                finally
                {
                    System.IO.File.Delete(file);
                    // The report parameters are one shared instance, so its flag is cleared for
                    // later tests.
                    TestCalcReportParams.Instanse.AssignToGenerateReport = false;
                    SystemState.Instance.DeviceSvc.FixedProcessTemperatureMode = temperature;
                    SystemState.Instance.DeviceSvc.Disconnect();
                    Device3051SMV.Instance.IsOnline = false;
                }
            });
        }
    }
}
