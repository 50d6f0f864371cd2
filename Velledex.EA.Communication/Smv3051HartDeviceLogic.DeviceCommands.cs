/*
 * Runs 3051 SMV device operations over the HART link held in hart3051. LoadDeviceConfiguration
 * reads the whole configuration through a fixed sequence of Load helpers, merging each helper's
 * result into one DeviceReturnCodes value and advancing progressPercent. Between steps it calls
 * LoadCheckExit, which lets the load stop early. The setters call CheckConnected and then delegate
 * to hart3051; many of them first raise FuncNotActive when hart3051 is null, and some record
 * device warnings in the errors list instead of throwing. Read and write failures go through
 * OnReadError and OnWriteError, whose event handlers decide whether the operation is retried.
 */
namespace Velledex.EA.Communication
{
    using System;
    using Velledex.EA.Entities;
    using HartProtocol;

    /// <summary>
    /// Provides communication methods for the 3051 SMV.
    /// </summary>
    public partial class Smv3051HartDeviceLogic : global::System.IDisposable
    {
        /// <summary>
        /// Loads all available device information into a &lt;Device3051SMV&gt;.
        /// </summary>
        /// <param name="device">Specifies the device object.</param>
        /// <returns>A quantity of DeviceReturnCodes indicating performance while reading.</returns>
        public DeviceReturnCodes LoadDeviceConfiguration(global::Velledex.EA.Entities.Device3051SMV device, global::Velledex.EA.Entities.Fluid fluid)
        {
            // Progress restarts at 0 for each load and climbs with each step. It reaches -1 only
            // when the whole sequence finishes; an early return leaves the last percentage in
            // place.
            progressPercent = 0;
            // Results are merged with |=, so flags raised by earlier steps survive any later step
            // that succeeds.
            DeviceReturnCodes code = DeviceReturnCodes.NoErrors;

            // Always read HART information and Long Tag first
            if (LoadCheckExit()) return code;
            code |= LoadHartInformation(device);
            progressPercent = 2;

            if (LoadCheckExit()) return code;
            code |= LoadLongTag(device);
            progressPercent = 4;

            if (LoadCheckExit()) return code;
            VariableInformation vi;
            // vi is filled here and consumed by LoadDeviceVariables further down, so this step
            // must stay ahead of that call.
            code |= LoadDeviceNumbers(device, false, out vi);
            progressPercent = 10;

            if (LoadCheckExit()) return code;
            code |= LoadWriteProtect(device);
            progressPercent = 12;

            if (LoadCheckExit()) return code;
            code |= LoadMessage(device);
            progressPercent = 14;

            if (LoadCheckExit()) return code;
            code |= LoadModelNumbers(device);
            // LoadRevisions' result is not merged into code, and no exit check sits between it and
            // LoadAnalogAlarmDirection, so these calls run back to back after the model numbers.
            LoadRevisions(device);
            progressPercent = 24;

            code |= LoadAnalogAlarmDirection(device);
            progressPercent = 26;

            if (LoadCheckExit()) return code;
            code |= LoadAlarmSaturationLevels(device, false);
            progressPercent = 28;

            if (LoadCheckExit()) return code;
            code |= LoadLcdAssignments(device, false);
            progressPercent = 30;

            if (LoadCheckExit()) return code;
            code |= LoadCommunicationSettings(device, false);
            progressPercent = 32;

            if (LoadCheckExit()) return code;
            code |= LoadBirstModeConfiguration(device, false);
            progressPercent = 36;

            if (LoadCheckExit()) return code;
            code |= LoadStaticData(device, false);
            progressPercent = 39;

            if (LoadCheckExit()) return code;
            code |= LoadAtmosphericPressure(device, fluid, false);
            progressPercent = 41;

            if (LoadCheckExit()) return code;
            code |= LoadDeviceVariables(device, fluid, vi, false);
            progressPercent = 44;

            if (LoadCheckExit()) return code;
            code |= LoadFlowRateConfiguration(device, false);
            progressPercent = 50;

            if (LoadCheckExit()) return code;
            code |= LoadEnergyFlowConfiguration(device, false);
            progressPercent = 54;

            if (LoadCheckExit()) return code;
            code |= LoadDpTrimPoints(device, false);
            progressPercent = 56;

            if (LoadCheckExit()) return code;
            code |= LoadAbsolutePressure(device, false);
            progressPercent = 60;

            if (LoadCheckExit()) return code;
            bool retry;
            DeviceReturnCodes variablesCode;
            // Reads four device variables in one request. On a CommunicationException the
            // ReadError handlers decide whether to loop. If they decline and the failure is a
            // communication error, the whole load returns Error and drops the flags gathered so
            // far. Otherwise the loop ends with variablesCode set to Error and loading continues.
            do
            {
                retry = false;
                try
                {
                    // units, values and vars are parallel arrays: slot i of units and values
                    // answers vars[i]. The assignments below depend on that order; for example,
                    // units[1] and values[1] belong to the process temperature.
                    UnitsCode[] units = new UnitsCode[4];
                    float[] values = new float[4];
                    DeviceVariableCode[] vars = new DeviceVariableCode[]{
                    DeviceVariableCode.StaticPressureGageValue,
                    DeviceVariableCode.ProcessTemperatureValue,
                    DeviceVariableCode.ModuleTemperatureValue,
                    DeviceVariableCode.Totalizer
                };
                    variablesCode = GetDeviceVariables(vars, units, values);
                    device.StaticPressGageUnitCode.Set(units[0].PressureUnits);
                    device.ProcessTempUnitCode.Set(units[1].TemperatureUnits);
                    device.ModuleTempUnitCode.Set(units[2].TemperatureUnits);
                    // The totalizer unit is stored as the integer of the generic Unit member,
                    // while the other three use the pressure- or temperature-typed members.
                    device.TotalizerUnitCode.Set((int)units[3].Unit);
                    device.StaticPressGageValue.Value = values[0];
                    device.ProcessTempValue.Value = values[1];
                    device.ModuleTempValue.Value = values[2];
                    device.TotalizerValue.Value = values[3];
                }
                catch (CommunicationException ex)
                {
                    variablesCode = DeviceReturnCodes.Error;
                    if (OnReadError(ex))
                        retry = true;
                    else if (ex.IsCommunicationError)
                        return DeviceReturnCodes.Error;
                }
            } while (retry);
            code |= variablesCode;

            progressPercent = 63;

            if (LoadCheckExit()) return code;
            code |= LoadGagePressure(device);
            progressPercent = 67;

            if (LoadCheckExit()) return code;
            code |= LoadTemperature(device, false);
            progressPercent = 77;

            if (LoadCheckExit()) return code;
            code |= LoadAnalogConfiguration(device);
            progressPercent = 84;

            if (LoadCheckExit()) return code;
            code |= LoadTotalizerConfiguration(device);
            // The auxiliary density unit is set here to kilograms per cubic meter rather than read
            // from the device.
            device.AuxDensityUnitCode.Set(DensityUnit.KilogramPerMeterCube);
            progressPercent = 92;

            if (LoadCheckExit()) return code;
            code |= LoadVariableAssignments(device, false);
            // -1 marks a completed load, as opposed to any partial percentage.
            progressPercent = -1;
            return code;
        }

