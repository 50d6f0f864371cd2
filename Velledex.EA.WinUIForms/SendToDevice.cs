/*
 * Runs a dialog that sends a flow configuration, a device configuration or both to a selected
 * transmitter, then brings the application's fluid and primary element data in line with the
 * result. OnDownload runs on the UI thread. It checks the selected node, reads the sensor upper
 * limit, generates and validates coefficients, copies the owner state into a static field and
 * starts a worker thread. The worker does the transfers while holding the device communication
 * lock and records each outcome in static volatile flags. A timer on the UI thread polls the
 * worker, drives a progress bar with a maximum of 200 and, once the thread ends, hands off to
 * OnCancel or OnFinishDownload. Property change notifications are held back during the transfer
 * and restored by OnStopDownload, OnCancel or OnFinishDownload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms.Properties;
using System.Threading;
using System.IdentityModel.Selectors;
using System.ComponentModel;
using Velledex.Common.SvcLogic;
using Velledex.EA.FlowAppLogic;
using Velledex.EA.DataAccess;
using static Velledex.Common.Calc.Units;
using Velledex.EA.Communication;
using static Velledex.Common.Convert.PrimaryElementConverter;

namespace Velledex.EA.WinUIForms
{
    public class SendToDevice : SearchDevice
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Copy of the owner's state taken just before StartSend, because ThreadProc and
        /// SendConfiguration are static and have no access to Owner.
        /// </summary>
        private static SystemState state;
        /// <summary>
        /// Both send flags start true, but SendToDevice_Load overwrites them from the save/send
        /// page checkboxes before any send can start.
        /// </summary>
        private static volatile bool sendDeviceConf = true;
        private static volatile bool sendFlowConf = true;
        
        /// <summary>
        /// Set once the flow phase (upload, or reading the flow config back) has run; Timer1_Tick
        /// uses it to move the progress bar into its upper half.
        /// </summary>
        private static volatile bool flow;
        /// <summary>
        /// Set once the device phase has run, or set at once when no device configuration is sent;
        /// it also decides whether the success message appears.
        /// </summary>
        private static volatile bool deviceSend;
        /// <summary>
        /// These two start true in ThreadProc, so a phase that is skipped never counts as failed
        /// when OnFinishDownload picks the error state.
        /// </summary>
        private static volatile bool flowSendSuccess;
        private static volatile bool deviceSendSuccess;
        /// <summary>
        /// Set by the worker when the user cancels; Timer1_Tick then routes to OnCancel instead of
        /// OnFinishDownload.
        /// </summary>
        private static volatile bool cancelled;
        /// <summary>
        /// Overall result; each later phase can only clear it and never set it back to true.
        /// </summary>
        private static volatile bool sendSuccess;
        /// <summary>
        /// Set when the flow upload reports the ErrorRangeValues bit; OnFinishDownload then shows
        /// RangeValuesError.
        /// </summary>
        private static volatile bool errorRangeValues;

        /// <summary>
        /// Builds the device service if none exists, then selects a COM port and hooks the service
        /// events this dialog handles.
        /// </summary>
        public SendToDevice(MainFrame owner)
        {
            InitializeComponent();
            Owner = owner;
            if (SystemState.Instance.DeviceSvc == null)
            {
                SystemState.Instance.DeviceSvc = DeviceServiceFactory.CreateInstance();
            }
            // The HART level combo is indexed directly by the level value the service returns.
            comboBoxHartLevel.SelectedIndex = Owner.State.DeviceSvc.GetHartMasterLevel();

            string[] portNames = SystemState.Instance.DeviceSvc.EnumComPorts();
            COMPortComboBox.Items.AddRange(portNames);
            COMPortComboBox.SelectedItem = Settings.Default.DefaultComPort;
            // SelectedItem stays null when the saved default port is not in the list, so the code
            // falls back to the first entry.
            if ((string)this.COMPortComboBox.SelectedItem == null)
            {
                if (COMPortComboBox.Items.Count == 0)
                {
                    // With no ports found, "All" is added so that index 0 is valid and
                    // SetPortNumber still gets a value.
                    COMPortComboBox.Items.Add("All");
                }

                COMPortComboBox.SelectedIndex = 0;
            }
            Owner.State.DeviceSvc.SetPortNumber((string)this.COMPortComboBox.SelectedItem);

            // ReadError is hooked in SendToDevice_Load, while these two are hooked here;
            // SendToDevice_FormClosed removes all three so the shared service stops calling into a
            // closed form.
            SystemState.Instance.DeviceSvc.WriteError += OnWriteError;
            SystemState.Instance.DeviceSvc.TotalizerReset += DeviceSvc_TotalizerReset;
            this.FormClosed += new FormClosedEventHandler(SendToDevice_FormClosed);
        }

        /// <summary>
        /// May be raised from the worker thread. Invoke is synchronous, so e.Cancel is already set
        /// when control goes back to the code that raised the event.
        /// </summary>
        private void DeviceSvc_TotalizerReset(object sender, CancelEventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    ShowTotalizerWarning(e);
                }));
            }
            else
            {
                ShowTotalizerWarning(e);
            }
        }

        private void ShowTotalizerWarning(CancelEventArgs e)
        {
            // Cancel is true for any answer other than OK, including closing the box.
            e.Cancel = MessageBox.Show(this, Resources.TotalizerWarning, Resources.ProgramName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK;
        }

        /// <summary>
        /// Stops polling and detaches from the service, which outlives this dialog.
        /// </summary>
        private void SendToDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            SystemState.Instance.DeviceSvc.WriteError -= OnWriteError;
            SystemState.Instance.DeviceSvc.ReadError -= OnReadError;
            SystemState.Instance.DeviceSvc.TotalizerReset -= DeviceSvc_TotalizerReset;
            timer1.Enabled = false;
        }

        /// <summary>
        /// Off the UI thread this re-raises itself through Invoke and returns; on the UI thread the
        /// controller decides whether the failed write is retried.
        /// </summary>
        private void OnWriteError(object sender, ReadEventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(swd, new object[] { e });
                return;
            }

            e.Retry = Owner.controller.OnSendError(this, e.Exception);

        }

        /// <summary>
        /// Send entry point. Only a device type of 73 whose node tag lists the expected
        /// manufacturer goes on; any other selection, including no selection, gets the
        /// unsupported-device message.
        /// </summary>
        protected override void OnDownload()
        {
            base.OnDownload();

            if (!search) return;
            TreeNode tn = treeView1.SelectedNode;

            if (this.deviceType == 73 && tn != null)
            {
                // The node tag is an object array: index 0 is the address, 1 the tag name, 3 the
                // manufacturer. The Length check guards index 3.
                object[] info = tn.Tag as object[];
                if (info != null && info.Length > 3 && (int)info[3] == pelvatoManufacturer)
                {
                    if (MessageBox.Show(Resources.SendConfigurationConfirmation, Resources.ProgramName
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SetStatusLine("Sending Configuration to " + tn.Text);
                        Owner.State.DeviceSvc.Connect((int)info[0]);
                        // Holding the lock keeps this read from running at the same time as the
                        // worker, which takes the same lock.
                        lock (Device3051SMV.Instance.DeviceCommLock)
                        {
                            // Repeats until the read succeeds; answering anything but Retry in the
                            // error dialog ends the whole send.
                            while (true)
                            {
                                try
                                {
                                    VariableInformation vi = SystemState.Instance.DeviceSvc.GetDeviceVariableInformation(DeviceVariableCode.SensorUpperRange);
                                    Unit unit = Device3051SMV.ConvertUnits(vi.VariableUnits);
                                    // Converts the sensor upper limit from the device's own unit
                                    // to psi before storing it on the fluid.
                                    SystemState.Instance.Fluid.UpperSensorLimit = Velledex.Common.Calc.Units.Convert(unit, PressurePsi, vi.UpperSensorLimit);
                                    break;
                                }
                                catch (CommunicationException ce)
                                {
                                    if (ErrorDialog.MessageBox(this, ce) != DialogResult.Retry)
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                        try
                        {
                            // Both catch blocks give the same message and stop the send, so no
                            // device state has changed yet when coefficient generation fails.
                            Owner.UIPManager.GenerateCoefficients();
                        }
                        catch (System.Reflection.TargetInvocationException)
                        {
                            MessageBox.Show(this, Resources.CoeffsNotGenerated, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(this, Resources.CoeffsNotGenerated, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        if (!CoefficientsValidator.Validate(Owner.State.Fluid, Owner.State.PrimaryElement))
                        {
                            MessageBox.Show(Owner, Resources.FlowConfigurationNotValid, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }

                        // The device identity is set only after every check has passed; a failing
                        // dependency check below undoes this through SetOffline.
                        Device3051SMV.Instance.DeviceAddress = (int)info[0];
                        Device3051SMV.Instance.TagName = (string)info[1];
                        Device3051SMV.Instance.IsOnline = true;

                        if (sendFlowConf)
                        {
                            if (!Owner.controller.CheckSpSensorDependencies(this) || !Owner.controller.CheckApSensorLimits(this))
                            {
                                Owner.controller.SetOffline();
                                DialogResult = DialogResult.Cancel;
                                return;
                            }
                        }

                        // The download button now acts as Cancel until OnStopDownload puts its
                        // text back.
                        SearchButtn.Enabled = false;
                        downloadButton.Text = Resources.Cancel;
                        this.EnableControls(false);


                        // If the configuration will only be sent to the device,
                        // obtain the missing materials information fetching the
                        // configuration downloaded from device if available.
                        // This cannot be done on SvcLogic.RefreshDeviceConfiguration 
                        // because of binary serialization.
                        if (!sendFlowConf && sendDeviceConf)
                        {
                            // Notifications stay off until OnFinishDownload turns them on again
                            // after the downloaded data has been merged.
                            Owner.State.PrimaryElement.AvoidPropertyChanged = true;
                            Owner.State.Fluid.AvoidPropertyChanged = true;
                            Owner.State.Svc.GetAllMaterials(Owner.State.PrimaryElement, Owner.State.FlowRepository, SystemState.FlowRepCulture);
                        }
                        // Must be assigned before StartSend, because the worker reads only this
                        // field.
                        state = this.Owner.State;

                        StartSend();
                    }
                    // Answering No to the confirmation lands here and leaves without any message.
                    return;
                }
            }

            MessageBox.Show(Resources.UnSupportedDevice, Resources.ProgramName,
                MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        /// <summary>
        /// Clearing Errors first means OnFinishDownload only sees errors from this run, which
        /// matters when a Retry starts the send again.
        /// </summary>
        private void StartSend()
        {
            SystemState.Instance.DeviceSvc.Errors.Clear();
            loadThread = new Thread(ThreadProc);
            loadThread.Start();
            // The bar spans two phases of 100 each; Timer1_Tick adds 100 once the first phase is
            // done.
            progressBar1.Properties.Maximum = 200;
            timer1.Enabled = true;
        }

        public bool SendSuccess
        {
            get { return sendSuccess; }
        }

        /// <summary>
        /// Worker entry point. It resets every result flag, then maps failures to messages; a user
        /// cancellation only sets cancelled.
        /// </summary>
        private static void ThreadProc()
        {
            flow = false;
            deviceSend = false;
            sendSuccess = false;
            flowSendSuccess = true;
            deviceSendSuccess = true;
            errorRangeValues = false;
            cancelled = false;
            try
            {
                SendConfiguration();
            }
            catch (CommunicationException cex)
            {
                // An NVFailure gets a warning box with no owner window, because this runs off the
                // UI thread; other communication errors go to the thread-safe error dialog.
                if (cex.ErrorCode == CommunicationError.NVFailure)
                {
                    MessageBox.Show(Resources.NVFailure, Resources.ProgramName, MessageBoxButtons.OK
                        , MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    ErrorDialog.TsMessageBox(null, cex);
                }
            }
            catch (UserCancellationException)
            {
                cancelled = true;
            }
        }

        /// <summary>
        /// Runs up to three phases in order: upload the flow config, refresh the device config,
        /// and, when only the device config is sent, read the flow config back. It ends by
        /// reloading the device configuration.
        /// </summary>
        private static void SendConfiguration()
        {
            lock (Device3051SMV.Instance.DeviceCommLock)
            {
                DeviceReturnCodes retVal;
                if (sendFlowConf)
                {
                    // sendDeviceConf is passed along so the upload knows whether a device phase
                    // will follow.
                    retVal = state.DeviceSvc.UploadFlowConfigToDevice(state.Fluid, state.PrimaryElement, state.FlowRepVersion.BigString, sendDeviceConf);
                    flow = true;
                    // The Error bit decides success; for example, a return value holding only
                    // ErrorRangeValues still counts as success, but errorRangeValues is set.
                    sendSuccess = (retVal & DeviceReturnCodes.Error) == 0;
                    flowSendSuccess = sendSuccess;
                    errorRangeValues = (retVal & DeviceReturnCodes.ErrorRangeValues) != 0;
                }
                else
                {
                    // With no flow upload, the overall result starts out as success and the later
                    // phases can only clear it.
                    sendSuccess = true;
                }

                if (sendDeviceConf)
                {
                    // An offline device skips the refresh, so deviceSend stays false and no
                    // success message is shown later.
                    if (Device3051SMV.Instance.IsOnline)
                    {
                        Device3051SMV.Instance.AvoidPropertyChanged = true;
                        retVal = state.DeviceSvc.RefreshDeviceConfiguration(Device3051SMV.Instance, SystemState.Instance.Fluid);
                        deviceSend = true;
                        deviceSendSuccess = (retVal & DeviceReturnCodes.Error) == 0;
                        // The guard keeps an earlier flow failure from being overwritten by a
                        // device phase that succeeded.
                        if (sendSuccess)
                        {
                            sendSuccess = (retVal & DeviceReturnCodes.Error) == 0;
                        }
                    }
                }
                else
                {
                    deviceSend = true;
                }

                state.Fluid.AvoidPropertyChanged = true;

                // Device-only mode reads the flow configuration back into the fluid and primary
                // element, because nothing was uploaded from the application.
                if (sendDeviceConf && !sendFlowConf && Device3051SMV.Instance.IsOnline)
                {
                    retVal = state.DeviceSvc.LoadFlowConfigFromDevice(state.Fluid, state.PrimaryElement);
                    flow = true;

                    if (sendSuccess)
                    {
                        sendSuccess = (retVal & DeviceReturnCodes.Error) == 0;
                    }
                }

                // Notifications stay off during the reload; OnStopDownload turns them on and sends
                // them all at once on the UI thread.
                Device3051SMV.Instance.AvoidPropertyChanged = true;
                if (Device3051SMV.Instance.IsOnline)
                {
                    state.DeviceSvc.LoadDeviceConfiguration(Device3051SMV.Instance, state.Fluid);
                }
            }
        }

        /// <summary>
        /// Polls the worker. While it runs, the reported progress value is shifted into the upper
        /// half once the first phase has finished; for example, a value of 40 after the flow phase
        /// gives a position of 140. Negative values leave the bar unchanged.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (loadThread != null)
            {
                if (loadThread.IsAlive)
                {
                    int position = Owner.State.DeviceSvc.ProgressPercent;
                    if (position >= 0)
                    {
                        // In device-only mode the device phase comes first, so deviceSend marks
                        // the second half instead of flow.
                        if (sendDeviceConf && !sendFlowConf)
                        {
                            if (deviceSend)
                            {
                                position += 100;
                            }
                        }
                        else if (flow)
                        {
                            position += 100;
                        }
                        progressBar1.Position = position;
                    }
                    return;
                }

                // The worker has finished; from here the tick hands the result to the cancel or
                // finish handling.
                this.Cursor = Cursors.Arrow;

                if (cancelled)
                {
                    this.OnCancel();
                    this.OnStopDownload();
                }
                else
                {
                    this.OnFinishDownload();
                }
            }
        }

#pragma warning disable S3776 // Cognitive Complexity of methods should not be too high
        /// <summary>
        /// Runs on the UI thread after the worker ends. It handles collected errors, merges
        /// downloaded data in device-only mode, reports the outcome and sets the application state.
        /// </summary>
        private void OnFinishDownload()
        {
            this.OnStopDownload();

            if (SystemState.Instance.DeviceSvc.Errors.Count > 0)
            {
                DialogResult errorResult = ErrorDialog.ShowMessages(this, SystemState.Instance.DeviceSvc.Errors);
                // Retry starts the whole send again and leaves this method; the next timer tick
                // after the new worker ends comes back here.
                if (errorResult == DialogResult.Retry)
                {
                    StartSend();
                    return;
                }
                // Cancel turns the model notifications back on and closes the dialog without the
                // status handling below.
                if (errorResult == DialogResult.Cancel)
                {
                    Owner.State.PrimaryElement.AvoidPropertyChanged = false;
                    Owner.State.Fluid.AvoidPropertyChanged = false;
                    this.DialogResult = DialogResult.OK;
                    return;
                }
            }

            if (!sendFlowConf && sendDeviceConf)
            {
                // Records a failure in any step below; each step still runs even after an earlier
                // one has failed.
                bool exception = false;
                // If the configuration was sent only to the device and there wasn't an
                // error during the send operation, a fluid must be read from the data
                // base using the device id in order to configure the primary element.

                Fluid downloadedFluid = new Fluid();
                PrimaryElement downloadedPe = new PrimaryElement();
                FluidDac fluidDac = new FluidDac();

                try
                {
                    // Loads the repository record for the fluid ID read from the device; on
                    // failure the copy below is skipped and the current reference data stays.
                    fluidDac.GetFluidById(downloadedFluid, Owner.State.Fluid.Phase, Owner.State.Fluid.Category, Owner.State.Fluid.ID, Owner.State.FlowRepository, SystemState.FlowRepCulture);
                }
                catch (Exception)
                {
                    exception = true;                    
                }

                // Saved before CopyReferenceData replaces them, so they can be put back in the
                // branch below.
                var currMw = SystemState.Instance.Fluid.MolecularWeight;
                var currZ = SystemState.Instance.Fluid.Compressibility.Value;
                var currVisc = SystemState.Instance.Fluid.Viscosity.SystemValue;

                if (!exception)
                {
                    Owner.State.Fluid.CopyReferenceData(downloadedFluid);
                }

                //Override MW/Z/Viscosity values from XMB if they're not available in the Downloaded data
                if (downloadedFluid.ID == 145)
                {
                    SystemState.Instance.Fluid.MolecularWeight = currMw;
                    SystemState.Instance.Fluid.Viscosity.SystemValue = currVisc;
                    SystemState.Instance.Fluid.Compressibility.Value = currZ;

                    // After the saved values are put back, the ideal gas parameters are worked out
                    // again from them.
                    Owner.UIPManager.CalculateIdealGasParameter(CalcIdealGasParamters.PropsVisc);
                }

                // Flags the fluid as coming from an import or a device instead of being set up by
                // hand.
                Owner.State.Fluid.ImportOrDevice = true;

                // Each category and type pair takes the stored size indexes from the device and
                // turns them into application sizes and diameters; pairs not listed keep their
                // values.
                PrimaryElement pe = Owner.State.PrimaryElement;
                try
                {
                    double pipeDiameter;
                    if (pe.Category == 2 &&
                        pe.Type == 7)
                    {
                        pipeDiameter = pe.CalculatePipeDiameter1195(pe.PipeLineSize);
                        pe.CalculatedPipeDiameter = pipeDiameter;
                        pe.SystemTubeDiameter = pipeDiameter;
                    }
                    else if (pe.Category == 1 &&
                        pe.Type == 12)
                    {
                        pe.OrificeLineSize = PrimaryElementConverterUtils.GetNominalLineSizeSizeForApp(pe.Category, pe.Type, pe.OrificeLineSize);
                    }
                    else if (pe.Category == 3 && pe.Type == 1)
                    {
                        pe.OrificeLineSize = PrimaryElementConverterUtils.GetNominalLineSizeSizeForApp(pe.Category, pe.Type, pe.OrificeLineSize);
                        pe.NominalBetaSize = PrimaryElementConverterUtils.GetNominalBetaSizeSizeForApp(pe.Category, pe.Type, pe.NominalBetaSize);
                        // A beta size index of 3 is calculated as 2, while NominalBetaSize itself
                        // keeps the value 3.
                        pipeDiameter = pe.CalculatePipeDiameter405C(pe.OrificeLineSize, pe.NominalBetaSize == 3 ? 2 : pe.NominalBetaSize);
                        pe.CalculatedPipeDiameter = pipeDiameter;
                        pe.SystemOrificeDiameter = pe.CalculateOrificeBoreDiameter405C(pe.OrificeLineSize, pe.NominalBetaSize == 3 ? 2 : pe.NominalBetaSize);
                    }
                    else if (pe.Category == 3 && pe.Type == 2)
                    {
                        pe.OrificeLineSize = PrimaryElementConverterUtils.GetNominalLineSizeSizeForApp(pe.Category, pe.Type, pe.OrificeLineSize);
                        pe.NominalBetaSize = PrimaryElementConverterUtils.GetNominalBetaSizeSizeForApp(pe.Category, pe.Type, pe.NominalBetaSize);
                        pipeDiameter = pe.CalculateOrificeBoreDiameter1595(pe.OrificeLineSize, pe.NominalBetaSize);
                        pe.CalculatedPipeDiameter = pipeDiameter;
                        pe.SystemOrificeDiameter = pipeDiameter;
                    }
                    else if (pe.Type == 22)
                    {
                        // Indexes of 8 or more are lowered by one before the beta size lookup and
                        // the diameter calculation; for example, 9 becomes 8.
                        if (pe.OrificeLineSize >= 8)
                        {
                            pe.OrificeLineSize -= 1;
                        }
                        pe.NominalBetaSize = PrimaryElementConverterUtils.GetNominalBetaSizeSizeForApp(pe.Category, pe.Type, pe.NominalBetaSize);
                        pipeDiameter = pe.CalculatePipeDiameter405P(pe.OrificeLineSize, pe.NominalBetaSize);
                        pe.CalculatedPipeDiameter = pipeDiameter;
                        pe.SystemOrificeDiameter = pe.CalculateOrificeDiameter405P(pe.OrificeLineSize, pe.NominalBetaSize);
                    }
                }
                catch (Exception)
                {
                    exception = true;
                }

                // Fills downloadedPe from the repository by category, type and ID, then copies it
                // onto the state's primary element.
                new PeDac().GetPe(downloadedPe, (pe as PrimaryElement).Category, (pe as PrimaryElement).Type, (pe as PrimaryElement).Id, Owner.State.FlowRepository, SystemState.FlowRepCulture);
                Owner.State.PrimaryElement.Copy(downloadedPe);

                IFlowAppSvc svc = ServiceFactory.CreateInstance();
                try
                {
                    // Derives the calculated and reference fluid properties for the merged fluid
                    // and primary element; a failure here is only recorded.
                    CalculatedFluidProperties flProps = svc.GetCalculatedFluidProps(Owner.State.Fluid);
                    svc.CalculateFluidProps(Owner.State.Fluid, Owner.State.PrimaryElement, flProps);

                    //Get reference fluid properties
                    svc.GetRefFluidProps(Owner.State.Fluid, Owner.State.PrimaryElement);

                }
                catch (Exception)
                {
                    if (!exception)
                    {
                        exception = true;
                    }
                }
                Owner.State.PrimaryElement.AvoidPropertyChanged = false;
                Owner.State.Fluid.AvoidPropertyChanged = false;
                // The Changed and Complete flags are set after the notifications so that the
                // merged data ends up marked unchanged and complete.
                if (Device3051SMV.Instance.IsOnline)
                {
                    Owner.State.Fluid.NotifyAllProperties();
                    Owner.State.PrimaryElement.NotifyAllProperties();
                    Owner.State.Fluid.Changed = false;
                    Owner.State.PrimaryElement.Changed = false;
                    Owner.State.Fluid.Complete = true;
                    Owner.State.PrimaryElement.Complete = true;
                }
                Owner.UIPManager.NavEnabledChangeForFluid(SystemState.Instance.Fluid, SystemState.Instance.PrimaryElement, true);

                // Unlocks the fluid and primary element sections of the save/send page, since both
                // now hold data.
                Owner.saveSendPageCtrl.fluidSelectionBox.Enabled = true;
                Owner.saveSendPageCtrl.peBox.Enabled = true;
                Owner.saveSendPageCtrl.fluidCompBox.Enabled = true;
                Owner.saveSendPageCtrl.fluidPropsBox.Enabled = true;
            }

            if (sendFlowConf)
            {
                Owner.UpdateDeviceStatus();
                // Even after a successful transfer, a flow config download error flag in the
                // device status turns the result into a failure.
                if (Device3051SMV.Instance.StatusFlowConfigDownloadError.Value)
                {
                    MessageBox.Show(this, Resources.FlowConfigDownloadError, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    sendSuccess = false;
                }

                if (errorRangeValues)
                {
                    RangeValuesError.ShowError(this);
                }
            }

            if (SendSuccess)
            {
                // A FlowComputingFailure status bit shows a status message in place of the plain
                // success message.
                if ((SystemState.Instance.DeviceSvc.DeviceStatus & DeviceStatus.FlowComputingFailure) != 0)
                {
                    MessageBox.Show(this, Resources.SendAndStatus, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else if (deviceSend)
                {
                    MessageBox.Show(this, Resources.SendSuccess, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }

                if (Device3051SMV.Instance.IsOnline)
                {
                    // Clears the changed flags only when the flow phase succeeded or was skipped.
                    if (flowSendSuccess)
                    {
                        SystemState.Instance.Fluid.Changed = false;
                        SystemState.Instance.PrimaryElement.Changed = false;
                    }

                    Owner.DeviceStatusIndicator = "ONLINE";
                    // The name is built from a resource, the address and the tag; for example,
                    // address 3 and tag FT1 give the resource text followed by " @3 FT1".
                    Owner.DeviceName = Resources.DeviceTypeCodeSmv3051FlowDevice + " @" + Device3051SMV.Instance.DeviceAddress + " " + Device3051SMV.Instance.TagName;
                    this.Owner.UIPManager.PageChange("saveSendPageCtrl");
                }
            }
            else
            {
                // On failure, an offline device sets the Offline state. An online one reports a
                // flow error before a device error, and reports neither when both phases
                // succeeded.
                if (!Device3051SMV.Instance.IsOnline)
                {
                    Owner.State.AppState.SetState(AppStateType.Offline);
                }
                else
                {
                    Owner.DeviceStatusIndicator = "ONLINE";
                    if (!flowSendSuccess)
                    {
                        Owner.State.AppState.SetState(AppStateType.SendFlowError);
                    }
                    else if (!deviceSendSuccess)
                    {
                        Owner.State.AppState.SetState(AppStateType.SendDeviceError);
                    }
                }
            }

            this.DialogResult = DialogResult.OK;
        }
#pragma warning restore S3776 // Cognitive Complexity of methods should not be too high

        /// <summary>
        /// Sends all the device property notifications held back during the transfer. The fluid's
        /// notifications are sent only while the device is online.
        /// </summary>
        protected override void OnStopDownload()
        {
            base.OnStopDownload();
            if (Device3051SMV.Instance.AvoidPropertyChanged)
            {
                Device3051SMV.Instance.AvoidPropertyChanged = false;
                Device3051SMV.Instance.NotifyAllProperties();
            }

            if (Owner.State.Fluid.AvoidPropertyChanged && Device3051SMV.Instance.IsOnline)
            {
                Owner.State.Fluid.AvoidPropertyChanged = false;
                Owner.State.Fluid.NotifyAllProperties();
            }
            downloadButton.Text = Resources.SendConfiguration;
        }

        /// <summary>
        /// Cancel in an error dialog aborts the dialog at once in SnapOnOnline mode and skips the
        /// base handling; in other modes it disconnects and goes offline first.
        /// </summary>
        protected override void AfterError(DialogResult errorResult)
        {
            if (errorResult == DialogResult.Cancel)
            {
                if (SystemState.AppMode == ApplicationMode.SnapOnOnline)
                {
                    this.DialogResult = DialogResult.Abort;
                    return;
                }
                else
                {
                    Owner.controller.Disconnect(false);
                    Owner.controller.SetOffline();
                }
            }
            base.AfterError(errorResult);
        }

        /// <summary>
        /// Goes offline and clears all three suppression flags, so none of the models stays without
        /// notifications after a cancelled send.
        /// </summary>
        protected override void OnCancel()
        {
            base.OnCancel();
            Owner.controller.SetOffline();
            Owner.State.PrimaryElement.AvoidPropertyChanged = false;
            Owner.State.Fluid.AvoidPropertyChanged = false;
            Device3051SMV.Instance.AvoidPropertyChanged = false;
        }

        /// <summary>
        /// Hooks ReadError and copies the checkbox choices into the static send flags that
        /// OnDownload and the worker read.
        /// </summary>
        private void SendToDevice_Load(object sender, EventArgs evt)
        {
            SystemState.Instance.DeviceSvc.ReadError += OnReadError;
            sendDeviceConf = Owner.saveSendPageCtrl.checkBoxSendDev.Checked;
            sendFlowConf = Owner.saveSendPageCtrl.checkBoxSendFlow.Checked;
        }

        private void HelpButtn_Click(object sender, EventArgs e)
        {
            Owner.UIPManager.Help("DeviceConnSendTo");
        }

        /// <summary>
        /// Releases the designer container, if any, before the base form disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Configures controls declared in the base form and wires the timer, Load and Help events
        /// that drive the send flow.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(SendToDevice));
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties))
                .BeginInit();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            // 
            // HelpButtn
            // 
            this.HelpButtn.Click += this.HelpButtn_Click;
            // 
            // SearchButtn
            // 
            resources.ApplyResources(this.SearchButtn, "SearchButtn");
            // 
            // timer1
            // 
            this.timer1.Tick += this.Timer1_Tick;
            // 
            // progressBar1
            // 
            this.progressBar1.Properties.LookAndFeel.SkinName = "Caramel";
            this.progressBar1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressBar1.Properties.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // downloadButton
            // 
            resources.ApplyResources(this.downloadButton, "downloadButton");
            // 
            // SendToDevice
            // 
            resources.ApplyResources(this, "$this");

            this.Name = "SendToDevice";
            this.Load += this.SendToDevice_Load;
            ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties))
                .EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
