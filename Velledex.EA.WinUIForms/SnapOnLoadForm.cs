/*
 * Loads a device's configuration in a modal dialog. A BackgroundWorker, started when the form
 * loads, connects to the device and reads the flow configuration and then the snap-on device
 * configuration under the device communication lock. Meanwhile a timer and progress reports drive
 * a two-phase progress bar that runs from 0 to 200. Errors raised on the worker go through
 * OnReadError, which shows a dialog on the UI thread and passes the user's retry choice back. On
 * normal completion OnFinishDownload runs on the UI thread: it checks device status, converts and
 * validates the fluid and primary element in SystemState, recalculates fluid properties, turns
 * property notifications back on and shows one outcome message. Static flags carry load results
 * from the worker to the UI thread, and the form's DialogResult reports OK, Cancel, Abort or
 * Ignore.
 */
namespace Velledex.EA.WinUIForms
{
    #region Namespaces

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Velledex.EA.Communication;
    using Velledex.EA.DataAccess;
    using Velledex.EA.DeviceConfLogic;
    using Velledex.EA.Entities;
    using Velledex.EA.WinUIForms.Properties;
    using System.Reflection;
    using System.Globalization;
    using Velledex.Common.Convert;
    using Velledex.Common.Calc;
    using Velledex.EA.Utils;
    using Velledex.Common.SvcLogic;
    #endregion

    /// <summary>
    /// The class of the form makes SnapOn load.
    /// </summary>
    public partial class SnapOnLoadForm : Form
    {
        /// <summary>
        /// The instance of the main frame.
        /// </summary>
        internal MainFrame Owner;
        /// <summary>
        /// Set by OnFinishDownload when the primary element or fluid fails its parameter checks,
        /// and read after the dialog through BadParamerer. Checks add to it with |=, so once a
        /// check fails it stays true.
        /// </summary>
        private bool badParameter;
        /// <summary>
        /// Set by OnFinishDownload from the primary element validation and from failures in the
        /// fluid property calculation, and read through Inconsistency.
        /// </summary>
        private bool inconsistency;
        /// <summary>
        /// Read by the worker thread when it connects; volatile because the constructor writes them
        /// on another thread.
        /// </summary>
        private volatile string deviceId;
        private volatile string server;
        /// <summary>
        /// Static volatile flags pass load results from the worker thread to the UI thread and are
        /// shared by every instance of the form. flowReceived switches the timer to the second
        /// progress phase.
        /// </summary>
        private static volatile bool flowReceived;
        /// <summary>
        /// Starts as the flow load result; device status, parameter and consistency problems can
        /// clear it, and the received message is shown only while it stays true.
        /// </summary>
        private static volatile bool success;
        /// <summary>
        /// Written by the worker and read in OnFinishDownload to choose between the failure
        /// messages and the success path.
        /// </summary>
        private static volatile bool flowSuccess;
        /// <summary>
        /// Held as a delegate so that OnReadError can hand OnError to Control.Invoke and run it on
        /// the UI thread.
        /// </summary>
        private ErrorDialog.OnConnectError ConnectError;

        /// <summary>
        /// Initializes a new instance of the SnapOnLoadForm class.
        /// </summary>
        /// <param name="deviceId">The identifier of required device.</param>
        /// <param name="serverName">The name of the server with required device instance.</param>
        /// <param name="owner">The instance of the main frame.</param>
        public SnapOnLoadForm(
            string deviceId,
            string serverName,
            MainFrame owner)
        {
            this.deviceId = deviceId;
            this.server = serverName;
            this.Owner = owner;
            this.InitializeComponent();

            // Started once the dialog is shown: the worker reports its errors through the dialog's window.
            this.Load += (s, e) => this.backgroundWorker.RunWorkerAsync();

            // Read errors from the device service are routed to OnReadError; the matching
            // unsubscribe is in SnapOnLoadForm_FormClosed.
            SystemState.Instance.DeviceSvc.ReadError += new System.EventHandler<ReadEventArgs>(this.OnReadError);
            this.ConnectError = this.OnError;
        }

        internal bool Inconsistency
        {
            get
            {
                return this.inconsistency;
            }
        }

