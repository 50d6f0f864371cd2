/*
 * Runs a test calibration as a chain of modal dialogs. Start pauses the dynamic-variable refresh,
 * clears communication errors and hands control to ChangeState, which shows one dialog per step
 * and calls itself with the next step. Every step runs inside Start's try block, so a
 * CommunicationException from any step lands in its catch. The finally block restores error-dialog
 * mode, clears errors again and, if the device is online, re-enables totalizer notifications and
 * reopens the refresh gate. The setup dialog is created in Start and read by later steps, so
 * ChangeState must only be entered through Start.
 */
using Velledex.EA.Entities;
using System.Windows.Forms;
using Velledex.EA.WinUIForms.Properties;

namespace Velledex.EA.WinUIForms.TestCalc
{
    /// <summary>
    /// A Test Calibration Façade
    /// </summary>
    internal class TestCalcFacade
    {
        /// <summary>
        /// Behaviours for the Test Calibration
        /// OPERATION:
        /// <see cref="Setup"/> pick the parameters
        /// <see cref="LoopWarning"/> warn the operator
        /// <see cref="InitTestCalc"/> test cal dialog
        /// <see cref="LoopAuto"/> put the loop to Auto
        /// </summary>
        private enum TestCalcBehaviour
        {
            /// <summary>
            /// Choose parameters for test calibration
            /// </summary>
            Setup,
            /// <summary>
            /// Warn on loop exceptions
            /// </summary>
            LoopWarning,
            /// <summary>
            /// Second, shorter confirmation, reached only after a Yes on the first loop warning;
            /// Start rewrites its text and size.
            /// </summary>
            LoopWarning2,
            /// <summary>
            /// Using data entry dialog box
            /// </summary>
            InitTestCalc,
            /// <summary>
            /// Loop to auto, message box
            /// </summary>
            LoopAuto
        };

        /// <summary>
        /// Two separate instances of the same dialog type, so the second can be restyled in Start
        /// without changing the first.
        /// </summary>
        private readonly LoopWarning warning = new LoopWarning();
        private readonly LoopWarning warning2 = new LoopWarning();

        /// <summary>
        /// Created in Start before the Setup step; the Setup step shows it and InitTestCalc reads
        /// its Parameters.
        /// </summary>
        private TestCalcSetup testCalcSetup;
        private TestCalcForm testCalc;

        /// <summary>
        /// Passed on to the test calibration form.
        /// </summary>
        private MainFrame m_owner;

        /// <summary>
        /// public contructor
        /// </summary>
        public TestCalcFacade(MainFrame owner)
        {
            m_owner = owner;
        }

        /// <summary>
        /// Start the test calibration by showing the test calibration setup dialog
        /// </summary>
        public void Start()
        {
            // Reconfigured on every Start call: only the top label is shown and the height shrinks
            // to 140.
            warning2.lblTopText.Text = Resources.LoopWarning2;
            warning2.lblMiddleText.Visible = false;
            warning2.Height = 140;

            //flag to refresh dynamic varriables after test calc 
            bool dynVarFlag = false;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ErrorDialog.Instance.TestCalcMode = true;

                // Waits at most 10 ms. The flag is true only if the gate was signalled, and it
                // records whether finally must signal the gate again.
                dynVarFlag = Program.DynVarAllow.WaitOne(10, true);
                if (dynVarFlag)
                {
                    // Closes the gate, spins until a 10 ms wait fails, then pauses 500 ms before
                    // any further device work.
                    Program.DynVarAllow.Reset();
                    while (Program.DynVarAllow.WaitOne(10, true));
                    System.Threading.Thread.Sleep(500);
                }

                Cursor.Current = Cursors.Default;
                #region Clear communication error buffer

                // Drops errors left from earlier traffic, so the buffer holds only this session's
                // errors; finally clears it again at the end.
                SystemState.Instance.DeviceSvc.Errors.Clear();

                #endregion Clear communication error buffer

                this.testCalcSetup = new TestCalcSetup();
                // Runs the whole dialog chain synchronously; Start returns only after the last
                // step.
                this.ChangeState(TestCalcFacade.TestCalcBehaviour.Setup);
            }
            catch (Velledex.EA.Entities.CommunicationException exception)
            {
                ErrorDialog.MessageBox(null, exception);
                this.testCalcSetup = new TestCalcSetup();
            }
            finally
            {
                // Runs on success, after a caught CommunicationException and on any other
                // exception alike.
                EaHelp.CloseHelp();
                ErrorDialog.Instance.TestCalcMode = false;
                #region Clear communication error buffer

                SystemState.Instance.DeviceSvc.Errors.Clear();

                #endregion Clear communication error buffer


                // RESUME NOTIFICATIONS
                if (Velledex.EA.Entities.Device3051SMV.Instance.IsOnline)
                {
                    // Undoes the notification switch-off done in the LoopWarning2 step when the
                    // totalizer is stopped.
                    if (!Velledex.EA.Entities.Device3051SMV.Instance.TotalizerModeCode.AllowNotifications)
                    {
                        Velledex.EA.Entities.Device3051SMV.Instance.TotalizerModeCode.AllowNotifications = true;
                    }

                    if (dynVarFlag)
                    {
                        // Reopens the refresh gate only when this call closed it and the device is
                        // online.
                        Program.DynVarAllow.Set();
                    }
                }
            }
        }

