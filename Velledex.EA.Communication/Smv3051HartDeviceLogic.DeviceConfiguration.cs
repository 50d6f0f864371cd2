using System;
using System.Diagnostics.CodeAnalysis;
using System.IdentityModel.Selectors;
using Velledex.EA.Entities;
using Velledex.EA.HartProtocol;

namespace Velledex.EA.Communication
{
    /// <summary>
    /// Logic for communication with a 3051SMV hart device.
    /// </summary>
    public partial class Smv3051HartDeviceLogic : IDisposable
    {
        /// <summary>
        /// Gets the converted values of the specified device variables.
        /// </summary>
        /// <param name="variableCodes">An array of codes that specifies which device variable values to get. Device variables are listed in the hart protocol.</param>
        /// <param name="units">An array of unit codes for the device variables. Units are listed in the hart protocol.</param>
        /// <param name="deviceVariables">An array of floating point numbers where the device variable values are to be stored.</param>
        /// <returns>Device communication return codes.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="variableCodes" /> is null.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.;This value is set only if there are non critical communication errors.</exception>
        /// <exception cref="CommunicationException">The number of returned variables does not agree with the number requested.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">The number of returned variables does not agree with the number requested.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        public DeviceReturnCodes GetDeviceVariables(DeviceVariableCode[] variableCodes, UnitsCode[] units, float[] deviceVariables)
        {
            if (variableCodes == null)
                throw new ArgumentNullException("variableCodes");
            DeviceReturnCodes ret = DeviceReturnCodes.NoErrors;
            CheckConnected();

            // The request always carries exactly four variable codes. Extra codes beyond four are
            // dropped; missing slots are padded with NotUsedBurstCode. Example: two codes given,
            // slots 2 and 3 become NotUsedBurstCode.
            var codesToSent = new DeviceVariableCode[4];
            int codesLength = variableCodes.Length;
            if (codesLength >= 4)
                Array.Copy(variableCodes, 0, codesToSent, 0, 4);
            else
            {
                // With an empty array, codesLength is zero, nothing is copied and all four slots
                // are padded.
                Array.Copy(variableCodes, 0, codesToSent, 0, codesLength);
                for (int i = codesLength; i < codesToSent.Length; i++)
                {
                    codesToSent[i] =
                        DeviceVariableCode.NotUsedBurstCode;
                }
            }
            hart3051.GetDeviceVariables(codesToSent, units, deviceVariables);

            // A warning from the device does not throw; it only turns the return code into
            // Warning, and nothing is added to Errors here.
            if (hart3051.WarningCode != CommunicationWarning.None)
            {
                ret = DeviceReturnCodes.Warning;
            }
            return ret;

        }

        /// <summary>
        /// Sets the converted value of the specified device variable.
        /// </summary>
        /// <param name="variable">Device variable code. Device variables are listed in the hart protocol.</param>
        /// <param name="code">Device variable command code. Device variable command codes are dependent on input type and are listed in the hart protocol.</param>
        /// <param name="unit">Unit code for the device variable. Units are listed in the hart protocol.</param>
        /// <param name="value">Specifies the converted device variable value.</param>
        /// <param name="status">Device variable status code. Device variable status is listed in the hart protocol: 0 - bad, 3 - good.</param>
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device returned an error code.</exception>
        public void SetDeviceVariable(DeviceVariableCode variable, DeviceVariableCommandCode code,
                                             UnitsCode unit, float value, DeviceVariableStatus status)
        {
            CheckConnected();
            hart3051.SetDeviceVariable(variable, code, unit, value, status);
            // A warning is recorded in Errors instead of being thrown, so the call still counts as
            // completed.
            if (hart3051.WarningCode != CommunicationWarning.None)
            {
                Errors.Add(new CommunicationException(hart3051.WarningCode, hart3051.LastCommand));
            }
        }

        /// <summary>
        /// Gets configuration of transducer values and limits related to Primary Variable.
        /// </summary>
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        public VariableInformation GetPrimaryVariableInformation()
        {
            CheckConnected();
            UnitsCode units = new UnitsCode();
            float minimumSpan;
            float lowerSensorLimit;
            float upperSensorLimit;
            int transferFunctionCode;
            hart3051.GetPrimaryVariableTransducerInformation(out transferFunctionCode, ref units, out minimumSpan,
                                                             out lowerSensorLimit, out upperSensorLimit);
            return new VariableInformation(transferFunctionCode, minimumSpan, lowerSensorLimit, upperSensorLimit, units);
        }