        /// <summary>
        /// Sets flow output parameters.
        /// </summary>
        /// <param name="flowOutput">The flow output parameter.</param>
        public void SetFlowOutputParameter(global::Velledex.EA.Entities.FlowOutput flowOutput)
        {
            // With no hart3051 instance the call fails with FuncNotActive before the connection is
            // checked.
            if (hart3051 == null)
            {
                throw new CommunicationException(CommunicationError.FuncNotActive, 169);
            }
            CheckConnected();
            this.hart3051.SetFlowOutputParameter(flowOutput);
        }

        /// <summary>
        /// Recalls default variable constants for Callendar Van Dusen and resets transmitter.
        /// </summary>
        /// <remarks>Value of d (instead of D) will be set to 0.</remarks>
        public void RecallDefaultCallendarVanDusenConstants()
        {
            if (hart3051 == null)
            {
                throw new CommunicationException(CommunicationError.FuncNotActive, 136);
            }
            CheckConnected();
            this.hart3051.RecallDefaultCallendarVanDusenConstants();
        }

        /// <summary>
        /// Goes straight to CheckConnected and hart3051, with no FuncNotActive check first.
        /// </summary>
        public void ResetConfigurationChangedFlag()
        {
            this.CheckConnected();
            this.hart3051.ResetConfigurationChangedFlag();
        }

        public void PerformAnalogOutputFactoryTrimRecall()
        {
            if (hart3051 == null)
            {
                throw new CommunicationException(CommunicationError.FuncNotActive, 138);
            }
            CheckConnected();
            hart3051.PerformAnalogOutputFactoryTrimRecall();
        }

        public void ResetDeviceVariableTrim(DeviceVariableCode deviceVariable)
        {
            this.CheckConnected();
            this.hart3051.ResetDeviceVariableTrim(deviceVariable);
        }

