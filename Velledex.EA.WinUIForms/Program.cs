/*
 * Starts the application: it parses the command line, checks the signatures of the installed
 * assemblies, takes a single-instance mutex and validates the configuration file. It then shows a
 * device selection or load dialog, whose result decides the main window's first page and whether
 * polling begins. Once set up, a background thread runs one cycle at a time while DynVarAllow is
 * set. Each cycle reads the configuration change counter, flow intermediate values, device
 * variables, loop current and device status under DeviceCommLock, and hands each result to
 * MainFrame through SyncHelper. DynVarExit ends that loop, and Uninitialize sets it and waits for
 * the thread before disconnecting the device.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Velledex.Common.ReferenceEquations;
using Velledex.EA.DeviceConfLogic;
using Velledex.EA.Entities;
using Velledex.EA.Utils;
using Velledex.EA.WinUIForms.Properties;
using StatusCodes = Velledex.EA.Entities.StatusCodes;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// Main class.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Time to wait in ms (both for stopping the thread and dyn variable read delay)
        /// </summary>
        private const int waitTime = 250;

        /// <summary>
        /// The main form
        /// </summary>
        private static MainFrame mainFrame;

        /// <summary>
        /// The select device/load snap-on device form
        /// </summary>
        private static Form selectDevice;

        /// <summary>
        /// Indicates whether the device is synchronized with the application data
        /// </summary>
        private static bool inconsistency;

        /// <summary>
        /// Indicates whether the device has bad parameters configurated
        /// </summary>
        private static bool badParameter;
  
        /// <summary>
        /// Allows only one instance of the application while executing
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// Created once, and started only on the success path of Initialize; a Thread object cannot
        /// be started a second time.
        /// </summary>
        private static readonly Thread dynVarThread = new Thread(DynVarThreadProc);

        /// <summary>
        /// Set by Uninitialize to end the polling loop. It sits first in the wait array, so WaitAny
        /// reports it even when DynVarAllow is set at the same moment.
        /// </summary>
        private static readonly ManualResetEvent dynVarExit = new ManualResetEvent(false);
        /// <summary>
        /// Gate for device reads: the polling loop blocks while it is reset. Every read step also
        /// tests it with a zero timeout, so resetting it partway through a cycle skips the
        /// remaining reads of that cycle.
        /// </summary>
        private static readonly ManualResetEvent dynVarAllow = new ManualResetEvent(false);

        /// <summary>
        /// Device status last handed to MainFrame by CheckStatus. Its AdditionalDiagBits are tested
        /// again on the next call, so one more additional-status read follows the cycle in which
        /// those bits clear.
        /// </summary>
        private static StatusCodes status = (StatusCodes) 0xFF;

        /// <summary>
        /// MainFrame property.
        /// </summary>
        public static MainFrame MainFrame => mainFrame;

        /// <summary>
        /// Dynamic variables thread procedure.
        /// </summary>
        private static void DynVarThreadProc()
        {
            // Filled once, before the loop starts, with every public property value of the device
            // singleton that implements IDeviceProperty.
            List<IDeviceProperty> properties = new List<IDeviceProperty>();
            object[] idx = new object[] { };

            foreach (var pi in typeof(Device3051SMV).GetProperties())
            {
                // A value that is null or of another type gives null from the as cast and is left
                // out of the list.
                IDeviceProperty val = pi.GetValue(Device3051SMV.Instance, idx) as IDeviceProperty;

                if (val != null)
                {
                    properties.Add(val);
                }
            }

            // The exit event is at index 0 and the gate at index 1. WaitAny returns 0 when exit is
            // set, which ends the loop. It returns 1 when only the gate is set, which runs one
            // cycle, and it blocks while neither is set.
            WaitHandle[] waitHandles = {dynVarExit, dynVarAllow};

            while (WaitHandle.WaitAny(waitHandles) != 0)
            {
                // Without a device service, or with the device offline, the cycle does nothing but
                // sleep.
                if (SystemState.Instance.DeviceSvc != null && Device3051SMV.Instance.IsOnline)
                {
                    // Stays -1 when the counter read is skipped or fails, and is passed to
                    // IntermadiateValuesUpdate with that value.
                    int configChangeCnt = -1;

                    if (dynVarAllow.WaitOne(0, false))
                    {
                        // Retry loop shape used by every read below. A CommunicationException
                        // shows ReadError on the window's thread. For a communication error, a
                        // Retry answer repeats the read; any other answer, or any other error
                        // kind, reaches the break that ends the loop.
                        while (true)
                        {
                            try
                            {
                                // Every device call here holds DeviceCommLock, so it cannot
                                // overlap any other code that takes the same lock.
                                lock (Device3051SMV.Instance.DeviceCommLock)
                                {
                                    configChangeCnt = SystemState.Instance.DeviceSvc.ConfigurationChangeCounter;
                                }
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                var result = SyncHelper.Instance.Invoke(MainFrame, MainFrame.ReadError, ex);

                                if (ex.IsCommunicationError)
                                {
                                    var dialogResult = (DialogResult)result;

                                    if (dialogResult == DialogResult.Retry)
                                    {
                                        continue;
                                    }

                                    if (dialogResult == DialogResult.Cancel)
                                    {
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }

                    // Status is refreshed between each group of reads, not only once per cycle.
                    CheckStatus();

                    IntermediateValues intermediateValues;

                    if (dynVarAllow.WaitOne(0, false))
                    {
                        while (true)
                        {
                            try
                            {
                                lock (Device3051SMV.Instance.DeviceCommLock)
                                {
                                    intermediateValues = SystemState.Instance.DeviceSvc.GetFlowIntermediateValues();
                                }
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                var result = SyncHelper.Instance.Invoke(MainFrame, MainFrame.ReadError, ex);
                                // A failed read leaves null, and that null is still passed to the
                                // window below.
                                intermediateValues = null;

                                if (ex.IsCommunicationError)
                                {
                                    var dialogResult = (DialogResult)result;

                                    if (dialogResult == DialogResult.Retry)
                                    {
                                        continue;
                                    }

                                    if (dialogResult == DialogResult.Cancel)
                                    {
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                        // Runs whenever the gate was open before the read, whether the read
                        // succeeded or not.
                        SyncHelper.Instance.Invoke(MainFrame, new Action<int, IntermediateValues>(MainFrame.IntermadiateValuesUpdate), configChangeCnt, intermediateValues);
                    }

                    CheckStatus();
                    
                    // Four slots read in one request. The first pass uses these codes, and the
                    // code below swaps some slots for the second pass.
                    var dvc = new[]
                            {
                                DeviceVariableCode.FlowRate,
                                DeviceVariableCode.EnergyRate, 
                                DeviceVariableCode.Totalizer, 
                                DeviceVariableCode.ModuleTemp
                            };
                    // Output buffers matching the slots of dvc. The units array goes to the device
                    // call but is not passed on to the window.
                    var units = new UnitsCode[4];
                    var values = new float[4];
                    var statuses = new DeviceVariableStatus[4];
                    // Property objects kept slot for slot in step with dvc, including when slots
                    // are swapped. Their LastReadStatus records whether the last request
                    // succeeded.
                    var deviceProperties = new[]
                                      {
                                          Device3051SMV.Instance.FlowRateValue, 
                                          Device3051SMV.Instance.EnergyRateValue, 
                                          Device3051SMV.Instance.TotalizerValue, 
                                          Device3051SMV.Instance.ModuleTempValue
                                      };

                      // Two requests per cycle. Example: with an auxiliary status value that has
                      // no bad pressure bit and no BadPrTemp bit, the second pass reads
                      // DiffPressure, EnergyRate, Totalizer and ModuleTemp. With no auxiliary
                      // status value, it reads DiffPressure, AbsoluteStaticPressure,
                      // GageStaticPressure and ProcessTemp.
                      for (int cnt = 0; cnt < 2; cnt++)
                    {
                        // A gate reset between passes drops the remaining request.
                        if (!dynVarAllow.WaitOne(0, false)) break;

                        while (true)
                        {
                            try
                            {
                                lock (Device3051SMV.Instance.DeviceCommLock)
                                {
                                    SystemState.Instance.DeviceSvc.GetDeviceVariablesWithStatus(dvc, units, values, statuses);
                                }

                                SyncHelper.Instance.Invoke(MainFrame, new Action<DeviceVariableCode[], float[], DeviceVariableStatus[]>(MainFrame.VariableStatusUpdate), dvc, values, statuses);
                                // The pages redraw on a read status change: it is set on the window's thread, as the values are.
                                SyncHelper.Instance.Invoke(MainFrame, (Action)(() => Array.ForEach(deviceProperties, p => p.LastReadStatus = true)));
                            }
                            catch (CommunicationException ex)
                            {
                                // On failure, the slot properties are marked as not read on the
                                // window's thread before the error dialog appears.
                                SyncHelper.Instance.Invoke(MainFrame, (Action)(() => Array.ForEach(deviceProperties, p => p.LastReadStatus = false)));
                                var result = SyncHelper.Instance.Invoke(MainFrame, MainFrame.ReadError, ex);

                                if (ex.IsCommunicationError)
                                {
                                    var dialogResult = (DialogResult)result;

                                    if (dialogResult == DialogResult.Retry)
                                    {
                                        continue;
                                    }

                                    if (dialogResult == DialogResult.Cancel)
                                    {
                                        break;
                                    }
                                }
                            }
                            catch (Exception)
                            { }

                            // Reached after a success, after any answer except Retry, and after an
                            // exception other than CommunicationException, which ends the attempt
                            // without a dialog.
                            break;
                        }

                        CheckStatus();

                        // Only after the first request are slots switched for the second one; slot
                        // 0 becomes the differential pressure in every case.
                        if (cnt == 0)
                        {
                            dvc[0] = DeviceVariableCode.DiffPressure;
                            deviceProperties[0] = Device3051SMV.Instance.DiffPressValue;

                            // Static pressures take slots 1 and 2 when the auxiliary status has no
                            // value or reports either bad pressure bit. Otherwise those slots keep
                            // EnergyRate and Totalizer.
                            if (!Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue || (Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & (AuxiliaryStatusDataStatus.BadAbsPressure | AuxiliaryStatusDataStatus.BadGageStaticPressure)) != 0)
                            {
                                dvc[1] = DeviceVariableCode.AbsoluteStaticPressure;
                                deviceProperties[1] = Device3051SMV.Instance.StaticPressAbsoluteValue;

                                dvc[2] = DeviceVariableCode.GageStaticPressure;
                                deviceProperties[2] = Device3051SMV.Instance.StaticPressGageValue;
                            }

                            // continue skips the ProcessTemp swap, so slot 3 keeps ModuleTemp when
                            // the status is known and BadPrTemp is clear.
                            if (Device3051SMV.Instance.AuxStatusDataStatus.Value.HasValue && (Device3051SMV.Instance.AuxStatusDataStatus.Value.Value & AuxiliaryStatusDataStatus.BadPrTemp) == 0)
                            {
                                continue;
                            }

                            dvc[3] = DeviceVariableCode.ProcessTemp;
                            deviceProperties[3] = Device3051SMV.Instance.ProcessTempValue;
                        }
                    }

                    if (dynVarAllow.WaitOne(0, false))
                    {
                        while (true)
                        {
                            try
                            {
                                float[] loopData;
                                lock (Device3051SMV.Instance.DeviceCommLock)
                                {
                                    // Loop current and percent of range arrive as one array, which
                                    // goes unchanged to AOUpdate.
                                    loopData = SystemState.Instance.DeviceSvc.GetLoopCurrentAndPercentOfRange();
                                }

                                SyncHelper.Instance.Invoke(MainFrame, new Action<float[]>(MainFrame.AOUpdate), loopData);
                            }
                            catch (CommunicationException ex)
                            {
                                var result = SyncHelper.Instance.Invoke(MainFrame, MainFrame.ReadError, ex);

                                if (ex.IsCommunicationError)
                                {
                                    var dialogResult = (DialogResult)result;

                                    if (dialogResult == DialogResult.Retry)
                                    {
                                        continue;
                                    }

                                    if (dialogResult == DialogResult.Cancel)
                                    {
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }

                    CheckStatus();
                }

                Thread.Sleep(waitTime);
            }
        }

        /// <summary>
        /// Checks status.
        /// </summary>
        private static void CheckStatus()
        {
            // Does nothing while the gate is reset, so no status read starts after the gate is
            // closed.
            if (dynVarAllow.WaitOne(0, false))
            {
                AdditionalStatus additionalStatus = null;

                // Additional status is read when either the device's current status or the stored
                // one has an AdditionalDiagBits bit set. Testing the stored one too gives one more
                // read in the cycle where the bits clear.
                if (((SystemState.Instance.DeviceSvc.DeviceStatus & StatusCodes.AdditionalDiagBits) != 0) || ((status & StatusCodes.AdditionalDiagBits) != 0))
                {
                    while (true)
                    {
                        try
                        {
                            lock (Device3051SMV.Instance.DeviceCommLock)
                            {
                                additionalStatus = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus();
                            }
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // An exception that reports NoError ends the loop without a dialog.
                            // Others show ReadError, and any exception thrown by that dialog call
                            // is swallowed.
                            if (ex.ErrorCode != CommunicationError.NoError)
                            {
                                try
                                {
                                    var result = SyncHelper.Instance.Invoke(MainFrame, MainFrame.ReadError, ex);

                                    if (ex.IsCommunicationError)
                                    {
                                        var dialogResult = (DialogResult)result;

                                        if (dialogResult == DialogResult.Retry)
                                        {
                                            continue;
                                        }

                                        if (dialogResult == DialogResult.Cancel)
                                        {
                                            // Cancel leaves without storing the status or
                                            // notifying the window. Every other outcome falls
                                            // through to the update below, with additionalStatus
                                            // possibly null.
                                            return;
                                        }
                                    }
                                }
                                catch (Exception)
                                { }
                            }

                            break;
                        }
                    }
                }

                // Stored before the window is told, for the AdditionalDiagBits test on the next
                // call.
                status = SystemState.Instance.DeviceSvc.DeviceStatus;
                SyncHelper.Instance.Invoke(MainFrame, new Action<StatusCodes, AdditionalStatus>(MainFrame.DeviceStatusChanged), status, additionalStatus);
            }
        }

        /// <summary>
        /// DynVarThread property.
        /// </summary>
        public static Thread DynVarThread => dynVarThread;

        /// <summary>
        /// DynVarAllow property.
        /// </summary>
        public static ManualResetEvent DynVarAllow => dynVarAllow;

        /// <summary>
        /// DynVarExit property.
        /// </summary>
        public static ManualResetEvent DynVarExit => dynVarExit;

        /// <summary>
        /// Event handler function of Application.ThreadExeption.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            ReportUnhandledException(e.Exception);
        }

        /// <summary>
        /// Event handler function of AppDomain.UnhandledException.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed object and is cast to Exception before it is reported.
            ReportUnhandledException((Exception)e.ExceptionObject);
        }

        /// <summary>
        /// Reports an unhandled exception.
        /// </summary>
        /// <param name="e">The unhandled exception.</param>
        internal static void ReportUnhandledException(Exception e)
        {
            // Logs first, then blocks on the message box. ExitThread then ends the message loop of
            // the calling thread and closes its windows.
            Logger.WriteError("UnhandledException", "An unhandled exception has occurred", e);
            var message = Resources.UnhandledException;
            var caption = Resources.ProgramName;
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.ExitThread();
        }

        /// <summary>
        /// Checks if a specified file is digitally signed
        /// </summary>
        /// <param name="filePath">The filepath to the file which needs to be verified</param>
        /// <returns>True, if the file is digitally signed and its certificate is the correct</returns>
        private static bool IsDigitallySigned(string filePath)
        {
            // Each check returns false at its first failure. Any exception also gives false
            // through the catch, for example a file that cannot be loaded as an assembly or one
            // with no signature.
            bool isValid = false;
            var csp = new RSACryptoServiceProvider();
            try
            {
                //Check that the file can be loaded as an assembly
                var moduleCount = Assembly.LoadFrom(filePath).GetModules().First();

                // Certificate of the file's Authenticode signature, whose subject must equal the
                // resource string exactly; CreateFromSignedFile throws for an unsigned file.
                var cert = new X509Certificate2((X509Certificate.CreateFromSignedFile(filePath)));

                //Check the subject of the certificate
                if (cert.Subject == Resources.PelvatoCertSubject)
                {
                    isValid = true;
                }
                else
                {
                    return false;
                }

                //Check if the certificate is valid (certificate intermediate chain validation)
                X509Chain chain = new X509Chain();
                // Revocation is not checked, and certificates outside their validity period do not
                // fail the chain build.
                X509ChainPolicy policy = new X509ChainPolicy();
                policy.RevocationMode = X509RevocationMode.NoCheck;
                policy.RevocationFlag = X509RevocationFlag.EntireChain;
                policy.VerificationFlags = X509VerificationFlags.IgnoreNotTimeValid;
                chain.ChainPolicy = policy;

                if (chain.Build(cert))
                {
                    isValid = true;
                }
                else
                {
                    return false;
                }

                //Check if a certificate of the chain has the thumbprint
                isValid = chain.ChainElements.Cast<X509ChainElement>().Any(x => x.Certificate.Thumbprint.ToUpper() == Resources.PelvatoCertThumbprint.ToUpper());

                // Passes when any certificate in the built chain, the signer or an issuer, matches
                // the resource thumbprint; both sides are upper-cased, so case does not matter.
                if (!isValid)
                {
                    return false;
                }

                //Check if the signature is valid
                if (isValid)
                {
                    //Sign the data with a newly generated key
                    var signingCsp = new RSACryptoServiceProvider();
                    byte[] signedData = signingCsp.SignData(File.ReadAllBytes(filePath), new SHA256CryptoServiceProvider());

                    //Get the public key
                    string key = signingCsp.ToXmlString(false);
                    var verifyingCsp = (RSACryptoServiceProvider)cert.PublicKey.Key;

                    //Give our public key to the RSA provider
                    verifyingCsp.FromXmlString(key);

                    //Verify the signature
                    isValid = verifyingCsp.VerifyData(File.ReadAllBytes(filePath), new SHA256CryptoServiceProvider(), signedData);
                }
            }
            catch (Exception)
            {
                isValid = false;
            }

            return isValid;
        }

        #region Initialization

        /// <summary>
        /// Performs initialization of application.
        /// </summary>
        /// <returns><c>true</c> on success, otherwise <c>false</c>.</returns>
        public static bool Initialize(string deviceId, string serverName)
        {
            // Verify the Digital signature at the beginning and Exit the program if they are not valid
            if (!CheckDigitalSignature())
            {
                // A failed signature check returns before any handler or mutex is set up;
                // CheckDigitalSignature has already shown its warning.
                return false;
            }

            // Role checks on this thread will use the current Windows account.
            Thread.CurrentPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException += Application_ThreadException;
            try
            {    mutex = new Mutex(true, "EAApplication");
                 // The constructor gives ownership only when no other holder has the name. WaitOne
                 // with a zero timeout then succeeds at once for this owning thread and fails
                 // while another instance holds the mutex. Any exception here, such as an
                 // abandoned mutex, also refuses the start.
                 if (!mutex.WaitOne(0, false)) return false;
            }
            catch (Exception)
            {    return false; }

            // Must follow the mutex, because on a bad configuration CheckConfigFile releases the
            // mutex before killing the process.
            CheckConfigFile();

            // Connect the fluid library to the DCM
            if (SystemState.AppMode == ApplicationMode.StandAlone)
            {
                // The DeviceConfLogic setup runs only in stand-alone mode.
                DeviceConfLogic.Initialize();
            }

            // Created before the dialogs, which take it as their owner or as an argument.
            mainFrame = new MainFrame();

            try
            {
                // Page validation stays suspended while the start dialog fills the state, and is
                // switched back on before the OK/Ignore return and before the fallback return.
                FlowPagesManager.Instance.AvoidValidatePages = true;
                var form = new SelectDevice(mainFrame);
                selectDevice = form;

                // Bring the dialog to the foreground when it is loaded
                selectDevice.Load += (a,e) =>
                                         {
                                             selectDevice.Activate();
                                         };

                DialogResult dr;

                // Show the appropriate initial form
                if (SystemState.AppMode == ApplicationMode.SnapOnOnline || SystemState.AppMode == ApplicationMode.SnapOnOffline)
                {
                    // If the device Id is null, an error occured (cannot find the temp file), in this case we continue without loading a device.
                    if (string.IsNullOrEmpty(deviceId))
                    {
                        // With no device Id no dialog is shown; Ignore leads to a start with reset
                        // fluid and primary element data.
                        dr = DialogResult.Ignore;
                    }
                    else
                    {
                        var form2 = new SnapOnLoadForm(deviceId, serverName, mainFrame);
                        selectDevice = form2;
                        form2.TopLevel = true;
                        form2.ControlBox = false;

                        // Show the load dialog
                        dr = form2.ShowDialog(mainFrame);

                        // The dialog's findings are copied here; they choose the first page and
                        // later the main window's first screen.
                        inconsistency = form2.Inconsistency;
                        badParameter = form2.BadParamerer;
                    }
                }
                else
                {
                    dr = selectDevice.ShowDialog();             // Show the select device dialog

                    inconsistency = form.Inconsistency;
                    badParameter = form.BadParameter;
                }

                // Abort in snap-on online mode calls Exit. The result then reaches the fallback
                // path below and returns false, since Abort is neither OK nor Ignore.
                if (dr == DialogResult.Abort && SystemState.AppMode == ApplicationMode.SnapOnOnline)
                {
                    MainFrame.Exit();
                }

                if (dr == DialogResult.Ignore)
                {
                    mainFrame.State.Fluid.ResetFlag = true;
                    mainFrame.State.PrimaryElement.ResetFlag = true;
                }
                // OK and Ignore both start the application; every other result restores the state
                // and returns false.
                if (dr == DialogResult.OK || dr == DialogResult.Ignore)
                {
                    if (dr == DialogResult.OK && Device3051SMV.Instance.IsOnline)
                    {
                        // When the device disagrees with the application data or reports bad
                        // parameters, the compare page opens. Otherwise the configuration read
                        // from the device is marked complete and the in-progress page is shown.
                        if ((inconsistency || badParameter))
                        {
                            mainFrame.State.AppState.SetState(Pages.CompareScreen);
                        }
                        else
                        {
                            mainFrame.AvoidOperationBlockValidation();
                            mainFrame.State.AppState.SetState(Pages.ConfInProgress);
                            mainFrame.State.Fluid.Complete = true;
                            mainFrame.State.PrimaryElement.Complete = true;
                        }

                        mainFrame.State.Fluid.ResetFlag = true;
                        mainFrame.State.PrimaryElement.ResetFlag = true;

                        mainFrame.State.PrimaryElement.Freeze();
                        mainFrame.State.Fluid.Freeze();

                        if (mainFrame.State.Fluid.ImportOrDevice)
                        {
                            UIPManager.CheckFluidAndDeleteWrongValues();
                        }
                    }

                    // Offline, the SaveSend page is disabled. Online with a consistent
                    // configuration, navigation follows the fluid and primary element; online with
                    // a mismatch, navigation is left unchanged.
                    if (!Device3051SMV.Instance.IsOnline)
                    {
                        mainFrame.UIPManager.NavEnabledChange(false, new [] { Pages.SaveSend });
                    }
                    else if(!inconsistency && !badParameter)
                    {
                            mainFrame.UIPManager.NavEnabledChangeForFluid(mainFrame.State.Fluid, mainFrame.State.PrimaryElement, true);
                    }

                    FlowPagesManager.Instance.AvoidValidatePages = false;
                    // The polling thread starts only here, after the page state is set, and then
                    // waits for DynVarAllow.
                    DynVarThread.Start();
                    return true;
                }

                // Restore the whole application

                mainFrame.State.Fluid.ResetFlag = true;
                mainFrame.State.PrimaryElement.ResetFlag = true;

                mainFrame.State.PrimaryElement.Freeze();
                mainFrame.State.Fluid.Freeze();

                FlowPagesManager.Instance.AvoidValidatePages = false;

                return false;
            }
            catch(Exception ex)
            {
                ReportUnhandledException(ex);
            }

            return true;
        }

        /// <summary>
        /// Checks the digital signature is valid.
        /// </summary>
        /// <returns></returns>
        public static bool CheckDigitalSignature()
        {
            // Starts as true. A missing folder, an exception, or the first file that fails
            // IsDigitallySigned turns it false.
            bool retVal = true;

            try
            {
                //Read the path from the registry
                var section = @"HKEY_LOCAL_MACHINE\SOFTWARE\Pelvato\";
                var key = "EA_PATH";
                // The install folder comes from a registry value under the local machine key; a
                // missing key or value leads to the failing else branch.
                var eaDirectory = Convert.ToString(Microsoft.Win32.Registry.GetValue(section, key, string.Empty));

                if (Directory.Exists(eaDirectory))
                {
                    // Only the folder's own files are listed, not those in subfolders.
                    var filles = Directory.GetFiles(eaDirectory);
                    foreach (var file in filles)
                    {
                        // Only .dll and .exe files are checked, and the first failure stops the
                        // scan.
                        if (Path.GetExtension(file) == ".dll" || Path.GetExtension(file) == ".exe")
                        {
                            var isDigitallySigned = IsDigitallySigned(file);
                            if (!isDigitallySigned)
                            {
                                retVal = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception)
            {
                retVal = false;
            }

            if (!retVal)
            {
                // The failure is reported to the user here, so callers only act on the returned
                // value.
                MessageBox.Show(Resources.SignatureInvalid, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return retVal;
            }

            return retVal;
        }

        /// <summary>
        /// Checks the config file.
        /// </summary>
        private static void CheckConfigFile()
        {
            try
            {
                // Reading a user setting loads the user configuration file, which throws
                // ConfigurationErrorsException when that file is corrupt.
                int hartMasterLevel = Settings.Default.HartMasterLevel;
                string flowRepositoryName = ConfigurationManager.AppSettings["FlowRepositoryName"];
                if (string.IsNullOrEmpty(flowRepositoryName))
                {
                    // A missing or empty FlowRepositoryName goes through the same catch as a
                    // corrupt file.
                    throw new ConfigurationErrorsException(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath);
                }
            }
            catch (ConfigurationErrorsException e)
            {
                string fileName;
                // When the error wraps another configuration error, the file name is taken from
                // the inner one.
                if (e.InnerException != null && e.InnerException is ConfigurationErrorsException)
                {
                    fileName = ((ConfigurationErrorsException) e.InnerException).Filename;
                }
                else
                {
                    fileName = e.Filename;
                }

                MessageBox.Show(Resources.ConfigFileCorrupt, Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // take care not to delete application config file      
                if (fileName != null && !fileName.EndsWith("EA.exe.config"))
                {
                    // A file is moved aside only when its name does not end in EA.exe.config.
                    // Example: a user-level settings file is backed up, while the application's
                    // own EA.exe.config is left in place.
                    ClearConfigFile(fileName);
                }

                // The mutex is released before Kill so that a new instance can start. Kill ends
                // the process at once, and control never returns to Initialize.
                mutex.ReleaseMutex();
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Moves the file to the same name plus .old, replacing an earlier backup. If that fails,
        /// it shows the error and tries to delete the file instead.
        /// </summary>
        private static void ClearConfigFile(string filename)
        {    try
            {
                if (File.Exists(filename))
                {
                    // File.Move fails when the target exists, so an earlier backup is deleted
                    // first; File.Delete does not throw for a missing file.
                    File.Delete(filename + ".old");
                    File.Move(filename, filename + ".old");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(filename 
                                + "\n\nBackup user configuration file operation\ndid not succeed due to a File I/O error."
                                + "\nError reported:" + e.Message + "\n\nPlease check that user configuration file"
                                + "\nsuccessfully removed and restart application", Resources.ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
        }
        
        /// <summary>
        /// Performs deinitialization of application.
        /// </summary>
        public static void Uninitialize()
        {
            // Exit must be set before the gate is reset. With only the gate reset, the thread
            // would block in WaitAny and never end.
            dynVarExit.Set();

            // Resetting the gate also makes a cycle already under way skip its remaining reads.
            if (dynVarAllow.WaitOne(0, false)) dynVarAllow.Reset();

            // Waits for the thread to end while pumping window messages, since the thread hands
            // results to MainFrame through SyncHelper during a cycle. A thread that was never
            // started is not alive, so the loop is skipped.
            while (dynVarThread.IsAlive)
            {
                Thread.Sleep(20);
                Application.DoEvents();
            }

            // Disconnect from the device is one is connected
            if (Device3051SMV.Instance.IsOnline)
            {
                // Disconnects only after the thread has ended, so no read runs against a closed
                // connection.
                SystemState.Instance.DeviceSvc.Disconnect();
            }
        }

        #endregion

        #region Main

        /// <summary>
        /// Starts the main application.
        /// </summary>
        /// <param name="args">Application arguments.</param>
        [STAThread]
        public static void Main(string[] args)
        {
            foreach(var arg in args)
            {
                // -TEST is matched without regard to case; the arguments are scanned again below
                // for the other switches.
                if(arg.ToUpper().Equals("-TEST"))
                {
                    SystemState.TestMode = true;
                }
            }

            // Limits the process's ServicePointManager connections to TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            string deviceId = null;
            string serverName = null;

            // Stand-alone is the default; an argument starting with /d overrides it.
            SystemState.AppMode = ApplicationMode.StandAlone;
            foreach (var arg in args)
            {
                if(arg.ToUpper().Equals("-MANUFACTURING"))
                {
                    SystemState.ManufacturingMode = true;
                }
                else if (arg.StartsWith("/d"))     /* We are called from AMS, the argument carries the deviceID */
                {
                    SystemState.AppMode = ApplicationMode.SnapOnOnline;

                    // Example: /d/DeviceID/1234 finds the marker at index 2 and yields 1234, since
                    // 10 is the marker's length. An argument starting with /d but without the
                    // marker gives snap-on offline mode and no device Id.
                    int index = arg.IndexOf("/DeviceID/", 2);

                    if (index > 0)
                    {
                        deviceId = arg.Substring(index + 10);
                    }
                    else
                    {
                        SystemState.AppMode = ApplicationMode.SnapOnOffline;
                    }

                }
                else if (arg.StartsWith("/s"))          // Server parameter for AMS, can be used as server definition
                {
                    // /sNAME gives NAME as the server name; a later /s argument replaces an
                    // earlier one.
                    serverName = arg.Substring(2);
                }
            }

            // Both settings must be made before Initialize creates the first form.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!Initialize(deviceId, serverName))
            {
                // Exists avoids creating the SystemState singleton only to dispose of it.
                if (SystemState.Exists() && SystemState.Instance.DeviceSvc != null)
                {
                    SystemState.Instance.DeviceSvc.DisposeDeviceLogic();
                }
                return;
            }

            // The first screen depends on the device being online with a consistent, valid
            // configuration; the flags come from the start dialog.
            mainFrame.ToFirstScreen(Device3051SMV.Instance.IsOnline && !badParameter && !inconsistency);

            mainFrame.BadParameter = badParameter;
            // Blocks until the main window closes; the shutdown steps follow.
            mainFrame.ShowDialog();

            Uninitialize();

            if (SystemState.Instance.DeviceSvc != null)
            {
                SystemState.Instance.DeviceSvc.DisposeDeviceLogic();
            }
        }

        #endregion
    }
}