        internal bool BadParamerer
        {
            get
            {
                return this.badParameter;
            }
        }

        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Cancellation is checked before connecting, after connecting and after the flow load.
            // CancelAsync only sets the flag, so a device call that is already running finishes
            // first.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                // Change notifications on the shared fluid and primary element stay off while the
                // worker fills them; OnFinishDownload turns them back on and then calls
                // NotifyAllProperties.
                SystemState.Instance.PrimaryElement.AvoidPropertyChanged = true;
                SystemState.Instance.Fluid.AvoidPropertyChanged = true;

                // Holds the device communication lock for the whole connect-and-read sequence, so
                // no other code that uses this lock talks to the device in between.
                lock (Device3051SMV.Instance.DeviceCommLock)
                {
                    // Loops until Connect succeeds or the user declines a retry. A declined retry
                    // leaves the loop without setting IsOnline, and the flow load below still
                    // runs.
                    while (true)
                    {
                        try
                        {
                            SystemState.Instance.DeviceSvc.Connect(
                                Velledex.EA.Entities.ConnectionStatus.Online,
                                this.deviceId,
                                this.server);
                            Device3051SMV.Instance.IsOnline = true;

                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // Wraps the exception so the same OnReadError path used for device
                            // service errors asks the user; args.Retry carries the answer back.
                            var args = new ReadEventArgs(ex);

                            this.OnReadError(this, args);
                            if (!args.Retry)
                            {
                                break;
                            }
                        }
                    }

                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        var res = SystemState.Instance.DeviceSvc.LoadFlowConfigFromDevice(
                                        SystemState.Instance.Fluid,
                                        SystemState.Instance.PrimaryElement);

                        // Set before the progress report, so the timer's next tick adds 100 to the
                        // service's percentage.
                        flowReceived = true;
                        // Only DeviceReturnCodes.Success counts as a successful flow load.
                        flowSuccess = res == DeviceReturnCodes.Success;

                        // The bar's maximum is 200: the flow load fills 0–100 and the snap-on
                        // configuration fills the range above 100.
                        worker.ReportProgress(100);

                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            // The snap-on configuration is read only when Device3051SMV reports
                            // itself online, which a successful Connect above sets.
                            if (Device3051SMV.Instance.IsOnline)
                            {
                                // Reset so the second phase starts at 100 on the bar rather than
                                // at the flow load's last percentage.
                                SystemState.Instance.DeviceSvc.ProgressPercent = 0;
                                Device3051SMV.Instance.AvoidPropertyChanged = true;
                                res |= SystemState.Instance.DeviceSvc.LoadSnapOnDeviceConfiguration(
                                        Device3051SMV.Instance,
                                        SystemState.Instance.Fluid);
                            }

                            // success follows only the flow load result; later checks in
                            // OnFinishDownload can clear it.
                            success = flowSuccess;
                        }
                    }
                }

                // 199 leaves the bar one step short of its 200 maximum when the work ends.
                worker.ReportProgress(199);
            }
        }

        /// <summary>
        /// Runs on the UI thread from OnFinishDownload, after the worker has released the lock.
        /// Additional transmitter status is read only when the FaultyTransmitter bit is set; a
        /// communication failure there is ignored and both flags keep their previous values.
        /// </summary>
        private void CheckDeviceStatus()
        {
            lock (Device3051SMV.Instance.DeviceCommLock)
            {
                if ((SystemState.Instance.DeviceSvc.DeviceStatus & DeviceStatus.FaultyTransmitter) != 0)
                {
                    try
                    {
                        AdditionalStatus addStatus = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus();
                        this.Owner.OnDevStatusChanged(
                            this.Owner.State.DeviceSvc.DeviceStatus,
                            addStatus);
                        // Each flag is true when its bit is set in the detailed status. For
                        // example, a detailed status with only FlowApplicationMemoryError set
                        // makes the first flag true and the second false.
                        Device3051SMV.Instance.StatusFlowConfigDownloadError.Value =
                            ((addStatus.DeviceDetailedStatus & AdditionalDeviceStatus.FlowApplicationMemoryError) !=
                                0);
                        Device3051SMV.Instance.StatusNonVolativeMemoryError.Value =
                            ((addStatus.DeviceDetailedStatus & AdditionalDeviceStatus.NonVolitileMemoryFailed) != 0);
                    }
                    catch (CommunicationException)
                    {
                    }
                }
            }

            // Each set flag clears success and shows its own warning, so both warnings can appear
            // in turn.
            if (Device3051SMV.Instance.StatusFlowConfigDownloadError.Value == true)
            {
                success = false;
                MessageBox.Show(
                    this, 
                    Properties.Resources.FlowConfigLoadError,
                    Properties.Resources.ProgramName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }

            if (Device3051SMV.Instance.StatusNonVolativeMemoryError.Value == true)
            {
                success = false;
                MessageBox.Show(
                    this,
                    Properties.Resources.NVFailure,
                    Properties.Resources.ProgramName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
        }

        private void BackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Receives 100 after the flow load and 199 at the end; between these reports the timer
            // sets the position from the service's percentage.
            this.progressBar.Position = e.ProgressPercentage;
        }

        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Setting DialogResult closes the modal form. OnFinishDownload runs only on a normal
            // completion, so Inconsistency and BadParamerer keep their default false after Cancel
            // or Abort.
            if (e.Cancelled)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (e.Error != null)
            {
                // An exception thrown in BackgroundWorkerDoWork arrives here as e.Error; its
                // message is shown and the form closes with Abort.
                MessageBox.Show(e.Error.Message, Properties.Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.Abort;
            }
            else
            {
                this.OnFinishDownload();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns true when the device reports a newer version than the application, first by flow
        /// repository version and then by EA version. Example: application repository "001.002.003"
        /// and device "001.003.000" compare 1 = 1, then 3 &gt; 2, so the result is true.
        /// </summary>
        private static bool CheckDeviceVersion()
        {
            bool bigerVer = false;
            // 1. Check device Flow Repository Version
            string repositoryVer = SystemState.Instance.DeviceSvc.FlowRepositoryVersion;
            if (!string.IsNullOrEmpty(repositoryVer))
            {
                // Only the first 11 characters of the application's repository version are used,
                // compared as three 3-character groups at offsets 0, 4 and 8 of both strings.
                string application =
                    SystemState.Instance.FlowRepVersion.BigString.Remove(11);
                int position = 0;
                for (int i = 0; i < 3; i++)
                {
                    string curApp = application.Substring(position, 3);
                    string curDev = repositoryVer.Substring(position, 3);
                    int appInt;
                    int devInt;
                    try
                    {
                        appInt = Convert.ToInt32(curApp, CultureInfo.InvariantCulture);
                        devInt = Convert.ToInt32(curDev, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        // A group that isn't a number stops the comparison and leaves the result
                        // false.
                        break;
                    }

                    // The first group that differs decides the result; equal groups move on, so
                    // fully equal versions give false.
                    if (devInt != appInt)
                    {
                        bigerVer = devInt > appInt;
                        break;
                    }

                    position += 4;
                }
            }

            // The EA version check runs only when the repository check did not find the device
            // newer.
            if (bigerVer == false)
            {
                // 2. Check device EA Version
                string application = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                string deviceVer = SystemState.Instance.DeviceSvc.DeviceEaVersion;
                if (!string.IsNullOrEmpty(deviceVer))
                {
                    string[] application1 = application.Split('.');
                    string[] deviceVer1 = deviceVer.Split('.');
                    for (int i = 0; i < Math.Min(application1.Length, deviceVer1.Length); i++)
                    {
                        int appInt;
                        int devInt;
                        try
                        {
                            appInt = Convert.ToInt32(application1[i], CultureInfo.InvariantCulture);
                            devInt = Convert.ToInt32(deviceVer1[i], CultureInfo.InvariantCulture);
                        }
                        catch (FormatException)
                        {
                            break;
                        }

                        if (devInt != appInt)
                        {
                            bigerVer = devInt > appInt;
                            break;
                        }
                    }
                }
            }

            return bigerVer;
        }

        /// <summary>
        /// Runs on the UI thread after a normal worker completion. It checks device status,
        /// converts and validates the loaded fluid and primary element, recalculates fluid
        /// properties and turns notifications back on. It then shows one outcome message and
        /// updates the main frame's device display.
        /// </summary>
        private void OnFinishDownload()
        {
            this.badParameter = false;
            this.CheckDeviceStatus();
            this.inconsistency = false;
            var onDevicePe = new PrimaryElement();
            var fdac = new FluidDac();
            // Saved here and written back after the fluid's NotifyAllProperties near the end.
            var savedTemperature = SystemState.Instance.Fluid.NullableUserReferenceTemperature;

            // A false result from ConvertFluid marks an inconsistency, but the primary element
            // validation further down replaces this value.
            this.inconsistency = !FluidConverter.ConvertFluid(
                                        this.Owner.State.Fluid,
                                        this.Owner.State.FlowRepository,
                        SystemState.FlowRepCulture);
            SystemState.Instance.DeviceSvc.CorrectFluidTemperatureRange(
                            this.Owner.State.Fluid,
                            SystemState.Instance.Svc);
            if (SystemState.Instance.Fluid.ID == 145)
            {
                this.Owner.UIPManager.CalculateIdealGasParameter(CalcIdealGasParamters.DensExp);
            }

            // For Custom Gas: All Custom Gas points needs to be calculated
            if (SystemState.Instance.Fluid.ID == 16)
            {
                double savedFluidDensity = SystemState.Instance.Fluid.Density.SystemValue;
                double savedFluidCompressibility = SystemState.Instance.Fluid.Compressibility.Value;

                // For each custom gas point, the shared fluid's density (or compressibility) is
                // set to the point's value, so SystemState can compute the other quantity at the
                // point's pressure and temperature.
                foreach (CustomGasPoint point in SystemState.Instance.Fluid.CustomGasData.Data)
                {
                    if (SystemState.Instance.Fluid.CustomGasData.UseDensity)
                    {
                        SystemState.Instance.Fluid.Density.SystemValue = point.Density;

                        point.Compressibility = SystemState.Instance.CompressibilityFromDensity(
                                            point.SystemPressure,
                                            point.SystemTemperature);
                    }
                    else
                    {
                        SystemState.Instance.Fluid.Compressibility.Value = point.Compressibility;

                        point.Density = SystemState.Instance.DensityFromCompressibility(
                                            point.SystemPressure,
                                            point.SystemTemperature);
                    }
                }

                // The first reference point is first given the fluid's reference pressure and
                // temperature, then its missing quantity is computed the same way.
                if (SystemState.Instance.Fluid.CustomGasData.ReferenceData.Count > 0)
                {
                    CustomGasPoint point = SystemState.Instance.Fluid.CustomGasData.ReferenceData[0];

                    point.SystemPressure = SystemState.Instance.Fluid.SystemReferencePressure;
                    point.SystemTemperature = SystemState.Instance.Fluid.SystemReferenceTemperature;

                    if (SystemState.Instance.Fluid.CustomGasData.UseDensity)
                    {
                        SystemState.Instance.Fluid.Density.SystemValue = point.Density;
                        point.Compressibility = SystemState.Instance.CompressibilityFromDensity(
                                            SystemState.Instance.Fluid.SystemReferencePressure,
                                            SystemState.Instance.Fluid.SystemReferenceTemperature);
                    }
                    else
                    {
                        SystemState.Instance.Fluid.Compressibility.Value = point.Compressibility;
                        point.Density = SystemState.Instance.DensityFromCompressibility(
                                            point.SystemPressure,
                                            SystemState.Instance.Fluid.SystemReferenceTemperature);
                    }
                }

                // Restores the fluid's own density and compressibility, which the loops above
                // overwrote point by point.
                SystemState.Instance.Fluid.Density.SystemValue = savedFluidDensity;
                SystemState.Instance.Fluid.Compressibility.Value = savedFluidCompressibility;
            }

            SystemState.FileOpenedForSnapOn = false;

            PrimaryElement tempPe = SystemState.Instance.PrimaryElement;
            PrimaryElementValidator validator = new PrimaryElementValidator(new ParamsConvert(null, null, null));

            // From here inconsistency holds the primary element validation result; after this only
            // a failed property calculation can still set it.
            this.inconsistency = !validator.ValidateAfterDevice(tempPe);

            var pdac = new PeDac();
            // Fills onDevicePe from the flow repository, using the category, type and id of the
            // primary element read from the device.
            pdac.GetPe(
                onDevicePe,
                SystemState.Instance.PrimaryElement.Category,
                SystemState.Instance.PrimaryElement.Type,
                SystemState.Instance.PrimaryElement.Id,
                SystemState.Instance.FlowRepository,
                SystemState.FlowRepCulture);
            if (onDevicePe.Category == PrimaryElementCategoryIdConst.Venturi)
            {
                // For a Venturi the corrected beta is 4·ProbeWidth / (π·SystemTubeDiameter); a
                // width of 1 and a diameter of 4 give 4/(4π) ≈ 0.318.
                onDevicePe.BetaCorrected = (4.0 * onDevicePe.ProbeWidth) / (Math.PI * onDevicePe.SystemTubeDiameter);
            }

            SystemState.Instance.PrimaryElement.Copy(onDevicePe);
            // A failing primary element check sets the flag; |= keeps any earlier bad-parameter
            // result.
            this.badParameter |= !UIPManager.CheckPe(true);

            var calculator = ServiceFactory.CreateInstance();
            if (SystemState.Instance.Fluid != null)
            {
                // The fluid's density becomes the reference density for Units conversions.
                Units.ReferenceDensity = SystemState.Instance.Fluid.Density.SystemValue;

                if (SystemState.Instance.Fluid.ID == 2 || SystemState.Instance.Fluid.ID == 5)
                {
                    Units.SetCurrentUnit("BTUs per Cubic Foot (BTU/ft³)");
                }
            }

            CompositionData.CompositionPoint[] savedComposition = null;
            // Properties are calculated only when CheckFluidId reports true and the common fluid
            // parameters pass; otherwise the parameters count as bad.
            bool bCommon = fdac.CheckFluidId(
                                SystemState.Instance.Fluid.ID,
                                SystemState.Instance.FlowRepository);
            if (bCommon && UIPManager.CheckCommonFluidParams(true))
            {
                try
                {
                    // The properties are fetched and then recalculated with the primary element.
                    // They are stored in SystemState only for fluid category 8 or the listed fluid
                    // ids, while reference properties are computed for every fluid.
                    var calculatedProperties = calculator.GetCalculatedFluidProps(SystemState.Instance.Fluid);
                    calculatedProperties = calculator.CalculateFluidProps(
                                                    SystemState.Instance.Fluid,
                                                    SystemState.Instance.PrimaryElement,
                                                    calculatedProperties);
                    if (SystemState.Instance.Fluid != null)
                    {
                        if (SystemState.Instance.Fluid.Category == 8
                            ||
                            (SystemState.Instance.Fluid.ID >= 6 && SystemState.Instance.Fluid.ID <= 11)
                            || SystemState.Instance.Fluid.ID == 13
                            || SystemState.Instance.Fluid.ID == 14
                            || SystemState.Instance.Fluid.ID == 89
                            || (SystemState.Instance.Fluid.ID >= 137 && SystemState.Instance.Fluid.ID <= 139))
                        {
                            SystemState.Instance.CalculatedFluidProperties = calculatedProperties;
                        }

                        calculator.GetRefFluidProps(SystemState.Instance.Fluid, SystemState.Instance.PrimaryElement);
                    }
                }
                catch (TargetInvocationException)
                {
                    // Any failure in the calculation marks an inconsistency instead of ending the
                    // load.
                    if (this.inconsistency == false)
                    {
                        this.inconsistency = true;
                    }
                }
                catch (Exception)
                {
                    if (this.inconsistency == false)
                    {
                        this.inconsistency = true;
                    }
                }

                // A device EA version that is empty (none read) or not a dotted version counts
                // as 0.0, like the zeros of a transmitter that EA never configured.
                this.CheckFluid(Version.TryParse(SystemState.Instance.DeviceSvc.DeviceEaVersion, out Version deviceVersion) ? deviceVersion : new Version());
            }
            else
            {
                this.badParameter = true;
            }

            SystemState.Instance.PrimaryElement.AvoidPropertyChanged = false;
            if (SystemState.Instance.Fluid != null)
            {
                SystemState.Instance.Fluid.AvoidPropertyChanged = false;
                // The composition is copied before NotifyAllProperties. If the notification leaves
                // a different number of points, the saved points are put back.
                if (SystemState.Instance.Fluid.CompositionData.Data.Count > 0)
                {
                    savedComposition = new CompositionData.CompositionPoint[SystemState.Instance.Fluid.CompositionData.Data.Count];
                    SystemState.Instance.Fluid.CompositionData.Data.CopyTo(savedComposition);
                }

                SystemState.Instance.Fluid.NotifyAllProperties();

                if (savedComposition != null
                    &&
                    SystemState.Instance.Fluid.CompositionData.Data.Count != savedComposition.Length)
                {
                    SystemState.Instance.Fluid.CompositionData.Clear();
                    SystemState.Instance.Fluid.CompositionData.Data.AddRange(savedComposition);
                }

                SystemState.Instance.Fluid.NullableUserReferenceTemperature = savedTemperature;
            }

            SystemState.Instance.PrimaryElement.NotifyAllProperties();

            Device3051SMV.Instance.AvoidPropertyChanged = false;
            Device3051SMV.Instance.NotifyAllProperties();
            // Marks the newly loaded fluid and primary element as unchanged and complete.
            SystemState.Instance.Fluid.Changed = false;
            SystemState.Instance.PrimaryElement.Changed = false;

            SystemState.Instance.Fluid.Complete = true;
            SystemState.Instance.PrimaryElement.Complete = true;

            SystemState.Instance.AppState.SetState(AppStateWrittenTo.OfflineWithContents);

            Device3051SMV.Instance.IsOnline = true;
            Device3051SMV.Instance.Changed = false;

            // A failed flow configuration load or a bad parameter shows an error; a newer device
            // version or an unreadable configuration also resets to a new document. Because &&
            // binds tighter than ||, the primary element counts as unreadable only when category,
            // type and id are all -1.
            if (!flowSuccess || this.badParameter)
            {
                success = false;
                // A newer device version and an unreadable configuration both reset the main frame
                // to a new document through OnNew; any other failure only warns. Unreadable means
                // fluid id 0, an id above 145, an empty phase, or a primary element whose
                // category, type and id are all -1.
                if (CheckDeviceVersion())
                {
                    MessageBox.Show(
                                this,
                                Properties.Resources.ErrorBigDeviceVersion,
                                Properties.Resources.ProgramName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                    this.Owner.controller.OnNew(false);
                }
                else if (this.Owner.State.Fluid.ID == 0 || this.Owner.State.Fluid.ID > 145
                         || string.IsNullOrEmpty(this.Owner.State.Fluid.Phase)
                         || this.Owner.State.PrimaryElement.Category == -1
                         && this.Owner.State.PrimaryElement.Type == -1
                         && this.Owner.State.PrimaryElement.Id == -1)
                {
                    MessageBox.Show(
                                this,
                                Properties.Resources.ErrorUnreadableConfigurationInDevice,
                                Properties.Resources.ProgramName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1);
                    this.Owner.controller.OnNew(false);
                }
                else
                {
                    MessageBox.Show(
                                this,
                                Properties.Resources.FlowConfigCouldNotBeRead,
                                Properties.Resources.ProgramName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // An inconsistency warns only when the parameters were good. It also clears
                // success, so the received message is not shown.
                if (this.badParameter == false && this.inconsistency)
                {
                    success = false;
                    MessageBox.Show(
                                this,
                                Properties.Resources.InconsistencyFlowConfig,
                                Properties.Resources.ProgramName,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                }

                // success can already be false here, cleared by CheckDeviceStatus.
                if (success)
                {
                    MessageBox.Show(
                            "The configuration of the device with the address "
                            + Device3051SMV.Instance.DeviceAddress
                            + " and tag name " + Device3051SMV.Instance.TagName + " has been received.",
                            Properties.Resources.ProgramName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                }
            }

            if (Device3051SMV.Instance.IsOnline)
            {
                this.Owner.DeviceStatusIndicator = "ONLINE";
                // Builds the main frame's device name from the device type resource, the polling
                // address and the tag.
                this.Owner.DeviceName = Properties.Resources.DeviceTypeCodeSmv3051FlowDevice + " @"
                                        + Device3051SMV.Instance.CommPollingAddress.Value + " "
                                        + Device3051SMV.Instance.Tag.Value;
            }
        }

        /// <summary>
        /// Device EA version 6.4 passes true to UIPManager.CheckFluid, while 6.5 or later passes
        /// false. A TargetInvocationException from the check marks the parameters bad.
        /// </summary>
        private void CheckFluid(Version devVer)
        {
            try
            {
                this.badParameter |= !UIPManager.CheckFluid(devVer < new Version(6, 5));
            }
            catch (TargetInvocationException)
            {
                this.badParameter = true;
            }
        }

        private void SnapOnLoadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // CancelAsync only requests cancellation; the worker sees the request at its next
            // check, after any device call in progress.
            if (this.backgroundWorker.IsBusy)
            {
                this.backgroundWorker.CancelAsync();
            }

            System.Threading.Thread.Sleep(50);

            // The device service outlives this form, so its read errors stop coming here once the
            // form is closed.
            SystemState.Instance.DeviceSvc.ReadError -= new System.EventHandler<ReadEventArgs>(this.OnReadError);
        }

        /// <summary>
        /// Polls the device service's percentage while the worker runs. ProgressPercent 40 shows as
        /// 40 during the flow load and as 140 during the snap-on configuration load.
        /// </summary>
        private void TimerTick(object sender, EventArgs e)
        {
            if (this.backgroundWorker.IsBusy)
            {
                if (flowReceived)
                {
                    this.progressBar.Position = 100 + SystemState.Instance.DeviceSvc.ProgressPercent;
                }
                else
                {
                    this.progressBar.Position = SystemState.Instance.DeviceSvc.ProgressPercent;
                }
            }
        }

        /// <summary>
        /// Called on the worker thread. Connect and read errors are shown on the UI thread through
        /// Invoke. The user's choice sets e.Retry, which the caller reads to decide whether to
        /// repeat the operation.
        /// </summary>
        protected void OnReadError(object sender, ReadEventArgs e)
        {
            if (e.IsConnectError)
            {
                // Invoke blocks the worker until OnError returns on the UI thread; a Retry result
                // makes the caller repeat the operation.
                var result = (DialogResult)this.Invoke(this.ConnectError, e.Exception);
                e.Retry = result == DialogResult.Retry;
            }
            else
            {
                // Any other read error shows a ReadErrorDialog for the failing command number,
                // modally on the UI thread.
                var readErrorDialog = new ReadErrorDialog();
                readErrorDialog.CommandNumber = e.CommandNumber;
                e.Retry = (DialogResult)this.Invoke(new Func<DialogResult>(readErrorDialog.ShowDialog)) == DialogResult.Retry;
            }
        }

        public DialogResult OnError(CommunicationException exception)
        {
            DialogResult result;
            // The busy dialog's result is not used: a busy device always counts as Cancel.
            if (exception.ErrorCode == CommunicationError.DeviceBusy)
            {
                ErrorDialog.DeviceBusy(this, exception);
                result = DialogResult.Cancel;
            }
            else
            {
                result = ErrorDialog.DeviceNotRespond(this, exception);
            }

            // AfterError runs before the result goes back to OnReadError, so on Cancel the form
            // may already have its DialogResult set and be closing.
            this.AfterError(result);

            return result;
        }

        protected void AfterError(DialogResult errorResult)
        {
            // Only Cancel changes state. In SnapOnOnline mode the form closes with Abort. In other
            // modes the device is marked offline, its address and tag are cleared, the main frame
            // shows OFFLINE with a new application state, and the form closes with Ignore. Any
            // exception in that reset is swallowed.
            if (errorResult == DialogResult.Cancel)
            {
                this.Owner.UIPManager.HideHelp();
                if (SystemState.AppMode == ApplicationMode.SnapOnOnline)
                {
                    this.DialogResult = DialogResult.Abort;
                }
                else
                {
                    try
                    {
                        Device3051SMV.Instance.IsOnline = false;
                        Device3051SMV.Instance.DeviceAddress = -1;
                        Device3051SMV.Instance.TagName = string.Empty;
                        this.Owner.DeviceName = string.Empty;
                        this.Owner.DeviceStatusIndicator = "OFFLINE";
                        this.Owner.State.AppState.SetState(AppStateWrittenTo.New);
                        this.DialogResult = DialogResult.Ignore;
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
