/*
 * Refreshes the shared Device3051SMV singleton from the HART device. Each public method runs a
 * blocking device read on a thread-pool task via Task.Factory.StartNew and awaits it. It then
 * copies the result into the singleton's properties, calling Notify after value updates and
 * setting LastReadStatus to show whether the read succeeded. The cancellation token is checked
 * only on entry and is never passed to the started task, so a read already under way runs to
 * completion. GetLatestDeviceStatus depends on the DeviceStatus member of this partial class,
 * which it only reads.
 */
using System;
using System.Threading.Tasks;
using Velledex.EA.Entities;
using System.Threading;

namespace Velledex.EA.Communication
{
    public partial class Smv3051HartDeviceLogic : IDisposable
    {

        #region Public Methods
        /// <summary>
        /// Retrieves aux density and enthalpy (fluid prop) and updates Device3051SMV instance
        /// </summary>
        public async Task UpdateFluidProp(CancellationToken cancelToken)
        {
            // Cancellation is honoured only before the device read begins; once the task starts it
            // cannot be cancelled through this token.
            cancelToken.ThrowIfCancellationRequested();

            var fluidProp = await Task<IntermediateValues>.Factory.StartNew(this.GetFlowIntermediateValues);

            // A null result marks both reads failed but leaves the previous Value untouched, so
            // consumers must check LastReadStatus to tell stale data from fresh data.
            if (fluidProp == null)
            {
                Device3051SMV.Instance.AuxDensity.LastReadStatus = false;
                Device3051SMV.Instance.FlowEnthalpy.LastReadStatus = false;
            }
            else
            {
                // For each property the order is value, then Notify, then LastReadStatus set to
                // true.
                Device3051SMV.Instance.AuxDensity.Value = fluidProp.Density;
                Device3051SMV.Instance.AuxDensity.Notify();
                Device3051SMV.Instance.AuxDensity.LastReadStatus = true;

                Device3051SMV.Instance.FlowEnthalpy.Value = fluidProp.Enthalpy;
                Device3051SMV.Instance.FlowEnthalpy.Notify();
                Device3051SMV.Instance.FlowEnthalpy.LastReadStatus = true;
            }
        }

        /// <summary>
        /// Determines if any device variables has changed and update the value in Device3051SMV instance
        /// </summary>
        public async Task<Int32> ConfigChanged()
        {
            // ConfigurationChangeCounter is read on a worker thread because getting it may involve
            // device I/O; -1 is the value this method treats as a failed read.
            Int32 changeCount = await Task<Int32>.Factory.StartNew(() => this.ConfigurationChangeCounter);

            // On failure the previous count stays in Value and only the status flag drops to
            // false.
            if (changeCount == -1)
            {
                Device3051SMV.Instance.StatusConfigChangeCount.LastReadStatus = false;
            }
            else
            {
                Device3051SMV.Instance.StatusConfigChangeCount.Value = changeCount;
                Device3051SMV.Instance.StatusConfigChangeCount.Notify();
                Device3051SMV.Instance.StatusConfigChangeCount.LastReadStatus = true;
            }
            // The raw count is returned, including -1 on failure, so callers can detect a change
            // by comparing it with an earlier value and must handle -1 themselves.
            return changeCount;
        }

