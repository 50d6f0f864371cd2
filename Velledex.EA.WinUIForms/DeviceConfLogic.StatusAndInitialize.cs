/*
 * Wires each status item on the Device3051SMV singleton to a ReadValue handler that fills in the
 * item's Value from the device service held in SystemState.Instance. Initialize runs the Init
 * methods of DeviceConfLogic in a fixed order, with InitStatus last. InitStatus itself only
 * subscribes handlers, so it touches no device until something raises a ReadValue event. Every
 * handler follows the same path. It reports failure through args.Result when no device service is
 * set. Otherwise it reads one status word, tests one flag or copies one counter, and reports
 * success. The handlers share no state beyond the singletons they read and write.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using Velledex.EA.Entities;
using Velledex.EA.Utils;

namespace Velledex.EA.WinUIForms
{
    /// <summary>
    /// This class contains the logic for device configuration.
    /// </summary>
    public static partial class DeviceConfLogic
    {
        


        /// <summary>
        /// initializes Status
        /// </summary>
        private static void InitStatus()
        {
            //Non-Volatile Memory Error
            Device3051SMV.Instance.StatusNonVolativeMemoryError.ReadValue += (sender, args) =>
            {
                // The device service is looked up on every read rather than captured when the
                // handler is added, so a service set after Initialize is still used. When it is
                // null the handler sets args.Result to false and returns without touching Value,
                // which keeps whatever it held before.
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // GetAdditionalTransmitterStatus is called here and again in every other handler
                // that needs the detailed or extended status. Refreshing N of these items
                // therefore makes N separate calls, because no handler keeps or shares the
                // returned status.
                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // (data & flag) == flag keeps only the flag's bits and is true when all of them
                // are set, whatever the other bits of data hold. For example, if the flag were
                // 0x04 and data were 0x06, then 0x06 & 0x04 gives 0x04 and Value becomes true.
                // With data 0x02 the mask gives 0 and Value becomes false.
                Device3051SMV.Instance.StatusNonVolativeMemoryError.Value = (data & DetailedStatus.NonVolativeMemoryError) == DetailedStatus.NonVolativeMemoryError;
                // args.Result is set only after Value is assigned, so a caller that sees true can
                // read Value at once. If the status call throws, Result is never set and the
                // exception leaves the handler.
                args.Result = true;
            };

            //Non-Volatile Memory Warning
            Device3051SMV.Instance.StatusNonVolativeMemoryWarning.ReadValue += (sender, args) =>
            {
                // Same null guard as the memory error handler: with no device service the read
                // fails and Value keeps its previous state.
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // Reads the same detailed status word as the memory error handler but tests the
                // warning flag, so each of the two items reflects only its own flag.
                Device3051SMV.Instance.StatusNonVolativeMemoryWarning.Value = (data & DetailedStatus.NonVolativeMemoryWarning) == DetailedStatus.NonVolativeMemoryWarning;
                args.Result = true;
            };

            //Feature Board Identification Error
            Device3051SMV.Instance.StatusFeatureBoardError.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // Feature board identification uses the all-bits test. The communication fault
                // handler below reads a different flag from the same word.
                Device3051SMV.Instance.StatusFeatureBoardError.Value = (data & DetailedStatus.FeatureBoardIdentificationError) == DetailedStatus.FeatureBoardIdentificationError;
                args.Result = true;
            };

            //Feature Board Communication Error
            Device3051SMV.Instance.StatusFeatureBoardCommError.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                Device3051SMV.Instance.StatusFeatureBoardCommError.Value = (data & DetailedStatus.FeatureBoardCommunicationFault) == DetailedStatus.FeatureBoardCommunicationFault;
                args.Result = true;
            };

            //Maintenance required
            Device3051SMV.Instance.StatusMaintenanceRequired.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // This item reads ExtendedStatus, a different word from the same
                // GetAdditionalTransmitterStatus result. Its flag is typed
                // ExtendedDeviceStatusCodes, so the bitwise & cannot mix it with DetailedStatus
                // flags without a cast.
                ExtendedDeviceStatusCodes data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().ExtendedStatus;
                Device3051SMV.Instance.StatusMaintenanceRequired.Value = (data & ExtendedDeviceStatusCodes.StatusMaintenanceRequired) ==
                    ExtendedDeviceStatusCodes.StatusMaintenanceRequired;
                args.Result = true;
            };

            //Module Communication Failure
            Device3051SMV.Instance.StatusModuleCommFailure.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Module communication failure comes from DetailedStatus, not from the StatusCodes
                // word that the out-of-limits, configuration changed and cold start items use
                // further down.
                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                Device3051SMV.Instance.StatusModuleCommFailure.Value = (data & DetailedStatus.ModuleComunicationFault) == DetailedStatus.ModuleComunicationFault;
                args.Result = true;
            };

            //Process Temperature Sensor Failure
            Device3051SMV.Instance.StatusProcessTempSensorFailure.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // Unlike the == form, != 0 makes Value true when any bit of the flag appears in
                // data. The two forms give the same answer only when the flag is a single bit.
                Device3051SMV.Instance.StatusProcessTempSensorFailure.Value = (data & DetailedStatus.ProcessTemperatureSensorFault) != 0;
                args.Result = true;
            };

            //Sensor Missing
            Device3051SMV.Instance.StatusSensorMissing.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // Sensor missing and static pressure sensor missing are separate flags read in
                // separate handlers. This one uses the all-bits test and the next one the any-bit
                // test.
                Device3051SMV.Instance.StatusSensorMissing.Value = (data & DetailedStatus.SensorMissing) == DetailedStatus.SensorMissing;
                args.Result = true;
            };

            //Static Pressure Sensor Missing
            Device3051SMV.Instance.StatusStaticPressureSensorMissing.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // Any-bit test, as with the process temperature sensor failure above.
                Device3051SMV.Instance.StatusStaticPressureSensorMissing.Value = (data & DetailedStatus.StaticPressureSensorMissing) != 0;
                args.Result = true;
            };

            //LCD Update Error
            Device3051SMV.Instance.StatusLcdUpdateError.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // All-bits test on the detailed status word. Value is false whenever any bit of
                // LcdUpdateError is clear in data.
                Device3051SMV.Instance.StatusLcdUpdateError.Value = (data & DetailedStatus.LcdUpdateError) == DetailedStatus.LcdUpdateError;
                args.Result = true;
            };

            //Flow Config download error
            Device3051SMV.Instance.StatusFlowConfigDownloadError.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // Any-bit test on the flow configuration download flag. The updating flow config
                // item further down reads a different flag from the same word with the all-bits
                // test.
                Device3051SMV.Instance.StatusFlowConfigDownloadError.Value = (data & DetailedStatus.FlowConfigDownloadFailure) != 0;
                args.Result = true;
            };

            //Energy rate not valid
            Device3051SMV.Instance.StatusEnergyRateNotValid.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // EnergyRatePVNotValid and EnergyRateOutofLimits are separate DetailedStatus
                // flags, so the two energy rate items each report only their own condition.
                Device3051SMV.Instance.StatusEnergyRateNotValid.Value = (data & DetailedStatus.EnergyRatePVNotValid) == DetailedStatus.EnergyRatePVNotValid;
                args.Result = true;
            };

            //Primary variable out of limits
            Device3051SMV.Instance.StatusPrimaryOutOfLimit.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // This group reads DeviceStatus directly from the device service rather than
                // through GetAdditionalTransmitterStatus, and tests StatusCodes flags. The
                // primary, non-primary, configuration changed, cold start and field device
                // malfunction items all use this word.
                StatusCodes data = SystemState.Instance.DeviceSvc.DeviceStatus;
                Device3051SMV.Instance.StatusPrimaryOutOfLimit.Value = (data & StatusCodes.PvOutsideLimits) == StatusCodes.PvOutsideLimits;
                args.Result = true;
            };

            //Non-primary variable out of limits
            Device3051SMV.Instance.StatusNonPrimaryOutOfLimit.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                StatusCodes data = SystemState.Instance.DeviceSvc.DeviceStatus;
                // Value is true only when NpvOutsideLimits is fully set in data. The
                // primary-variable flag tested by the handler above has no effect here.
                Device3051SMV.Instance.StatusNonPrimaryOutOfLimit.Value = (data & StatusCodes.NpvOutsideLimits) == StatusCodes.NpvOutsideLimits;
                args.Result = true;
            };

            //Configuration Changed
            Device3051SMV.Instance.StatusConfigChanged.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                StatusCodes data = SystemState.Instance.DeviceSvc.DeviceStatus;
                // The changed flag and the change count below come from separate reads. The flag
                // is a bool derived from DeviceStatus, while the count is a different member of
                // the device service.
                Device3051SMV.Instance.StatusConfigChanged.Value = (data & StatusCodes.ConfigurationChanged) == StatusCodes.ConfigurationChanged;
                args.Result = true;
            };

            //Configuration Change Count
            Device3051SMV.Instance.StatusConfigChangeCount.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // The counter is assigned with no flag test, check or conversion, so Value takes
                // whatever ConfigurationChangeCounter returns.
                Device3051SMV.Instance.StatusConfigChangeCount.Value = SystemState.Instance.DeviceSvc.ConfigurationChangeCounter;
                args.Result = true;
            };

            //Cold Start
            Device3051SMV.Instance.StatusColdStart.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                StatusCodes data = SystemState.Instance.DeviceSvc.DeviceStatus;
                // All-bits test on the ColdStart flag of DeviceStatus. A new read reflects the
                // flag as the service reports it at that moment.
                Device3051SMV.Instance.StatusColdStart.Value = (data & StatusCodes.ColdStart) == StatusCodes.ColdStart;
                args.Result = true;
            };

            //Device variable alert
            Device3051SMV.Instance.StatusDeviceVariableAlert.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // Device variable alert reads ExtendedStatus, like the maintenance required item.
                // The extra parentheses around the comparison do not change the result.
                ExtendedDeviceStatusCodes data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().ExtendedStatus;
                Device3051SMV.Instance.StatusDeviceVariableAlert.Value = ((data & ExtendedDeviceStatusCodes.StatusDeviceVariableAlert) == ExtendedDeviceStatusCodes.StatusDeviceVariableAlert);
                args.Result = true;
            };

            //Module temperature out of limits
            Device3051SMV.Instance.StatusModuleTempOutOfLimit.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // The module temperature, differential pressure, static pressure, process
                // temperature, flow rate and energy rate limit items from here down all use the
                // all-bits test. Each one tests its own flag in the detailed status word.
                Device3051SMV.Instance.StatusModuleTempOutOfLimit.Value = (data & DetailedStatus.ModuleTemperatureOutofLimits) == DetailedStatus.ModuleTemperatureOutofLimits;
                args.Result = true;
            };

            //Diff Press out of limits
            Device3051SMV.Instance.StatusDiffPressOutOfLimit.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                Device3051SMV.Instance.StatusDiffPressOutOfLimit.Value = (data & DetailedStatus.DifferentialPressureOutofLimits) == DetailedStatus.DifferentialPressureOutofLimits;
                args.Result = true;
            };

            //Static Pressure out of limits
            Device3051SMV.Instance.StatusStaticPressOutOfLimit.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                Device3051SMV.Instance.StatusStaticPressOutOfLimit.Value = (data & DetailedStatus.StaticPressureOutofLimits) == DetailedStatus.StaticPressureOutofLimits;
                args.Result = true;
            };

            //Process Temperature out of limits
            Device3051SMV.Instance.StatusProcessTempOutOfLimit.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                Device3051SMV.Instance.StatusProcessTempOutOfLimit.Value = (data & DetailedStatus.ProcessTemperatureOutofLimits) == DetailedStatus.ProcessTemperatureOutofLimits;
                args.Result = true;
            };

            //Flow Rate out of limits
            Device3051SMV.Instance.StatusFlowRateOutOfLimit.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                Device3051SMV.Instance.StatusFlowRateOutOfLimit.Value = (data & DetailedStatus.FlowRateOutofLimits) == DetailedStatus.FlowRateOutofLimits;
                args.Result = true;
            };

            //Reverse Flow Detected
            Device3051SMV.Instance.StatusReverseFlowDetected.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // Reverse flow detection uses the all-bits test on its own DetailedStatus flag,
                // independent of the flow rate limit flag above.
                Device3051SMV.Instance.StatusReverseFlowDetected.Value = (data & DetailedStatus.ReverseFlowDetected) == DetailedStatus.ReverseFlowDetected;
                args.Result = true;
            };

            //Energy rate out of limits
            Device3051SMV.Instance.StatusEnergyRateOutOfLimit.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                Device3051SMV.Instance.StatusEnergyRateOutOfLimit.Value = (data & DetailedStatus.EnergyRateOutofLimits) == DetailedStatus.EnergyRateOutofLimits;
                args.Result = true;
            };

            //Updating flow config
            Device3051SMV.Instance.StatusUpdatingFlowConfig.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                // All-bits test on UpdatingFlowConfig. It is read independently of the flow
                // configuration download error flag.
                Device3051SMV.Instance.StatusUpdatingFlowConfig.Value = (data & DetailedStatus.UpdatingFlowConfig) == DetailedStatus.UpdatingFlowConfig;
                args.Result = true;
            };

            //Sensor module incompatibility
            Device3051SMV.Instance.StatusSensorModuleIncompatibility.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }

                // Any-bit test: if SensorModuleIncompatibility spans several bits, Value becomes
                // true as soon as one of them is set in data.
                DetailedStatus data = SystemState.Instance.DeviceSvc.GetAdditionalTransmitterStatus().DeviceDetailedStatus;
                /* Documentation is unclear about bit assignment */
                Device3051SMV.Instance.StatusSensorModuleIncompatibility.Value = (data & DetailedStatus.SensorModuleIncompatibility) != 0;
                args.Result = true;
            };

            //Field device malfunction
            Device3051SMV.Instance.StatusFieldDeviceMalfunction.ReadValue += (sender, args) =>
            {
                if (SystemState.Instance.DeviceSvc == null)
                {
                    args.Result = false;
                    return;
                }
                // DeviceStatus is read inline without a local. The any-bit test marks a
                // malfunction when any bit of FieldDeviceMalfunction is set.
                Device3051SMV.Instance.StatusFieldDeviceMalfunction.Value = (SystemState.Instance.DeviceSvc.DeviceStatus &
                    StatusCodes.FieldDeviceMalfunction) != 0;
                args.Result = true;
            };

        }

        /// <summary>
        /// Initializes all device configuration settings
        /// </summary>
        public static void Initialize()
        {
            // The Init methods run one after another in this fixed order on the calling thread.
            // Initialize returns only when all of them have returned, and an exception in one
            // stops the ones after it.
            InitIdentification();
            InitAlarmSatLevels();
            InitLcdSetup();
            InitCommSetup();
            InitMaterialsConstruction();
            InitFlowRate();
            InitEnergyRate();
            InitDifferentialPressure();
            InitStaticPressure();
            InitProcessTemperature();
            InitFixedTemperature();
            InitModuleTemperature();
            InitAnalogOutput();
            InitTotalizer();
            InitVariableMapping();
            InitAux();
            // InitStatus only adds ReadValue handlers with +=, which appends rather than replaces.
            // Calling Initialize again adds a second handler to each status item, and every read
            // then runs both.
            InitStatus();
        }
    }
}