        /// <summary>
        /// Sends analog current output to specified value for 3051S transmitters.
        /// </summary>
        /// <param name="currentValue">(mA)</param>
        public void SetFixedCurrentLevel(float currentValue)
        {
            this.CheckConnected();
            this.hart3051.SetFixedCurrentLevel(currentValue);
        }

        public void TrimLoopCurrentDacZero(float currentValue)
        {
            this.CheckConnected();
            this.hart3051.TrimLoopCurrentDacZero(currentValue);
        }

        public void TrimLoopCurrentDacGain(float currentValue)
        {
            this.CheckConnected();
            this.hart3051.TrimLoopCurrentDacGain(currentValue);
        }

        /// <summary>
        /// Sets process temperature sensor limits.
        /// </summary>
        /// <param name="units"></param>
        /// <param name="lowerLimit"></param>
        /// <param name="upperLimit"></param>
        public void SetProcessTemperatureSensorLimits(TemperatureUnit units, float lowerLimit, float upperLimit)
        {
            if (hart3051 == null)
            {
                throw new CommunicationException(CommunicationError.FuncNotActive, 138);
            }
            CheckConnected();
            this.hart3051.SetProcessTemperatureSensorLimits(units, lowerLimit, upperLimit);
            // A device warning does not throw. It is added to Errors as an exception built from
            // the warning code and the last command, so callers can inspect it afterwards.
            if (hart3051.WarningCode != CommunicationWarning.NoWarning)
            {
                Errors.Add(new CommunicationException(hart3051.WarningCode, hart3051.LastCommand));
            }
        }

        public void SetBurstModeCommandNumber(BurstCommandNumber commandNumber)
        {
            this.CheckConnected();
            this.hart3051.SetBurstModeCommandNumber(commandNumber);
        }

        /// <summary>
        /// Sets device variables to be sent in burst mode.
        /// </summary>
        /// <param name="variables">Device variables array.</param>
        public void SetBurstDeviceVariables(DeviceVariableCode[] variables)
        {
            // Burst mode takes exactly four variables. A null array or any other length is
            // rejected before the connection is checked.
            if (variables == null)
            {
                throw new System.ArgumentNullException("variables");
            }
            if (variables.Length != 4)
            {
                throw new System.ArgumentException("Wrong array length", "variables");
            }
            this.CheckConnected();
            this.hart3051.SetBurstDeviceVariables(variables);
        }

        public void SetStaticDataSet1(FlangeTypeCode flangeType,
            FlangeMaterialCode flangeMaterial,
            ORingMaterialCode oRingMaterial)
        {
            if (hart3051 == null)
            {
                throw new CommunicationException(CommunicationError.FuncNotActive, 138);
            }
            this.CheckConnected();
            this.hart3051.SetStaticDataSet1(flangeType, flangeMaterial, oRingMaterial);
        }

        public void SetStaticDataSet2(DrainVentMaterialCode drainVentMaterial,
            RemSealTypeCode remoteSealType,
            RemSealFillFluidCode remoteSealFillFluid,
            RemSealIsoMatCode remoteSealIsolatorMaterial,
            short numberRemoteSeal)
        {
            if (hart3051 == null)
            {
                throw new CommunicationException(CommunicationError.FuncNotActive, 138);
            }
            this.CheckConnected();
            this.hart3051.SetStaticDataSet2(drainVentMaterial, remoteSealType,
                remoteSealFillFluid, remoteSealIsolatorMaterial,
                numberRemoteSeal);
        }

        public void SetCalibrationTypeCode(CalibrationTypeCodeSelect codeSelect, PressCalibrationTypeCode code)
        {
            if (hart3051 == null)
            {
                throw new CommunicationException(CommunicationError.FuncNotActive, 138);
            }
            this.CheckConnected();
            this.hart3051.SetCalibrationTypeCode(codeSelect, code);
        }

        /// <summary>
        /// Sets the low flow cut-off point.
        /// </summary>
        /// <param name="units">The units selected.</param>
        /// <param name="cutOffPoint">The cut-off point value.</param>
        public void SetLowFlowCutOffPoint(PressureUnit units, float cutOffPoint)
        {
            if (hart3051 == null)
            {
                throw new CommunicationException(CommunicationError.FuncNotActive, 138);
            }
            this.CheckConnected();
            this.hart3051.SetLowFlowCutoffPoint(units, cutOffPoint);
        }