        /// <summary>
        /// Change the state of the Test Calibration
        /// </summary>
        /// <param name="behaviour"></param>
        private void ChangeState(TestCalcFacade.TestCalcBehaviour behaviour)
        {
            switch (behaviour)
            {
                case TestCalcFacade.TestCalcBehaviour.Setup:
                    {
                        SystemState.Instance.DeviceSvc.ResetDeviceInformation();
                        SwitchState compTypeItem;
                        lock (Device3051SMV.Instance.DeviceCommLock)
                        {
                            // Read under DeviceCommLock, so the read does not overlap other code
                            // holding the same lock.
                            compTypeItem = SystemState.Instance.DeviceSvc.WriteProtect;
                        }
                        // A write-protected device ends the sequence here with an error message
                        // and no loop-to-auto notice. Cancelling the setup dialog also ends it
                        // without that notice.
                        if (compTypeItem == SwitchState.ON)
                        {
                            MessageBox.Show(Resources.DeviceInWriteProtectModeTestCalc,
                                Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else if (this.testCalcSetup.ShowDialog() == DialogResult.OK)
                        {
                            this.ChangeState(TestCalcFacade.TestCalcBehaviour.LoopWarning);
                        }

                        break;
                    }
                case TestCalcFacade.TestCalcBehaviour.LoopWarning:
                    {
                        // Any answer other than Yes, including closing the dialog, goes straight
                        // to the loop-to-auto notice.
                        if (this.warning.ShowDialog() == DialogResult.Yes)
                        {
                            this.ChangeState(TestCalcFacade.TestCalcBehaviour.LoopWarning2);
                        }
                        else
                        {
                            this.ChangeState(TestCalcFacade.TestCalcBehaviour.LoopAuto);
                        }
                        break;
                    }
                case TestCalcFacade.TestCalcBehaviour.LoopWarning2:
                    {
                        if (this.warning2.ShowDialog() == DialogResult.Yes)
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            // The totalizer question is asked only when the device reports the
                            // totalizer running; otherwise the flow goes directly to InitTestCalc.
                            if (SystemState.Instance.DeviceSvc.TotalizerInformation.TotalizerMode == TotalFlowControl.RUN)
                            {
                                TotalizerWarning totalizerWarning = new TotalizerWarning();

                                if (totalizerWarning.ShowDialog() == DialogResult.Yes)
                                {
                                    // If the operator answers Yes but leaves TurnOff unset, the
                                    // totalizer is left running and the calibration still starts.
                                    if (totalizerWarning.TurnOff)
                                    {
                                        try
                                        {
                                            // The device is stopped first, then the local mode
                                            // code is set to STOP. Notifications are switched off
                                            // before the code is set back to RUN, and Start's
                                            // finally re-enables them.
                                            SystemState.Instance.DeviceSvc.ControlTotalizer(TotalFlowControl.STOP);
                                            Velledex.EA.Entities.Device3051SMV.Instance.TotalizerModeCode.Set(TotalFlowControl.STOP);

                                            // TURN OFF COMMUNICATIONS
                                            Velledex.EA.Entities.Device3051SMV.Instance.TotalizerModeCode.AllowNotifications = false;
                                            Velledex.EA.Entities.Device3051SMV.Instance.TotalizerModeCode.Set(TotalFlowControl.RUN);

                                        }
                                        catch (Velledex.EA.Entities.CommunicationException exception)
                                        {
                                            // The error is recorded and shown, but the flow still
                                            // continues to InitTestCalc.
                                            SystemState.Instance.DeviceSvc.Errors.Add(exception);
                                            ErrorDialog.MessageBox(null, exception);
                                        }
                                    }
                                }
                                else
                                {
                                    // Declining the totalizer warning skips the calibration; the
                                    // break leaves the switch so InitTestCalc is not reached.
                                    this.ChangeState(TestCalcFacade.TestCalcBehaviour.LoopAuto);
                                    break;
                                }
                            }

                            this.ChangeState(TestCalcFacade.TestCalcBehaviour.InitTestCalc);
                        }
                        else
                        {
                            this.ChangeState(TestCalcFacade.TestCalcBehaviour.LoopAuto);
                        }
                    }
                    break;

                case TestCalcFacade.TestCalcBehaviour.InitTestCalc:
                    {
                        // Cleared before each new form is opened.
                        Report.Pdf.TestCalcReportParams.Instanse.AssignToGenerateReport = false;
                        this.testCalc = new TestCalcForm(this.testCalcSetup.Parameters,m_owner);
                        Cursor.Current = Cursors.Default;
                        // Only Cancel leads to the loop-to-auto notice; any other result ends the
                        // sequence without it.
                        if (this.testCalc.ShowDialog() == DialogResult.Cancel)
                        {
                            this.ChangeState(TestCalcFacade.TestCalcBehaviour.LoopAuto);
                        }
                    }
                    break;
                case TestCalcFacade.TestCalcBehaviour.LoopAuto:
                    {
                        // Final step on every path that ends through a declined warning, a
                        // declined totalizer warning or a cancelled calibration.
                        MessageBox.Show("The control loop may now be returned to Automatic mode",
                            "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }
            }
        }
    }
}