        /// <summary>
        /// Gets configuration of transducer values and limits related to Device Variable
        /// </summary>
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        public VariableInformation GetDeviceVariableInformation(DeviceVariableCode variable)
        {
            CheckConnected();
            int transferFunctionCode;
            UnitsCode units = new UnitsCode();
            float minimumSpan;
            float dampingValue;
            float lowerSensorLimit;
            float upperSensorLimit;
            short alarmSelection;
            hart3051.GetDeviceVariableInformation(variable, out transferFunctionCode,
                                                                      ref units, out minimumSpan, out lowerSensorLimit,
                                                                      out dampingValue, out upperSensorLimit, out alarmSelection);
            var vi =  new VariableInformation(dampingValue, transferFunctionCode, minimumSpan,
                                  lowerSensorLimit,
                                  upperSensorLimit, units);
            return vi;
        }

        /// <summary>
        /// Sets the device-variable sensor damping value
        /// </summary>
        /// <param name="variable">Device variable code. Device variables are listed in the hart protocol.</param>
        /// <param name="dampingValue">Specifies the converted device variable sensor damping value.</param> 
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device returned an error code.</exception>
        public void SetDeviceVariableDampingValue(DeviceVariableCode variable, float dampingValue)
        {
            CheckConnected();
            hart3051.SetDeviceVariableDampingValue(variable, dampingValue);            
        }

        /// <summary>
        /// Gets trim points of the specified device variable.
        /// </summary>
        /// <param name="variable">Device variable code. Device variables are listed in the hart protocol.</param>
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        public TrimPoints GetDeviceVariableTrimPoints(DeviceVariableCode variable)
        {
            CheckConnected();
            UnitsCode units = new UnitsCode();
            float zeroTrim;
            float gainTrim;
            hart3051.GetDeviceVariableTrimPoints(variable, ref units, out zeroTrim, out gainTrim);
            return new TrimPoints(units, zeroTrim, gainTrim);
        }

        /// <summary>
        /// Sets the specified device variable trim point.
        /// </summary>
        /// <param name="variable">Device variable code. Device variables are listed in the hart protocol.</param>
        /// <param name="point">Trim point of the specified device variable.</param>
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device returned an error code.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="point" /> is null.</exception>
        public void SetDeviceVariableTrimPoint(DeviceVariableCode variable, VariableTrim point)
        {
            if (point == null)
                throw new ArgumentNullException("point");

            CheckConnected();
            hart3051.SetDeviceVariableTrimPoint(variable, point.TrimType, point.Unit, point.Value);
        }

        /// <summary>
        /// Reads the runtime flow configuration block.
        /// </summary>
        /// <param name="blockId">Identifies the block.</param>
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        public FlowRuntimeBlock ReadRuntimeFlowConfigurationBlock(short blockId)
        {
            // Unlike the other readers, this returns null when there is no connection instead of
            // calling CheckConnected, so callers must handle a null block.
            if (hart3051 == null) return null;
            var data = hart3051.ReadRuntimeFlowConfigurationData(blockId);
            
            // Warnings are collected as non-critical errors; the block is still built from
            // whatever data was returned.
            if (hart3051.WarningCode != CommunicationWarning.None)
                errors.Add(new CommunicationException(hart3051.WarningCode, hart3051.LastCommand));
            
            return new FlowRuntimeBlock(data);
        }