        /// <summary>
        /// Retrieves the latest device variables and status (which are out of Primary and Additional Status 
        /// cyclic command) and update the Device3051SMV instance
        /// </summary>
        public async Task GetLatestDeviceVariableAndStatus(DeviceVariableCode[] variables, CancellationToken cancelToken, params DeviceProperty<double?>[] dProps)
        {
            // Checked once before the buffers are allocated and the read starts; later
            // cancellation has no effect on this call.
            cancelToken.ThrowIfCancellationRequested();

            // The three parallel buffers are filled by GetDeviceVariablesWithStatus, with slot i
            // holding the unit, value and status for variables[i]. They have four slots, so
            // variables is expected to contain at most four codes.
            var units = new UnitsCode[4];
            var values = new float[4];
            var statuses = new DeviceVariableStatus[4];

            // The units buffer is filled but not used below; only values and statuses are copied
            // into the singleton.
            await Task.Factory.StartNew(() => GetDeviceVariablesWithStatus(variables, units, values, statuses));

            // Every extra property passed in dProps is marked as read successfully once the read
            // task finishes, whatever the individual slot statuses say.
            foreach (var d in dProps) { d.LastReadStatus = true; }

            // Slots map to properties by position. For example, with variables = {DiffPressure,
            // FlowRate}, values[0] goes to DiffPressValue and values[1] goes to FlowRateValue.
            for (var i = 0; i < variables.Length; i++)
            {
                // Codes with no case are skipped, so their slots are read but discarded.
                switch (variables[i])
                {

                    case DeviceVariableCode.StaticPressureAbsolute:
                        Device3051SMV.Instance.StaticPressAbsoluteValue.Value = values[i];
                        Device3051SMV.Instance.StaticPressAbsoluteValue.Notify();
                        Device3051SMV.Instance.StaticPressAbsoluteStatusCode.Value = statuses[i];
                        break;

                    // In this case the status code is followed by Notify; every other case calls
                    // Notify only for the value.
                    case DeviceVariableCode.DiffPressure:
                        Device3051SMV.Instance.DiffPressValue.Value = values[i];
                        Device3051SMV.Instance.DiffPressValue.Notify();
                        Device3051SMV.Instance.DiffPressStatusCode.Value = statuses[i];
                        Device3051SMV.Instance.DiffPressStatusCode.Notify();
                        break;

                    case DeviceVariableCode.EnergyFlowRate:
                        Device3051SMV.Instance.EnergyRateValue.Value = values[i];
                        Device3051SMV.Instance.EnergyRateValue.Notify();
                        Device3051SMV.Instance.EnergyRateStatusCode.Value = statuses[i];
                        break;

                    case DeviceVariableCode.FlowRate:
                        Device3051SMV.Instance.FlowRateValue.Value = values[i];
                        Device3051SMV.Instance.FlowRateValue.Notify();
                        Device3051SMV.Instance.FlowRateStatusCode.Value = statuses[i];
                        break;

                    case DeviceVariableCode.StaticPressureGage:
                        Device3051SMV.Instance.StaticPressGageValue.Value = values[i];
                        Device3051SMV.Instance.StaticPressGageValue.Notify();
                        Device3051SMV.Instance.StaticPressGageStatusCode.Value = statuses[i];
                        break;

                    case DeviceVariableCode.ProcessFluidTemperature:
                        Device3051SMV.Instance.ProcessTempValue.Value = values[i];
                        Device3051SMV.Instance.ProcessTempValue.Notify();
                        Device3051SMV.Instance.ProcessTempStatusCode.Value = statuses[i];
                        break;

                    case DeviceVariableCode.SensorModuleTemperature:
                        Device3051SMV.Instance.ModuleTempValue.Value = values[i];
                        Device3051SMV.Instance.ModuleTempValue.Notify();
                        Device3051SMV.Instance.ModuleTempStatusCode.Value = statuses[i];
                        break;

                    case DeviceVariableCode.Totalizer:
                        Device3051SMV.Instance.TotalizerValue.Value = values[i];
                        Device3051SMV.Instance.TotalizerValue.Notify();
                        Device3051SMV.Instance.TotalizerStatusCode.Value = statuses[i];
                        break;
                };
            }
        }