        /// <summary>
        /// Clears warnings from the error list.
        /// </summary>
        public void ClearWarnings()
        {
            // Warning entries are those whose ErrorCode is NoError. After RemoveAt, i-- keeps the
            // index on the element that shifted into the removed slot. For example, with entries
            // [w, w, e], both w are removed and e stays.
            for (int i = 0; i < errors.Count; i++)
            {
                if (errors[i].ErrorCode == CommunicationError.NoError)
                {
                    errors.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Disconnect runs only on the first call; later calls just set the flag again. The
            // disposing argument is not consulted.
            if (!disposed)
            {
                this.Disconnect();
            }
            this.disposed = true;
        }

        /// <summary>
        /// Sets the <i>portNumber</i> field and (if connected) the hart port number.
        /// </summary>
        /// <param name="port">The serial port number to connect the device.</param>
        public void SetPortNumber(int port)
        {
            // The port can change only in the NotConnected state. The new number goes to hart3051
            // when it exists and is always kept in portNumber.
            if (Connection != ConnectionStatus.NotConnected)
                throw new InvalidOperationException(); // can only change when disconnected
            if (hart3051 != null)
                hart3051.PortNumber = port;
            this.portNumber = port;
        }

        /// <summary>
        /// Returns false on a CommunicationException, so callers see a failed connect as a result
        /// rather than an exception. If the native library is missing, hart3051 is disposed and set
        /// to null before rethrowing, so later guarded calls raise FuncNotActive.
        /// </summary>
        protected virtual bool PerformHartConnection()
        {
            try
            {
                this.hart3051.Connect();
            }
            catch (CommunicationException)
            {
                return false;
            }
            catch (DllNotFoundException)
            {
                ((global::System.IDisposable)hart3051).Dispose();
                hart3051 = null;
                throw;
            }
            return true;
        }

        protected DeviceReturnCodes SetCustomUnits(DeviceVariableCode deviceVariable, CustomUnitDto unit)
        {
            // The null check on unit comes before the hart3051 check, so a null unit gives
            // ArgumentNullException even with no link.
            if (unit == null)
            {
                throw new ArgumentNullException("unit");
            }
            DeviceReturnCodes code = DeviceReturnCodes.NoErrors;
            if (hart3051 == null)
            {
                throw new CommunicationException(CommunicationError.FuncNotActive, 187);
            }
            CheckConnected();
            // Sends the base unit, scaling factor and unit string for the chosen device variable
            // in one call.
            hart3051.SetCustomUnits(deviceVariable, unit.BaseUnit, unit.ScalingFactor, unit.UnitString);
            if (hart3051.WarningCode != CommunicationWarning.NoWarning)
            {
                // A device warning makes the result Warning and adds an entry to errors.
                // Exceptions from the write itself propagate to the caller.
                code = DeviceReturnCodes.Warning;
                errors.Add(new CommunicationException(hart3051.WarningCode, hart3051.LastCommand));
            }
            // Cached device information is reset after every successful write, whether or not a
            // warning occurred.
            ResetDeviceInformation();
            return code;
        }

        protected static void UpdateEntities(Fluid fluid, PrimaryElement pe, DeviceReturnCodes code)
        {
            if (fluid == null)
            {
                throw new ArgumentNullException("fluid");
            }
            if (pe == null)
            {
                throw new ArgumentNullException("pe");
            }
            // The Changed flags are cleared only when code has none of the Error bits set, so that
            // state is not saved to the database again.
            if ((code & DeviceReturnCodes.Error) == 0)
            {
                // Entity data has been persisted to device. Now no need for saving to database.
                fluid.Changed = false;
                pe.Changed = false;
            }
        }

        protected bool OnReadError(CommunicationException ex)
        {
            // Once CheckExit reports an exit, no event is raised and the answer is no retry.
            if (this.CheckExit())
            {
                return false;
            }
            ReadEventArgs e = new ReadEventArgs(ex);
            if (ReadError != null)
            {
                // Handlers signal a retry by setting Retry on the shared event args. With no
                // subscribers, the value returned is whatever ReadEventArgs starts with.
                ReadError(this, e);
            }
            return e.Retry;
        }

        protected bool OnWriteError(CommunicationException ex)
        {
            if (this.CheckExit())
            {
                return false;
            }
            // Write errors reuse ReadEventArgs, so retry works the same way as for reads, through
            // the WriteError event.
            ReadEventArgs e = new ReadEventArgs(ex);
            if (WriteError != null)
            {
                WriteError(this, e);
            }
            return e.Retry;
        }

        private void UpdateHart()
        {
            // Passes this logic object to deviceUnits, and the current hart3051 (which may be
            // null) to set, burstConfig and mat, so they use whichever HART instance is active.
            deviceUnits.SetLogic(this);
            set.SetHart(hart3051);
            burstConfig.SetHart(hart3051);
            mat.SetHart(hart3051);
        }
    }
}