        /// <summary>
        /// Uploads a flow configuration to a device.
        /// </summary>
        /// <param name="fluid">Measured fluid information.</param>
        /// <param name="primaryElement">PrimaryElement information.</param>
        /// <param name="flowRepVersion">Number of flow configuration compatible with the device.</param>
        /// <exception cref="ArgumentNullException"><paramref name="fluid" /> is <see langword="null" />. -or- <paramref name="primaryElement" /> is <see langword="null" />.</exception>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", MessageId = "hart3051"
            , Justification = "This object will be used later after if was disposed in catch block.")]
        public DeviceReturnCodes UploadFlowConfigToDevice(Fluid fluid, PrimaryElement primaryElement, string flowRepVersion,
                                               bool needSendDeviceConfig)
        {
            if (fluid == null)
                throw new ArgumentNullException("fluid");

            if (primaryElement == null)
                throw new ArgumentNullException("primaryElement");

            // if the communicator is not connected to 3051 SMV device
            if (hart3051 == null)
                throw new CommunicationException(CommunicationError.SpecifiedDeviceIsNotConnected, 206);

            // The cancel flag is cleared before each upload so that a cancel left over from an
            // earlier operation does not abort this one.
            if (hart3051 != null)
                hart3051.Cancel = false;

            DeviceReturnCodes status;
            try
            {
                // Progress is reset to zero at the start and set to -1 on both the success and
                // failure paths, so -1 means no operation is running.
                progressPercent = 0;
                status = UploadFlowConfig(fluid, primaryElement, flowRepVersion, needSendDeviceConfig);
            }

            catch (CommunicationException)
            {
                progressPercent = -1;
                // The exception is rethrown after progress is reset; UpdateEntities is skipped in
                // that case.
                throw;
            }
            // The entities are updated with the upload status only after UploadFlowConfig has
            // returned without throwing.
            UpdateEntities(fluid, primaryElement, status);
            progressPercent = -1;
            return status;
        }
        
        /// <summary>
        /// Sets the variable units for the given device variable.
        /// </summary>
        /// <param name="variable">Device variable code. Device variables are listed in the hart protocol.</param>
        /// <param name="units">Unit code for the device variable. Units are listed in the hart protocol.</param>
        /// <returns><see cref="DeviceReturnCodes"/> of completion this action</returns>
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device returned an error code.</exception>
        public DeviceReturnCodes SetDeviceVariableUnits(DeviceVariableCode variable, UnitsCode units)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            // The connection is checked before hart3051 is used.
            CheckConnected();
            hart3051.SetDeviceVariableUnits(variable, units);
            if (hart3051.WarningCode != CommunicationWarning.None)
            {
                result = DeviceReturnCodes.Warning;
                errors.Add(new CommunicationException(hart3051.WarningCode, hart3051.LastCommand));
            }
            // Cached device information is reset after a unit change, even on a warning, because
            // values read earlier may be in the old units.
            ResetDeviceInformation();
            return result;
        }

        /// <summary>
        /// Writes user-defined parameters to a device.
        /// </summary>
        /// <param name="device">Device information.</param>
        /// <param name="referenceDensity">Fluid reference density.</param>
        /// <returns>Operation execution status code.</returns>
        /// <exception cref="CommunicationException">The device is not connected. -or- Communication timeout.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">The device is not a Smart3051 family device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        /// <exception cref="CommunicationException">Invalid response received from mV device.</exception>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "I want general catch here." )]
        public DeviceReturnCodes UploadDeviceConfiguration(Device3051SMV device, double referenceDensity)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            
            // This explicit null check runs before CheckConnected so that the error reports this
            // specific call site.
            if (hart3051 == null)
                throw new CommunicationException(CommunicationError.SpecifiedDeviceIsNotConnected, 13);

            CheckConnected();
            progressPercent = 0;
            // Results are combined with bitwise OR, so a single Error or Warning from any step
            // stays in the final result.
            result |= UploadUnits(device);

            // Progress 22
            progressPercent = 22;
            // Tag, descriptor and date are written together in one call, so all three are sent as
            // soon as any one of them has changed.
            if (device.Tag.Changed
                || device.IdentificationDescriptor.Changed
                || device.IdentificationDate.Changed)
            {
                HartInformationDto info = new HartInformationDto();
                info.Tag = device.Tag.Value;
                info.Descriptor = device.IdentificationDescriptor.Value;
                info.Date = device.IdentificationDate.Value;

                // Each write loop repeats the same attempt while ProcessUploadException returns
                // true. When it returns false, Error is recorded and the loop exits, leaving the
                // properties unsubmitted.
                while (true)
                {
                    try
                    {
                        CommonHartInformation = info;
                        // Submit runs only after the setter has returned, so a failed write leaves
                        // the changed flags set.
                        device.Tag.Submit();
                        device.IdentificationDate.Submit();
                        device.IdentificationDescriptor.Submit();
                    }
                    catch (CommunicationException exception)
                    {
                        if (ProcessUploadException(exception))
                            continue;
                        result |= DeviceReturnCodes.Error;
                    }
                    break;
                }
            }
            // Progress 24
            progressPercent = 24;
            result |= UploadMaterials(device);
            
            // Progress 28
            progressPercent = 28;
            result |= UploadProcessTemperature( device);

            // Progress 32
            progressPercent = 32;
            result |= RefreshFlowConfigData(device, referenceDensity);

            progressPercent = 33;
            result |= UploadVariables(device);
            // Progress 36
            progressPercent = 36;
            // Communication Settings
            if (device.CommPollingAddress.Changed || device.CommLoopMode.Changed)
            {
                // Polling address and loop mode share one settings write; if either has no value,
                // nothing is sent, even if the other one changed.
                if (device.CommPollingAddress.Value.HasValue && device.CommLoopMode.Value.HasValue)
                {
                    DeviceSettings ds = new DeviceSettings();
                    // The polling address is narrowed to a byte here.
                    ds.PollingAddress = (byte) device.CommPollingAddress.Value.Value;
                    ds.LoopCurrentMode = device.CommLoopMode.Value.Value;

                    while (true)
                    {
                        try
                        {
                            CommunicationSettings = ds;
                            device.CommPollingAddress.Submit();
                            device.CommLoopMode.Submit();
                        }
                        catch (CommunicationException exception)
                        {
                            if (ProcessUploadException(exception))
                                continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        break;
                    }
                }
            }

            // Progress 38
            progressPercent = 38;
            result |= UploadBirstConfiguration(device);

            // Progress 42
            progressPercent = 42;
            // The pressure unit and the value are sent together, but only the unit property is
            // submitted after a successful write.
            if (device.StaticPressAtmosphericUnitCode.Changed || device.StaticPressAtmosphericValue.Changed)
            {
                if (device.StaticPressAtmosphericUnitCode.Value.HasValue &&
                    device.StaticPressAtmosphericValue.Value.HasValue)
                {
                    UnitsCode units = new UnitsCode();
                    units.PressureUnits = device.StaticPressAtmosphericUnitCode.Value.Value;

                    while (true)
                    {
                        try
                        {
                            AtmosphericPressure = new DeviceVariableDto(
                                (float) device.StaticPressAtmosphericValue.Value.Value, units
                                );
                            device.StaticPressAtmosphericUnitCode.Submit();
                        }
                        catch (CommunicationException exception)
                        {
                            if (ProcessUploadException(exception))
                                continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        break;
                    }
                }
            }

            progressPercent = 44;
            result |= UploadLcd(device);

            progressPercent = 46;
            if (device.StaticPressDamping.Changed
                )
            {
                // The auxiliary status decides which device variable receives the damping value.
                // If the StaticPressureloop_DV bit is set, it goes to DifferentialPressureStatic;
                // otherwise it goes to StaticPressureUndamped.
                if (device.AuxStatusDataStatus.Value.HasValue
                    && device.StaticPressDamping.Value.HasValue
                    )
                {
                    while (true)
                    {
                        try
                        {
                            SetDeviceVariableDampingValue(
                                ((device.AuxStatusDataStatus.Value.Value & AuxiliaryStatusDataStatus.StaticPressureloop_DV)
                                        == AuxiliaryStatusDataStatus.StaticPressureloop_DV)
                                    ? DeviceVariableCode.DifferentialPressureStatic
                                    : DeviceVariableCode.StaticPressureUndamped,
                                (float) device.StaticPressDamping.Value.Value);
                            device.StaticPressDamping.Submit();
                        }
                        catch (CommunicationException exception)
                        {
                            if (ProcessUploadException(exception))
                                continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        break;
                    }
                }
            }

            progressPercent = 48;
            if (device.StaticPressCalibrationType.Changed)
            {
                if (device.StaticPressCalibrationType.Value.HasValue)
                {
                   while (true)
                    {
                        try
                        {
                            hart3051.SetCalibrationTypeCode(
                                CalibrationTypeCodeSelect.StaticPressure, device.StaticPressCalibrationType.Value.Value
                                );
                            device.StaticPressCalibrationType.Submit();
                        }
                        catch (CommunicationException exception)
                        {
                            if (ProcessUploadException(exception))
                                continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        break;
                    }
                    
                }
            }

            progressPercent = 50;
            if (device.DiffPressCalibrationType.Changed)
            {
                if (device.DiffPressCalibrationType.Value.HasValue)
                {
                   while (true)
                    {
                        try
                        {
                            hart3051.SetCalibrationTypeCode(
                                CalibrationTypeCodeSelect.DifferencePressure, device.DiffPressCalibrationType.Value.Value
                                );
                            device.DiffPressCalibrationType.Submit();
                        }
                        catch (CommunicationException exception)
                        {
                            if (ProcessUploadException(exception))
                                continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        break;
                    }
                }
            }

            progressPercent = 52;
            if (device.ProcessTempDamping.Changed)
            {
                if (device.ProcessTempDamping.Value.HasValue)
                {
                   while (true)
                    {
                        try
                        {
                            TemperatureDampingValue = (float) device.ProcessTempDamping.Value.Value;
                            device.ProcessTempDamping.Submit();
                        }
                        catch (CommunicationException exception)
                        {
                            if (ProcessUploadException(exception))
                                continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        break;
                    }
                }
            }
            // The four Callendar–Van Dusen constants are written as one set, so all four must have
            // values before any of them is sent.
            if (device.ProcessTempR0.Changed || device.ProcessTempA.Changed || device.ProcessTempB.Changed
                || device.ProcessTempC.Changed)
            {
                if (
                    device.ProcessTempA.Value.HasValue && device.ProcessTempB.Value.HasValue
                    && device.ProcessTempC.Value.HasValue && device.ProcessTempR0.Value.HasValue
                    )
                {
                    while (true)
                    {
                        try
                        {
                            CallendarVanDusenConstants = new VanDusenConstantsDto(
                                (float) device.ProcessTempA.Value.Value, (float) device.ProcessTempB.Value.Value,
                                (float) device.ProcessTempC.Value.Value, (float) device.ProcessTempR0.Value.Value);

                            device.ProcessTempR0.Submit();
                            device.ProcessTempA.Submit();
                            device.ProcessTempB.Submit();
                            device.ProcessTempC.Submit();

                        }
                        catch (CommunicationException exception)
                        {
                            if (ProcessUploadException(exception))
                                continue;
                            result |= DeviceReturnCodes.Error;
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        break;
                    }
                }
            }

            progressPercent = 56;
            // The common configuration is uploaded last.
            result |= UploadCommonDeviceConfiguration(device);

            // End
            progressPercent = -1;
            return result;
        }

        /// <summary>
        /// Loads configuration data from a device.
        /// </summary>
        /// <param name="device">Device information.</param>
        /// <param name="referenceDensity">Reference density.</param>
        /// <param name="fluid">Fluid information.</param>
        /// <returns>Operation execution status code.</returns>
        public DeviceReturnCodes RefreshDeviceConfiguration(Device3051SMV device, double referenceDensity, Fluid fluid)
        {
            try
            {
                // Cancellation from within the refresh is reported as an Error result instead of
                // being thrown to the caller.
                return TryRefreshDeviceConfiguration(device, referenceDensity, fluid);
            }
            catch (OperationCanceledException)
            {
                return DeviceReturnCodes.Error;
            }
        }

        private DeviceReturnCodes TryRefreshDeviceConfiguration(Device3051SMV device, double referenceDensity, Fluid fluid)
        {
            progressPercent = 0;
            var result = DeviceReturnCodes.NoErrors;
            // When CheckExit is true the refresh stops at once; the result is Error only if there
            // is no connection.
            if (CheckExit())
            {
                if (hart3051 == null) // if the communicator is not connected to 3051 SMV device
                    result = DeviceReturnCodes.Error;
                return result;
            }

            DeviceStaticData staticData;
            // The ordered commands must run first because they produce staticData, which the
            // unordered commands need.
            result |= RefreshOrderedCommands(device, referenceDensity, out staticData);

            progressPercent = 40;
            ThrowIfCanceled();

            result |= RefreshUnorderedCommands(device, fluid, staticData);

            progressPercent = 99;
            ThrowIfCanceled();

            // The configuration-changed flag is cleared only after every refresh step has run.
            result |= DoUploadAction(() => ResetConfigurationChangedFlag());

            // End
            progressPercent = -1;
            return result;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", MessageId = "hart3051"
             , Justification = "This object will be used later after if was disposed in catch block.")]
        private DeviceReturnCodes RefreshOrderedCommands(Device3051SMV device, double referenceDensity, out DeviceStaticData sData)
        {
            // Get Totalizer configuration data (command #102 and command #180)
            TotalizerInformationDto totalizerInfo = null;
            // totalizerInfo can stay null if the read fails; later steps check for null.
            var result = ReadTotalizerInformation(device, ref totalizerInfo);

            progressPercent = 1;
            ThrowIfCanceled();

            FlowOutput fo = FlowOutput.Mass;
            // fo keeps the default Mass unless a desired flow output exists and the read succeeds.
            result |= ReadFlowOutputInformation(device.FlowRateOutput.Value, ref fo);

            progressPercent = 2;
            bool needRestartTotalizer = false;
            // The totalizer must be stopped and reset before its parameter or the flow output is
            // changed. The user can refuse through the TotalizerReset event, which aborts the
            // refresh with UserCancellationException.
            if (NeedStopTotalizer(
                NeedChangeTotalizerParameter(totalizerInfo, device.TotalizerSelection.Value)
                , NeeedChangeFlowOutput(fo, device.FlowRateOutput.Value)
                ))
            {
                if (!OnResetTotalizerWarning())
                    throw new UserCancellationException();
                ThrowIfCanceled();

                DeviceReturnCodes stopStatus = TryToControlTotalizer(TotalFlowControl.StopTotalizer);
                // The totalizer is restarted later only if the stop did not fail, so a failed stop
                // never leads to a start.
                needRestartTotalizer = stopStatus != DeviceReturnCodes.Error;
                result |= stopStatus;

                progressPercent = 3;
                ThrowIfCanceled();

                result |= TryToControlTotalizer(TotalFlowControl.ResetTotalizer);
            }
            else if (!device.TotalizerUnitCode.Changed && totalizerInfo != null)
            {
                // When no stop is needed and the user has not edited the unit, the totalizer unit
                // is taken from the device.
                device.TotalizerUnitCode.Set((int)totalizerInfo.TotalizerUnits.Unit);
            }

            progressPercent = 4;
            ThrowIfCanceled();
            result |= WriteFlowOutputParameter(device.FlowRateOutput, fo);

            progressPercent = 5;
            ThrowIfCanceled();
            result |= SetTotalizerParameter(device.TotalizerSelection, totalizerInfo);

            progressPercent = 6;
            ThrowIfCanceled();
            result |= SetTotalizerMaximum(device, totalizerInfo);

            progressPercent = 7;
            ThrowIfCanceled();
            // The restart comes after the flow output, totalizer parameter and maximum have been
            // written, so the totalizer resumes with the new settings.
            if (needRestartTotalizer)
            {
                result |= TryToControlTotalizer(TotalFlowControl.StartTotalizer);
            }

            // If there is no local mode, the device mode is adopted. If the local mode equals the
            // device mode, the property is committed as unchanged. A differing mode is left
            // pending.
            if (totalizerInfo != null && !device.TotalizerModeCode.Value.HasValue)
            {
                device.TotalizerModeCode.Set(totalizerInfo.TotalizerMode);
            }
            else if (totalizerInfo != null && device.TotalizerModeCode.Value.Value == totalizerInfo.TotalizerMode)
            {
                device.TotalizerModeCode.Commit();
            }

            progressPercent = 8;
            ThrowIfCanceled();
            // Get Device Units (commands #16, #156)
            sData = null;
            // sData is filled by RefreshDeviceUnits, and its StatusOptions drive the temperature
            // steps that follow.
            result |= RefreshDeviceUnits(device, ref sData);

            progressPercent = 22;
            ThrowIfCanceled();

            // Get Fixed Process Temperature (command #201)
            result |= RefreshFixedProcessTemperature(device, sData.StatusOptions);

            progressPercent = 24;
            ThrowIfCanceled();

            // Get Pt Sensor Limits (command #153, #38, #41)
            result |= RefreshPtSensorLimits(device, sData.StatusOptions);

            progressPercent = 26;
            ThrowIfCanceled();

            // Get Flow Configuration Data
            result |= RefreshFlowConfigData(device, referenceDensity);

            progressPercent = 28;
            ThrowIfCanceled();

            // Get Variable Assignments (command #50)
            result |= RefreshVariableAssignments(device);

            progressPercent = 30;
            ThrowIfCanceled();

            // Get Range values and units (commands #13, #15, #35)
            result |= RefreshPrimaryVariable(device);
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes ReadFlowOutputInformation(FlowOutput? desiredValue, ref FlowOutput fo)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            if (desiredValue.HasValue)
            {
                result = ReadFlowOutputConfiguration(desiredValue, out fo);
            }
            return result;
        }

        private bool NeeedChangeFlowOutput(FlowOutput fo, FlowOutput? desiredFlowOutputValue)
        {
            return desiredFlowOutputValue.HasValue && fo != desiredFlowOutputValue.Value;
        }

        private bool OnResetTotalizerWarning()
        {
            var ce = new System.ComponentModel.CancelEventArgs();
            if (TotalizerReset != null)
                TotalizerReset(this, ce);
            return !ce.Cancel;
        }

        private static bool NeedStopTotalizer(bool needChangeTotalizerParameter, bool needChangeFlowOutput)
        {
            return needChangeTotalizerParameter | needChangeFlowOutput;
        }

        private static bool NeedChangeTotalizerParameter(TotalizerInformationDto totalizerInfo,
                                                               FlowSelect? desiredTotalizerParameter)
        {
            return desiredTotalizerParameter.HasValue && totalizerInfo != null &&
                   desiredTotalizerParameter.Value != totalizerInfo.TotalizerParameter;
        }

        private DeviceReturnCodes ReadFlowOutputConfiguration(FlowOutput? desiredValue, out FlowOutput fo)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            while (true)
            {
                try
                {
                    fo = FlowOutputConfiguration.FlowOutputParameter;
                }
                catch (CommunicationException exception)
                {
                    if (ProcessDevLoadException(exception))
                        continue;
                    // When the read fails, fo is set to the opposite of the desired value so that
                    // the comparison reports a change and a write is attempted. Example: desired
                    // Mass gives fo = Volume.
                    fo = desiredValue.Value == FlowOutput.Mass ? FlowOutput.Volume : FlowOutput.Mass;
                    result = DeviceReturnCodes.Error;
                }
                break;
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", 
            Justification = "I want general catch here.")]
        private DeviceReturnCodes WriteFlowOutputParameter(DeviceProperty<FlowOutput?> desiredFlowOutput, FlowOutput foInDevice)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            if (desiredFlowOutput.Value.HasValue)
            {
                // A write is made only when the device value differs; otherwise the property is
                // just committed as matching the device.
                if (foInDevice != desiredFlowOutput.Value.Value)
                {
                    result = DoUploadAction(() =>
                    {
                        SetFlowOutputParameter(desiredFlowOutput.Value.Value);
                        desiredFlowOutput.Commit();
                    });
                }
                else
                {
                    desiredFlowOutput.Commit();
                }
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes SetTotalizerParameter(DeviceProperty<FlowSelect?> parameter, TotalizerInformationDto infoInDevice)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            if (parameter.Value.HasValue && infoInDevice != null)
            {
                if (infoInDevice.TotalizerParameter != parameter.Value.Value)
                {
                    result = DoUploadAction(() =>
                    {
                        SetTotalizerParameter(parameter.Value.Value);
                        parameter.Commit();
                    });
                    // On failure, OldValue is reset to the device value so the property still
                    // reflects what the device holds.
                    if (result == DeviceReturnCodes.Error)
                    {
                        parameter.OldValue = infoInDevice.TotalizerParameter;
                    }
                }
                else
                {
                    parameter.Commit();
                }
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes SetTotalizerMaximum(Device3051SMV device, TotalizerInformationDto info)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            // A local maximum is pushed to the device; otherwise the device value is adopted, if
            // it was read.
            if (device.TotalizerMaximum.Value.HasValue)
            {
                result = UploadTotalizerMaximum(device);
            }
            else if (info != null)
            {
                device.TotalizerMaximum.Set(info.TotalizerMaximum);
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", 
            Justification = "I want general catch here.")]
        private DeviceReturnCodes UploadTotalizerMaximum(Device3051SMV device)
        {
            DeviceReturnCodes result = DoUploadAction(() =>
            {
                UnitsCode units = new UnitsCode();
                units.Unit = (byte) device.TotalizerUnitCode.Value;
                // A unit code of zero is sent with the mass flow unit marked NotUsed.
                if (units.Unit == 0)
                {
                    units.MassFlowUnits = MassFlowUnit.NotUsed;
                }
                SetTotalizerMaximum((float) device.TotalizerMaximum.Value.Value, units);
                device.TotalizerMaximum.Commit();
            });
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes RefreshFixedProcessTemperature(Device3051SMV device, StatusOptions sensorFlags)
        {
            TemperatureInformationDto ptInfo = null;
            DeviceReturnCodes result = LoadFixedProcessTemperatureMode(ref ptInfo);

            // Each sub-step adds one to the progress value between the fixed checkpoints.
            progressPercent ++;

            // If the read fails, defaults are used so that the mode logic below still has an
            // object to work with.
            if (ptInfo == null)
                ptInfo = new TemperatureInformationDto();

            ThrowIfCanceled();

            // When the temperature sensor error flag is set, a user-edited mode is kept. When it
            // is clear, the mode is forced to Dynamic.
            if ((sensorFlags & StatusOptions.TemperatureSensorError) != StatusOptions.Normal)
            {
                if (device.ProcessTempMode.Changed)
                    ptInfo.Mode = device.ProcessTempMode.Value ?? ptInfo.Mode;
            }
            else
            {
                ptInfo.Mode = FixedTemperatureMode.Dynamic;    
            }

            if (device.FixedTempValue.Changed)
            {
                if (device.FixedTempValue.Value.HasValue)
                {
                    ptInfo.Value = (float) device.FixedTempValue.Value.Value;
                }
            }

            // Any local edit causes the whole set (mode, unit, value) to be written. With no
            // edits, all three are refreshed from the device.
            if (device.ProcessTempMode.Changed || device.FixedTempUnitCode.Changed || device.FixedTempValue.Changed)
            {
                result = UploadFixedProcessTemperatureMode(device, ptInfo);
            }
            else
            {
                device.ProcessTempMode.Set(ptInfo.Mode);
                device.FixedTempUnitCode.Set(ptInfo.Unit);
                device.FixedTempValue.Set(ptInfo.Value);
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes UploadFixedProcessTemperatureMode(Device3051SMV device, TemperatureInformationDto tInfo)
        {
            DeviceReturnCodes result = DoUploadAction(() =>
            {
                FixedProcessTemperatureMode = tInfo;
                device.ProcessTempMode.Commit();
                device.FixedTempUnitCode.Commit();
                device.FixedTempValue.Commit();
            });
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes LoadFixedProcessTemperatureMode(ref TemperatureInformationDto tInfo)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            while (true)
            {
                try
                {
                    tInfo = FixedProcessTemperatureMode;
                }
                catch (CommunicationException exception)
                {
                    if (ProcessDevLoadException(exception) )
                        continue;
                    result |= DeviceReturnCodes.Error;
                }
                break;
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes RefreshPtSensorLimits(Device3051SMV device, StatusOptions sensorFlags)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            // Sensor limits are handled only when the TemperatureSensorError flag is set in the
            // status options.
            if ((sensorFlags & StatusOptions.TemperatureSensorError) != StatusOptions.Normal)
            {
                VariableInformation ptVarInfo = null;
                result = LoadDeviceVariableInformation(DeviceVariableCode.SecondaryProcessVariable, ref ptVarInfo);

                progressPercent ++;

                ThrowIfCanceled();

                if (ptVarInfo != null)
                {
                    // Values read from the device fill in only the properties the user has not
                    // edited.
                    if (!device.ProcessTempUSL.Changed)
                        device.ProcessTempUSL.Set(ptVarInfo.UpperSensorLimit);
                    if (!device.ProcessTempLSL.Changed)
                        device.ProcessTempLSL.Set(ptVarInfo.LowerSensorLimit);
                    if (!device.ProcessTempDamping.Changed)
                        device.ProcessTempDamping.Set(ptVarInfo.DampingValue);
                    if (!device.ProcessTempMinimumSpan.Changed)
                        device.ProcessTempMinimumSpan.Set(ptVarInfo.MinimumSpan);
                }

                // Because && binds tighter than ||, a changed LSL alone triggers the upload even
                // if either limit has no value. In that case the .Value.Value reads below throw
                // InvalidOperationException, which is then ignored.
                if (
                        device.ProcessTempLSL.Changed
                        || device.ProcessTempUSL.Changed && device.ProcessTempLSL.Value.HasValue &&
                           device.ProcessTempUSL.Value.HasValue
                    )
                {
                    result = UploadProcessTemperatureSensorLimits(device, ptVarInfo);
                }
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes UploadProcessTemperatureSensorLimits(Device3051SMV device, VariableInformation ptVarInfo)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            while (true)
            {
                try
                {
                    TemperatureUnit ptUnit;
                    // Without a known unit or variable information, the limits are sent with the
                    // temperature unit NotUsed.
                    if (!device.ProcessTempUnitCode.Value.HasValue || ptVarInfo == null)
                    {
                        ptUnit = TemperatureUnit.NotUsed;
                    }
                    else
                        ptUnit = ptVarInfo.VariableUnits.TemperatureUnits;
                    SetProcessTemperatureSensorLimits(ptUnit, (float) device.ProcessTempLSL.Value.Value,
                                                      (float)device.ProcessTempUSL.Value.Value);
                    device.ProcessTempLSL.Commit();
                    device.ProcessTempUSL.Commit();
                }
                catch (CommunicationException exception)
                {
                    if (ProcessUploadException(exception))
                        continue;
                    result |= DeviceReturnCodes.Error;
                }
                catch (InvalidOperationException)
                {
                    // Ignore this exception - value is not valid for hart protocol
                }
                break;
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes LoadDeviceVariableInformation(DeviceVariableCode deviceVariable,
                                    ref VariableInformation ptVarInfo)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            while (true)
            {
                try
                {
                    ptVarInfo = GetDeviceVariableInformation(deviceVariable);
                }
                catch (CommunicationException exception)
                {
                    if (ProcessDevLoadException(exception) )
                        continue;
                    result |= DeviceReturnCodes.Error;
                }
                break;
            }
            return result;
        }

        private DeviceReturnCodes RefreshPrimaryVariable(Device3051SMV device)
        {
            DeviceReturnCodes result = ReadPrimaryVariableOutputInformation();

            progressPercent++;

            ThrowIfCanceled();

            result |= WritePvRangeValues(device);
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes ReadPrimaryVariableOutputInformation()
        {
            DeviceReturnCodes result;
            while (true)
            {
                try
                {
                    ReadDeviceInformation();
                    result = DeviceReturnCodes.NoErrors;
                }
                catch (CommunicationException exception)
                {
                    // OnReadError decides whether to retry; if it does not, the read is reported
                    // as Error.
                    if (OnReadError(exception))
                        continue;
                    result = DeviceReturnCodes.Error;
                }
                break;
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes WritePvRangeValues(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            if (device.AnalogOutputUpperRange.Changed || device.AnalogOutputLowerRange.Changed)
            {
                result |= UploadAnalogOutput(device);
                // The ranges are committed only when neither Error nor ErrorRangeValues is set.
                // Otherwise the old values are reloaded from the device.
                if ((result & (DeviceReturnCodes.Error | DeviceReturnCodes.ErrorRangeValues)) == 0)
                {
                    device.AnalogOutputUpperRange.Commit();
                    device.AnalogOutputLowerRange.Commit();
                }
                else
                {
                    result |= LoadPrimaryVariableRanges(device);
                }
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
                Justification = "I want general catch here.")]
        private DeviceReturnCodes LoadPrimaryVariableRanges(Device3051SMV device)
        {
            DeviceReturnCodes result = DeviceReturnCodes.NoErrors;
            while (true)
            {
                try
                {
                    var rv = PrimaryVariableRanges;
                    // Only OldValue is updated, so local edits stay pending while the baseline
                    // follows the device.
                    device.AnalogOutputLowerRange.OldValue = rv.MinimumValue;
                    device.AnalogOutputUpperRange.OldValue = rv.MaximumValue;
                }
                catch (CommunicationException exception)
                {
                    if (OnReadError(exception))
                        continue;
                    // Both branches end in Error; a communication error breaks out of the loop
                    // right away.
                    if (exception.IsCommunicationError)
                    {
                        result = DeviceReturnCodes.Error;
                        break;
                    }
                    result |= DeviceReturnCodes.Error;
                }
                break;
            }
            return result;
        }
    }
}