        /// <summary>
        /// Retrieves the latest device statuses (which are out of Primary, Additional and Extended 
        /// Status commands) and update the Device3051SMV instance
        /// </summary>
        public async Task GetLatestDeviceStatus(CancellationToken cancelToken)
        {
            // Like the other polling methods, cancellation is checked only at entry.
            cancelToken.ThrowIfCancellationRequested();

            // This stays null whenever the extended-status bit is clear, and the check after the
            // shared flags relies on that.
            AdditionalStatus additionalStatus = null;

            // The detailed status is fetched only when the primary status word has the
            // ExtendedDeviceStatus bit set; otherwise the detailed flags below keep whatever
            // values they had from an earlier poll.
            if (((int)DeviceStatus & (int)DeviceStatusFlags.ExtendedDeviceStatus) != 0)
            {
                var addStatus = Task<AdditionalStatus>.Factory.StartNew(this.GetAdditionalTransmitterStatus);
                additionalStatus = await addStatus;

                // Two test styles are used: "!= 0" is true if any bit of the mask is set, and "==
                // mask" is true only if every bit is set. For a mask of 0x06 and status bits 0x02,
                // the first gives true and the second false; for single-bit masks they agree.
                Device3051SMV.Instance.StatusSensorModuleFailure.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.SensorModuleFailure) != 0;

                Device3051SMV.Instance.StatusNonVolativeMemoryError.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.NonVolativeMemoryError) == DeviceDetailedStatusFlags.NonVolativeMemoryError;
                Device3051SMV.Instance.StatusNonVolativeMemoryWarning.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.NonVolativeMemoryWarning) == DeviceDetailedStatusFlags.NonVolativeMemoryWarning;
                Device3051SMV.Instance.StatusFeatureBoardError.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.FeatureBoardError) == DeviceDetailedStatusFlags.FeatureBoardError;
                Device3051SMV.Instance.StatusFeatureBoardCommError.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.FeatureBoardCommError) == DeviceDetailedStatusFlags.FeatureBoardCommError;
                // Maintenance Required and Device Variable Alert come from the ExtendedStatus
                // byte, not from DeviceDetailedStatus like the other flags here.
                Device3051SMV.Instance.StatusMaintenanceRequired.Value = (additionalStatus.ExtendedStatus & DeviceExtendedStatusFlags.FieldDeviceAlert) == DeviceExtendedStatusFlags.FieldDeviceAlert;
                Device3051SMV.Instance.StatusModuleCommFailure.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.SensorModuleCommFailure) != 0;
                Device3051SMV.Instance.StatusProcessTempSensorFailure.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.ProcessTempSensorFailure) != 0;
                Device3051SMV.Instance.StatusSensorMissing.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.DifferentialPressureSensorMissing) != 0;
                // StatusLcdUpdateError is driven by the KFactorUpdateError bit, and
                // StatusFlowConfigDownloadError by SensorDataCalcError; the property names and
                // flag names differ as written.
                Device3051SMV.Instance.StatusLcdUpdateError.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.KFactorUpdateError) == DeviceDetailedStatusFlags.KFactorUpdateError;
                Device3051SMV.Instance.StatusFlowConfigDownloadError.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.SensorDataCalcError) != 0;
                Device3051SMV.Instance.StatusEnergyRateNotValid.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.InvalidAuxReadings) == DeviceDetailedStatusFlags.InvalidAuxReadings;
                Device3051SMV.Instance.StatusDeviceVariableAlert.Value = (additionalStatus.ExtendedStatus & DeviceExtendedStatusFlags.DeviceVariableAlert) == DeviceExtendedStatusFlags.DeviceVariableAlert;
                Device3051SMV.Instance.StatusModuleTempOutOfLimit.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.SensorModuleTempOutOfLimit) == DeviceDetailedStatusFlags.SensorModuleTempOutOfLimit;
                Device3051SMV.Instance.StatusDiffPressOutOfLimit.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.DifferentialPressOutOfLimits) == DeviceDetailedStatusFlags.DifferentialPressOutOfLimits;
                Device3051SMV.Instance.StatusStaticPressOutOfLimit.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.StaticPressOutOfLimits) == DeviceDetailedStatusFlags.StaticPressOutOfLimits;
                Device3051SMV.Instance.StatusProcessTempOutOfLimit.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.ProcessTempOutOfLimits) == DeviceDetailedStatusFlags.ProcessTempOutOfLimits;
                Device3051SMV.Instance.StatusFlowRateOutOfLimit.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.FlowRateOutOfLimits) == DeviceDetailedStatusFlags.FlowRateOutOfLimits;
                Device3051SMV.Instance.StatusReverseFlowDetected.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.ReverseFlowDetected) == DeviceDetailedStatusFlags.ReverseFlowDetected;
                Device3051SMV.Instance.StatusEnergyRateOutOfLimit.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.EnergyFlowRatesOutOfLimits) == DeviceDetailedStatusFlags.EnergyFlowRatesOutOfLimits;
                Device3051SMV.Instance.StatusUpdatingFlowConfig.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.UpdatingFlowConfiguration) == DeviceDetailedStatusFlags.UpdatingFlowConfiguration;
                Device3051SMV.Instance.StatusStaticPressureSensorMissing.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.StaticPressureSensorMissing) != 0;
                Device3051SMV.Instance.StatusSensorModuleIncompatibility.Value = (additionalStatus.DeviceDetailedStatus & DeviceDetailedStatusFlags.SensorModuleIncompatibility) != 0;
            }

            // The flags from here on are taken from the primary DeviceStatus word on every call,
            // whether or not the extended read happened.
            Device3051SMV.Instance.AnalogOutputFixed.Value = ((int)DeviceStatus & (int)DeviceStatusFlags.AnalogChannelFixed) != 0;
            Device3051SMV.Instance.AnalogOutputSaturated.Value = ((int)DeviceStatus & (int)DeviceStatusFlags.AnalogChannelSaturated) != 0;
            Device3051SMV.Instance.StatusPrimaryOutOfLimit.Value = ((int)DeviceStatus & (int)DeviceStatusFlags.PvOutOfLimits) == (int)DeviceStatusFlags.PvOutOfLimits;
            Device3051SMV.Instance.StatusConfigChanged.Value = ((int)DeviceStatus & (int)DeviceStatusFlags.ConfigurationChange) == (int)DeviceStatusFlags.ConfigurationChange;
            Device3051SMV.Instance.StatusColdStart.Value = ((int)DeviceStatus & (int)DeviceStatusFlags.ColdStart) == (int)DeviceStatusFlags.ColdStart;
            Device3051SMV.Instance.StatusNonPrimaryOutOfLimit.Value = ((int)DeviceStatus & (int)DeviceStatusFlags.SensorStatusError) != 0;
            Device3051SMV.Instance.StatusFieldDeviceMalfunction.Value = ((int)DeviceStatus & (int)DeviceStatusFlags.CharacterizationError) != 0;

            // This is true exactly when the extended-status bit is clear. Only these two
            // extended-status flags are reset to false; the detailed flags above are not cleared.
            if (additionalStatus == null && ((int)DeviceStatus & (int)DeviceStatusFlags.ExtendedDeviceStatus) == 0)
            {
                Device3051SMV.Instance.StatusMaintenanceRequired.Value = false;
                Device3051SMV.Instance.StatusDeviceVariableAlert.Value = false;
            }
        }
        #endregion
    }
}
